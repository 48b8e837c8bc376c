using System.Drawing;
using System.Runtime.CompilerServices;

namespace IxvaRo.Properties
{
    // The images the code names, read from the PNG files embedded from Resources/ (blank placeholders).
    internal static class Resources
    {
        private static Bitmap Get([CallerMemberName] string name = null)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("IxvaRo.Resources." + name + ".png"));
        }

        internal static Bitmap officeopen => Get();
        internal static Bitmap usbIcon => Get();
    }
}
