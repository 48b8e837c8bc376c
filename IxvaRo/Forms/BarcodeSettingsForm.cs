/*
 * Lets the user pick a barcode type, width, height and whether the text is shown, and holds the
 * last accepted choice in Settings. The constructor fills the type list, and Execute loads the
 * held settings into the controls, shows the dialog and keeps the new choice only on OK.
 */
using System;
using System.Windows.Forms;
using BarcodeLib;
using IxvaRo.BarcodeManagement;

namespace IxvaRo.Forms
{
    public partial class BarcodeSettingsForm : Form
    {
        private BarcodeSettings settings = new BarcodeSettings();

        public BarcodeSettings Settings { get { return settings; } }

        public BarcodeSettingsForm()
        {
            InitializeComponent();
            // Every enum value except UNSPECIFIED is listed, so a held Type of UNSPECIFIED matches
            // no item.
            foreach (Barcode.TYPE t in Enum.GetValues(typeof(Barcode.TYPE)))
            {
                if (t != Barcode.TYPE.UNSPECIFIED)
                {
                    ctlType.Items.Add(t);
                }
            }
        }

        /// <summary>
        /// Shows the current settings; true and the new Settings when the user presses OK.
        /// </summary>
        public bool Execute()
        {
            ctlType.SelectedItem = settings.Type;
            // Width must lie within 20 to 2000 and Height within 20 to 1000, or setting Value
            // throws.
            ctlWidth.Value = settings.Width;
            ctlHeight.Value = settings.Height;
            ctlShowText.Checked = settings.ShowText;
            if (ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // A new object replaces the old one, so an instance read earlier from Settings keeps
            // its values.
            settings = new BarcodeSettings
            {
                Type = (Barcode.TYPE)ctlType.SelectedItem,
                Width = (int)ctlWidth.Value,
                Height = (int)ctlHeight.Value,
                ShowText = ctlShowText.Checked
            };
            return true;
        }
    }
}
