/*
 * Starts each add-in kind through HostWindow and checks what its start-up and ribbon buttons do,
 * driven by the per-user preferences UpdatePath and CheckUpdates. The fields read both preferences
 * when the class is constructed, and Dispose writes them back and deletes the temporary folder, so
 * each test may change them. Dialogs are answered through Ui.Run, which fails a test when an
 * expected dialog never opens or an unexpected modal one appears.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IxvaRo.PreferenceManagement;
using OfficeHost;
using Xunit;

namespace FENVOTIX.Tests
{
    // Each add-in started as the host (Office's stand-in) starts it: start-up, ribbon, Load.
    public class HostTests : IDisposable
    {
        /// <summary>
        /// A fresh folder per test instance, named with a new GUID, so the update files and opener
        /// script of one test stay apart from another's.
        /// </summary>
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid())).FullName;
        /// <summary>
        /// Read before any test changes it; Dispose saves the value back.
        /// </summary>
        private readonly string oldUpdatePath = PreferenceManager.ReadKey("UpdatePath");
        private readonly string oldCheck = PreferenceManager.ReadKey("CheckUpdates");

        public void Dispose()
        {
            PreferenceManager.SaveKey("UpdatePath", oldUpdatePath);
            PreferenceManager.SaveKey("CheckUpdates", oldCheck);
            Directory.Delete(dir, true);
        }

        [Theory]
        [InlineData("excel")]
        [InlineData("word")]
        public void StartUpOffersANewerVersionOnlyWhenAutomaticUpdateIsOn(string kind)
        {
            // The update source announces 9.0.1, higher than the 1.0.0 that the about box later
            // shows, so it counts as newer.
            File.WriteAllText(Path.Combine(dir, "version.txt"), "9.0.1\n");
            PreferenceManager.SaveKey("UpdatePath", dir);

            // With checks off, Ui.Run gets no answers, so any modal dialog opened during start-up
            // fails the test.
            PreferenceManager.SaveKey("CheckUpdates", "False");
            Ui.Run(() => HostWindow.Start(kind).Dispose());

            PreferenceManager.SaveKey("CheckUpdates", "True");
            HostWindow host = null;
            Ui.Run(() => host = HostWindow.Start(kind), Ui.Message("Yeni sürüm mevcut (9.0.1.0", DialogResult.No));
            using (host)
            {
                Assert.Contains(host.Controls.OfType<Label>(), l => l.Text == "Kurumsal Ofis Paketi");
                Assert.Null(host.LastError);
                // The about button's dialog must show the running version.
                Ui.Run(() => host.ClickControl("ctlAboutButton"), Ui.Message("1.0.0"));
            }
        }

        [Fact]
        public void SupportAndGuideHandTheirAddressesToTheSystemOpener()
        {
            string log = Path.Combine(dir, "opened.txt");
            // A shell script with the opener's name that appends its first argument to the log,
            // one line per call.
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + log + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            PreferenceManager.SaveKey("CheckUpdates", "False");
            // Putting the folder first on PATH makes a lookup of xdg-open find the script first;
            // finally restores the old PATH.
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                Ui.Run(() =>
                {
                    using (HostWindow host = HostWindow.Start("word"))
                    {
                        host.ClickControl("ctlSupport");
                        host.ClickControl("button1");
                    }
                });
                // The opener runs as a separate process, so the test polls up to 50 times at 100
                // ms, about 5 seconds, until both lines are logged.
                for (int i = 0; i < 50 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) System.Threading.Thread.Sleep(100);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
            }
            // Ordering by length makes the check independent of which process wrote first.
            Assert.Equal(new[] { "https://destek.example.com/kurumsal-ofis", "https://destek.example.com/kurumsal-ofis/kullanici-kilavuzu" },
                File.ReadAllLines(log).OrderBy(l => l.Length));
        }
    }
}
