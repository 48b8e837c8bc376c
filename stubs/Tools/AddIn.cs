// Stand-in for Office's VSTO runtime (Microsoft.Office.Tools): the add-in base class. Office (here the
// host program, stubs/OfficeHost) creates the add-in with its application (the add-in's constructor
// argument), fills Ribbons and raises Startup, later Shutdown.
using System;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public class AddIn
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        // Office fills this with the add-in's ribbons after creating them; each add-in's
        // Globals.Ribbons is this collection (its ThisRibbonCollection).
        public RibbonReadOnlyCollection Ribbons { get; protected set; } = new RibbonReadOnlyCollection();

        public void OnStartup() => Startup?.Invoke(this, EventArgs.Empty);
        public void OnShutdown() => Shutdown?.Invoke(this, EventArgs.Empty);
    }
}
