using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using IxvaRo.BarcodeManagement;
using IxvaRo.DataManagement;

namespace IxvaRo.Forms
{
    /// <summary>
    /// Prints one label a row: the label text bound to the row and, under it, the barcode of the
    /// row's value in the chosen column.
    /// </summary>
    public partial class LabelForm : Form
    {
        private const int LabelGap = 20;

        private AbstractData data;
        private BarcodeSettings settings = new BarcodeSettings();
        private List<KeyValuePair<string, Image>> barcodes;
        private int printRow;

        public LabelForm()
        {
            InitializeComponent();
        }

        public void Execute(AbstractData data)
        {
            this.data = data;
            foreach (string column in data.Columns)
            {
                ctlBarcodeColumn.Items.Add(column);
                ctlFields.Items.Add(column);
            }
            if (ctlBarcodeColumn.Items.Count > 0)
            {
                ctlBarcodeColumn.SelectedIndex = 0;
            }
            ShowDialog();
        }

        private void ctlInsertField_Click(object sender, EventArgs e)
        {
            if (ctlFields.SelectedItem != null)
            {
                ctlLabelText.SelectedText = AbstractData.Qualify(ctlFields.SelectedItem.ToString());
                ctlLabelText.Focus();
            }
        }

        private void ctlBarcodeSettings_Click(object sender, EventArgs e)
        {
            using (BarcodeSettingsForm form = new BarcodeSettingsForm())
            {
                if (form.Execute())
                {
                    settings = form.Settings;
                }
            }
        }

        private void ctlPreview_Click(object sender, EventArgs e)
        {
            if (MakeBarcodes())
            {
                ctlPreviewDialog.ShowDialog(this);
            }
        }

        private void ctlPrint_Click(object sender, EventArgs e)
        {
            if (MakeBarcodes())
            {
                // A preview leaves its own controller on the document, so the printer's is set here.
                ctlPrintDocument.PrintController = new StandardPrintController();
                ctlPrintDocument.Print();
            }
        }

        /// <summary>
        /// Makes the barcode of each row. GetBarcodes shows the error of each text it refuses; the
        /// labels are shown or printed only when every row has its barcode.
        /// </summary>
        private bool MakeBarcodes()
        {
            List<string> texts = new List<string>();
            for (int row = 0; row < data.Count; row++)
            {
                texts.Add(data.Eval(row, ctlBarcodeColumn.SelectedItem.ToString()));
            }
            barcodes = BarcodeManager.GetBarcodes(settings, texts);
            return barcodes.Count == texts.Count;
        }

        private void ctlPrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            printRow = 0;
        }

        /// <summary>
        /// Places the labels down the page, moving to a new page when the next one does not fit.
        /// </summary>
        private void ctlPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle area = e.MarginBounds;
            int y = area.Top;
            while (printRow < data.Count)
            {
                string text = data.Bind(printRow, ctlLabelText.Text);
                int textHeight = (int)Math.Ceiling(e.Graphics.MeasureString(text, ctlLabelText.Font, area.Width).Height);
                Image barcode = barcodes[printRow].Value;
                if (y > area.Top && y + textHeight + barcode.Height > area.Bottom)
                {
                    e.HasMorePages = true;
                    return;
                }
                e.Graphics.DrawString(text, ctlLabelText.Font, Brushes.Black, new RectangleF(area.Left, y, area.Width, textHeight));
                e.Graphics.DrawImage(barcode, area.Left, y + textHeight, barcode.Width, barcode.Height);
                y += textHeight + barcode.Height + LabelGap;
                printRow++;
            }
        }
    }
}
