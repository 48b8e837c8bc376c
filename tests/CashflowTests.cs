/*
 * Tests the cash-flow data layer, the cash-flow forms and the Excel analysis export against an
 * isolated settings folder. The constructor points XDG_CONFIG_HOME at a fresh folder and Dispose
 * restores it, so DataLayer saves and loads start empty in each test. Data builds one movement
 * between two accounts. The export tests run ExcelExporter, remove the temporary workbook files
 * with Copy, and read cells, the pivot source range and the slicer binding back.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.Cacheflow;
using IxvaRo.DataManagement.Cacheflow;
using IxvaRo.Forms.CashFlow;
using Xunit;

namespace FENVOTIX.Tests
{
    using Excel = Microsoft.Office.Interop.Excel;

    public class CashflowTests : IDisposable
    {
        // DataLayer reads the application data folder on every call; under Mono it follows XDG_CONFIG_HOME.
        private readonly string oldConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own Guid-named root.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "CashflowTests" + Guid.NewGuid().ToString("N"));

        public CashflowTests()
        {
            // The folder is created before it is published as the config home, so the first
            // DataLayer call finds it.
            Directory.CreateDirectory(Path.Combine(root, "cfg"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "cfg"));
        }

        public void Dispose()
        {
            // The old value is put back before the folder is deleted, so nothing later in the
            // process points at a removed path.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfig);
            Directory.Delete(root, true);
        }

        // A new analysis opens a temporary copy (x.tmp.xlsm beside the empty x.tmp); the test removes both.
        private static Excel.Workbook Copy(Excel.Workbook wb)
        {
            File.Delete(wb.FullName);
            // ChangeExtension with null strips only the last extension, so "x.tmp.xlsm" becomes
            // "x.tmp". The workbook is returned so the call can wrap an expression.
            File.Delete(Path.ChangeExtension(wb.FullName, null));
            return wb;
        }

        // Main accounts Banka and Gelirler, accounts Vadesiz (Banka) and Satışlar (Gelirler), and one
        // Gelir movement of 1000 from Satışlar to Vadesiz.
        private static CacheflowDs Data()
        {
            var ds = new CacheflowDs();
            Guid bank = Guid.NewGuid(), income = Guid.NewGuid(), current = Guid.NewGuid(), sales = Guid.NewGuid();
            ds.Ana_Hesap.Rows.Add(bank, "Banka");
            ds.Ana_Hesap.Rows.Add(income, "Gelirler");
            ds.Hesap.Rows.Add(current, "Vadesiz", bank);
            ds.Hesap.Rows.Add(sales, "Satışlar", income);
            // Amount 1000 with probability 80. The tolerance column is left null, which the load
            // test checks.
            var r = ds.Hareket.NewHareketRow();
            r.Tarih = new DateTime(2026, 3, 5);
            r.Tip = "Gelir";
            r.KaynakHesapID = sales;
            r.KaynakAd = "Müşteri";
            r.HedefHesapID = current;
            r.HedefAd = "Banka";
            r.Tutar = 1000m;
            r.Olasılık_Yüzdesi = 80m;
            ds.Hareket.AddHareketRow(r);
            return ds;
        }

        /// <summary>
        /// Value2 gives the raw cell value: numbers come back as double and empty cells as null.
        /// </summary>
        private static object Cell(Excel.Worksheet ws, int row, int col) => ((Excel.Range)ws.Cells[row, col]).Value2;

        // The analysis sheet, renamed after the user, holds the workbook's one pivot table.
        private static Excel.PivotTable Pivot(Excel.Workbook wb) =>
            ((Excel.PivotTables)wb.Sheets[Environment.UserName + " Analiz Sayfası"].PivotTables()).Cast<Excel.PivotTable>().Single();

        [Fact]
        public void SavedDataLoadsBackWithAccountNamesReadThroughTheRelations()
        {
            var ds = Data();
            // This movement's source account exists in no Hesap row and its target is never set,
            // so it exercises the fallback names.
            var orphan = ds.Hareket.NewHareketRow();
            orphan.KaynakHesapID = Guid.NewGuid();
            ds.Hareket.AddHareketRow(orphan);
            DataLayer.SaveCacheflowData(ds);

            // The data is loaded into a new set, so every name below comes from the saved rows and
            // their relations.
            var back = DataLayer.LoadCacheflowData();
            Assert.Equal(2, back.Hareket.Count);
            // Rows.Find searches the primary key, which is the movement ID.
            var r = (CacheflowDs.HareketRow)back.Hareket.Rows.Find(ds.Hareket[0].ID);
            Assert.Equal(new DateTime(2026, 3, 5), r.Tarih);
            Assert.Equal(1000m, r.Tutar);
            Assert.Equal(80m, r.Olasılık_Yüzdesi);
            Assert.True(r.IsTölerans_YüzdesiNull());
            // Each name is read through a relation: the source account Satışlar, its main account
            // Gelirler, the target Vadesiz and its main account Banka.
            Assert.Equal(new[] { "Satışlar", "Gelirler", "Vadesiz", "Banka" },
                new[] { r.KaynakHesapAd, r.KaynakAnaHesapAd, r.HedefHesapAd, r.HedefAnaHesapAd });
            var o = (CacheflowDs.HareketRow)back.Hareket.Rows.Find(orphan.ID);
            // A relation with no parent yields "Tanımsız" rather than an exception.
            Assert.Equal("Tanımsız", o.KaynakAnaHesapAd);
            Assert.Equal("Tanımsız", o.HedefHesapAd);
        }

        [Fact]
        public void SampleDataIsOfferedOnlyForAnEmptySet()
        {
            var ds = new CacheflowDs();
            bool result = false;
            // With an empty set the sample offer appears and is answered No. The method still
            // returns true, adds no rows and writes no data file.
            Ui.Run(() => result = MainCashflowForm.CheckIfCreateSampleData(ds), Ui.Message("Örnek", DialogResult.No));
            Assert.True(result);
            Assert.Equal(0, ds.Hareket.Count + ds.Hesap.Count + ds.Ana_Hesap.Count);
            Assert.False(File.Exists(DataLayer.FlatFilePath));

            // Data present: nothing is asked.
            Ui.Run(() => result = MainCashflowForm.CheckIfCreateSampleData(Data()));
            Assert.False(result);
        }

        [Fact]
        public void NewAnalysisItemOnAnEmptyProfileBuildsTheAnalysisFromSampleData()
        {
            var gallery = new FENVOTIX.Excel.FENVOTIXExcelRibbon().ctlcashflowGallery;
            Excel.Application shown = null;
            EventHandler onShown = (s, e) => shown = (Excel.Application)s;
            // The ribbon opens its own Excel, and ApplicationShown hands that instance over. The
            // handler is removed in finally because the event is static and would outlive the
            // test.
            Excel.Application.ApplicationShown += onShown;
            try
            {
                // On an empty profile the sample offer is answered Yes, so the analysis is built
                // from generated data.
                Ui.Run(() => Ui.Pick(gallery, "ctlCashAnalyse"),
                    Ui.Message("Örnek", DialogResult.Yes));
            }
            finally
            {
                Excel.Application.ApplicationShown -= onShown;
            }
            // A year of sample movements, saved and exported as two rows each.
            var saved = DataLayer.LoadCacheflowData();
            // Four main accounts and movements in all twelve months show that the samples were
            // saved.
            Assert.Equal(4, saved.Ana_Hesap.Count);
            Assert.Equal(12, saved.Hareket.Rows.Cast<CacheflowDs.HareketRow>().Select(h => h.Tarih.Month).Distinct().Count());
            // Each movement becomes two data rows under one header, across 25 columns. With 30
            // movements the range would be R1C1:R61C25.
            Assert.Equal("R1C1:R" + (saved.Hareket.Count * 2 + 1) + "C25", Copy(shown.ActiveWorkbook).Sheets[ExcelExporter.DataSheetName].UsedRange
                .get_Address(ReferenceStyle: Excel.XlReferenceStyle.xlR1C1));
        }

        [Fact]
        public void NewAnalysisMirrorsEachMovementAndRebindsThePivotAndSlicer()
        {
            var app = new Excel.Application();
            new ExcelExporter(app, ExportType.CacheflowAnalysis).CreateAnalyse(Data().Hareket.DefaultView);

            var wb = Copy(app.ActiveWorkbook);
            var data = wb.Sheets[ExcelExporter.DataSheetName];
            // Normal row: the source account pays out; mirrored row: the target account takes in, of the same type.
            Assert.Equal(new object[] { "Gelirler", "Satışlar", "Müşteri", "Banka", "Vadesiz", "Banka", "Gelir" },
                Enumerable.Range(2, 7).Select(c => Cell(data, 2, c)).ToArray());
            Assert.Equal(new object[] { "Banka", "Vadesiz", "Banka", "Gelirler", "Satışlar", "Müşteri", "Gelir" },
                Enumerable.Range(2, 7).Select(c => Cell(data, 3, c)).ToArray());
            // Columns 14 and 15 split the amount by direction. The source row holds 0 then 1000
            // and the mirrored row holds 1000 then 0.
            Assert.Equal(new[] { 0.0, 1000.0, 1000.0, 0.0 },
                new[] { Cell(data, 2, 14), Cell(data, 2, 15), Cell(data, 3, 14), Cell(data, 3, 15) }.Select(Convert.ToDouble));
            // Nothing is written below the two rows.
            Assert.Null(Cell(data, 4, 1));

            var pivot = Pivot(wb);
            // The pivot cache covers exactly the header and the two data rows, and its row count
            // leaves the header out.
            Assert.Equal("'Nakit Akış Verileri'!R1C1:R3C25", pivot.PivotCache().SourceData);
            Assert.Equal(2, pivot.SourceRowCount);
            // The single slicer cache must drive this same pivot table.
            var slicer = wb.SlicerCaches.Cast<Excel.SlicerCache>().Single();
            Assert.Same(pivot, slicer.PivotTables.Cast<Excel.PivotTable>().Single());

            // A view with no rows gives the headers alone.
            new ExcelExporter(app, ExportType.DataOnly).CreateAnalyse(new CacheflowDs().Hareket.DefaultView);
            // A used range of only row 1 shows that the empty view wrote headers and no rows.
            Assert.Equal("R1C1:R1C25", app.ActiveWorkbook.Sheets[ExcelExporter.DataSheetName].UsedRange.get_Address(ReferenceStyle: Excel.XlReferenceStyle.xlR1C1));
        }

        [Fact]
        public void SimpleAnalysisRefillsTheActiveAnalysisWorkbook()
        {
            var app = new Excel.Application();
            var ds = Data();
            new ExcelExporter(app, ExportType.CacheflowAnalysis).CreateAnalyse(ds.Hareket.DefaultView);
            // The temporary files are removed, but the workbook stays open and active for the next
            // export.
            Copy(app.ActiveWorkbook);
            var copy = ds.Hareket.NewHareketRow();
            // The copy takes every value, then gets a new ID because ID is the primary key and a
            // duplicate would be rejected on add. Its type is set to Gider so the two movements
            // can be told apart.
            copy.ItemArray = ds.Hareket[0].ItemArray;
            copy.ID = Guid.NewGuid();
            copy.Tip = "Gider";
            ds.Hareket.AddHareketRow(copy);

            // With the analysis workbook active, a simple analysis refills its data sheet: two
            // movements give four rows.
            new ExcelExporter(app, ExportType.SimpleAnalysis).CreateAnalyse(ds.Hareket.DefaultView);

            var wb = app.ActiveWorkbook;
            var data = wb.Sheets[ExcelExporter.DataSheetName];
            // Column 8 holds the type. Mirrored rows keep their movement's type, and row 6 is
            // empty.
            Assert.Equal(new object[] { "Gelir", "Gelir", "Gider", "Gider", null },
                Enumerable.Range(2, 5).Select(r => Cell(data, r, 8)).ToArray());
            // The pivot source grows to row 5, and the slicer is still bound to one pivot table.
            Assert.Equal("'Nakit Akış Verileri'!R1C1:R5C25", Pivot(wb).PivotCache().SourceData);
            Assert.Single(wb.SlicerCaches.Cast<Excel.SlicerCache>().Single().PivotTables.Cast<Excel.PivotTable>());
        }

        [Fact]
        public void CashDataItemAddsRepeatsSavesAndExportsMovements()
        {
            var app = new Excel.Application();
            new FENVOTIX.Excel.ExcelAddIn(app);
            var gallery = new FENVOTIX.Excel.FENVOTIXExcelRibbon().ctlcashflowGallery;
            // Adds a row on the tab with ctlAdd and types the values into the grid's current row; returns its ID.
            object Add(Form f, int tab, string grid, params object[] values)
            {
                Ui.Find<TabControl>(f, "ctlTabs").SelectedIndex = tab;
                Ui.Click(f, "ctlAdd");
                var view = Ui.Find<DataGridView>(f, grid);
                // BindingSource.Position marks the row ctlAdd just created, so values go into that
                // row. A null value leaves its cell unchanged.
                var row = view.Rows[((BindingSource)view.DataSource).Position];
                for (int i = 0; i < values.Length; i++)
                    if (values[i] != null) row.Cells[i].Value = values[i];
                // The ID is read from the bound row so later rows can use it as a key.
                return ((System.Data.DataRowView)row.DataBoundItem)["ID"];
            }
            Ui.Run(() => Ui.Pick(gallery, "ctlCashData"),
                f =>
                {
                    // The data is one main account with two accounts under it, and one movement of
                    // 1000 from Vadesiz to Kasa. The values follow the grid's column order.
                    var bank = Add(f, 0, "ctlMainAccounts", "Banka");
                    var current = Add(f, 1, "ctlAccounts", "Vadesiz", bank);
                    var cash = Add(f, 1, "ctlAccounts", "Kasa", bank);
                    Add(f, 2, "ctlMovements", new DateTime(2026, 3, 5), "Gider", current, "Banka", cash, "Kasa", 1000m);
                    // Repeat, save, export and close run in this order, so both the saved data and
                    // the exported sheet include the repeats.
                    Ui.Click(f, "ctlRepeat");
                    Ui.Click(f, "ctlSave");
                    Ui.Click(f, "ctlExport");
                    return Ui.Click(f, "ctlClose");
                },
                f => Ui.Click(f, "ctlOK"),
                Ui.Message("devam", DialogResult.Yes));

            // The data is read back from the test's config folder, which the form saved to.
            var ds = DataLayer.LoadCacheflowData();
            Assert.Equal("Banka", ds.Ana_Hesap.Rows.Cast<CacheflowDs.Ana_HesapRow>().Single().Ad);
            Assert.Equal(2, ds.Hesap.Count);
            // The movement and its monthly repeats up to December.
            var rows = ds.Hareket.Rows.Cast<CacheflowDs.HareketRow>();
            // Range(3, 10) is months 3 through 12: the movement plus nine repeats, one per month.
            Assert.Equal(Enumerable.Range(3, 10), rows.Select(r => r.Tarih.Month).OrderBy(m => m));
            Assert.All(rows, r => Assert.Equal(new object[] { "Banka", "Vadesiz", "Banka", "Kasa", 1000m },
                new object[] { r.KaynakAnaHesapAd, r.KaynakHesapAd, r.HedefAnaHesapAd, r.HedefHesapAd, r.Tutar }));

            // Exported: a header and one row a movement.
            var sheet = app.ActiveWorkbook.Sheets[ExcelExporter.DataSheetName];
            // Unlike the analysis export, each movement is one row here: ten movements fill rows 2
            // to 11 and row 12 stays empty.
            Assert.Equal("Tarih", Cell(sheet, 1, 1));
            Assert.Equal("Vadesiz", Cell(sheet, 11, 3));
            Assert.Null(Cell(sheet, 12, 3));
        }
    }
}
