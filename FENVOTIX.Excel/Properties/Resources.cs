/*
 * Loads each named image as a new bitmap from a PNG resource embedded in this assembly.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace FENVOTIX.Excel.Properties
{
    // The images the code names, read from the PNG files embedded from Resources/ (blank placeholders).
    internal static class Resources
    {
        /// <summary>
        /// CallerMemberName fills name with the calling property's name, so Globe reads
        /// "FENVOTIX.Excel.Resources.Globe.png". A property name must match its file name exactly,
        /// case included.
        /// </summary>
        private static Bitmap Get([CallerMemberName] string name = null)
        {
            // There is no caching: each read builds a new Bitmap from the stream, so every access
            // returns a separate image for the caller to dispose.
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("FENVOTIX.Excel.Resources." + name + ".png"));
        }

        internal static Bitmap Globe => Get();
        internal static Bitmap Help_Circle_Blue => Get();
        internal static Bitmap Info_Box_Blue => Get();
        internal static Bitmap Settings => Get();
        internal static Bitmap binddoc => Get();
        internal static Bitmap bookmark => Get();
        internal static Bitmap cash => Get();
        internal static Bitmap cashflowdatabase => Get();
        internal static Bitmap cashflowpivot => Get();
        internal static Bitmap email => Get();
        internal static Bitmap encrypted => Get();
        internal static Bitmap envlopes => Get();
        internal static Bitmap guard => Get();
        internal static Bitmap lock_open => Get();
        internal static Bitmap pws => Get();
        internal static Bitmap refresh_48x48 => Get();
        internal static Bitmap script_delete_32x32 => Get();
        internal static Bitmap worddoc => Get();
        internal static Bitmap wordform => Get();
    }
}
