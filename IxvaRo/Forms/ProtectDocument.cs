/*
 * Asks for a password twice and a place for a key file, then makes a random 16-character document
 * password and writes it into that file, AES-encrypted with a key derived from the entered
 * password. ExecuteProtectDocument shows the form modally and gives back the document password.
 * ctlSelectKeyFile_Click must set selectedKeyFile before ctlOk_Click gets past its checks.
 * ctlOk_Click then stores documentPassword and sets DialogResult, and that is how the caller gets
 * the result.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using IxvaRo.TemplateManagement;

namespace IxvaRo.Forms
{
    public partial class ProtectDocument : Form
    {
        private const string PasswordChars = "ABCDEFGHJKLMNPQRSTUVWXYZabcdefghijkmnopqrstuvwxyz23456789";

        /// <summary>
        /// Set only when the save dialog returns OK; ctlOk_Click refuses to go on while it is still
        /// null.
        /// </summary>
        private string selectedKeyFile = null;
        /// <summary>
        /// Stays null unless ctlOk_Click has written the key file, so a cancelled dialog yields
        /// null.
        /// </summary>
        private string documentPassword = null;

        public ProtectDocument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes a random document password, writes it into a key file locked with the user's
        /// password (read back by OpenProtectedDocument) and returns it; null when cancelled.
        /// </summary>
        public static string ExecuteProtectDocument(TemplateType type)
        {
            using (ProtectDocument form = new ProtectDocument())
            {
                form.Text += " - " + type;
                return form.ShowDialog() == DialogResult.OK ? form.documentPassword : null;
            }
        }

        private void ctlSelectKeyFile_Click(object sender, EventArgs e)
        {
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                selectedKeyFile = sfd.FileName;
                ctlSelectKeyFile.Text = selectedKeyFile;
            }
        }

        private void ctlOk_Click(object sender, EventArgs e)
        {
            // Rfc2898DeriveBytes takes the password as its salt and refuses one under 8 bytes.
            if (ctlPassword.Text.Length < 8)
            {
                Util.ShowError("Şifre en az 8 karakter olmalıdır");
                return;
            }
            if (ctlPassword.Text != ctlPasswordAgain.Text)
            {
                Util.ShowError("Girilen şifreler birbiriyle aynı değil");
                return;
            }
            if (selectedKeyFile == null)
            {
                Util.ShowError("Anahtar dosyasının kaydedileceği yeri seçiniz");
                return;
            }

            byte[] random = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            StringBuilder sb = new StringBuilder();
            foreach (byte b in random)
            {
                // The remainder picks one of the 57 characters; for example byte 200 gives 200 %
                // 57 = 29, the character 'f'.
                sb.Append(PasswordChars[b % PasswordChars.Length]);
            }

            // The same key, IV and ASCII text that OpenProtectedDocument.ctlGo_Click reads back.
            AesManaged aes = new AesManaged();
            Rfc2898DeriveBytes pass = new Rfc2898DeriveBytes(ctlPassword.Text, Encoding.ASCII.GetBytes(ctlPassword.Text));
            aes.Key = pass.GetBytes(32);
            aes.IV = Encoding.ASCII.GetBytes("0123456789ABCDRE");
            byte[] plain = Encoding.ASCII.GetBytes(sb.ToString());
            // FileMode.Create replaces any file already at the path; disposing the CryptoStream
            // writes its final padded block before the file closes.
            using (FileStream fs = new FileStream(selectedKeyFile, FileMode.Create))
            using (CryptoStream cs = new CryptoStream(fs, aes.CreateEncryptor(), CryptoStreamMode.Write))
            {
                cs.Write(plain, 0, plain.Length);
            }

            documentPassword = sb.ToString();
            // Setting DialogResult closes the modal form, and ExecuteProtectDocument then returns
            // documentPassword.
            DialogResult = DialogResult.OK;
        }
    }
}
