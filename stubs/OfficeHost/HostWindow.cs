// Stand-in for Office: the host's window. It loads an add-in as Office does, draws its ribbon as plain
// buttons and drop-downs over the active sheet or document; without a ribbon it views another
// application the project made visible.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;

namespace OfficeHost
{
    public class HostWindow : Form
    {
        public object OfficeApplication { get; }
        public AddIn AddIn { get; private set; }
        // The exception the last ribbon action threw, if any (it is also shown in a message box).
        public Exception LastError { get; private set; }
        public readonly DataGridView Sheet;
        public readonly TextBox Document;
        private readonly ListBox contentControls;
        private readonly ToolTip toolTip = new ToolTip();
        private readonly List<RibbonControl> controls = new List<RibbonControl>();
        private readonly Dictionary<object, HostWindow> viewers = new Dictionary<object, HostWindow>();
        private List<string[]> shown;   // what the view shows now, to rebuild it only when it changed
        private bool refreshing;

        // Starts Excel ("excel") or Word ("word") with the file (or a new workbook/document) and loads its add-in.
        public static HostWindow Start(string kind, string file = null)
        {
            object app;
            if (kind == "excel")
            {
                var excel = new Excel.Application();
                if (file != null) excel.Workbooks.Open(file); else excel.Workbooks.Add();
                app = excel;
            }
            else
            {
                var word = new Word.Application();
                object missing = Type.Missing;
                if (file != null) word.Documents.Open(FileName: file); else word.Documents.Add(ref missing, ref missing, ref missing, ref missing);
                app = word;
            }
            var window = new HostWindow(app);
            // Exactly one add-in assembly is loaded, picked by the kind of application, whereas
            // Office loads every add-in registered for that application.
            window.LoadAddIn(Assembly.Load(kind == "excel" ? "FENVOTIXExcel" : "FENVOTIX"));
            return window;
        }

        public HostWindow(object app)
        {
            OfficeApplication = app;
            Size = new Size(1100, 700);
            if (app is Excel.Application)
            {
                Sheet = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersWidth = 60 };
                Sheet.CellValueChanged += (s, e) => CellEdited(e.RowIndex, e.ColumnIndex);
                Sheet.MouseUp += (s, e) => SyncSelection();
                Sheet.KeyUp += (s, e) => SyncSelection();
                Controls.Add(Sheet);
            }
            else
            {
                // The document is shown as plain text, with none of its formatting, unlike Word's
                // own window.
                Document = new TextBox { Dock = DockStyle.Fill, Multiline = true, HideSelection = false, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericSansSerif, 11) };
                Document.TextChanged += (s, e) => TextEdited();
                Document.MouseUp += (s, e) => SyncSelection();
                Document.KeyUp += (s, e) => SyncSelection();
                contentControls = new ListBox { Dock = DockStyle.Right, Width = 280 };
                Controls.Add(Document);
                Controls.Add(contentControls);
            }
            var timer = new Timer { Interval = 1000, Enabled = true };
            // A viewer closes when its application is hidden or quit, as Office's window does.
            timer.Tick += (s, e) =>
            {
                if (AddIn == null && !(app is Excel.Application x ? x.Visible : ((Word.Application)app).Visible)) Close();
                else if (Visible) RefreshView();
            };
            Disposed += (s, e) => timer.Dispose();
            RefreshView();
        }

        // As Office: the add-in made with its application, its ribbons created, Startup then Load raised.
        private void LoadAddIn(Assembly addInAssembly)
        {
            Type addInType = addInAssembly.GetTypes().Single(t => t.IsSubclassOf(typeof(AddIn)));
            AddIn = (AddIn)Activator.CreateInstance(addInType, OfficeApplication);
            var ribbons = addInAssembly.GetTypes().Where(t => t.IsSubclassOf(typeof(OfficeRibbon)) && !t.IsAbstract)
                .Select(t => (OfficeRibbon)Activator.CreateInstance(t)).ToList();
            AddIn.Ribbons.AddRange(ribbons);
            Run(AddIn.OnStartup);
            foreach (OfficeRibbon ribbon in Enumerable.Reverse(ribbons))
                foreach (RibbonTab tab in Enumerable.Reverse(ribbon.Tabs)) AddTab(tab);
            foreach (OfficeRibbon ribbon in ribbons) Run(ribbon.OnLoad);
            Excel.Application.ApplicationShown += ApplicationShown;
            Word.Application.ApplicationShown += ApplicationShown;
        }

        protected override void Dispose(bool disposing)
        {
            Excel.Application.ApplicationShown -= ApplicationShown;
            Word.Application.ApplicationShown -= ApplicationShown;
            base.Dispose(disposing);
        }

        private void AddTab(RibbonTab tab)
        {
            var bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(2) };
            foreach (RibbonGroup group in tab.Groups)
            {
                var items = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, WrapContents = false };
                foreach (RibbonControl control in group.Items) items.Controls.Add(Draw(control));
                var box = new GroupBox { Text = group.Label, Name = group.Name, Size = items.PreferredSize + new Size(8, 22) };
                box.Controls.Add(items);
                bar.Controls.Add(box);
            }
            Controls.Add(bar);
            // Every tab is shown at once, stacked with its label above it, instead of Office's tab
            // strip, which shows one tab at a time.
            Controls.Add(new Label { Text = tab.Label, Dock = DockStyle.Top, Font = new Font(Font, FontStyle.Bold), Height = 22, BackColor = SystemColors.ControlDark, ForeColor = Color.White });
        }

        private Control Draw(RibbonControl control)
        {
            controls.Add(control);
            // Only galleries and buttons get a click handler here; any other kind of ribbon
            // control is drawn as a button that does nothing, where Office draws and runs it as
            // its own kind of control.
            var button = new Button { Text = control.Label, Name = control.Name, AutoSize = true, MinimumSize = new Size(0, 48) };
            toolTip.SetToolTip(button, (control.ScreenTip + "\n" + control.SuperTip).Trim());
            if (control is RibbonGallery gallery)
            {
                controls.AddRange(gallery.Buttons);
                button.Text += " ▾";
                var menu = new ContextMenuStrip();
                button.Click += (s, e) => { FillMenu(menu, gallery); menu.Show(button, 0, button.Height); };
            }
            else if (control is RibbonButton ribbonButton)
                button.Click += (s, e) => ClickControl(ribbonButton.Name);
            return button;
        }

        // Office raises ItemsLoading when the gallery opens and then lists its items and buttons.
        private void FillMenu(ContextMenuStrip menu, RibbonGallery gallery)
        {
            Run(gallery.OnItemsLoading);
            menu.Items.Clear();
            foreach (RibbonDropDownItem item in gallery.Items)
            {
                var entry = new ToolStripMenuItem(item.Label) { ToolTipText = (item.ScreenTip + "\n" + item.SuperTip).Trim() };
                entry.Click += (s, e) => Run(() => gallery.PerformClick(item));
                menu.Items.Add(entry);
            }
            if (gallery.Items.Count > 0 && gallery.Buttons.Count > 0) menu.Items.Add(new ToolStripSeparator());
            foreach (RibbonButton button in gallery.Buttons)
                menu.Items.Add(button.Label, null, (s, e) => ClickControl(button.Name));
        }

        // Clicks the ribbon button (a gallery's button too) named so, as a user does.
        public void ClickControl(string name)
        {
            RibbonControl control = controls.Single(c => c.Name == name);
            RibbonGallery owner = controls.OfType<RibbonGallery>().FirstOrDefault(g => g.Buttons.Contains(control));
            if (owner != null) Run(() => owner.PerformButtonClick((RibbonButton)control));
            else Run(((RibbonButton)control).PerformClick);
        }

        // A ribbon action runs on the user's selection; its failure is shown, and the view refreshes after it.
        private void Run(Action action)
        {
            LastError = null;
            try
            {
                SyncSelection();
                action();
            }
            catch (Exception e)
            {
                LastError = e;
                ShowError(e);
            }
            RefreshView();
        }

        public static void ShowError(Exception e) => MessageBox.Show(e.ToString(), "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);

        private void ApplicationShown(object sender, EventArgs e)
        {
            if (sender == OfficeApplication) return;
            if (!viewers.TryGetValue(sender, out HostWindow viewer) || viewer.IsDisposed)
                viewer = viewers[sender] = new HostWindow(sender);
            viewer.Show();
        }

        private Excel.Worksheet ActiveSheet => (OfficeApplication as Excel.Application)?.ActiveWorkbook?.ActiveSheet;
        private Word.Document ActiveDocument => ((Word.Application)OfficeApplication).Documents.Count > 0 ? ((Word.Application)OfficeApplication).ActiveDocument : null;

        // The selected cells (their bounding rectangle) or the selected text become Application.Selection.
        private void SyncSelection()
        {
            if (refreshing) return;
            if (Sheet != null)
            {
                Excel.Worksheet sheet = ActiveSheet;
                var cells = Sheet.SelectedCells.Cast<DataGridViewCell>().ToList();
                if (sheet == null || cells.Count == 0) return;
                ((Excel.Application)OfficeApplication).Selection = sheet.Range[
                    sheet.Cells[cells.Min(c => c.RowIndex) + 1, cells.Min(c => c.ColumnIndex) + 1],
                    sheet.Cells[cells.Max(c => c.RowIndex) + 1, cells.Max(c => c.ColumnIndex) + 1]];
            }
            else if (ActiveDocument != null)
            {
                // Mono's SelectionLength miscounts line breaks; the selected text does not.
                int start = DocumentOffset(Document.SelectionStart);
                ((Word.Application)OfficeApplication).Selection.SetRange(start, start + Document.SelectedText.Replace("\r\n", "\r").Length);
            }
        }

        // Word ends paragraphs with "\r"; the text box shows them as "\r\n".
        private int DocumentOffset(int boxOffset) => boxOffset - Document.Text.Substring(0, boxOffset).Count(ch => ch == '\n');

        private void CellEdited(int row, int column)
        {
            Excel.Worksheet sheet = ActiveSheet;
            if (refreshing || sheet == null || row < 0) return;
            string text = Convert.ToString(Sheet[column, row].Value);
            // Only text that parses as a number in the current culture becomes a number; typed
            // dates, percentages and the like stay text, whereas Excel converts them.
            sheet.Cells[row + 1, column + 1].Value2 = double.TryParse(text, out double number) ? (object)number : text;
            shown = View();
        }

        // The typed change replaces the changed part of the document, so content controls elsewhere stay.
        private void TextEdited()
        {
            Word.Document doc = ActiveDocument;
            if (refreshing || doc == null) return;
            string old = doc.Content.Text, now = Document.Text.Replace("\r\n", "\r");
            int start = 0;
            while (start < old.Length && start < now.Length && old[start] == now[start]) start++;
            int end = 0;
            while (end < old.Length - start && end < now.Length - start && old[old.Length - 1 - end] == now[now.Length - 1 - end]) end++;
            doc.Range(start, old.Length - end).Text = now.Substring(start, now.Length - end - start);
            shown = View();
        }

        // The title, then the sheet's rows (hidden mark, cell texts), or the document's text and content controls.
        private List<string[]> View()
        {
            var view = new List<string[]>();
            if (Sheet != null)
            {
                Excel.Worksheet sheet = ActiveSheet;
                if (sheet == null) return view;
                view.Add(new[] { ((Excel.Application)OfficeApplication).ActiveWorkbook.FullName + " [" + sheet.Name + "]" });
                Excel.Range used = sheet.UsedRange;
                // At least 30 rows and 12 columns are shown, and beyond that only as far as the
                // used range reaches, unlike Excel's grid, which spans the whole sheet.
                int rows = Math.Max(used.Row + used.Rows.Count - 1, 30), columns = Math.Max(used.Column + used.Columns.Count - 1, 12);
                for (int r = 1; r <= rows; r++)
                    view.Add(new[] { sheet.Cells[r, 1].EntireRow.Hidden ? "H" : "" }.Concat(
                        Enumerable.Range(1, columns).Select(c => Convert.ToString(sheet.Cells[r, c].Text))).ToArray());
                return view;
            }
            Word.Document doc = ActiveDocument;
            if (doc == null) return view;
            view.Add(new[] { doc.FullName });
            view.Add(new[] { doc.Content.Text });
            // Content controls are listed in a side list rather than marked inside the text as
            // Word does.
            view.Add(doc.ContentControls.Cast<Word.ContentControl>().Select(cc => cc.Title + " [" + cc.Tag + "]: " + cc.Range.Text).ToArray());
            return view;
        }

        // Shows the active sheet or document and its file in the title again, when they changed.
        public void RefreshView()
        {
            List<string[]> view = View();
            if (shown != null && view.Count == shown.Count && view.Zip(shown, (a, b) => a.SequenceEqual(b)).All(x => x)) return;
            shown = view;
            refreshing = true;
            // The title carries the file's full path, where Excel and Word show only the file's
            // name.
            Text = (view.Count > 0 ? view[0][0] + " - " : "") + (Sheet != null ? "Excel" : "Word");
            if (Sheet != null) ShowSheet(view.Skip(1).ToList());
            else
            {
                Document.Text = view.Count > 0 ? view[1][0].Replace("\r", "\r\n") : "";
                Document.ReadOnly = view.Count == 0;
                contentControls.Items.Clear();
                if (view.Count > 0) contentControls.Items.AddRange(view[2]);
            }
            refreshing = false;
        }

        private void ShowSheet(List<string[]> rows)
        {
            Sheet.CurrentCell = null;
            Sheet.Rows.Clear();
            Sheet.Columns.Clear();
            for (int c = 1; c < (rows.Count > 0 ? rows[0].Length : 0); c++)
                Sheet.Columns.Add("c" + c, c <= 26 ? ((char)('A' + c - 1)).ToString() : ((char)('A' + (c - 1) / 26 - 1)).ToString() + (char)('A' + (c - 1) % 26));
            foreach (string[] row in rows)
            {
                int index = Sheet.Rows.Add(row.Skip(1).ToArray());
                Sheet.Rows[index].HeaderCell.Value = (index + 1).ToString();
                Sheet.Rows[index].Visible = row[0] != "H";
            }
        }
    }
}
