/*
 * Drives the Word ribbon's secure-document button and protect-document form end to end. A document
 * is protected with a key file, then reopened with the right password, a wrong one, a too-short
 * one and a key file removed after it was chosen. The constructor builds a Word application, the
 * add-in and the ribbon, and the answers given to Ui.Run fill the forms in the order they open.
 * Decrypts tries the key file with a password, so that the wrong password chosen is one the key
 * file surely refuses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using IxvaRo.Forms;
using IxvaRo.TemplateManagement;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace FENVOTIX.Tests
{
    public class ProtectionTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h5-" + Guid.NewGuid())).FullName;
        private readonly Word.Application app = new Word.Application();
        private readonly FENVOTIXRibbonWord ribbon;

        public void Dispose() => Directory.Delete(dir, true);

        public ProtectionTests()
        {
            // The add-in instance is not stored, and the ribbon is created only after it has been
            // constructed with app.
            new AutoComplateAddIn(app);
            ribbon = new FENVOTIXRibbonWord();
        }

        /// <summary>
        /// Because this helper is named File, it hides System.IO.File inside the class, which is
        /// why the file calls below are written out in full.
        /// </summary>
        private static Func<Form, bool> File(string file) => f => Ui.PickFile(f, file);

        private static Func<Form, bool> Click(string button) => f => Ui.Click(f, button);

        private static Func<Form, bool> Passwords(string password, string again) => f =>
        {
            Ui.Set(f, "ctlPassword", password);
            Ui.Set(f, "ctlPasswordAgain", again);
            return true;
        };

        /// <summary>
        /// Opens the secured-document form from the drop-down, types the password, picks the key
        /// file and the document, then presses ctlGo; answers in after are appended for the dialogs
        /// that follow.
        /// </summary>
        private void Open(string key, string doc, string password, params Func<Form, bool>[] after) =>
            Ui.Run(() => ribbon.ctlSecureDocumentBtn.PerformButtonClick(ribbon.ctlSecureDocumentBtn.Buttons.First(b => b.Name == "ctlOpenSecuredDocument")),
                new Func<Form, bool>[] { f => { Ui.Set(f, "ctlPassword", password); return Ui.Click(f, "ctlSelectEncFile"); }, File(key),
                    Click("ctlSelectFile"), File(doc), Click("ctlGo") }.Concat(after).ToArray());

        // A wrong key still gives valid padding once in ~256 tries, so a refused one is picked.
        private static bool Decrypts(string key, string password)
        {
            // The key is 32 bytes from Rfc2898DeriveBytes with the password's ASCII bytes as salt;
            // TransformFinalBlock over the whole file throws CryptographicException when padding
            // comes out invalid, which gives false.
            var aes = new AesManaged { Key = new Rfc2898DeriveBytes(password, Encoding.ASCII.GetBytes(password)).GetBytes(32), IV = Encoding.ASCII.GetBytes("0123456789ABCDRE") };
            try { aes.CreateDecryptor().TransformFinalBlock(System.IO.File.ReadAllBytes(key), 0, (int)new FileInfo(key).Length); return true; }
            catch (CryptographicException) { return false; }
        }

        [Fact]
        public void KeyFileOpensTheSecuredDocumentWithTheRightPasswordOnly()
        {
            string key = Path.Combine(dir, "anahtar.key"), file = Path.Combine(dir, "Gizli.docx");
            object m = Type.Missing, v = true;
            // The fourth argument, v = true, makes the new blank document visible; saving it gives
            // the protect step a real file path.
            app.Documents.Add(ref m, ref m, ref m, ref v).SaveAs(FileName: file);
            // Protects with an 11-character password, above the eight-character minimum that the
            // next test checks, writes the key file and answers Yes to saving.
            Ui.Run(() => Ui.Pick(ribbon.ctlSecureDocumentBtn, "ctlSecureDocument"),
                Passwords("Usb-Sifre-1", "Usb-Sifre-1"), Click("ctlSelectKeyFile"), File(key),
                Click("ctlOk"), Ui.Message("Dokümanı kaydetmek istiyor musunuz", DialogResult.Yes));
            // The document's password has 16 characters, so it is not the typed 11-character one;
            // reopening must restore this same value.
            string password = app.ActiveDocument.Password;
            Assert.Equal(16, password.Length);
            app.Quit();

            Open(key, file, "Usb-Sifre-1");
            Assert.Equal(file, app.ActiveDocument.FullName);
            Assert.Equal(password, app.ActiveDocument.Password);

            app.Quit();
            // The first of three candidates that Decrypts rejects is used; First throws if all
            // three happen to decrypt.
            string wrong = new[] { "Yanlis-Sifre-1", "Yanlis-Sifre-2", "Yanlis-Sifre-3" }.First(p => !Decrypts(key, p));
            // The form stays open after the message, for another try, and is closed.
            Open(key, file, wrong, Ui.Message("Belirtilen şifre geçersizdir"), f => f.Name == "OpenProtectedDocument" && Ui.Answer(f, DialogResult.Cancel));
            // Zero documents shows that the wrong password opened nothing.
            Assert.Equal(0, app.Documents.Count);

            // A password too short for any key file, then a key file removed after it was chosen: both shown, the form stays.
            string copy = Path.Combine(dir, "kopya.key");
            // A copy is used, so that deleting it later leaves key intact.
            System.IO.File.Copy(key, copy);
            // Kisa-1 has six characters; after its refusal the form is still open, and the next
            // answer makes a second try.
            Open(copy, file, "Kisa-1", Ui.Message("Belirtilen şifre geçersizdir"),
                f =>
                {
                    if (f.Name != "OpenProtectedDocument") return false;
                    // The key file disappears between being chosen and the second ctlGo, which now
                    // uses the right password; the message after it must name kopya.key.
                    System.IO.File.Delete(copy);
                    Ui.Set(f, "ctlPassword", "Usb-Sifre-1");
                    return Ui.Click(f, "ctlGo");
                }, Ui.Message("kopya.key"),
                f => f.Name == "OpenProtectedDocument" && Ui.Answer(f, DialogResult.Cancel));
            Assert.Equal(0, app.Documents.Count);
        }

        /// <summary>
        /// Six characters is under the minimum of eight, and the second row pairs two valid but
        /// different passwords.
        /// </summary>
        [Theory]
        [InlineData("Kisa-1", "Kisa-1", "en az 8 karakter")]
        [InlineData("Usb-Sifre-1", "Usb-Sifre-2", "aynı değil")]
        public void ShortOrMismatchedPasswordsAreRefused(string password, string again, string message)
        {
            string result = "";
            // result starts as an empty string, so the Null assert proves that the cancelled form
            // returned null.
            Ui.Run(() => result = ProtectDocument.ExecuteProtectDocument(TemplateType.Excel),
                Passwords(password, again), Click("ctlOk"), Ui.Message(message), f => Ui.Click(f, "ctlCancel"));
            Assert.Null(result);
        }
    }
}
