/*
 * Covers parts used by both add-ins: the progress form, a data object bound with no rows, the
 * template update from the update folder and the version check. The constructor points UpdatePath
 * at a kaynak folder inside a fresh temporary folder, and Dispose restores UpdatePath and the
 * Excel template path before deleting that folder. Said records each dialog's text instead of
 * following a fixed list of answers, for calls where the number of dialogs shown is what is
 * tested.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVOTIX.Excel;
using IxvaRo;
using IxvaRo.Forms;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;
using Microsoft.Win32;
using Xunit;

namespace FENVOTIX.Tests
{
    public class SharedPartsTests : IDisposable
    {
        private const string RootKey = @"Software\Lormelia\FENVOTIX";
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h4s-" + Guid.NewGuid())).FullName;
        private readonly string oldUpdatePath = PreferenceManager.ReadKey("UpdatePath");
        private readonly string oldTemplatePath = PreferenceManager.ReadKey("DefaultTemplatePath", TemplateType.Excel);

        public SharedPartsTests()
        {
            PreferenceManager.SaveKey("UpdatePath", Path.Combine(dir, "kaynak"));
        }

        public void Dispose()
        {
            PreferenceManager.SaveKey("UpdatePath", oldUpdatePath);
            PreferenceManager.SaveKeyToTypeRoot("DefaultTemplatePath", oldTemplatePath, TemplateType.Excel);
            Directory.Delete(dir, true);
        }

        // Runs the action, closing (with No) and recording every dialog it opens.
        private static List<string> Said(Action action)
        {
            var said = new List<string>();
            // Polls every 150 ms like Ui.Run, but an unexpected dialog is recorded and closed
            // rather than failing.
            using (var timer = new Timer { Interval = 150 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible open form is the most recent; setting DialogResult closes
                    // it when it is modal.
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible);
                    if (f == null) return;
                    said.Add(Ui.Text(f));
                    f.DialogResult = DialogResult.No;
                };
                timer.Start();
                action();
            }
            return said;
        }

        [Fact]
        public void ProgressCancelButtonAnswersDuringTheLoop()
        {
            bool cancelled = false;
            var progress = new ProgressForm();
            progress.Cancel += (s, e) => cancelled = true;
            // Subscribing to Cancel before Initialize lets the handler record a click from the
            // start.
            progress.Initialize(1, 1000, "Başlıyor", true, null);
            Ui.Run(() =>
            {
                // Action runs synchronously on the UI thread, so the click can only arrive if
                // Update lets queued messages through; the loop ends as soon as cancelled is set,
                // at most after 1000 × 10 ms.
                for (int i = 0; i < 1000 && !cancelled; i++)
                {
                    progress.Update(i.ToString());
                    System.Threading.Thread.Sleep(10);
                }
            }, f => Ui.Click(f, "ctlCancel"));
            progress.Done();
            Assert.True(cancelled);
        }

        [Fact]
        public void DataWithoutRowsStillShowsItsColumnsToABinding()
        {
            var data = new IxvaRo.DataManagement.AbstractData();
            data.Columns.AddRange(new[] { "Ad", "Şehir" });
            // GetItemProperties must list the columns, in order, even though the data has no rows.
            Assert.Equal(new[] { "Ad", "Şehir" },
                new BindingSource(data, null).GetItemProperties(null).Cast<System.ComponentModel.PropertyDescriptor>().Select(p => p.Name));
        }

        [Fact]
        public void UpdateTemplatesAddsNewAndReplacesOlderCopies()
        {
            // from follows the update folder's layout under kaynak; to is the local template
            // folder set below.
            string from = Path.Combine(dir, "kaynak", "Kurumsal Ofis Şablonları", "Excel"), to = Path.Combine(dir, "sablonlar");
            Directory.CreateDirectory(Path.Combine(from, "Alt"));
            Directory.CreateDirectory(to);
            // Two sources are missing from to, one of them in a subfolder; Eski exists locally and
            // is older, and Ayni is copied unchanged, which gives 2 added and 1 updated.
            foreach (string f in new[] { "Yeni.xltx", Path.Combine("Alt", "Yeni2.xltx"), "Eski.xltx", "Ayni.xltx" }) File.WriteAllText(Path.Combine(from, f), "yeni");
            File.WriteAllText(Path.Combine(to, "Eski.xltx"), "eski");
            // Dating the local copy a day back makes it older than its source.
            File.SetLastWriteTimeUtc(Path.Combine(to, "Eski.xltx"), DateTime.UtcNow.AddDays(-1));
            File.Copy(Path.Combine(from, "Ayni.xltx"), Path.Combine(to, "Ayni.xltx"));
            PreferenceManager.SaveKeyToTypeRoot("DefaultTemplatePath", to, TemplateType.Excel);
            // The add-in instance is not stored, and the ribbon is created after it.
            new ExcelAddIn(new Microsoft.Office.Interop.Excel.Application());
            var ribbon = new FENVOTIXExcelRibbon();

            Ui.Run(() => ribbon.gallery1.PerformButtonClick(ribbon.gallery1.Buttons.First(b => b.Name == "ctlUpdateTemplates")),
                Ui.Message("2 yeni şablon eklendi, 1 şablon güncellendi"));

            Assert.Equal("yeni", File.ReadAllText(Path.Combine(to, "Alt", "Yeni2.xltx")));
            Assert.Equal("yeni", File.ReadAllText(Path.Combine(to, "Eski.xltx")));
        }

        [Fact]
        public void SameVersionIsReportedOnlyWhenAsked()
        {
            Directory.CreateDirectory(Path.Combine(dir, "kaynak"));
            string versionFile = Path.Combine(dir, "kaynak", "version.txt");
            // The version file holds 1.0.0, the same as the running add-in.
            File.WriteAllText(versionFile, "1.0.0");
            // With true the call must show nothing; the default call must show exactly one
            // message.
            Assert.Empty(Said(() => Util.UpdateAddin(true)));
            Assert.Contains("günceldir", Said(() => Util.UpdateAddin()).Single());
        }
    }
}
