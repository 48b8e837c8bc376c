using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;

namespace IxvaRo.Forms
{
    /// <summary>
    /// Shows the template folder of a type (its sub-folder second, "" for the folder itself) as a
    /// folder tree and the template and document files of the chosen folder.
    /// </summary>
    public class TemplateBrowserForm : Form
    {
        private Label ctlPath;
        private SplitContainer ctlSplit;
        private TreeView ctlFolders;
        private ListView ctlTemplates;
        private Panel ctlButtons;
        private Button ctlOk;
        private Button ctlCancel;

        private string[] extensions;

        public static TemplateBrowserForm Create(TemplateType type, string second)
        {
            return new TemplateBrowserForm(type, second);
        }

        private TemplateBrowserForm(TemplateType type, string second)
        {
            InitializeComponent();
            // Kept lower-case to match the lower-cased extension in ctlFolders_AfterSelect.
            extensions = type == TemplateType.Word
                ? new[] { ".dotx", ".dotm", ".dot", ".docx", ".docm", ".doc" }
                : new[] { ".xltx", ".xltm", ".xlt", ".xlsx", ".xlsm", ".xls" };

            // An empty second gives the type's template folder itself.
            string root = Path.Combine(PreferenceManager.GetDefaultTemplatePath(type), second);
            ctlPath.Text = root;
            // With no folder the tree stays empty, so no file can be picked and only Cancel closes
            // the dialog.
            if (Directory.Exists(root))
            {
                TreeNode node = AddFolder(ctlFolders.Nodes, root);
                node.Expand();
                // This raises AfterSelect, which fills the file list for the root folder.
                ctlFolders.SelectedNode = node;
            }
        }

        /// <summary>The chosen template's full path, or null when cancelled.</summary>
        public string Execute()
        {
            if (ShowDialog() != DialogResult.OK)
            {
                return null;
            }

            // Only ctlOk_Click sets OK, and only when an item is selected, so index 0 exists.
            return (string)ctlTemplates.SelectedItems[0].Tag;
        }

        private TreeNode AddFolder(TreeNodeCollection nodes, string folder)
        {
            // The trim keeps a trailing separator from giving an empty name, so "C:\T\Word\" shows
            // as "Word".
            TreeNode node = nodes.Add(Path.GetFileName(folder.TrimEnd(Path.DirectorySeparatorChar)));
            node.Tag = folder;
            // The whole sub-tree is read once, at construction.
            foreach (string sub in Directory.GetDirectories(folder).OrderBy(d => d))
            {
                AddFolder(node.Nodes, sub);
            }

            return node;
        }

        private void ctlFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string folder = (string)e.Node.Tag;
            ctlPath.Text = folder;
            ctlTemplates.Items.Clear();
            // Extensions match case-insensitively, so "A.DOTX" is listed.
            foreach (string file in Directory.GetFiles(folder).Where(f => extensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f))
            {
                // The full path goes in Tag, because the shown text drops the extension and
                // "a.dotx" and "a.docx" both read "a".
                ctlTemplates.Items.Add(new ListViewItem(Path.GetFileNameWithoutExtension(file)) { Tag = file, ToolTipText = file });
            }
        }

        private void ctlOk_Click(object sender, EventArgs e)
        {
            // A double-click or OK with nothing selected leaves the dialog open.
            if (ctlTemplates.SelectedItems.Count > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.ctlPath = new Label();
            this.ctlSplit = new SplitContainer();
            this.ctlFolders = new TreeView();
            this.ctlTemplates = new ListView();
            this.ctlButtons = new Panel();
            this.ctlOk = new Button();
            this.ctlCancel = new Button();
            this.ctlSplit.Panel1.SuspendLayout();
            this.ctlSplit.Panel2.SuspendLayout();
            this.ctlSplit.SuspendLayout();
            this.ctlButtons.SuspendLayout();
            this.SuspendLayout();
            this.ctlPath.AutoEllipsis = true;
            this.ctlPath.Dock = DockStyle.Top;
            this.ctlPath.Name = "ctlPath";
            this.ctlPath.Padding = new Padding(6, 0, 0, 0);
            this.ctlPath.Size = new Size(584, 24);
            this.ctlPath.TextAlign = ContentAlignment.MiddleLeft;
            this.ctlSplit.Dock = DockStyle.Fill;
            this.ctlSplit.Name = "ctlSplit";
            this.ctlSplit.Panel1.Controls.Add(this.ctlFolders);
            this.ctlSplit.Panel2.Controls.Add(this.ctlTemplates);
            this.ctlSplit.Size = new Size(584, 300);
            this.ctlSplit.SplitterDistance = 200;
            this.ctlFolders.Dock = DockStyle.Fill;
            this.ctlFolders.HideSelection = false;
            this.ctlFolders.Name = "ctlFolders";
            this.ctlFolders.AfterSelect += new TreeViewEventHandler(this.ctlFolders_AfterSelect);
            this.ctlTemplates.Dock = DockStyle.Fill;
            this.ctlTemplates.HideSelection = false;
            this.ctlTemplates.MultiSelect = false;
            this.ctlTemplates.Name = "ctlTemplates";
            this.ctlTemplates.ShowItemToolTips = true;
            this.ctlTemplates.View = View.List;
            this.ctlTemplates.DoubleClick += new EventHandler(this.ctlOk_Click);
            this.ctlButtons.Controls.Add(this.ctlOk);
            this.ctlButtons.Controls.Add(this.ctlCancel);
            this.ctlButtons.Dock = DockStyle.Bottom;
            this.ctlButtons.Name = "ctlButtons";
            this.ctlButtons.Size = new Size(584, 40);
            this.ctlOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ctlOk.Location = new Point(416, 8);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new Size(75, 23);
            this.ctlOk.TabIndex = 0;
            this.ctlOk.Text = "Aç";
            this.ctlOk.Click += new EventHandler(this.ctlOk_Click);
            this.ctlCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ctlCancel.DialogResult = DialogResult.Cancel;
            this.ctlCancel.Location = new Point(497, 8);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new Size(75, 23);
            this.ctlCancel.TabIndex = 1;
            this.ctlCancel.Text = "İptal";
            this.AcceptButton = this.ctlOk;
            this.CancelButton = this.ctlCancel;
            this.ClientSize = new Size(584, 364);
            this.Controls.Add(this.ctlSplit);
            this.Controls.Add(this.ctlPath);
            this.Controls.Add(this.ctlButtons);
            this.MinimizeBox = false;
            this.Name = "TemplateBrowserForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Şablonlara Gözat";
            this.ctlSplit.Panel1.ResumeLayout(false);
            this.ctlSplit.Panel2.ResumeLayout(false);
            this.ctlSplit.ResumeLayout(false);
            this.ctlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
