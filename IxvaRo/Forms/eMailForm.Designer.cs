using System.Drawing;
using System.Windows.Forms;

namespace IxvaRo.Forms
{
    partial class eMailForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private ComboBox ctlAddressColumn;
        private Label label2;
        private TextBox ctlSubject;
        private Label label3;
        private TextBox ctlBody;
        private Label label4;
        private ListBox ctlFields;
        private Button ctlInsertField;
        private Label label5;
        private TextBox ctlServer;
        private Label label6;
        private TextBox ctlPort;
        private Label label7;
        private TextBox ctlSender;
        private Button ctlSend;
        private Button ctlCancel;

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
            this.label1 = new Label();
            this.ctlAddressColumn = new ComboBox();
            this.label2 = new Label();
            this.ctlSubject = new TextBox();
            this.label3 = new Label();
            this.ctlBody = new TextBox();
            this.label4 = new Label();
            this.ctlFields = new ListBox();
            this.ctlInsertField = new Button();
            this.label5 = new Label();
            this.ctlServer = new TextBox();
            this.label6 = new Label();
            this.ctlPort = new TextBox();
            this.label7 = new Label();
            this.ctlSender = new TextBox();
            this.ctlSend = new Button();
            this.ctlCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Text = "Adres Sütunu :";
            this.ctlAddressColumn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ctlAddressColumn.Location = new Point(100, 12);
            this.ctlAddressColumn.Name = "ctlAddressColumn";
            this.ctlAddressColumn.Size = new Size(250, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 42);
            this.label2.Text = "Konu :";
            this.ctlSubject.Location = new Point(100, 39);
            this.ctlSubject.Name = "ctlSubject";
            this.ctlSubject.Size = new Size(250, 20);
            this.ctlSubject.Enter += new System.EventHandler(this.ctlText_Enter);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(12, 68);
            this.label3.Text = "İleti :";
            this.ctlBody.AcceptsReturn = true;
            this.ctlBody.Location = new Point(100, 65);
            this.ctlBody.Multiline = true;
            this.ctlBody.Name = "ctlBody";
            this.ctlBody.ScrollBars = ScrollBars.Vertical;
            this.ctlBody.Size = new Size(250, 200);
            this.ctlBody.Enter += new System.EventHandler(this.ctlText_Enter);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(360, 15);
            this.label4.Text = "Alanlar :";
            this.ctlFields.Location = new Point(360, 39);
            this.ctlFields.Name = "ctlFields";
            this.ctlFields.Size = new Size(150, 199);
            this.ctlFields.DoubleClick += new System.EventHandler(this.ctlInsertField_Click);
            this.ctlInsertField.Location = new Point(360, 242);
            this.ctlInsertField.Name = "ctlInsertField";
            this.ctlInsertField.Size = new Size(150, 23);
            this.ctlInsertField.Text = "Alanı Ekle";
            this.ctlInsertField.Click += new System.EventHandler(this.ctlInsertField_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 280);
            this.label5.Text = "SMTP Sunucu :";
            this.ctlServer.Location = new Point(100, 277);
            this.ctlServer.Name = "ctlServer";
            this.ctlServer.Size = new Size(160, 20);
            this.label6.AutoSize = true;
            this.label6.Location = new Point(262, 280);
            this.label6.Text = "Port :";
            this.ctlPort.Location = new Point(300, 277);
            this.ctlPort.Name = "ctlPort";
            this.ctlPort.Size = new Size(50, 20);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(12, 306);
            this.label7.Text = "Gönderen :";
            this.ctlSender.Location = new Point(100, 303);
            this.ctlSender.Name = "ctlSender";
            this.ctlSender.Size = new Size(250, 20);
            this.ctlSend.Location = new Point(354, 301);
            this.ctlSend.Name = "ctlSend";
            this.ctlSend.Size = new Size(75, 23);
            this.ctlSend.Text = "Gönder";
            this.ctlSend.Click += new System.EventHandler(this.ctlSend_Click);
            this.ctlCancel.DialogResult = DialogResult.Cancel;
            this.ctlCancel.Location = new Point(435, 301);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new Size(75, 23);
            this.ctlCancel.Text = "İptal";
            this.CancelButton = this.ctlCancel;
            this.ClientSize = new Size(522, 336);
            this.Controls.AddRange(new Control[] { this.label1, this.ctlAddressColumn, this.label2, this.ctlSubject, this.label3, this.ctlBody,
                this.label4, this.ctlFields, this.ctlInsertField, this.label5, this.ctlServer, this.label6, this.ctlPort, this.label7, this.ctlSender,
                this.ctlSend, this.ctlCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "eMailForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Toplu e-Posta";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
