using System.Drawing;
using System.Drawing.Imaging;

namespace BarcodeLib
{
    /// <summary>
    /// Output Image Types for Barcode
    /// </summary>
    public enum SaveTypes
    {
        /// <summary>
        /// Explicit values fix each member's number, so reordering members keeps stored values.
        /// </summary>
        JPG = 0,
        BMP = 1,
        PNG = 2,
        GIF = 3,
        TIFF = 4,
        UNSPECIFIED = 5
    }
}
