/*
 * Wraps an Excel interop application to open workbooks and to read the user's selection on the
 * active sheet into an AbstractData table of column names and rows of cell values. RetrieveData
 * reads one rectangle, which is the selection clamped to the used range, or the whole used range
 * when a corner of the selection has no bounds. When the sheet is in filter mode it hands over to
 * RetrieveFilteredData, which walks the visible areas row by row. Both paths rewrite R1C1
 * addresses into comma text, split them into areas with GetFilteredRows, parse each area into four
 * points with GetPointsFromAddress and bound them with GetUsableRange. The static
 * OpenForSelectData and GetSelectedData let a user pick a workbook in a visible Excel and pass it
 * to a selection form, with the thread culture set to en-US around the interop calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using IxvaRo.DataManagement;
using IxvaRo.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace IxvaRo
{
    public class ExcelManager
    {
        /// <summary>
        /// The Excel instance whose selection, active sheet and workbook collection every instance
        /// method uses; it is set by either constructor and cleared by Close, after which the
        /// manager cannot be used.
        /// </summary>
        private Excel.Application app;

        /// <summary>
        /// Wraps an Excel instance that already exists, as GetSelectedData does with the
        /// application that owns the chosen workbook.
        /// </summary>
        public ExcelManager(Excel.Application app)
        {
            this.app = app;
        }

        /// <summary>
        /// Starts a new Excel instance through the interop class.
        /// </summary>
        public ExcelManager()
        {
            this.app = new Excel.ApplicationClass();
        }

        public void Close()
        {
            // Quits whichever instance is held, including one passed in by the caller.
            app.Quit();
            app = null;
        }

        public Excel.Workbook CreateExcelWorkbook()
        {
            return CreateExcelWorkbook(string.Empty);
        }

        public Excel.Workbook CreateExcelWorkbook(string baseTemplate)
        {
            // The template argument goes straight to Workbooks.Add, and the new workbook joins
            // this instance's open workbooks.
            return app.Workbooks.Add(baseTemplate);
        }

        /// <summary>
        /// Splits a rewritten address (R removed, C turned into a comma) into one "row,col:row,col"
        /// string per area. With a colon present, the regex picks each rectangular area, so
        /// "2,1:5,3,7,1:9,3" gives "2,1:5,3" and "7,1:9,3", and pieces without commas such as "2:5"
        /// are not matched. Without a colon, each run of digits becomes one row spanning
        /// int.MinValue to int.MaxValue columns, so "4" gives "4,-2147483648:4,2147483647".
        /// </summary>
        private List<string> GetFilteredRows(string address)
        {
            List<string> addressList = new List<string>();

            if (!address.Contains(":"))
            {
                Regex rrx = new Regex(@"[0-9]+");
                MatchCollection mtc = rrx.Matches(address);
                foreach (Match mth in mtc)
                {
                    addressList.Add(string.Format("{0},{1}:{2},{3}", mth.Value, int.MinValue, mth.Value, int.MaxValue));
                }

                return addressList;
            }


            Regex rx = new Regex(@"[0-9]+,[0-9]+:[0-9]+,[0-9]+");
            MatchCollection mc = rx.Matches(address);
            foreach (Match m in mc)
            {
                addressList.Add(m.Value);
            }

            return addressList;
        }

        /// <summary>
        /// Reads the visible cells of the selection on a filtered sheet, where hidden rows split
        /// both the selection and the used range into several areas. The bounding box of all
        /// visible used areas limits every selected area, and each area is broken into single-row
        /// addresses so rows are read one by one. Returns null when the visible used range yields
        /// no area.
        /// </summary>
        private AbstractData RetrieveFilteredData(int maxRows, bool firstRowHeader)
        {
            AbstractData abstractData = new AbstractData();

            // Only visible cells are taken, so rows hidden by the filter drop out of both the
            // selection and the used range.
            Excel.Range selectionRange = ((Excel.Range)app.Selection).SpecialCells(Excel.XlCellType.xlCellTypeVisible, Type.Missing);
            // R1C1 text such as "R2C1:R5C3" becomes "2,1:5,3", the form GetFilteredRows and
            // GetPointsFromAddress parse.
            string selectionAddress = selectionRange.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlR1C1).Replace("R", string.Empty).Replace("C", ",");
            Excel.Range visibleUsedRange = ((Excel.Worksheet)app.ActiveSheet).UsedRange.SpecialCells(Excel.XlCellType.xlCellTypeVisible, Type.Missing);
            string usedRangeAddress = visibleUsedRange.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlR1C1).Replace("R", string.Empty).Replace("C", ",");

            List<string> sheetValues = GetFilteredRows(usedRangeAddress);
            if (sheetValues.Count < 1) return null;
            int[] sheetPoints = GetPointsFromAddress(sheetValues[0]);
            // Starts from the first area and widens it by each area in turn; e.g. areas 2,1:5,3
            // and 7,1:9,4 give 2,1:9,4.
            int[] usable = sheetPoints;
            foreach (string sheetValue in sheetValues)
            {
                sheetPoints = GetPointsFromAddress(sheetValue);
                usable = GetUsableRangeFiltered(usable, sheetPoints);
            }

            List<string> selectedValues = GetFilteredRows(selectionAddress);
            string[] selectedValuesArr = selectedValues.ToArray();

            if (!ReferenceEquals(selectedValues, sheetValues))
            {
                foreach (string selectedValue in selectedValuesArr)
                {
                    sheetPoints = GetPointsFromAddress(selectedValue);
                    var finalPoints = GetUsableRange(sheetPoints, usable);
                    for (int i = 0; i < sheetPoints.Length; i++)
                    {
                        // An area is removed only when it is the sole selected area and clamping
                        // to the visible data changes any of its points, so it falls back to all
                        // visible data below.
                        if (sheetPoints[i] != finalPoints[i] && selectedValuesArr.Length == 1)
                        {
                            selectedValues.Remove(selectedValue);
                            break;
                        }
                    }
                }
            }

            if (selectedValues.Count < 1)
            {
                // With nothing usable selected, every visible area of the used range is read
                // instead.
                selectedValues = sheetValues;
            }
            // Each area is split into its rows, kept within the visible data, so that every visible
            // row of the selection is read once, in order.
            selectedValues = selectedValues.SelectMany(v =>
            {
                int[] p = GetUsableRange(GetPointsFromAddress(v), usable);
                // An area lying wholly outside the visible data gives a negative count, which
                // Math.Max turns into no rows.
                return Enumerable.Range(p[0], Math.Max(0, p[2] - p[0] + 1))
                    .Select(r => string.Format("{0},{1}:{0},{2}", r, p[1], p[3]));
            }).ToList();
            // Column bounds come from the first row only and are applied to every row read below.
            sheetPoints = GetUsableRange(GetPointsFromAddress(selectedValues[0]), usable);
            int colCount = sheetPoints[3] - sheetPoints[1] + 1;
            int colStart = sheetPoints[1];
            int colEnd = sheetPoints[3];

            // This counts rows (one entry a visible row). The header is not added to the limit, so
            // maxRows 10 with a header gives at most 9 data rows.
            int maxRow = maxRows == 0 || maxRows > selectedValues.Count ? selectedValues.Count : maxRows;

            int rowStart;
            // The header comes from the first visible row, and data starts at the second.
            if (firstRowHeader)
            {
                rowStart = 1;
                for (int col = sheetPoints[1]; col <= sheetPoints[3]; col++)
                {
                    // Sheet rows and columns, so the sheet's own cells are indexed.
                    object val = ((Excel.Range)((Excel.Worksheet)app.ActiveSheet).Cells[sheetPoints[0], col]).Value2;
                    // A blank header cell is named from its sheet column number, so a blank in
                    // column 4 becomes "Alan4".
                    abstractData.Columns.Add(val == null ? string.Format("Alan{0}", col) : val.ToString());
                }
            }
            else
            {
                rowStart = 0;
                for (var i = 1; i <= colCount; i++)
                {
                    // Without a header, names are numbered from 1 by position, not by sheet
                    // column.
                    abstractData.Columns.Add(string.Format("Alan{0}", i));
                }
            }
            // Rows are 0-based positions in selectedValues and maxRow is exclusive; e.g. 12
            // visible rows, maxRows 5 and a header read entries 1 to 4.
            for (var row = rowStart; row < maxRow; row++)
            {
                // Only the row number of each entry is used here.
                sheetPoints = GetPointsFromAddress(selectedValues[row]);
                object[] rowValue = new object[colCount];
                int k = 0;

                for (int col = colStart; col <= colEnd; col++)
                {
                    object val = ((Excel.Range)((Excel.Worksheet)app.ActiveSheet).Cells[sheetPoints[0], col]).Value2;
                    rowValue[k] = val ?? string.Empty;
                    k++;
                }

                abstractData.Add(rowValue);
            }

            return abstractData;
        }

        /// <summary>
        /// Returns the selected cells as a table, handing a filtered sheet to RetrieveFilteredData.
        /// Otherwise one rectangle is read, which is the selection clamped to the used range, or
        /// the whole used range when the selection's start or end corner has neither row nor column
        /// bound. Returns null when the used range address has no colon, as with a used range of
        /// one cell.
        /// </summary>
        public AbstractData RetrieveData(int maxRows, bool firstRowHeader)
        {
            AbstractData abstractData = new AbstractData();

            bool filterMode = ((Excel.Worksheet)app.ActiveSheet).FilterMode;

            Excel.Range r = ((Excel.Range)app.Selection).SpecialCells(Excel.XlCellType.xlCellTypeVisible, Type.Missing);

            if (filterMode)
            {
                return RetrieveFilteredData(maxRows, firstRowHeader);
            }

            Excel.Range selection = (Excel.Range)app.Selection;
            string selectionAddress = selection.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlR1C1).Replace("R", string.Empty).Replace("C", ",");
            string usedRangeAddress = ((Excel.Worksheet)app.ActiveSheet).UsedRange.get_Address(Type.Missing, Type.Missing, Excel.XlReferenceStyle.xlR1C1).Replace("R", string.Empty).Replace("C", ",");

            int[] selectionPoints = GetPointsFromAddress(selectionAddress);
            int[] usedrangePoints = GetPointsFromAddress(usedRangeAddress);

            for (int i = 0; i <= 3; i++)
            {
                if (usedrangePoints[i] == int.MinValue || usedrangePoints[i] == int.MaxValue)
                {
                    return null;
                }
            }

            bool notsplitSelection = false;
            // Checks the start corner (points 0 and 1) and end corner (2 and 3); index 1 is
            // skipped because it is only reached as the partner of 0. A single cell such as "3,2"
            // parses to all unbounded points and is replaced by the used range, while whole rows
            // [2, MinValue, 5, MaxValue] or whole columns keep one bound per corner and are
            // clamped instead.
            for (int i = 0; i <= 2; i++)
            {
                if (i != 1)
                {
                    if (selectionPoints[i] == int.MinValue || selectionPoints[i] == int.MaxValue)
                    {
                        if (selectionPoints[i + 1] == int.MinValue || selectionPoints[i + 1] == int.MaxValue)
                        {
                            notsplitSelection = true;
                            break;
                        }
                    }
                }
            }

            if (notsplitSelection)
            {
                selection = ((Excel.Worksheet)app.ActiveSheet).UsedRange;
                selectionAddress = usedRangeAddress;
                selectionPoints = usedrangePoints;
            }
            // Keeps only the overlap; e.g. whole columns [MinValue, 2, MaxValue, 4] within used
            // range 1,1:100,10 give 1,2:100,4.
            var usableRange = GetUsableRange(selectionPoints, usedrangePoints);
            // Cells are read from the clamped range's top-left cell, where the counts below start.
            selection = (Excel.Range)((Excel.Worksheet)app.ActiveSheet).Cells[usableRange[0], usableRange[1]];

            // Counts are inclusive, so rows 1 to 100 give 100.
            int colCount = usableRange[3] - usableRange[1] + 1;
            int rowCount = usableRange[2] - usableRange[0] + 1;
            int maxRow;

            if (maxRows == 0)
            {
                maxRow = rowCount;
            }
            else
            {
                if (firstRowHeader)
                {
                    // The header row is added to the limit, so maxRows 10 with a header reads rows
                    // 2 to 11, ten data rows, unlike the filtered path.
                    maxRows += 1;
                }

                // The limit never exceeds the clamped range.
                if (maxRows > rowCount)
                {
                    maxRow = rowCount;
                }
                else
                {
                    maxRow = maxRows;
                }
            }

            int rowStart;
            if (firstRowHeader)
            {
                rowStart = 2;
                for (int col = 1; col <= colCount; col++)
                {
                    object val = ((Excel.Range)selection.Cells[1, col]).Value2;
                    // Here a blank header is named from its position in the range, starting at 1,
                    // not from its sheet column.
                    abstractData.Columns.Add(val == null ? string.Format("Alan{0}", col) : val.ToString());
                }
            }
            else
            {
                rowStart = 1;
                for (int i = 1; i <= colCount; i++)
                {
                    abstractData.Columns.Add(string.Format("Alan{0}", i));
                }
            }

            // Cells are indexed 1-based from the clamped range's top-left cell, and empty cells
            // become string.Empty.
            for (int row = rowStart; row <= maxRow; row++)
            {
                object[] rowValue = new object[colCount];

                for (int col = 1; col <= colCount; col++)
                {
                    object val = ((Excel.Range)selection.Cells[row, col]).Value2;
                    rowValue[col - 1] = val ?? string.Empty;
                }

                abstractData.Add(rowValue);
            }

            return abstractData;
        }

        /// <summary>
        /// Intersects a [startRow, startCol, endRow, endCol] rectangle with the limit by raising
        /// starts and lowering ends, so unbounded values from GetPointsFromAddress become real
        /// bounds. The input array is copied, not changed. If the rectangles do not overlap, the
        /// start can end up past the end.
        /// </summary>
        private int[] GetUsableRange(int[] selection, int[] usedrange)
        {
            int[] selectedIndexes = selection.ToArray();

            for (int i = 0; i <= 1; i++)
            {
                if (selectedIndexes[i] < usedrange[i])
                {
                    selectedIndexes[i] = usedrange[i];
                }
            }

            for (int i = 2; i <= 3; i++)
            {
                if (selectedIndexes[i] > usedrange[i])
                {
                    selectedIndexes[i] = usedrange[i];
                }
            }

            return selectedIndexes;
        }

        /// <summary>
        /// Lowers starts and raises ends, the opposite of GetUsableRange, giving the smallest
        /// rectangle holding both inputs; the first array is copied.
        /// </summary>
        private int[] GetUsableRangeFiltered(int[] selection, int[] usedrange)
        {
            int[] selectedIndexes = selection.ToArray();

            for (int i = 0; i <= 1; i++)
            {
                if (selectedIndexes[i] > usedrange[i])
                {
                    selectedIndexes[i] = usedrange[i];
                }
            }

            for (int i = 2; i <= 3; i++)
            {
                if (selectedIndexes[i] < usedrange[i])
                {
                    selectedIndexes[i] = usedrange[i];
                }
            }

            return selectedIndexes;
        }

        /// <summary>
        /// Parses "row,col:row,col" into [startRow, startCol, endRow, endCol], split at the first
        /// colon. A part that fails to parse becomes int.MinValue for a start and int.MaxValue for
        /// an end, so whole columns ",2:,4" give [MinValue, 2, MaxValue, 4]. An address with no
        /// colon, such as a single cell, gives all four unbounded.
        /// </summary>
        private int[] GetPointsFromAddress(string address)
        {
            if (address.IndexOf(":") == -1) return new int[] { int.MinValue, int.MinValue, int.MaxValue, int.MaxValue };

            int[] indexes = new int[4];
            int pos = address.IndexOf(":");
            string first = address.Substring(0, pos).Trim();
            string second = address.Substring(pos + 1, address.Length - (first.Length + 1)).Trim();
            pos = first.IndexOf(",") + 1;

            try
            {
                indexes[0] = int.Parse(first.Substring(0, first.IndexOf(",")));
            }
            catch
            {
                indexes[0] = int.MinValue;
            }

            try
            {
                indexes[1] = int.Parse(first.Substring(pos, first.Length - pos));
            }
            catch
            {
                indexes[1] = int.MinValue;
            }

            pos = second.IndexOf(",") + 1;

            try
            {
                indexes[2] = int.Parse(second.Substring(0, second.IndexOf(",")));
            }
            catch
            {
                indexes[2] = int.MaxValue;
            }

            try
            {
                indexes[3] = int.Parse(second.Substring(pos, second.Length - pos));
            }
            catch
            {
                indexes[3] = int.MaxValue;
            }

            // With no comma, as in whole rows "2:5", the numbers were parsed into the column
            // slots, so they are moved to the row slots: [2, MinValue, 5, MaxValue].
            if (address.IndexOf(",") == -1) return new int[] { indexes[1], int.MinValue, indexes[3], int.MaxValue }; // Tüm sütunlardan
            return indexes;
        }

        public Excel.Workbook OpenDocument(string fileName)
        {
            // Every optional Workbooks.Open argument is Type.Missing, so Excel's defaults apply.
            return app.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        public Excel.Workbook OpenDocument(string fileName, string password)
        {
            // The password sits in the fifth position, Workbooks.Open's Password parameter.
            return app.Workbooks.Open(fileName, Type.Missing, Type.Missing, Type.Missing, password, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
        }

        /// <summary>
        /// Starts a separate, visible Excel under user control and shows its Open dialog with the
        /// thread culture set to en-US. If the user opens a file, its active workbook is returned
        /// and that Excel keeps running for GetSelectedData; on cancel Excel quits and null is
        /// returned. The previous culture is restored either way.
        /// </summary>
        public static object OpenForSelectData()
        {
            Excel.Application selectapp = new Excel.ApplicationClass();
            selectapp.Visible = true;
            selectapp.UserControl = true;

            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo culture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = culture;

            object currentBook = null;

            if (selectapp.Dialogs[Excel.XlBuiltInDialog.xlDialogOpen].Show(Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing))
            {
                currentBook = selectapp.ActiveWorkbook;
            }
            else
            {
                selectapp.Quit();
            }
            Thread.CurrentThread.CurrentCulture = currentCulture;
            return currentBook;
        }

        /// <summary>
        /// Casts the object to a Workbook, such as the one OpenForSelectData returns, and gives
        /// SelectExcelDataForm a manager over that workbook's Excel instance, returning the form's
        /// result. The workbook is closed only when data comes back, and the caller's culture is
        /// set back afterwards.
        /// </summary>
        public static AbstractData GetSelectedData(object book)
        {
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo culture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = culture;

            AbstractData abstractData = null;
            Excel.Workbook activeBook = (Excel.Workbook)book;
            ExcelManager manager = new ExcelManager(activeBook.Application);

            abstractData = SelectExcelDataForm.Execute(manager, null);
            if (abstractData != null) activeBook.Close(Type.Missing, Type.Missing, Type.Missing);
            Thread.CurrentThread.CurrentCulture = currentCulture;

            return abstractData;
        }

        /// <summary>
        /// Reads the displayed text of the used range's first row, which need not be sheet row 1,
        /// then closes the workbook. The culture is restored even if opening the file throws.
        /// </summary>
        public List<string> RetrieveColumns(string fileName)
        {
            List<string> Columns = new List<string>();

            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            CultureInfo culture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = culture;

            try
            {
                Excel.Workbook activeBook = OpenDocument(fileName);
                // With no active sheet the list stays empty, but the workbook is still closed.
                if (activeBook.ActiveSheet != null)
                {
                    Excel.Worksheet activeSheet = (Excel.Worksheet)activeBook.ActiveSheet;
                    Excel.Range usedRange = activeSheet.UsedRange;
                    for (int col = 1; col <= usedRange.Columns.Count; col++)
                    {
                        Columns.Add(((Excel.Range)usedRange.Cells[1, col]).Text.ToString());
                    }

                }
                // Only the names are needed, so the workbook is closed unchanged.
                activeBook.Close(false, Type.Missing, Type.Missing);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            return Columns;
        }
    }
}
