/*
 * Checks the barcode features of the Word and label add-ins by reading the rendered Code 128
 * symbols back from pixels. Decode turns one pixel row into text and serves every test here. The
 * Word test decodes each saved picture. The labels test scans a whole preview page row by row to
 * get each barcode's text and top row. The print test counts this printer's completed jobs through
 * lpstat before and after printing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using System.Windows.Forms;
using BarcodeLib.Symbologies;
using IxvaRo.BarcodeManagement;
using IxvaRo.DataManagement;
using IxvaRo.Forms;
using Xunit;

namespace FENVOTIX.Tests
{
    public class BarcodeTests
    {
        /// <summary>
        /// Reads a Code 128 symbol from one pixel row: the dark and light runs in modules, six runs
        /// a symbol and seven for stop; null unless start B, the mod 103 check and stop agree.
        /// </summary>
        internal static string Decode(Bitmap image, int y, int left = 0, int width = -1)
        {
            var runs = new List<int>();
            bool dark = false;
            for (int x = left; x < (width < 0 ? image.Width : left + width); x++)
            {
                bool d = image.GetPixel(x, y).GetBrightness() < 0.5f;
                // Light pixels before the first dark one are skipped, so runs[0] is always a bar
                // and runs alternate from there. The last-element increment on the next line is
                // never reached with an empty list.
                if (runs.Count == 0 && !d) continue;
                if (d == dark) runs[runs.Count - 1]++; else { runs.Add(1); dark = d; }
            }
            // A trailing light run is quiet zone, not symbol, because the stop pattern ends on a
            // bar.
            if (!dark && runs.Count > 0) runs.RemoveAt(runs.Count - 1);
            // There are six runs per symbol plus the seven-run stop. 19 runs is the least, holding
            // start, check and stop with no data. Any count that is not 7 more than a multiple of
            // 6 is rejected.
            if (runs.Count < 19 || (runs.Count - 7) % 6 != 0) return null;
            // Each six-run symbol spans 11 modules and the stop spans 13. For 19 runs that is 2 ×
            // 11 + 13 = 35 modules, so the module width is the summed run length divided by 35.
            double module = runs.Sum() / (11.0 * (runs.Count - 7) / 6 + 13);
            var values = new List<int>();
            for (int i = 0; i < runs.Count; i += 6)
            {
                int n = runs.Count - i == 7 ? 7 : 6;
                // Each run is rounded to whole modules and the digits are joined. For example,
                // runs 22, 11, 22, 22, 22, 22 at module 11 give "212222". Its index in
                // Code128.Widths is taken as the symbol value, or -1 when it is not there.
                string w = string.Concat(runs.Skip(i).Take(n).Select(r => (int)Math.Round(r / module)));
                values.Add(Array.IndexOf(Code128.Widths, w));
                if (n == 7) break;
            }
            int k = values.Count;
            // Only start B (104) is accepted, and the last symbol must be the stop (106).
            if (values[0] != 104 || values[k - 1] != 106) return null;
            int check = 104;
            // The start value seeds the sum and each data symbol is weighted by its position; the
            // check at k - 2 and the stop are left out. For "A" (value 33): 104 + 1 × 33 = 137,
            // and 137 % 103 = 34, which must equal the check symbol.
            for (int i = 1; i < k - 2; i++) check += i * values[i];
            if (values.Contains(-1) || check % 103 != values[k - 2]) return null;
            // Set B maps value v to character v + 32, so 33 gives 'A'. Start, check and stop are
            // dropped.
            return new string(values.Skip(1).Take(k - 3).Select(v => (char)(v + 32)).ToArray());
        }

        /// <summary>
        /// The second case adds "\r\a" after each value as well as a paragraph mark, and still
        /// expects one barcode per value.
        /// </summary>
        [Theory]
        [InlineData("FNX-001\rHello 42\rx/y=z\r", "FNX-001|Hello 42|x/y=z")]
        [InlineData("12\r\a34\r\a56\r\a", "12|34|56")]
        public void WordSelectionMakesOneBarcodeALineInANewDocument(string selected, string expected)
        {
            var app = new Microsoft.Office.Interop.Word.Application();
            new AutoComplateAddIn(app);
            object missing = Missing.Value;
            app.Documents.Add(ref missing, ref missing, ref missing, ref missing).Range(0, 0).Text = selected;
            // The whole inserted text is selected, so every line in it must become a barcode.
            app.Selection.SetRange(0, selected.Length);

            Ui.Run(() => new FENVOTIXRibbonWord().ctlCreateBarcode.PerformClick(), f => Ui.Click(f, "ctlOk"));

            // The barcodes go to a second, new document, not the one holding the selection.
            Assert.Equal(2, app.Documents.Count);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".docx");
            app.ActiveDocument.SaveAs(FileName: file);
            // Each Picture element carries a base64 image. Row 5 of each image is decoded, giving
            // the texts in document order.
            var read = XElement.Load(file).Elements("Picture")
                .Select(p => Decode(new Bitmap(new MemoryStream(Convert.FromBase64String(p.Value))), 5));
            File.Delete(file);
            Assert.Equal(expected.Split('|'), read);
        }

        [Fact]
        public void TextCode128CannotEncodeIsShownAndLeftOut()
        {
            List<KeyValuePair<string, Image>> pairs = null;
            // One text can be encoded and the other contains 'Ç', which has no set B pattern; the
            // expected message names that character.
            Ui.Run(() => pairs = BarcodeManager.GetBarcodes(new BarcodeSettings(), new List<string> { "A-1", "Çay" }),
                Ui.Message("'Ç' karakteri Code 128 ile kodlanamaz"));
            // Single() also fails if the rejected text produced a pair of its own.
            Assert.Equal("A-1", pairs.Single().Key);
            Assert.Equal("A-1", Decode((Bitmap)pairs[0].Value, 5));
        }

        [Fact]
        public void LabelsShowEachRowsTextAndBarcodeInThePreview()
        {
            var data = new AbstractData();
            data.Columns.AddRange(new[] { "Ad", "Kod" });
            string[] codes = { "ET-001", "ET-002", "x/y", "Kalem 5", "42" };
            for (int i = 0; i < codes.Length; i++) data.Add(new object[] { "Ürün " + i, codes[i] });
            var pages = new List<Bitmap>();
            Font font = null;

            // The form is given Kod as the barcode column and has the Ad field inserted into the
            // label text. The text box's font is kept so the expected text can be redrawn later.
            Ui.Run(() => new LabelForm().Execute(data),
                f =>
                {
                    Ui.Find<ComboBox>(f, "ctlBarcodeColumn").SelectedItem = "Kod";
                    Ui.Find<ListBox>(f, "ctlFields").SelectedItem = "Ad";
                    Ui.Click(f, "ctlInsertField");
                    font = Ui.Find<TextBox>(f, "ctlLabelText").Font;
                    // Clicked after the answer returns, so the preview's own dialog is answered next.
                    f.BeginInvoke(new Action(() => Ui.Click(f, "ctlPreview")));
                    return true;
                },
                f =>
                {
                    var document = ((PrintPreviewDialog)f).Document;
                    var controller = new PreviewPrintController();
                    // A PreviewPrintController renders pages to images instead of a printer, so
                    // GetPreviewPageInfo yields one bitmap per page.
                    document.PrintController = controller;
                    document.Print();
                    pages.AddRange(controller.GetPreviewPageInfo().Select(p => (Bitmap)p.Image));
                    return Ui.Answer(f, DialogResult.OK);
                },
                f => Ui.Click(f, "ctlClose"));

            Bitmap page = pages.Single();
            var found = new List<KeyValuePair<string, int>>();
            // A barcode decodes on many consecutive rows. Only the first row of each run of equal
            // results is kept, so found holds each code with its top row.
            for (int y = 0; y < page.Height; y++)
            {
                string s = Decode(page, y);
                if (s != null && (found.Count == 0 || found.Last().Key != s)) found.Add(new KeyValuePair<string, int>(s, y));
            }
            // All five labels lie on one page, top to bottom in data order.
            Assert.Equal(codes, found.Select(p => p.Key));

            // Each label's text, bound to its row, lies right above its barcode.
            for (int i = 0; i < codes.Length; i++)
            {
                using (var expected = new Bitmap(page.Width, page.Height))
                using (var g = Graphics.FromImage(expected))
                {
                    string text = "Ürün " + i;
                    // The text block's height at width 627 is measured with the label font, and
                    // the text must end exactly at the barcode's first decodable row.
                    int h = (int)Math.Ceiling(g.MeasureString(text, font, 627).Height);
                    int top = found[i].Value - h;
                    g.Clear(Color.White);
                    g.DrawString(text, font, Brushes.Black, new RectangleF(100, top, 627, h));
                    // Pixels from x 100 to 726 across that band must match a white bitmap with the
                    // text drawn on it. Wrong text, font or position therefore fails.
                    for (int y = top; y < found[i].Value; y++)
                        for (int x = 100; x < 727; x++)
                            Assert.Equal(expected.GetPixel(x, y), page.GetPixel(x, y));
                }
            }
        }

        // The jobs that the default printer ("Etiket", set up by .ci/run) has completed.
        private static int CompletedJobs()
        {
            // lpstat -o starts each job line with the printer name, a dash and the job number, so
            // lines starting "Etiket-" are this printer's jobs. The output is read to the end
            // before WaitForExit so the wait cannot block on a full pipe.
            using (var p = Process.Start(new ProcessStartInfo("lpstat", "-W completed -o") { RedirectStandardOutput = true, UseShellExecute = false }))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output.Split('\n').Count(l => l.StartsWith("Etiket-"));
            }
        }

        [Fact]
        public void LabelsAreSentToThePrinterAlsoAfterAPreview()
        {
            var data = new AbstractData();
            data.Columns.Add("Kod");
            data.Add(new object[] { "ET-001" });
            // The completed-job count before printing is the baseline; the print must add exactly
            // one. In the last handler ctlClose is clicked only when the ctlPrint click returned
            // true.
            int before = CompletedJobs();

            Ui.Run(() => new LabelForm().Execute(data),
                f =>
                {
                    f.BeginInvoke(new Action(() => Ui.Click(f, "ctlPreview")));
                    return true;
                },
                f => Ui.Answer(f, DialogResult.OK),
                f => Ui.Click(f, "ctlPrint") && Ui.Click(f, "ctlClose"));

            // The job may complete after the form closes, so the count is polled up to 50 times at
            // 200 ms each, about 10 seconds, before the final check.
            for (int i = 0; i < 50 && CompletedJobs() == before; i++) Thread.Sleep(200);
            Assert.Equal(before + 1, CompletedJobs());
        }
    }
}
