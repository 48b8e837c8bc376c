/*
 * Integration tests that drive a live Word instance and the add-in's ribbon, answering each form
 * the ribbon opens with the callbacks passed in. They cover saving and refilling autofill entries,
 * creating content controls from an Excel sheet's header row, and listing workflow tasks for a
 * document opened from a local HTTP server. Every test builds its own files in a fresh temp
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.AutoComplete;
using Xunit;
using XL = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace FENVOTIX.Tests
{
    /// <summary>
    /// xUnit creates a new instance for each test, so each test gets its own temp folder, Word
    /// application and ribbon, and Dispose removes the folder afterwards.
    /// </summary>
    public class WordToolsTests : IDisposable
    {
        /// <summary>
        /// A Guid in the folder name keeps test instances from sharing files.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h7-" + Guid.NewGuid())).FullName;
        private readonly Word.Application app = new Word.Application();
        private readonly FENVOTIXRibbonWord ribbon;

        public void Dispose() => Directory.Delete(dir, true);

        public WordToolsTests()
        {
            new AutoComplateAddIn(app);
            ribbon = new FENVOTIXRibbonWord();
        }

        /// <summary>
        /// A null template becomes Type.Missing so Word uses its default template, and the fourth
        /// argument true makes the new document visible.
        /// </summary>
        private Word.Document NewDocument(object template = null)
        {
            object t = template ?? Type.Missing, m = Type.Missing, v = true;
            return app.Documents.Add(ref t, ref m, ref m, ref v);
        }

        /// <summary>
        /// Passes the tag to the quick-operations control on the ribbon together with the
        /// form-answering callbacks, in the order the forms are expected.
        /// </summary>
        private void QuickOp(string tag, params Func<Form, bool>[] answers) =>
            Ui.Run(() => Ui.Pick(ribbon.ctlQucikOps, tag), answers);

        /// <summary>
        /// Returns content control texts in the collection's order, which the assertions compare
        /// against expected arrays.
        /// </summary>
        private static string[] Texts(Word.Document doc) =>
            doc.ContentControls.Cast<Word.ContentControl>().Select(c => c.Range.Text).ToArray();

        [Fact]
        public void AutofillEntryIsSavedFilledAndSurvivesClearAndImport()
        {
            // Any real user entry file is moved aside so the test starts with no saved entries,
            // and the finally block puts it back.
            string path = AutoComplateManager.XmlPath, backup = Path.Combine(dir, "user.xml"), export = Path.Combine(dir, "export.xml");
            if (File.Exists(path)) File.Move(path, backup);
            try
            {
                Word.Document design = NewDocument();
                // Three rich-text controls whose Title and Tag match, with a space typed after
                // each one.
                foreach (string title in new[] { "Ad", "Firma", "Tarih" })
                {
                    object r = Type.Missing;
                    Word.ContentControl cc = app.Selection.Range.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, ref r);
                    cc.Title = cc.Tag = title;
                    app.Selection.TypeText(" ");
                }
                design.SaveAs(FileName: Path.Combine(dir, "Teklif.dotx"));
                // The saved template is opened as a new document, so its controls come from the
                // template.
                Word.Document doc = NewDocument(Path.Combine(dir, "Teklif.dotx"));
                Word.ContentControl[] ccs = doc.ContentControls.Cast<Word.ContentControl>().ToArray();

                ccs[0].Range.Text = "Ayşe"; ccs[1].Range.Text = "Ornek AŞ"; ccs[2].Range.Text = "14.12.2026";
                // With nothing saved yet, Fill should only produce the not-found message before
                // the form is closed.
                Ui.Run(() => ribbon.ctlAutoComplete.PerformClick(), f => Ui.Click(f, "ctlFill"),
                    Ui.Message("kaydedilmiş bilgi bulunamadı"), f => Ui.Click(f, "ctlClose"));
                // The entry is saved under the name "Ornek" from the current control values.
                Ui.Run(() => ribbon.ctlAutoComplete.PerformClick(),
                    f => { Ui.Set(f, "ctlName", "Ornek"); Ui.Click(f, "ctlSave"); return Ui.Click(f, "ctlClose"); });

                // Export, clear and import again, as the preference form does.
                File.Copy(path, export);
                // With the in-memory list emptied, the later fill can only succeed by reading the
                // entry back from the copied file.
                AutoComplateManager.List.Clear();
                File.Delete(path);
                File.Copy(export, path);

                // Blanking the controls shows that the final fill, not leftover text, produced the
                // asserted values.
                foreach (Word.ContentControl cc in ccs) cc.Range.Text = "";
                Ui.Run(() => ribbon.ctlAutoComplete.PerformClick(), f => Ui.Click(f, "ctlFill"));
                Assert.Equal(new[] { "Ayşe", "Ornek AŞ", "14.12.2026" }, Texts(doc));
            }
            finally
            {
                File.Delete(path);
                if (File.Exists(backup)) File.Move(backup, path);
            }
        }

        [Fact]
        public void ContentControlsAreMadeFromAWorkbooksHeaderCells()
        {
            string file = Path.Combine(dir, "Liste.xlsx");
            var excel = new XL.Application();
            XL.Workbook book = excel.Workbooks.Add(Type.Missing);
            string[] headers = { "Ad", "Soyad", "Eposta", "Telefon" };
            // Headers go into row 1, columns A to D.
            for (int i = 0; i < 4; i++) ((XL.Range)((XL.Worksheet)book.ActiveSheet).Cells[1, i + 1]).Value2 = headers[i];
            book.SaveAs(Filename: file);
            // Excel is closed before Word reads the saved file.
            excel.Quit();

            Word.Document doc = NewDocument();
            // Mono's open dialog: the file name box holds the dialog's FileName.
            QuickOp("ctlGetFromExcel", f => Ui.PickFile(f, file));
            // One content control is expected per header, in column order.
            Assert.Equal(headers, Texts(doc));
        }

        [Fact]
        public void WorkflowTasksOfADocumentFromTheServerAreListed()
        {
            Directory.CreateDirectory(Path.Combine(dir, "Belgeler"));
            // One document with two tasks, where only the first task has an assignee, status and
            // due date.
            File.WriteAllText(Path.Combine(dir, "tasks.xml"), "<Documents><Document Url='/Belgeler/Teklif.docx'>" +
                "<Task Title='Onay' AssignedTo='Ayşe' Status='Başlatılmadı' DueDate='2026-12-21' /><Task Title='Kontrol' /></Document></Documents>");
            // The path under Belgeler matches the Url attribute in tasks.xml.
            NewDocument().SaveAs(FileName: Path.Combine(dir, "Belgeler", "Teklif.docx"));
            int port = EMailTests.FreePort();
            // The stand-in server (stubs/SharePointServer), referenced by the test project.
            using (new SharePointServer.SharePointSite(port, dir))
            {
                app.Documents.Open(FileName: "http://127.0.0.1:" + port + "/Belgeler/Teklif.docx");
                QuickOp("ctlSpWfs", f =>
                {
                    var grid = Ui.Find<DataGridView>(f, "ctlTasks");
                    Assert.Equal(2, grid.Rows.Count);
                    // Column 1 of the first row holds the first task's AssignedTo value.
                    Assert.Equal("Ayşe", grid.Rows[0].Cells[1].Value);
                    return Ui.Click(f, "ctlClose");
                });
            }
        }

        [Fact]
        public void DocumentOpenedFromDiskGetsTheSharePointMessage()
        {
            // Saved to a local path, so the workflow operation should show its message instead of
            // a task list.
            NewDocument().SaveAs(FileName: Path.Combine(dir, "Yerel.docx"));
            QuickOp("ctlSpWfs", Ui.Message("SharePoint adresinden açılmamış"));
        }
    }
}
