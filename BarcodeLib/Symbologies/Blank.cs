namespace BarcodeLib.Symbologies
{
    /// <summary>
    /// Creates a BLANK barcode.
    /// </summary>
    internal class Blank : BarcodeCommon, IBarcode
    {
        public string Encoded_Value { get { return ""; } }
    }

}
