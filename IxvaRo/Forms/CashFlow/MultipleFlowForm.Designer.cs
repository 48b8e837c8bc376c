namespace IxvaRo.Forms.CashFlow
{
    partial class MultipleFlowForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.messageControl1 = new IxvaRo.Controls.MessageControl();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlUnit = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ctlOK = new System.Windows.Forms.Button();
            this.ctlFinishDate = new System.Windows.Forms.DateTimePicker();
            this.ctlStartDate = new System.Windows.Forms.DateTimePicker();
            global::System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            global::System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            label3.Location = new global::System.Drawing.Point(3, 100);
            label3.Name = "label3";
            label3.Size = new global::System.Drawing.Size(194, 25);
            label3.TabIndex = 21;
            label3.Text = "Aralık:";
            label3.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            label1.Location = new global::System.Drawing.Point(3, 75);
            label1.Name = "label1";
            label1.Size = new global::System.Drawing.Size(194, 25);
            label1.TabIndex = 28;
            label1.Text = "Başlangıç Tarihi:";
            label1.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 287F));
            this.tableLayoutPanel1.Controls.Add(label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.messageControl1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.ctlUnit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.ctlFinishDate, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.ctlStartDate, 1, 1);
            this.tableLayoutPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel1.Size = new global::System.Drawing.Size(487, 190);
            this.tableLayoutPanel1.TabIndex = 20;
            // 
            // messageControl1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.messageControl1, 2);
            this.messageControl1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.messageControl1.Location = new global::System.Drawing.Point(3, 3);
            this.messageControl1.Message = "Bu işlem düzenli gelir veya giderlerin hızlıca nakit akış veritabanına eklenebil" +
    "mesini sağlamaktadır.";
            this.messageControl1.Name = "messageControl1";
            this.messageControl1.Size = new global::System.Drawing.Size(481, 69);
            this.messageControl1.TabIndex = 22;
            this.messageControl1.Load += new global::System.EventHandler(this.messageControl1_Load);
            // 
            // label4
            // 
            this.label4.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new global::System.Drawing.Point(3, 125);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(194, 25);
            this.label4.TabIndex = 23;
            this.label4.Text = "Bitiş Tarihi:";
            this.label4.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ctlUnit
            // 
            this.ctlUnit.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlUnit.FormattingEnabled = true;
            this.ctlUnit.Items.AddRange(new global::System.Object[] {
            "Gün",
            "Hafta",
            "Ay",
            "Üçer Aylık",
            "Dörder Aylık",
            "Yıllık"});
            this.ctlUnit.Location = new global::System.Drawing.Point(203, 103);
            this.ctlUnit.Name = "ctlUnit";
            this.ctlUnit.Size = new global::System.Drawing.Size(128, 21);
            this.ctlUnit.TabIndex = 24;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctlOK);
            this.panel1.Location = new global::System.Drawing.Point(3, 153);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(84, 29);
            this.panel1.TabIndex = 26;
            // 
            // ctlOK
            // 
            this.ctlOK.Location = new global::System.Drawing.Point(3, 3);
            this.ctlOK.Name = "ctlOK";
            this.ctlOK.Size = new global::System.Drawing.Size(75, 23);
            this.ctlOK.TabIndex = 2;
            this.ctlOK.Text = "Tamam";
            this.ctlOK.UseVisualStyleBackColor = true;
            this.ctlOK.Click += new global::System.EventHandler(this.ctlOK_Click);
            // 
            // ctlFinishDate
            // 
            this.ctlFinishDate.Location = new global::System.Drawing.Point(203, 128);
            this.ctlFinishDate.Name = "ctlFinishDate";
            this.ctlFinishDate.Size = new global::System.Drawing.Size(200, 20);
            this.ctlFinishDate.TabIndex = 27;
            // 
            // ctlStartDate
            // 
            this.ctlStartDate.Location = new global::System.Drawing.Point(203, 78);
            this.ctlStartDate.Name = "ctlStartDate";
            this.ctlStartDate.Size = new global::System.Drawing.Size(200, 20);
            this.ctlStartDate.TabIndex = 29;
            // 
            // MultipleFlowForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(487, 190);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MultipleFlowForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Düzenli Nakit Akışı Oluştur";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private IxvaRo.Controls.MessageControl messageControl1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox ctlUnit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button ctlOK;
        private System.Windows.Forms.DateTimePicker ctlFinishDate;
        private System.Windows.Forms.DateTimePicker ctlStartDate;
    }
}
