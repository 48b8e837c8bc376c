/*
 * Makes copies of a cash-flow movement row at a regular interval chosen by the user, from the
 * row's date up to an end date. Execute presets the dialog and shows it modally. If the user
 * confirms, it adds each copy to the Hareket table with a new ID and a shifted date, and returns
 * how many rows it added.
 */
using System;
using System.Windows.Forms;
using IxvaRo.Cacheflow;

namespace IxvaRo.Forms.CashFlow {
    public partial class MultipleFlowForm : Form {
        public MultipleFlowForm() {
            InitializeComponent();
        }

        public int Execute( CacheflowDs ds, BindingSource source
                            , string dataMember, CacheflowDs.HareketRow row ) {
            // Index 2 is the third unit item, monthly, used as the default.
            ctlUnit.SelectedIndex = 2;

            ctlStartDate.Value = row.Tarih;
            // The default end is 31 December of the start year.
            ctlFinishDate.Value = new DateTime( ctlStartDate.Value.Year, 12, 31 );

            int count = 0;

            if ( ShowDialog( ) == DialogResult.OK ) {
                // Moving the finish to 23:59:59 keeps a copy that falls on the end date itself.
                DateTime finish = ctlFinishDate.Value.Date.AddHours( 23 ).AddMinutes( 59 ).AddSeconds( 59 );

                // The step runs before any row is added, so the first copy is one interval after
                // the start; e.g. start 15 Jan, monthly, end 31 Mar gives 15 Feb and 15 Mar, count
                // 2.
                for ( DateTime day = ctlStartDate.Value; day < finish; ) {
                    switch ( ctlUnit.SelectedIndex ) {
                        case 0:
                            day = day.AddDays( 1 );
                            break;
                        case 1:
                            day = day.AddDays( 7 );
                            break;
                        case 2:
                            // Counted from the start date, so a short month's clamp is not kept:
                            // Jan 31 gives Feb 28, then Mar 31.
                            day = ctlStartDate.Value.AddMonths( count + 1 );
                            break;
                        case 3:
                            day = ctlStartDate.Value.AddMonths( 3 * ( count + 1 ) );
                            break;
                        case 4:
                            day = ctlStartDate.Value.AddMonths( 4 * ( count + 1 ) );
                            break;
                        case 5:
                            day = ctlStartDate.Value.AddYears( count + 1 );
                            break;
                    }

                    if ( day > finish )
                        break;

                    CacheflowDs.HareketRow copy = ds.Hareket.NewHareketRow( );
                    // Copying ItemArray also copies the ID, so a fresh Guid replaces it before the
                    // row is added.
                    copy.ItemArray = row.ItemArray;
                    copy.ID = Guid.NewGuid( );
                    copy.Tarih = day;
                    ds.Hareket.AddHareketRow( copy );

                    ++count;
                }
            }

            return count;
        }

        private void ctlOK_Click( object sender, EventArgs e ) {
            // Only a confirmed prompt sets OK and closes the modal dialog; otherwise the dialog
            // stays open.
            if ( Util.Confirm("İşleme devam etmek istiyor musunuz ?"))
                DialogResult = DialogResult.OK;
        }

        private void messageControl1_Load( object sender, EventArgs e ) {

        }
    }
}
