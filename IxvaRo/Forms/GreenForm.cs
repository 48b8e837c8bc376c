/*
 * A fixed dialog whose two buttons carry DialogResult values, so Execute reads the choice without
 * click handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxvaRo.Forms
{
    /// <summary>Asked before printing one document a row: a reminder to think of paper first.</summary>
    public class GreenForm : Form
    {
        private Label ctlMessage;
        private Button ctlOk;
        private Button ctlCancel;

        public GreenForm()
        {
            InitializeComponent();
        }

        /// <summary>True when the user goes on with printing.</summary>
        public bool Execute()
        {
            // Escape or closing the window gives Cancel, so only the print button yields true.
            return ShowDialog() == DialogResult.OK;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.ctlMessage = new Label();
            this.ctlOk = new Button();
            this.ctlCancel = new Button();
            this.SuspendLayout();
            this.ctlMessage.ForeColor = Color.DarkGreen;
            this.ctlMessage.Location = new Point(12, 12);
            this.ctlMessage.Name = "ctlMessage";
            this.ctlMessage.Size = new Size(340, 70);
            this.ctlMessage.Text = "Yazdırmadan önce doğayı düşünün. Her satır için ayrı bir belge yazdırılacak; " +
                "belgeleri kaydedip yalnızca gerekenleri yazdırarak kağıt tasarrufu yapabilirsiniz.\r\n\r\nYazdırmaya devam etmek istiyor musunuz ?";
            this.ctlOk.DialogResult = DialogResult.OK;
            this.ctlOk.Location = new Point(196, 90);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new Size(75, 23);
            this.ctlOk.TabIndex = 0;
            this.ctlOk.Text = "Yazdır";
            this.ctlCancel.DialogResult = DialogResult.Cancel;
            this.ctlCancel.Location = new Point(277, 90);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new Size(75, 23);
            this.ctlCancel.TabIndex = 1;
            this.ctlCancel.Text = "Vazgeç";
            this.AcceptButton = this.ctlOk;
            this.CancelButton = this.ctlCancel;
            this.ClientSize = new Size(364, 125);
            this.Controls.Add(this.ctlMessage);
            this.Controls.Add(this.ctlOk);
            this.Controls.Add(this.ctlCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GreenForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Doğayı Koruyalım";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
