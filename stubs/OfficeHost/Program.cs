// Stand-in for Office: the host program. `OfficeHost excel|word [file]` starts the Excel or Word
// stand-in, loads the add-in as Office does and shows its ribbon over the open workbook or document.
using System;
using System.Windows.Forms;

namespace OfficeHost
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            if (args.Length < 1 || (args[0] != "excel" && args[0] != "word"))
            {
                Console.Error.WriteLine("Kullanım: OfficeHost excel|word [dosya]");
                return 2;
            }
            Application.EnableVisualStyles();
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (s, e) => HostWindow.ShowError(e.Exception);
            Application.Run(HostWindow.Start(args[0], args.Length > 1 ? args[1] : null));
            return 0;
        }
    }
}
