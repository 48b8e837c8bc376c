namespace FENVOTIX.Excel
{
    partial class FENVOTIXExcelRibbon : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public FENVOTIXExcelRibbon()
            : base()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components;

        internal Microsoft.Office.Tools.Ribbon.RibbonTab FENVOTIXExcelRibbonTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery gallery1;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlShowAllTemplates;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlUpdateTemplates;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlTemplateLibraryPreference;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlVersionControl;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlSupport;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlPreferenceButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlAboutButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ctlWordEntegration;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlEMail;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlEnvlope;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ctlSecureDocumentBtn;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlOpenSecuredDocument;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group3;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ctlcashflowGallery;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlCashflowOptions;


        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl2 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl3 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl4 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl8 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl9 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl10 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FENVOTIXExcelRibbon));
            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItemImpl12 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            this.FENVOTIXExcelRibbonTab = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.gallery1 = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.ctlShowAllTemplates = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlUpdateTemplates = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlTemplateLibraryPreference = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group3 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.ctlEMail = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlcashflowGallery = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.ctlEnvlope = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group2 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.ctlWordEntegration = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.ctlSecureDocumentBtn = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.ctlOpenSecuredDocument = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.group4 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.ctlVersionControl = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlSupport = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlPreferenceButton = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.button1 = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlAboutButton = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlCashflowOptions = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.FENVOTIXExcelRibbonTab.SuspendLayout();
            this.group1.SuspendLayout();
            this.group3.SuspendLayout();
            this.group2.SuspendLayout();
            this.group4.SuspendLayout();
            this.SuspendLayout();
            // 
            // FENVOTIXExcelRibbonTab
            // 
            this.FENVOTIXExcelRibbonTab.Groups.Add(this.group1);
            this.FENVOTIXExcelRibbonTab.Groups.Add(this.group3);
            this.FENVOTIXExcelRibbonTab.Groups.Add(this.group2);
            this.FENVOTIXExcelRibbonTab.Groups.Add(this.group4);
            this.FENVOTIXExcelRibbonTab.Label = "Kurumsal Ofis Paketi";
            this.FENVOTIXExcelRibbonTab.Name = "FENVOTIXExcelRibbonTab";
            // 
            // group1
            // 
            this.group1.Items.Add(this.gallery1);
            this.group1.Label = "Şablon İşlemleri";
            this.group1.Name = "group1";
            // 
            // gallery1
            // 
            this.gallery1.Buttons.Add(this.ctlShowAllTemplates);
            this.gallery1.Buttons.Add(this.ctlUpdateTemplates);
            this.gallery1.Buttons.Add(this.ctlTemplateLibraryPreference);
            this.gallery1.ColumnCount = 3;
            this.gallery1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.gallery1.Image = global::FENVOTIX.Excel.Properties.Resources.bookmark;
            this.gallery1.ItemImageSize = new System.Drawing.Size(16, 16);
            this.gallery1.Label = "Şablon Galerisi";
            this.gallery1.Name = "gallery1";
            this.gallery1.RowCount = 5;
            this.gallery1.ShowImage = true;
            this.gallery1.ButtonClick += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.gallery1_ButtonClick);
            this.gallery1.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.gallery1_Click);
            this.gallery1.ItemsLoading += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.gallery1_ItemsLoading);
            // 
            // ctlShowAllTemplates
            // 
            this.ctlShowAllTemplates.Label = "Şablonlara Gözat ...";
            this.ctlShowAllTemplates.Name = "ctlShowAllTemplates";
            this.ctlShowAllTemplates.ScreenTip = "Şablonlara Gözat";
            this.ctlShowAllTemplates.SuperTip = "Şablon kütüphanesini görüntüler ve istediğiniz şablonu seçmenizi sağlar.";
            // 
            // ctlUpdateTemplates
            // 
            this.ctlUpdateTemplates.Label = "Şablon Güncelleme Hizmeti ...";
            this.ctlUpdateTemplates.Name = "ctlUpdateTemplates";
            this.ctlUpdateTemplates.ScreenTip = "Şablon Güncelleme Hizmeti";
            this.ctlUpdateTemplates.SuperTip = "Yeni şablonları yükler ve eskileri mevcut ise yenileri ile değiştirir.";
            // 
            // ctlTemplateLibraryPreference
            // 
            this.ctlTemplateLibraryPreference.Label = "Şablon Kütüphanesi Ayarları";
            this.ctlTemplateLibraryPreference.Name = "ctlTemplateLibraryPreference";
            // 
            // group3
            // 
            this.group3.Items.Add(this.ctlEMail);
            this.group3.Items.Add(this.ctlcashflowGallery);
            this.group3.Items.Add(this.ctlEnvlope);
            this.group3.Label = "Uygulamalar";
            this.group3.Name = "group3";
            // 
            // ctlEMail
            // 
            this.ctlEMail.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlEMail.Image = global::FENVOTIX.Excel.Properties.Resources.email;
            this.ctlEMail.Label = "Toplu e-Posta";
            this.ctlEMail.Name = "ctlEMail";
            this.ctlEMail.ShowImage = true;
            this.ctlEMail.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlEMail_Click);
            // 
            // ctlcashflowGallery
            // 
            this.ctlcashflowGallery.Buttons.Add(this.ctlCashflowOptions);
            this.ctlcashflowGallery.ColumnCount = 1;
            this.ctlcashflowGallery.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlcashflowGallery.Image = global::FENVOTIX.Excel.Properties.Resources.cash;
            ribbonDropDownItemImpl2.Image = global::FENVOTIX.Excel.Properties.Resources.cashflowdatabase;
            ribbonDropDownItemImpl2.Label = "Nakit Akış Bilgilerim";
            ribbonDropDownItemImpl2.Tag = "ctlCashData";
            ribbonDropDownItemImpl3.Image = global::FENVOTIX.Excel.Properties.Resources.cashflowpivot;
            ribbonDropDownItemImpl3.Label = "Yeni Nakit Akış Analiz Ortamı Oluştur";
            ribbonDropDownItemImpl3.Tag = "ctlCashAnalyse";
            ribbonDropDownItemImpl4.Image = global::FENVOTIX.Excel.Properties.Resources.refresh_48x48;
            ribbonDropDownItemImpl4.Label = "Mevcut Analiz Ortamını Güncelle";
            ribbonDropDownItemImpl4.Tag = "ctlRefresh";
            this.ctlcashflowGallery.Items.Add(ribbonDropDownItemImpl2);
            this.ctlcashflowGallery.Items.Add(ribbonDropDownItemImpl3);
            this.ctlcashflowGallery.Items.Add(ribbonDropDownItemImpl4);
            this.ctlcashflowGallery.Label = "Nakit Akış Yönetimi";
            this.ctlcashflowGallery.Name = "ctlcashflowGallery";
            this.ctlcashflowGallery.ShowImage = true;
            this.ctlcashflowGallery.ButtonClick += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlcashflowGallery_ButtonClick);
            this.ctlcashflowGallery.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlcashflowGallery_Click);
            this.ctlcashflowGallery.ItemsLoading += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlcashflowGallery_ItemsLoading);
            // 
            // ctlEnvlope
            // 
            this.ctlEnvlope.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlEnvlope.Image = global::FENVOTIX.Excel.Properties.Resources.envlopes;
            this.ctlEnvlope.Label = "Barkodlu Etiket Basımı";
            this.ctlEnvlope.Name = "ctlEnvlope";
            this.ctlEnvlope.ShowImage = true;
            this.ctlEnvlope.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlEnvlope_Click);
            // 
            // group2
            // 
            this.group2.Items.Add(this.ctlWordEntegration);
            this.group2.Items.Add(this.ctlSecureDocumentBtn);
            this.group2.Label = "Araçlar"; 
            this.group2.Name = "group2";
            // 
            // ctlWordEntegration
            //             
            this.ctlWordEntegration.ColumnCount = 1;
            this.ctlWordEntegration.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlWordEntegration.Image = global::FENVOTIX.Excel.Properties.Resources.worddoc;            
            ribbonDropDownItemImpl8.Image = global::FENVOTIX.Excel.Properties.Resources.wordform;
            ribbonDropDownItemImpl8.Label = "Word Formu Oluştur";
            ribbonDropDownItemImpl8.Tag = "ctlCreateWordForm";            
            ribbonDropDownItemImpl9.Image = global::FENVOTIX.Excel.Properties.Resources.binddoc;
            ribbonDropDownItemImpl9.Label = "Word Şablonuna Veri Aktar";
            ribbonDropDownItemImpl9.Tag = "ctlWordBinding";
            this.ctlWordEntegration.Items.Add(ribbonDropDownItemImpl8);
            this.ctlWordEntegration.Items.Add(ribbonDropDownItemImpl9);            
            this.ctlWordEntegration.Label = "Doküman Entegrasyonu";
            this.ctlWordEntegration.Name = "ctlWordEntegration";
            this.ctlWordEntegration.ShowImage = true;
            this.ctlWordEntegration.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlWordEntegration_Click);
            // 
            // ctlSecureDocumentBtn
            // 
            this.ctlSecureDocumentBtn.Buttons.Add(this.ctlOpenSecuredDocument);
            this.ctlSecureDocumentBtn.ColumnCount = 1;
            this.ctlSecureDocumentBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlSecureDocumentBtn.Image = global::FENVOTIX.Excel.Properties.Resources.encrypted;            
            ribbonDropDownItemImpl10.Image = global::FENVOTIX.Excel.Properties.Resources.pws;
            ribbonDropDownItemImpl10.Label = "Güvenli Doküman Şifreleme";
            ribbonDropDownItemImpl10.ScreenTip = "Güvenli Doküman Şifreleme";
            ribbonDropDownItemImpl10.SuperTip = resources.GetString("ribbonDropDownItem6.SuperTip");
            ribbonDropDownItemImpl10.Tag = "ctlSecureDocument";
            ribbonDropDownItemImpl12.Image = global::FENVOTIX.Excel.Properties.Resources.script_delete_32x32;
            ribbonDropDownItemImpl12.Label = "Kişisel Bilgileri Temizle";
            ribbonDropDownItemImpl12.ScreenTip = "Kişisel Bilgileri Temizle";
            ribbonDropDownItemImpl12.SuperTip = "Dokümanı oluşturan kullanıcı, doküman düzenleme süresi gibi bilgileri dokümandan kaldırır. Dokümanı başkalarıyla paylaşmadan önce çalıştırılması önerilir. ";
            ribbonDropDownItemImpl12.Tag = "ctlRemovePersonalInfo";
            this.ctlSecureDocumentBtn.Items.Add(ribbonDropDownItemImpl10);
            this.ctlSecureDocumentBtn.Items.Add(ribbonDropDownItemImpl12);
            this.ctlSecureDocumentBtn.Label = "Koruma";
            this.ctlSecureDocumentBtn.Name = "ctlSecureDocumentBtn";
            this.ctlSecureDocumentBtn.ShowImage = true;
            this.ctlSecureDocumentBtn.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlSecureDocumentBtn_Click);
            // 
            // ctlOpenSecuredDocument
            // 
            this.ctlOpenSecuredDocument.Image = global::FENVOTIX.Excel.Properties.Resources.lock_open;
            this.ctlOpenSecuredDocument.Label = "Güvenli Şifrelenmiş Dokümanı Aç ...";
            this.ctlOpenSecuredDocument.Name = "ctlOpenSecuredDocument";
            this.ctlOpenSecuredDocument.ScreenTip = "Güvenli Şifrelenmiş Dokümanı Aç ...";
            this.ctlOpenSecuredDocument.ShowImage = true;
            this.ctlOpenSecuredDocument.SuperTip = "Güvenli şifrelenmiş (anahtar dosyası kullanılarak) dokümanı açar. Dokümanın açıl" +
                "abilmesi için anahtar dosyası oluşturulurken belirlenen şifrenin ve anahtar dos" +
                "yasının erişilebilir olması gereklidir.";
            this.ctlOpenSecuredDocument.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlOpenSecuredDocument_Click);
            // 
            // group4
            // 
            this.group4.Items.Add(this.ctlVersionControl);
            this.group4.Items.Add(this.ctlSupport);
            this.group4.Items.Add(this.ctlPreferenceButton);
            this.group4.Items.Add(this.button1);
            this.group4.Items.Add(this.ctlAboutButton);
            this.group4.Label = "Yardım ve Destek";
            this.group4.Name = "group4";
            // 
            // ctlVersionControl
            // 
            this.ctlVersionControl.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlVersionControl.Image = global::FENVOTIX.Excel.Properties.Resources.Globe;
            this.ctlVersionControl.Label = "Sürüm Güncelle";
            this.ctlVersionControl.Name = "ctlVersionControl";
            this.ctlVersionControl.ShowImage = true;
            this.ctlVersionControl.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlVersionControl_Click);
            // 
            // ctlSupport
            // 
            this.ctlSupport.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlSupport.Image = global::FENVOTIX.Excel.Properties.Resources.guard;
            this.ctlSupport.Label = "Destek ve Hata Bildirimi";
            this.ctlSupport.Name = "ctlSupport";
            this.ctlSupport.ShowImage = true;
            this.ctlSupport.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlSupport_Click);
            // 
            // ctlPreferenceButton
            // 
            this.ctlPreferenceButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlPreferenceButton.Image = global::FENVOTIX.Excel.Properties.Resources.Settings;
            this.ctlPreferenceButton.Label = "Tanımlar";
            this.ctlPreferenceButton.Name = "ctlPreferenceButton";
            this.ctlPreferenceButton.ShowImage = true;
            this.ctlPreferenceButton.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlPreferenceButton_Click);
            // 
            // button1
            // 
            this.button1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button1.Image = global::FENVOTIX.Excel.Properties.Resources.Help_Circle_Blue;
            this.button1.Label = "Kullanıcı Kılavuzu";
            this.button1.Name = "button1";
            this.button1.ShowImage = true;
            this.button1.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.button1_Click);
            // 
            // ctlAboutButton
            // 
            this.ctlAboutButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlAboutButton.Image = global::FENVOTIX.Excel.Properties.Resources.Info_Box_Blue;
            this.ctlAboutButton.Label = "Hakkında";
            this.ctlAboutButton.Name = "ctlAboutButton";
            this.ctlAboutButton.ShowImage = true;
            this.ctlAboutButton.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlAboutButton_Click);
            // 
            // ctlCashflowOptions
            // 
            this.ctlCashflowOptions.Label = "Nakit Akış Tanımları ...";
            this.ctlCashflowOptions.Name = "ctlCashflowOptions";
            // 
            // FENVOTIXExcelRibbon
            // 
            this.Name = "FENVOTIXExcelRibbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.FENVOTIXExcelRibbonTab);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.FENVOTIXRibbon_Load);
            this.FENVOTIXExcelRibbonTab.ResumeLayout(false);
            this.FENVOTIXExcelRibbonTab.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group3.ResumeLayout(false);
            this.group3.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
