using System;
using Microsoft.Office.Tools;

namespace SteamXL2007
{
    public partial class ThisAddIn
    {
        private CustomTaskPane taskPane;
        private CustomTaskPane taskPaneConstants;

        /// <summary>
        /// The "SteamXL Functions" pane; the ribbon's toggle shows and hides it.
        /// </summary>
        public CustomTaskPane TaskPane { get { return taskPane; } }

        /// <summary>
        /// The "Reference Constants" pane.
        /// </summary>
        public CustomTaskPane TaskPaneConstants { get { return taskPaneConstants; } }

        /// <summary>
        /// Both panes start hidden, matching the unchecked toggles.
        /// </summary>
        private void ThisAddIn_Startup(object sender, EventArgs e)
        {
            taskPane = this.CustomTaskPanes.Add(new SteamXLUI(), "SteamXL Functions");
            taskPane.Visible = false;
            taskPaneConstants = this.CustomTaskPanes.Add(new UI.ReferenceConstants(), "Reference Constants");
            taskPaneConstants.Visible = false;
        }
    }
}
