/*
 * Starts the add-in in the test host and checks the ribbon tab, the button captions and the
 * buttons' enabled states. It also checks that both task panes exist with the expected titles and
 * controls but start hidden.
 */
using System.Linq;
using System.Windows.Forms;
using SteamXL2007;
using Xunit;

namespace SteamXL.Tests
{
    /// <summary>
    /// X1: the host starts the add-in as Excel does.
    /// </summary>
    [Collection("Excel host")]
    public class AddInStartTests
    {
        /// <summary>
        /// Injected by the "Excel host" collection, whose fixture is the shared UiThread.
        /// </summary>
        readonly UiThread ui;

        public AddInStartTests(UiThread ui)
        {
            this.ui = ui;
        }

        [Fact]
        public void StartShowsTheRibbonTabAndMakesBothPanesHidden()
        {
            // Each Run call builds a fresh ExcelSession on the UI thread and disposes it
            // afterwards, so these checks see the state right after start-up.
            ui.Run(excel =>
            {
                // Single fails unless exactly one TabPage named TabSteamXL exists anywhere in the
                // window's control tree.
                TabPage tab = excel.Window.Controls.Find("TabSteamXL", true).OfType<TabPage>().Single();
                Assert.Equal("Brightwater Engineering", tab.Text);
                Assert.Equal("SteamXL Functions", excel.RibbonButton("BtnCalculator").Text);
                Assert.Equal("Reference Constants", excel.RibbonButton("BtnConstants").Text);
                Assert.False(excel.RibbonButton("BtnHelp").Enabled);
                Assert.True(excel.RibbonButton("BtnAbout").Enabled);
                Assert.True(excel.RibbonButton("BtnReport").Enabled);
                Assert.True(excel.RibbonButton("BtnBuy").Enabled);

                Assert.Equal("SteamXL Functions", excel.AddIn.TaskPane.Title);
                Assert.IsType<SteamXLUI>(excel.AddIn.TaskPane.Control);
                // The pane and its hosted control have separate Visible flags, and the test
                // requires both to be false.
                Assert.False(excel.AddIn.TaskPane.Visible);
                Assert.False(excel.AddIn.TaskPane.Control.Visible);
                Assert.Equal("Reference Constants", excel.AddIn.TaskPaneConstants.Title);
                Assert.IsType<SteamXL2007.UI.ReferenceConstants>(excel.AddIn.TaskPaneConstants.Control);
                Assert.False(excel.AddIn.TaskPaneConstants.Visible);
                Assert.False(excel.AddIn.TaskPaneConstants.Control.Visible);
            });
        }
    }
}
