namespace IxvaRo.Forms
{
    partial class SelectExcelDataForm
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
            this.ctlFirstRowHeader = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ctlMaxRows = new System.Windows.Forms.NumericUpDown();
            this.ctlRefresh = new System.Windows.Forms.Button();
            this.ctlGrid = new System.Windows.Forms.DataGridView();
            this.ctlMessage = new System.Windows.Forms.Label();
            this.ctlOk = new System.Windows.Forms.Button();
            this.ctlCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlMaxRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlGrid)).BeginInit();
            this.SuspendLayout();
            this.ctlFirstRowHeader.AutoSize = true;
            this.ctlFirstRowHeader.Checked = true;
            this.ctlFirstRowHeader.Location = new System.Drawing.Point(12, 14);
            this.ctlFirstRowHeader.Name = "ctlFirstRowHeader";
            this.ctlFirstRowHeader.TabIndex = 0;
            this.ctlFirstRowHeader.Text = "Başlık satırı";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(130, 16);
            this.label1.Name = "label1";
            this.label1.Text = "En fazla satır (0: tümü) :";
            this.ctlMaxRows.Location = new System.Drawing.Point(265, 13);
            this.ctlMaxRows.Maximum = new decimal(new int[] { 1048576, 0, 0, 0 });
            this.ctlMaxRows.Name = "ctlMaxRows";
            this.ctlMaxRows.Size = new System.Drawing.Size(80, 20);
            this.ctlMaxRows.TabIndex = 1;
            this.ctlRefresh.Location = new System.Drawing.Point(360, 11);
            this.ctlRefresh.Name = "ctlRefresh";
            this.ctlRefresh.Size = new System.Drawing.Size(75, 23);
            this.ctlRefresh.TabIndex = 2;
            this.ctlRefresh.Text = "Getir";
            this.ctlRefresh.Click += new System.EventHandler(this.ctlRefresh_Click);
            this.ctlGrid.AllowUserToAddRows = false;
            this.ctlGrid.AllowUserToDeleteRows = false;
            this.ctlGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctlGrid.Location = new System.Drawing.Point(12, 44);
            this.ctlGrid.Name = "ctlGrid";
            this.ctlGrid.ReadOnly = true;
            this.ctlGrid.Size = new System.Drawing.Size(520, 260);
            this.ctlGrid.TabIndex = 3;
            this.ctlMessage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ctlMessage.AutoSize = true;
            this.ctlMessage.ForeColor = System.Drawing.Color.DarkRed;
            this.ctlMessage.Location = new System.Drawing.Point(12, 318);
            this.ctlMessage.Name = "ctlMessage";
            this.ctlOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctlOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ctlOk.Location = new System.Drawing.Point(376, 313);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new System.Drawing.Size(75, 23);
            this.ctlOk.TabIndex = 4;
            this.ctlOk.Text = "Tamam";
            this.ctlCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ctlCancel.Location = new System.Drawing.Point(457, 313);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new System.Drawing.Size(75, 23);
            this.ctlCancel.TabIndex = 5;
            this.ctlCancel.Text = "İptal";
            this.AcceptButton = this.ctlOk;
            this.CancelButton = this.ctlCancel;
            this.ClientSize = new System.Drawing.Size(544, 348);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.ctlFirstRowHeader, this.label1, this.ctlMaxRows, this.ctlRefresh, this.ctlGrid, this.ctlMessage, this.ctlOk, this.ctlCancel });
            this.MinimizeBox = false;
            this.Name = "SelectExcelDataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Excel Verisi Seç";
            ((System.ComponentModel.ISupportInitialize)(this.ctlMaxRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.CheckBox ctlFirstRowHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown ctlMaxRows;
        private System.Windows.Forms.Button ctlRefresh;
        private System.Windows.Forms.DataGridView ctlGrid;
        private System.Windows.Forms.Label ctlMessage;
        private System.Windows.Forms.Button ctlOk;
        private System.Windows.Forms.Button ctlCancel;
    }
}
