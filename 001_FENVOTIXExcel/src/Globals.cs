using Microsoft.Office.Tools.Ribbon;

namespace FENVOTIX.Excel
{
    internal static class Globals
    {
        internal static ExcelAddIn ExcelAddIn { get; set; }

        internal static ThisRibbonCollection Ribbons
        {
            get { return (ThisRibbonCollection)ExcelAddIn.Ribbons; }
        }
    }

    internal partial class ThisRibbonCollection : RibbonReadOnlyCollection
    {
        internal FENVOTIXExcelRibbon FENVOTIXExcelRibbon
        {
            get { return this.GetRibbon<FENVOTIXExcelRibbon>(); }
        }
    }
}
