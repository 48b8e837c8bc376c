/*
 * Turns a text into a string of '1' and '0' modules for Code 128 code set B. The constructor only
 * stores the text, and the first read of Encoded_Value runs Encode_Code128 and caches what it
 * returns. Encode_Code128 writes the start symbol, one symbol per character, the check symbol and
 * the stop symbol, each through Append.
 */
using System.Text;

namespace BarcodeLib.Symbologies
{
    /// <summary>
    /// Code 128 with code set B (ASCII 32-127): start B, the data, the mod 103 check character
    /// and stop.
    /// </summary>
    internal class Code128 : BarcodeCommon, IBarcode
    {
        /// <summary>
        /// Bar and space widths (in modules, bar first) of the symbol values 0-106 in the
        /// standard's table; 104 is Start B and 106 is Stop.
        /// </summary>
        internal static readonly string[] Widths =
        {
            "212222", "222122", "222221", "121223", "121322", "131222", "122213", "122312", "132212", "221213",
            "221312", "231212", "112232", "122132", "122231", "113222", "123122", "123221", "223211", "221132",
            "221231", "213212", "223112", "312131", "311222", "321122", "321221", "312212", "322112", "322211",
            "212123", "212321", "232121", "111323", "131123", "131321", "112313", "132113", "132311", "211313",
            "231113", "231311", "112133", "112331", "132131", "113123", "113321", "133121", "313121", "211331",
            "231131", "213113", "213311", "213131", "311123", "311321", "331121", "312113", "312311", "332111",
            "314111", "221411", "431111", "111224", "111422", "121124", "121421", "141122", "141221", "112214",
            "112412", "122114", "122411", "142112", "142211", "241211", "221114", "413111", "241112", "134111",
            "111242", "121142", "121241", "114212", "124112", "124211", "411212", "421112", "421211", "212141",
            "214121", "412121", "111143", "111341", "131141", "114113", "114311", "411113", "411311", "113141",
            "114131", "311141", "411131", "211412", "211214", "211232", "2331112"
        };

        /// <summary>
        /// These index into Widths, and StartB also seeds the checksum.
        /// </summary>
        internal const int StartB = 104;
        internal const int Stop = 106;

        /// <summary>
        /// Null until the first read of Encoded_Value.
        /// </summary>
        private string encoded;

        public Code128(string input)
        {
            Raw_Data = input;
        }

        public string Encoded_Value
        {
            get
            {
                // Encoding runs once, and later reads return the cached string.
                if (encoded == null)
                {
                    encoded = Encode_Code128();
                }
                return encoded;
            }
        }

        private string Encode_Code128()
        {
            if (string.IsNullOrEmpty(Raw_Data))
            {
                Error("Barkod içeriği boş olamaz.");
            }

            StringBuilder result = new StringBuilder();
            Append(result, StartB);
            // The start value counts once with weight 1, and each character's value counts with
            // its 1-based position. For "AB" that is 104 + 1·33 + 2·34 = 205, and 205 % 103 = 102
            // is the check symbol.
            int checksum = StartB;
            for (int i = 0; i < Raw_Data.Length; i++)
            {
                char c = Raw_Data[i];
                // Only characters 32-127 map to the values 0-95 of code set B. Any other character
                // goes to Error with its 1-based position.
                if (c < 32 || c > 127)
                {
                    Error(string.Format("'{0}' karakteri Code 128 ile kodlanamaz ({1}. karakter).", c, i + 1));
                }
                Append(result, c - 32);
                checksum += (i + 1) * (c - 32);
            }
            Append(result, checksum % 103);
            Append(result, Stop);
            return result.ToString();
        }

        /// <summary>
        /// Writes a symbol as modules: '1' for each bar module, '0' for each space module.
        /// </summary>
        private static void Append(StringBuilder sb, int value)
        {
            string w = Widths[value];
            for (int i = 0; i < w.Length; i++)
            {
                // Even positions are bars and odd ones are spaces, each repeated as many times as
                // its digit says. The stop entry has seven widths, so the symbol ends on a bar.
                sb.Append(i % 2 == 0 ? '1' : '0', w[i] - '0');
            }
        }
    }
}
