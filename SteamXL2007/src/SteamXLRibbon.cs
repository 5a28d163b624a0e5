/*
 * Handles the ribbon's button clicks: two toggle buttons show and hide the add-in's two task
 * panes, and the other buttons open modal dialogs. Each pane's button is kept in step with its
 * pane through a VisibleChanged handler, which is attached while the button has the pane shown and
 * detached when it is hidden. As a result, closing a pane by other means also unchecks its button.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace SteamXL2007
{
    public partial class SteamXLRibbon
    {

        private void SteamXLRibbon_Load(object sender, RibbonUIEventArgs e)
        {
        }

        /// <summary>
        /// When Click fires, Checked already holds the new toggle state. Checking shows the pane at
        /// 400 wide and attaches the watcher, and unchecking hides it and detaches the watcher.
        /// </summary>
        private void BtnCalculator_Click(object sender, RibbonControlEventArgs e)
        {
            if (BtnCalculator.Checked)
            {
                Globals.ThisAddIn.TaskPane.Visible = true;
                Globals.ThisAddIn.TaskPane.Width = 400;
                // The handler is attached after the pane is shown, so the handler sees only later
                // visibility changes.
                Globals.ThisAddIn.TaskPane.VisibleChanged +=
                    new EventHandler(TaskPane_VisibleChanged);
            }
            else
            {

                Globals.ThisAddIn.TaskPane.Visible = false;
                // Removing with a new delegate works because delegates to the same method on the
                // same instance compare equal.
                Globals.ThisAddIn.TaskPane.VisibleChanged -=
                    new EventHandler(TaskPane_VisibleChanged);
            }

        }

        void TaskPane_VisibleChanged(object sender, EventArgs e)
        {
            // Reacts only to hiding, such as the pane being closed outside the ribbon. It unchecks
            // the button and detaches itself so the next click starts fresh.
            if (!Globals.ThisAddIn.TaskPane.Visible)
            {
                BtnCalculator.Checked = false;
                Globals.ThisAddIn.TaskPane.VisibleChanged -=
                    new EventHandler(TaskPane_VisibleChanged);
            }
        }

        /// <summary>
        /// Follows the same pattern as BtnCalculator_Click for the constants pane, at 310 wide.
        /// </summary>
        private void BtnConstants_Click(object sender, RibbonControlEventArgs e)
        {
            if (BtnConstants.Checked)
            {
                Globals.ThisAddIn.TaskPaneConstants.Visible = true;
                Globals.ThisAddIn.TaskPaneConstants.Width = 310;
                Globals.ThisAddIn.TaskPaneConstants.VisibleChanged +=
                    new EventHandler(TaskPaneConstants_VisibleChanged);
            }
            else
            {

                Globals.ThisAddIn.TaskPaneConstants.Visible = false;
                Globals.ThisAddIn.TaskPaneConstants.VisibleChanged -=
                    new EventHandler(TaskPaneConstants_VisibleChanged);
            }

        }
        void TaskPaneConstants_VisibleChanged(object sender, EventArgs e)
        {
            if (!Globals.ThisAddIn.TaskPaneConstants.Visible)
            {
                BtnConstants.Checked = false;
                Globals.ThisAddIn.TaskPaneConstants.VisibleChanged -=
                    new EventHandler(TaskPaneConstants_VisibleChanged);
            }
        }


        private void BtnAbout_Click(object sender, RibbonControlEventArgs e)
        {
            using (FrmAbout f = new FrmAbout())
            {
                // These are toggle buttons, so Checked is cleared after the dialog to make them act
                // as plain buttons, however the dialog was closed.
                f.ShowDialog();
                BtnAbout.Checked = false;
            }

        }

        private void BtnReport_Click(object sender, RibbonControlEventArgs e)
        {
            using (UI.ReportBug f = new UI.ReportBug())
            {
                // Only a cancelled dialog clears Checked, and any other result leaves the toggle
                // pressed.
                if (f.ShowDialog() == DialogResult.Cancel)
                {

                    BtnReport.Checked = false;
                }
            }


        }

        private void BtnBuy_Click(object sender, RibbonControlEventArgs e)
        {
            using (UI.FrmBuy f = new UI.FrmBuy())
            {
                // As with the report dialog, Checked is cleared only on Cancel.
                if (f.ShowDialog() == DialogResult.Cancel)
                {
                    BtnBuy.Checked = false;
                }
            }
        }
    }
}
