/*
 * Exports a DataView of movement rows to Excel through COM interop, either as a new data-only
 * sheet or into an analysis workbook whose pivot tables and slicers are then rebound to the fresh
 * data. CreateAnalyse picks the workbook by ExportType, then either writes headers and data
 * directly or hands the workbook to UpdateCurrentDocument, which clears and refills the data sheet
 * itself. CreateData calls ExportRow once per movement in data-only mode and twice in the analysis
 * modes, and the pivot source range built afterwards assumes that two-row layout. All calls go
 * through the one Excel application given to the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ExcelApp = Microsoft.Office.Interop.Excel.Application;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using IxvaRo.Cacheflow;
using IxvaRo.Forms;
using System.Reflection;
using System.Threading;
using System.Security.Principal;

namespace IxvaRo.DataManagement.Cacheflow
{
    public class ExcelExporter
    {
        /// <summary>
        /// Analysis workbooks must already contain a sheet with exactly this name, or
        /// UpdateCurrentDocument leaves them untouched.
        /// </summary>
        public const string DataSheetName = "Nakit Akış Verileri";
        /// <summary>
        /// Indexed by month minus one, so March gives index 2 and "Mar".
        /// </summary>
        private static string[] Months = new string[] { "Oca", "Şub", "Mar", "Nis", "May", "Haz", "Tem", "Ağu", "Eyl", "Eki", "Kas", "Ara" };
        /// <summary>
        /// Order fixes the layout: index i is column i+1, so these 25 entries span A..Y, and
        /// ExportRow's switch cases and formula letters depend on it.
        /// </summary>
        private static string[] Headers = new string[] 
        {
            "Tarih",
            "Ana Çıkış Hesap",
            "Detay Çıkış Hesap",
            "Çıkış Hesap",
            "Ana Giriş Hesap",
            "Detay Giriş Hesap",
            "Giriş Hesap",
            "Tip",
            "Etiket1",
            "Etiket2",
            "Etiket3",
            "Olasılık Yüzdesi",
            "Tölerans Yüzdesi",
            "Giren Miktar",
            "Çıkan Miktar",
            "Enaz Giren Miktar",
            "Enaz Çıkan Miktar",
            "Ençok Giren Miktar",
            "Ençok Çıkan Miktar",
            "Bakiye Miktar",
            "Enaz Bakiye",
            "Ençok Bakiye",
            "Gün",
            "Ay",
            "Yıl"
        };

        Excel.Application app;

        public ExportType ExportType { get; set; }

        public ExcelExporter(Excel.Application app, ExportType type)
        {
            this.app = app;
            this.ExportType = type;
        }

        /// <summary>
        /// The thread runs under en-US for the whole export with screen updating off; the finally
        /// block restores both even when the export throws.
        /// </summary>
        public void CreateAnalyse(DataView view)
        {
            var oldCul = Thread.CurrentThread.CurrentCulture;
            var culInfo = new System.Globalization.CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = culInfo;
            app.ScreenUpdating = false;
            try
            {
                // Data-only output goes to a new workbook and skips pivot handling entirely.
                if (ExportType == ExportType.DataOnly)
                {
                    var wBook = app.Workbooks.Add();
                    var wSheet = (Excel.Worksheet)wBook.Worksheets.Add();
                    wSheet.Name = DataSheetName;
                    CreateHeaders(wSheet);

                    CreateData(wSheet, view);
                }
                else
                {
                    Excel.Workbook wBook;
                    if (ExportType == ExportType.CacheflowAnalysis)
                    {
                        // The embedded template is copied to a temporary path and opened there, so
                        // the packaged resource itself is never modified.
                        var tFile = System.IO.Path.GetTempFileName() + ".xlsm"; //Export dosyasını oluştur
                        using (var res = Assembly.GetExecutingAssembly().GetManifestResourceStream("IxvaRo.Resources.Nakit Akış Analizi.xlsm"))
                        using (var fs = new FileStream(tFile, FileMode.Create, FileAccess.ReadWrite))
                        {
                            var data = new byte[res.Length];
                            res.Read(data, 0, (int)res.Length);

                            fs.Write(data, 0, data.Length);
                            fs.Close();
                            res.Close();
                        }

                        var manager = new ExcelManager(app);
                        wBook = manager.OpenDocument(tFile);//aç
                    }
                    else
                    {
                        // SimpleAnalysis works on whatever workbook is active in the Excel
                        // instance.
                        wBook = app.ActiveWorkbook;
                    }

                    UpdateCurrentDocument(wBook, view);
                }
            }
            finally
            {
                app.ScreenUpdating = true;
                Thread.CurrentThread.CurrentCulture = oldCul;
            }

        }

        /// <summary>
        /// Refills the data sheet and rebinds every pivot table in the workbook to one new pivot
        /// cache over it. Slicers are detached from their pivot tables first and reattached at the
        /// end, so the order of the three loops matters.
        /// </summary>
        private void UpdateCurrentDocument(Excel.Workbook wBook, DataView view)
        {
            Excel.Worksheet wSheet;

            try
            {
                wSheet = (Excel.Worksheet)wBook.Sheets[DataSheetName];
            }
            catch
            {
                // A workbook without the data sheet is left unchanged and no error is raised.
                return;
            }

            //Tüm hücreleri silip üstünden kurma işlemine başla
            wSheet.Cells.Clear();

            CreateHeaders(wSheet);

            CreateData(wSheet, view);

            // Covers the header row plus two rows per movement across all 25 columns. For example,
            // 10 movements give 'Nakit Akış Verileri'!R1C1:R21C25; the sheet name holds spaces, so
            // it is quoted.
            string dataAddr = string.Format("'{0}'!R1C1:R{1}C{2}", wSheet.Name, view.Count * 2 + 1, Headers.Length);

            var sc = wBook.SlicerCaches;

            // Records each slicer cache's pivot tables before they are disconnected, so the final
            // loop can reconnect the same pairs.
            Dictionary<Excel.SlicerCache, List<Excel.PivotTable>> pivots = new Dictionary<Excel.SlicerCache, List<Excel.PivotTable>>();

            foreach (Excel.SlicerCache slicerCache in sc)
            {
                pivots.Add(slicerCache, new List<Excel.PivotTable>() { });
                List<Excel.PivotTable> pts = new List<Excel.PivotTable>();
                foreach (Excel.PivotTable pivotTable in slicerCache.PivotTables)
                {
                    pts.Add(pivotTable);
                    pivots[slicerCache].Add(pivotTable);

                }
                // Removal runs over a copied list rather than while enumerating the slicer's own
                // collection.
                foreach (var pt in pts)
                {
                    try
                    {
                        slicerCache.PivotTables.RemovePivotTable(pt);
                    }
                    catch
                    {
                        // On a failed removal the pivot cache is refreshed once and removal
                        // retried; a second failure propagates out of the export.
                        pt.PivotCache().Refresh();
                        slicerCache.PivotTables.RemovePivotTable(pt);
                    }
                }

            }

            var pCaches = wBook.PivotCaches();
            var pCache = pCaches.Create(Excel.XlPivotTableSourceType.xlDatabase, dataAddr);
            // The pivot data is also refreshed whenever the saved file is reopened.
            pCache.RefreshOnFileOpen = true;
            // Negative means no pivot table has been moved to the new cache yet.
            int cacheIndex = -1;
            foreach (Excel.Worksheet sheet in wBook.Sheets)
            {

                var pvts = (Excel.PivotTables)sheet.PivotTables();
                foreach (Excel.PivotTable pivotTable in pvts)
                {
                    // Only the first pivot table found takes the new cache and refreshes it; its
                    // cache index is then copied to every later one, so all of them share a single
                    // cache.
                    if (cacheIndex < 0)
                    {
                        pivotTable.ChangePivotCache(pCache);
                        pCache.Refresh();
                        cacheIndex = pivotTable.CacheIndex;
                    }
                    else
                    {
                        pivotTable.CacheIndex = cacheIndex;
                    }

                }


                // A template sheet with this exact name is renamed after the current Windows
                // account.
                if (sheet.Name == "Boş Analiz Sayfası")
                {
                    try
                    {
                        var nameParts = WindowsIdentity.GetCurrent().Name.Split(new char[] { '\\' });
                        if (nameParts.Length > 0)
                            sheet.Name = nameParts[nameParts.Length - 1] + " Analiz Sayfası";
                    }
                    catch { }
                }
            }

            //slicer'ın bağlantılarını düzelt
            foreach (var item in pivots)
            {
                foreach (var pvt in item.Value)
                {
                    // SaveData keeps the pivot data stored in the workbook before each table is
                    // reattached to its original slicer cache.
                    pvt.SaveData = true;
                    item.Key.PivotTables.AddPivotTable(pvt);
                }
            }

        }

        /// <summary>
        /// Writes rows from row 2 down, below the header, and reports progress for each movement.
        /// </summary>
        private void CreateData(Excel.Worksheet sheet, DataView view)
        {
            var frm = new ProgressForm();
            frm.Initialize(1, view.Count, "İşleme başlanılıyor ...", false, null);
            int currentDataRow = 2;
            try
            {
                int i;
                for (i = 0; i < view.Count; i++)
                {
                    // The first row shows the movement from its Kaynak side. For movement i in the
                    // analysis modes the two rows are 2+2i and 3+2i; in data-only mode movement i
                    // lands on row 2+i.
                    ExportRow(sheet, currentDataRow++, (CacheflowDs.HareketRow)view[i].Row, true);
                    frm.Update("İşlem sürüyor ...");
                    if (ExportType != ExportType.DataOnly)
                    {
                        // The mirrored row makes every movement count once as outflow for its
                        // Kaynak side and once as inflow for its Hedef side.
                        ExportRow(sheet, currentDataRow++, (CacheflowDs.HareketRow)view[i].Row, false);
                    }
                }
                // With no rows there is nothing to format, and a range of no rows cannot be made.
                if (view.Count > 0)
                {
                    // Column A holds the dates.
                    var dataRange = sheet.Range["A2"].Resize(view.Count * 2, 1);
                    dataRange.NumberFormat = "m/d/yyyy";
                    // Nine columns from N cover N..V, the amount, minimum, maximum and balance
                    // columns.
                    dataRange = sheet.Range["N2"].Resize(view.Count * 2, 9);
                    dataRange.NumberFormat = "#,##0.00 $";
                }
            }
            finally
            {
                frm.Done();
            }
        }

        /// <summary>
        /// Builds one sheet row; normal selects the Kaynak-side view and false the swapped
        /// Hedef-side view. Columns A..O are collected in rValue and written together at the end,
        /// while the formula and day/month/year cells P..Y are set one by one.
        /// </summary>
        private void ExportRow(Excel.Worksheet sheet, int row, CacheflowDs.HareketRow r, bool normal)
        {
            // Sized to all headers, but only indices 0..14 are ever filled; the formula and date
            // cases write straight to their cells.
            object[] rValue = new object[Headers.Length];
            int i;
            for (i = 0; i < Headers.Length; i++)
            {
                var cell = (Excel.Range)sheet.Cells[row, i + 1];
                switch (i)
                {
                    case 0:
                        rValue[i] = r.Tarih.Date;
                        break;

                    case 1:
                        // Columns 1–3 describe the account the row is about and columns 4–6 its
                        // counterpart, swapped on the mirrored row.
                        rValue[i] = normal ? r.KaynakAnaHesapAd : r.HedefAnaHesapAd;
                        break;

                    case 2:
                        rValue[i] = normal ? r.KaynakHesapAd : r.HedefHesapAd;
                        break;

                    case 3:
                        rValue[i] = normal ? r.KaynakAd : r.HedefAd;
                        break;

                    case 4:
                        rValue[i] = normal ? r.HedefAnaHesapAd : r.KaynakAnaHesapAd;
                        break;

                    case 5:
                        rValue[i] = normal ? r.HedefHesapAd : r.KaynakHesapAd;
                        break;

                    case 6:
                        rValue[i] = normal ? r.HedefAd : r.KaynakAd;
                        break;

                    case 7:
                        rValue[i] = r.Tip;
                        break;

                    case 8:
                        rValue[i] = r.Etiket1;
                        break;

                    case 9:
                        rValue[i] = r.Etiket2;
                        break;

                    case 10:
                        rValue[i] = r.Etiket3;
                        break;

                    case 11:
                        // A missing probability counts as 100, which makes the minimum and maximum
                        // formulas equal the plain amount.
                        rValue[i] = r.IsOlasılık_YüzdesiNull() ? 100 : r.Olasılık_Yüzdesi;
                        break;

                    case 12:
                        rValue[i] = r.IsTölerans_YüzdesiNull() ? 0 : r.Tölerans_Yüzdesi;
                        break;

                    case 13:
                        // For Tutar 500, the normal row has in 0 and out 500, giving balance −500;
                        // the mirrored row has in 500 and out 0, giving +500, so the two rows
                        // together net to zero.
                        rValue[i] = normal ? 0 : r.Tutar;
                        break;

                    case 14:
                        rValue[i] = normal ? r.Tutar : 0;
                        break;

                    case 15:
                        // The range uses column L: with N=1000 and L=80 the minimum is
                        // 1000−200=800, and case 17 gives the maximum 1200.
                        cell.Formula = string.Format("=N{0}-N{0}*((100-L{0})/100)", row);
                        break;

                    case 16:
                        cell.Formula = string.Format("=O{0}-(O{0}*(100-L{0})/100)", row);
                        break;

                    case 17:
                        cell.Formula = string.Format("=N{0}+N{0}*((100-L{0})/100)", row);
                        break;

                    case 18:
                        cell.Formula = string.Format("=O{0}+(O{0}*(100-L{0})/100)", row);
                        break;


                    case 19:
                        // Balance is in minus out; cases 20 and 21 do the same for the minimum and
                        // maximum pairs.
                        cell.Formula = string.Format("=N{0}-O{0}", row);
                        break;

                    case 20:
                        cell.Formula = string.Format("=P{0}-Q{0}", row);
                        break;

                    case 21:
                        cell.Formula = string.Format("=R{0}-S{0}", row);
                        break;

                    case 22:
                        cell.Value2 = r.Tarih.Date.Day;
                        break;

                    case 23:
                        // Month is 1..12, so the index is always within the 12 entries.
                        cell.Value2 = Months[r.Tarih.Month - 1];
                        break;

                    case 24:
                        cell.Value2 = r.Tarih.Year;
                        break;
                }
            }
            var firstCell = ((Excel.Range)sheet.Cells[row, 1]);
            // Writes the first 15 array entries into A..O in one interop call instead of fifteen
            // separate cell writes.
            var rngToFill = firstCell.Resize(1, 15);
            rngToFill.Value2 = rValue;
        }

        /// <summary>
        /// Fills row 1 from A with all header names and sizes those columns to fit.
        /// </summary>
        private void CreateHeaders(Excel.Worksheet sheet)
        {
            int count = Headers.Length;

            //Bu koordinat sistemi eski excel uyumlu kullandığı için,
            //r1c1 de kullanabilirsin. a1-z aralığı kullanılıyor.
            var rng = sheet.Range["A1"].Resize(1, count);

            rng.Value2 = Headers;
            rng.Columns.AutoFit();
        }

    }

    /// <summary>
    /// Selects the CreateAnalyse path: CacheflowAnalysis opens a copy of the embedded template,
    /// SimpleAnalysis updates the active workbook, and DataOnly builds a new workbook holding only
    /// the data sheet.
    /// </summary>
    public enum ExportType
    {
        CacheflowAnalysis,
        SimpleAnalysis,
        DataOnly
    }
}
