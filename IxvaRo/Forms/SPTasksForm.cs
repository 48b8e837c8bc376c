/*
 * Builds its grid in code and binds it to the given TaskDataList, whose Title, AssignedTo, Status
 * and DueDate properties fill four read-only columns.
 */
using System.Drawing;
using System.Windows.Forms;
using IxvaRo.SharePointManagement;

namespace IxvaRo.Forms
{
    /// <summary>
    /// Shows a document's SharePoint workflow tasks.
    /// </summary>
    public class SPTasksForm : Form
    {
        private DataGridView ctlTasks;
        private Button ctlClose;

        private void InitializeComponent()
        {
            this.ctlTasks = new DataGridView();
            this.ctlClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.ctlTasks)).BeginInit();
            this.SuspendLayout();
            this.ctlTasks.AllowUserToAddRows = false;
            this.ctlTasks.AllowUserToDeleteRows = false;
            this.ctlTasks.ReadOnly = true;
            this.ctlTasks.AutoGenerateColumns = false;
            this.ctlTasks.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.ctlTasks.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Title", HeaderText = "Görev" });
            this.ctlTasks.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "AssignedTo", HeaderText = "Atanan" });
            this.ctlTasks.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Status", HeaderText = "Durum" });
            this.ctlTasks.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DueDate", HeaderText = "Bitiş Tarihi" });
            this.ctlTasks.Location = new Point(12, 12);
            this.ctlTasks.Name = "ctlTasks";
            this.ctlTasks.RowHeadersVisible = false;
            this.ctlTasks.Size = new Size(560, 200);
            this.ctlTasks.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.ctlClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.ctlClose.DialogResult = DialogResult.OK;
            this.ctlClose.Location = new Point(497, 220);
            this.ctlClose.Name = "ctlClose";
            this.ctlClose.Size = new Size(75, 23);
            this.ctlClose.Text = "Kapat";
            this.AcceptButton = this.ctlClose;
            this.ClientSize = new Size(584, 255);
            this.Controls.Add(this.ctlTasks);
            this.Controls.Add(this.ctlClose);
            this.Name = "SPTasksForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SharePoint İş Akışı Görevleri";
            ((System.ComponentModel.ISupportInitialize)(this.ctlTasks)).EndInit();
            this.ResumeLayout(false);
        }

        public SPTasksForm(TaskDataList list)
        {
            InitializeComponent();
            ctlTasks.DataSource = list;
        }
    }
}
