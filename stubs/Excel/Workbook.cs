// Stand-in for Office: Excel's Workbook and Sheets, saved and opened in a plain XML form of the
// stand-in's own (not Office's format; file names keep .xlsx/.xlsm/.xltx).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        internal readonly Application app;
        internal readonly List<Worksheet> sheets = new List<Worksheet>();
        internal readonly List<PivotCache> caches = new List<PivotCache>();
        internal readonly List<SlicerCache> slicers = new List<SlicerCache>();
        internal Worksheet active;
        internal int sheetCounter;

        internal Workbook(Application app, string name = null)
        {
            this.app = app;
            Author = Environment.UserName;
            SetFile(null, name ?? "Kitap" + (++app.bookCounter));
        }

        public Application Application => app;
        public Sheets Sheets => new Sheets(this);
        public Sheets Worksheets => new Sheets(this);
        public Worksheet ActiveSheet => active;
        public string Name { get; private set; }
        public string FullName { get; private set; }
        public string Path { get; private set; }
        /// <summary>The password needed to open the saved file; empty for none.</summary>
        public string Password { get; set; } = "";
        public bool Saved { get; set; } = true;
        /// <summary>Stand-in field for personal information: the user's name at creation.</summary>
        public string Author { get; set; }
        public SlicerCaches SlicerCaches => new SlicerCaches(this);
        public PivotCaches PivotCaches() => new PivotCaches(this);

        public void Activate() => app.active = this;

        public void RemoveDocumentInformation(XlRemoveDocInfoType RemoveDocInfoType)
        {
            if (RemoveDocInfoType == XlRemoveDocInfoType.xlRDIAll || RemoveDocInfoType == XlRemoveDocInfoType.xlRDIDocumentProperties
                || RemoveDocInfoType == XlRemoveDocInfoType.xlRDIRemovePersonalInformation)
            {
                Author = "";
                Saved = false;
            }
        }

        /// <summary>A never saved workbook goes, as in Excel, into the documents folder.</summary>
        public void Save()
        {
            Write(string.IsNullOrEmpty(Path)
                ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Name + ".xlsx")
                : FullName);
        }

        public void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, object AccessMode = null, object ConflictResolution = null,
            object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            if (Application.Given(Password)) this.Password = (string)Password;
            if (!Application.Given(Filename)) { Save(); return; }
            string file = (string)Filename;
            if (System.IO.Path.GetExtension(file).Length == 0) file += ".xlsx";
            Write(file);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (Application.Given(SaveChanges) && (bool)SaveChanges) SaveAs(Filename);
            app.books.Remove(this);
            if (app.active == this) app.active = app.books.LastOrDefault();
        }

        /// <summary>Prints every sheet into the stand-in's print folder.</summary>
        public void PrintOut(object From = null, object To = null, object Copies = null, object Preview = null, object ActivePrinter = null,
            object PrintToFile = null, object Collate = null, object PrToFileName = null, object IgnorePrintAreas = null)
        {
            foreach (var s in sheets) s.PrintOut();
        }

        internal void SetFile(string file, string name)
        {
            FullName = file ?? name;
            Name = file == null ? name : System.IO.Path.GetFileName(file);
            Path = file == null ? "" : System.IO.Path.GetDirectoryName(file);
        }

        internal Worksheet AddSheet(int index)
        {
            string name;
            do name = "Sayfa" + (++sheetCounter); while (sheets.Any(s => s.Name == name));
            var ws = new Worksheet(this, name);
            sheets.Insert(index, ws);
            active = ws;
            Saved = false;
            return ws;
        }

        internal Worksheet Find(string name) =>
            sheets.FirstOrDefault(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)) ?? throw Application.Error("Geçersiz dizin.", 0x8002000B);

        private static string Hash(string password) =>
            Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password)));

        private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        private void Write(string file)
        {
            file = System.IO.Path.GetFullPath(file);
            var x = new XElement("workbook",
                string.IsNullOrEmpty(Author) ? null : new XAttribute("author", Author),
                string.IsNullOrEmpty(Password) ? null : new XAttribute("password", Hash(Password)),
                new XAttribute("active", sheets.IndexOf(active) + 1),
                caches.Select(c => new XElement("cache", new XAttribute("source", c.SourceData ?? ""), new XAttribute("type", (int)c.SourceType),
                    new XAttribute("refreshOnOpen", c.RefreshOnFileOpen), new XAttribute("records", c.RecordCount))),
                sheets.Select(s => new XElement("sheet", new XAttribute("name", s.Name),
                    s.hidden.Count == 0 ? null : new XAttribute("hidden", string.Join(" ", s.hidden.OrderBy(h => h))),
                    s.cells.OrderBy(kv => kv.Key).Select(kv => CellXml(kv.Key, kv.Value)),
                    s.pivots.Select(p => new XElement("pivot", new XAttribute("name", p.Name), new XAttribute("cache", p.CacheIndex),
                        new XAttribute("saveData", p.SaveData), new XAttribute("source", p.SourceData ?? ""), new XAttribute("rows", p.SourceRowCount))))),
                slicers.Select(sc => new XElement("slicer", new XAttribute("name", sc.Name), new XAttribute("field", sc.SourceField ?? ""),
                    sc.pivots.Select(p => new XElement("pt", new XAttribute("sheet", p.ws.Name), new XAttribute("name", p.Name))))));
            new XDocument(x).Save(file);
            SetFile(file, null);
            Saved = true;
        }

        private static XElement CellXml(long key, Worksheet.Cell c)
        {
            var e = new XElement("c", new XAttribute("r", key >> 16), new XAttribute("c", key & 0xFFFF));
            if (c.F != null) e.Add(new XAttribute("f", c.F));
            if (c.Fmt != null) e.Add(new XAttribute("fmt", c.Fmt));
            if (c.V != null)
            {
                e.Add(new XAttribute("t", c.V is double ? "n" : c.V is bool ? "b" : c.V is DateTime ? "d" : "s"));
                e.Value = c.V is double d ? d.ToString("R", Inv) : c.V is DateTime dt ? dt.ToString("o", Inv) : c.V is bool b ? (b ? "1" : "0") : (string)c.V;
            }
            return e;
        }

        internal static Workbook Load(Application app, string file, string password)
        {
            XElement x;
            try { x = XDocument.Load(file, LoadOptions.PreserveWhitespace).Root; }
            catch (Exception e) { throw Application.Error("'" + file + "' açılamıyor: " + e.Message); }
            if (x.Name != "workbook") throw Application.Error("'" + file + "' dosya biçimi geçerli değil.");
            string hash = (string)x.Attribute("password");
            if (hash != null && (password == null || Hash(password) != hash))
                throw Application.Error("Verdiğiniz parola doğru değil. CAPS LOCK tuşunun kapalı olduğundan ve doğru büyük/küçük harf kullandığınızdan emin olun.");

            var wb = new Workbook(app, file) { Author = (string)x.Attribute("author") ?? "", Password = hash == null ? "" : password };
            foreach (var c in x.Elements("cache"))
                wb.caches.Add(new PivotCache(wb, (XlPivotTableSourceType)(int)c.Attribute("type"), (string)c.Attribute("source"))
                { RefreshOnFileOpen = (bool)c.Attribute("refreshOnOpen"), RecordCount = (int)c.Attribute("records") });
            foreach (var s in x.Elements("sheet"))
            {
                var ws = new Worksheet(wb, (string)s.Attribute("name"));
                wb.sheets.Add(ws);
                foreach (var h in ((string)s.Attribute("hidden") ?? "").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) ws.hidden.Add(int.Parse(h));
                foreach (var c in s.Elements("c"))
                {
                    string t = (string)c.Attribute("t"), v = c.Value;
                    ws.cells[((long)(int)c.Attribute("r") << 16) | (uint)(int)c.Attribute("c")] = new Worksheet.Cell
                    {
                        F = (string)c.Attribute("f"),
                        Fmt = (string)c.Attribute("fmt"),
                        V = t == "n" ? double.Parse(v, Inv) : t == "b" ? v == "1" : t == "d" ? DateTime.Parse(v, Inv, DateTimeStyles.RoundtripKind) : t == "s" ? (object)v : null
                    };
                }
                foreach (var p in s.Elements("pivot"))
                    ws.pivots.Add(new PivotTable(ws, wb.caches[(int)p.Attribute("cache") - 1], (string)p.Attribute("name"))
                    { SaveData = (bool)p.Attribute("saveData"), SourceData = (string)p.Attribute("source"), SourceRowCount = (int)p.Attribute("rows") });
            }
            foreach (var sc in x.Elements("slicer"))
            {
                var slicer = new SlicerCache(wb, (string)sc.Attribute("name"), (string)sc.Attribute("field"));
                foreach (var p in sc.Elements("pt"))
                    slicer.pivots.Add(wb.Find((string)p.Attribute("sheet")).pivots.First(pt => pt.Name == (string)p.Attribute("name")));
                wb.slicers.Add(slicer);
            }
            wb.sheetCounter = wb.sheets.Count;
            wb.active = wb.sheets[Math.Max(0, (int)x.Attribute("active") - 1)];
            foreach (var c in wb.caches.Where(c => c.RefreshOnFileOpen))
            {
                try { c.Refresh(); } catch (System.Runtime.InteropServices.COMException) { }
            }
            wb.Saved = true;
            return wb;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook wb;
        internal Sheets(Workbook wb) { this.wb = wb; }

        public int Count => wb.sheets.Count;

        /// <summary>By 1-based position or by name; a missing one throws, as Excel's does.</summary>
        public Worksheet this[object Index] => Index is string s ? wb.Find(s)
            : wb.sheets.ElementAtOrDefault(Convert.ToInt32(Index) - 1) ?? throw Application.Error("Geçersiz dizin.", 0x8002000B);

        public IEnumerator GetEnumerator() => wb.sheets.ToList().GetEnumerator();

        /// <summary>Adds a sheet before the active one (or before/after the one given) and activates it.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            int at = Before is Worksheet b ? wb.sheets.IndexOf(b) : After is Worksheet a ? wb.sheets.IndexOf(a) + 1 : Math.Max(0, wb.sheets.IndexOf(wb.active));
            return wb.AddSheet(at);
        }
    }
}
