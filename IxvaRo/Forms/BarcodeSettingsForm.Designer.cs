namespace IxvaRo.Forms
{
    partial class BarcodeSettingsForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlType = new System.Windows.Forms.ComboBox();
            this.ctlWidth = new System.Windows.Forms.NumericUpDown();
            this.ctlHeight = new System.Windows.Forms.NumericUpDown();
            this.ctlShowText = new System.Windows.Forms.CheckBox();
            this.ctlOk = new System.Windows.Forms.Button();
            this.ctlCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlHeight)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Barkod Türü:";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Text = "Genişlik (piksel):";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Text = "Yükseklik (piksel):";
            this.ctlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlType.Location = new System.Drawing.Point(120, 12);
            this.ctlType.Name = "ctlType";
            this.ctlType.Size = new System.Drawing.Size(150, 21);
            this.ctlType.TabIndex = 0;
            this.ctlWidth.Location = new System.Drawing.Point(120, 40);
            this.ctlWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.ctlWidth.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.ctlWidth.Name = "ctlWidth";
            this.ctlWidth.Size = new System.Drawing.Size(80, 20);
            this.ctlWidth.TabIndex = 1;
            this.ctlHeight.Location = new System.Drawing.Point(120, 67);
            this.ctlHeight.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.ctlHeight.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.ctlHeight.Name = "ctlHeight";
            this.ctlHeight.Size = new System.Drawing.Size(80, 20);
            this.ctlHeight.TabIndex = 2;
            this.ctlShowText.AutoSize = true;
            this.ctlShowText.Location = new System.Drawing.Point(120, 95);
            this.ctlShowText.Name = "ctlShowText";
            this.ctlShowText.TabIndex = 3;
            this.ctlShowText.Text = "Barkod metnini göster";
            this.ctlOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ctlOk.Location = new System.Drawing.Point(114, 125);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new System.Drawing.Size(75, 23);
            this.ctlOk.TabIndex = 4;
            this.ctlOk.Text = "Tamam";
            this.ctlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctlCancel.Location = new System.Drawing.Point(195, 125);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new System.Drawing.Size(75, 23);
            this.ctlCancel.TabIndex = 5;
            this.ctlCancel.Text = "İptal";
            this.AcceptButton = this.ctlOk;
            this.CancelButton = this.ctlCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ctlType);
            this.Controls.Add(this.ctlWidth);
            this.Controls.Add(this.ctlHeight);
            this.Controls.Add(this.ctlShowText);
            this.Controls.Add(this.ctlOk);
            this.Controls.Add(this.ctlCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BarcodeSettingsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Barkod Ayarları";
            ((System.ComponentModel.ISupportInitialize)(this.ctlWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox ctlType;
        private System.Windows.Forms.NumericUpDown ctlWidth;
        private System.Windows.Forms.NumericUpDown ctlHeight;
        private System.Windows.Forms.CheckBox ctlShowText;
        private System.Windows.Forms.Button ctlOk;
        private System.Windows.Forms.Button ctlCancel;
    }
}
