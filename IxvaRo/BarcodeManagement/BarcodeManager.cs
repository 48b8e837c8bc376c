using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using BarcodeLib;
using Word = Microsoft.Office.Interop.Word;

namespace IxvaRo.BarcodeManagement
{
    /// <summary>
    /// The choices of BarcodeSettingsForm, as GetBarcodes takes them.
    /// </summary>
    public class BarcodeSettings
    {
        public Barcode.TYPE Type { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool ShowText { get; set; }

        public BarcodeSettings()
        {
            Type = Barcode.TYPE.CODE128;
            Width = 400;
            Height = 100;
            ShowText = true;
        }
    }

    public static class BarcodeManager
    {
        /// <summary>
        /// Returns one (text, image) pair for each text BarcodeLib encodes; the texts it refuses
        /// are left out and their errors shown together.
        /// </summary>
        public static List<KeyValuePair<string, Image>> GetBarcodes(BarcodeSettings settings, List<string> texts)
        {
            List<KeyValuePair<string, Image>> result = new List<KeyValuePair<string, Image>>();
            List<string> errors = new List<string>();
            foreach (string text in texts)
            {
                try
                {
                    result.Add(new KeyValuePair<string, Image>(text, GetBarcode(settings, text)));
                }
                catch (Exception e)
                {
                    errors.Add(text + ": " + e.Message);
                }
            }
            if (errors.Count > 0)
            {
                Util.ShowError("Barkod oluşturulamadı:\n" + string.Join("\n", errors));
            }
            return result;
        }

        /// <summary>
        /// Throws BarcodeLib's error for a text it cannot encode.
        /// </summary>
        internal static Image GetBarcode(BarcodeSettings settings, string text)
        {
            Barcode b = new Barcode { IncludeLabel = settings.ShowText };
            return b.Encode(settings.Type, text, settings.Width, settings.Height);
        }

        /// <summary>
        /// Adds each image, one a paragraph, at the end of the document (the text is inside the
        /// image when the settings show it).
        /// </summary>
        public static void ShowBarcodesInDocument(List<KeyValuePair<string, Image>> pairs, Word.Document doc)
        {
            foreach (KeyValuePair<string, Image> pair in pairs)
            {
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
                pair.Value.Save(file, ImageFormat.Png);
                int end = doc.Content.End - 1;
                doc.Range(end, end).InlineShapes.AddPicture(file);
                doc.Content.InsertParagraphAfter();
                File.Delete(file);
            }
        }
    }
}
