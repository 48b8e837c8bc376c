// Stand-in for Office's Word: the Application, its documents, templates and the Save As dialog.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        // Raised when an instance is made visible (the host opens a plain window for it).
        public static event EventHandler ApplicationShown;

        internal Document Active;
        internal int DocCount;
        private bool visible;

        public Application()
        {
            Documents = new Documents(this);
            Dialogs = new Dialogs(this);
        }

        public Documents Documents { get; }
        public Dialogs Dialogs { get; }
        /// <summary>
        /// The flag is only stored here, whereas Word shows or hides the document information panel
        /// when it is set.
        /// </summary>
        public bool DisplayDocumentInformationPanel { get; set; }

        public Document ActiveDocument =>
            Active ?? throw new COMException("This command is not available because no document is open.");

        public Selection Selection => ActiveDocument.Sel;

        public bool Visible
        {
            get => visible;
            set
            {
                bool shown = value && !visible;
                visible = value;
                if (shown) ApplicationShown?.Invoke(this, EventArgs.Empty);
            }
        }

        public void ShowMe() => Visible = true;

        public void Quit(object SaveChanges = null, object OriginalFormat = null, object RouteDocument = null)
        {
            foreach (var d in Documents.List.ToArray()) d.Close(SaveChanges);
            visible = false;
        }

        // Word's Save As dialog: saves the document where the user picks; -1 on OK, 0 on cancel.
        internal int SaveAsDialog(Document doc)
        {
            using (var f = new SaveFileDialog())
            {
                f.Title = "Farklı Kaydet";
                f.Filter = "Word Belgesi (*.docx)|*.docx|Word Şablonu (*.dotx)|*.dotx|Tüm Dosyalar (*.*)|*.*";
                f.FileName = doc.Name;
                if (doc.Path != "") f.InitialDirectory = doc.Path;
                if (f.ShowDialog() != DialogResult.OK) return 0;
                doc.SaveAs(FileName: f.FileName);
                return -1;
            }
        }
    }

    public class Documents
    {
        private readonly Application app;
        internal readonly List<Document> List = new List<Document>();
        internal Documents(Application app) { this.app = app; }

        public int Count => List.Count;

        // A new document holding a copy of the template's content, attached to that template.
        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            var d = new Document(app) { name = "Document" + ++app.DocCount };
            if (Document.Given(Template))
            {
                d.Load(Template.ToString(), null, false);
                d.AttachedTemplate = new Template(Template.ToString());
            }
            return Join(d);
        }

        // An http(s) address is fetched over HTTP; the document's FullName stays that address.
        public Document Open(object FileName, object ConfirmConversions = null, object ReadOnly = null, object AddToRecentFiles = null,
            object PasswordDocument = null, object PasswordTemplate = null, object Revert = null, object WritePasswordDocument = null,
            object WritePasswordTemplate = null, object Format = null, object Encoding = null, object Visible = null)
        {
            // Only FileName and PasswordDocument are used, whereas Word honours ReadOnly, Format,
            // Revert and the other arguments.
            var d = new Document(app);
            d.Load(FileName.ToString(), PasswordDocument, true);
            d.Saved = true;
            return Join(d);
        }

        private Document Join(Document d)
        {
            List.Add(d);
            app.Active = d;
            return d;
        }
    }

    public class Template
    {
        internal static readonly Template Normal = new Template(System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Templates", "Normal.dotm"));

        internal Template(string fullName) { FullName = fullName; }
        public string FullName { get; }
    }

    public class Dialogs
    {
        private readonly Application app;
        internal Dialogs(Application app) { this.app = app; }
        /// <summary>
        /// Every index gives the Save As dialog in this stub, whereas Word returns the dialog that
        /// the index names, and Show below also ignores TimeOut.
        /// </summary>
        public Dialog this[WdWordDialog Index] => new Dialog(app);
    }

    public class Dialog
    {
        private readonly Application app;
        internal Dialog(Application app) { this.app = app; }
        public int Show(ref object TimeOut) => app.SaveAsDialog(app.ActiveDocument);
    }
}
