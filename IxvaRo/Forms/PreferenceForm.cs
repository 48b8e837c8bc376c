/*
 * Shows a tabbed preferences dialog for one template type. It offers a default template folder, an
 * automatic update switch, and buttons that copy the autofill history file and the cash-flow file
 * in or out, or delete them. The constructor builds the controls, stores the type, and then fills
 * the folder box and checkbox from PreferenceManager. The folder path is written only when Kaydet
 * is pressed, while the update flag is written on every toggle. The transfer buttons act on whole
 * files at AutoComplateManager.XmlPath and DataLayer.FlatFilePath, and copy failures go to
 * ExceptionManager.ShowException.
 */
using IxvaRo.AutoComplete;
using IxvaRo.DataManagement.Cacheflow;
using IxvaRo.Exceptions;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace IxvaRo.Forms
{
    /// <summary>
    /// Preferences dialog for one template type: the default template folder, the update setting,
    /// and file transfer of the autofill history and cash-flow data.
    /// </summary>
    public class PreferenceForm : Form
    {
        private IContainer components;
        /// <summary>
        /// Shared between InitializeUI, which sets its start folder and options, and
        /// ctlFolderDialogButton_Click, which shows it.
        /// </summary>
        private FolderBrowserDialog folderDialog;
        private TabControl ctlTabControl;
        private TabPage tabPage1;
        private Panel panel1;
        private Button ctlKaydet;
        private Button ctlFolderDialogButton;
        private TextBox ctlRootFolder;
        private Label label1;
        private TabPage tabPage2;
        private Button ctlClear;
        private Button ctlExport;
        private Button ctlImport;
        private TabPage tabPage3;
        private CheckBox ctlCheckUpdate;
        private TabPage tabPage4;
        private Button ctlCashFlowExport;
        private Button ctlCashFlowImport;
        private Button ctlCashFlowDelete;
        /// <summary>
        /// The template type whose default folder this form reads and saves. It is set in the
        /// constructor and used by InitializeUI and ctlKaydet_Click.
        /// </summary>
        private TemplateType type;

        /// <summary>
        /// Disposes components only when it has been set. base.Dispose then releases the form and
        /// its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four tabs. tabPage4 is added before tabPage3, so the cash-flow tab comes
        /// third and the settings tab comes last. ctlCheckUpdate is set to checked before its
        /// CheckedChanged handler is attached, so building the form saves nothing.
        /// </summary>
        private void InitializeComponent()
        {
            this.folderDialog = new FolderBrowserDialog();
            this.ctlTabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.panel1 = new Panel();
            this.ctlKaydet = new Button();
            this.ctlFolderDialogButton = new Button();
            this.ctlRootFolder = new TextBox();
            this.label1 = new Label();
            this.tabPage2 = new TabPage();
            this.ctlClear = new Button();
            this.ctlExport = new Button();
            this.ctlImport = new Button();
            this.tabPage4 = new TabPage();
            this.ctlCashFlowDelete = new Button();
            this.ctlCashFlowExport = new Button();
            this.ctlCashFlowImport = new Button();
            this.tabPage3 = new TabPage();
            this.ctlCheckUpdate = new CheckBox();
            this.ctlTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // folderDialog.RootFolder
            folderDialog.RootFolder = Environment.SpecialFolder.Desktop;
            // ctlTabControl.Controls
            this.ctlTabControl.Controls.Add(this.tabPage1);
            this.ctlTabControl.Controls.Add(this.tabPage2);
            this.ctlTabControl.Controls.Add(this.tabPage4);
            this.ctlTabControl.Controls.Add(this.tabPage3);
            // ctlTabControl.Dock
            this.ctlTabControl.Dock = DockStyle.Fill;
            // ctlTabControl.Location
            this.ctlTabControl.Location = new System.Drawing.Point(0, 0);
            // ctlTabControl.Name
            this.ctlTabControl.Name = "ctlTabControl";
            // ctlTabControl.SelectedIndex
            this.ctlTabControl.SelectedIndex = 0;
            // ctlTabControl.Size
            this.ctlTabControl.Size = new System.Drawing.Size(472, 103);
            // ctlTabControl.TabIndex
            this.ctlTabControl.TabIndex = 0;
            // tabPage1.Controls
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.ctlFolderDialogButton);
            this.tabPage1.Controls.Add(this.ctlRootFolder);
            this.tabPage1.Controls.Add(this.label1);
            // tabPage1.Location
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            // tabPage1.Name
            this.tabPage1.Name = "tabPage1";
            // tabPage1.Padding
            this.tabPage1.Padding = new Padding(3);
            // tabPage1.Size
            this.tabPage1.Size = new System.Drawing.Size(464, 77);
            // tabPage1.TabIndex
            this.tabPage1.TabIndex = 0;
            // tabPage1.Text
            this.tabPage1.Text = "Şablon";
            // tabPage1.UseVisualStyleBackColor
            this.tabPage1.UseVisualStyleBackColor = true;
            // panel1.Controls
            this.panel1.Controls.Add(this.ctlKaydet);
            // panel1.Dock
            this.panel1.Dock = DockStyle.Bottom;
            // panel1.Location
            this.panel1.Location = new System.Drawing.Point(3, 51);
            // panel1.Name
            this.panel1.Name = "panel1";
            // panel1.Size
            this.panel1.Size = new System.Drawing.Size(458, 23);
            // panel1.TabIndex
            this.panel1.TabIndex = 9;
            // ctlKaydet.Dock
            this.ctlKaydet.Dock = DockStyle.Right;
            // ctlKaydet.Location
            this.ctlKaydet.Location = new System.Drawing.Point(383, 0);
            // ctlKaydet.Name
            this.ctlKaydet.Name = "ctlKaydet";
            // ctlKaydet.Size
            this.ctlKaydet.Size = new System.Drawing.Size(75, 23);
            // ctlKaydet.TabIndex
            this.ctlKaydet.TabIndex = 1;
            // ctlKaydet.Text
            this.ctlKaydet.Text = "Kaydet";
            // ctlKaydet.UseVisualStyleBackColor
            this.ctlKaydet.UseVisualStyleBackColor = true;
            // ctlKaydet.Click
            this.ctlKaydet.Click += new EventHandler(this.ctlKaydet_Click);
            // ctlFolderDialogButton.Location
            this.ctlFolderDialogButton.Location = new System.Drawing.Point(421, 5);
            // ctlFolderDialogButton.Name
            this.ctlFolderDialogButton.Name = "ctlFolderDialogButton";
            // ctlFolderDialogButton.Size
            this.ctlFolderDialogButton.Size = new System.Drawing.Size(39, 23);
            // ctlFolderDialogButton.TabIndex
            this.ctlFolderDialogButton.TabIndex = 8;
            // ctlFolderDialogButton.Text
            this.ctlFolderDialogButton.Text = "...";
            // ctlFolderDialogButton.UseVisualStyleBackColor
            this.ctlFolderDialogButton.UseVisualStyleBackColor = true;
            // ctlFolderDialogButton.Click
            this.ctlFolderDialogButton.Click += new EventHandler(this.ctlFolderDialogButton_Click);
            // ctlRootFolder.Location
            this.ctlRootFolder.Location = new System.Drawing.Point(170, 7);
            // ctlRootFolder.Name
            this.ctlRootFolder.Name = "ctlRootFolder";
            // ctlRootFolder.Size
            this.ctlRootFolder.Size = new System.Drawing.Size(245, 20);
            // ctlRootFolder.TabIndex
            this.ctlRootFolder.TabIndex = 7;
            // label1.AutoSize
            this.label1.AutoSize = true;
            // label1.Location
            this.label1.Location = new System.Drawing.Point(11, 10);
            // label1.Name
            this.label1.Name = "label1";
            // label1.Size
            this.label1.Size = new System.Drawing.Size(153, 13);
            // label1.TabIndex
            this.label1.TabIndex = 6;
            // label1.Text
            this.label1.Text = "Varsayılan Şablon Klasör Yolu :";
            // tabPage2.Controls
            this.tabPage2.Controls.Add(this.ctlClear);
            this.tabPage2.Controls.Add(this.ctlExport);
            this.tabPage2.Controls.Add(this.ctlImport);
            // tabPage2.Location
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            // tabPage2.Name
            this.tabPage2.Name = "tabPage2";
            // tabPage2.Padding
            this.tabPage2.Padding = new Padding(3);
            // tabPage2.Size
            this.tabPage2.Size = new System.Drawing.Size(464, 77);
            // tabPage2.TabIndex
            this.tabPage2.TabIndex = 1;
            // tabPage2.Text
            this.tabPage2.Text = "Otomatik Doldurma";
            // tabPage2.UseVisualStyleBackColor
            this.tabPage2.UseVisualStyleBackColor = true;
            // ctlClear.Location
            this.ctlClear.Location = new System.Drawing.Point(319, 18);
            // ctlClear.Name
            this.ctlClear.Name = "ctlClear";
            // ctlClear.Size
            this.ctlClear.Size = new System.Drawing.Size(136, 23);
            // ctlClear.TabIndex
            this.ctlClear.TabIndex = 10;
            // ctlClear.Text
            this.ctlClear.Text = "Geçmişi Temizle";
            // ctlClear.UseVisualStyleBackColor
            this.ctlClear.UseVisualStyleBackColor = true;
            // ctlClear.Click
            this.ctlClear.Click += new EventHandler(this.ctlClear_Click);
            // ctlExport.Location
            this.ctlExport.Location = new System.Drawing.Point(165, 18);
            // ctlExport.Name
            this.ctlExport.Name = "ctlExport";
            // ctlExport.Size
            this.ctlExport.Size = new System.Drawing.Size(136, 23);
            // ctlExport.TabIndex
            this.ctlExport.TabIndex = 9;
            // ctlExport.Text
            this.ctlExport.Text = "Dosya Ver";
            // ctlExport.UseVisualStyleBackColor
            this.ctlExport.UseVisualStyleBackColor = true;
            // ctlExport.Click
            this.ctlExport.Click += new EventHandler(this.ctlExport_Click);
            // ctlImport.Location
            this.ctlImport.Location = new System.Drawing.Point(10, 18);
            // ctlImport.Name
            this.ctlImport.Name = "ctlImport";
            // ctlImport.Size
            this.ctlImport.Size = new System.Drawing.Size(137, 23);
            // ctlImport.TabIndex
            this.ctlImport.TabIndex = 8;
            // ctlImport.Text
            this.ctlImport.Text = "Dosya Al";
            // ctlImport.UseVisualStyleBackColor
            this.ctlImport.UseVisualStyleBackColor = true;
            // ctlImport.Click
            this.ctlImport.Click += new EventHandler(this.ctlImport_Click);
            // tabPage4.Controls
            this.tabPage4.Controls.Add(this.ctlCashFlowDelete);
            this.tabPage4.Controls.Add(this.ctlCashFlowExport);
            this.tabPage4.Controls.Add(this.ctlCashFlowImport);
            // tabPage4.Location
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            // tabPage4.Name
            this.tabPage4.Name = "tabPage4";
            // tabPage4.Padding
            this.tabPage4.Padding = new Padding(3);
            // tabPage4.Size
            this.tabPage4.Size = new System.Drawing.Size(464, 77);
            // tabPage4.TabIndex
            this.tabPage4.TabIndex = 3;
            // tabPage4.Text
            this.tabPage4.Text = "Nakit Akış Ayarları";
            // tabPage4.UseVisualStyleBackColor
            this.tabPage4.UseVisualStyleBackColor = true;
            // ctlCashFlowDelete.Location
            this.ctlCashFlowDelete.Location = new System.Drawing.Point(315, 18);
            // ctlCashFlowDelete.Name
            this.ctlCashFlowDelete.Name = "ctlCashFlowDelete";
            // ctlCashFlowDelete.Size
            this.ctlCashFlowDelete.Size = new System.Drawing.Size(139, 23);
            // ctlCashFlowDelete.TabIndex
            this.ctlCashFlowDelete.TabIndex = 2;
            // ctlCashFlowDelete.Text
            this.ctlCashFlowDelete.Text = "Nakit Akış Dosyası Sil";
            // ctlCashFlowDelete.UseVisualStyleBackColor
            this.ctlCashFlowDelete.UseVisualStyleBackColor = true;
            // ctlCashFlowDelete.Click
            this.ctlCashFlowDelete.Click += new EventHandler(this.ctlCashFlowDelete_Click);
            // ctlCashFlowExport.Location
            this.ctlCashFlowExport.Location = new System.Drawing.Point(163, 18);
            // ctlCashFlowExport.Name
            this.ctlCashFlowExport.Name = "ctlCashFlowExport";
            // ctlCashFlowExport.Size
            this.ctlCashFlowExport.Size = new System.Drawing.Size(139, 23);
            // ctlCashFlowExport.TabIndex
            this.ctlCashFlowExport.TabIndex = 1;
            // ctlCashFlowExport.Text
            this.ctlCashFlowExport.Text = "Nakit Akış Dosyası Ver";
            // ctlCashFlowExport.UseVisualStyleBackColor
            this.ctlCashFlowExport.UseVisualStyleBackColor = true;
            // ctlCashFlowExport.Click
            this.ctlCashFlowExport.Click += new EventHandler(this.ctlCashFlowExport_Click);
            // ctlCashFlowImport.Location
            this.ctlCashFlowImport.Location = new System.Drawing.Point(10, 18);
            // ctlCashFlowImport.Name
            this.ctlCashFlowImport.Name = "ctlCashFlowImport";
            // ctlCashFlowImport.Size
            this.ctlCashFlowImport.Size = new System.Drawing.Size(139, 23);
            // ctlCashFlowImport.TabIndex
            this.ctlCashFlowImport.TabIndex = 0;
            // ctlCashFlowImport.Text
            this.ctlCashFlowImport.Text = "Nakit Akış Dosyası Al";
            // ctlCashFlowImport.UseVisualStyleBackColor
            this.ctlCashFlowImport.UseVisualStyleBackColor = true;
            // ctlCashFlowImport.Click
            this.ctlCashFlowImport.Click += new EventHandler(this.ctlCashFlowImport_Click);
            // tabPage3.Controls
            this.tabPage3.Controls.Add(this.ctlCheckUpdate);
            // tabPage3.Location
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            // tabPage3.Name
            this.tabPage3.Name = "tabPage3";
            // tabPage3.Padding
            this.tabPage3.Padding = new Padding(3);
            // tabPage3.Size
            this.tabPage3.Size = new System.Drawing.Size(464, 77);
            // tabPage3.TabIndex
            this.tabPage3.TabIndex = 2;
            // tabPage3.Text
            this.tabPage3.Text = "Ayarlar";
            // tabPage3.UseVisualStyleBackColor
            this.tabPage3.UseVisualStyleBackColor = true;
            // ctlCheckUpdate.AutoSize
            this.ctlCheckUpdate.AutoSize = true;
            // ctlCheckUpdate.Checked
            this.ctlCheckUpdate.Checked = true;
            // ctlCheckUpdate.CheckState
            this.ctlCheckUpdate.CheckState = CheckState.Checked;
            // ctlCheckUpdate.Location
            this.ctlCheckUpdate.Location = new System.Drawing.Point(6, 6);
            // ctlCheckUpdate.Name
            this.ctlCheckUpdate.Name = "ctlCheckUpdate";
            // ctlCheckUpdate.Size
            this.ctlCheckUpdate.Size = new System.Drawing.Size(209, 17);
            // ctlCheckUpdate.TabIndex
            this.ctlCheckUpdate.TabIndex = 0;
            // ctlCheckUpdate.Text
            this.ctlCheckUpdate.Text = "Otomatik yazılım sürüm güncelleme yap";
            // ctlCheckUpdate.UseVisualStyleBackColor
            this.ctlCheckUpdate.UseVisualStyleBackColor = true;
            // ctlCheckUpdate.CheckedChanged
            this.ctlCheckUpdate.CheckedChanged += new EventHandler(this.ctlCheckUpdate_CheckedChanged);
            // AutoScaleDimensions
            this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            // ClientSize
            this.ClientSize = new System.Drawing.Size(472, 103);
            this.Controls.Add(this.ctlTabControl);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferenceForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Tercihler";
            this.ctlTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Callers must pass the template type whose default folder should be shown and saved.
        /// </summary>
        public PreferenceForm(TemplateType ttype)
        {
            // The type must be stored before InitializeUI runs, because InitializeUI reads the
            // saved template path for this.type.
            this.InitializeComponent();
            this.type = ttype;
            this.InitializeUI();
        }

        private void InitializeUI()
        {
            // Whatever is stored is shown as it is, even a folder that no longer exists. The
            // Directory.Exists check below only affects the dialog's preselection.
            string defaultTemplatePath = PreferenceManager.GetDefaultTemplatePath(this.type);
            this.ctlRootFolder.Text = defaultTemplatePath;
            // The trailing backslash on SelectedPath turns a path such as C:\Templates into
            // C:\Templates\ before the dialog opens.
            this.folderDialog.RootFolder = Environment.SpecialFolder.Desktop;
            // The dialog is only preselected when the saved folder still exists; otherwise it
            // opens at the Desktop root.
            if (Directory.Exists(defaultTemplatePath))
                this.folderDialog.SelectedPath = defaultTemplatePath + "\\";
            // Hiding the new-folder button means the user can only pick a folder that already
            // exists.
            this.folderDialog.ShowNewFolderButton = false;
            this.folderDialog.Description = "Klasör Seç";
            // The designer leaves the box checked, so only a stored "False" unchecks it; a missing
            // or other value keeps updates on. Unchecking here raises CheckedChanged, which writes
            // "False" back again.
            this.ctlCheckUpdate.Checked = PreferenceManager.ReadKey("CheckUpdates") != "False";
        }

        private void ctlIptal_Click(object sender, EventArgs e) => this.Close();

        /// <summary>
        /// Copies the history file at AutoComplateManager.XmlPath to a location the user chooses.
        /// </summary>
        private void ctlExport_Click(object sender, EventArgs e)
        {
            // Export is refused when there is no history file, so an empty export is never made.
            if (!System.IO.File.Exists(AutoComplateManager.XmlPath))
            {
                MessageBox.Show("Verilecek bir hatırlama geçmişi dosyası bulunamadı", "Uyarı");
            }
            else
            {
                // The using block disposes the save dialog on every path, including an early
                // return after cancel.
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    saveFileDialog.Title = "Hatırlama Geçmişi Kaydet";
                    saveFileDialog.Filter = "Hatırlama Geçmişi Dosyası|*.xml";
                    // The suggested name uses the current culture's short date format.
                    saveFileDialog.FileName = DateTime.Now.ToShortDateString() + " - tarihli geçmiş";
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.DefaultExt = "xml";
                    saveFileDialog.OverwritePrompt = true;
                    // A cancelled dialog returns without a message, and nothing is copied.
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    try
                    {
                        // Overwriting is allowed because OverwritePrompt has already asked the
                        // user.
                        System.IO.File.Copy(AutoComplateManager.XmlPath, saveFileDialog.FileName, true);
                        MessageBox.Show("Geçmiş Başarıyla Verildi", "İşlem Sonucu");
                    }
                    catch (Exception ex)
                    {
                        ExceptionManager.ShowException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the autofill history both in memory and on disk, after confirmation.
        /// </summary>
        private void ctlClear_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not clear the history.
            if (MessageBox.Show("Bütün hatırlama geçmiş içeriği silincektir!" + Environment.NewLine + "Emin Misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // The in-memory list is cleared even when no XML file exists yet.
            AutoComplateManager.List.Clear();
            // Checking for the file first means a missing file still ends with the success
            // message. These steps are not inside a try block, so an exception from Delete is not
            // passed to ExceptionManager.
            if (System.IO.File.Exists(AutoComplateManager.XmlPath))
                System.IO.File.Delete(AutoComplateManager.XmlPath);
            MessageBox.Show("İşlem başarıyla tamamlandı", "İşlemSonucu");
        }

        /// <summary>
        /// Whitespace-only text saves nothing. A folder that does not exist only raises a warning.
        /// The form closes in every case, so an invalid path is dropped rather than kept for
        /// correction.
        /// </summary>
        private void ctlKaydet_Click(object sender, EventArgs e)
        {
            // The text is trimmed each time it is read, so surrounding spaces never reach
            // Directory.Exists or the saved value. For example, "  C:\T  " becomes "C:\T".
            if (!string.IsNullOrEmpty(this.ctlRootFolder.Text.Trim()))
            {
                if (Directory.Exists(this.ctlRootFolder.Text.Trim()))
                {
                    // The path is saved under the current template type, so each type keeps its
                    // own default folder.
                    PreferenceManager.SaveKeyToTypeRoot("DefaultTemplatePath", this.ctlRootFolder.Text.Trim(), this.type);
                }
                else
                {
                    // The warning appears, and then the form still closes below.
                    MessageBox.Show("Seçilen klasör mevcut değil yada erişim izni yok", "Uyarı");
                }
            }
            this.Close();
        }

        /// <summary>
        /// Only the text box changes here. Nothing is saved until Kaydet is pressed.
        /// </summary>
        private void ctlFolderDialogButton_Click(object sender, EventArgs e)
        {
            if (this.folderDialog.ShowDialog() != DialogResult.OK)
                return;
            this.ctlRootFolder.Text = this.folderDialog.SelectedPath;
        }

        /// <summary>
        /// Replaces the history file at AutoComplateManager.XmlPath with a file the user picks.
        /// </summary>
        private void ctlImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Hatırlama Geçmişi Dosyası|*.xml";
                openFileDialog.Title = "Hatırlama Geçmişi Al";
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // A cancelled dialog or a file that vanished after being picked returns with no
                // message.
                if (openFileDialog.ShowDialog() != DialogResult.OK || !System.IO.File.Exists(openFileDialog.FileName))
                    return;
                try
                {
                    // The current history file is replaced without asking. Its contents are not
                    // checked beyond the .xml filter.
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(AutoComplateManager.XmlPath));
                    // CreateDirectory on the line above ensures the target folder exists before
                    // this copy. The copy passes true, so an existing file is overwritten.
                    System.IO.File.Copy(openFileDialog.FileName, AutoComplateManager.XmlPath, true);
                    MessageBox.Show("Geçmiş Başarıyla Alındı", "İşlem Sonucu");
                }
                catch (Exception ex)
                {
                    ExceptionManager.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Saves on every toggle, without waiting for Kaydet. Boolean.ToString gives "True" or
        /// "False", which is the exact text InitializeUI compares against.
        /// </summary>
        private void ctlCheckUpdate_CheckedChanged(object sender, EventArgs e) => PreferenceManager.SaveKey("CheckUpdates", this.ctlCheckUpdate.Checked.ToString());

        /// <summary>
        /// Replaces the cash-flow file at DataLayer.FlatFilePath with a file the user picks. It
        /// follows the same steps as ctlImport_Click.
        /// </summary>
        private void ctlCashFlowImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                openFileDialog.Filter = "Nakit Akışı Dosyası|*.xml";
                openFileDialog.Title = "Nakit Akışı Dosyası Al";
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // A cancelled dialog or a file that no longer exists returns with no message.
                if (openFileDialog.ShowDialog() != DialogResult.OK || !System.IO.File.Exists(openFileDialog.FileName))
                    return;
                try
                {
                    // The current cash-flow file is replaced without asking.
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(DataLayer.FlatFilePath));
                    // The folder for DataLayer.FlatFilePath was created on the line above, and
                    // true lets this copy overwrite an existing file.
                    System.IO.File.Copy(openFileDialog.FileName, DataLayer.FlatFilePath, true);
                    MessageBox.Show("Dosya Başarıyla Alındı", "İşlem Sonucu");
                }
                catch (Exception ex)
                {
                    ExceptionManager.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Copies the cash-flow file at DataLayer.FlatFilePath to a location the user chooses.
        /// </summary>
        private void ctlCashFlowExport_Click(object sender, EventArgs e)
        {
            // Export is refused when there is no cash-flow file.
            if (!System.IO.File.Exists(DataLayer.FlatFilePath))
            {
                MessageBox.Show("Verilecek bir nakit akış dosyası bulunamadı", "Uyarı");
            }
            else
            {
                using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                {
                    saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    saveFileDialog.Title = "Nakit Akışı Dosyası Kaydet";
                    saveFileDialog.Filter = "Nakit Akışı Dosyası|*.xml";
                    saveFileDialog.FileName = DateTime.Now.ToShortDateString() + " - Tarihli Nakit Akışı Dosyası";
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.DefaultExt = "xml";
                    saveFileDialog.OverwritePrompt = true;
                    // Cancelling returns without copying. OverwritePrompt has already asked the
                    // user, so overwriting below is allowed.
                    if (saveFileDialog.ShowDialog() != DialogResult.OK)
                        return;
                    try
                    {
                        System.IO.File.Copy(DataLayer.FlatFilePath, saveFileDialog.FileName, true);
                        MessageBox.Show("Dosya Başarıyla Verildi", "İşlem Sonucu");
                    }
                    catch (Exception ex)
                    {
                        ExceptionManager.ShowException(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the cash-flow file after a Yes/No confirmation. Unlike ctlClear_Click, it clears
        /// no list in memory.
        /// </summary>
        private void ctlCashFlowDelete_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter keeps the file.
            if (MessageBox.Show("Bütün nakit akış geçmişi silincektir!" + Environment.NewLine + "Emin Misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            // A missing file is skipped, and the success message is still shown. No try block
            // surrounds Delete, so its exceptions are not passed to ExceptionManager.
            if (System.IO.File.Exists(DataLayer.FlatFilePath))
                System.IO.File.Delete(DataLayer.FlatFilePath);
            MessageBox.Show("İşlem başarıyla tamamlandı", "İşlemSonucu");
        }
    }
}
