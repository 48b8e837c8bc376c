using System;
using System.Windows.Forms;
using IxvaRo.DataManagement;

namespace IxvaRo.Forms
{
    public partial class SelectExcelDataForm : Form
    {
        private ExcelManager manager;
        private AbstractData data;

        public SelectExcelDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads the active sheet's selection and returns it when the user presses OK; null on
        /// cancel or when the selection holds no data. The caption replaces the form's title; null
        /// keeps the default.
        /// </summary>
        public static AbstractData Execute(ExcelManager manager, string caption)
        {
            using (SelectExcelDataForm form = new SelectExcelDataForm())
            {
                form.manager = manager;
                if (caption != null) form.Text = caption;
                form.LoadData();
                return form.ShowDialog() == DialogResult.OK ? form.data : null;
            }
        }

        private void LoadData()
        {
            data = manager.RetrieveData((int)ctlMaxRows.Value, ctlFirstRowHeader.Checked);
            // A selection without rows (a header alone) counts as no data.
            if (data != null && data.Count == 0) data = null;
            ctlGrid.DataSource = data;
            ctlMessage.Text = data == null ? "Seçili alanda veri bulunamadı" : string.Format("{0} satır", data.Count);
        }

        private void ctlRefresh_Click(object sender, EventArgs e)
        {
            LoadData();
        }
    }
}
