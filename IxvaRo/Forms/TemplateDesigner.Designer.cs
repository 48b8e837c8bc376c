namespace IxvaRo.Forms
{
    partial class TemplateDesigner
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
            this.label1 = new System.Windows.Forms.Label();
            this.ctlTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ctlField = new System.Windows.Forms.TextBox();
            this.ctlAdd = new System.Windows.Forms.Button();
            this.ctlRemove = new System.Windows.Forms.Button();
            this.ctlFields = new System.Windows.Forms.ListBox();
            this.ctlOk = new System.Windows.Forms.Button();
            this.ctlCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Form Başlığı :";
            this.ctlTitle.Location = new System.Drawing.Point(95, 12);
            this.ctlTitle.Name = "ctlTitle";
            this.ctlTitle.Size = new System.Drawing.Size(257, 20);
            this.ctlTitle.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Alan Adı :";
            this.ctlField.Location = new System.Drawing.Point(95, 42);
            this.ctlField.Name = "ctlField";
            this.ctlField.Size = new System.Drawing.Size(176, 20);
            this.ctlField.TabIndex = 1;
            this.ctlAdd.Location = new System.Drawing.Point(277, 40);
            this.ctlAdd.Name = "ctlAdd";
            this.ctlAdd.Size = new System.Drawing.Size(75, 23);
            this.ctlAdd.TabIndex = 2;
            this.ctlAdd.Text = "Ekle";
            this.ctlAdd.Click += new System.EventHandler(this.ctlAdd_Click);
            this.ctlFields.Location = new System.Drawing.Point(95, 70);
            this.ctlFields.Name = "ctlFields";
            this.ctlFields.Size = new System.Drawing.Size(176, 160);
            this.ctlFields.TabIndex = 3;
            this.ctlRemove.Location = new System.Drawing.Point(277, 70);
            this.ctlRemove.Name = "ctlRemove";
            this.ctlRemove.Size = new System.Drawing.Size(75, 23);
            this.ctlRemove.TabIndex = 4;
            this.ctlRemove.Text = "Sil";
            this.ctlRemove.Click += new System.EventHandler(this.ctlRemove_Click);
            this.ctlOk.Location = new System.Drawing.Point(196, 245);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new System.Drawing.Size(75, 23);
            this.ctlOk.TabIndex = 5;
            this.ctlOk.Text = "Tamam";
            this.ctlOk.Click += new System.EventHandler(this.ctlOk_Click);
            this.ctlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctlCancel.Location = new System.Drawing.Point(277, 245);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new System.Drawing.Size(75, 23);
            this.ctlCancel.TabIndex = 6;
            this.ctlCancel.Text = "İptal";
            this.AcceptButton = this.ctlAdd;
            this.CancelButton = this.ctlCancel;
            this.ClientSize = new System.Drawing.Size(364, 280);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.label1, this.ctlTitle, this.label2, this.ctlField, this.ctlAdd, this.ctlFields, this.ctlRemove, this.ctlOk, this.ctlCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TemplateDesigner";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form Tasarla";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ctlTitle;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox ctlField;
        private System.Windows.Forms.Button ctlAdd;
        private System.Windows.Forms.Button ctlRemove;
        private System.Windows.Forms.ListBox ctlFields;
        private System.Windows.Forms.Button ctlOk;
        private System.Windows.Forms.Button ctlCancel;
    }
}
