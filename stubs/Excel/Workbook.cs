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
        /// <summary>The password needed to open the saved file; empty for none.</summary>
        public string Password { get; set; } = "";
        /// <summary>Stand-in field for personal information: the user's name at creation.</summary>
        public string Author { get; set; }
        public SlicerCaches SlicerCaches => new SlicerCaches(this);
        public PivotCaches PivotCaches() => new PivotCaches(this);

        /// <summary>
        /// Only marks this workbook as the application's active one; Excel's Activate also brings
        /// the workbook's window to the front.
        /// </summary>
        public void Activate() => app.active = this;

        /// <summary>
        /// Whatever RemoveDocInfoType is passed, only Author is cleared here; Excel removes the
        /// kind of information the argument selects, such as comments or document properties.
        /// </summary>
        public void RemoveDocumentInformation(XlRemoveDocInfoType RemoveDocInfoType) => Author = "";

        /// <summary>A never saved workbook (its FullName is its Name) goes, as in Excel, into the documents folder.</summary>
        public void Save()
        {
            Write(FullName == Name
                ? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Name + ".xlsx")
                : FullName);
        }

        /// <summary>
        /// FileFormat, WriteResPassword, ReadOnlyRecommended, CreateBackup and the other options
        /// are ignored, and the file is written in the same form whatever its extension, whereas
        /// Excel picks the format from FileFormat and applies those options.
        /// </summary>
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

        /// <summary>
        /// SaveChanges and Filename are ignored and nothing is ever saved or asked here, unlike
        /// Excel, which saves when SaveChanges is true and asks the user when it is omitted and the
        /// workbook has unsaved changes.
        /// </summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            app.books.Remove(this);
            if (app.active == this) app.active = app.books.LastOrDefault();
        }

        internal void SetFile(string file, string name)
        {
            FullName = file ?? name;
            Name = file == null ? name : System.IO.Path.GetFileName(file);
        }

        internal Worksheet AddSheet(int index)
        {
            string name;
            do name = "Sayfa" + (++sheetCounter); while (sheets.Any(s => s.Name == name));
            var ws = new Worksheet(this, name);
            sheets.Insert(index, ws);
            active = ws;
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
            // A password is kept only as a hash stored beside readable cell contents, whereas
            // Excel encrypts the whole file with it.
            var x = new XElement("workbook",
                string.IsNullOrEmpty(Author) ? null : new XAttribute("author", Author),
                string.IsNullOrEmpty(Password) ? null : new XAttribute("password", Hash(Password)),
                new XAttribute("active", sheets.IndexOf(active) + 1),
                caches.Select(c => new XElement("cache", new XAttribute("source", c.SourceData ?? ""),
                    new XAttribute("refreshOnOpen", c.RefreshOnFileOpen), new XAttribute("records", c.RecordCount))),
                sheets.Select(s => new XElement("sheet", new XAttribute("name", s.Name),
                    s.hidden.Count == 0 ? null : new XAttribute("hidden", string.Join(" ", s.hidden.OrderBy(h => h))),
                    s.cells.OrderBy(kv => kv.Key).Select(kv => CellXml(kv.Key, kv.Value)),
                    s.pivots.Select(p => new XElement("pivot", new XAttribute("name", p.Name), new XAttribute("cache", p.CacheIndex),
                        new XAttribute("saveData", p.SaveData), new XAttribute("rows", p.SourceRowCount))))),
                slicers.Select(sc => new XElement("slicer", new XAttribute("name", sc.Name),
                    sc.pivots.Select(p => new XElement("pt", new XAttribute("sheet", p.ws.Name), new XAttribute("name", p.Name))))));
            new XDocument(x).Save(file);
            SetFile(file, null);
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
                wb.caches.Add(new PivotCache(wb, (string)c.Attribute("source"))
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
                    { SaveData = (bool)p.Attribute("saveData"), SourceRowCount = (int)p.Attribute("rows") });
            }
            foreach (var sc in x.Elements("slicer"))
            {
                var slicer = new SlicerCache((string)sc.Attribute("name"));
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
            return wb;
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook wb;
        internal Sheets(Workbook wb) { this.wb = wb; }

        /// <summary>By name; a missing one throws, as Excel's does.</summary>
        public Worksheet this[object Index] => wb.Find((string)Index);

        public IEnumerator GetEnumerator() => wb.sheets.ToList().GetEnumerator();

        /// <summary>Adds a sheet before the active one and activates it.</summary>
        public object Add() => wb.AddSheet(Math.Max(0, wb.sheets.IndexOf(wb.active)));
    }
}
