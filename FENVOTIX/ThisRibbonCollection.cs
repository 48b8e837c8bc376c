using Microsoft.Office.Tools.Ribbon;

namespace FENVOTIX
{
    // The ribbons Word created for this add-in; FENVOTIXRibbonWord.Designer.cs adds the
    // typed accessor of its ribbon.
    internal partial class ThisRibbonCollection : RibbonReadOnlyCollection
    {
    }
}
