// Stand-in for Office: Excel's pivot caches, pivot tables and slicer caches, as far as this project
// uses them. A pivot table keeps no layout, only its cache and the data row count it last took.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class PivotCaches
    {
        private readonly Workbook wb;
        internal PivotCaches(Workbook wb) { this.wb = wb; }

        /// <summary>SourceData: "Sheet!R1C1:R9C5" (or A1); as Excel, a sheet name with spaces or other signs must be quoted.</summary>
        public PivotCache Create(XlPivotTableSourceType SourceType, object SourceData = null, object Version = null)
        {
            string sheet = ((string)SourceData).Substring(0, ((string)SourceData).LastIndexOf('!'));
            if (!sheet.StartsWith("'") && !sheet.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.'))
                throw Application.Error("Başvuru geçerli değil: " + SourceData);
            var c = new PivotCache(wb, (string)SourceData);
            wb.caches.Add(c);
            return c;
        }
    }

    public class PivotCache
    {
        internal readonly Workbook wb;
        internal PivotCache(Workbook wb, string source) { this.wb = wb; SourceData = source; }

        public string SourceData { get; }
        public bool RefreshOnFileOpen { get; set; }
        /// <summary>Data rows (below the header) read at the last refresh.</summary>
        internal int RecordCount;

        /// <summary>Reads the source range; a source sheet that does not exist throws.</summary>
        public void Refresh()
        {
            int bang = SourceData.LastIndexOf('!');
            var ws = wb.Find(SourceData.Substring(0, bang).Trim('\''));
            var a = Range.Parse(SourceData.Substring(bang + 1));
            RecordCount = a[2] - a[0];
            foreach (var p in wb.sheets.SelectMany(s => s.pivots).Where(p => p.cache == this)) p.Take();
        }
    }

    public class PivotTables : IEnumerable
    {
        private readonly Worksheet ws;
        internal PivotTables(Worksheet ws) { this.ws = ws; }
        public IEnumerator GetEnumerator() => ws.pivots.ToList().GetEnumerator();
    }

    public class PivotTable
    {
        internal readonly Worksheet ws;
        internal PivotCache cache;
        internal PivotTable(Worksheet ws, PivotCache cache, string name) { this.ws = ws; this.cache = cache; Name = name; }

        internal readonly string Name;
        public bool SaveData { get; set; } = true;
        /// <summary>Stand-in field: the data rows its data was last taken from.</summary>
        public int SourceRowCount { get; internal set; }
        public PivotCache PivotCache() => cache;

        public int CacheIndex
        {
            get => ws.wb.caches.IndexOf(cache) + 1;
            set { Switch(ws.wb.caches[value - 1]); }
        }

        public void ChangePivotCache(object PivotCache) => Switch((PivotCache)PivotCache);

        /// <summary>As Excel, a pivot table connected to a slicer cannot change its cache.</summary>
        private void Switch(PivotCache c)
        {
            if (ws.wb.slicers.Any(s => s.pivots.Contains(this)))
                throw Application.Error("Dilimleyiciye bağlı bir PivotTable raporunun veri kaynağı değiştirilemez.");
            cache = c;
            Take();
        }

        internal void Take() => SourceRowCount = cache.RecordCount;
    }

    public class SlicerCaches : IEnumerable
    {
        private readonly Workbook wb;
        internal SlicerCaches(Workbook wb) { this.wb = wb; }
        public IEnumerator GetEnumerator() => wb.slicers.ToList().GetEnumerator();
    }

    public class SlicerCache
    {
        internal readonly List<PivotTable> pivots = new List<PivotTable>();
        internal readonly string Name;
        internal SlicerCache(string name) { Name = name; }

        public SlicerPivotTables PivotTables => new SlicerPivotTables(this);
    }

    public class SlicerPivotTables : IEnumerable
    {
        private readonly SlicerCache s;
        internal SlicerPivotTables(SlicerCache s) { this.s = s; }
        public IEnumerator GetEnumerator() => s.pivots.ToList().GetEnumerator();

        /// <summary>As Excel, every pivot table of one slicer must share one pivot cache.</summary>
        public void AddPivotTable(object PivotTable)
        {
            var p = (PivotTable)PivotTable;
            if (s.pivots.Any(o => o.cache != p.cache)) throw Application.Error("Dilimleyiciye yalnızca aynı PivotTable önbelleğini kullanan raporlar bağlanabilir.");
            if (!s.pivots.Contains(p)) s.pivots.Add(p);
        }

        public void RemovePivotTable(object PivotTable)
        {
            if (!s.pivots.Remove((PivotTable)PivotTable)) throw Application.Error("PivotTable bu dilimleyiciye bağlı değil.");
        }
    }
}
