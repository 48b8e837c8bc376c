/*
 * Keeps the given entry data and content controls, lists the entries newest first, and matches
 * each control by its key, which is the Tag or else the Title. Filling writes saved values into
 * the matching controls and closes with OK. Saving stores a new entry through AutoComplateManager
 * and adds it to the passed data and to the top of the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.AutoComplete;
using Microsoft.Office.Interop.Word;

namespace IxvaRo.Forms
{
    /// <summary>
    /// Lists a template's saved entries; fills the document's content controls from one, or saves
    /// their current values as a new one.
    /// </summary>
    public class AutoCompleteManageForm : Form
    {
        private ListBox ctlEntries;
        private Label label1;
        private TextBox ctlName;
        private Button ctlFill;
        private Button ctlSave;
        private Button ctlClose;

        private AutoCompleteData data;
        private List<ContentControl> contentControls;

        private void InitializeComponent()
        {
            this.ctlEntries = new ListBox();
            this.label1 = new Label();
            this.ctlName = new TextBox();
            this.ctlFill = new Button();
            this.ctlSave = new Button();
            this.ctlClose = new Button();
            this.SuspendLayout();
            this.ctlEntries.Location = new Point(12, 12);
            this.ctlEntries.Name = "ctlEntries";
            this.ctlEntries.Size = new Size(300, 160);
            this.ctlEntries.DoubleClick += new EventHandler(this.ctlFill_Click);
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 185);
            this.label1.Name = "label1";
            this.label1.Text = "Kayıt Adı :";
            this.ctlName.Location = new Point(80, 182);
            this.ctlName.Name = "ctlName";
            this.ctlName.Size = new Size(232, 20);
            this.ctlFill.Location = new Point(318, 12);
            this.ctlFill.Name = "ctlFill";
            this.ctlFill.Size = new Size(75, 23);
            this.ctlFill.Text = "Doldur";
            this.ctlFill.Click += new EventHandler(this.ctlFill_Click);
            this.ctlSave.Location = new Point(318, 180);
            this.ctlSave.Name = "ctlSave";
            this.ctlSave.Size = new Size(75, 23);
            this.ctlSave.Text = "Kaydet";
            this.ctlSave.Click += new EventHandler(this.ctlSave_Click);
            this.ctlClose.DialogResult = DialogResult.Cancel;
            this.ctlClose.Location = new Point(318, 212);
            this.ctlClose.Name = "ctlClose";
            this.ctlClose.Size = new Size(75, 23);
            this.ctlClose.Text = "Kapat";
            this.CancelButton = this.ctlClose;
            this.ClientSize = new Size(405, 247);
            this.Controls.AddRange(new Control[] { this.ctlEntries, this.label1, this.ctlName, this.ctlFill, this.ctlSave, this.ctlClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoCompleteManageForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Otomatik Doldur";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public AutoCompleteManageForm(AutoCompleteData data, List<ContentControl> contentControls)
        {
            InitializeComponent();
            this.data = data;
            this.contentControls = contentControls;
            // Newest entry first, and selected.
            ctlEntries.Items.AddRange(data.Entries.OrderByDescending(p => p.Date).ToArray());
            if (ctlEntries.Items.Count > 0) ctlEntries.SelectedIndex = 0;
        }

        private static string KeyOf(ContentControl cc)
        {
            // A control with an empty Tag and the Title "Ad" is keyed "Ad". Controls with the same
            // key share one saved value.
            return string.IsNullOrEmpty(cc.Tag) ? cc.Title : cc.Tag;
        }

        private void ctlFill_Click(object sender, EventArgs e)
        {
            AutoCompleteEntry entry = ctlEntries.SelectedItem as AutoCompleteEntry;
            if (entry == null)
            {
                MessageBox.Show("Bu şablon için kaydedilmiş bilgi bulunamadı", "Uyarı");
                return;
            }

            // Controls without a saved value keep their text.
            foreach (ContentControl cc in contentControls)
            {
                // When an entry holds the same key twice, the first value wins.
                AutoCompleteValue value = entry.Values.FirstOrDefault(p => p.Key == KeyOf(cc));
                if (value != null) cc.Range.Text = value.Value;
            }
            // Setting DialogResult closes the form when it was shown with ShowDialog.
            DialogResult = DialogResult.OK;
        }

        private void ctlSave_Click(object sender, EventArgs e)
        {
            // One timestamp serves as both the default name and the date, so the two agree.
            DateTime now = DateTime.Now;
            AutoCompleteEntry entry = new AutoCompleteEntry
            {
                TemplateName = data.TemplateName,
                Name = string.IsNullOrEmpty(ctlName.Text.Trim()) ? now.ToString("g") : ctlName.Text.Trim(),
                Date = now,
                Values = contentControls.Select(cc => new AutoCompleteValue { Key = KeyOf(cc), Value = cc.Range.Text }).ToList()
            };
            // Add saves the whole history file. data.Entries is a separate list built by GetData,
            // so it is updated as well.
            AutoComplateManager.Add(entry);
            data.Entries.Add(entry);
            // Inserting at the top keeps the newest-first order.
            ctlEntries.Items.Insert(0, entry);
            ctlEntries.SelectedIndex = 0;
            ctlName.Text = string.Empty;
        }
    }
}
