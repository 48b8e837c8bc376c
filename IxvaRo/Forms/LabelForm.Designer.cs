namespace IxvaRo.Forms
{
    partial class LabelForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlBarcodeColumn = new System.Windows.Forms.ComboBox();
            this.ctlFields = new System.Windows.Forms.ListBox();
            this.ctlInsertField = new System.Windows.Forms.Button();
            this.ctlLabelText = new System.Windows.Forms.TextBox();
            this.ctlBarcodeSettings = new System.Windows.Forms.Button();
            this.ctlPrint = new System.Windows.Forms.Button();
            this.ctlPreview = new System.Windows.Forms.Button();
            this.ctlClose = new System.Windows.Forms.Button();
            this.ctlPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.ctlPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Barkod Alanı:";
            this.ctlBarcodeColumn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlBarcodeColumn.Location = new System.Drawing.Point(100, 12);
            this.ctlBarcodeColumn.Name = "ctlBarcodeColumn";
            this.ctlBarcodeColumn.Size = new System.Drawing.Size(200, 21);
            this.ctlBarcodeColumn.TabIndex = 0;
            this.ctlBarcodeSettings.Location = new System.Drawing.Point(310, 11);
            this.ctlBarcodeSettings.Name = "ctlBarcodeSettings";
            this.ctlBarcodeSettings.Size = new System.Drawing.Size(150, 23);
            this.ctlBarcodeSettings.TabIndex = 1;
            this.ctlBarcodeSettings.Text = "Barkod Ayarları...";
            this.ctlBarcodeSettings.Click += new System.EventHandler(this.ctlBarcodeSettings_Click);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Text = "Alanlar:";
            this.ctlFields.Location = new System.Drawing.Point(12, 62);
            this.ctlFields.Name = "ctlFields";
            this.ctlFields.Size = new System.Drawing.Size(150, 160);
            this.ctlFields.TabIndex = 2;
            this.ctlFields.DoubleClick += new System.EventHandler(this.ctlInsertField_Click);
            this.ctlInsertField.Location = new System.Drawing.Point(12, 228);
            this.ctlInsertField.Name = "ctlInsertField";
            this.ctlInsertField.Size = new System.Drawing.Size(150, 23);
            this.ctlInsertField.TabIndex = 3;
            this.ctlInsertField.Text = "Alanı Ekle >";
            this.ctlInsertField.Click += new System.EventHandler(this.ctlInsertField_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(172, 45);
            this.label3.Text = "Etiket Metni:";
            this.ctlLabelText.AcceptsReturn = true;
            this.ctlLabelText.Location = new System.Drawing.Point(172, 62);
            this.ctlLabelText.Multiline = true;
            this.ctlLabelText.Name = "ctlLabelText";
            this.ctlLabelText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ctlLabelText.Size = new System.Drawing.Size(288, 189);
            this.ctlLabelText.TabIndex = 4;
            this.ctlPrint.Location = new System.Drawing.Point(223, 262);
            this.ctlPrint.Name = "ctlPrint";
            this.ctlPrint.Size = new System.Drawing.Size(75, 23);
            this.ctlPrint.TabIndex = 5;
            this.ctlPrint.Text = "Yazdır";
            this.ctlPrint.Click += new System.EventHandler(this.ctlPrint_Click);
            this.ctlPreview.Location = new System.Drawing.Point(304, 262);
            this.ctlPreview.Name = "ctlPreview";
            this.ctlPreview.Size = new System.Drawing.Size(75, 23);
            this.ctlPreview.TabIndex = 6;
            this.ctlPreview.Text = "Önizle";
            this.ctlPreview.Click += new System.EventHandler(this.ctlPreview_Click);
            this.ctlClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctlClose.Location = new System.Drawing.Point(385, 262);
            this.ctlClose.Name = "ctlClose";
            this.ctlClose.Size = new System.Drawing.Size(75, 23);
            this.ctlClose.TabIndex = 7;
            this.ctlClose.Text = "Kapat";
            this.ctlPrintDocument.DocumentName = "Etiketler";
            this.ctlPrintDocument.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.ctlPrintDocument_BeginPrint);
            this.ctlPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.ctlPrintDocument_PrintPage);
            this.ctlPreviewDialog.ClientSize = new System.Drawing.Size(800, 600);
            this.ctlPreviewDialog.Document = this.ctlPrintDocument;
            this.ctlPreviewDialog.Name = "ctlPreviewDialog";
            this.ctlPreviewDialog.Text = "Etiket Önizleme";
            this.CancelButton = this.ctlClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 297);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ctlBarcodeColumn);
            this.Controls.Add(this.ctlBarcodeSettings);
            this.Controls.Add(this.ctlFields);
            this.Controls.Add(this.ctlInsertField);
            this.Controls.Add(this.ctlLabelText);
            this.Controls.Add(this.ctlPrint);
            this.Controls.Add(this.ctlPreview);
            this.Controls.Add(this.ctlClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Barkodlu Etiket Basımı";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ctlBarcodeColumn;
        private System.Windows.Forms.ListBox ctlFields;
        private System.Windows.Forms.Button ctlInsertField;
        private System.Windows.Forms.TextBox ctlLabelText;
        private System.Windows.Forms.Button ctlBarcodeSettings;
        private System.Windows.Forms.Button ctlPrint;
        private System.Windows.Forms.Button ctlPreview;
        private System.Windows.Forms.Button ctlClose;
        private System.Drawing.Printing.PrintDocument ctlPrintDocument;
        private System.Windows.Forms.PrintPreviewDialog ctlPreviewDialog;
    }
}
