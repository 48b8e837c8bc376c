/*
 * Gives read-only access to a barcode's encoded value, raw input and collected errors.
 */
using System.Collections.Generic;

namespace BarcodeLib
{
    internal interface IBarcode
    {
        string Encoded_Value { get; }
        string RawData { get; }
        List<string> Errors { get; }
    }
}
