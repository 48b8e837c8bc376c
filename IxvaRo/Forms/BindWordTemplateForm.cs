/*
 * Fills a chosen Word template once per data row and then saves, opens or prints the results
 * through Word interop. The constructor stores the data and prepares the controls, and the radio
 * and combo handlers switch which settings panels are shown. ctlOk_Click checks the user's choices
 * and then runs one of three loops. Each loop builds a document from the template for every row
 * and passes it to WordManager.BindDocument together with that row's index. The template path is
 * kept in ctlTemplatePath.Tag, the save folder in ctlFolderPath.Text, and the optional password in
 * a field set by the protect button.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.DataManagement;
using System.Reflection;
using System.IO;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;

namespace IxvaRo.Forms
{
    public partial class BindWordTemplateForm : Form
    {
        /// <summary>
        /// Data source given to the constructor; its Columns feed the column picker and its
        /// ItemArray rows drive every generation loop.
        /// </summary>
        private AbstractData Data = null;
        /// <summary>
        /// Stays null until the protect button runs; while null, Type.Missing is passed to SaveAs,
        /// so no password is set.
        /// </summary>
        private string password;

        /// <summary>
        /// Set by processcancel and read at the top of each loop pass, so the document being built
        /// still finishes before the loop stops.
        /// </summary>
        private bool cancel = false;

        public BindWordTemplateForm(AbstractData data)
        {
            InitializeComponent();
            // InitUI needs the designer-created controls, so it must run after
            // InitializeComponent.
            InitUI(data);
        }
        
        private void InitUI(AbstractData data)
        {
            Data = data;
            ctlAutoSavePanel.Visible = false;
            ctlFileNameSetPanel.Visible = false;
            // Selecting index 0 here also chooses the default naming mode, numbered file names.
            ctlFileNameType.SelectedIndex = 0;
            // Called directly because setting SelectedIndex in code may not raise the event; the
            // handler ignores its sender, so null is fine. The inner panel becomes visible, but it
            // stays hidden while the outer auto-save panel is hidden.
            ctlFileNameType_SelectedIndexChanged(null, new EventArgs());
            ctlExcelData.DataSource = data.Columns.ToArray();
            ctlStartNumber.Minimum = 0;
            // The designer leaves Maximum at zero, so the range is widened here before Value is
            // set.
            ctlStartNumber.Maximum = decimal.MaxValue;
            ctlStartNumber.Value = 0;
        }

        private void ctlGetTemplate_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Word Belgeleri ve Şablonları|*.docx;*.dotx";
                ofd.Title = "Hatırlama Geçmişi Al";
                ofd.InitialDirectory = PreferenceManager.GetDefaultTemplatePath(TemplateType.Word);
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ctlTemplatePath.Text = "Belge : " + Path.GetFileNameWithoutExtension(ofd.FileName);
                    // The label shows only the name without extension, while Tag keeps the full
                    // path that validation, the tooltip and Documents.Add all read.
                    ctlTemplatePath.Tag = ofd.FileName;
                }
            }
        }

        private void ctlTemplatePath_MouseHover(object sender, EventArgs e)
        {
            if (ctlTemplatePath.Tag != null)
            {
                // The tooltip is placed just below the label, in form coordinates, and shows the
                // full path.
                ctltooltipTemplate.Show(ctlTemplatePath.Tag.ToString(), this, ctlTemplatePath.Left + 15, ctlTemplatePath.Top + ctlTemplatePath.Height + 25);
            }
        }

        private void ctlAutoSave_CheckedChanged(object sender, EventArgs e)
        {
            // The cast is valid because only ctlAutoSave is wired to this handler. The three radio
            // buttons share one panel, so checking one unchecks the others and this also fires on
            // uncheck.
            if (((RadioButton)sender).Checked)
            {
                ctlAutoSavePanel.Visible = true;
                // Reapplies the current naming mode so the matching sub-panel appears along with
                // the outer panel.
                ctlFileNameType_SelectedIndexChanged(null, new EventArgs());
            }
            else
            {
                ctlAutoSavePanel.Visible = false;
                ctlFileNameSetPanel.Visible = false;
            }
        }

        private void ctlFileNameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ctlFileNameSetPanel.Visible = true;
            // Index 0 names files by start number plus row index; any other index names them from
            // the selected column's cell value.
            if (ctlFileNameType.SelectedIndex == 0)
            {
                ctlStartNumberPanel.Visible = true;
                ctlExcelDataPanel.Visible = false;
            }
            else
            {
                ctlStartNumberPanel.Visible = false;
                ctlExcelDataPanel.Visible = true;
            }
        }

        private void ctlTemplatePath_MouseLeave(object sender, EventArgs e)
        {
            ctltooltipTemplate.Hide(this);
        }

        private void ctlOk_Click(object sender, EventArgs e)
        {
            // A null Tag means no template has been picked yet, because only ctlGetTemplate_Click
            // sets it.
            if (ctlTemplatePath.Tag == null)
            {
                MessageBox.Show("Şablon belge seçiniz", "Uyarı");
                return;
            }

            if (!File.Exists(ctlTemplatePath.Tag.ToString()))
            {
                MessageBox.Show("Seçilen dosya diskte bulunamadı", "Uyarı");
                return;
            }

            if (ctlAutoPrint.Checked)
            {
                // If Execute returns false, the method returns before Word is started.
                GreenForm gf = new GreenForm();
                if (!gf.Execute())
                {
                    return;
                }                   
            }
            if (ctlAutoSave.Checked)
            {
                // The folder label is empty until ctlGetDirectory_Click sets it.
                if (string.IsNullOrEmpty(ctlFolderPath.Text.Trim()))
                {
                    MessageBox.Show("Kaydedilecek klasör yolu boş olamaz", "Uyarı");
                    return;
                }

                if (!System.IO.Directory.Exists(ctlFolderPath.Text.Trim()))
                {
                    MessageBox.Show("Seçilen klasör mevcut veya erişim izni yok","Uyarı");
                    return;
                }
            }

            // The flag is cleared because it keeps its value from any earlier run.
            cancel = false;

            // One Word instance is shared by every document in the run. The auto-save and print
            // branches close it when they finish, and the open branch leaves it running for the
            // user.
            Microsoft.Office.Interop.Word.Application objApp = new Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document objDoc = null;
            WordManager wm = new WordManager(objApp);
            ProgressForm pf = new ProgressForm();
            pf.Cancel += new EventHandler(processcancel);

            if (ctlAutoSave.Checked)
            {
                pf.Initialize(1, Data.Count, "Dosyalar hazırlanıp kaydediliyor", true, this);
                objApp.Visible = false;
                try
                {
                    for (int i = 0; i < Data.ItemArray.Count; i++)
                    {
                        if (cancel)
                        {
                            break;
                        }
                        object defaultTemplateObj = ctlTemplatePath.Tag.ToString();
                        object isVisible = false;
                        object missingObj = Missing.Value;
                        object newTemplate = Missing.Value;
                        // Each row gets a new, invisible document based on the template, which
                        // BindDocument then fills with row i.
                        objDoc = objApp.Documents.Add(ref defaultTemplateObj, ref missingObj, ref newTemplate, ref isVisible);
                        wm.BindDocument(objDoc, Data, i);
                        if (ctlFileNameType.SelectedIndex == 0)
                        {
                            // Example: folder C:\out, start number 5 and i = 2 give C:\out\7.
                            string fileName = ctlFolderPath.Text.Trim() + "\\" + (ctlStartNumber.Value + i).ToString();
                            pf.Update(fileName);
                            try
                            {
                                // A failed save is ignored so the remaining rows are still
                                // processed.
                                objDoc.SaveAs(fileName, Password: password ?? Type.Missing);
                            }
                            catch
                            {
                                //devam et
                            }
                        }
                        else
                        {
                            // The column is looked up by the name shown in the combo box, whose
                            // items come from Data.Columns.
                            int columnIndex = Data.Columns.IndexOf(ctlExcelData.SelectedItem.ToString());
                            // A null cell falls back to the row index as text. For example, row 3
                            // with an empty cell becomes "3" before normalisation.
                            object fileName = Data.ItemArray[i][columnIndex] ?? i.ToString();
                            fileName = Util.NormalizeFileName(fileName.ToString(),i.ToString());
                            pf.Update(fileName.ToString());
                            try
                            {
                                objDoc.SaveAs(ctlFolderPath.Text.Trim() + "\\" + fileName.ToString(), Password: password ?? Type.Missing);
                            }
                            catch
                            {
                                //devam et
                            }
                        }
                    }
                }
                finally
                {
                    // Runs even if binding throws, so the progress form is closed and Word quits
                    // without saving the open documents.
                    pf.Done();
                    // Close the Word application.
                    objApp.Quit(false, Type.Missing, Type.Missing);
                }
            }
            else
            {
                if (ctlAutoOpen.Checked)
                {
                    objApp.Visible = false;
                    pf.Initialize(1, Data.ItemArray.Count, "Dosyalar hazırlanıp açılıyor", true, this);
                    for (int i = 0; i < Data.ItemArray.Count; i++)
                    {
                        if (cancel)
                        {
                            break;
                        }
                        pf.Update(string.Format("{0}/{1} işleniyor", (i + 1), Data.ItemArray.Count));
                        object defaultTemplateObj = ctlTemplatePath.Tag.ToString();
                        object missingObj = Missing.Value;
                        object newTmp = Missing.Value;
                        objDoc = objApp.Documents.Add(ref defaultTemplateObj, ref missingObj, ref newTmp, ref missingObj);
                        wm.BindDocument(objDoc, Data, i);
                    }
                    pf.Done();
                    // Word is kept hidden while the documents are built and shown only once all
                    // rows are bound. It is not quit, so the documents stay open.
                    objApp.Visible = true;
                    objApp.ShowMe();
                }
                else
                {
                    if (ctlAutoPrint.Checked)
                    {
                        objApp.Visible = true;
                        pf.Initialize(1, Data.ItemArray.Count, "Dosyalar hazırlanıp açılıyor", true, this);
                        for (int i = 0; i < Data.ItemArray.Count; i++)
                        {
                            if (cancel)
                            {
                                break;
                            }
                            pf.Update(string.Format("{0}/{1} yazdırılıyor", (i + 1), Data.ItemArray.Count));
                            object defaultTemplateObj = ctlTemplatePath.Tag.ToString();
                            object isVisible = false;
                            object missingObj = Missing.Value;
                            objDoc = objApp.Documents.Add(ref defaultTemplateObj, ref missingObj, ref missingObj, ref isVisible);

                            wm.BindDocument(objDoc, Data, i);
                            objDoc.Activate();
                            // Passing false for Background makes the print run in the foreground,
                            // so the call returns before the next row or the Quit below.
                            objDoc.PrintOut(false);
                        }
                        pf.Done();
                        // The printed documents are discarded without saving.
                        objApp.Quit(SaveChanges: false);
                    }
                }
            }
        }

        private void processcancel(object sender,EventArgs e)
        {
            // Raised by the progress form's Cancel event, which is subscribed in ctlOk_Click.
            cancel = true;
        }

        private void ctlGenerateForm_Click(object sender, EventArgs e)
        {
            if (Data != null)
            {
                // Opens the designer in Word mode with the current data; nothing happens if Data
                // is null.
                TemplateDesigner td = new TemplateDesigner(null,  TemplateType.Word, Data, true);
                td.ShowDialog();
            }
        }

        private void ctlGetDirectory_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                fbd.RootFolder = Environment.SpecialFolder.Desktop;
                fbd.ShowNewFolderButton = true;
                if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ctlFolderPath.Text = fbd.SelectedPath;
                }
            }
        }

        private void ctlPasswordTrustedSecure_Click(object sender, EventArgs e)
        {
            // Whatever this call returns replaces any earlier password and is used by later
            // auto-save runs.
            password = ProtectDocument.ExecuteProtectDocument(TemplateType.Word);
        }
    }
}
