/*
 * Builds an in-memory DataSet of three tables tied by relations without constraints. Each table
 * derives from TypedTable, which adds a Guid primary key ID filled on every new row and makes
 * DataTable create the matching typed row class. Row classes read cells by column name and reach
 * related rows through the relation names set in the constructor. A movement's account and
 * main-account names come from walking Hareket to Hesap to Ana_Hesap.
 */
using System;
using System.Data;

namespace IxvaRo.Cacheflow
{
    /// <summary>
    /// Typed data set of the cash-flow data: main accounts (Ana_Hesap), accounts (Hesap) under a
    /// main account, and movements (Hareket) of an amount from a source account to a target account.
    /// Written by hand in the shape of a designer-generated typed DataSet.
    /// </summary>
    public class CacheflowDs : DataSet
    {
        /// <summary>
        /// Shown instead of a name when a movement's account, or that account's main account,
        /// cannot be found.
        /// </summary>
        internal const string NoParentName = "Tanımsız";

        public Ana_HesapDataTable Ana_Hesap { get; } = new Ana_HesapDataTable();
        public HesapDataTable Hesap { get; } = new HesapDataTable();
        public HareketDataTable Hareket { get; } = new HareketDataTable();

        public CacheflowDs()
        {
            DataSetName = "CacheflowDs";
            // The tables must be in this DataSet before the relations are added, because a
            // relation's columns have to belong to tables of the same DataSet.
            Tables.Add(Ana_Hesap);
            Tables.Add(Hesap);
            Tables.Add(Hareket);
            // Relations only (no constraints), as the designer's default: a movement whose account
            // is gone still loads and shows NoParentName.
            Relations.Add("FK_Ana_Hesap_Hesap", Ana_Hesap.Columns["ID"], Hesap.Columns["Ana_HesapID"], false);
            // Hesap is the parent of Hareket twice, once per role. HareketRow looks each relation
            // up by these exact names, so renaming one means renaming it there too.
            Relations.Add("FK_Hesap_Hareket_Kaynak", Hesap.Columns["ID"], Hareket.Columns["KaynakHesapID"], false);
            Relations.Add("FK_Hesap_Hareket_Hedef", Hesap.Columns["ID"], Hareket.Columns["HedefHesapID"], false);
        }

        public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
        {
            protected TypedTable(string name, params (string Name, Type Type)[] columns) : base(name)
            {
                // ID is always the first column and may not be null, and the given columns follow
                // in their order.
                Columns.Add("ID", typeof(Guid)).AllowDBNull = false;
                foreach (var c in columns)
                    Columns.Add(c.Name, c.Type);
                // As primary key, ID must be unique, so adding a row whose Guid is already in the
                // table throws.
                PrimaryKey = new[] { Columns["ID"] };
                // New rows (also those a grid adds) get their own key.
                TableNewRow += (s, e) => e.Row["ID"] = Guid.NewGuid();
            }

            public int Count => Rows.Count;

            /// <summary>
            /// The cast holds because each subclass's NewRowFromBuilder creates TRow rows.
            /// </summary>
            public TRow this[int index] => (TRow)Rows[index];

            /// <summary>
            /// Tells DataTable which row class its rows use.
            /// </summary>
            protected override Type GetRowType() => typeof(TRow);
        }

        public class Ana_HesapDataTable : TypedTable<Ana_HesapRow>
        {
            public Ana_HesapDataTable() : base("Ana_Hesap", ("Ad", typeof(string))) { }

            /// <summary>
            /// Clone and Copy call this to create an empty table of the same typed class.
            /// </summary>
            protected override DataTable CreateInstance() => new Ana_HesapDataTable();

            /// <summary>
            /// NewRow and loaded data create rows here, so they are Ana_HesapRow and the typed
            /// casts succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new Ana_HesapRow(builder);
        }

        public class HesapDataTable : TypedTable<HesapRow>
        {
            public HesapDataTable() : base("Hesap", ("Ad", typeof(string)), ("Ana_HesapID", typeof(Guid))) { }

            protected override DataTable CreateInstance() => new HesapDataTable();

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HesapRow(builder);
        }

        public class HareketDataTable : TypedTable<HareketRow>
        {
            public HareketDataTable() : base("Hareket",
                ("Tarih", typeof(DateTime)), ("Tip", typeof(string)),
                ("Etiket1", typeof(string)), ("Etiket2", typeof(string)), ("Etiket3", typeof(string)),
                ("Olasılık_Yüzdesi", typeof(decimal)), ("Tölerans_Yüzdesi", typeof(decimal)),
                ("Tutar", typeof(decimal)), ("KaynakAd", typeof(string)), ("HedefAd", typeof(string)),
                ("KaynakHesapID", typeof(Guid)), ("HedefHesapID", typeof(Guid)))
            {
                // Tutar can't be null, and the default of 0 lets a new row without an amount be
                // added. The other value columns start as DBNull.
                Columns["Tutar"].AllowDBNull = false;
                Columns["Tutar"].DefaultValue = 0m;
                // A new row is dated today. This handler runs after the base class's handler,
                // which has already set ID.
                TableNewRow += (s, e) => e.Row["Tarih"] = DateTime.Today;
            }

            /// <summary>
            /// The row stays detached until AddHareketRow puts it in the table.
            /// </summary>
            public HareketRow NewHareketRow() => (HareketRow)NewRow();

            public void AddHareketRow(HareketRow row) => Rows.Add(row);

            protected override DataTable CreateInstance() => new HareketDataTable();

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new HareketRow(builder);
        }

        public class Ana_HesapRow : DataRow
        {
            internal Ana_HesapRow(DataRowBuilder rb) : base(rb) { }

            public string Ad { get => Text(this, "Ad"); set => this["Ad"] = value; }
        }

        public class HesapRow : DataRow
        {
            internal HesapRow(DataRowBuilder rb) : base(rb) { }

            public string Ad { get => Text(this, "Ad"); set => this["Ad"] = value; }

            /// <summary>
            /// Null when Ana_HesapID is null or when no main account has that ID.
            /// </summary>
            public Ana_HesapRow Ana_HesapRow => (Ana_HesapRow)GetParentRow("FK_Ana_Hesap_Hesap");
        }

        public class HareketRow : DataRow
        {
            internal HareketRow(DataRowBuilder rb) : base(rb) { }

            public Guid ID { get => (Guid)this["ID"]; set => this["ID"] = value; }
            public DateTime Tarih { get => (DateTime)this["Tarih"]; set => this["Tarih"] = value; }
            public string Tip { get => Text(this, "Tip"); set => this["Tip"] = value; }
            public string Etiket1 { get => Text(this, "Etiket1"); set => this["Etiket1"] = value; }
            public string Etiket2 { get => Text(this, "Etiket2"); set => this["Etiket2"] = value; }
            public string Etiket3 { get => Text(this, "Etiket3"); set => this["Etiket3"] = value; }
            /// <summary>
            /// Casting a DBNull cell throws, so check IsOlasılık_YüzdesiNull or
            /// IsTölerans_YüzdesiNull before reading these two.
            /// </summary>
            public decimal Olasılık_Yüzdesi { get => (decimal)this["Olasılık_Yüzdesi"]; set => this["Olasılık_Yüzdesi"] = value; }
            public decimal Tölerans_Yüzdesi { get => (decimal)this["Tölerans_Yüzdesi"]; set => this["Tölerans_Yüzdesi"] = value; }
            public decimal Tutar { get => (decimal)this["Tutar"]; set => this["Tutar"] = value; }
            public string KaynakAd { get => Text(this, "KaynakAd"); set => this["KaynakAd"] = value; }
            public string HedefAd { get => Text(this, "HedefAd"); set => this["HedefAd"] = value; }
            public Guid KaynakHesapID { get => (Guid)this["KaynakHesapID"]; set => this["KaynakHesapID"] = value; }
            public Guid HedefHesapID { get => (Guid)this["HedefHesapID"]; set => this["HedefHesapID"] = value; }

            public HesapRow KaynakHesapRow => (HesapRow)GetParentRow("FK_Hesap_Hareket_Kaynak");
            public HesapRow HedefHesapRow => (HesapRow)GetParentRow("FK_Hesap_Hareket_Hedef");

            /// <summary>
            /// Only a missing row yields NoParentName. Ad never returns null, so an account with no
            /// name gives an empty string. An account whose main account is missing gives its own
            /// name here and NoParentName from KaynakAnaHesapAd.
            /// </summary>
            public string KaynakHesapAd => KaynakHesapRow?.Ad ?? NoParentName;
            public string KaynakAnaHesapAd => KaynakHesapRow?.Ana_HesapRow?.Ad ?? NoParentName;
            public string HedefHesapAd => HedefHesapRow?.Ad ?? NoParentName;
            public string HedefAnaHesapAd => HedefHesapRow?.Ana_HesapRow?.Ad ?? NoParentName;

            public bool IsOlasılık_YüzdesiNull() => IsNull("Olasılık_Yüzdesi");
            public bool IsTölerans_YüzdesiNull() => IsNull("Tölerans_Yüzdesi");
        }

        // Text columns read as "" when empty, as the designer's NullValue (Empty) setting gives.
        private static string Text(DataRow row, string column) => row.IsNull(column) ? string.Empty : (string)row[column];
    }
}
