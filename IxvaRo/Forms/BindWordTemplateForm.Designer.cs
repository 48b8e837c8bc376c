namespace IxvaRo.Forms
{
    partial class BindWordTemplateForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ctlGetTemplate = new System.Windows.Forms.Button();
            this.ctlTemplatePath = new System.Windows.Forms.Label();
            this.ctltooltipTemplate = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ctlAutoSavePanel = new System.Windows.Forms.GroupBox();
            this.ctlFileNameSetPanel = new System.Windows.Forms.Panel();
            this.ctlStartNumberPanel = new System.Windows.Forms.Panel();
            this.ctlStartNumber = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlExcelDataPanel = new System.Windows.Forms.Panel();
            this.ctlExcelData = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlAutoSaveInnerPanel = new System.Windows.Forms.Panel();
            this.ctlPasswordTrustedSecure = new System.Windows.Forms.Button();
            this.ctlFolderPath = new System.Windows.Forms.Label();
            this.ctlFileNameType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlGetDirectory = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctlAutoPrint = new System.Windows.Forms.RadioButton();
            this.ctlAutoOpen = new System.Windows.Forms.RadioButton();
            this.ctlAutoSave = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ctlGenerateForm = new System.Windows.Forms.Button();
            this.ctlOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.ctlAutoSavePanel.SuspendLayout();
            this.ctlFileNameSetPanel.SuspendLayout();
            this.ctlStartNumberPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlStartNumber)).BeginInit();
            this.ctlExcelDataPanel.SuspendLayout();
            this.ctlAutoSaveInnerPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ctlGetTemplate);
            this.groupBox1.Controls.Add(this.ctlTemplatePath);
            this.groupBox1.Location = new System.Drawing.Point(9, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(457, 52);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Belge Seç";
            // 
            // ctlGetTemplate
            // 
            this.ctlGetTemplate.Location = new System.Drawing.Point(424, 17);
            this.ctlGetTemplate.Name = "ctlGetTemplate";
            this.ctlGetTemplate.Size = new System.Drawing.Size(26, 23);
            this.ctlGetTemplate.TabIndex = 1;
            this.ctlGetTemplate.Text = "...";
            this.ctlGetTemplate.UseVisualStyleBackColor = true;
            this.ctlGetTemplate.Click += new System.EventHandler(this.ctlGetTemplate_Click);
            // 
            // ctlTemplatePath
            // 
            this.ctlTemplatePath.AutoSize = true;
            this.ctlTemplatePath.Location = new System.Drawing.Point(7, 22);
            this.ctlTemplatePath.Name = "ctlTemplatePath";
            this.ctlTemplatePath.Size = new System.Drawing.Size(40, 13);
            this.ctlTemplatePath.TabIndex = 0;
            this.ctlTemplatePath.Text = "Belge :";
            this.ctlTemplatePath.MouseLeave += new System.EventHandler(this.ctlTemplatePath_MouseLeave);
            this.ctlTemplatePath.MouseHover += new System.EventHandler(this.ctlTemplatePath_MouseHover);
            // 
            // ctltooltipTemplate
            // 
            this.ctltooltipTemplate.AutomaticDelay = 100;
            this.ctltooltipTemplate.AutoPopDelay = 1000;
            this.ctltooltipTemplate.InitialDelay = 100;
            this.ctltooltipTemplate.ReshowDelay = 2000;
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBox2.Controls.Add(this.ctlAutoSavePanel);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Location = new System.Drawing.Point(9, 63);
            this.groupBox2.MinimumSize = new System.Drawing.Size(457, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(457, 219);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "İşlemler";
            // 
            // ctlAutoSavePanel
            // 
            this.ctlAutoSavePanel.AutoSize = true;
            this.ctlAutoSavePanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctlAutoSavePanel.Controls.Add(this.ctlFileNameSetPanel);
            this.ctlAutoSavePanel.Controls.Add(this.ctlAutoSaveInnerPanel);
            this.ctlAutoSavePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctlAutoSavePanel.Location = new System.Drawing.Point(3, 49);
            this.ctlAutoSavePanel.MinimumSize = new System.Drawing.Size(448, 0);
            this.ctlAutoSavePanel.Name = "ctlAutoSavePanel";
            this.ctlAutoSavePanel.Size = new System.Drawing.Size(451, 136);
            this.ctlAutoSavePanel.TabIndex = 8;
            this.ctlAutoSavePanel.TabStop = false;
            this.ctlAutoSavePanel.Text = "Otomatik Kaydet Ayarları";
            this.ctlAutoSavePanel.Visible = false;
            // 
            // ctlFileNameSetPanel
            // 
            this.ctlFileNameSetPanel.Controls.Add(this.ctlStartNumberPanel);
            this.ctlFileNameSetPanel.Controls.Add(this.ctlExcelDataPanel);
            this.ctlFileNameSetPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlFileNameSetPanel.Location = new System.Drawing.Point(3, 102);
            this.ctlFileNameSetPanel.Name = "ctlFileNameSetPanel";
            this.ctlFileNameSetPanel.Size = new System.Drawing.Size(445, 31);
            this.ctlFileNameSetPanel.TabIndex = 14;
            // 
            // ctlStartNumberPanel
            // 
            this.ctlStartNumberPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctlStartNumberPanel.Controls.Add(this.ctlStartNumber);
            this.ctlStartNumberPanel.Controls.Add(this.label4);
            this.ctlStartNumberPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctlStartNumberPanel.Location = new System.Drawing.Point(46, 0);
            this.ctlStartNumberPanel.Name = "ctlStartNumberPanel";
            this.ctlStartNumberPanel.Size = new System.Drawing.Size(199, 31);
            this.ctlStartNumberPanel.TabIndex = 1;
            // 
            // ctlStartNumber
            // 
            this.ctlStartNumber.Location = new System.Drawing.Point(99, 5);
            this.ctlStartNumber.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctlStartNumber.Name = "ctlStartNumber";
            this.ctlStartNumber.Size = new System.Drawing.Size(97, 20);
            this.ctlStartNumber.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Başlangıç Sayısı :";
            // 
            // ctlExcelDataPanel
            // 
            this.ctlExcelDataPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctlExcelDataPanel.Controls.Add(this.ctlExcelData);
            this.ctlExcelDataPanel.Controls.Add(this.label3);
            this.ctlExcelDataPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctlExcelDataPanel.Location = new System.Drawing.Point(245, 0);
            this.ctlExcelDataPanel.Name = "ctlExcelDataPanel";
            this.ctlExcelDataPanel.Size = new System.Drawing.Size(200, 31);
            this.ctlExcelDataPanel.TabIndex = 0;
            // 
            // ctlExcelData
            // 
            this.ctlExcelData.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlExcelData.FormattingEnabled = true;
            this.ctlExcelData.Location = new System.Drawing.Point(75, 4);
            this.ctlExcelData.Name = "ctlExcelData";
            this.ctlExcelData.Size = new System.Drawing.Size(121, 21);
            this.ctlExcelData.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Excel Verisi :";
            // 
            // ctlAutoSaveInnerPanel
            // 
            this.ctlAutoSaveInnerPanel.AutoSize = true;
            this.ctlAutoSaveInnerPanel.Controls.Add(this.ctlPasswordTrustedSecure);
            this.ctlAutoSaveInnerPanel.Controls.Add(this.ctlFolderPath);
            this.ctlAutoSaveInnerPanel.Controls.Add(this.ctlFileNameType);
            this.ctlAutoSaveInnerPanel.Controls.Add(this.label2);
            this.ctlAutoSaveInnerPanel.Controls.Add(this.ctlGetDirectory);
            this.ctlAutoSaveInnerPanel.Controls.Add(this.label1);
            this.ctlAutoSaveInnerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.ctlAutoSaveInnerPanel.Location = new System.Drawing.Point(3, 16);
            this.ctlAutoSaveInnerPanel.Name = "ctlAutoSaveInnerPanel";
            this.ctlAutoSaveInnerPanel.Size = new System.Drawing.Size(445, 86);
            this.ctlAutoSaveInnerPanel.TabIndex = 13;
            // 
            // ctlPasswordTrustedSecure
            // 
            this.ctlPasswordTrustedSecure.Location = new System.Drawing.Point(252, 60);
            this.ctlPasswordTrustedSecure.Name = "ctlPasswordTrustedSecure";
            this.ctlPasswordTrustedSecure.Size = new System.Drawing.Size(189, 23);
            this.ctlPasswordTrustedSecure.TabIndex = 10;
            this.ctlPasswordTrustedSecure.Text = "Dökümanları Güvenli Şifrele";
            this.ctlPasswordTrustedSecure.UseVisualStyleBackColor = true;
            this.ctlPasswordTrustedSecure.Click += new System.EventHandler(this.ctlPasswordTrustedSecure_Click);
            // 
            // ctlFolderPath
            // 
            this.ctlFolderPath.AutoSize = true;
            this.ctlFolderPath.Location = new System.Drawing.Point(74, 10);
            this.ctlFolderPath.Name = "ctlFolderPath";
            this.ctlFolderPath.Size = new System.Drawing.Size(0, 13);
            this.ctlFolderPath.TabIndex = 9;
            // 
            // ctlFileNameType
            // 
            this.ctlFileNameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlFileNameType.FormattingEnabled = true;
            this.ctlFileNameType.Items.AddRange(new object[] {
            "Otomatik Sayılara Göre",
            "Kolon Verilerine Göre"});
            this.ctlFileNameType.Location = new System.Drawing.Point(85, 34);
            this.ctlFileNameType.Name = "ctlFileNameType";
            this.ctlFileNameType.Size = new System.Drawing.Size(356, 21);
            this.ctlFileNameType.TabIndex = 8;
            this.ctlFileNameType.SelectedIndexChanged += new System.EventHandler(this.ctlFileNameType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Dosya Adları :";
            // 
            // ctlGetDirectory
            // 
            this.ctlGetDirectory.Location = new System.Drawing.Point(415, 5);
            this.ctlGetDirectory.Name = "ctlGetDirectory";
            this.ctlGetDirectory.Size = new System.Drawing.Size(26, 23);
            this.ctlGetDirectory.TabIndex = 6;
            this.ctlGetDirectory.Text = "...";
            this.ctlGetDirectory.UseVisualStyleBackColor = true;
            this.ctlGetDirectory.Click += new System.EventHandler(this.ctlGetDirectory_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Klasör Yolu :";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctlAutoPrint);
            this.panel1.Controls.Add(this.ctlAutoOpen);
            this.panel1.Controls.Add(this.ctlAutoSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 16);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(451, 33);
            this.panel1.TabIndex = 4;
            // 
            // ctlAutoPrint
            // 
            this.ctlAutoPrint.AutoSize = true;
            this.ctlAutoPrint.Location = new System.Drawing.Point(347, 8);
            this.ctlAutoPrint.Name = "ctlAutoPrint";
            this.ctlAutoPrint.Size = new System.Drawing.Size(97, 17);
            this.ctlAutoPrint.TabIndex = 2;
            this.ctlAutoPrint.Text = "Belgeleri Yazdır";
            this.ctlAutoPrint.UseVisualStyleBackColor = true;
            // 
            // ctlAutoOpen
            // 
            this.ctlAutoOpen.AutoSize = true;
            this.ctlAutoOpen.Checked = true;
            this.ctlAutoOpen.Location = new System.Drawing.Point(212, 8);
            this.ctlAutoOpen.Name = "ctlAutoOpen";
            this.ctlAutoOpen.Size = new System.Drawing.Size(81, 17);
            this.ctlAutoOpen.TabIndex = 1;
            this.ctlAutoOpen.TabStop = true;
            this.ctlAutoOpen.Text = "Belgeleri Aç";
            this.ctlAutoOpen.UseVisualStyleBackColor = true;
            // 
            // ctlAutoSave
            // 
            this.ctlAutoSave.AutoSize = true;
            this.ctlAutoSave.Location = new System.Drawing.Point(10, 8);
            this.ctlAutoSave.Name = "ctlAutoSave";
            this.ctlAutoSave.Size = new System.Drawing.Size(146, 17);
            this.ctlAutoSave.TabIndex = 0;
            this.ctlAutoSave.Text = "Belgeleri Otomatik Kaydet";
            this.ctlAutoSave.UseVisualStyleBackColor = true;
            this.ctlAutoSave.CheckedChanged += new System.EventHandler(this.ctlAutoSave_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ctlGenerateForm);
            this.panel3.Controls.Add(this.ctlOk);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 185);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(451, 31);
            this.panel3.TabIndex = 9;
            // 
            // ctlGenerateForm
            // 
            this.ctlGenerateForm.Location = new System.Drawing.Point(7, 4);
            this.ctlGenerateForm.Name = "ctlGenerateForm";
            this.ctlGenerateForm.Size = new System.Drawing.Size(184, 23);
            this.ctlGenerateForm.TabIndex = 1;
            this.ctlGenerateForm.Text = "Excel alanlarına göre şablon üret";
            this.ctlGenerateForm.UseVisualStyleBackColor = true;
            this.ctlGenerateForm.Click += new System.EventHandler(this.ctlGenerateForm_Click);
            // 
            // ctlOk
            // 
            this.ctlOk.Location = new System.Drawing.Point(369, 4);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new System.Drawing.Size(75, 23);
            this.ctlOk.TabIndex = 0;
            this.ctlOk.Text = "Tamam";
            this.ctlOk.UseVisualStyleBackColor = true;
            this.ctlOk.Click += new System.EventHandler(this.ctlOk_Click);
            // 
            // BindWordTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(474, 286);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 28);
            this.Name = "BindWordTemplateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Word'e veri bağla";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ctlAutoSavePanel.ResumeLayout(false);
            this.ctlAutoSavePanel.PerformLayout();
            this.ctlFileNameSetPanel.ResumeLayout(false);
            this.ctlStartNumberPanel.ResumeLayout(false);
            this.ctlStartNumberPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctlStartNumber)).EndInit();
            this.ctlExcelDataPanel.ResumeLayout(false);
            this.ctlExcelDataPanel.PerformLayout();
            this.ctlAutoSaveInnerPanel.ResumeLayout(false);
            this.ctlAutoSaveInnerPanel.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ctlGetTemplate;
        private System.Windows.Forms.Label ctlTemplatePath;
        private System.Windows.Forms.ToolTip ctltooltipTemplate;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox ctlAutoSavePanel;
        private System.Windows.Forms.Panel ctlFileNameSetPanel;
        private System.Windows.Forms.Panel ctlStartNumberPanel;
        private System.Windows.Forms.NumericUpDown ctlStartNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel ctlExcelDataPanel;
        private System.Windows.Forms.ComboBox ctlExcelData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel ctlAutoSaveInnerPanel;
        private System.Windows.Forms.ComboBox ctlFileNameType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ctlGetDirectory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton ctlAutoPrint;
        private System.Windows.Forms.RadioButton ctlAutoOpen;
        private System.Windows.Forms.RadioButton ctlAutoSave;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button ctlOk;
        private System.Windows.Forms.Button ctlGenerateForm;
        private System.Windows.Forms.Label ctlFolderPath;
        private System.Windows.Forms.Button ctlPasswordTrustedSecure;
    }
}
