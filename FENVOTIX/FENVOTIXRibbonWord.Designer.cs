namespace FENVOTIX
{
    partial class FENVOTIXRibbonWord : Microsoft.Office.Tools.Ribbon.OfficeRibbon
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerNonUserCode()]
        public FENVOTIXRibbonWord()
            : base()
        {
            //This call is required by the Component Designer.
            InitializeComponent();
        }

        //Component overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FENVOTIXRibbonWord));
            this.FENVOTIXWordRibbonTab = new Microsoft.Office.Tools.Ribbon.RibbonTab();
            this.AutoCompleteGroup = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.group4 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.group1 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.group2 = new Microsoft.Office.Tools.Ribbon.RibbonGroup();
            this.ofExcel = new System.Windows.Forms.OpenFileDialog();
            this.ctlAutoComplete = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.gallery1 = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.ctlShowAllTemplates = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlUpdateTemplates = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlTemplateLibraryPreference = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlCreateBarcode = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlTemplateDesignerButton = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlSecureDocumentBtn = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.ctlOpenSecuredDocument = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlQucikOps = new Microsoft.Office.Tools.Ribbon.RibbonGallery();
            this.ctlEMail = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlVersionControl = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlSupport = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlPreferenceButton = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.button1 = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.ctlAboutButton = new Microsoft.Office.Tools.Ribbon.RibbonButton();
            this.FENVOTIXWordRibbonTab.SuspendLayout();
            this.AutoCompleteGroup.SuspendLayout();
            this.group4.SuspendLayout();
            this.group1.SuspendLayout();
            this.group2.SuspendLayout();
            this.SuspendLayout();
            // 
            // FENVOTIXWordRibbonTab
            // 
            this.FENVOTIXWordRibbonTab.Groups.Add(this.AutoCompleteGroup);
            this.FENVOTIXWordRibbonTab.Groups.Add(this.group4);
            this.FENVOTIXWordRibbonTab.Groups.Add(this.group1);
            this.FENVOTIXWordRibbonTab.Groups.Add(this.group2);
            this.FENVOTIXWordRibbonTab.Label = "Kurumsal Ofis Paketi";
            this.FENVOTIXWordRibbonTab.Name = "FENVOTIXWordRibbonTab";
            // 
            // AutoCompleteGroup
            // 
            Microsoft.Office.Tools.Ribbon.RibbonDialogLauncher ribbonDialogLauncher1 = new Microsoft.Office.Tools.Ribbon.RibbonDialogLauncher();
            this.AutoCompleteGroup.DialogLauncher = ribbonDialogLauncher1;
            this.AutoCompleteGroup.Items.Add(this.ctlAutoComplete);
            this.AutoCompleteGroup.Items.Add(this.gallery1);
            this.AutoCompleteGroup.Label = "Şablon";
            this.AutoCompleteGroup.Name = "AutoCompleteGroup";
            // 
            // group4
            // 
            this.group4.Items.Add(this.ctlCreateBarcode);
            this.group4.Items.Add(this.ctlTemplateDesignerButton);
            this.group4.Label = "Eklenti";
            this.group4.Name = "group4";
            // 
            // group1
            // 
            this.group1.Items.Add(this.ctlSecureDocumentBtn);
            this.group1.Items.Add(this.ctlQucikOps);
            this.group1.Items.Add(this.ctlEMail);
            this.group1.Label = "Doküman";
            this.group1.Name = "group1";
            // 
            // group2
            // 
            this.group2.Items.Add(this.ctlVersionControl);
            this.group2.Items.Add(this.ctlSupport);
            this.group2.Items.Add(this.ctlPreferenceButton);
            this.group2.Items.Add(this.button1);
            this.group2.Items.Add(this.ctlAboutButton);
            this.group2.Label = "Yardım ve Destek";
            this.group2.Name = "group2";
            // 
            // ofExcel
            // 
            this.ofExcel.FileName = "*.xlsx";
            this.ofExcel.Filter = "Excel Dosyaları|*.xlsx|Tüm Dosyalar|*.*";
            // 
            // ctlAutoComplete
            // 
            this.ctlAutoComplete.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlAutoComplete.Image = global::FENVOTIX.Properties.Resources.button_ok;
            this.ctlAutoComplete.Label = "Otomatik Doldur";
            this.ctlAutoComplete.Name = "ctlAutoComplete";
            this.ctlAutoComplete.ScreenTip = "Otomatik Doldur";
            this.ctlAutoComplete.ShowImage = true;
            this.ctlAutoComplete.SuperTip = "Word şablonunuzda daha önce kullandığınız bilgileri otomatik olarak kaydeder. Bö" +
                "ylece, hızlıca doküman alanlarını doldurmanızı sağlar.";
            this.ctlAutoComplete.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlAutoComplete_Click);
            // 
            // gallery1
            // 
            this.gallery1.Buttons.Add(this.ctlShowAllTemplates);
            this.gallery1.Buttons.Add(this.ctlUpdateTemplates);
            this.gallery1.Buttons.Add(this.ctlTemplateLibraryPreference);
            this.gallery1.ColumnCount = 3;
            this.gallery1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.gallery1.Image = global::FENVOTIX.Properties.Resources.bookmark;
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
            // ctlCreateBarcode
            // 
            this.ctlCreateBarcode.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlCreateBarcode.Image = global::FENVOTIX.Properties.Resources.BarcodeSmall;
            this.ctlCreateBarcode.Label = "Barkod Oluştur";
            this.ctlCreateBarcode.Name = "ctlCreateBarcode";
            this.ctlCreateBarcode.ShowImage = true;
            this.ctlCreateBarcode.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlCreateBarcode_Click);
            // 
            // ctlTemplateDesignerButton
            // 
            this.ctlTemplateDesignerButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlTemplateDesignerButton.Image = global::FENVOTIX.Properties.Resources.Paste;
            this.ctlTemplateDesignerButton.Label = "Form Tasarla";
            this.ctlTemplateDesignerButton.Name = "ctlTemplateDesignerButton";
            this.ctlTemplateDesignerButton.ShowImage = true;
            this.ctlTemplateDesignerButton.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlTemplateDesignerButton_Click);
            // 
            // ctlSecureDocumentBtn
            // 
            this.ctlSecureDocumentBtn.Buttons.Add(this.ctlOpenSecuredDocument);
            this.ctlSecureDocumentBtn.ColumnCount = 1;
            this.ctlSecureDocumentBtn.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlSecureDocumentBtn.Image = global::FENVOTIX.Properties.Resources.encrypted;

            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem1 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            ribbonDropDownItem1.Image = global::FENVOTIX.Properties.Resources.pws;
            ribbonDropDownItem1.Label = "Güvenli Doküman Şifreleme";
            ribbonDropDownItem1.ScreenTip = "Güvenli Doküman Şifreleme";
            ribbonDropDownItem1.SuperTip = resources.GetString("ribbonDropDownItem1.SuperTip");
            ribbonDropDownItem1.Tag = "ctlSecureDocument";

            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem2 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            ribbonDropDownItem2.Image = global::FENVOTIX.Properties.Resources.scriptdelete;
            ribbonDropDownItem2.Label = "Kişisel Bilgileri Temizle";
            ribbonDropDownItem2.ScreenTip = "Kişisel Bilgileri Temizle";
            ribbonDropDownItem2.SuperTip = "Dokümanı oluşturan kullanıcı, doküman düzenleme süresi gibi bilgileri dokümanda" +
    "n kaldırır. Dokümanı başkalarıyla paylaşmadan önce çalıştırılması önerilir. ";
            ribbonDropDownItem2.Tag = "ctlRemovePersonalInfo";

            this.ctlSecureDocumentBtn.Items.Add(ribbonDropDownItem1);
            this.ctlSecureDocumentBtn.Items.Add(ribbonDropDownItem2);
            this.ctlSecureDocumentBtn.Label = "Koruma";
            this.ctlSecureDocumentBtn.Name = "ctlSecureDocumentBtn";
            this.ctlSecureDocumentBtn.ShowImage = true;
            this.ctlSecureDocumentBtn.ButtonClick += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlSecureDocumentBtn_ButtonClick);
            this.ctlSecureDocumentBtn.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlSecureDocumentBtn_Click);
            // 
            // ctlOpenSecuredDocument
            // 
            this.ctlOpenSecuredDocument.Image = global::FENVOTIX.Properties.Resources.lock_open;
            this.ctlOpenSecuredDocument.Label = "Güvenli Şifrelenmiş Dokümanı Aç ...";
            this.ctlOpenSecuredDocument.Name = "ctlOpenSecuredDocument";
            this.ctlOpenSecuredDocument.ScreenTip = "Güvenli Şifrelenmiş Dokümanı Aç ...";
            this.ctlOpenSecuredDocument.ShowImage = true;
            this.ctlOpenSecuredDocument.SuperTip = "Güvenli şifrelenmiş (anahtar dosyası kullanılarak) dokümanı açar. Dokümanın açıl" +
                "abilmesi için anahtar dosyası oluşturulurken belirlenen şifrenin ve anahtar dosy" +
                "asının erişilebilir olması gereklidir.";
            // 
            // ctlQucikOps
            // 
            this.ctlQucikOps.ColumnCount = 2;
            this.ctlQucikOps.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlQucikOps.Image = global::FENVOTIX.Properties.Resources.Quick;
            this.ctlQucikOps.ItemImageSize = new System.Drawing.Size(16, 16);

            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem3 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            ribbonDropDownItem3.Image = global::FENVOTIX.Properties.Resources.floppy_disk1;
            ribbonDropDownItem3.Label = "Sharepoint'e Kaydet";
            ribbonDropDownItem3.Tag = "ctlSaveToSp";

            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem4 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            ribbonDropDownItem4.Image = global::FENVOTIX.Properties.Resources.share1;
            ribbonDropDownItem4.Label = "Microsoft Sharepoint İş Akışları";
            ribbonDropDownItem4.Tag = "ctlSpWfs";

            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem5 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            ribbonDropDownItem5.Image = global::FENVOTIX.Properties.Resources.contentcontrol;
            ribbonDropDownItem5.Label = "İçerik Kontrolü Ekle";
            ribbonDropDownItem5.Tag = "ctlAddContentControl";

            Microsoft.Office.Tools.Ribbon.RibbonDropDownItem ribbonDropDownItem6 = new Microsoft.Office.Tools.Ribbon.RibbonDropDownItem();
            ribbonDropDownItem6.Image = global::FENVOTIX.Properties.Resources.contentcontrol;
            ribbonDropDownItem6.Label = "İçerik Kontrolleri Oluştur ...";
            ribbonDropDownItem6.Tag = "ctlGetFromExcel";

            this.ctlQucikOps.Items.Add(ribbonDropDownItem3);
            this.ctlQucikOps.Items.Add(ribbonDropDownItem4);
            this.ctlQucikOps.Items.Add(ribbonDropDownItem5);
            this.ctlQucikOps.Items.Add(ribbonDropDownItem6);
            this.ctlQucikOps.Label = "Hızlı İşlemler";
            this.ctlQucikOps.Name = "ctlQucikOps";
            this.ctlQucikOps.ShowImage = true;
            this.ctlQucikOps.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlQucikOps_Click);
            // 
            // ctlEMail
            // 
            this.ctlEMail.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlEMail.Image = global::FENVOTIX.Properties.Resources.email;
            this.ctlEMail.Label = "Toplu e-Posta Gönder";
            this.ctlEMail.Name = "ctlEMail";
            this.ctlEMail.ShowImage = true;
            this.ctlEMail.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlEMail_Click);
            // 
            // ctlVersionControl
            // 
            this.ctlVersionControl.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlVersionControl.Image = global::FENVOTIX.Properties.Resources.Globe;
            this.ctlVersionControl.Label = "Sürüm Güncelle";
            this.ctlVersionControl.Name = "ctlVersionControl";
            this.ctlVersionControl.ShowImage = true;
            this.ctlVersionControl.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlVersionControl_Click);
            // 
            // ctlSupport
            // 
            this.ctlSupport.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlSupport.Image = global::FENVOTIX.Properties.Resources.guard;
            this.ctlSupport.Label = "Destek ve Hata Bildirimi";
            this.ctlSupport.Name = "ctlSupport";
            this.ctlSupport.ShowImage = true;
            this.ctlSupport.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlSupport_Click);
            // 
            // ctlPreferenceButton
            // 
            this.ctlPreferenceButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlPreferenceButton.Image = global::FENVOTIX.Properties.Resources.Settings;
            this.ctlPreferenceButton.Label = "Tanımlar";
            this.ctlPreferenceButton.Name = "ctlPreferenceButton";
            this.ctlPreferenceButton.ShowImage = true;
            this.ctlPreferenceButton.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlPreferenceButton_Click);
            // 
            // button1
            // 
            this.button1.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.Label = "Kullanıcı Kılavuzu";
            this.button1.Name = "button1";
            this.button1.ShowImage = true;
            this.button1.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.button1_Click);
            // 
            // ctlAboutButton
            // 
            this.ctlAboutButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.ctlAboutButton.Image = global::FENVOTIX.Properties.Resources.Info_Box_Blue;
            this.ctlAboutButton.Label = "Hakkında";
            this.ctlAboutButton.Name = "ctlAboutButton";
            this.ctlAboutButton.ShowImage = true;
            this.ctlAboutButton.Click += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonControlEventArgs>(this.ctlAboutButton_Click);
            // 
            // FENVOTIXRibbonWord
            // 
            this.Name = "FENVOTIXRibbonWord";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.FENVOTIXWordRibbonTab);
            this.Load += new System.EventHandler<Microsoft.Office.Tools.Ribbon.RibbonUIEventArgs>(this.FENVOTIXRibbon_Load);
            this.FENVOTIXWordRibbonTab.ResumeLayout(false);
            this.FENVOTIXWordRibbonTab.PerformLayout();
            this.AutoCompleteGroup.ResumeLayout(false);
            this.AutoCompleteGroup.PerformLayout();
            this.group4.ResumeLayout(false);
            this.group4.PerformLayout();
            this.group1.ResumeLayout(false);
            this.group1.PerformLayout();
            this.group2.ResumeLayout(false);
            this.group2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab FENVOTIXWordRibbonTab;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup AutoCompleteGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlAutoComplete;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery gallery1;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlShowAllTemplates;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlUpdateTemplates;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlTemplateLibraryPreference;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlVersionControl;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlSupport;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlAboutButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlPreferenceButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlCreateBarcode;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlTemplateDesignerButton;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton button1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group4;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group2;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ctlSecureDocumentBtn;
        private Microsoft.Office.Tools.Ribbon.RibbonButton ctlOpenSecuredDocument;
        internal Microsoft.Office.Tools.Ribbon.RibbonGallery ctlQucikOps;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton ctlEMail;
        private System.Windows.Forms.OpenFileDialog ofExcel;
    }

    partial class ThisRibbonCollection
    {
        internal FENVOTIXRibbonWord FENVOTIXRibbon
        {
            get { return this.GetRibbon<FENVOTIXRibbonWord>(); }
        }
    }
}
