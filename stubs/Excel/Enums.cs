// Stand-in for Office: Excel's interop enumerations, only the values this project uses.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlCellType { xlCellTypeVisible = 12 }
    public enum XlReferenceStyle { xlR1C1 = -4150, xlA1 = 1 }
    public enum XlPivotTableSourceType { xlDatabase = 1 }
    public enum XlRemoveDocInfoType { xlRDIAll = 99 }
    public enum XlBuiltInDialog { xlDialogOpen = 1 }
}
