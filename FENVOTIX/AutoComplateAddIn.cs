using System;
using Microsoft.Office.Tools;

namespace FENVOTIX
{
    public class AutoComplateAddIn : AddIn
    {
        // Word creates the add-in with its application and raises Startup once it is loaded.
        public AutoComplateAddIn(Microsoft.Office.Interop.Word.Application application)
        {
            Application = application;
            Ribbons = new ThisRibbonCollection();
            Globals.AutoComplateAddIn = this;
            this.Startup += new EventHandler(AutoComplateAddIn_Startup);
        }

        public Microsoft.Office.Interop.Word.Application Application { get; private set; }

        private void AutoComplateAddIn_Startup(object sender, EventArgs e)
        {
            // The quiet check speaks only for a newer version.
            IxvaRo.Util.UpdateAddinAtStartup();
        }
    }
}
