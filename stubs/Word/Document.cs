// Stand-in for Office's Word: a document held in memory, saved and opened in a plain XML form of
// the stand-in's own (not Office's format; file names keep Word's extensions).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        internal string Text = "\r";
        internal readonly List<ContentControl> Controls = new List<ContentControl>();
        internal readonly List<InlineShape> Shapes = new List<InlineShape>();
        private readonly List<WeakReference<Range>> ranges = new List<WeakReference<Range>>();
        internal readonly Selection Sel;
        private string fullName;
        internal string name;

        internal Document(Application app)
        {
            Application = app;
            Sel = new Selection(this);
        }

        public Application Application { get; }
        // Stand-in field for the personal information Word keeps: the author, saved with the file.
        public string Author = Environment.UserName;
        public string Password { get; set; }
        internal bool Saved = true;
        private Template template = Template.Normal;
        public object AttachedTemplate { get => template; set => template = value as Template ?? new Template(value.ToString()); }

        public string FullName => fullName ?? name;
        public string Name => fullName == null ? name : fullName.Substring(Sep(fullName) + 1);
        public string Path => fullName == null ? "" : fullName.Substring(0, Math.Max(0, Sep(fullName)));
        internal static int Sep(string f) => f.LastIndexOfAny(new[] { '/', '\\' });

        public Range Content => new Range(this, 0, Text.Length);
        public Range Range(object Start = null, object End = null) =>
            new Range(this, Given(Start) ? Convert.ToInt32(Start) : 0, Given(End) ? Convert.ToInt32(End) : Text.Length);
        public ContentControls ContentControls => new ContentControls(this, null);

        internal static bool Given(object o) => o != null && !(o is System.Reflection.Missing);
        private static bool Yes(object o) => Given(o) && (o is bool b ? b : Convert.ToInt32(o) != 0);

        internal void Track(Range r) => ranges.Add(new WeakReference<Range>(r));

        // Replaces [a, b) with s. Later ranges, content controls and pictures move; a control that
        // the span swallowed goes; one whose whole text is the span keeps the new text; an empty range
        // at an insertion point stays before the inserted text; `self` becomes the new text.
        internal void Edit(int a, int b, string s, Range self)
        {
            Text = Text.Substring(0, a) + s + Text.Substring(b);
            int n = s.Length, d = n - (b - a);
            Controls.RemoveAll(c => c.Range != self && Swallowed(c.Range, a, b));
            Shapes.RemoveAll(p => a < b && a <= p.Range.Start && p.Range.End <= b);
            foreach (var w in ranges.ToArray())
            {
                if (!w.TryGetTarget(out Range r)) { ranges.Remove(w); continue; }
                if (r == self) { r.Set(a, a + n); continue; }
                if (a == b && r.Start == a && r.End == a) continue;
                int ns = Map(r.Start, true), ne = Map(r.End, false);
                r.Set(ns, Math.Max(ns, ne));
            }
            Saved = false;

            int Map(int p, bool isStart) => p < a ? p : p > b ? p + d : a == b ? (isStart ? p + n : p)
                : p == a ? a : p == b ? a + n : isStart ? a : a + n;
        }

        private static bool Swallowed(Range r, int a, int b) => r.Start < r.End
            ? a <= r.Start && r.End <= b && (a < r.Start || r.End < b)
            : a < r.Start && r.Start < b;

        internal InlineShape AddShape(int pos, byte[] data)
        {
            var size = InlineShapes.Size(data);
            var shape = new InlineShape { Data = data, Range = new Range(this, pos, pos + 1), Width = size.Width, Height = size.Height };
            Shapes.Add(shape);
            return shape;
        }

        public void Activate() => Application.Active = this;

        public void Save()
        {
            if (fullName == null) Application.SaveAsDialog(this);
            else Write(fullName);
        }

        // A name without an extension gets Word's: .dotx for a template format (the WdSaveFormat values here), else .docx.
        public void SaveAs(object FileName = null, object FileFormat = null, object LockComments = null, object Password = null,
            object AddToRecentFiles = null, object WritePassword = null)
        {
            string f = Given(FileName) ? FileName.ToString() : FullName;
            if (System.IO.Path.GetExtension(f) == "")
                f += Given(FileFormat) && Enum.IsDefined(typeof(WdSaveFormat), Convert.ToInt32(FileFormat)) ? ".dotx" : ".docx";
            if (Given(Password)) this.Password = Password.ToString();
            Write(f);
            fullName = f;
        }

        public void Close(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            // Any true or nonzero SaveChanges saves without asking, so Word's prompt-to-save value
            // also saves here, where Word would ask the user.
            if (Yes(SaveChanges) && !Saved) Save();
            Application.Documents.List.Remove(this);
            if (Application.Active == this) Application.Active = Application.Documents.List.LastOrDefault();
        }

        // Prints into the folder OFFICE_PRINT_DIR (default: the temp folder's OfficePrint) as a text file.
        public void PrintOut(object Background = null, object Append = null, object Range = null, object OutputFileName = null,
            object From = null, object To = null, object Item = null, object Copies = null)
        {
            // Every argument is ignored, including Range, OutputFileName, From, To and Copies,
            // which Word honours when it prints.
            string dir = Environment.GetEnvironmentVariable("OFFICE_PRINT_DIR");
            if (string.IsNullOrEmpty(dir)) dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "OfficePrint");
            Directory.CreateDirectory(dir);
            var sb = new StringBuilder(Text.Replace("\a", "").Replace("\r", Environment.NewLine));
            foreach (var c in ContentControls) sb.AppendLine("Content control " + c.Title + ": " + c.Range.Text);
            int i = 0;
            foreach (var p in Shapes.OrderBy(s => s.Range.Start)) sb.AppendLine("Picture " + ++i + ": " + p.Width + " x " + p.Height + " pt, " + p.Data.Length + " bytes");
            string file = System.IO.Path.GetFileNameWithoutExtension(Name) + "-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + "-" + Guid.NewGuid().ToString("N").Substring(0, 6) + ".txt";
            File.WriteAllText(System.IO.Path.Combine(dir, file), sb.ToString());
        }

        public void RemoveDocumentInformation(WdRemoveDocInfoType RemoveDocInfoType)
        {
            // The type argument is ignored and only Author is cleared, whereas Word removes the
            // kind of information the type names, such as comments, revisions or document
            // properties.
            Author = null;
            Saved = false;
        }

        private static string Hash(string password) =>
            Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(password)));

        // Control characters ("\r", "\a", ...) are not allowed in XML text, so they are written as \uXXXX.
        private static string Escape(string s) =>
            string.Concat(s.Select(c => c == '\\' ? "\\\\" : c < ' ' ? "\\u" + ((int)c).ToString("X4") : c.ToString()));

        // The file keeps a password as its SHA-256 (the text is not encrypted).
        private void Write(string file)
        {
            new XElement("WordDocument",
                Author == null ? null : new XAttribute("author", Author),
                Password == null ? null : new XAttribute("password", Hash(Password)),
                new XAttribute("template", template.FullName),
                new XElement("Text", Escape(Text)),
                Controls.OrderBy(c => c.Range.Start).Select(c => new XElement("ContentControl", new XAttribute("start", c.Range.Start), new XAttribute("end", c.Range.End),
                    new XAttribute("type", (int)c.Type), new XAttribute("title", c.Title ?? ""), new XAttribute("tag", c.Tag ?? ""))),
                Shapes.OrderBy(p => p.Range.Start).Select(p => new XElement("Picture", new XAttribute("pos", p.Range.Start), new XAttribute("width", p.Width),
                    new XAttribute("height", p.Height), Convert.ToBase64String(p.Data)))).Save(file);
            Saved = true;
        }

        internal static byte[] Read(string file)
        {
            if (file.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || file.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                using (var web = new WebClient()) return web.DownloadData(file);
            return File.ReadAllBytes(file);
        }

        // Fills this document from a file's bytes: the stand-in's XML form, or plain text as Word opens a
        // text file. `opened`: the file itself is opened (its author, password and template come along).
        internal void Load(string file, object password, bool opened)
        {
            byte[] data = Read(file);
            if (opened) fullName = file;
            XElement x = null;
            try { x = XElement.Load(new MemoryStream(data)); } catch (System.Xml.XmlException) { }
            if (x == null || x.Name != "WordDocument")
            {
                Text = new StreamReader(new MemoryStream(data)).ReadToEnd().Replace("\r\n", "\r").Replace('\n', '\r');
                if (!Text.EndsWith("\r")) Text += "\r";
                return;
            }
            string hash = (string)x.Attribute("password");
            if (hash != null && (!Given(password) || Hash(password.ToString()) != hash))
                throw new COMException("The password is incorrect. Word cannot open the document. (" + file + ")");
            Text = Regex.Unescape((string)x.Element("Text"));
            foreach (var e in x.Elements("ContentControl"))
                Controls.Add(new ContentControl(this, (WdContentControlType)(int)e.Attribute("type"), (int)e.Attribute("start"), (int)e.Attribute("end"))
                    { Title = (string)e.Attribute("title"), Tag = (string)e.Attribute("tag") });
            foreach (var e in x.Elements("Picture"))
            {
                var p = AddShape((int)e.Attribute("pos"), Convert.FromBase64String(e.Value));
                p.Width = (float)e.Attribute("width");
                p.Height = (float)e.Attribute("height");
            }
            if (!opened) return;
            Author = (string)x.Attribute("author");
            Password = hash == null ? null : password.ToString();
            string t = (string)x.Attribute("template");
            if (!string.IsNullOrEmpty(t)) template = new Template(t);
        }
    }
}
