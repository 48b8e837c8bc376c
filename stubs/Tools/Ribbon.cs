// Stand-in for Office's VSTO runtime (Microsoft.Office.Tools.Ribbon): the ribbon objects the designers
// build. The host program (stubs/OfficeHost) draws them and raises their events as Office does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular = 0, RibbonControlSizeLarge = 1 }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonComponent : Component
    {
        public string Name { get; set; }
        public string Label { get; set; }
        /// <summary>
        /// These three layout calls do nothing in this stub, whereas VSTO's suspend, resume and run
        /// the ribbon's layout logic.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class OfficeRibbon : RibbonComponent
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public string RibbonType { get; set; }
        public event EventHandler<RibbonUIEventArgs> Load;
        // Office raises Load once the ribbon is created and shown.
        public void OnLoad() => Load?.Invoke(this, new RibbonUIEventArgs());
    }

    public class RibbonTab : RibbonComponent
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonControl> Items { get; } = new List<RibbonControl>();
        public RibbonDialogLauncher DialogLauncher { get; set; }
    }

    public class RibbonControl : RibbonComponent
    {
        public string Id => Name;
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
    }

    public class RibbonDialogLauncher : RibbonControl { }

    public class RibbonButton : RibbonControl
    {
        public event EventHandler<RibbonControlEventArgs> Click;
        public void PerformClick() => Click?.Invoke(this, new RibbonControlEventArgs(this));
    }

    public class RibbonDropDownItem
    {
        public string Label { get; set; }
        public object Tag { get; set; }
        public Image Image { get; set; }
        public string ScreenTip { get; set; }
        public string SuperTip { get; set; }
    }

    public class RibbonGallery : RibbonControl
    {
        public List<RibbonDropDownItem> Items { get; } = new List<RibbonDropDownItem>();
        public List<RibbonButton> Buttons { get; } = new List<RibbonButton>();
        public RibbonDropDownItem SelectedItem { get; set; }
        public int ColumnCount { get; set; }
        public int RowCount { get; set; }
        public Size ItemImageSize { get; set; }
        public event EventHandler<RibbonControlEventArgs> Click;
        public event EventHandler<RibbonControlEventArgs> ButtonClick;
        public event EventHandler<RibbonControlEventArgs> ItemsLoading;

        // What Office does when the user opens the gallery.
        public void OnItemsLoading() => ItemsLoading?.Invoke(this, new RibbonControlEventArgs(this));

        // What Office does when the user picks an item of the open gallery.
        public void PerformClick(RibbonDropDownItem item)
        {
            SelectedItem = item;
            Click?.Invoke(this, new RibbonControlEventArgs(this));
        }

        // What Office does when the user presses one of the gallery's buttons.
        public void PerformButtonClick(RibbonButton button)
        {
            button.PerformClick();
            ButtonClick?.Invoke(this, new RibbonControlEventArgs(button));
        }
    }

    public class RibbonControlEventArgs : EventArgs
    {
        public RibbonControlEventArgs(RibbonControl control) { Control = control; }
        public RibbonControl Control { get; }
    }

    public class RibbonUIEventArgs : EventArgs { }

    public class RibbonReadOnlyCollection : List<OfficeRibbon>
    {
        public T GetRibbon<T>() where T : OfficeRibbon => this.OfType<T>().FirstOrDefault();
    }
}
