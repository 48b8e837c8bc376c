using System;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using IxvaRo.DataManagement;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;

namespace IxvaRo.Forms
{
    /// <summary>
    /// Sends one e-mail a data row, the subject and body bound to the row's values.
    /// </summary>
    public partial class eMailForm : Form
    {
        private AbstractData data;
        private TemplateType type;
        // The subject or body box the user was last in; fields go there.
        private TextBox target;

        public eMailForm()
        {
            InitializeComponent();
            target = ctlBody;
        }

        public void Execute(AbstractData data, TemplateType type)
        {
            Execute(data, type, string.Empty);
        }

        /// <summary>
        /// The body starts with the given text, e.g. a Word document's text with its fields.
        /// </summary>
        public void Execute(AbstractData data, TemplateType type, string body)
        {
            this.data = data;
            this.type = type;
            ctlAddressColumn.Items.AddRange(data.Columns.ToArray());
            ctlFields.Items.AddRange(data.Columns.ToArray());
            if (ctlAddressColumn.Items.Count > 0) ctlAddressColumn.SelectedIndex = 0;
            ctlBody.Text = body;
            ctlServer.Text = PreferenceManager.ReadKey("SmtpServer", type);
            ctlPort.Text = PreferenceManager.ReadKey("SmtpPort", type);
            if (ctlPort.Text == string.Empty) ctlPort.Text = "25";
            ctlSender.Text = PreferenceManager.ReadKey("SmtpSender", type);
            ShowDialog();
        }

        private void ctlText_Enter(object sender, EventArgs e)
        {
            target = (TextBox)sender;
        }

        private void ctlInsertField_Click(object sender, EventArgs e)
        {
            if (ctlFields.SelectedItem == null) return;
            target.SelectedText = AbstractData.Qualify(ctlFields.SelectedItem.ToString());
            target.Focus();
        }

        private void ctlSend_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(ctlPort.Text.Trim(), out int port))
            {
                Util.ShowError("Geçerli bir port numarası giriniz");
                return;
            }
            PreferenceManager.SaveKeyToTypeRoot("SmtpServer", ctlServer.Text.Trim(), type);
            PreferenceManager.SaveKeyToTypeRoot("SmtpPort", port.ToString(), type);
            PreferenceManager.SaveKeyToTypeRoot("SmtpSender", ctlSender.Text.Trim(), type);

            int sent = 0, skipped = 0;
            try
            {
                using (SmtpClient client = new SmtpClient(ctlServer.Text.Trim(), port))
                {
                    for (int row = 0; row < data.Count; row++)
                    {
                        string address = data.Eval(row, (string)ctlAddressColumn.SelectedItem).Trim();
                        if (address == string.Empty)
                        {
                            skipped++;
                            continue;
                        }
                        using (MailMessage message = new MailMessage(ctlSender.Text.Trim(), address, data.Bind(row, ctlSubject.Text), data.Bind(row, ctlBody.Text)))
                        {
                            message.SubjectEncoding = Encoding.UTF8;
                            message.BodyEncoding = Encoding.UTF8;
                            client.Send(message);
                        }
                        sent++;
                    }
                }
            }
            catch (Exception ex)
            {
                // The form stays open so the server settings can be corrected.
                Util.ShowError(string.Format("E-posta gönderimi durdu ({0} gönderildi): {1}", sent, (ex.InnerException ?? ex).Message));
                return;
            }

            MessageBox.Show(string.Format("{0} e-posta gönderildi, adresi olmayan {1} satır atlandı.", sent, skipped), "İşlem Sonucu");
            DialogResult = DialogResult.OK;
        }
    }
}
