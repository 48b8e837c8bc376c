// Stand-in for Office: Excel's Application, its Workbooks and built-in dialogs, held in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        /// <summary>Raised when an instance's Visible is set to true (sender: the application).</summary>
        public static event EventHandler ApplicationShown;

        internal readonly List<Workbook> books = new List<Workbook>();
        internal Workbook active;
        internal int bookCounter;
        private bool visible;

        public Workbooks Workbooks => new Workbooks(this);
        public Workbook ActiveWorkbook => active;
        public Worksheet ActiveSheet => active?.ActiveSheet;

        /// <summary>The active sheet's selected range; setting a Range activates its sheet and workbook.</summary>
        public object Selection
        {
            get => ActiveSheet?.Selection;
            set { var r = (Range)value; r.ws.selection = r; r.ws.Activate(); }
        }

        public bool Visible
        {
            get => visible;
            set { visible = value; if (value) ApplicationShown?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// ScreenUpdating, UserControl and DisplayDocumentInformationPanel are only stored in this
        /// stub and change nothing, unlike Excel's.
        /// </summary>
        public bool ScreenUpdating { get; set; } = true;
        public bool UserControl { get; set; }
        public bool DisplayDocumentInformationPanel { get; set; }
        public Dialogs Dialogs => new Dialogs(this);

        public void Quit()
        {
            // Quit drops every workbook without asking to save, where Excel prompts for unsaved
            // changes unless alerts are off.
            books.Clear();
            active = null;
            visible = false;
        }

        internal static bool Given(object o) => o != null && !(o is Missing);

        internal static COMException Error(string message, uint code = 0x800A03EC) => new COMException(message, unchecked((int)code));
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly Application app;
        internal Workbooks(Application app) { this.app = app; }

        public int Count => app.books.Count;

        /// <summary>A new workbook with one sheet, or, given a template file, an unsaved copy of its sheets.</summary>
        public Workbook Add(object Template = null)
        {
            Workbook wb;
            if (Template is string t && t.Length > 0)
            {
                wb = Workbook.Load(app, t, null);
                wb.SetFile(null, System.IO.Path.GetFileNameWithoutExtension(t) + (++app.bookCounter));
            }
            else
            {
                wb = new Workbook(app);
                wb.AddSheet(0);
            }
            app.books.Add(wb);
            wb.Activate();
            return wb;
        }

        public Workbook Open(object Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
            object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            string file = System.IO.Path.GetFullPath((string)Filename);
            var wb = app.books.FirstOrDefault(b => b.FullName == file);
            if (wb == null)
            {
                wb = Workbook.Load(app, file, Application.Given(Password) ? (string)Password : null);
                wb.SetFile(file, null);
                app.books.Add(wb);
            }
            wb.Activate();
            return wb;
        }
    }

    public class Dialogs
    {
        private readonly Application app;
        internal Dialogs(Application app) { this.app = app; }
        /// <summary>
        /// The index is ignored here, so every built-in dialog is the open dialog below, and Show
        /// ignores its arguments too; Excel shows the dialog that the index names.
        /// </summary>
        public Dialog this[XlBuiltInDialog Index] => new Dialog(app);
    }

    public class Dialog
    {
        private readonly Application app;
        internal Dialog(Application app) { this.app = app; }

        /// <summary>The open dialog: opens the chosen file into the application; false when cancelled.</summary>
        public bool Show(params object[] Arg)
        {
            using (var d = new System.Windows.Forms.OpenFileDialog { Filter = "Excel Dosyaları|*.xlsx;*.xlsm;*.xltx;*.xls|Tüm Dosyalar|*.*" })
            {
                if (d.ShowDialog() != System.Windows.Forms.DialogResult.OK) return false;
                app.Workbooks.Open(d.FileName);
                return true;
            }
        }
    }
}
