namespace IxvaRo.Forms
{
    partial class ProtectDocument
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlPassword = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlPasswordAgain = new System.Windows.Forms.TextBox();
            this.ctlSelectKeyFile = new System.Windows.Forms.Button();
            this.ctlOk = new System.Windows.Forms.Button();
            this.ctlCancel = new System.Windows.Forms.Button();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            this.pictureBox1.Image = IxvaRo.Properties.Resources.usbIcon;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabStop = false;
            this.label1.Location = new System.Drawing.Point(125, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 60);
            this.label1.Text = "USB Hafıza Kartını Yerleştirin. Doküman şifresi anahtar dosyasına, girdiğiniz şifre ile şifrelenerek yazılır.";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 95);
            this.label2.Name = "label2";
            this.label2.Text = "Şifre :";
            this.ctlPassword.Location = new System.Drawing.Point(100, 92);
            this.ctlPassword.Name = "ctlPassword";
            this.ctlPassword.PasswordChar = '*';
            this.ctlPassword.Size = new System.Drawing.Size(215, 20);
            this.ctlPassword.TabIndex = 0;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 121);
            this.label3.Name = "label3";
            this.label3.Text = "Şifre (Tekrar) :";
            this.ctlPasswordAgain.Location = new System.Drawing.Point(100, 118);
            this.ctlPasswordAgain.Name = "ctlPasswordAgain";
            this.ctlPasswordAgain.PasswordChar = '*';
            this.ctlPasswordAgain.Size = new System.Drawing.Size(215, 20);
            this.ctlPasswordAgain.TabIndex = 1;
            this.ctlSelectKeyFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctlSelectKeyFile.Location = new System.Drawing.Point(12, 150);
            this.ctlSelectKeyFile.Name = "ctlSelectKeyFile";
            this.ctlSelectKeyFile.Size = new System.Drawing.Size(303, 23);
            this.ctlSelectKeyFile.TabIndex = 2;
            this.ctlSelectKeyFile.Text = "Anahtar Dosyasının Yerini Seçin";
            this.ctlSelectKeyFile.Click += new System.EventHandler(this.ctlSelectKeyFile_Click);
            this.ctlOk.Location = new System.Drawing.Point(159, 190);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new System.Drawing.Size(75, 23);
            this.ctlOk.TabIndex = 3;
            this.ctlOk.Text = "Şifrele";
            this.ctlOk.Click += new System.EventHandler(this.ctlOk_Click);
            this.ctlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctlCancel.Location = new System.Drawing.Point(240, 190);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new System.Drawing.Size(75, 23);
            this.ctlCancel.TabIndex = 4;
            this.ctlCancel.Text = "İptal";
            this.sfd.FileName = "anahtar.key";
            this.sfd.Filter = "Anahtar Dosyası|*.key|Tüm Dosyalar|*.*";
            this.sfd.Title = "Anahtar dosyasını kaydet";
            this.AcceptButton = this.ctlOk;
            this.CancelButton = this.ctlCancel;
            this.ClientSize = new System.Drawing.Size(327, 225);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.pictureBox1, this.label1, this.label2, this.ctlPassword, this.label3, this.ctlPasswordAgain, this.ctlSelectKeyFile, this.ctlOk, this.ctlCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProtectDocument";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Güvenli Doküman Şifreleme";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ctlPassword;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ctlPasswordAgain;
        private System.Windows.Forms.Button ctlSelectKeyFile;
        private System.Windows.Forms.Button ctlOk;
        private System.Windows.Forms.Button ctlCancel;
        private System.Windows.Forms.SaveFileDialog sfd;
    }
}
