/*
 * Handles the events for the Word ribbon whose controls are built in the designer partial. Most
 * handlers get the Word application from Globals.AutoComplateAddIn.Application and pass the active
 * document or selection to IxvaRo helpers such as WordManager, TemplateManager, BarcodeManager and
 * SharePointManager. Gallery handlers pick a branch by comparing e.Control.Id, or the selected
 * item's Tag, with the Name and Tag strings set in the designer, so renaming those strings there
 * silently disables a branch. The template gallery shares its item list between lazy loading and
 * OpenTemplate, which refreshes it after each open.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

using IxvaRo;
using IxvaRo.Forms;
using IxvaRo.AutoComplete;
using IxvaRo.TemplateManagement;

using FENVOTIX.Forms;

using Microsoft.Office.Tools.Ribbon;
using IxvaRo.PreferenceManagement;

using Microsoft.Office.Interop.Word;
using IxvaRo.BarcodeManagement;

namespace FENVOTIX
{
    public partial class FENVOTIXRibbonWord
    {
        /// <summary>
        /// Left empty, but InitializeComponent subscribes it to Load, so deleting it also means
        /// removing that subscription.
        /// </summary>
        private void FENVOTIXRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }

        /// <summary>
        /// Stops early if the active document has no content controls or no attached template.
        /// Otherwise it works out a template name relative to the configured DefaultTemplatePath
        /// and opens the autocomplete form with that template's saved data and the controls.
        /// </summary>
        private void ctlAutoComplete_Click(object sender, RibbonControlEventArgs e)
        {
            WordManager w = new WordManager(Globals.AutoComplateAddIn.Application);
            List<ContentControl> ccs = w.GetContentControlsFromDoc(Globals.AutoComplateAddIn.Application.ActiveDocument, false);

            if (ccs.Count < 1)
            {
                MessageBox.Show("Şablon doldurualacak alan içermiyor", "Uyarı");
                return;
            }

            // Casting a null AttachedTemplate gives null rather than throwing, so the check below
            // is reached.
            Microsoft.Office.Interop.Word.Template t =  (Microsoft.Office.Interop.Word.Template)Globals.AutoComplateAddIn.Application.ActiveDocument.AttachedTemplate;

            if (t == null)
            {
                MessageBox.Show("Doldurmak için bir şablon dosyası açınız", "Uyarı");
                return;
            }

            string templateName = string.Empty;
            // If this setting is empty, templateName stays empty and GetData is called with an
            // empty string.
            string templatePath = PreferenceManager.ReadKey("DefaultTemplatePath", TemplateType.Word);

            if (!string.IsNullOrEmpty(templatePath))
            {
                // Example: with path C:\T and FullName C:\T\Sub\a.dotx, Replace leaves \Sub\a.dotx
                // and TrimStart gives Sub\a.dotx. For a template outside the path, or a path
                // differing only in letter case, Replace changes nothing, the result stays rooted,
                // and only a.dotx is kept.
                templateName = t.FullName.Replace(templatePath, string.Empty)
                    .TrimStart('\\');

                if (Path.IsPathRooted(templateName))
                {
                    templateName = Path.GetFileName(templateName);
                }
            }

            AutoCompleteManageForm frmAuto = new AutoCompleteManageForm(AutoComplateManager.GetData(templateName), ccs);
            frmAuto.ShowDialog();
        }

        private void gallery1_ItemsLoading(object sender, RibbonControlEventArgs e)
        {
            // Items are built only while the gallery is empty, so later openings reuse the list;
            // OpenTemplate refreshes it explicitly instead.
            if (gallery1.Items.Count == 0)
            {
                TemplateManager tm = new TemplateManager(TemplateType.Word, "");
                tm.RefreshGalleryItems(gallery1);
            }
        }

        private void gallery1_ButtonClick(object sender, RibbonControlEventArgs e)
        {
            // Ids match the Name values given to the gallery's three buttons in the designer.
            if (e.Control.Id == "ctlShowAllTemplates")
            {
                TemplateBrowserForm templateBrowser = TemplateBrowserForm.Create(TemplateType.Word, "");
                string result = templateBrowser.Execute();

                if (!string.IsNullOrEmpty(result))
                {
                    OpenTemplate(result);
                }

            }
            else if (e.Control.Id == "ctlUpdateTemplates")
            {
                Util.UpdateTemplates(TemplateType.Word);
            }
            else if (e.Control.Id == "ctlTemplateLibraryPreference")
            {
                PreferenceForm frmPreference = new PreferenceForm(TemplateType.Word);
                // The preference form must have a direct child named ctlTabControl; otherwise the
                // indexer returns null and setting SelectedIndex throws.
                TabControl c = (TabControl)frmPreference.Controls["ctlTabControl"];
                c.SelectedIndex = 0;
                frmPreference.ShowDialog();
            }
        }

        /// <summary>
        /// Records the template as recently used and refreshes gallery1 before creating the
        /// document, so the gallery already lists it.
        /// </summary>
        private void OpenTemplate(string template)
        {
            TemplateManager templateManager = new TemplateManager(TemplateType.Word, "");
            templateManager.AddToRecentlyUsedList(template);
            templateManager.RefreshGalleryItems(gallery1);

            WordManager w = new WordManager(Globals.AutoComplateAddIn.Application);
            w.CreateWordDocument(template);
        }

        private void gallery1_Click(object sender, RibbonControlEventArgs e)
        {
            if (gallery1.SelectedItem != null)
            {
                // The item's Tag is passed on as the template to open.
                OpenTemplate(gallery1.SelectedItem.Tag.ToString());
            }
        }

        private void ctlAboutButton_Click(object sender, RibbonControlEventArgs e)
        {
            IxvaRo.Forms.About frmAbout = new IxvaRo.Forms.About();
            frmAbout.ShowDialog();
        }

        private void ctlPreferenceButton_Click(object sender, RibbonControlEventArgs e)
        {
            PreferenceForm preference = new PreferenceForm(TemplateType.Word);
            preference.ShowDialog();
        }

        private void ctlVersionControl_Click(object sender, RibbonControlEventArgs e)
        {
            Util.UpdateAddin();
        }

        private void ctlSupport_Click(object sender, RibbonControlEventArgs e)
        {
            Util.GoToSupport();
        }

        private void ctlCreateBarcode_Click(object sender, RibbonControlEventArgs e)
        {
            // Splits the trimmed selection text into one barcode value per paragraph; an empty
            // selection yields no values and only a warning.
            List<string> texts = GetBarcodeValues(Globals.AutoComplateAddIn.Application.Selection.Text.Trim());

            if (texts.Count < 1)
            {
                MessageBox.Show("Seçili barkod içeriği bulunamadı\nOluşturmak istediğiniz barkod içeriğini döküman üzerinde seçiniz","Uyarı");
                return;
            }

            IxvaRo.Forms.BarcodeSettingsForm b = new IxvaRo.Forms.BarcodeSettingsForm();

            // Execute returning true means the settings were accepted; the barcode images then go
            // into a new visible document, not the current one.
            if (b.Execute())
            {
                List<KeyValuePair<string, System.Drawing.Image>> barcodeImages = IxvaRo.BarcodeManagement.BarcodeManager.GetBarcodes(b.Settings, texts);
                object visible = true;
                object missing = Missing.Value;
                Microsoft.Office.Interop.Word.Document doc = Globals.AutoComplateAddIn.Application.Documents.Add(ref missing, ref missing, ref missing, ref visible);
                IxvaRo.BarcodeManagement.BarcodeManager.ShowBarcodesInDocument(barcodeImages, doc);
            }
        }

        /// <summary>
        /// Word marks table cell ends with \a, so those are removed first. Example: "1\r\a2\r\a"
        /// becomes "1\r2\r", which splits to ["1", "2"]. Empty pieces between consecutive \r are
        /// dropped, but whitespace-only lines are kept.
        /// </summary>
        private List<string> GetBarcodeValues(string text)
        {
            if (text.Contains("\a"))
            {
                text = text.Replace("\a", string.Empty);
            }

            List<string> results = new List<string>();
            string[] lines = text.Split(new char[] { '\r' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string s in lines)
            {
                results.Add(s);
            }

            return results;
        }

        private void ctlTemplateDesignerButton_Click(object sender, RibbonControlEventArgs e)
        {
            // The designer form runs modally; ResultDocument is read only after it closes and is
            // activated only when non-null.
            IxvaRo.Forms.TemplateDesigner t = new IxvaRo.Forms.TemplateDesigner(Globals.AutoComplateAddIn.Application,TemplateType.Word);
            t.ShowDialog();

            Microsoft.Office.Interop.Word.Document doc = t.ResultDocument;

            if (doc != null)
                doc.Activate();
        }

        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            Util.OpenDocumentation();
        }

        private void ctlSecureDocumentBtn_Click(object sender, RibbonControlEventArgs e)
        {
            // Tag values come from the two dropdown items defined in the designer.
            if ((string)ctlSecureDocumentBtn.SelectedItem.Tag == "ctlSecureDocument")
            {
                string pwd = IxvaRo.Forms.ProtectDocument.ExecuteProtectDocument(TemplateType.Word);

                if (!string.IsNullOrEmpty(pwd))
                {
                    // The password is only set on the open document; the prompt that follows
                    // decides whether it is saved now.
                    Globals.AutoComplateAddIn.Application.ActiveDocument.Password = pwd;

                    if (Util.Confirm("Dokümanı kaydetmek istiyor musunuz ?"))
                    {
                        Globals.AutoComplateAddIn.Application.ActiveDocument.Save();
                    }
                }
            }
            else  if ((string)ctlSecureDocumentBtn.SelectedItem.Tag == "ctlRemovePersonalInfo")
            {
                // The information panel is shown before the question; only Yes removes data, while
                // No and Cancel leave the document unchanged.
                Globals.AutoComplateAddIn.Application.DisplayDocumentInformationPanel = true;

                if (MessageBox.Show("Doküman başlık ve kişisel bilgiler temizlemek istiyor musunuz ?", "Onayla", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    // wdRDIAll removes every kind of document information Word tracks in a single
                    // call.
                    Globals.AutoComplateAddIn.Application.ActiveDocument.RemoveDocumentInformation(WdRemoveDocInfoType.wdRDIAll);
                    MessageBox.Show("Doküman başlık ve kişisel bilgiler temizlendi. Dokümanı kaydettikten sonra güvenle başkalarıyla paylaşabilirsiniz.");
                }
            }
        }

        private void ctlSecureDocumentBtn_ButtonClick(object sender, RibbonControlEventArgs e)
        {
            // Fires for the gallery's own button, which is separate from the two dropdown items
            // handled in Click.
            if (e.Control.Id == "ctlOpenSecuredDocument")
            {
               IxvaRo.Forms.OpenProtectedDocument.OpenProtectDocumentResult result =  IxvaRo.Forms.OpenProtectedDocument.ExecuteOpenProtectDocument(TemplateType.Word);

               // A null result skips opening; otherwise the path and password it returns open the
               // document.
               if (result != null)
               {
                   IxvaRo.WordManager w = new IxvaRo.WordManager(Globals.AutoComplateAddIn.Application);
                   w.OpenWordDocument(result.DocumentPath,result.DocPwd);
               }
            }
        }

        private void button2_Click(object sender, RibbonControlEventArgs e)
        {
          
        }


        private void ctlQucikOps_Click(object sender, RibbonControlEventArgs e)
        {
            // Tag values match the four dropdown items added to ctlQucikOps in the designer.
            if ((string)ctlQucikOps.SelectedItem.Tag == "ctlSaveToSp")
            {
                object oDialogIndex = Type.Missing;
                // Shows Word's own Save As dialog; Type.Missing leaves the default-button argument
                // unset.
                Globals.AutoComplateAddIn.Application.Dialogs[WdWordDialog.wdDialogFileSaveAs].Show(ref oDialogIndex);
                return;
            }
            else if ((string)ctlQucikOps.SelectedItem.Tag == "ctlSpWfs")
            {
                string docFullName = Globals.AutoComplateAddIn.Application.ActiveDocument.FullName;
                IxvaRo.SharePointManagement.SharePointManager spManager = new IxvaRo.SharePointManagement.SharePointManager();
                // A null list means the lookup failed, and ProcessException is shown if set. An
                // empty list means no workflow exists, and a non-empty list opens the tasks form.
                IxvaRo.SharePointManagement.TaskDataList list  = spManager.GetTaskData(docFullName, null);

                if (list != null)
                {
                    if (list.Count > 0)
                    {
                        IxvaRo.Forms.SPTasksForm frmSPTasks = new IxvaRo.Forms.SPTasksForm(list);
                        frmSPTasks.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("Geçerli döküman için iş akışı bulunamadı", "Uyarı");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(spManager.ProcessException))
                    {
                        MessageBox.Show(spManager.ProcessException, "Uyarı");
                    }
                }
            }
            else if ((string)ctlQucikOps.SelectedItem.Tag == "ctlAddContentControl")
            {
                // The selection text is offered as the default title; because it is passed by ref,
                // the user's edit becomes the control's title, tag and content.
                string selectedText = Globals.AutoComplateAddIn.Application.Selection.Range.Text == null ?
                "" : Globals.AutoComplateAddIn.Application.Selection.Range.Text;

                if (IxvaRo.Forms.InputQuery.Execute("Lütfen başlık giriniz", ref selectedText))
                {
                    object Start = Type.Missing;
                    // Wraps the current selection range in a new rich text content control.
                    Microsoft.Office.Interop.Word.ContentControl cc = Globals.AutoComplateAddIn.Application.Selection.Range.ContentControls.Add(WdContentControlType.wdContentControlRichText, ref Start);
                    cc.Title = selectedText;
                    cc.Tag = selectedText;
                    cc.Range.Text = selectedText;
                }
            }
            else if ((string)ctlQucikOps.SelectedItem.Tag == "ctlGetFromExcel")
            {
                // The first control is inserted at the current selection. After each insertion the
                // cursor moves to the end of the document, then one character right, and a
                // paragraph is typed, so each later column name gets its own control on a new
                // final paragraph instead of landing inside the previous one.
                if (ofExcel.ShowDialog() == DialogResult.OK)
                {
                    IxvaRo.ExcelManager excelManager = new IxvaRo.ExcelManager();

                    try
                    {
                        List<string> rangeName = excelManager.RetrieveColumns(ofExcel.FileName);

                        foreach (string s in rangeName)
                        {
                            object Start = Type.Missing;
                            Microsoft.Office.Interop.Word.ContentControl cc = Globals.AutoComplateAddIn.Application.Selection.Range.ContentControls.Add(WdContentControlType.wdContentControlRichText, ref Start);
                            cc.Title = s;
                            cc.Tag = s;
                            cc.Range.Text = s;
                            object unit = Microsoft.Office.Interop.Word.WdUnits.wdStory;
                            object noObj = Type.Missing;
                            object oUnit = Microsoft.Office.Interop.Word.WdUnits.wdCharacter;
                            Globals.AutoComplateAddIn.Application.Selection.EndKey(ref unit, ref noObj);
                            Globals.AutoComplateAddIn.Application.Selection.MoveRight(ref oUnit, ref noObj, ref noObj);
                            Globals.AutoComplateAddIn.Application.Selection.TypeParagraph();
                        }
                    }
                    finally
                    {
                        // Runs even if reading the columns or inserting a control throws.
                        excelManager.Close();
                    }
                }
            }
        }

        private void ctlEMail_Click(object sender, RibbonControlEventArgs e)
        {
            // The form receives the active document at the moment of the click.
            FENVOTIX.Forms.SendSmartEMailForm email = new FENVOTIX.Forms.SendSmartEMailForm();
            email.Execute(Globals.AutoComplateAddIn.Application.ActiveDocument);
        }

        private void button2_Click_1(object sender, RibbonControlEventArgs e)
        {
        }
    }
}
