using System;
using Microsoft.Office.Tools;

namespace FENVOTIX.Excel
{
    public class ExcelAddIn : AddIn
    {
        // Excel creates the add-in with its application and raises Startup once it is loaded.
        public ExcelAddIn(Microsoft.Office.Interop.Excel.Application application)
        {
            Application = application;
            Globals.ExcelAddIn = this;
            this.Startup += new EventHandler(ExcelAddIn_Startup);
        }

        public Microsoft.Office.Interop.Excel.Application Application { get; private set; }

        private void ExcelAddIn_Startup(object sender, EventArgs e)
        {
            // The quiet check speaks only for a newer version.
            IxvaRo.Util.UpdateAddinAtStartup();
        }
    }
}
