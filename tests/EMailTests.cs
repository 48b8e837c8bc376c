/*
 * Tests the e-mail form against a local SMTP server on a free loopback port. Fill types a subject
 * and body containing fields, points the form at the port and sends. One test checks the received
 * messages; the other checks that an unreachable server leaves the form open. The three SMTP
 * preferences the form stores are read at construction and written back in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using IxvaRo.DataManagement;
using IxvaRo.Forms;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;
using netDumbster.smtp;
using Xunit;

namespace FENVOTIX.Tests
{
    public class EMailTests : IDisposable
    {
        // The form keeps the server, port and sender it sent through; they are put back afterwards.
        private readonly Dictionary<string, string> old = new[] { "SmtpServer", "SmtpPort", "SmtpSender" }
            .ToDictionary(k => k, k => PreferenceManager.ReadKey(k, TemplateType.Excel));

        public void Dispose()
        {
            foreach (var k in old) PreferenceManager.SaveKeyToTypeRoot(k.Key, k.Value, TemplateType.Excel);
        }

        internal static int FreePort()
        {
            // Port 0 lets the system choose a free port, which is read and then released for the
            // server.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static AbstractData Rows()
        {
            var data = new AbstractData();
            data.Columns.AddRange(new[] { "Ad", "E Posta" });
            data.Add(new object[] { "Ayşe", "ayse@ornek.com" });
            // The second row has no address and must be skipped.
            data.Add(new object[] { "Mehmet", "" });
            data.Add(new object[] { "Can", "can@ornek.com" });
            data.Add(new object[] { "Elif", "elif@ornek.com" });
            return data;
        }

        private static bool Fill(Form f, int port)
        {
            Ui.Find<ComboBox>(f, "ctlAddressColumn").SelectedItem = "E Posta";
            Ui.Set(f, "ctlSubject", "Merhaba {#Ad #}");
            // A field name broken over two lines still binds.
            Ui.Set(f, "ctlBody", "Sayın {#Ad #}, bilginize: {#E\r\nPosta #}.");
            Ui.Set(f, "ctlServer", "127.0.0.1");
            Ui.Set(f, "ctlPort", port.ToString());
            Ui.Set(f, "ctlSender", "gonderen@ornek.com");
            return Ui.Click(f, "ctlSend");
        }

        [Fact]
        public void SendsOneBoundMessageARowAndSkipsRowsWithoutAddress()
        {
            int port = FreePort();
            using (var server = SimpleSmtpServer.Start(port))
            {
                Ui.Run(() => new eMailForm().Execute(Rows(), TemplateType.Excel),
                    f => Fill(f, port),
                    Ui.Message("3 e-posta gönderildi, adresi olmayan 1 satır atlandı"));

                // Keying by recipient throws on a duplicate, so each address received exactly one
                // message.
                var mails = server.ReceivedEmail.ToDictionary(m => m.ToAddresses[0].Address, m => m);
                Assert.Equal(new[] { "ayse@ornek.com", "can@ornek.com", "elif@ornek.com" }, mails.Keys.OrderBy(k => k));
                Assert.Equal("Merhaba Can", mails["can@ornek.com"].Subject);
                Assert.Contains("Sayın Elif, bilginize: elif@ornek.com.", mails["elif@ornek.com"].MessageParts[0].BodyData);
            }
        }

        [Fact]
        public void ServerThatDoesNotAnswerIsShownAndTheFormStays()
        {
            int port = FreePort();
            // Nothing listens on the port, so sending fails. A form other than eMailForm is
            // answered OK, and then eMailForm must still be open to be cancelled. Each lambda
            // returns false without acting on a form of the other kind.
            Ui.Run(() => new eMailForm().Execute(Rows(), TemplateType.Excel),
                f => Fill(f, port),
                f => f.Name != "eMailForm" && Ui.Answer(f, DialogResult.OK),
                f => f.Name == "eMailForm" && Ui.Click(f, "ctlCancel"));
        }
    }
}
