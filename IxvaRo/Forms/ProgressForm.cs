using System;
using System.Windows.Forms;

namespace IxvaRo.Forms
{
    /// <summary>
    /// A modeless progress window over its owner. The caller's loop calls Update once a step; Update
    /// pumps the message queue so the window repaints and its cancel button answers.
    /// </summary>
    public partial class ProgressForm : Form
    {
        public event EventHandler Cancel;

        public ProgressForm()
        {
            InitializeComponent();
        }

        public void Initialize(int min, int max, string message, bool cancellable, IWin32Window owner)
        {
            ctlProgress.Minimum = min;
            ctlProgress.Maximum = Math.Max(min, max);
            ctlProgress.Value = min;
            ctlMessage.Text = message;
            ctlCancel.Visible = cancellable;
            Show(owner);
            Application.DoEvents();
        }

        /// <summary>One step on, showing the message.</summary>
        public void Update(string message)
        {
            ctlProgress.Value = Math.Min(ctlProgress.Value + 1, ctlProgress.Maximum);
            ctlMessage.Text = message;
            Application.DoEvents();
        }

        public void Done()
        {
            Close();
        }

        private void ctlCancel_Click(object sender, EventArgs e)
        {
            ctlCancel.Enabled = false;
            ctlMessage.Text = "İptal ediliyor ...";
            Cancel?.Invoke(this, EventArgs.Empty);
        }
    }
}
