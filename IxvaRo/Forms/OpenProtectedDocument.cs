/*
 * Collects a key file, a password and a protected document in a modal dialog, then decrypts the
 * key file with AES to recover the document's password. ExecuteOpenProtectDocument creates and
 * disposes the form, Execute shows it, and ctlGo_Click fills result and sets DialogResult to OK,
 * which closes the dialog. setEnabled keeps the open button disabled until both files are chosen
 * and a password is typed. A cancelled dialog yields null.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace IxvaRo.Forms
{
    public class OpenProtectedDocument : Form
    {
        #region Result Class
        /// <summary>
        /// DocPwd holds the decrypted key file contents read as ASCII text; DocumentPath is the
        /// chosen document path, passed through without being opened.
        /// </summary>
        public class OpenProtectDocumentResult
        {
            public string DocumentPath { get; set; }
            public string DocPwd { get; set; }
        }
        #endregion

        #region Designer Fields
        private IContainer components = null;
        private Label label2;
        private Label label1;
        private PictureBox pictureBox1;
        private Label label4;
        private Button ctlSelectEncFile;
        private Button ctlSelectFile;
        private Button ctlGo;
        private Label label3;
        private OpenFileDialog ofd;
        private OpenFileDialog ofdDocument;
        private Label label5;
        private TextBox ctlPassword;
        #endregion

        /// <summary>
        /// Used only for the document button's caption, set in Execute.
        /// </summary>
        private TemplateManagement.TemplateType templateType { get; set; }

        /// <summary>
        /// Null until the matching file dialog returns OK and never reset afterwards, so a later
        /// cancelled dialog keeps the earlier choice.
        /// </summary>
        private string selectedDoc = null;
        private string selectedKeyFile = null;

        /// <summary>
        /// Set only after a successful decryption in ctlGo_Click.
        /// </summary>
        private OpenProtectDocumentResult result;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.ctlSelectEncFile = new Button();
            this.ctlSelectFile = new Button();
            this.label3 = new Label();
            this.ctlGo = new Button();
            this.pictureBox1 = new PictureBox();
            this.ofd = new OpenFileDialog();
            this.ofdDocument = new OpenFileDialog();
            this.label5 = new Label();
            this.ctlPassword = new TextBox();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(134, 51);
            this.label2.Name = "label2";
            this.label2.Size = new Size(142, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "USB Hafıza Kartını Yerleştirin";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(5, 51);
            this.label1.Name = "label1";
            this.label1.Size = new Size(16, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "1:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(5, 117);
            this.label4.Name = "label4";
            this.label4.Size = new Size(16, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "2:";
            // 
            // ctlSelectEncFile
            // 
            this.ctlSelectEncFile.FlatStyle = FlatStyle.Flat;
            this.ctlSelectEncFile.Location = new Point(28, 107);
            this.ctlSelectEncFile.Name = "ctlSelectEncFile";
            this.ctlSelectEncFile.Size = new Size(247, 23);
            this.ctlSelectEncFile.TabIndex = 0;
            this.ctlSelectEncFile.Text = "Anahtar Dosyanızı Seçin";
            this.ctlSelectEncFile.UseVisualStyleBackColor = true;
            this.ctlSelectEncFile.Click += new EventHandler(this.ctlSelectEncFile_Click);
            // 
            // ctlSelectFile
            // 
            this.ctlSelectFile.FlatStyle = FlatStyle.Flat;
            this.ctlSelectFile.Location = new Point(27, 171);
            this.ctlSelectFile.Name = "ctlSelectFile";
            this.ctlSelectFile.Size = new Size(248, 23);
            this.ctlSelectFile.TabIndex = 2;
            this.ctlSelectFile.Text = "Şifrelenmiş Dokümanı Seçin";
            this.ctlSelectFile.UseVisualStyleBackColor = true;
            this.ctlSelectFile.Click += new EventHandler(this.ctlSelectFile_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(5, 176);
            this.label3.Name = "label3";
            this.label3.Size = new Size(16, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "3:";
            // 
            // ctlGo
            // 
            this.ctlGo.Enabled = false;
            this.ctlGo.FlatStyle = FlatStyle.Flat;
            this.ctlGo.Image = IxvaRo.Properties.Resources.officeopen;
            this.ctlGo.ImageAlign = ContentAlignment.MiddleLeft;
            this.ctlGo.Location = new Point(27, 214);
            this.ctlGo.Name = "ctlGo";
            this.ctlGo.Size = new Size(248, 42);
            this.ctlGo.TabIndex = 3;
            this.ctlGo.Text = "Dokümanı Aç";
            this.ctlGo.UseVisualStyleBackColor = true;
            this.ctlGo.Click += new EventHandler(this.ctlGo_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = IxvaRo.Properties.Resources.usbIcon;
            this.pictureBox1.Location = new Point(28, 20);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(100, 70);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // ofdDocument
            // 
            this.ofdDocument.Filter = "Tüm Dosyalar|*.*";
            this.ofdDocument.Title = "Doküman aç";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(25, 139);
            this.label5.Name = "label5";
            this.label5.Size = new Size(31, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Şifre:";
            // 
            // ctlPassword
            // 
            this.ctlPassword.Location = new Point(62, 136);
            this.ctlPassword.Name = "ctlPassword";
            this.ctlPassword.PasswordChar = '*';
            this.ctlPassword.Size = new Size(213, 20);
            this.ctlPassword.TabIndex = 1;
            this.ctlPassword.TextChanged += new EventHandler(this.ctlPassword_TextChanged);
            // 
            // OpenProtectedDocument
            // 
            this.AcceptButton = this.ctlGo;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(288, 268);
            this.Controls.Add(this.ctlPassword);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.ctlGo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ctlSelectFile);
            this.Controls.Add(this.ctlSelectEncFile);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpenProtectedDocument";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Güvenli Şifrelenmiş Dokümanı Aç";
            this.Load += new EventHandler(this.OpenProtectedDocument_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// The minimum password length is not checked here; ctlGo_Click checks it, so a short
        /// password still enables the button.
        /// </summary>
        private void setEnabled()
        {
            ctlGo.Enabled = selectedKeyFile != null && selectedDoc != null && !string.IsNullOrEmpty(ctlPassword.Text);
        }

        public OpenProtectedDocument()
            : base()
        {
            InitializeComponent();
        }

        private void OpenProtectedDocument_Load(object sender, EventArgs e)
        {
            setEnabled();
            ctlPassword.Focus();
        }

        public static OpenProtectDocumentResult ExecuteOpenProtectDocument(TemplateManagement.TemplateType type)
        {
            // The form is disposed only after Execute has returned result, so the value survives
            // disposal.
            using (OpenProtectedDocument o = new OpenProtectedDocument() { templateType = type })
            {
                return o.Execute();
            }
        }

        private OpenProtectDocumentResult Execute()
        {
            // The caption shows the template type's ToString text until a document is chosen and
            // it becomes "Seçildi".
            ctlSelectFile.Text = string.Format("{0} dokümanı seçin", templateType);
            // ShowDialog returns OK only when ctlGo_Click sets DialogResult; closing the window
            // any other way returns null.
            if (this.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return result;
            }
            return null;

        }

        private void ctlSelectEncFile_Click(object sender, EventArgs e)
        {
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                selectedKeyFile = ofd.FileName;
                ctlSelectEncFile.Text = "Seçildi";
                setEnabled();
                ctlPassword.Focus();
            }
        }

        private void ctlSelectFile_Click(object sender, EventArgs e)
        {
            if (ofdDocument.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                selectedDoc = ofdDocument.FileName;
                ctlSelectFile.Text = "Seçildi";
                setEnabled();
            }
        }

        private void ctlGo_Click(object sender, EventArgs e)
        {
            // No key file has a password under 8 characters (ProtectDocument refuses one), and the
            // key derivation below refuses it as a salt.
            if (ctlPassword.Text.Length < 8)
            {
                Util.ShowError("Belirtilen şifre geçersizdir");
                return;
            }
            // Create an AesManaged object 
            AesManaged aes = new AesManaged();
            // The password's ASCII bytes also serve as the salt, so "abcdefgh" yields an 8-byte
            // salt. The 32 derived bytes give an AES-256 key, using the class's default iteration
            // count and hash.
            Rfc2898DeriveBytes pass = new Rfc2898DeriveBytes(ctlPassword.Text, System.Text.Encoding.ASCII.GetBytes(ctlPassword.Text));
            aes.Key = pass.GetBytes(32);
            // The 16 ASCII characters give the 16 bytes that AES needs for the IV. Decryption
            // succeeds only if the key file was encrypted with this same IV and key derivation.
            aes.IV = Encoding.ASCII.GetBytes("0123456789ABCDRE");

            // Create a decrytor to perform the stream transform. 
            ICryptoTransform decryptor = aes.CreateDecryptor();
            MemoryStream ms = new System.IO.MemoryStream();
            byte[] buffer = new byte[1024];
            try
            {
                using (FileStream fs = new FileStream(selectedKeyFile, FileMode.Open))
                {
                    // Create the streams used for decryption. 
                    using (CryptoStream cs = new CryptoStream(fs, decryptor, CryptoStreamMode.Read))
                    {
                        int read = 0;
                        try
                        {
                            // Reads up to 1024 decrypted bytes per pass. A wrong key usually
                            // surfaces as a CryptographicException when the final block's padding
                            // is checked.
                            while ((read = cs.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                ms.Write(buffer, 0, read);
                            }
                        }
                        catch (CryptographicException)
                        {
                            Util.ShowError("Belirtilen şifre geçersizdir");
                            // Rethrown so the outer catch ends the click without building a
                            // result.
                            throw;
                        }
                        cs.Close();
                    }
                    fs.Close();
                }
            }
            catch (CryptographicException)
            {
                // A refused password, shown above (closing the stream may throw it again), ends the
                // click here: the form stays open, so the user can enter the password again.
                return;
            }
            catch (IOException ex)
            {
                // A key file removed or locked since it was chosen: shown, and the form stays open.
                Util.ShowException(ex);
                return;
            }
            ms.Seek(0, SeekOrigin.Begin);
            // Decrypted bytes above 127 become '?' under ASCII decoding.
            result = new OpenProtectDocumentResult() { DocPwd = System.Text.Encoding.ASCII.GetString(ms.ToArray()), DocumentPath = selectedDoc };
            ms.Close();
            // Setting DialogResult on the modal form closes it, and Execute then returns result.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void ctlPassword_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke re-checks whether the open button may be enabled.
            setEnabled();
        }        
    }
}
