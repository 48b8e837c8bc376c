/*
 * Holds the Excel add-in, which its constructor stores here.
 */
namespace FENVOTIX.Excel
{
    internal static class Globals
    {
        internal static ExcelAddIn ExcelAddIn { get; set; }
    }
}
