/*
 * Tests that Excel data reaches Word and that ExcelManager reads selections correctly. Each test
 * gets a fresh Excel holding People at A1:C6 and a Guid-named temp folder that Dispose deletes.
 * The binding test saves a template with one field in plain text and one in a content control,
 * runs the ribbon's Word binding, and opens every saved document. The other tests check which rows
 * RetrieveData returns with hidden rows and offset selections, and that a selection without data
 * yields null.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVOTIX.Excel;
using IxvaRo;
using IxvaRo.DataManagement;
using IxvaRo.Forms;
using Xunit;
using Xl = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace FENVOTIX.Tests
{
    public class DataToWordTests : IDisposable
    {
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h5-" + Guid.NewGuid())).FullName;
        private readonly Xl.Application excel = new Xl.Application();
        private readonly Xl.Worksheet sheet;

        public void Dispose() => Directory.Delete(dir, true);

        private static readonly object[][] People =
        {
            new object[] { "Ad", "Şehir", "Tutar" }, new object[] { "Ali", "Ankara", 10.0 }, new object[] { "Ayşe", "İzmir", 20.0 },
            new object[] { "Can", "Bursa", 30.0 }, new object[] { "Ece", "Van", 40.0 }, new object[] { "Nur/Su?", "Muş", 50.0 },
        };

        public DataToWordTests()
        {
            // Row 1 is the header and People[r] goes to sheet row r + 1, so the fourth data row
            // sits in row 5.
            sheet = (Xl.Worksheet)excel.Workbooks.Add().ActiveSheet;
            for (int r = 0; r < People.Length; r++)
                for (int c = 0; c < 3; c++) sheet.Cells[r + 1, c + 1].Value2 = People[r][c];
        }

        [Fact]
        public void WordBindingSavesADocumentARowNamedByAColumn()
        {
            var word = new Word.Application();
            object m = Type.Missing, v = false;
            Word.Document t = word.Documents.Add(ref m, ref m, ref m, ref v);
            // The content ends with a paragraph mark, so End - 1 is the point just before it,
            // where the content control goes.
            t.Content.InsertAfter("Sayın {#Ad #}, ");
            object at = t.Range(t.Content.End - 1, t.Content.End - 1);
            t.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, ref at).Range.Text = "{#Şehir #}";
            string template = Path.Combine(dir, "Sablon.dotx");
            t.SaveAs(FileName: template);

            // Clearing A5 empties the fourth data row's name, so its file name must fall back to
            // its index, 3.
            sheet.Cells[5, 1].Value2 = null;
            new ExcelAddIn(excel);
            var ribbon = new FENVOTIXExcelRibbon();
            excel.Selection = sheet.Range["A1:C6"];
            // The first form is confirmed as is. The binding form then gets the template,
            // automatic saving, file names taken from column Ad, and the output folder.
            Ui.Run(() => Ui.Pick(ribbon.ctlWordEntegration, "ctlWordBinding"),
                f => Ui.Click(f, "ctlOk"),
                f =>
                {
                    Ui.Find<Label>(f, "ctlTemplatePath").Tag = template;
                    Ui.Find<RadioButton>(f, "ctlAutoSave").Checked = true;
                    Ui.Find<ComboBox>(f, "ctlFileNameType").SelectedIndex = 1;
                    Ui.Find<ComboBox>(f, "ctlExcelData").SelectedItem = "Ad";
                    Ui.Set(f, "ctlFolderPath", dir);
                    Ui.Click(f, "ctlOk");
                    return Ui.Answer(f, DialogResult.OK);
                });

            // A name a file may not hold is made one (Util.NormalizeFileName); an empty name falls back to the row index.
            string[] files = { "Ali", "Ayşe", "Can", "3", "Nur_Su_" }, names = { "Ali", "Ayşe", "Can", "", "Nur/Su?" };
            for (int i = 0; i < files.Length; i++)
            {
                Word.Document doc = word.Documents.Open(FileName: Path.Combine(dir, files[i] + ".docx"));
                // The first document reads "Sayın Ali, Ankara\r". Both the plain field and the
                // content control's field are replaced, and the control itself remains.
                Assert.Equal("Sayın " + names[i] + ", " + People[i + 1][1] + "\r", doc.Content.Text);
                Assert.Equal(People[i + 1][1], doc.ContentControls[1].Range.Text);
            }
        }

        [Fact]
        public void FilteredSheetGivesEveryVisibleRowOnceInOrder()
        {
            // Hiding row 4 leaves two blocks of visible rows: 1-3 and 5-6.
            sheet.Range["A4"].EntireRow.Hidden = true;
            excel.Selection = sheet.Range["A1:C6"];
            // RetrieveData(0, true) takes row 1 as headers. Each visible row appears once, in
            // sheet order, across both blocks.
            AbstractData data = new ExcelManager(excel).RetrieveData(0, true);
            Assert.Equal(new[] { "Ad", "Şehir", "Tutar" }, data.Columns);
            Assert.Equal(new[] { "Ali", "Ayşe", "Ece", "Nur/Su?" }, data.ItemArray.Select(r => r[0]));
        }

        [Fact]
        public void SelectionStartingBeforeTheDataIsReadFromTheDataOnFilteredSheetsToo()
        {
            // The data at B3:D8, selected from A1; then the same with row 5 (Ayşe) hidden.
            Xl.Worksheet offset = (Xl.Worksheet)excel.Workbooks.Add().ActiveSheet;
            for (int r = 0; r < People.Length; r++)
                for (int c = 0; c < 3; c++) offset.Cells[r + 3, c + 2].Value2 = People[r][c];
            foreach (string[] names in new[] { new[] { "Ali", "Ayşe", "Can", "Ece", "Nur/Su?" }, new[] { "Ali", "Can", "Ece", "Nur/Su?" } })
            {
                // The selection is set again on each pass, and the second pass runs after the
                // first pass has hidden row 5.
                excel.Selection = offset.Range["A1:E12"];
                AbstractData data = new ExcelManager(excel).RetrieveData(0, true);
                Assert.Equal(new[] { "Ad", "Şehir", "Tutar" }, data.Columns);
                // The headers are found at B3 even though the selection starts at A1, with or
                // without hidden rows.
                Assert.Equal(names, data.ItemArray.Select(r => r[0]));
                offset.Range["A5"].EntireRow.Hidden = true;
            }
        }

        [Fact]
        public void SelectionWithoutDataIsReportedAndGivesNothing()
        {
            Xl.Worksheet single = (Xl.Worksheet)excel.Workbooks.Add().ActiveSheet;
            single.Cells[1, 1].Value2 = "Tek";
            AbstractData data = new AbstractData();
            // data starts non-null, so the final Null shows that Execute returned null after the
            // message.
            Ui.Run(() => data = SelectExcelDataForm.Execute(new ExcelManager(excel), null), f =>
            {
                Assert.Contains("Seçili alanda veri bulunamadı", Ui.Text(f));
                return Ui.Click(f, "ctlOk");
            });
            Assert.Null(data);
        }
    }
}
