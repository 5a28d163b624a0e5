/*
 * Drives the ribbon's two toggle buttons through the host and checks that each toggle's checked
 * state follows the visibility of its task pane, also when the pane is shut with its own Close
 * button rather than the toggle. The constants test reads the pane's grid into a name-to-value map
 * and compares it with the library's IAPWSIF97 members and with literal values. Both tests share
 * the "Excel host" collection fixture and run their steps through ui.Run.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SteamXL.Tests
{
    /// <summary>
    /// X2, X3: the ribbon toggles show and hide the task panes; closing a pane clears its toggle.
    /// </summary>
    [Collection("Excel host")]
    public class RibbonTests
    {
        readonly UiThread ui;

        public RibbonTests(UiThread ui)
        {
            this.ui = ui;
        }

        /// <summary>
        /// Four clicks: on, off, on and then shut with Close, and on again, which shows the toggle
        /// is back in step after a close.
        /// </summary>
        [Fact]
        public void FunctionsToggleShowsAndHidesThePaneAndClosingItClearsTheToggle()
        {
            ui.Run(excel =>
            {
                ExcelHost.RibbonButton toggle = excel.RibbonButton("BtnCalculator");
                toggle.PerformClick();
                Assert.True(toggle.Checked);
                Assert.True(excel.AddIn.TaskPane.Visible);
                // The Functions pane opens 400 wide.
                Assert.Equal(400, excel.AddIn.TaskPane.Width);
                Assert.True(excel.Pane.Visible);

                toggle.PerformClick();
                Assert.False(toggle.Checked);
                Assert.False(excel.AddIn.TaskPane.Visible);
                Assert.False(excel.Pane.Visible);

                toggle.PerformClick();
                Assert.True(excel.Pane.Visible);
                // Close is found under the pane's parent control, not in the pane itself; clicking
                // it must hide the pane and clear the toggle as well.
                excel.Find<Button>(excel.Pane.Parent, "Close").PerformClick();
                Assert.False(excel.AddIn.TaskPane.Visible);
                Assert.False(excel.Pane.Visible);
                Assert.False(toggle.Checked);

                toggle.PerformClick();
                Assert.True(toggle.Checked);
                Assert.True(excel.AddIn.TaskPane.Visible);
            });
        }

        [Fact]
        public void ConstantsToggleShowsThePaneWithTheLibrarysConstants()
        {
            ui.Run(excel =>
            {
                ExcelHost.RibbonButton toggle = excel.RibbonButton("BtnConstants");
                toggle.PerformClick();
                Assert.True(toggle.Checked);
                Assert.True(excel.AddIn.TaskPaneConstants.Visible);
                // The Constants pane opens 310 wide.
                Assert.Equal(310, excel.AddIn.TaskPaneConstants.Width);
                Control pane = excel.AddIn.TaskPaneConstants.Control;
                Assert.True(pane.Visible);

                DataGridView grid = excel.Find<DataGridView>(pane, "GridConstants");
                // Column 1 holds the name and column 2 the value as a double; ToDictionary throws
                // on a repeated name, so duplicate rows fail the test.
                var constants = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[1].Value, r => (double)r.Cells[2].Value);
                SteamLib.IAPWSIF97 iapws = new SteamLib.IAPWSIF97();
                // R, Pc and ρc are checked against both the library and a literal, so a change on
                // either side fails; Tc only against a literal, the rest only against static
                // members.
                Assert.Equal(iapws.R, constants["R"]);
                Assert.Equal(0.461526, constants["R"]);
                Assert.Equal(647.096, constants["Tc"]);
                Assert.Equal(iapws.Pc, constants["Pc"]);
                Assert.Equal(22.064, constants["Pc"]);
                Assert.Equal(iapws.Rhoc, constants["ρc"]);
                Assert.Equal(322.0, constants["ρc"]);
                Assert.Equal(SteamLib.IAPWSIF97.M, constants["M"]);
                Assert.Equal(SteamLib.IAPWSIF97.k, constants["k"]);
                Assert.Equal(SteamLib.IAPWSIF97.NA, constants["NA"]);
                Assert.Equal(SteamLib.IAPWSIF97.Alpha, constants["α"]);
                Assert.Equal(SteamLib.IAPWSIF97.Epsilon0, constants["ε0"]);
                Assert.Equal(SteamLib.IAPWSIF97.mu, constants["μ"]);
                Assert.Equal(SteamLib.IAPWSIF97.LamUV, constants["λUV"]);
                Assert.Equal(SteamLib.IAPWSIF97.LamIR, constants["λIR"]);

                toggle.PerformClick();
                Assert.False(excel.AddIn.TaskPaneConstants.Visible);
                Assert.False(pane.Visible);

                toggle.PerformClick();
                // Reopens the pane and then shuts it with Close; the toggle must end up unchecked.
                excel.Find<Button>(pane.Parent, "Close").PerformClick();
                Assert.False(excel.AddIn.TaskPaneConstants.Visible);
                Assert.False(toggle.Checked);
            });
        }
    }
}
