/*
 * Opens templates through the Excel ribbon's browse form and its recently used gallery, and checks
 * the list's order, de-duplication and cap of ten. The constructor points the Excel template
 * folder at a fresh temporary folder and clears the RecentlyUsed registry key before the add-in
 * and ribbon are built; Dispose writes back the old folder and list. Template saves real .xltx
 * workbooks in an Alt subfolder, which Browse reaches as the first child of the folder tree's
 * root.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVOTIX.Excel;
using IxvaRo.PreferenceManagement;
using IxvaRo.TemplateManagement;
using Microsoft.Win32;
using Xunit;
using ExcelApp = Microsoft.Office.Interop.Excel.Application;

namespace FENVOTIX.Tests
{
    /// <summary>Uses the Excel type's template folder and recently used list, and puts both back afterwards.</summary>
    public class TemplateTests : IDisposable
    {
        private const string TypeKey = @"Software\Lormelia\FENVOTIX\Excel";
        private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h4t-" + Guid.NewGuid())).FullName;
        private readonly string oldPath = PreferenceManager.ReadKey("DefaultTemplatePath", TemplateType.Excel);
        /// <summary>
        /// Read before the constructor clears the key, so Dispose can put it back.
        /// </summary>
        private readonly string[] oldList = PreferenceManager.GetGroupValues(@"Excel\RecentlyUsed").ToArray();
        private readonly ExcelApp excel = new ExcelApp();
        private readonly FENVOTIXExcelRibbon ribbon;

        public TemplateTests()
        {
            PreferenceManager.SaveKeyToTypeRoot("DefaultTemplatePath", dir, TemplateType.Excel);
            // false means no error when the key does not exist.
            Registry.CurrentUser.DeleteSubKeyTree(TypeKey + @"\RecentlyUsed", false);
            new ExcelAddIn(excel);
            ribbon = new FENVOTIXExcelRibbon();
        }

        public void Dispose()
        {
            PreferenceManager.SaveKeyToTypeRoot("DefaultTemplatePath", oldPath, TemplateType.Excel);
            // Each old path is saved under its index as the value name, 0, 1, 2 and so on.
            PreferenceManager.SaveGroupValues(@"Excel\RecentlyUsed", oldList.Select((p, i) => new { p, i }).ToDictionary(x => x.i.ToString(), x => x.p));
            Directory.Delete(dir, true);
        }

        private string Template(string name)
        {
            string path = Path.Combine(dir, "Alt", name + ".xltx");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            excel.Workbooks.Add().SaveAs(Filename: path);
            return path;
        }

        private void Browse(string name) =>
            Ui.Run(() => ribbon.gallery1.PerformButtonClick(ribbon.gallery1.Buttons.First(b => b.Name == "ctlShowAllTemplates")),
                f =>
                {
                    var folders = Ui.Find<TreeView>(f, "ctlFolders");
                    // The root's first child is the Alt folder, and selecting it fills the
                    // template list that is searched next.
                    folders.SelectedNode = folders.Nodes[0].Nodes[0];
                    Ui.Find<ListView>(f, "ctlTemplates").Items.Cast<ListViewItem>().Single(i => i.Text == name).Selected = true;
                    return Ui.Click(f, "ctlOk");
                });

        [Fact]
        public void OpenedTemplatesAreListedOnceMostRecentFirst()
        {
            string a = Template("Fatura"), b = Template("Teklif");
            int books = excel.Workbooks.Count;

            // Each Browse opens one template, and the later one comes first in the gallery.
            Browse("Fatura");
            Browse("Teklif");
            Assert.Equal(new[] { "Teklif", "Fatura" }, ribbon.gallery1.Items.Select(i => i.Label));

            // Items[1] is Fatura; opening it again moves it to the front without adding a second
            // entry, so the tags now read a, then b.
            ribbon.gallery1.PerformClick(ribbon.gallery1.Items[1]);
            Assert.Equal(new[] { a, b }, ribbon.gallery1.Items.Select(i => (string)i.Tag));
            // Two browses plus one gallery click opened three workbooks.
            Assert.Equal(books + 3, excel.Workbooks.Count);
        }

        [Fact]
        public void ListKeepsTenAndAMissingFileFailsOnlyWhenOpened()
        {
            var manager = new TemplateManager(TemplateType.Excel, "");
            // Twelve templates, T0 to T11, added oldest first.
            string[] paths = Enumerable.Range(0, 12).Select(i => Template("T" + i)).ToArray();
            foreach (string p in paths) manager.AddToRecentlyUsedList(p);
            File.Delete(paths[5]);

            manager.RefreshGalleryItems(ribbon.gallery1);
            // Only the last ten stay, newest first, T11 down to T2; the deleted T5 is still
            // listed.
            Assert.Equal(Enumerable.Range(2, 10).Reverse().Select(i => "T" + i), ribbon.gallery1.Items.Select(i => i.Label));

            int books = excel.Workbooks.Count;
            // Index 6 holds T5, since index 0 is T11 and 11 − 6 = 5; opening it throws and adds no
            // workbook.
            Assert.ThrowsAny<Exception>(() => ribbon.gallery1.PerformClick(ribbon.gallery1.Items[6]));
            Assert.Equal(books, excel.Workbooks.Count);
            // Even the failed open moves its path to the front of the list.
            Assert.Equal(paths[5], ribbon.gallery1.Items[0].Tag);
        }
    }
}
