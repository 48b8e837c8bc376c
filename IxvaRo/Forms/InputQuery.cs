/*
 * Execute builds, shows and disposes a fresh form on each call, and the buttons' DialogResult
 * values close it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace IxvaRo.Forms
{
    /// <summary>Asks for one line of text.</summary>
    public class InputQuery : Form
    {
        private Label ctlPrompt;
        private TextBox ctlValue;
        private Button ctlOk;
        private Button ctlCancel;

        public InputQuery()
        {
            InitializeComponent();
        }

        /// <summary>Shows the prompt with value prefilled; true on OK, with value set to the typed text.</summary>
        public static bool Execute(string prompt, ref string value)
        {
            // The using block disposes the form on every path out, including the early return on
            // cancel.
            using (InputQuery form = new InputQuery())
            {
                form.ctlPrompt.Text = prompt;
                form.ctlValue.Text = value;
                // On cancel value stays as passed in, so the caller keeps its prefilled text.
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }

                // The text is read here, before the using block disposes the form.
                value = form.ctlValue.Text;
                return true;
            }
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.ctlPrompt = new Label();
            this.ctlValue = new TextBox();
            this.ctlOk = new Button();
            this.ctlCancel = new Button();
            this.SuspendLayout();
            this.ctlPrompt.AutoSize = true;
            this.ctlPrompt.Location = new Point(12, 12);
            this.ctlPrompt.Name = "ctlPrompt";
            this.ctlValue.Location = new Point(12, 32);
            this.ctlValue.Name = "ctlValue";
            this.ctlValue.Size = new Size(300, 20);
            this.ctlValue.TabIndex = 0;
            this.ctlOk.DialogResult = DialogResult.OK;
            this.ctlOk.Location = new Point(156, 62);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new Size(75, 23);
            this.ctlOk.TabIndex = 1;
            this.ctlOk.Text = "Tamam";
            this.ctlCancel.DialogResult = DialogResult.Cancel;
            this.ctlCancel.Location = new Point(237, 62);
            this.ctlCancel.Name = "ctlCancel";
            this.ctlCancel.Size = new Size(75, 23);
            this.ctlCancel.TabIndex = 2;
            this.ctlCancel.Text = "İptal";
            this.AcceptButton = this.ctlOk;
            this.CancelButton = this.ctlCancel;
            this.ClientSize = new Size(324, 97);
            this.Controls.Add(this.ctlPrompt);
            this.Controls.Add(this.ctlValue);
            this.Controls.Add(this.ctlOk);
            this.Controls.Add(this.ctlCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputQuery";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Giriş";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
