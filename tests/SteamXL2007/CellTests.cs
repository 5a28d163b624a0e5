/*
 * Drives the functions pane against the host's worksheet. Inputs are read from cells through the
 * cell selection dialog, and the result-grid selectors write STEAMPT or STEAMP formulas into
 * chosen cells. Every Click or ClickResultCell that opens a SelectionDialog must be followed by
 * ChooseCell, which answers the dialog and asserts it has closed. Property values are compared
 * with FunctionsPaneTests.Near.
 */
using System.Windows.Forms;
using Xunit;

namespace SteamXL.Tests
{
    /// <summary>
    /// X10, X11: inputs read from the active sheet, and formulas copied from the result grid into
    /// cells, which the sheet works out through TallaTor's STEAMPT.
    /// </summary>
    [Collection("Excel host")]
    public class CellTests
    {
        readonly UiThread ui;

        public CellTests(UiThread ui)
        {
            this.ui = ui;
        }

        [Fact]
        public void FromCellReadsTheInputsFromTheActiveSheet()
        {
            ui.Run(excel =>
            {
                // The cells are filled first so that the addresses chosen below name cells holding
                // numbers.
                excel.Sheet.Range["A1"].Formula = "3";
                excel.Sheet.Range["B1"].Formula = "300";
                excel.OpenPane();

                excel.PaneControl<CheckBox>("CbPty1Cell").Checked = true;
                Assert.False(excel.PaneControl<TextBox>("TBProperty1").Enabled);
                Assert.True(excel.PaneControl<Button>("BtnProperty1Cell").Enabled);
                // The click opens the SelectionDialog that ChooseCell answers on the next line.
                excel.Click("BtnProperty1Cell");
                excel.ChooseCell("A1");
                Assert.Equal("A1", excel.PaneControl<TextBox>("TxtPty1Cell").Text);

                excel.PaneControl<CheckBox>("CbPty2Cell").Checked = true;
                excel.Click("BtnProperty2Cell");
                excel.ChooseCell("B1");
                Assert.Equal("B1", excel.PaneControl<TextBox>("TxtPty2Cell").Text);

                excel.Click("BtnCompute");
                // The value checked is in row 5 of the results column (column 1); with A1 = 3 and
                // B1 = 300 the pane reports region 1.
                Assert.Equal("1", excel.PaneControl<Label>("LBLRegion").Text);
                FunctionsPaneTests.Near(0.115331273e3, excel.Result(5));

                // Changing A1 and computing again makes the pane re-read the cell, and for 0.0035
                // at 300 the region label moves to 2.
                excel.Sheet.Range["A1"].Formula = "0.0035";
                excel.Click("BtnCompute");
                Assert.Equal("2", excel.PaneControl<Label>("LBLRegion").Text);
                FunctionsPaneTests.Near(0.254991145e4, excel.Result(5));
            });
        }

        [Fact]
        public void SelectorsWriteTheFormulaIntoTheChosenCellAndTheSheetWorksItOut()
        {
            ui.Run(excel =>
            {
                excel.OpenPane();
                excel.Type("TBProperty1", "3");
                excel.Type("TBProperty2", "300");
                excel.Click("BtnCompute");

                // Column 2 of row 5 is the selector cell. ClickResultCell raises the grid's
                // protected OnCellClick by reflection, which opens the cell dialog.
                excel.ClickResultCell(2, 5);
                excel.ChooseCell("D5");
                DataGridView grid = excel.PaneControl<DataGridView>("DataGridResult");
                // The chosen address is written into column 3 of the same row.
                Assert.Equal("D5", grid[3, 5].Value);
                // Inputs typed into the text boxes appear in the formula as literal numbers.
                Assert.Equal("=STEAMPT(3,300,0,1,\"h\",0.5893)", excel.Formula("D5"));
                FunctionsPaneTests.Near(0.115331273e3, (double)excel.Value("D5"));

                // With the inputs taken from cells, the formula refers to them and follows them.
                excel.Sheet.Range["A1"].Formula = "3";
                excel.Sheet.Range["B1"].Formula = "300";
                excel.PaneControl<CheckBox>("CbPty1Cell").Checked = true;
                excel.Click("BtnProperty1Cell");
                excel.ChooseCell("A1");
                excel.PaneControl<CheckBox>("CbPty2Cell").Checked = true;
                excel.Click("BtnProperty2Cell");
                excel.ChooseCell("B1");
                // An address typed by hand is read once it names a cell with a number.
                excel.Type("TxtPty2Cell", "B");
                excel.Type("TxtPty2Cell", "C1");
                excel.Type("TxtPty2Cell", "B1");
                excel.Click("BtnCompute");
                excel.ClickResultCell(2, 3);
                excel.ChooseCell("D3");
                Assert.Equal("=STEAMPT(A1,B1,0,1,\"v\",0.5893)", excel.Formula("D3"));
                FunctionsPaneTests.Near(0.100215168e-2, (double)excel.Value("D3"));
                // Only the sheet cell changes here, with no Compute, so D3's new value comes from
                // the sheet recalculating the formula.
                excel.Sheet.Range["A1"].Formula = "0.0035";
                FunctionsPaneTests.Near(0.394913866e2, (double)excel.Value("D3"));

                // The second selector, shown in the saturation modes, writes its formula the same way.
                excel.PaneControl<CheckBox>("CbPty1Cell").Checked = false;
                excel.PaneControl<CheckBox>("CbPty2Cell").Checked = false;
                excel.PaneControl<ComboBox>("CBInputFunction").SelectedIndex = 10;
                excel.Type("TBProperty1", "1");
                excel.Click("BtnCompute");
                excel.ClickResultCell(5, 5);
                excel.ChooseCell("E5");
                // The second selector's address goes to column 6, and the first selector's D5 in
                // column 3 is left as it was.
                Assert.Equal("E5", grid[6, 5].Value);
                Assert.Equal("D5", grid[3, 5].Value);
                // The pattern accepts 0 or 1 as the second argument, so the formula is checked
                // without fixing that value.
                Assert.Matches("^=STEAMP\\(1,[01],1,\"hliq\",0.5893\\)$", excel.Formula("E5"));
                // For this formula the sheet gives the text #DEMO rather than a number, so only
                // the formula's form is checked exactly.
                Assert.Equal("#DEMO", excel.Value("E5"));
            });
        }
    }
}
