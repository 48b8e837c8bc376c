/*
 * Exercises the Word ribbon's quick operations, bulk e-mail and preferences dialog against a live
 * Word application, answering each form through Ui.Run. The content control, the save-to-file, the
 * mail merge from an Excel sheet to a local SMTP server, the two imports and the cash-flow delete
 * are checked by reading back the document, the received mail or the files and preferences they
 * leave. Tests that change preferences or XDG_CONFIG_HOME read the old values first and write them
 * back in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.Cacheflow;
using IxvaRo.DataManagement.Cacheflow;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;
using netDumbster.smtp;
using Xunit;
using XL = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace FENVOTIX.Tests
{
    public class QuickOpsAndPreferenceTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "t2-" + Guid.NewGuid())).FullName;
        private readonly Word.Application app = new Word.Application();
        private readonly FENVOTIXRibbonWord ribbon;

        public QuickOpsAndPreferenceTests()
        {
            // The add-in instance is not stored, and the ribbon is created only after it has been
            // constructed with app.
            new AutoComplateAddIn(app);
            ribbon = new FENVOTIXRibbonWord();
        }

        public void Dispose() => Directory.Delete(dir, true);

        /// <summary>
        /// Adds a visible blank document (fourth argument true) and types the text at the
        /// selection.
        /// </summary>
        private Word.Document NewDocument(string text)
        {
            object m = Type.Missing, v = true;
            Word.Document doc = app.Documents.Add(ref m, ref m, ref m, ref v);
            app.Selection.TypeText(text);
            return doc;
        }

        /// <summary>
        /// Picks a quick-operations gallery item by its tag and answers the dialogs it opens, in
        /// order.
        /// </summary>
        private void QuickOp(string tag, params Func<Form, bool>[] answers) =>
            Ui.Run(() => Ui.Pick(ribbon.ctlQucikOps, tag), answers);


        [Fact]
        public void ContentControlWrapsTheSelection()
        {
            Word.Document doc = NewDocument("Sayın Müşteri Adı");
            // "Sayın" and a space take six characters, and "Müşteri Adı" takes eleven, so
            // positions 6 to 17 select exactly those two words, which the form must offer as its
            // value.
            app.Selection.SetRange(6, 17);
            QuickOp("ctlAddContentControl", f =>
            {
                Assert.Equal("Müşteri Adı", Ui.Find<TextBox>(f, "ctlValue").Text);
                Ui.Set(f, "ctlValue", "Ad");
                return Ui.Click(f, "ctlOk");
            });
            Word.ContentControl cc = doc.ContentControls.Cast<Word.ContentControl>().Single();
            // Title, tag and text all take the typed value, and the control replaces the selected
            // words; the trailing \r is the paragraph mark.
            Assert.Equal(new[] { "Ad", "Ad", "Ad" }, new[] { cc.Title, cc.Tag, cc.Range.Text });
            Assert.Equal("Sayın Ad\r", doc.Content.Text);
        }

        [Fact]
        public void SaveToSpSavesWhereTheUserPicks()
        {
            Word.Document doc = NewDocument("Teklif");
            string file = Path.Combine(dir, "Teklif.docx");
            // The file dialog's answer decides the path, and reopening the file proves the text
            // was written there.
            QuickOp("ctlSaveToSp", f => Ui.PickFile(f, file));
            Assert.Equal("Teklif\r", app.Documents.Open(FileName: file).Content.Text);
        }

        [Fact]
        public void BulkMailBindsWorkbookRowsIntoTheDocumentText()
        {
            string book = Path.Combine(dir, "Liste.xlsx");
            var excel = new XL.Application();
            XL.Workbook wb = excel.Workbooks.Add(Type.Missing);
            string[] cells = { "Ad", "Eposta", "Ayşe", "ayse@ornek.com", "Can", "can@ornek.com" };
            // i / 2 + 1 gives rows 1 to 3 and i % 2 + 1 gives columns 1 and 2, so row 1 holds the
            // headers Ad and Eposta and rows 2 and 3 hold two recipients.
            for (int i = 0; i < 6; i++) ((XL.Worksheet)wb.ActiveSheet).Cells[i / 2 + 1, i % 2 + 1].Value2 = cells[i];
            wb.SaveAs(Filename: book);
            excel.Quit();

            // The asserts below show "{#Ad #}" replaced by each row's Ad value.
            NewDocument("Sayın {#Ad #}, bilginize.");
            // The three SMTP preferences are read before the send form is used, so finally can
            // write them back under the Word type.
            var old = new[] { "SmtpServer", "SmtpPort", "SmtpSender" }.ToDictionary(k => k, k => PreferenceManager.ReadKey(k, TemplateType.Word));
            XL.Application opened = null;
            // ApplicationShown passes the Excel application the mail form shows; the second answer
            // uses it to select A1:B3, the header plus two rows.
            EventHandler shown = (s, e) => opened = (XL.Application)s;
            XL.Application.ApplicationShown += shown;
            // A free port keeps the local SMTP server from clashing with one already listening.
            int port = EMailTests.FreePort();
            try
            {
                using (var server = SimpleSmtpServer.Start(port))
                {
                    Ui.Run(() => ribbon.ctlEMail.PerformClick(),
                        f => Ui.PickFile(f, book),
                        f =>
                        {
                            // ctlRefresh is clicked before ctlOk, so the form takes in the
                            // selection just made.
                            opened.Selection = opened.ActiveSheet.Range["A1:B3"];
                            Ui.Click(f, "ctlRefresh");
                            return Ui.Click(f, "ctlOk");
                        },
                        f =>
                        {
                            // The address column is chosen by its header text, and the server
                            // settings point at the local server started above.
                            Ui.Find<ComboBox>(f, "ctlAddressColumn").SelectedItem = "Eposta";
                            Ui.Set(f, "ctlServer", "127.0.0.1");
                            Ui.Set(f, "ctlPort", port.ToString());
                            Ui.Set(f, "ctlSender", "gonderen@ornek.com");
                            return Ui.Click(f, "ctlSend");
                        },
                        Ui.Message("2 e-posta gönderildi"));
                    // Keyed by the first recipient, so a repeated recipient would make
                    // ToDictionary throw; each body must hold the greeting with its own row's
                    // name.
                    var mails = server.ReceivedEmail.ToDictionary(m => m.ToAddresses[0].Address, m => m.MessageParts[0].BodyData);
                    Assert.Contains("Sayın Ayşe, bilginize.", mails["ayse@ornek.com"]);
                    Assert.Contains("Sayın Can, bilginize.", mails["can@ornek.com"]);
                }
            }
            finally
            {
                XL.Application.ApplicationShown -= shown;
                foreach (var k in old) PreferenceManager.SaveKeyToTypeRoot(k.Key, k.Value, TemplateType.Word);
            }
        }

        [Fact]
        public void BothImportsWorkOnAProfileThatNeverSaved()
        {
            // Both imports write into the same folder, so XDG_CONFIG_HOME is changed inside the
            // answers to give each one an empty folder named after its button.
            string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME"), file = Path.Combine(dir, "al.xml");
            File.WriteAllText(file, "<Alınan/>");
            // Each import starts on a new profile of its own, as both write into the same folder.
            Func<int, string, Func<Form, bool>> import = (tab, button) => f =>
            {
                // Set inside the answer, just before the click, so the change comes after the
                // preferences form has already opened.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, button));
                Ui.Find<TabControl>(f, "ctlTabControl").SelectedIndex = tab;
                return Ui.Click(f, button);
            };
            try
            {
                // Tab 1 holds the history import and tab 2 the cash-flow import; each success
                // message must appear, then Cancel closes the preferences form.
                Ui.Run(() => ribbon.ctlPreferenceButton.PerformClick(),
                    import(1, "ctlImport"), f => Ui.PickFile(f, file), Ui.Message("Geçmiş Başarıyla Alındı"),
                    import(2, "ctlCashFlowImport"), f => Ui.PickFile(f, file), Ui.Message("Dosya Başarıyla Alındı"),
                    f => Ui.Answer(f, DialogResult.Cancel));
                // XDG_CONFIG_HOME still points at the cash-flow import's folder here, which is
                // where FlatFilePath resolves.
                Assert.Equal("<Alınan/>", File.ReadAllText(DataLayer.FlatFilePath));
                // Switched back, so XmlPath resolves inside the history import's folder.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "ctlImport"));
                Assert.Equal("<Alınan/>", File.ReadAllText(IxvaRo.AutoComplete.AutoComplateManager.XmlPath));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            }
        }

        [Fact]
        public void PreferencesSaveTemplateFolderAndDeleteCashFlowFile()
        {
            string oldPath = PreferenceManager.ReadKey("DefaultTemplatePath", TemplateType.Word);
            string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            // Pointing the config folder at the test folder keeps the user's cash-flow file
            // untouched; the StartsWith check confirms that FlatFilePath follows it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            try
            {
                Assert.StartsWith(dir, DataLayer.FlatFilePath);
                // Saving an empty data set creates the file the delete button must remove.
                DataLayer.SaveCacheflowData(new CacheflowDs());
                Assert.True(File.Exists(DataLayer.FlatFilePath));
                // Tab 2 deletes the cash-flow file after a Yes to the confirmation, then tab 0
                // saves the root folder with ctlKaydet, which ends the form.
                Ui.Run(() => ribbon.ctlPreferenceButton.PerformClick(),
                    f =>
                    {
                        Ui.Find<TabControl>(f, "ctlTabControl").SelectedIndex = 2;
                        return Ui.Click(f, "ctlCashFlowDelete");
                    },
                    Ui.Message("Emin Misiniz", DialogResult.Yes),
                    Ui.Message("İşlem başarıyla tamamlandı"),
                    f =>
                    {
                        Ui.Find<TabControl>(f, "ctlTabControl").SelectedIndex = 0;
                        Ui.Set(f, "ctlRootFolder", dir);
                        return Ui.Click(f, "ctlKaydet");
                    });
                Assert.False(File.Exists(DataLayer.FlatFilePath));
                Assert.Equal(dir, PreferenceManager.ReadKey("DefaultTemplatePath", TemplateType.Word));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
                // Written back under the Word type, where it was read from.
                PreferenceManager.SaveKeyToTypeRoot("DefaultTemplatePath", oldPath, TemplateType.Word);
            }
        }
    }
}
