using System;
using System.Data;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.Cacheflow;
using IxvaRo.DataManagement.Cacheflow;
using Excel = Microsoft.Office.Interop.Excel;

namespace IxvaRo.Forms.CashFlow
{
    /// <summary>
    /// "Nakit Akış Bilgilerim": edits the stored cash-flow data (main accounts, accounts and
    /// movements), repeats a movement, saves the data and exports the movements to Excel.
    /// </summary>
    public partial class MainCashflowForm : Form
    {
        private Excel.Application app;
        private CacheflowDs ds;

        public MainCashflowForm()
        {
            InitializeComponent();
        }

        public void Execute(Excel.Application app)
        {
            this.app = app;
            ds = DataLayer.LoadCacheflowData();
            colAccountMain.DataSource = ds.Ana_Hesap;
            colSourceAccount.DataSource = ds.Hesap;
            colTargetAccount.DataSource = ds.Hesap;
            bsMainAccounts.DataMember = "Ana_Hesap";
            bsMainAccounts.DataSource = ds;
            bsAccounts.DataMember = "Hesap";
            bsAccounts.DataSource = ds;
            bsMovements.DataMember = "Hareket";
            bsMovements.DataSource = ds;
            ShowDialog();
        }

        /// <summary>
        /// When the data set has no rows at all, offers sample data. Yes fills and saves it and
        /// returns false (the caller goes on with the data); No returns true (the caller stops).
        /// With data present nothing is asked and false is returned.
        /// </summary>
        public static bool CheckIfCreateSampleData(CacheflowDs ds)
        {
            if (ds.Ana_Hesap.Count > 0 || ds.Hesap.Count > 0 || ds.Hareket.Count > 0)
                return false;

            if (!Util.Confirm("Kayıtlı nakit akış bilginiz bulunmuyor. Örnek nakit akış bilgileri oluşturulsun mu ?"))
                return true;

            Guid bank = AddSampleRow(ds.Hesap, "Vadesiz Hesap", AddSampleRow(ds.Ana_Hesap, "Banka"));
            Guid cash = AddSampleRow(ds.Hesap, "Merkez Kasa", AddSampleRow(ds.Ana_Hesap, "Kasa"));
            Guid sales = AddSampleRow(ds.Hesap, "Satışlar", AddSampleRow(ds.Ana_Hesap, "Gelirler"));
            Guid expenses = AddSampleRow(ds.Ana_Hesap, "Giderler");
            Guid rent = AddSampleRow(ds.Hesap, "Kira", expenses);
            Guid staff = AddSampleRow(ds.Hesap, "Personel", expenses);

            int year = DateTime.Today.Year;
            for (int month = 1; month <= 12; month++)
            {
                var day = new DateTime(year, month, 1);
                AddSampleMovement(ds, day.AddDays(14), "Gelir", sales, "Müşteriler", bank, "Banka", 20000m, 80m, 10m);
                AddSampleMovement(ds, day, "Gider", bank, "Banka", rent, "Ofis Kirası", 3500m, null, null);
                AddSampleMovement(ds, day.AddDays(27), "Gider", bank, "Banka", staff, "Maaşlar", 9000m, null, null);
                AddSampleMovement(ds, day.AddDays(9), "Gider", cash, "Kasa", staff, "Yemek", 1200m, 90m, 20m);
            }

            DataLayer.SaveCacheflowData(ds);
            return false;
        }

        // Adds a row with a new ID followed by the given values; returns the ID.
        private static Guid AddSampleRow(DataTable table, params object[] values)
        {
            var id = Guid.NewGuid();
            var row = table.Rows.Add(id);
            for (int i = 0; i < values.Length; i++)
                row[i + 1] = values[i];
            return id;
        }

        private static void AddSampleMovement(CacheflowDs ds, DateTime date, string type, Guid source, string sourceName,
                                              Guid target, string targetName, decimal amount, decimal? probability, decimal? tolerance)
        {
            var row = ds.Hareket.NewHareketRow();
            row.Tarih = date;
            row.Tip = type;
            row.KaynakHesapID = source;
            row.KaynakAd = sourceName;
            row.HedefHesapID = target;
            row.HedefAd = targetName;
            row.Tutar = amount;
            row["Olasılık_Yüzdesi"] = (object)probability ?? DBNull.Value;
            row["Tölerans_Yüzdesi"] = (object)tolerance ?? DBNull.Value;
            row.Etiket1 = "Örnek";
            ds.Hareket.AddHareketRow(row);
        }

        // Ends the grid edits in progress, so the row being typed in is part of the data.
        private void CommitEdits()
        {
            ctlMainAccounts.EndEdit();
            ctlAccounts.EndEdit();
            ctlMovements.EndEdit();
            bsMainAccounts.EndEdit();
            bsAccounts.EndEdit();
            bsMovements.EndEdit();
        }

        // Rows are added here rather than through the grids' own new row: under Mono's DataGridView
        // typing into that row adds a blank row besides the typed one.
        private void ctlAdd_Click(object sender, EventArgs e)
        {
            CommitEdits();
            var source = ctlTabs.SelectedIndex == 0 ? bsMainAccounts : ctlTabs.SelectedIndex == 1 ? bsAccounts : bsMovements;
            var table = ((DataView)source.List).Table;
            table.Rows.Add(table.NewRow());
            source.Position = source.Count - 1;
        }

        private void ctlSave_Click(object sender, EventArgs e)
        {
            CommitEdits();
            DataLayer.SaveCacheflowData(ds);
        }

        private void ctlRepeat_Click(object sender, EventArgs e)
        {
            CommitEdits();
            if (bsMovements.Current is DataRowView current)
                new MultipleFlowForm().Execute(ds, bsMovements, "Hareket", (CacheflowDs.HareketRow)current.Row);
        }

        private void ctlExport_Click(object sender, EventArgs e)
        {
            CommitEdits();
            try
            {
                new ExcelExporter(app, ExportType.DataOnly).CreateAnalyse(ds.Hareket.DefaultView);
            }
            catch (Exception exc)
            {
                Util.ShowException(exc);
            }
        }
    }

    /// <summary>
    /// A combo-box column that shows an account's Ad and stores its ID. Mono's combo-box cell neither
    /// shows nor parses through DisplayMember/ValueMember, so the cell maps both ways itself.
    /// </summary>
    internal class AccountColumn : DataGridViewComboBoxColumn
    {
        public AccountColumn()
        {
            CellTemplate = new AccountCell();
        }

        private class AccountCell : DataGridViewComboBoxCell
        {
            private DataRow Find(string column, object value) =>
                (DataSource as DataTable)?.Select().FirstOrDefault(r => Equals(r[column], value));

            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
                => Find(ValueMember, value)?[DisplayMember] ?? "";

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
                TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
                => Find(DisplayMember, formattedValue)?[ValueMember] ?? DBNull.Value;
        }
    }
}
