// Stand-in for VSTO's Microsoft.Office.Tools and Microsoft.Office.Tools.Excel (Excel and the VSTO
// runtime can't be had here). It holds the add-in base class, the custom task panes and the
// factory that an add-in's ThisAddIn and ribbon use. The host in stubs/ExcelHost makes the
// add-in, hands it the Excel application and the task pane collection, starts it as the VSTO
// runtime does, and docks each task pane at the side of its window.
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane
    {
        bool visible;
        int width = 200;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; private set; }

        public string Title { get; private set; }

        /// <summary>
        /// A new pane is hidden, as in VSTO. VisibleChanged is raised on every change, whether the
        /// add-in sets it or the user closes the pane.
        /// </summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;
                visible = value;
                if (Changed != null)
                    Changed(this, EventArgs.Empty);
                if (VisibleChanged != null)
                    VisibleChanged(this, EventArgs.Empty);
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                if (Changed != null)
                    Changed(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;

        /// <summary>
        /// Tells the host to show, hide or resize the pane.
        /// </summary>
        internal event EventHandler Changed;
    }

    public class CustomTaskPaneCollection
    {
        internal CustomTaskPaneCollection()
        {
        }

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            if (Added != null)
                Added(this, pane);
            return pane;
        }

        /// <summary>
        /// Lets the host dock the new pane.
        /// </summary>
        internal event EventHandler<CustomTaskPane> Added;
    }

    /// <summary>
    /// The base of an add-in's ThisAddIn. VSTO's generated code gets the host's objects with
    /// GetHostItem; here the host hands them over through the service provider.
    /// </summary>
    public abstract class AddInBase
    {
        protected AddInBase(Microsoft.Office.Tools.Excel.ApplicationFactory factory, IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider;
        }

        protected IServiceProvider ServiceProvider { get; private set; }

        public event EventHandler Startup;

        protected virtual void Initialize()
        {
        }

        protected virtual RibbonBase[] CreateRibbonObjects()
        {
            return new RibbonBase[0];
        }

        /// <summary>
        /// What the VSTO runtime does when Excel loads the add-in: Initialize, then the ribbons
        /// are made, then Startup is raised. Returns the ribbons for the host to show.
        /// </summary>
        internal RibbonBase[] Load()
        {
            Initialize();
            RibbonBase[] ribbons = CreateRibbonObjects();
            if (Startup != null)
                Startup(this, EventArgs.Empty);
            return ribbons;
        }
    }
}

namespace Microsoft.Office.Tools.Excel
{
    /// <summary>
    /// Made by the host and handed to the add-in's constructor.
    /// </summary>
    public class ApplicationFactory
    {
        readonly RibbonFactory ribbonFactory = new RibbonFactory();

        internal ApplicationFactory()
        {
        }

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }

    /// <summary>
    /// Only as much as SteamXLUI.ExcelScan reads. Nothing calls that method, so the host makes no
    /// Workbook.
    /// </summary>
    public class Workbook
    {
        internal Workbook(Microsoft.Office.Interop.Excel.Sheets sheets)
        {
            Sheets = sheets;
        }

        public Microsoft.Office.Interop.Excel.Sheets Sheets { get; private set; }
    }
}
