/*
 * Holds the Word add-in its constructor stores and gives its ribbons typed.
 */
namespace FENVOTIX
{
    internal static class Globals
    {
        internal static AutoComplateAddIn AutoComplateAddIn { get; set; }

        internal static ThisRibbonCollection Ribbons
        {
            get { return (ThisRibbonCollection)AutoComplateAddIn.Ribbons; }
        }
    }
}
