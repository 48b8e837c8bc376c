namespace IxvaRo.Forms
{
    partial class ProgressForm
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
            this.ctlMessage = new System.Windows.Forms.Label();
            this.ctlProgress = new System.Windows.Forms.ProgressBar();
            this.ctlCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.ctlMessage.AutoEllipsis = true;
            this.ctlMessage.Location = new System.Drawing.Point(12, 12);
            this.ctlMessage.Name = "ctlMessage";
            this.ctlMessage.Size = new System.Drawing.Size(360, 20);
            this.ctlProgress.Location = new System.Drawing.Point(12, 38);
            this.ctlProgress.Name = "ctlProgress";
            this.ctlProgress.Size = new System.Drawing.Size(360, 23);
            this.ctlProgress.Step = 1;
            this.ctlCancel.Location = new System.Drawing.Point(297, 70);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new System.Drawing.Size(75, 23);
            this.ctlCancel.TabIndex = 0;
            this.ctlCancel.Text = "İptal";
            this.ctlCancel.Click += new System.EventHandler(this.ctlCancel_Click);
            this.ControlBox = false;
            this.ClientSize = new System.Drawing.Size(384, 103);
            this.Controls.Add(this.ctlMessage);
            this.Controls.Add(this.ctlProgress);
            this.Controls.Add(this.ctlCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Label ctlMessage;
        private System.Windows.Forms.ProgressBar ctlProgress;
        private System.Windows.Forms.Button ctlCancel;
    }
}
