// Stand-in for Office: Excel's Range (one or more rectangular areas of a sheet),
// with Excel's addresses (A1 and R1C1), values, formulas, formats and visible-cell areas.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        internal readonly Worksheet ws;
        internal readonly List<int[]> areas; // each {firstRow, firstCol, lastRow, lastCol}
        private readonly int kind; // 0 cells, 1 Rows, 2 Columns

        internal Range(Worksheet ws, List<int[]> areas, int kind = 0) { this.ws = ws; this.areas = areas; this.kind = kind; }
        internal Range(Worksheet ws, int r1, int c1, int r2, int c2) : this(ws, new List<int[]> { new[] { r1, c1, r2, c2 } }) { }

        private int[] A => areas[0];
        private IEnumerable<(int r, int c)> Each() =>
            from a in areas from r in Enumerable.Range(a[0], a[2] - a[0] + 1) from c in Enumerable.Range(a[1], a[3] - a[1] + 1) select (r, c);

        public int Row => A[0];
        public int Column => A[1];
        public Range Cells => new Range(ws, areas);
        public Range Rows => new Range(ws, areas, 1);
        public Range Columns => new Range(ws, areas, 2);
        public Range EntireRow => new Range(ws, areas.Select(a => new[] { a[0], 1, a[2], Worksheet.MaxC }).ToList());
        public int Count => kind == 1 ? A[2] - A[0] + 1 : kind == 2 ? A[3] - A[1] + 1
            : (int)areas.Sum(a => (long)(a[2] - a[0] + 1) * (a[3] - a[1] + 1));

        /// <summary>[row, col] relative to the top-left cell; ["A1"], ["A1:C5"], [cell1, cell2] as Excel's Range.</summary>
        public Range this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is string || RowIndex is Range)
                {
                    var a = Resolve(RowIndex);
                    if (!Application.Given(ColumnIndex)) return a;
                    var b = Resolve(ColumnIndex).areas.Concat(a.areas).ToList();
                    return new Range(ws, b.Min(x => x[0]), b.Min(x => x[1]), b.Max(x => x[2]), b.Max(x => x[3]));
                }
                int r = A[0] + Convert.ToInt32(RowIndex) - 1, c = A[1] + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(ws, r, c, r, c);
            }
        }

        private Range Resolve(object o) => o is Range g ? g
            : new Range(ws, ((string)o).Split(',').Select(p => Parse(p)).Select(p => new[] { p[0] + A[0] - 1, p[1] + A[1] - 1, p[2] + A[0] - 1, p[3] + A[1] - 1 }).ToList());

        /// <summary>One area in A1 ("B2", "A1:C5", "$A:$C", "2:5") or R1C1 cell form ("R1C1:R9C25").</summary>
        internal static int[] Parse(string area)
        {
            var ends = area.Split(':').Select(e =>
            {
                string s = e.Replace("$", "").Trim();
                var m = Regex.Match(s, @"^R(\d+)C(\d+)$");
                if (m.Success) return new[] { int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value) };
                m = Regex.Match(s, @"^([A-Za-z]{0,3})(\d*)$");
                if (!m.Success || s.Length == 0) throw Application.Error("Başvuru geçerli değil: " + area);
                return new[] { m.Groups[2].Length == 0 ? 0 : int.Parse(m.Groups[2].Value), m.Groups[1].Length == 0 ? 0 : ColNum(m.Groups[1].Value) };
            }).ToArray();
            int[] f = ends[0], l = ends[ends.Length - 1];
            return new[] { f[0] == 0 ? 1 : f[0], f[1] == 0 ? 1 : f[1], l[0] == 0 ? Worksheet.MaxR : l[0], l[1] == 0 ? Worksheet.MaxC : l[1] };
        }

        private static int ColNum(string s) => s.ToUpperInvariant().Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);

        private static string ColName(int c)
        {
            string s = "";
            for (; c > 0; c /= 26) { c--; s = (char)('A' + c % 26) + s; }
            return s;
        }

        /// <summary>A single cell: its value; several cells: a 1-based object[,] of the first area. Set takes a value, object[] (a row) or object[,].</summary>
        public object Value2
        {
            get
            {
                if (A[0] == A[2] && A[1] == A[3]) return Worksheet.Value2(ws.Get(A[0], A[1]));
                var arr = (object[,])Array.CreateInstance(typeof(object), new[] { A[2] - A[0] + 1, A[3] - A[1] + 1 }, new[] { 1, 1 });
                for (int r = A[0]; r <= A[2]; r++)
                    for (int c = A[1]; c <= A[3]; c++) arr[r - A[0] + 1, c - A[1] + 1] = Worksheet.Value2(ws.Get(r, c));
                return arr;
            }
            set
            {
                var arr = value as Array;
                foreach (var a in areas)
                    for (int r = a[0]; r <= a[2]; r++)
                        for (int c = a[1]; c <= a[3]; c++)
                        {
                            int i = r - a[0], j = c - a[1];
                            // A cell beyond the array's bounds gets null here, where Excel writes
                            // #N/A.
                            if (arr == null) ws.SetValue(r, c, value);
                            else if (arr.Rank == 1) ws.SetValue(r, c, j < arr.Length ? arr.GetValue(arr.GetLowerBound(0) + j) : null);
                            else ws.SetValue(r, c, i < arr.GetLength(0) && j < arr.GetLength(1) ? arr.GetValue(arr.GetLowerBound(0) + i, arr.GetLowerBound(1) + j) : null);
                        }
            }
        }

        public string Text => Worksheet.Text(ws.Get(A[0], A[1]));

        /// <summary>A formula is kept, never evaluated.</summary>
        public string Formula
        {
            set { foreach (var (r, c) in Each()) ws.SetValue(r, c, value); }
        }

        public string NumberFormat
        {
            set { foreach (var (r, c) in Each()) ws.Set(r, c, cell => cell.Fmt = value == "General" ? null : value); }
        }

        /// <summary>As Excel, a size below one is refused.</summary>
        public Range Resize(object RowSize = null, object ColumnSize = null)
        {
            int r2 = Application.Given(RowSize) ? A[0] + Convert.ToInt32(RowSize) - 1 : A[2], c2 = Application.Given(ColumnSize) ? A[1] + Convert.ToInt32(ColumnSize) - 1 : A[3];
            if (r2 < A[0] || c2 < A[1]) throw Application.Error("Range sınıfının Resize özelliği alınamıyor.");
            return new Range(ws, A[0], A[1], r2, c2);
        }

        /// <summary>Column widths are not kept by the stand-in.</summary>
        public object AutoFit() => true;

        public object Clear()
        {
            foreach (var key in ws.cells.Keys.ToList())
            {
                int r = (int)(key >> 16), c = (int)(key & 0xFFFF);
                if (areas.Any(a => r >= a[0] && r <= a[2] && c >= a[1] && c <= a[3])) ws.cells.Remove(key);
            }
            return true;
        }

        /// <summary>True when every row of the range is hidden; setting hides or shows the rows.</summary>
        public bool Hidden
        {
            get => areas.All(a => Enumerable.Range(a[0], a[2] - a[0] + 1).All(ws.hidden.Contains));
            // Setting hides rows on any range in this stub, columns never, even through Columns;
            // Excel refuses a range that is not whole rows or columns and hides columns for a
            // column range.
            set
            {
                foreach (var a in areas)
                    for (int r = a[0]; r <= a[2]; r++) { if (value) ws.hidden.Add(r); else ws.hidden.Remove(r); }
            }
        }

        /// <summary>The visible cells: an area per block of consecutive visible rows. As Excel's, a single cell stands for the used range.</summary>
        public Range SpecialCells(XlCellType Type, object Value = null)
        {
            // Type and Value are ignored, so every call gives the visible cells, and only hidden
            // rows count; Excel also leaves out hidden columns, which this stub does not track.
            var src = Count == 1 ? ws.UsedRange : this;
            var res = new List<int[]>();
            foreach (var a in src.areas)
            {
                int start = -1;
                for (int r = a[0]; r <= a[2] + 1; r++)
                {
                    bool vis = r <= a[2] && !ws.hidden.Contains(r);
                    if (vis && start < 0) start = r;
                    else if (!vis && start >= 0) { res.Add(new[] { start, a[1], r - 1, a[3] }); start = -1; }
                }
            }
            if (res.Count == 0) throw Application.Error("Hiçbir hücre bulunamadı.");
            return new Range(ws, res);
        }

        /// <summary>Excel's address text: "$A$1:$C$5" / "R2C1:R6C3", areas joined with ",", whole rows "R2:R5", whole columns "C1:C3".</summary>
        public string get_Address(object RowAbsolute = null, object ColumnAbsolute = null, XlReferenceStyle ReferenceStyle = XlReferenceStyle.xlA1)
        {
            bool r1c1 = ReferenceStyle == XlReferenceStyle.xlR1C1;
            string ra = !r1c1 && (!Application.Given(RowAbsolute) || Convert.ToBoolean(RowAbsolute)) ? "$" : "";
            string ca = !r1c1 && (!Application.Given(ColumnAbsolute) || Convert.ToBoolean(ColumnAbsolute)) ? "$" : "";
            Func<int, string> row = r => r1c1 ? "R" + r : ra + r;
            Func<int, string> col = c => r1c1 ? "C" + c : ca + ColName(c);
            Func<int, int, string> cell = (r, c) => r1c1 ? row(r) + col(c) : col(c) + row(r);
            return string.Join(",", areas.Select(a =>
            {
                if (a[1] == 1 && a[3] == Worksheet.MaxC) return a[0] == a[2] && r1c1 ? row(a[0]) : row(a[0]) + ":" + row(a[2]);
                if (a[0] == 1 && a[2] == Worksheet.MaxR) return a[1] == a[3] && r1c1 ? col(a[1]) : col(a[1]) + ":" + col(a[3]);
                return a[0] == a[2] && a[1] == a[3] ? cell(a[0], a[1]) : cell(a[0], a[1]) + ":" + cell(a[2], a[3]);
            }));
        }
    }
}
