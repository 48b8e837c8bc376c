// Stand-in for Office: Excel's pivot caches, pivot tables and slicer caches, as far as this project
// uses them. A pivot table keeps no layout, only its cache's source address and data row count.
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
        public int Count => wb.caches.Count;
        public PivotCache this[int Index] => wb.caches[Index - 1];

        /// <summary>SourceData: "Sheet!R1C1:R9C5" (or A1) or a Range.</summary>
        public PivotCache Create(XlPivotTableSourceType SourceType, object SourceData = null, object Version = null)
        {
            var c = new PivotCache(wb, SourceType, SourceData is Range r
                ? r.Worksheet.Name + "!" + r.get_Address(ReferenceStyle: XlReferenceStyle.xlR1C1) : (string)SourceData);
            wb.caches.Add(c);
            return c;
        }
    }

    public class PivotCache
    {
        internal readonly Workbook wb;
        internal PivotCache(Workbook wb, XlPivotTableSourceType type, string source) { this.wb = wb; SourceType = type; SourceData = source; }

        public XlPivotTableSourceType SourceType { get; }
        public string SourceData { get; set; }
        public bool RefreshOnFileOpen { get; set; }
        /// <summary>Data rows (below the header) read at the last refresh.</summary>
        public int RecordCount { get; internal set; }
        public int Index => wb.caches.IndexOf(this) + 1;

        /// <summary>Reads the source range; a source sheet that does not exist throws.</summary>
        public void Refresh()
        {
            int bang = SourceData.LastIndexOf('!');
            var ws = wb.Find(SourceData.Substring(0, bang).Trim('\''));
            var a = Range.Parse(SourceData.Substring(bang + 1));
            RecordCount = a[2] - a[0];
            foreach (var p in wb.sheets.SelectMany(s => s.pivots).Where(p => p.cache == this)) p.Take();
        }

        public PivotTable CreatePivotTable(object TableDestination, object TableName = null, object ReadData = null, object DefaultVersion = null)
        {
            var ws = TableDestination is Range r ? r.Worksheet : wb.active;
            var p = new PivotTable(ws, this, Application.Given(TableName) ? (string)TableName : "PivotTable" + (wb.sheets.Sum(s => s.pivots.Count) + 1));
            ws.pivots.Add(p);
            Refresh();
            ws.wb.Saved = false;
            return p;
        }
    }

    public class PivotTables : IEnumerable
    {
        private readonly Worksheet ws;
        internal PivotTables(Worksheet ws) { this.ws = ws; }
        public int Count => ws.pivots.Count;
        public IEnumerator GetEnumerator() => ws.pivots.ToList().GetEnumerator();
        public PivotTable Add(PivotCache PivotCache, object TableDestination, object TableName = null) => PivotCache.CreatePivotTable(TableDestination, TableName);
    }

    public class PivotTable
    {
        internal readonly Worksheet ws;
        internal PivotCache cache;
        internal PivotTable(Worksheet ws, PivotCache cache, string name) { this.ws = ws; this.cache = cache; Name = name; }

        public string Name { get; set; }
        public bool SaveData { get; set; } = true;
        /// <summary>The source address its data was last taken from.</summary>
        public string SourceData { get; internal set; }
        /// <summary>Stand-in field: the data rows its data was last taken from.</summary>
        public int SourceRowCount { get; internal set; }
        public PivotCache PivotCache() => cache;

        public int CacheIndex
        {
            get => cache.Index;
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

        internal void Take()
        {
            SourceData = cache.SourceData;
            SourceRowCount = cache.RecordCount;
        }
    }

    public class SlicerCaches : IEnumerable
    {
        private readonly Workbook wb;
        internal SlicerCaches(Workbook wb) { this.wb = wb; }
        public int Count => wb.slicers.Count;
        public IEnumerator GetEnumerator() => wb.slicers.ToList().GetEnumerator();

        /// <summary>Source: the PivotTable the new slicer is connected to; SourceField: the field it filters.</summary>
        public SlicerCache Add(object Source, object SourceField, object Name = null, object SlicerCacheType = null)
        {
            var s = new SlicerCache(wb, Application.Given(Name) ? (string)Name : "Slicer_" + SourceField, (string)SourceField);
            s.pivots.Add((PivotTable)Source);
            wb.slicers.Add(s);
            wb.Saved = false;
            return s;
        }
    }

    public class SlicerCache
    {
        internal readonly Workbook wb;
        internal readonly List<PivotTable> pivots = new List<PivotTable>();
        internal SlicerCache(Workbook wb, string name, string field) { this.wb = wb; Name = name; SourceField = field; }

        public string Name { get; set; }
        public string SourceField { get; }
        public SlicerPivotTables PivotTables => new SlicerPivotTables(this);
    }

    public class SlicerPivotTables : IEnumerable
    {
        private readonly SlicerCache s;
        internal SlicerPivotTables(SlicerCache s) { this.s = s; }
        public int Count => s.pivots.Count;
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
