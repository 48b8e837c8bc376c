// Stand-in for Office: Excel's Worksheet, its cells (values, formulas kept unevaluated, number
// formats) and hidden rows, held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal const int MaxR = 1048576, MaxC = 16384;

        internal class Cell { public object V; public string F; public string Fmt; }

        internal readonly Workbook wb;
        internal readonly Dictionary<long, Cell> cells = new Dictionary<long, Cell>();
        internal readonly HashSet<int> hidden = new HashSet<int>();
        internal readonly List<PivotTable> pivots = new List<PivotTable>();
        internal Range selection;

        internal Worksheet(Workbook wb, string name) { this.wb = wb; Name = name; }

        public string Name { get; set; }
        public Range Cells => new Range(this, 1, 1, MaxR, MaxC);
        public Range Range => Cells;
        /// <summary>True while any row is hidden.</summary>
        public bool FilterMode => hidden.Count > 0;
        internal Range Selection => selection ?? (selection = new Range(this, 1, 1, 1, 1));

        /// <summary>From the first used cell to the last used cell (A1 on an empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                if (cells.Count == 0) return new Range(this, 1, 1, 1, 1);
                var rows = cells.Keys.Select(k => (int)(k >> 16)).ToList();
                var cols = cells.Keys.Select(k => (int)(k & 0xFFFF)).ToList();
                return new Range(this, rows.Min(), cols.Min(), rows.Max(), cols.Max());
            }
        }

        public object PivotTables(object Index = null) => new PivotTables(this);

        public void Activate()
        {
            wb.active = this;
            wb.Activate();
        }

        internal Cell Get(int r, int c)
        {
            cells.TryGetValue(((long)r << 16) | (uint)c, out var cell);
            return cell;
        }

        internal void Set(int r, int c, Action<Cell> change)
        {
            long key = ((long)r << 16) | (uint)c;
            if (!cells.TryGetValue(key, out var cell)) cell = new Cell();
            change(cell);
            if (cell.V == null && cell.F == null && cell.Fmt == null) cells.Remove(key); else cells[key] = cell;
        }

        /// <summary>A string starting with "=" becomes a formula; numbers are kept as double.</summary>
        internal void SetValue(int r, int c, object v) => Set(r, c, cell =>
        {
            if (v is string s && s.StartsWith("=")) { cell.F = s; cell.V = null; return; }
            cell.F = null;
            cell.V = v == null || v is Missing || v is DBNull || (v is string e && e.Length == 0) ? null
                : v is string || v is bool || v is DateTime ? v
                : v is IConvertible ? Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture) : (object)v.ToString();
        });

        /// <summary>Value2 as Excel gives it: dates as serial numbers; a formula cell reports its formula (no evaluation).</summary>
        internal static object Value2(Cell c) => c == null ? null : c.F ?? (c.V is DateTime d ? d.ToOADate() : c.V);

        /// <summary>The displayed text, through the cell's number format.</summary>
        internal static string Text(Cell c)
        {
            if (c == null || (c.F == null && c.V == null)) return "";
            if (c.F != null) return c.F;
            if (c.V is bool b) return b ? "TRUE" : "FALSE";
            if (c.V is string s) return s;
            string fmt = c.Fmt ?? (c.V is DateTime ? "m/d/yyyy" : null);
            double x = c.V is DateTime d ? d.ToOADate() : (double)c.V;
            if (fmt == null || fmt == "General" || fmt == "@") return x.ToString();
            string plain = fmt.Replace("\"", "").ToLowerInvariant();
            if (plain.Contains("d") || plain.Contains("y")) return DateTime.FromOADate(x).ToString(fmt.Replace("m", "M"));
            return x.ToString(fmt);
        }
    }
}
