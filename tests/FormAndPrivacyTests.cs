/*
 * Tests Word form creation and the privacy tools on both ribbons. Each test gets fresh Excel and
 * Word applications with their add-ins attached before the ribbons are created, plus a temp folder
 * that Dispose deletes. Design fills the template designer, and AssertForm checks the resulting
 * document's text and content controls. The last tests remove personal info and password-protect a
 * workbook through a key file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVOTIX.Excel;
using Xunit;
using Xl = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace FENVOTIX.Tests
{
    public class FormAndPrivacyTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "t1-" + Guid.NewGuid())).FullName;
        private readonly Xl.Application excel = new Xl.Application();
        private readonly Word.Application word = new Word.Application();
        private readonly FENVOTIXExcelRibbon xlRibbon;
        private readonly FENVOTIXRibbonWord wordRibbon;

        public void Dispose() => Directory.Delete(dir, true);

        public FormAndPrivacyTests()
        {
            new ExcelAddIn(excel);
            xlRibbon = new FENVOTIXExcelRibbon();
            new AutoComplateAddIn(word);
            wordRibbon = new FENVOTIXRibbonWord();
        }

        // TemplateDesigner: a title, the typed fields, then OK.
        private static Func<Form, bool> Design(string title, params string[] typed) => f =>
        {
            Ui.Set(f, "ctlTitle", title);
            // Each field is typed and added in turn, so the fields keep the typed order.
            foreach (string field in typed) { Ui.Set(f, "ctlField", field); Ui.Click(f, "ctlAdd"); }
            return Ui.Click(f, "ctlOk");
        };

        private static void AssertForm(Word.Document doc, string title, params string[] fields)
        {
            // The title comes first, then one paragraph per field. For example, "Başvuru" with Ad
            // and Tarih gives "Başvuru\rAd : {#Ad #}\rTarih : {#Tarih #}\r".
            Assert.Equal(title + string.Concat(fields.Select(c => "\r" + c + " : {#" + c + " #}")) + "\r", doc.Content.Text);
            // Each field has one control whose title and tag are the field name and whose text is
            // its placeholder.
            Assert.Equal(fields, doc.ContentControls.Select(c => c.Title));
            Assert.Equal(fields, doc.ContentControls.Select(c => c.Tag));
            Assert.Equal(fields.Select(c => "{#" + c + " #}"), doc.ContentControls.Select(c => c.Range.Text));
        }

        [Fact]
        public void ExcelSelectionBecomesAWordFormInANewWord()
        {
            var sheet = (Xl.Worksheet)excel.Workbooks.Add().ActiveSheet;
            sheet.Cells[1, 1].Value2 = "Ad";
            sheet.Cells[1, 2].Value2 = "Şehir";
            sheet.Cells[2, 1].Value2 = "Ali";
            sheet.Cells[2, 2].Value2 = "Van";
            excel.Selection = sheet.Range["A1:B2"];
            Word.Application shown = null;
            EventHandler h = (s, e) => shown = (Word.Application)s;
            Word.Application.ApplicationShown += h;
            // No fields are typed: Ad and Şehir come from the selection's header row.
            try { Ui.Run(() => Ui.Pick(xlRibbon.ctlWordEntegration, "ctlCreateWordForm"), f => Ui.Click(f, "ctlOk"), Design("Müşteri")); }
            finally { Word.Application.ApplicationShown -= h; }
            // The form opens in a new Word, not the add-in's one, and that Word is quit at the
            // end.
            Assert.NotSame(word, shown);
            AssertForm(shown.ActiveDocument, "Müşteri", "Ad", "Şehir");
            shown.Quit();
        }

        [Fact]
        public void WordFormDesignerBuildsTheTypedFieldsInTheAddInsWord()
        {
            Ui.Run(() => wordRibbon.ctlTemplateDesignerButton.PerformClick(), Design("Başvuru", "Ad", "Tarih"));
            // The designer writes into the add-in's Word without opening a second document.
            Assert.Equal(1, word.Documents.Count);
            AssertForm(word.ActiveDocument, "Başvuru", "Ad", "Tarih");
        }

        [Theory, InlineData(true), InlineData(false)]
        public void RemovedPersonalInfoIsNotInTheFileSavedAfterwards(bool inExcel)
        {
            string file = Path.Combine(dir, inExcel ? "Kitap.xlsx" : "Belge.docx");
            object m = Type.Missing, v = true;
            Action save;
            // save is bound to the open workbook or document, so the later call writes the same
            // file after the cleaning.
            if (inExcel) { Xl.Workbook wb = excel.Workbooks.Add(); wb.SaveAs(Filename: file); save = wb.Save; }
            else { Word.Document d = word.Documents.Add(ref m, ref m, ref m, ref v); d.SaveAs(FileName: file); save = d.Save; }
            // The freshly saved file holds author data before the removal.
            Assert.Contains("author=", File.ReadAllText(file));
            Ui.Run(() => Ui.Pick(inExcel ? xlRibbon.ctlSecureDocumentBtn : wordRibbon.ctlSecureDocumentBtn, "ctlRemovePersonalInfo"),
                Ui.Message("temizlemek istiyor musunuz", DialogResult.Yes), Ui.Message("bilgiler temizlendi"));
            save();
            Assert.DoesNotContain("author=", File.ReadAllText(file));
        }

        [Fact]
        public void ExcelProtectionSavesTheWorkbookUnderTheKeyFilesPassword()
        {
            string key = Path.Combine(dir, "anahtar.key"), file = Path.Combine(dir, "Gizli.xlsx");
            excel.Workbooks.Add().SaveAs(Filename: file);
            Ui.Run(() => Ui.Pick(xlRibbon.ctlSecureDocumentBtn, "ctlSecureDocument"),
                f => { Ui.Set(f, "ctlPassword", "Usb-Sifre-1"); Ui.Set(f, "ctlPasswordAgain", "Usb-Sifre-1"); return Ui.Click(f, "ctlSelectKeyFile"); },
                f => Ui.PickFile(f, key), f => Ui.Click(f, "ctlOk"), Ui.Message("Dokümanı kaydetmek istiyor musunuz", DialogResult.Yes));
            // The password on the workbook is 16 characters long, so it is not the 11-character
            // text typed into the form.
            string password = excel.ActiveWorkbook.Password;
            Assert.Equal(16, password.Length);
            Assert.True(File.Exists(key));
            excel.Quit();
            // Opening fails without the password; with it, the same file opens.
            Assert.ThrowsAny<Exception>(() => excel.Workbooks.Open(file));
            Assert.Equal(file, excel.Workbooks.Open(file, Password: password).FullName);
        }
    }
}
