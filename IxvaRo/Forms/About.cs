/*
 * A fixed dialog that fills two labels from assembly metadata when it is constructed and closes
 * through a single button.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace IxvaRo.Forms
{
    /// <summary>The about box of both ribbons: product name and version of the IxvaRo assembly.</summary>
    public class About : Form
    {
        private PictureBox ctlIcon;
        private Label ctlProduct;
        private Label ctlVersion;
        private Button ctlOk;

        public About()
        {
            InitializeComponent();
            Assembly assembly = typeof(About).Assembly;
            // Without an AssemblyProduct attribute, the assembly's simple name is shown instead.
            AssemblyProductAttribute product = assembly.GetCustomAttribute<AssemblyProductAttribute>();
            ctlProduct.Text = product == null ? assembly.GetName().Name : product.Product;
            ctlVersion.Text = "Sürüm " + assembly.GetName().Version;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Ok is both the accept and the cancel button, so Enter and Escape both close the dialog
        /// with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlIcon = new PictureBox();
            this.ctlProduct = new Label();
            this.ctlVersion = new Label();
            this.ctlOk = new Button();
            this.SuspendLayout();
            this.ctlIcon.Image = SystemIcons.Information.ToBitmap();
            this.ctlIcon.Location = new Point(12, 12);
            this.ctlIcon.Name = "ctlIcon";
            this.ctlIcon.Size = new Size(32, 32);
            this.ctlProduct.Font = new Font(this.Font.FontFamily, 11F, FontStyle.Bold);
            this.ctlProduct.Location = new Point(56, 12);
            this.ctlProduct.Name = "ctlProduct";
            this.ctlProduct.Size = new Size(236, 22);
            this.ctlVersion.Location = new Point(56, 38);
            this.ctlVersion.Name = "ctlVersion";
            this.ctlVersion.Size = new Size(236, 18);
            this.ctlOk.DialogResult = DialogResult.OK;
            this.ctlOk.Location = new Point(217, 68);
            this.ctlOk.Name = "ctlOk";
            this.ctlOk.Size = new Size(75, 23);
            this.ctlOk.TabIndex = 0;
            this.ctlOk.Text = "Tamam";
            this.AcceptButton = this.ctlOk;
            this.CancelButton = this.ctlOk;
            this.ClientSize = new Size(304, 103);
            this.Controls.Add(this.ctlIcon);
            this.Controls.Add(this.ctlProduct);
            this.Controls.Add(this.ctlVersion);
            this.Controls.Add(this.ctlOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Hakkında";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
