using System;
using System.Reflection;
using System.Windows.Forms;
using IxvaRo.DataManagement;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;
using Word = Microsoft.Office.Interop.Word;

namespace IxvaRo.Forms
{
    public partial class TemplateDesigner : Form
    {
        private Word.Application app;
        private bool saveAsTemplate;

        /// <summary>
        /// The built form document; null until OK builds it, so null after a cancel.
        /// </summary>
        public Word.Document ResultDocument { get; private set; }

        public TemplateDesigner(Word.Application app, TemplateType type) : this(app, type, null) { }

        public TemplateDesigner(Word.Application app, TemplateType type, AbstractData data) : this(app, type, data, false) { }

        /// <summary>
        /// A null app builds the form in a new visible Word. With saveAsTemplate the built form is
        /// also saved as a Word template (.dotx) the user names, for use as a binding template.
        /// </summary>
        public TemplateDesigner(Word.Application app, TemplateType type, AbstractData data, bool saveAsTemplate)
        {
            InitializeComponent();
            this.app = app;
            this.saveAsTemplate = saveAsTemplate;
            if (data != null)
            {
                ctlFields.Items.AddRange(data.Columns.ToArray());
            }
        }

        private void ctlAdd_Click(object sender, EventArgs e)
        {
            string field = ctlField.Text.Trim();
            if (field.Length > 0 && !ctlFields.Items.Contains(field))
            {
                ctlFields.Items.Add(field);
            }
            ctlField.Text = string.Empty;
            ctlField.Focus();
        }

        private void ctlRemove_Click(object sender, EventArgs e)
        {
            if (ctlFields.SelectedIndex >= 0)
            {
                ctlFields.Items.RemoveAt(ctlFields.SelectedIndex);
            }
        }

        private void ctlOk_Click(object sender, EventArgs e)
        {
            if (app == null)
            {
                app = new Word.Application();
                app.Visible = true;
            }

            object missing = Missing.Value;
            object visible = true;
            Word.Document doc = app.Documents.Add(ref missing, ref missing, ref missing, ref visible);
            doc.Content.InsertAfter(ctlTitle.Text);

            // A line a field: its name, then a content control holding the field's placeholder.
            foreach (string field in ctlFields.Items)
            {
                doc.Content.InsertParagraphAfter();
                doc.Content.InsertAfter(field + " : ");
                int end = doc.Content.End - 1;
                object range = doc.Range(end, end);
                Word.ContentControl cc = doc.ContentControls.Add(Word.WdContentControlType.wdContentControlRichText, ref range);
                cc.Title = field;
                cc.Tag = field;
                cc.Range.Text = AbstractData.Qualify(field);
            }

            if (saveAsTemplate)
            {
                using (SaveFileDialog sfd = new SaveFileDialog())
                {
                    sfd.Filter = "Word Şablonu|*.dotx";
                    sfd.Title = "Şablonu Kaydet";
                    sfd.InitialDirectory = PreferenceManager.GetDefaultTemplatePath(TemplateType.Word);
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        doc.SaveAs(FileName: sfd.FileName, FileFormat: Word.WdSaveFormat.wdFormatXMLTemplate);
                    }
                }
            }

            ResultDocument = doc;
            DialogResult = DialogResult.OK;
        }
    }
}
