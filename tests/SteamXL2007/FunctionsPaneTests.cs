/*
 * Drives the Functions pane through a host object that opens the pane, types into text boxes,
 * clicks buttons and reads result rows as text, then checks labels, enabled states, grid columns
 * and computed values. Each test hands its steps to ui.Run and, being in the "Excel host"
 * collection, shares the injected UiThread fixture and runs one at a time with the other tests of
 * that collection. Pane state carries over between steps within a test: a box typed once keeps its
 * text for later computes, so each step retypes only what it changes. Numeric rows are parsed with
 * Number and compared with Near against IF97 check values.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SteamXL.Tests
{
    /// <summary>
    /// X7-X9, X12, X13: the SteamXL Functions pane's controls, driven as the user drives them.
    /// The paths that end in a message box (out-of-range or empty inputs, Select Unit's left
    /// click) are left out, as a modal box would block the test.
    /// </summary>
    [Collection("Excel host")]
    public class FunctionsPaneTests
    {
        /// <summary>
        /// Exact text, leading space included, that each of the 34 result rows must hold after a
        /// compute in an input function other than pressure and temperature.
        /// </summary>
        const string Demo = " Not Available in Demo";

        readonly UiThread ui;

        public FunctionsPaneTests(UiThread ui)
        {
            this.ui = ui;
        }

        /// <summary>
        /// Parses with the thread's current culture, so inside the block that switches to de-DE a
        /// comma is read as the decimal separator; a non-numeric cell throws FormatException and
        /// fails the test.
        /// </summary>
        internal static double Number(string text)
        {
            return double.Parse(text, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Lets a test compare a result cell's text directly by parsing it through Number first.
        /// </summary>
        internal static void Near(double expected, string actual)
        {
            Near(expected, Number(actual));
        }

        /// <summary>
        /// Within the 9 significant digits of IF97's check values.
        /// </summary>
        internal static void Near(double expected, double actual)
        {
            // The tolerance is relative: for expected 300 the allowed gap is 1e-8 × 300 = 3e-6, so
            // 300.000002 passes and 300.00001 fails, while an expected 0 allows no gap at all. "R"
            // formatting prints every digit of both values on failure.
            Assert.True(Math.Abs(actual - expected) <= 1e-8 * Math.Abs(expected),
                "expected " + expected.ToString("R") + ", got " + actual.ToString("R"));
        }

        /// <summary>
        /// Setting SelectedIndex in code raises the combo's change event at once, so each assertion
        /// sees what the handler did for indices 0, 3, 10, 13 and then 0 again.
        /// </summary>
        [Fact]
        public void InputFunctionSetsLabelsInputsMethodsAndColumns()
        {
            ui.Run(excel =>
            {
                excel.OpenPane();
                ComboBox function = excel.PaneControl<ComboBox>("CBInputFunction");
                DataGridView grid = excel.PaneControl<DataGridView>("DataGridResult");
                // Fourteen input functions, starting at index 0 with pressure and temperature,
                // where column 4 is hidden.
                Assert.Equal(14, function.Items.Count);
                Assert.Equal(0, function.SelectedIndex);
                Assert.Equal("Pressure, P [MPa]", excel.PaneControl<Label>("LBLProperty1").Text);
                Assert.Equal("Temperature, T [K]", excel.PaneControl<Label>("LBLProperty2").Text);
                Assert.False(grid.Columns[4].Visible);

                // Index 3 pairs pressure with internal energy; Backward is disabled here and
                // Iterative is checked.
                function.SelectedIndex = 3;
                Assert.Equal("Internal Energy, u [KJ/kg]", excel.PaneControl<Label>("LBLProperty2").Text);
                Assert.False(excel.PaneControl<RadioButton>("RBBackward").Enabled);
                Assert.True(excel.PaneControl<RadioButton>("RBIterative").Checked);

                // Index 10 takes a single saturation pressure, so the second box and the method
                // group are disabled, and the grid switches to the liquid layout with columns 4 to
                // 6 shown and column 7 still hidden.
                function.SelectedIndex = 10;
                Assert.Equal("Saturation Pressure, Ps [MPa]", excel.PaneControl<Label>("LBLProperty1").Text);
                Assert.False(excel.PaneControl<TextBox>("TBProperty2").Enabled);
                Assert.False(excel.PaneControl<GroupBox>("GBMethod").Enabled);
                Assert.Equal("liquid", grid.Columns[1].HeaderText);
                Assert.True(grid.Columns[4].Visible);
                Assert.True(grid.Columns[5].Visible);
                Assert.True(grid.Columns[6].Visible);
                Assert.False(grid.Columns[7].Visible);

                // Index 13 needs a second input again, the quality, which re-enables the second
                // box and brings in column 7.
                function.SelectedIndex = 13;
                Assert.Equal("Saturation Temperature, Ts [K]", excel.PaneControl<Label>("LBLProperty1").Text);
                Assert.Equal("Quality, X", excel.PaneControl<Label>("LBLProperty2").Text);
                Assert.True(excel.PaneControl<TextBox>("TBProperty2").Enabled);
                Assert.True(grid.Columns[7].Visible);
                Assert.Equal("Final Condition", grid.Columns[7].HeaderText);

                // Going back to index 0 must undo the saturation layout: the header of column 1
                // reverts and columns 4 through 9 are all hidden again.
                function.SelectedIndex = 0;
                Assert.Equal("Results", grid.Columns[1].HeaderText);
                for (int c = 4; c <= 9; c++)
                    Assert.False(grid.Columns[c].Visible);
            });
        }

        /// <summary>
        /// Two computes in pressure-temperature mode; the second retypes only the pressure, so the
        /// 300 K from the first still applies.
        /// </summary>
        [Fact]
        public void ComputeAtPressureAndTemperatureFillsRegionAndResults()
        {
            ui.Run(excel =>
            {
                excel.OpenPane();
                excel.Type("TBProperty1", "3");
                excel.Type("TBProperty2", "300");
                excel.Click("BtnCompute");

                // IF97 check values at 3 MPa, 300 K (region 1).
                Assert.Equal("1", excel.PaneControl<Label>("LBLRegion").Text);
                Assert.Equal("Sub-Cooled Liquid", excel.PaneControl<Label>("LBLRegionName").Text);
                // A compute fills 34 rows and moves the tab control to its second page.
                Assert.Equal(34, excel.PaneControl<DataGridView>("DataGridResult").Rows.Count);
                Assert.Equal(1, excel.PaneControl<TabControl>("TabSteamXL").SelectedIndex);
                // Row 0 holds the region number and rows 1 and 2 echo the inputs; rows without a
                // check value here are only tested for being non-empty below.
                Assert.Equal("1", excel.Result(0));
                Near(3, excel.Result(1));
                Near(300, excel.Result(2));
                Near(0.100215168e-2, excel.Result(3));
                Near(0.115331273e3, excel.Result(5));
                Near(0.392294792, excel.Result(6));
                Near(0.112324818e3, excel.Result(7));
                Near(0.417301218e1, excel.Result(8));
                Near(0.150773921e4, excel.Result(10));
                for (int row = 0; row < 34; row++)
                    Assert.False(string.IsNullOrEmpty(excel.Result(row)), "row " + row);

                // 0.0035 MPa, 300 K (region 2).
                excel.Type("TBProperty1", "0.0035");
                excel.Click("BtnCompute");
                Assert.Equal("2", excel.PaneControl<Label>("LBLRegion").Text);
                Assert.Equal("Superheated Steam", excel.PaneControl<Label>("LBLRegionName").Text);
                Near(0.394913866e2, excel.Result(3));
                Near(0.254991145e4, excel.Result(5));
                Near(0.852238967e1, excel.Result(6));
            });
        }

        /// <summary>
        /// Input functions other than pressure-temperature compute only the demo placeholder:
        /// "#Demo" in both region labels and the Demo text in each row.
        /// </summary>
        [Fact]
        public void ComputeInTheOtherModesShowsTheDemoRows()
        {
            ui.Run(excel =>
            {
                excel.OpenPane();
                excel.PaneControl<ComboBox>("CBInputFunction").SelectedIndex = 1;
                excel.Type("TBProperty1", "3");
                excel.Type("TBProperty2", "115");
                excel.Click("BtnCompute");
                Assert.Equal("#Demo", excel.PaneControl<Label>("LBLRegion").Text);
                Assert.Equal("#Demo", excel.PaneControl<Label>("LBLRegionName").Text);
                for (int row = 0; row < 34; row++)
                    Assert.Equal(Demo, excel.Result(row));

                // Only the first box is retyped for index 11, so the second still holds 115 from
                // the step before.
                excel.PaneControl<ComboBox>("CBInputFunction").SelectedIndex = 11;
                excel.Type("TBProperty1", "400");
                excel.Click("BtnCompute");
                for (int row = 0; row < 34; row++)
                    Assert.Equal(Demo, excel.Result(row));
            });
        }

        [Fact]
        public void WavelengthDigitsMethodAndMaxwellOptionsBehaveAsTheirHandlersSay()
        {
            ui.Run(excel =>
            {
                excel.OpenPane();
                ComboBox wavelength = excel.PaneControl<ComboBox>("CBLightLamda");
                TextBox lamda = excel.PaneControl<TextBox>("TBLightLamda");
                // Box texts expected for combo indices 0 to 3, compared exactly, including the
                // trailing spaces on two of them; each preset also locks the box.
                string[] presets = { "0.2265", "0.40466 ", "0.5893", "0.70652 " };
                for (int i = 0; i < presets.Length; i++)
                {
                    wavelength.SelectedIndex = i;
                    Assert.Equal(presets[i], lamda.Text);
                    Assert.False(lamda.Enabled);
                }
                // Index 4 clears the box and unlocks it for a typed wavelength.
                wavelength.SelectedIndex = 4;
                Assert.Equal(string.Empty, lamda.Text);
                Assert.True(lamda.Enabled);

                // The wavelength reaches the refractive index (row 33); digits round the results.
                excel.Type("TBProperty1", "3");
                excel.Type("TBProperty2", "300");
                excel.Type("TBLightLamda", "0.5893");
                excel.Click("BtnCompute");
                // Row 33 is kept as text at 0.5893, then must differ, and be larger, at 0.2265.
                string n5893 = excel.Result(33);
                excel.Type("TBLightLamda", "0.2265");
                excel.Click("BtnCompute");
                Assert.NotEqual(n5893, excel.Result(33));
                Assert.True(Number(excel.Result(33)) > Number(n5893));
                // Under a locale with a decimal comma, the dot of a preset or a typed value is
                // still the decimal point, and the formula keeps it.
                double n = new SteamLib.PropertyCalculator().PropertyCalc(0.0035, 300, 2, "n", 0, 0, 0.5893);
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    // Index 2 brings back the 0.5893 preset through the combo rather than by
                    // typing; the second box still holds 300.
                    wavelength.SelectedIndex = 2;
                    excel.Type("TBProperty1", "0.0035");
                    excel.Click("BtnCompute");
                    // Compared to nine decimal places.
                    Assert.Equal(n, Number(excel.Result(33)), 9);
                    Near(0.254991145e4, excel.Result(5));
                    excel.ClickResultCell(2, 5);
                    excel.ChooseCell("F5");
                    // Even under de-DE, the formula written into the sheet keeps a dot in 0.0035
                    // and 0.5893 and commas only as argument separators.
                    Assert.Equal("=STEAMPT(0.0035,300,0,1,\"h\",0.5893)", excel.Formula("F5"));
                }
                finally
                {
                    // Restored in finally so a failed assertion cannot leave later steps or other
                    // tests running under de-DE.
                    Thread.CurrentThread.CurrentCulture = culture;
                }
                excel.Type("TBProperty1", "3");
                // Three digits round the region 1 enthalpy at 3 MPa, 300 K, 115.331273 in the
                // check values, to 115.331, which must match exactly once parsed.
                excel.PaneControl<NumericUpDown>("NumericNoOfDigits").Value = 3;
                excel.Click("BtnCompute");
                Assert.Equal(115.331, Number(excel.Result(5)));

                // Iterative is offered only for a point in region 3; Backward is checked either way.
                RadioButton backward = excel.PaneControl<RadioButton>("RBBackward");
                RadioButton iterative = excel.PaneControl<RadioButton>("RBIterative");
                Assert.False(iterative.Enabled);
                Assert.True(backward.Checked);
                // A lone sign, the start of a negative number, is not yet a number to check.
                excel.Type("TBProperty1", "-");
                excel.Type("TBProperty1", "25");
                // 25 MPa at 650 K lands in region 3 and enables Iterative; 300 K disables it
                // again.
                excel.Type("TBProperty2", "650");
                Assert.True(iterative.Enabled);
                Assert.True(backward.Checked);
                excel.Type("TBProperty2", "300");
                Assert.False(iterative.Enabled);

                // Method and Maxwell go into the formula a selector writes.
                excel.Type("TBProperty2", "650");
                iterative.Checked = true;
                excel.PaneControl<NumericUpDown>("NumericNoOfDigits").Value = 15;
                excel.Click("BtnCompute");
                Assert.Equal("3", excel.PaneControl<Label>("LBLRegion").Text);
                excel.ClickResultCell(2, 5);
                excel.ChooseCell("F1");
                // The third STEAMPT argument is 1 with Iterative checked, against 0 in the F5
                // formula written while Backward was checked.
                Assert.Equal("=STEAMPT(25,650,1,1,\"h\",0.5893)", excel.Formula("F1"));

                excel.PaneControl<ComboBox>("CBInputFunction").SelectedIndex = 10;
                GroupBox maxwell = excel.PaneControl<GroupBox>("GBMaxwell");
                // A lone "." is another partial entry that must pass without a message box;
                // Maxwell stays disabled at 10 MPa and is enabled at 20 MPa.
                excel.Type("TBProperty1", ".");
                excel.Type("TBProperty1", "10");
                Assert.False(maxwell.Enabled);
                excel.Type("TBProperty1", "20");
                Assert.True(maxwell.Enabled);
                // The Maxwell and No Maxwell boxes act as a pair: checking one clears the other.
                excel.PaneControl<CheckBox>("CBMaxwell").Checked = true;
                Assert.False(excel.PaneControl<CheckBox>("CBNoMaxwell").Checked);
                excel.Click("BtnCompute");
                excel.ClickResultCell(5, 5);
                excel.ChooseCell("F2");
                // The pattern accepts 0 or 1 as the second argument; the third is 0 while Maxwell
                // is checked and 1 once No Maxwell is, as the F3 check shows.
                Assert.Matches("^=STEAMP\\(20,[01],0,\"hliq\",0.5893\\)$", excel.Formula("F2"));
                excel.PaneControl<CheckBox>("CBNoMaxwell").Checked = true;
                Assert.False(excel.PaneControl<CheckBox>("CBMaxwell").Checked);
                // No new compute runs: the formula written for the same cell picks up the changed
                // option by itself.
                excel.ClickResultCell(5, 5);
                excel.ChooseCell("F3");
                Assert.Matches("^=STEAMP\\(20,[01],1,\"hliq\",0.5893\\)$", excel.Formula("F3"));
            });
        }

        /// <summary>
        /// PerformClick on each menu item must check it and uncheck the other, in both directions.
        /// </summary>
        [Fact]
        public void SelectUnitMenuMovesTheCheckMark()
        {
            ui.Run(excel =>
            {
                excel.OpenPane();
                ContextMenuStrip menu = excel.PaneControl<Button>("SelUnit").ContextMenuStrip;
                ToolStripMenuItem si = (ToolStripMenuItem)menu.Items["SIUnit"];
                ToolStripMenuItem english = (ToolStripMenuItem)menu.Items["EngUnit"];
                english.PerformClick();
                Assert.True(english.Checked);
                Assert.False(si.Checked);
                si.PerformClick();
                Assert.True(si.Checked);
                Assert.False(english.Checked);
            });
        }
    }
}
