using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;

namespace IxvaRo
{
    /// <summary>
    /// Messages, file names, and the help and update commands of both ribbons.
    /// </summary>
    public static class Util
    {
        const string SupportAddress = "https://destek.example.com/kurumsal-ofis";
        const string DocumentationAddress = "https://destek.example.com/kurumsal-ofis/kullanici-kilavuzu";

        // The update source folder (preference "UpdatePath") holds these beside the templates folder.
        const string VersionFileName = "version.txt";
        const string SetupFileName = "setup.exe";
        const string TemplatesFolderName = "Kurumsal Ofis Şablonları";

        static readonly char[] invalidFileNameChars =
            Path.GetInvalidFileNameChars().Concat("\\/:*?\"<>|").ToArray();

        public static bool Confirm(string question)
        {
            return MessageBox.Show(question, "Onay", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static void ShowError(string message)
        {
            MessageBox.Show(message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowException(Exception e)
        {
            ShowError(e.Message);
        }

        static void ShowInfo(string message)
        {
            MessageBox.Show(message, "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Replaces the characters a Windows file name may not hold (and control characters) with '_'.
        /// For example "2024/05: A*B" becomes "2024_05_ A_B"; a name that is empty after trimming
        /// gives the fallback.
        /// </summary>
        public static string NormalizeFileName(string name, string fallback)
        {
            string normalized = new string(name.Trim().Select(c => c < ' ' || invalidFileNameChars.Contains(c) ? '_' : c).ToArray());
            return normalized.Length == 0 ? fallback : normalized;
        }

        /// <summary>
        /// The update source folder, or null after telling the user (unless quiet) that it is
        /// unset or unreachable.
        /// </summary>
        static string GetUpdateSource(bool quiet)
        {
            string source = PreferenceManager.ReadKey("UpdatePath");
            if (string.IsNullOrEmpty(source))
            {
                if (!quiet) ShowError("Güncelleme kaynağı tanımlı değil");
                return null;
            }

            if (!Directory.Exists(source))
            {
                if (!quiet) ShowError("Güncelleme kaynağına ulaşılamıyor: " + source);
                return null;
            }

            return source;
        }

        /// <summary>
        /// Copies the type's templates from the update source into the template folder, keeping
        /// sub-folders. A missing file is added; an existing one is replaced only when the source copy
        /// was written later.
        /// </summary>
        public static void UpdateTemplates(TemplateType type)
        {
            string source = GetUpdateSource(false);
            if (source == null) return;

            try
            {
                string from = Path.Combine(source, TemplatesFolderName, type.ToString());
                if (!Directory.Exists(from))
                {
                    ShowError("Güncelleme kaynağında şablon bulunamadı: " + from);
                    return;
                }

                string to = PreferenceManager.GetDefaultTemplatePath(type);
                int added = 0, replaced = 0;
                foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(to, file.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                    if (!File.Exists(target))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        File.Copy(file, target);
                        added++;
                    }
                    else if (File.GetLastWriteTimeUtc(file) > File.GetLastWriteTimeUtc(target))
                    {
                        File.Copy(file, target, true);
                        replaced++;
                    }
                }

                ShowInfo(string.Format("{0} yeni şablon eklendi, {1} şablon güncellendi", added, replaced));
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Offers the update source's version when it is newer than this add-in's and starts its
        /// setup on Yes. Quiet (the start-up check) speaks only when a newer version exists.
        /// </summary>
        public static void UpdateAddin(bool quiet = false)
        {
            string source = GetUpdateSource(quiet);
            if (source == null) return;

            try
            {
                string versionFile = Path.Combine(source, VersionFileName);
                if (!File.Exists(versionFile))
                {
                    if (!quiet) ShowError("Güncelleme kaynağında sürüm bilgisi bulunamadı");
                    return;
                }

                Version available = Normalize(Version.Parse(File.ReadAllText(versionFile).Trim()));
                Version current = Normalize(typeof(Util).Assembly.GetName().Version);
                if (available > current)
                {
                    if (Confirm(string.Format("Yeni sürüm mevcut ({0}, kullandığınız sürüm {1}). Şimdi yüklemek ister misiniz ?", available, current)))
                    {
                        Process.Start(Path.Combine(source, SetupFileName));
                    }
                }
                else if (!quiet)
                {
                    ShowInfo(string.Format("Kullandığınız sürüm ({0}) günceldir", current));
                }
            }
            catch (Exception ex)
            {
                if (!quiet) ShowException(ex);
            }
        }

        /// <summary>
        /// The add-ins' start-up check, quiet. PreferenceForm's "Otomatik yazılım sürüm güncelleme yap"
        /// saves "False" when unticked; a missing value means the check runs.
        /// </summary>
        public static void UpdateAddinAtStartup()
        {
            if (PreferenceManager.ReadKey("CheckUpdates") != "False")
            {
                UpdateAddin(true);
            }
        }

        // "1.0.1" and "1.0.1.0" compare equal.
        static Version Normalize(Version v)
        {
            return new Version(v.Major, v.Minor, Math.Max(v.Build, 0), Math.Max(v.Revision, 0));
        }

        public static void GoToSupport()
        {
            Open(SupportAddress);
        }

        public static void OpenDocumentation()
        {
            Open(DocumentationAddress);
        }

        static void Open(string address)
        {
            try
            {
                // Mono hands an address to no opener by itself; on Linux the system's opener is xdg-open.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start("xdg-open", address);
                else
                    Process.Start(address);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
