namespace SteamXL2007
{
    partial class SteamXLRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerNonUserCode()]
        public SteamXLRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SteamXLRibbon));
            this.tab1 = this.Factory.CreateRibbonTab();
            this.group1 = this.Factory.CreateRibbonGroup();
            this.TabSteamXL = this.Factory.CreateRibbonTab();
            this.GrpSteamXL = this.Factory.CreateRibbonGroup();
            this.BtnCalculator = this.Factory.CreateRibbonToggleButton();
            this.separator1 = this.Factory.CreateRibbonSeparator();
            this.BtnConstants = this.Factory.CreateRibbonToggleButton();
            this.GrpSteamXLHelp = this.Factory.CreateRibbonGroup();
            this.BtnHelp = this.Factory.CreateRibbonToggleButton();
            this.BtnAbout = this.Factory.CreateRibbonToggleButton();
            this.BtnReport = this.Factory.CreateRibbonToggleButton();
            this.BtnBuy = this.Factory.CreateRibbonToggleButton();
            this.tab1.SuspendLayout();
            this.TabSteamXL.SuspendLayout();
            this.GrpSteamXL.SuspendLayout();
            this.GrpSteamXLHelp.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.ControlId.ControlIdType = Microsoft.Office.Tools.Ribbon.RibbonControlIdType.Office;
            this.tab1.Groups.Add(this.group1);
            this.tab1.Label = "TabAddIns";
            this.tab1.Name = "tab1";
            // 
            // group1
            // 
            this.group1.Label = "group1";
            this.group1.Name = "group1";
            // 
            // TabSteamXL
            // 
            this.TabSteamXL.Groups.Add(this.GrpSteamXL);
            this.TabSteamXL.Groups.Add(this.GrpSteamXLHelp);
            this.TabSteamXL.Label = "Brightwater Engineering";
            this.TabSteamXL.Name = "TabSteamXL";
            // 
            // GrpSteamXL
            // 
            this.GrpSteamXL.Items.Add(this.BtnCalculator);
            this.GrpSteamXL.Items.Add(this.separator1);
            this.GrpSteamXL.Items.Add(this.BtnConstants);
            this.GrpSteamXL.Label = "IAPWS-IF97 Formulation";
            this.GrpSteamXL.Name = "GrpSteamXL";
            // 
            // BtnCalculator
            // 
            this.BtnCalculator.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.BtnCalculator.Image = global::SteamXL2007.Properties.Resources.Calculator;
            this.BtnCalculator.Label = "SteamXL Functions";
            this.BtnCalculator.Name = "BtnCalculator";
            this.BtnCalculator.ScreenTip = "Opens SteamXL Functions Task Pane";
            this.BtnCalculator.ShowImage = true;
            this.BtnCalculator.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.BtnCalculator_Click);
            // 
            // separator1
            // 
            this.separator1.Name = "separator1";
            // 
            // BtnConstants
            // 
            this.BtnConstants.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.BtnConstants.Image = ((System.Drawing.Image)(resources.GetObject("BtnConstants.Image")));
            this.BtnConstants.Label = "Reference Constants";
            this.BtnConstants.Name = "BtnConstants";
            this.BtnConstants.ScreenTip = "Reference Constants used in SteamXL";
            this.BtnConstants.ShowImage = true;
            this.BtnConstants.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.BtnConstants_Click);
            // 
            // GrpSteamXLHelp
            // 
            this.GrpSteamXLHelp.Items.Add(this.BtnHelp);
            this.GrpSteamXLHelp.Items.Add(this.BtnAbout);
            this.GrpSteamXLHelp.Items.Add(this.BtnReport);
            this.GrpSteamXLHelp.Items.Add(this.BtnBuy);
            this.GrpSteamXLHelp.Label = "Help";
            this.GrpSteamXLHelp.Name = "GrpSteamXLHelp";
            // 
            // BtnHelp
            // 
            this.BtnHelp.Enabled = false;
            this.BtnHelp.Image = ((System.Drawing.Image)(resources.GetObject("BtnHelp.Image")));
            this.BtnHelp.Label = "Help";
            this.BtnHelp.Name = "BtnHelp";
            this.BtnHelp.ShowImage = true;
            // 
            // BtnAbout
            // 
            this.BtnAbout.Image = ((System.Drawing.Image)(resources.GetObject("BtnAbout.Image")));
            this.BtnAbout.Label = "About SteamXL";
            this.BtnAbout.Name = "BtnAbout";
            this.BtnAbout.ShowImage = true;
            this.BtnAbout.SuperTip = "About SteamXL";
            this.BtnAbout.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.BtnAbout_Click);
            // 
            // BtnReport
            // 
            this.BtnReport.Image = global::SteamXL2007.Properties.Resources.base_exclamationmark_32;
            this.BtnReport.Label = "Report a Bug";
            this.BtnReport.Name = "BtnReport";
            this.BtnReport.ScreenTip = "Report a Bug";
            this.BtnReport.ShowImage = true;
            this.BtnReport.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.BtnReport_Click);
            // 
            // BtnBuy
            // 
            this.BtnBuy.Image = global::SteamXL2007.Properties.Resources.Setup_Install;
            this.BtnBuy.Label = "Buy SteamXL";
            this.BtnBuy.Name = "BtnBuy";
            this.BtnBuy.ScreenTip = "To Buy SteamXL";
            this.BtnBuy.ShowImage = true;
            this.BtnBuy.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.BtnBuy_Click);
            // 
            // SteamXLRibbon
            // 
            this.Name = "SteamXLRibbon";
            this.RibbonType = "Microsoft.Excel.Workbook";
            this.Tabs.Add(this.tab1);
            this.Tabs.Add(this.TabSteamXL);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.SteamXLRibbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.TabSteamXL.ResumeLayout(false);
            this.TabSteamXL.PerformLayout();
            this.GrpSteamXL.ResumeLayout(false);
            this.GrpSteamXL.PerformLayout();
            this.GrpSteamXLHelp.ResumeLayout(false);
            this.GrpSteamXLHelp.PerformLayout();

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton BtnCalculator;

        private Microsoft.Office.Tools.Ribbon.RibbonTab TabSteamXL;
        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup group1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup GrpSteamXL;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton BtnConstants;
        internal Microsoft.Office.Tools.Ribbon.RibbonSeparator separator1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup GrpSteamXLHelp;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton BtnHelp;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton BtnAbout;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton BtnReport;
        internal Microsoft.Office.Tools.Ribbon.RibbonToggleButton BtnBuy;
    }
}
