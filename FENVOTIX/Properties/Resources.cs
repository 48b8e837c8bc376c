/*
 * Loads each named image as a new bitmap from a PNG resource embedded in this assembly.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace FENVOTIX.Properties
{
    // The images the code names, read from the PNG files embedded from Resources/ (blank placeholders).
    internal static class Resources
    {
        /// <summary>
        /// CallerMemberName supplies the property's name, so BarcodeSmall reads
        /// "FENVOTIX.Resources.BarcodeSmall.png". Names must match the file names exactly, case
        /// included.
        /// </summary>
        private static Bitmap Get([CallerMemberName] string name = null)
        {
            // Each access builds a new Bitmap, which the caller owns and should dispose.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("FENVOTIX.Resources." + name + ".png"));
        }

        internal static Bitmap BarcodeSmall => Get();
        internal static Bitmap Globe => Get();
        internal static Bitmap Info_Box_Blue => Get();
        internal static Bitmap Paste => Get();
        internal static Bitmap Quick => Get();
        internal static Bitmap Settings => Get();
        internal static Bitmap bookmark => Get();
        internal static Bitmap button_ok => Get();
        internal static Bitmap contentcontrol => Get();
        internal static Bitmap email => Get();
        internal static Bitmap encrypted => Get();
        internal static Bitmap floppy_disk1 => Get();
        internal static Bitmap guard => Get();
        internal static Bitmap lock_open => Get();
        internal static Bitmap pws => Get();
        internal static Bitmap scriptdelete => Get();
        internal static Bitmap share1 => Get();
    }
}
