using System.Windows.Forms;

namespace IxvaRo.Forms.CashFlow
{
    partial class MainCashflowForm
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
            this.components = new System.ComponentModel.Container();
            this.bsMainAccounts = new BindingSource(this.components);
            this.bsAccounts = new BindingSource(this.components);
            this.bsMovements = new BindingSource(this.components);
            this.ctlTabs = new TabControl();
            this.tabMainAccounts = new TabPage();
            this.tabAccounts = new TabPage();
            this.tabMovements = new TabPage();
            this.ctlMainAccounts = new DataGridView();
            this.ctlAccounts = new DataGridView();
            this.ctlMovements = new DataGridView();
            this.colMainAccountName = new DataGridViewTextBoxColumn { DataPropertyName = "Ad", HeaderText = "Ana Hesap Adı", Name = "colMainAccountName" };
            this.colAccountName = new DataGridViewTextBoxColumn { DataPropertyName = "Ad", HeaderText = "Hesap Adı", Name = "colAccountName" };
            this.colAccountMain = new AccountColumn { DataPropertyName = "Ana_HesapID", HeaderText = "Ana Hesap", Name = "colAccountMain", DisplayMember = "Ad", ValueMember = "ID" };
            this.colDate = new DataGridViewTextBoxColumn { DataPropertyName = "Tarih", HeaderText = "Tarih", Name = "colDate" };
            this.colType = new DataGridViewTextBoxColumn { DataPropertyName = "Tip", HeaderText = "Tip", Name = "colType" };
            this.colSourceAccount = new AccountColumn { DataPropertyName = "KaynakHesapID", HeaderText = "Çıkış Hesabı", Name = "colSourceAccount", DisplayMember = "Ad", ValueMember = "ID" };
            this.colSourceName = new DataGridViewTextBoxColumn { DataPropertyName = "KaynakAd", HeaderText = "Çıkış", Name = "colSourceName" };
            this.colTargetAccount = new AccountColumn { DataPropertyName = "HedefHesapID", HeaderText = "Giriş Hesabı", Name = "colTargetAccount", DisplayMember = "Ad", ValueMember = "ID" };
            this.colTargetName = new DataGridViewTextBoxColumn { DataPropertyName = "HedefAd", HeaderText = "Giriş", Name = "colTargetName" };
            this.colAmount = new DataGridViewTextBoxColumn { DataPropertyName = "Tutar", HeaderText = "Tutar", Name = "colAmount" };
            this.colProbability = new DataGridViewTextBoxColumn { DataPropertyName = "Olasılık_Yüzdesi", HeaderText = "Olasılık %", Name = "colProbability" };
            this.colTolerance = new DataGridViewTextBoxColumn { DataPropertyName = "Tölerans_Yüzdesi", HeaderText = "Tölerans %", Name = "colTolerance" };
            this.colTag1 = new DataGridViewTextBoxColumn { DataPropertyName = "Etiket1", HeaderText = "Etiket1", Name = "colTag1" };
            this.colTag2 = new DataGridViewTextBoxColumn { DataPropertyName = "Etiket2", HeaderText = "Etiket2", Name = "colTag2" };
            this.colTag3 = new DataGridViewTextBoxColumn { DataPropertyName = "Etiket3", HeaderText = "Etiket3", Name = "colTag3" };
            this.ctlButtons = new FlowLayoutPanel();
            this.ctlAdd = new Button();
            this.ctlSave = new Button();
            this.ctlRepeat = new Button();
            this.ctlExport = new Button();
            this.ctlClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.bsMainAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMovements)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlMainAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlMovements)).BeginInit();
            this.ctlTabs.SuspendLayout();
            this.ctlButtons.SuspendLayout();
            this.SuspendLayout();
            this.ctlTabs.Controls.Add(this.tabMainAccounts);
            this.ctlTabs.Controls.Add(this.tabAccounts);
            this.ctlTabs.Controls.Add(this.tabMovements);
            this.ctlTabs.Dock = DockStyle.Fill;
            this.ctlTabs.Name = "ctlTabs";
            this.tabMainAccounts.Controls.Add(this.ctlMainAccounts);
            this.tabMainAccounts.Name = "tabMainAccounts";
            this.tabMainAccounts.Text = "Ana Hesaplar";
            this.tabAccounts.Controls.Add(this.ctlAccounts);
            this.tabAccounts.Name = "tabAccounts";
            this.tabAccounts.Text = "Hesaplar";
            this.tabMovements.Controls.Add(this.ctlMovements);
            this.tabMovements.Name = "tabMovements";
            this.tabMovements.Text = "Hareketler";
            this.ctlMainAccounts.AllowUserToAddRows = false;
            this.ctlMainAccounts.AutoGenerateColumns = false;
            this.ctlMainAccounts.Columns.AddRange(new DataGridViewColumn[] { this.colMainAccountName });
            this.ctlMainAccounts.DataSource = this.bsMainAccounts;
            this.ctlMainAccounts.Dock = DockStyle.Fill;
            this.ctlMainAccounts.Name = "ctlMainAccounts";
            this.ctlAccounts.AllowUserToAddRows = false;
            this.ctlAccounts.AutoGenerateColumns = false;
            this.ctlAccounts.Columns.AddRange(new DataGridViewColumn[] { this.colAccountName, this.colAccountMain });
            this.ctlAccounts.DataSource = this.bsAccounts;
            this.ctlAccounts.Dock = DockStyle.Fill;
            this.ctlAccounts.Name = "ctlAccounts";
            this.ctlMovements.AllowUserToAddRows = false;
            this.ctlMovements.AutoGenerateColumns = false;
            this.ctlMovements.Columns.AddRange(new DataGridViewColumn[] { this.colDate, this.colType, this.colSourceAccount, this.colSourceName,
                this.colTargetAccount, this.colTargetName, this.colAmount, this.colProbability, this.colTolerance, this.colTag1, this.colTag2, this.colTag3 });
            this.ctlMovements.DataSource = this.bsMovements;
            this.ctlMovements.Dock = DockStyle.Fill;
            this.ctlMovements.Name = "ctlMovements";
            this.ctlButtons.Controls.Add(this.ctlAdd);
            this.ctlButtons.Controls.Add(this.ctlSave);
            this.ctlButtons.Controls.Add(this.ctlRepeat);
            this.ctlButtons.Controls.Add(this.ctlExport);
            this.ctlButtons.Controls.Add(this.ctlClose);
            this.ctlButtons.Dock = DockStyle.Bottom;
            this.ctlButtons.Height = 35;
            this.ctlButtons.Name = "ctlButtons";
            this.ctlAdd.Name = "ctlAdd";
            this.ctlAdd.Size = new System.Drawing.Size(110, 25);
            this.ctlAdd.Text = "Yeni Kayıt";
            this.ctlAdd.Click += new System.EventHandler(this.ctlAdd_Click);
            this.ctlSave.Name = "ctlSave";
            this.ctlSave.Size = new System.Drawing.Size(110, 25);
            this.ctlSave.Text = "Kaydet";
            this.ctlSave.Click += new System.EventHandler(this.ctlSave_Click);
            this.ctlRepeat.Name = "ctlRepeat";
            this.ctlRepeat.Size = new System.Drawing.Size(110, 25);
            this.ctlRepeat.Text = "Düzenli Tekrarla ...";
            this.ctlRepeat.Click += new System.EventHandler(this.ctlRepeat_Click);
            this.ctlExport.Name = "ctlExport";
            this.ctlExport.Size = new System.Drawing.Size(110, 25);
            this.ctlExport.Text = "Excel'e Aktar";
            this.ctlExport.Click += new System.EventHandler(this.ctlExport_Click);
            this.ctlClose.DialogResult = DialogResult.Cancel;
            this.ctlClose.Name = "ctlClose";
            this.ctlClose.Size = new System.Drawing.Size(110, 25);
            this.ctlClose.Text = "Kapat";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.ctlClose;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.ctlTabs);
            this.Controls.Add(this.ctlButtons);
            this.Name = "MainCashflowForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Nakit Akış Bilgilerim";
            ((System.ComponentModel.ISupportInitialize)(this.bsMainAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMovements)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlMainAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlAccounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctlMovements)).EndInit();
            this.ctlTabs.ResumeLayout(false);
            this.ctlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private BindingSource bsMainAccounts;
        private BindingSource bsAccounts;
        private BindingSource bsMovements;
        private TabControl ctlTabs;
        private TabPage tabMainAccounts;
        private TabPage tabAccounts;
        private TabPage tabMovements;
        private DataGridView ctlMainAccounts;
        private DataGridView ctlAccounts;
        private DataGridView ctlMovements;
        private DataGridViewTextBoxColumn colMainAccountName;
        private DataGridViewTextBoxColumn colAccountName;
        private AccountColumn colAccountMain;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colType;
        private AccountColumn colSourceAccount;
        private DataGridViewTextBoxColumn colSourceName;
        private AccountColumn colTargetAccount;
        private DataGridViewTextBoxColumn colTargetName;
        private DataGridViewTextBoxColumn colAmount;
        private DataGridViewTextBoxColumn colProbability;
        private DataGridViewTextBoxColumn colTolerance;
        private DataGridViewTextBoxColumn colTag1;
        private DataGridViewTextBoxColumn colTag2;
        private DataGridViewTextBoxColumn colTag3;
        private FlowLayoutPanel ctlButtons;
        private Button ctlAdd;
        private Button ctlSave;
        private Button ctlRepeat;
        private Button ctlExport;
        private Button ctlClose;
    }
}
