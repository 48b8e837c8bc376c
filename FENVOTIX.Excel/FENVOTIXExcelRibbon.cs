/*
 * Handles the ribbon events of the Excel add-in: the template gallery, bulk mail, barcode labels,
 * Word integration, document protection and cash flow analysis. Handlers keep no state of their
 * own between clicks; each one builds fresh IxvaRo manager or form objects, most of them bound to
 * the host Globals.ExcelAddIn.Application. Gallery Click handlers branch on the Tag of the
 * selected drop-down item, while ButtonClick handlers branch on the Id of the extra button
 * pressed. The data-driven tools first ask SelectExcelDataForm for data and do nothing further
 * when it returns null.
 */
using Microsoft.Office.Tools.Ribbon;
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using FENVOTIX.Excel.Properties;
using Microsoft.Office.Interop.Excel;
using IxvaRo;
using IxvaRo.Forms.CashFlow;
using IxvaRo.DataManagement.Cacheflow;
using IxvaRo.Cacheflow;


namespace FENVOTIX.Excel
{
    public partial class FENVOTIXExcelRibbon
    {
        private void FENVOTIXRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }



        private void gallery1_Click(object sender, RibbonControlEventArgs e)
        {
            // Clicking the gallery itself, rather than one of its items, leaves SelectedItem null,
            // so this guard skips the open.
            if (gallery1.SelectedItem != null)
            {
                // The item's Tag is passed to OpenTemplate as the template to open, so every item
                // loaded into the gallery must carry a non-null Tag.
                OpenTemplate(gallery1.SelectedItem.Tag.ToString());
            }
        }


        private void gallery1_ItemsLoading(object sender, RibbonControlEventArgs e)
        {
            // Items are loaded only while the gallery is empty, so later openings keep the current
            // list. After the first load, OpenTemplate is what rebuilds the list.
            if (gallery1.Items.Count == 0)
            {
                IxvaRo.TemplateManagement.TemplateManager templateManager =
                    new IxvaRo.TemplateManagement.TemplateManager(IxvaRo.TemplateManagement.TemplateType.Excel, "");
                templateManager.RefreshGalleryItems(this.gallery1);


            }
        }

        private void gallery1_ButtonClick(object sender, RibbonControlEventArgs e)
        {
            // Id is compared against the strings that the designer also uses as the Names of the
            // gallery's three buttons. An Id matching none of them does nothing.
            if (e.Control.Id == "ctlShowAllTemplates")
            {
                IxvaRo.Forms.TemplateBrowserForm templateBrowserForm = IxvaRo.Forms.TemplateBrowserForm.Create(
                    IxvaRo.TemplateManagement.TemplateType.Excel, "");
                // An empty or null result from the browser means no template was chosen, so
                // nothing is opened.
                string sReturnedTemplate = templateBrowserForm.Execute();
                if (!String.IsNullOrEmpty(sReturnedTemplate))
                {
                    this.OpenTemplate(sReturnedTemplate);
                }
            }
            else
            {
                if (e.Control.Id == "ctlUpdateTemplates")
                {
                    Util.UpdateTemplates(IxvaRo.TemplateManagement.TemplateType.Excel);
                }
                else
                {
                    if (e.Control.Id == "ctlTemplateLibraryPreference")
                    {
                        // The lookup needs the form to hold a top-level TabControl named
                        // ctlTabControl. Index 0 opens that control on its first tab, which the
                        // cash flow options button does not do.
                        using (IxvaRo.Forms.PreferenceForm preferenceForm = new IxvaRo.Forms.PreferenceForm(IxvaRo.TemplateManagement.TemplateType.Excel))
                        {
                            ((TabControl)(preferenceForm.Controls["ctlTabControl"])).SelectedIndex = 0;
                            preferenceForm.ShowDialog();
                        }
                    }
                }
            }
        }

        private void OpenTemplate(string template)
        {
            // The template is added to the recently used list before the refresh, so the gallery
            // already shows it when the workbook is created from it.
            IxvaRo.TemplateManagement.TemplateManager templateManager = new IxvaRo.TemplateManagement.TemplateManager(IxvaRo.TemplateManagement.TemplateType.Excel, "");
            templateManager.AddToRecentlyUsedList(template);
            templateManager.RefreshGalleryItems(this.gallery1);
            IxvaRo.ExcelManager excelManager = new IxvaRo.ExcelManager(Globals.ExcelAddIn.Application);
            excelManager.CreateExcelWorkbook(template);
        }

        private void ctlAboutButton_Click(object sender, RibbonControlEventArgs e)
        {
            using (IxvaRo.Forms.About aboutForm = new IxvaRo.Forms.About())
            {
                aboutForm.ShowDialog();
            }
        }

        private void ctlPreferenceButton_Click(object sender, RibbonControlEventArgs e)
        {
            using (IxvaRo.Forms.PreferenceForm preferenceForm = new IxvaRo.Forms.PreferenceForm(IxvaRo.TemplateManagement.TemplateType.Excel))
            {
                preferenceForm.ShowDialog();
            }
        }

        private void ctlVersionControl_Click(object sender, RibbonControlEventArgs e)
        {
            Util.UpdateAddin();
        }

        private void ctlSupport_Click(object sender, RibbonControlEventArgs e)
        {
            IxvaRo.Util.GoToSupport();
        }

        private void button1_Click(object sender, RibbonControlEventArgs e)
        {
            IxvaRo.Util.OpenDocumentation();
        }

        private void ctlWordEntegration_Click(object sender, RibbonControlEventArgs e)
        {
            // Data is requested before the selected item is checked, so both Word tools share one
            // selection step. When it returns null, neither form opens.
            IxvaRo.ExcelManager excelManager = new IxvaRo.ExcelManager(Globals.ExcelAddIn.Application);
            IxvaRo.DataManagement.AbstractData data =
                IxvaRo.Forms.SelectExcelDataForm.Execute(excelManager, null);

            // The Tag strings compared here and below are those set on the two drop-down items in
            // the designer.
            if ((string)ctlWordEntegration.SelectedItem.Tag == "ctlWordBinding" && data != null)
            {
                using (IxvaRo.Forms.BindWordTemplateForm bindWordTemplateForm = new IxvaRo.Forms.BindWordTemplateForm(data))
                {
                    bindWordTemplateForm.ShowDialog();
                }
            }

            if ((string)ctlWordEntegration.SelectedItem.Tag == "ctlCreateWordForm" && data != null)
            {
                using (IxvaRo.Forms.TemplateDesigner templateDesigner =
                    new IxvaRo.Forms.TemplateDesigner(null, IxvaRo.TemplateManagement.TemplateType.Excel, data))
                {
                    templateDesigner.ShowDialog();
                }
            }
        }

        private void ctlEMail_Click(object sender, RibbonControlEventArgs e)
        {
            IxvaRo.ExcelManager excelManager = new IxvaRo.ExcelManager(Globals.ExcelAddIn.Application);
            IxvaRo.DataManagement.AbstractData data =
                IxvaRo.Forms.SelectExcelDataForm.Execute(excelManager, null);

            // Nothing opens unless data was returned by the selection form.
            if (data != null)
            {
                IxvaRo.Forms.eMailForm form = new IxvaRo.Forms.eMailForm();
                form.Execute(data, IxvaRo.TemplateManagement.TemplateType.Excel);
            }
        }

        private void ctlEnvlope_Click(object sender, RibbonControlEventArgs e)
        {
            IxvaRo.ExcelManager excelManager = new IxvaRo.ExcelManager(Globals.ExcelAddIn.Application);
            IxvaRo.DataManagement.AbstractData data =
                IxvaRo.Forms.SelectExcelDataForm.Execute(excelManager, null);

            // Labels are printed from the selected data only when the selection form returns
            // something.
            if (data != null)
            {
                IxvaRo.Forms.LabelForm form = new IxvaRo.Forms.LabelForm();
                form.Execute(data);
            }
        }

        private void ctlSecureDocumentBtn_Click(object sender, RibbonControlEventArgs e)
        {
            // The Tag decides the action: ctlSecureDocument sets a password and
            // ctlRemovePersonalInfo strips document information.
            if ((string)ctlSecureDocumentBtn.SelectedItem.Tag == "ctlSecureDocument")
            {
                string password = IxvaRo.Forms.ProtectDocument.ExecuteProtectDocument(IxvaRo.TemplateManagement.TemplateType.Excel);
                if (!String.IsNullOrEmpty(password))
                {
                    // Setting Workbook.Password takes effect on the next save of the active
                    // workbook. The user is then offered an immediate save.
                    Globals.ExcelAddIn.Application.ActiveWorkbook.Password = password;
                    if (IxvaRo.Util.Confirm("Dokümanı kaydetmek istiyor musunuz ?"))
                    {
                        Globals.ExcelAddIn.Application.ActiveWorkbook.Save();
                    }
                }
            }
            else if ((string)ctlSecureDocumentBtn.SelectedItem.Tag == "ctlRemovePersonalInfo")
            {
                // The document information panel is shown before the prompt is displayed, so it
                // stays open whatever the user answers.
                Globals.ExcelAddIn.Application.DisplayDocumentInformationPanel = true;
                // Of the three choices, only Yes removes anything. No and Cancel both leave the
                // workbook unchanged.
                if (MessageBox.Show("Doküman başlık ve kişisel bilgiler temizlemek istiyor musunuz ?", "Onayla",
                    MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    // xlRDIAll asks Excel to strip every kind of document information in one call.
                    Globals.ExcelAddIn.Application.ActiveWorkbook.RemoveDocumentInformation(XlRemoveDocInfoType.xlRDIAll);
                    MessageBox.Show("Doküman başlık ve kişisel bilgiler temizlendi. Dokümanı kaydettikten sonra güvenle başkalarıyla paylaşabilirsiniz.");
                }
            }
        }

        private void ctlOpenSecuredDocument_Click(object sender, RibbonControlEventArgs e)
        {
            // This handler is wired only to ctlOpenSecuredDocument, so the Id check always holds
            // here.
            if (e.Control.Id == "ctlOpenSecuredDocument")
            {
                IxvaRo.Forms.OpenProtectedDocument.OpenProtectDocumentResult result = IxvaRo.Forms.OpenProtectedDocument.ExecuteOpenProtectDocument(IxvaRo.TemplateManagement.TemplateType.Excel);
                // A null result means no document or password was supplied, so nothing is opened.
                if (result != null)
                {
                    IxvaRo.ExcelManager excelManager = new IxvaRo.ExcelManager(Globals.ExcelAddIn.Application);
                    // The path and password come from the dialog's result and are handed to the
                    // host application to open the workbook.
                    excelManager.OpenDocument(result.DocumentPath, result.DocPwd);
                }
            }
        }

        private void button2_Click(object sender, RibbonControlEventArgs e)
        {

        }

        private void ctlcashflowGallery_Click(object sender, RibbonControlEventArgs e)
        {
     
            // Dispatch runs on the selected item's Tag. A Tag matching none of the three known
            // values falls through to the final else.
            if ((string)ctlcashflowGallery.SelectedItem.Tag == "ctlCashData")
            {
                MainCashflowForm mainCashflowForm = new MainCashflowForm();
                mainCashflowForm.Execute(Globals.ExcelAddIn.Application);
            }
            else if((string)ctlcashflowGallery.SelectedItem.Tag == "ctlCashAnalyse")
            {
                // When CheckIfCreateSampleData returns true, this handler does nothing more.
                // Otherwise the analysis is built only if any of the three tables holds rows.
                CacheflowDs ds = DataLayer.LoadCacheflowData();
                if (MainCashflowForm.CheckIfCreateSampleData(ds))
                {

                }
                else
                {
                    // Only Hareket's view is exported. For example, with Ana_Hesap = 0, Hesap = 2
                    // and Hareket = 0, the check passes and the analysis is built from an empty
                    // view; if all three are 0, nothing is built.
                    if (ds.Ana_Hesap.Count > 0 || ds.Hesap.Count > 0 || ds.Hareket.Count > 0)
                    {
                        // The analysis is built in a new, separate Excel instance rather than in
                        // the host workbook.
                        Microsoft.Office.Interop.Excel.Application excelApp = new global::Microsoft.Office.Interop.Excel.ApplicationClass();
                        ExcelExporter excelExporter = new ExcelExporter(excelApp, ExportType.CacheflowAnalysis);
                        try
                        {
                            excelExporter.CreateAnalyse(ds.Hareket.DefaultView);
                        }
                        finally
                        {
                            // Making the instance visible in finally shows it even when
                            // CreateAnalyse throws. The exception still propagates to the caller.
                            excelApp.Visible = true;
                        }
                    }
                }

            }
            else if ((string)ctlcashflowGallery.SelectedItem.Tag == "ctlRefresh")
            {
                bool isAnalysis = false;
                try
                {
                    // Indexing Sheets by a name the workbook lacks throws, so this lookup checks
                    // that the active workbook is a cash flow analysis workbook. Only that failure
                    // goes to the catch, which offers to build a new analysis; a failure below is
                    // the refresh's own and is passed on.
                    object sheet = Globals.ExcelAddIn.Application.ActiveWorkbook.Sheets[ExcelExporter.DataSheetName];
                    // This flag is set only after the sheet lookup succeeds, and the catch filter
                    // reads it.
                    isAnalysis = true;

                    CacheflowDs ds = DataLayer.LoadCacheflowData();
                    if (ds.Ana_Hesap.Count > 0 || ds.Hesap.Count > 0 || ds.Hareket.Count > 0)
                    {
                        // A refresh writes a SimpleAnalysis through the host application into the
                        // open workbook, not into a new instance.
                        ExcelExporter excelExporter = new ExcelExporter(Globals.ExcelAddIn.Application, ExportType.SimpleAnalysis);
                        excelExporter.CreateAnalyse(ds.Hareket.DefaultView);
                    }
                }
                catch (Exception) when (!isAnalysis)
                {
                    // This fallback repeats the ctlCashAnalyse branch, building a new analysis in
                    // a separate, visible Excel instance.
                    if (IxvaRo.Util.Confirm("Mevcut çalışma dosyası nakit akış analiz ortamına benzemiyor. Yeni bir analiz ortamı oluşturmak ister misiniz ?"))
                    {
                        CacheflowDs ds = DataLayer.LoadCacheflowData();
                        if (MainCashflowForm.CheckIfCreateSampleData(ds))
                        {

                        }
                        else
                        {
                            if (ds.Ana_Hesap.Count > 0 || ds.Hesap.Count > 0 || ds.Hareket.Count > 0)
                            {
                                Microsoft.Office.Interop.Excel.Application excelApp = new global::Microsoft.Office.Interop.Excel.ApplicationClass();
                                ExcelExporter excelExporter = new ExcelExporter(excelApp, ExportType.CacheflowAnalysis);
                                try
                                {
                                    excelExporter.CreateAnalyse(ds.Hareket.DefaultView);
                                }
                                finally
                                {
                                    excelApp.Visible = true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // This branch builds a SimpleAnalysis in the host application without the sheet
                // check that the ctlRefresh branch performs first.
                CacheflowDs ds = DataLayer.LoadCacheflowData();
                if (MainCashflowForm.CheckIfCreateSampleData(ds))
                {

                }
                else
                {
                    if (ds.Ana_Hesap.Count > 0 || ds.Hesap.Count > 0 || ds.Hareket.Count > 0)
                    {
                        ExcelExporter excelExporter = new ExcelExporter(Globals.ExcelAddIn.Application, ExportType.SimpleAnalysis);
                        excelExporter.CreateAnalyse(ds.Hareket.DefaultView);
                    }
                }
            }
        }

        private void ctlcashflowGallery_ItemsLoading(object sender, RibbonControlEventArgs e)
        {
            // Single throws InvalidOperationException unless exactly one item is tagged
            // ctlRefresh. The designer adds exactly one such item.
            RibbonDropDownItem refreshRibbonDropDownItem = this.ctlcashflowGallery.Items.Single(p => (string)p.Tag == "ctlRefresh");
        }

        private void ctlcashflowGallery_ButtonClick(object sender, RibbonControlEventArgs e)
        {
            // Cash flow options open the same PreferenceForm as the template library settings, but
            // here no tab is preselected.
            if (e.Control.Id == "ctlCashflowOptions")
            {
                using (IxvaRo.Forms.PreferenceForm preferenceForm = new IxvaRo.Forms.PreferenceForm(IxvaRo.TemplateManagement.TemplateType.Excel))
                {
                    preferenceForm.ShowDialog();
                }
            }
        }
    }
}
