// Stand-in for Office's VSTO runtime (Microsoft.Office.Tools): the add-in base class. Office (here the
// host program, stubs/OfficeHost) creates the add-in with its application (the add-in's constructor
// argument), fills Ribbons and raises Startup.
using System;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public class AddIn
    {
        public event EventHandler Startup;

        // Office fills this with the add-in's ribbons after creating them (the Word add-in's
        // Globals.Ribbons, its ThisRibbonCollection).
        public RibbonReadOnlyCollection Ribbons { get; protected set; } = new RibbonReadOnlyCollection();

        public void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
    }
}
