// The part of ThisAddIn and Globals that VSTO generates in an add-in project: the add-in's
// Excel application and task pane collection, the Startup hook, and the ribbon it hands to Excel.
namespace SteamXL2007
{
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Microsoft.Office.Interop.Excel.Application Application;

        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;

        public ThisAddIn(Microsoft.Office.Tools.Excel.ApplicationFactory factory, System.IServiceProvider serviceProvider)
            : base(factory, serviceProvider)
        {
            Globals.Factory = factory;
        }

        protected override void Initialize()
        {
            base.Initialize();
            Globals.ThisAddIn = this;
            this.Application = (Microsoft.Office.Interop.Excel.Application)this.ServiceProvider.GetService(typeof(Microsoft.Office.Interop.Excel.Application));
            this.CustomTaskPanes = (Microsoft.Office.Tools.CustomTaskPaneCollection)this.ServiceProvider.GetService(typeof(Microsoft.Office.Tools.CustomTaskPaneCollection));
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }

        protected override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { new SteamXLRibbon() };
        }
    }

    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static Microsoft.Office.Tools.Excel.ApplicationFactory Factory { get; set; }
    }
}
