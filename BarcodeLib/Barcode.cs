using System.Drawing;
using BarcodeLib.Symbologies;

namespace BarcodeLib
{
    /// <summary>
    /// Encodes a text in the chosen symbology and draws its bars.
    /// </summary>
    public class Barcode
    {
        public enum TYPE
        {
            UNSPECIFIED,
            CODE128
        }

        /// <summary>
        /// Empty modules left on each side of the bars, as the symbologies ask for.
        /// </summary>
        private const int QuietZone = 10;

        /// <summary>
        /// Draws the raw text under the bars, inside the image's height.
        /// </summary>
        public bool IncludeLabel { get; set; }

        /// <summary>
        /// Encodes data and returns an image of width x height with the bars drawn; a text the
        /// symbology cannot encode or a width too small for the bars throws the symbology's error.
        /// </summary>
        public Image Encode(TYPE type, string data, int width, int height)
        {
            IBarcode ibarcode;
            switch (type)
            {
                case TYPE.CODE128: ibarcode = new Code128(data); break;
                default: ibarcode = new Blank(); break;
            }

            string modules = ibarcode.Encoded_Value;
            int barWidth = modules.Length == 0 ? 0 : width / (modules.Length + 2 * QuietZone);
            if (modules.Length > 0 && barWidth < 1)
            {
                ((BarcodeCommon)ibarcode).Error(string.Format(
                    "Barkod {0} piksel genişliğe sığmıyor; en az {1} piksel gerekli.", width, modules.Length + 2 * QuietZone));
            }

            Bitmap b = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                int barHeight = height;
                if (IncludeLabel)
                {
                    using (Font font = new Font(FontFamily.GenericSansSerif, System.Math.Max(10, height / 8), GraphicsUnit.Pixel))
                    {
                        barHeight = height - font.Height - 2;
                        StringFormat f = new StringFormat { Alignment = StringAlignment.Center };
                        g.DrawString(data, font, Brushes.Black, new RectangleF(0, barHeight + 1, width, font.Height + 1), f);
                    }
                }
                int left = (width - barWidth * modules.Length) / 2;
                for (int i = 0; i < modules.Length; i++)
                {
                    if (modules[i] == '1')
                    {
                        g.FillRectangle(Brushes.Black, left + i * barWidth, 0, barWidth, barHeight);
                    }
                }
            }
            return b;
        }
    }
}
