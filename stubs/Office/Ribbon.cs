// Stand-in for VSTO's Microsoft.Office.Tools.Ribbon and for Microsoft.Office.Core.RibbonControlSize
// (Excel and the VSTO runtime can't be had here). It holds only what SteamXLRibbon's designer
// code and handlers use. The host in stubs/ExcelHost draws the tabs, groups and toggle buttons;
// a click on a toggle button flips Checked and raises Click, as Excel does.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize
    {
        RibbonControlSizeRegular = 0,
        RibbonControlSizeLarge = 1
    }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);

    public class RibbonControlEventArgs : EventArgs
    {
        internal RibbonControlEventArgs(RibbonControl control)
        {
            Control = control;
        }

        public RibbonControl Control { get; private set; }
    }

    public class RibbonUIEventArgs : EventArgs
    {
        internal RibbonUIEventArgs()
        {
        }
    }

    /// <summary>
    /// Office: the tab is one of Excel's own (such as TabAddIns); Custom: the add-in's.
    /// </summary>
    public enum RibbonControlIdType
    {
        Custom = 0,
        Office = 1
    }

    public class RibbonControlId
    {
        internal RibbonControlId()
        {
        }

        public RibbonControlIdType ControlIdType { get; set; }
    }

    /// <summary>
    /// Made by the host; the ribbon's designer code creates its parts through it.
    /// </summary>
    public class RibbonFactory
    {
        internal RibbonFactory()
        {
        }

        public RibbonTab CreateRibbonTab()
        {
            return new RibbonTab();
        }

        public RibbonGroup CreateRibbonGroup()
        {
            return new RibbonGroup();
        }

        public RibbonToggleButton CreateRibbonToggleButton()
        {
            return new RibbonToggleButton();
        }

        public RibbonSeparator CreateRibbonSeparator()
        {
            return new RibbonSeparator();
        }
    }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }

        // The designer brackets its settings with these. The host lays the ribbon out when it
        // shows it, so they have nothing to do.
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonComponent
    {
        internal RibbonTab()
        {
            ControlId = new RibbonControlId();
            Groups = new List<RibbonGroup>();
        }

        public RibbonControlId ControlId { get; private set; }

        public IList<RibbonGroup> Groups { get; private set; }

        public string Label { get; set; }
    }

    public class RibbonGroup : RibbonComponent
    {
        internal RibbonGroup()
        {
            Items = new List<RibbonControl>();
        }

        public IList<RibbonControl> Items { get; private set; }

        public string Label { get; set; }
    }

    public abstract class RibbonControl : RibbonComponent
    {
        internal RibbonControl()
        {
            Enabled = true;
        }

        public bool Enabled { get; set; }
    }

    public class RibbonSeparator : RibbonControl
    {
        internal RibbonSeparator()
        {
        }
    }

    public class RibbonToggleButton : RibbonControl
    {
        bool isChecked;

        internal RibbonToggleButton()
        {
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                if (CheckedChanged != null)
                    CheckedChanged(this, EventArgs.Empty);
            }
        }

        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }

        public Image Image { get; set; }

        public string Label { get; set; }

        public string ScreenTip { get; set; }

        public string SuperTip { get; set; }

        public bool ShowImage { get; set; }

        public event RibbonControlEventHandler Click;

        /// <summary>
        /// Lets the host show the new state when the add-in sets Checked.
        /// </summary>
        internal event EventHandler CheckedChanged;

        /// <summary>
        /// A click in the host: as in Excel, the toggle flips first, then Click is raised.
        /// </summary>
        internal void PerformClick()
        {
            if (!Enabled)
                return;
            Checked = !Checked;
            if (Click != null)
                Click(this, new RibbonControlEventArgs(this));
        }
    }

    public class RibbonBase : Component
    {
        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            Tabs = new List<RibbonTab>();
        }

        public RibbonFactory Factory { get; private set; }

        public IList<RibbonTab> Tabs { get; private set; }

        public string Name { get; set; }

        /// <summary>
        /// The kind of Office window the ribbon is for, such as "Microsoft.Excel.Workbook".
        /// </summary>
        public string RibbonType { get; set; }

        public event RibbonUIEventHandler Load;

        /// <summary>
        /// Raised by the host once it shows the ribbon.
        /// </summary>
        internal void OnLoad()
        {
            if (Load != null)
                Load(this, new RibbonUIEventArgs());
        }
    }
}
