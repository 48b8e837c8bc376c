/*
 * Shows the system information icon at the left of a bordered, info-coloured strip, with the
 * Message text filling the rest.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxvaRo.Controls
{
    /// <summary>An information icon with a message beside it, at the top of a form.</summary>
    public class MessageControl : UserControl
    {
        private PictureBox ctlIcon;
        private Label ctlMessage;

        public MessageControl()
        {
            InitializeComponent();
        }

        public string Message
        {
            get { return ctlMessage.Text; }
            set { ctlMessage.Text = value; }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The icon is added last, so it docks left first, and the message, added first, fills what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlIcon = new PictureBox();
            this.ctlMessage = new Label();
            this.SuspendLayout();
            this.ctlIcon.Dock = DockStyle.Left;
            this.ctlIcon.Image = SystemIcons.Information.ToBitmap();
            this.ctlIcon.Name = "ctlIcon";
            this.ctlIcon.Size = new Size(40, 40);
            this.ctlIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.ctlMessage.Dock = DockStyle.Fill;
            this.ctlMessage.Name = "ctlMessage";
            this.ctlMessage.TextAlign = ContentAlignment.MiddleLeft;
            this.BackColor = SystemColors.Info;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.ctlMessage);
            this.Controls.Add(this.ctlIcon);
            this.Name = "MessageControl";
            this.Size = new Size(300, 50);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
