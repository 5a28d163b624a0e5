using System.Linq;
using System.Windows.Forms;
using SteamXL2007;
using SteamXL2007.UI;
using Xunit;

namespace SteamXL.Tests
{
    /// <summary>
    /// X4-X6: the dialogs the ribbon opens with ShowDialog. Here each is shown modeless (a modal
    /// dialog would block the test) and its button gives the result the ribbon checks.
    /// </summary>
    [Collection("Excel host")]
    public class DialogTests
    {
        readonly UiThread ui;

        public DialogTests(UiThread ui)
        {
            this.ui = ui;
        }

        static void ShowAndPress(Form dialog, string title, string button, DialogResult result)
        {
            using (dialog)
            {
                dialog.Show();
                Assert.Equal(title, dialog.Text);
                Assert.Contains(dialog.Controls.OfType<Label>(), l => l.Text.Length > 40);
                Button b = dialog.Controls.OfType<Button>().Single(c => c.Name == button);
                b.PerformClick();
                Assert.Equal(result, dialog.DialogResult);
                dialog.Close();
            }
        }

        [Fact]
        public void AboutOkGivesOk()
        {
            ui.Run(excel => ShowAndPress(new FrmAbout(), "About SteamXL", "BtnOK", DialogResult.OK));
        }

        [Fact]
        public void AboutClosedFromItsTitleBarClearsTheRibbonToggle()
        {
            ui.Run(excel =>
            {
                ExcelHost.RibbonButton about = excel.RibbonButton("BtnAbout");
                // Runs in the modal dialog's own message loop, as its title bar's close button.
                excel.Window.BeginInvoke(new System.Action(() => Application.OpenForms.OfType<FrmAbout>().Single().Close()));
                about.PerformClick();
                Assert.False(about.Checked);
            });
        }

        [Fact]
        public void ReportBugCloseGivesCancel()
        {
            ui.Run(excel => ShowAndPress(new ReportBug(), "Report a Bug", "BtnClose", DialogResult.Cancel));
        }

        [Fact]
        public void BuyCloseGivesCancel()
        {
            ui.Run(excel => ShowAndPress(new FrmBuy(), "Buy SteamXL", "BtnClose", DialogResult.Cancel));
        }
    }
}
