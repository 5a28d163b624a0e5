/*
 * Provides the input and result panel of an Excel add-in that computes water and steam properties.
 * The user picks an input pair, types values or names worksheet cells, and Compute fills a 34-row
 * result grid. Typed values reach the Property1 and Property2 fields only through the Leave
 * handlers, while cell values are read from the active worksheet by GetCellValue when Compute
 * runs. For the pressure-temperature pair BtnCompute_Click asks the shared IAPWSIF97 object for
 * the region, runs a PropertyCalculator, writes its outputs to column 1 and then calls SetFormula,
 * which writes Excel formulas into the cells whose addresses sit in the grid's Cell columns; the
 * other pairs fill the grid with a demo notice. SelColumn and CurrentRow, set when a grid selector
 * is clicked, tell CurrentCell and SetFormula which Cell column and row to use, and several
 * TextChanged handlers re-check the region while the user types.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace SteamXL2007
{
    public partial class SteamXLUI : UserControl
    {

        #region Required
        /// <summary>
        /// Region calculator shared by BtnCompute_Click, IsPTinRegion3 and the saturation range
        /// checks in TBProperty1_TextChanged; IAPWSIF97Calc returns a region number, and 1, 2, 3
        /// and 5 are the values BtnCompute_Click treats as computable.
        /// </summary>
        SteamLib.IAPWSIF97 NewIAPWS97 = new SteamLib.IAPWSIF97();

        double LamdaofLight;

        /// <summary>
        /// Last accepted first input value. TBProperty1_Leave writes it when a number is typed, and
        /// BtnCompute_Click writes it from the worksheet in cell mode. Nothing clears it when the
        /// box or the input function changes, so an older value stays until one of those replaces
        /// it.
        /// </summary>
        double Property1;
        /// <summary>
        /// Second input value, kept under the same rules as Property1 through TBProperty2_Leave and
        /// the cell read in BtnCompute_Click.
        /// </summary>
        double Property2;

        /// <summary>
        /// 0 while Backward Equations is chosen, 1 for Iterative Procedures; copied into
        /// PropertyCalculator by BtnCompute_Click and, as text, by SetFormula.
        /// </summary>
        int Method = 0;
        /// <summary>
        /// Starts at 1, matching CBNoMaxwell being checked in the designer; the two Maxwell check
        /// box handlers move it between 0 and 1.
        /// </summary>
        int Maxwell = 1;
        /// <summary>
        /// Grid row of the last cell click, set in DataGridResult_CellClick and used together with
        /// SelColumn by CurrentCell.
        /// </summary>
        int currentRow;

        public SteamXLUI()
        {
            // Creates and lays out every child control and the grid columns; the grid rows are
            // added later, in SteamXLUI_Load.
            InitializeComponent();
        }

        /// <summary>
        /// Settable from outside as well as by DataGridResult_CellClick; with SelColumn it picks
        /// the grid cell that CurrentCell reads and writes.
        /// </summary>
        public int CurrentRow { get { return currentRow; } set { currentRow = value; } }

        public string CurrentCell
        {
            get
            {
                // The Cell column next to the selector clicked last: 3 (ColCell1) or 6 (ColCell2).
                // Value is null until something is written there, and calling ToString on null
                // throws, so read this only after the cell has been filled.
                return DataGridResult[SelColumn + 1, CurrentRow].Value.ToString();
            }
            set
            {
                // Stores text in that same Cell column. SetFormula later reads that text as an
                // Excel address and writes a formula there, so worksheet.Range must be able to
                // resolve it or SetCellFormula throws.
                DataGridResult[SelColumn + 1, CurrentRow].Value = value;
            }

        }

        /// <summary>
        /// Wraps the first cell-address box, so setting it from outside raises
        /// TxtPty1Cell_TextChanged and, for input function 0 with both addresses filled, re-reads
        /// both cells and re-checks the region.
        /// </summary>
        public string Property1InputRange { get { return TxtPty1Cell.Text; } set { TxtPty1Cell.Text = value; } }
        /// <summary>
        /// Wraps the second cell-address box in the same way, raising TxtPty2Cell_TextChanged when
        /// set.
        /// </summary>
        public string Property2InputRange { get { return TxtPty2Cell.Text; } set { TxtPty2Cell.Text = value; } }


        /// <summary>
        /// Sets Maxwell to 0 on every change of this box, checked or unchecked. Checking it first
        /// unchecks CBNoMaxwell, whose handler sets 1, and then this handler sets 0, so checking
        /// Maxwell Criterion ends with Maxwell = 0. Unchecking it directly also leaves 0, with
        /// neither box checked.
        /// </summary>
        private void CBMaxwell_CheckedChanged(object sender, EventArgs e)
        {
            if (CBMaxwell.CheckState == CheckState.Checked)
                CBNoMaxwell.CheckState = CheckState.Unchecked;
            Maxwell = 0;
        }

        /// <summary>
        /// Mirror of CBMaxwell_CheckedChanged with the value 1: checking this box unchecks
        /// CBMaxwell, whose handler writes 0, and then this handler writes 1. Unchecking it
        /// directly still leaves Maxwell at 1.
        /// </summary>
        private void CBNoMaxwell_CheckedChanged(object sender, EventArgs e)
        {
            if (CBNoMaxwell.CheckState == CheckState.Checked)
                CBMaxwell.CheckState = CheckState.Unchecked;
            Maxwell = 1;
        }

        /// <summary>
        /// Runs the computation for the selected input function. Index 0 is computed. Indexes 1 to
        /// 9, 12 and 13 need both inputs, and indexes 10 and 11 need only the first; those fill
        /// column 1 with a demo notice. A missing input shows an error box and changes nothing
        /// else.
        /// </summary>
        private void BtnCompute_Click(object sender, EventArgs e)
        {
            // This block runs only for index 0. Indexes 10 and 11 are handled by the
            // block further down.
            if (CBInputFunction.SelectedIndex == 0)
            {
                // Each input counts as given when either its typed box or its address box holds
                // text; the values used below are the stored Property1 and Property2, not the box
                // text itself.
                if ((TBProperty1.Text != string.Empty || TxtPty1Cell.Text != string.Empty) && (TBProperty2.Text != string.Empty || TxtPty2Cell.Text != string.Empty))
                {
                    // Always 0 inside this block; passed to PropertyCalculator as the
                    // input-function selector.
                    int index = CBInputFunction.SelectedIndex;
                    // Stays 0 when the wavelength box is empty, as it is after choosing User
                    // Defined and typing nothing.
                    double wavelength=0;
                    if (TBLightLamda.Text != string.Empty)
                    {
                        // The presets at index 1 and 3 carry a trailing space, which double.Parse
                        // accepts because its default style allows white space around the number.
                        // The decimal point is a dot, whatever the locale, as in the presets.
                        wavelength = double.Parse(TBLightLamda.Text, CultureInfo.InvariantCulture);
                    }

                    // Cell mode replaces the stored value with the number in the named cell of the
                    // active sheet; an empty or text cell or an address Excel cannot resolve makes
                    // GetCellValue throw out of this handler.
                    if (CbPty1Cell.Checked)
                    {
                        Property1 = GetCellValue(TxtPty1Cell.Text);
                    }
                    if (CbPty2Cell.Checked)
                    {
                        Property2 = GetCellValue(TxtPty2Cell.Text);
                    }

                    // A new calculator on each click, filled through its instance fields, which
                    // are set before CallPropertyCalc runs below; these are separate from the
                    // static PropertyCalculator fields that SetFormula fills.
                    SteamLib.PropertyCalculator NewPropertyCalc = new SteamLib.PropertyCalculator();
                    NewPropertyCalc.Property1 = Property1;
                    NewPropertyCalc.Property2 = Property2;
                    NewPropertyCalc.index = index;
                    NewPropertyCalc.Method = Method;
                    NewPropertyCalc.Maxwell = Maxwell;
                    // The wavelength parsed from TBLightLamda goes to this computation, while
                    // SetFormula sends a fixed wavelength text.
                    NewPropertyCalc.lightlamda = wavelength;


                    // NumericNoOfDigits runs from the default minimum 0 to the designer maximum
                    // 15, so the Int16 conversion always fits.
                    NewPropertyCalc.Digits = System.Convert.ToInt16(NumericNoOfDigits.Value);

                    if (index == 0)
                    {
                        // Region of the stored pair, read as pressure then temperature; in cell
                        // mode these are the values just read from the sheet.
                        int region = NewIAPWS97.IAPWSIF97Calc(Property1, Property2);
                        // Regions 1, 2, 3 and 5 go on to computation; any other number, region 4
                        // included, takes the default branch.
                        switch (region)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 5:
                                // The labels show the number returned by IAPWSIF97Calc, while row
                                // 0 of the grid shows the calculator's own region field.
                                LBLRegion.Text = region.ToString();
                                LBLRegionName.Text = RegionNamegen(region);
                                // Must run before the rows below are filled, since they copy its
                                // result fields.
                                NewPropertyCalc.CallPropertyCalc();

                                {
                                    if (index == 0)
                                    {
                                        // Column 1 is ColResult. Row n holds the property labelled
                                        // in row n of column 0 by DataGridInit, so the order of
                                        // these writes must match that list.
                                        DataGridResult.Rows[0].Cells[1].Value = NewPropertyCalc.region.ToString();
                                        DataGridResult.Rows[1].Cells[1].Value = NewPropertyCalc.P.ToString();
                                        DataGridResult.Rows[2].Cells[1].Value = NewPropertyCalc.T.ToString();
                                        DataGridResult.Rows[3].Cells[1].Value = NewPropertyCalc.v.ToString();
                                        DataGridResult.Rows[4].Cells[1].Value = NewPropertyCalc.Rho.ToString();
                                        DataGridResult.Rows[5].Cells[1].Value = NewPropertyCalc.h.ToString();
                                        DataGridResult.Rows[6].Cells[1].Value = NewPropertyCalc.s.ToString();
                                        DataGridResult.Rows[7].Cells[1].Value = NewPropertyCalc.u.ToString();
                                        DataGridResult.Rows[8].Cells[1].Value = NewPropertyCalc.Cp.ToString();
                                        DataGridResult.Rows[9].Cells[1].Value = NewPropertyCalc.Cv.ToString();
                                        DataGridResult.Rows[10].Cells[1].Value = NewPropertyCalc.w.ToString();
                                        DataGridResult.Rows[11].Cells[1].Value = NewPropertyCalc.g.ToString();
                                        DataGridResult.Rows[12].Cells[1].Value = NewPropertyCalc.f.ToString();
                                        DataGridResult.Rows[13].Cells[1].Value = NewPropertyCalc.Z.ToString();
                                        DataGridResult.Rows[14].Cells[1].Value = NewPropertyCalc.kapa.ToString();
                                        DataGridResult.Rows[15].Cells[1].Value = NewPropertyCalc.alphap.ToString();
                                        DataGridResult.Rows[16].Cells[1].Value = NewPropertyCalc.alphav.ToString();
                                        DataGridResult.Rows[17].Cells[1].Value = NewPropertyCalc.betap.ToString();
                                        DataGridResult.Rows[18].Cells[1].Value = NewPropertyCalc.deltaT.ToString();
                                        DataGridResult.Rows[19].Cells[1].Value = NewPropertyCalc.kT.ToString();
                                        DataGridResult.Rows[20].Cells[1].Value = NewPropertyCalc.dv_dT_P.ToString();
                                        DataGridResult.Rows[21].Cells[1].Value = NewPropertyCalc.dv_dP_T.ToString();
                                        DataGridResult.Rows[22].Cells[1].Value = NewPropertyCalc.dP_dT_v.ToString();
                                        DataGridResult.Rows[23].Cells[1].Value = NewPropertyCalc.dP_dv_T.ToString();
                                        DataGridResult.Rows[24].Cells[1].Value = NewPropertyCalc.JTC.ToString();
                                        DataGridResult.Rows[25].Cells[1].Value = NewPropertyCalc.DynamicVis.ToString();
                                        DataGridResult.Rows[26].Cells[1].Value = NewPropertyCalc.KinVis.ToString();
                                        // A thermal conductivity of -1 from the calculator is
                                        // shown as #RANGE instead of a number.
                                        if (NewPropertyCalc.ThermCond == -1)
                                        {
                                            DataGridResult.Rows[27].Cells[1].Value = "#RANGE";
                                        }
                                        else
                                        {
                                            DataGridResult.Rows[27].Cells[1].Value = NewPropertyCalc.ThermCond.ToString();
                                        }
                                        DataGridResult.Rows[28].Cells[1].Value = NewPropertyCalc.ThermDiff.ToString();
                                        // The surface tension row gets #RANGE on every computation
                                        // in this path.
                                        DataGridResult.Rows[29].Cells[1].Value = "#RANGE";
                                        DataGridResult.Rows[30].Cells[1].Value = NewPropertyCalc.Pr.ToString();
                                        // Same -1 rule as for thermal conductivity, applied to row
                                        // 31.
                                        if (NewPropertyCalc.Epsilon == -1)
                                        {
                                            DataGridResult.Rows[31].Cells[1].Value = "#RANGE";
                                        }
                                        else
                                        {
                                            DataGridResult.Rows[31].Cells[1].Value = NewPropertyCalc.Epsilon.ToString();
                                        }
                                        DataGridResult.Rows[32].Cells[1].Value = NewPropertyCalc.fugacity.ToString();
                                        DataGridResult.Rows[33].Cells[1].Value = NewPropertyCalc.n.ToString();
                                    }
                                    else
                                    {
                                        DataGridResult.Rows[0].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[1].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[2].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[3].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[4].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[5].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[6].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[7].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[8].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[9].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[10].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[11].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[12].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[13].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[14].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[15].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[16].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[17].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[18].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[19].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[20].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[21].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[22].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[23].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[24].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[25].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[26].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[27].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[28].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[29].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[30].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[31].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[32].Cells[1].Value = " Not Available in Demo";
                                        DataGridResult.Rows[33].Cells[1].Value = " Not Available in Demo";

                                    }
                                }

                                // Shows the Thermodynamic Properties tab before SetFormula
                                // refreshes the worksheet formula tied to the grid.
                                TabSteamXL.SelectedIndex = 1;
                                SetFormula();
                                break;
                            default:
                                // Out of range: the region labels say so, the grid is rebuilt and
                                // a warning is shown.
                                LBLRegion.Text = "#OUT OF RANGE";
                                LBLRegionName.Text = "N/A";
                                // Rows are cleared first because DataGridInit adds 34 more.
                                // DataGridInit also resets the wavelength choice to its first
                                // preset, the digit count to 15 and both From Cell boxes to
                                // unchecked, which clears the address boxes if they were checked,
                                // so the inputs change too.
                                DataGridResult.Rows.Clear();
                                DataGridInit();
                                MessageBox.Show("The Input values are Out of Range of Validity of IAPWS-IF97. Please check the input values!", "Range of Validity of IAPWS-IF97", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                break;
                        }

                    }
                   
                }
                else
                {
                    MessageBox.Show("Please Enter the Input Values or Select cells for Input Values", "Enter Input Values", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

            }

            // A separate if, not else-if, so this chain is still evaluated after the index 0
            // block; none of its indexes is 0, so index 0 stops here.
            if ((CBInputFunction.SelectedIndex == 10 || CBInputFunction.SelectedIndex == 11))
            {
                // Saturation by pressure or by temperature alone needs only the first input, typed
                // or as a cell address.
                if (TBProperty1.Text != string.Empty || TxtPty1Cell.Text != string.Empty)
                {
                    // Fills all 34 rows of column 1 with the demo notice; other columns that the
                    // selection shows keep their earlier contents.
                    DataGridResult.Rows[0].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[1].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[2].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[3].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[4].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[5].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[6].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[7].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[8].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[9].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[10].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[11].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[12].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[13].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[14].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[15].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[16].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[17].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[18].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[19].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[20].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[21].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[22].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[23].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[24].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[25].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[26].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[27].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[28].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[29].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[30].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[31].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[32].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[33].Cells[1].Value = " Not Available in Demo";
                    
                    // Shows the results tab; the region labels are set to #Demo, not computed.
                    TabSteamXL.SelectedIndex = 1;
                    LBLRegion.Text = "#Demo";
                    LBLRegionName.Text = "#Demo";
                }
                else
                {
                    MessageBox.Show("Please Enter the Input Values or Select cells for Input Values", "Enter Input Values", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (CBInputFunction.SelectedIndex == 1 || CBInputFunction.SelectedIndex == 2 || CBInputFunction.SelectedIndex == 3 || CBInputFunction.SelectedIndex == 4 || CBInputFunction.SelectedIndex == 5 || CBInputFunction.SelectedIndex == 6 || CBInputFunction.SelectedIndex == 7 || CBInputFunction.SelectedIndex == 8 || CBInputFunction.SelectedIndex == 9 || CBInputFunction.SelectedIndex == 12 || CBInputFunction.SelectedIndex == 13 )
            {
                // The two-input pairs 1 to 9 and the saturation-with-quality pairs 12 and 13 need
                // both inputs, under the same either-box rule as index 0.
                if ((TBProperty1.Text != string.Empty || TxtPty1Cell.Text != string.Empty) && (TBProperty2.Text != string.Empty || TxtPty2Cell.Text != string.Empty))
                {
                    
                    // Same demo fill of column 1 as for indexes 10 and 11.
                    DataGridResult.Rows[0].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[1].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[2].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[3].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[4].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[5].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[6].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[7].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[8].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[9].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[10].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[11].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[12].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[13].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[14].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[15].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[16].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[17].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[18].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[19].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[20].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[21].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[22].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[23].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[24].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[25].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[26].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[27].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[28].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[29].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[30].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[31].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[32].Cells[1].Value = " Not Available in Demo";
                    DataGridResult.Rows[33].Cells[1].Value = " Not Available in Demo";
                    TabSteamXL.SelectedIndex = 1;
                    LBLRegion.Text = "#Demo";
                    LBLRegionName.Text = "#Demo";
                }
                else
                {
                    MessageBox.Show("Please Enter the Input Values or Select cells for Input Values", "Enter Input Values", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Raised when this button is checked and when it is unchecked, and sets 0 either way;
        /// RBIterative_CheckedChanged sets 1 likewise, so Method follows whichever handler runs
        /// last. CBInputFunction_SelectedIndexChanged clears both buttons for indexes 10 to 13,
        /// which raises both handlers.
        /// </summary>
        private void RBBackward_CheckedChanged(object sender, EventArgs e)
        {
            Method = 0;
        }

        private void RBIterative_CheckedChanged(object sender, EventArgs e)
        {
            Method = 1;
        }

        #endregion

        private void ExcelScan(Microsoft.Office.Tools.Excel.Workbook workbookin)
        {
            int workbookSheets = workbookin.Sheets.Count;
        }

        /// <summary>
        /// Grid rows and default selections are set here, after InitializeComponent has created the
        /// columns.
        /// </summary>
        private void SteamXLUI_Load(object sender, EventArgs e)
        {

            DataGridInit();
        }

        /// <summary>
        /// Builds the 34 result rows and resets the input choices; used at load and after an
        /// out-of-range result.
        /// </summary>
        private void DataGridInit()
        {
            // On the first run this moves the selection from -1 to 0, which raises
            // CBInputFunction_SelectedIndexChanged and sets the labels and column visibility; when
            // 0 is already selected no event is raised and the current layout stays.
            CBInputFunction.SelectedIndex = 0;
            // Raises CBLightLamda_SelectedIndexChanged when the index changes, which fills
            // TBLightLamda with the first preset, 0.2265.
            CBLightLamda.SelectedIndex = 0;
            // The designer maximum, so results show up to 15 digits by default.
            NumericNoOfDigits.Value = 15;


            // The count of 34 matches the row indexes 0 to 33 written by BtnCompute_Click and read
            // by SetFormula; with fewer rows those indexes would throw.
            for (int i = 0; i < 34; i++)
            {
                DataGridResult.Rows.Add();
            }
            // Column 0 labels. This row order fixes which calculator value each row of
            // BtnCompute_Click shows and which property id each row of SetFormula sends.
            DataGridResult.Rows[0].Cells[0].Value = "Region";
            DataGridResult.Rows[0].Cells[0].ToolTipText = "IAPWS-IF97 Regions";
            DataGridResult.Rows[1].Cells[0].Value = "P [MPa]";
            DataGridResult.Rows[1].Cells[0].ToolTipText = "Pressure, [MPa]";
            DataGridResult.Rows[2].Cells[0].Value = "T [K]";
            DataGridResult.Rows[3].Cells[0].Value = "v [m3/kg]";
            DataGridResult.Rows[4].Cells[0].Value = "ρ [kg/m3]";
            DataGridResult.Rows[5].Cells[0].Value = "h [kJ/kg]";
            DataGridResult.Rows[6].Cells[0].Value = "s [kJ/kgK]";
            DataGridResult.Rows[7].Cells[0].Value = "u [kJ/kgK]";
            DataGridResult.Rows[8].Cells[0].Value = "Cp [kJ/kgK]";
            DataGridResult.Rows[9].Cells[0].Value = "Cv [kJ/kg K]";
            DataGridResult.Rows[10].Cells[0].Value = "w [m/s]";
            DataGridResult.Rows[11].Cells[0].Value = "g [kJ/kg]";
            DataGridResult.Rows[12].Cells[0].Value = "f [kJ/kg]";
            DataGridResult.Rows[13].Cells[0].Value = "Z [-]";
            DataGridResult.Rows[14].Cells[0].Value = "Κ [-]";
            DataGridResult.Rows[15].Cells[0].Value = "αp [1/K]";
            DataGridResult.Rows[16].Cells[0].Value = "αv [1/K]";
            DataGridResult.Rows[17].Cells[0].Value = "βp [kg/m3]";
            DataGridResult.Rows[18].Cells[0].Value = "δT [kJ/kgMPa]";
            DataGridResult.Rows[19].Cells[0].Value = "ΚT [1/MPa]";
            DataGridResult.Rows[20].Cells[0].Value = "(δv/δT)P [m3/kgK]";
            DataGridResult.Rows[21].Cells[0].Value = "(δv/δP)T [m3/kgMPa]";
            DataGridResult.Rows[22].Cells[0].Value = "(δP/δT)v [MPa/K]";
            DataGridResult.Rows[23].Cells[0].Value = "(δP/δv)T [MPa kg/m3]";
            DataGridResult.Rows[24].Cells[0].Value = "μ(JTC) [K/MPa]";
            DataGridResult.Rows[25].Cells[0].Value = "η [μPas]";
            DataGridResult.Rows[26].Cells[0].Value = "ν [μm2/s]";
            DataGridResult.Rows[27].Cells[0].Value = "λ [W/mK]";
            DataGridResult.Rows[28].Cells[0].Value = "a [μm2/s]";
            DataGridResult.Rows[29].Cells[0].Value = "σ [mN/m]";
            DataGridResult.Rows[30].Cells[0].Value = "Pr [-]";
            DataGridResult.Rows[31].Cells[0].Value = "ε [μm2/s]";
            DataGridResult.Rows[32].Cells[0].Value = "f* [m/s]";
            DataGridResult.Rows[33].Cells[0].Value = "n [-]";




            // Unchecking raises the CheckedChanged handlers only if the boxes were checked; those
            // re-enable the typed boxes and clear the addresses.
            CbPty1Cell.CheckState = CheckState.Unchecked;
            CbPty2Cell.CheckState = CheckState.Unchecked;
        }

        /// <summary>
        /// Resets the input area for the chosen input function. The common part clears both typed
        /// boxes, enables typing, disables the Maxwell group and checks RBBackward then
        /// RBIterative, so Iterative ends checked unless a case changes it. Each case then sets the
        /// labels, which radio button is enabled and checked, and which of grid columns 4 to 9
        /// show.
        /// </summary>
        private void CBInputFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = CBInputFunction.SelectedIndex;
            // Clearing raises the TextChanged handlers, which find no number and change nothing;
            // Property1 and Property2 keep their old values, since only the Leave handlers set
            // them.
            TBProperty1.Text = string.Empty;
            TBProperty2.Text = string.Empty;
            GBMethod.Enabled = true;
            GBMaxwell.Enabled = false;
            RBBackward.Enabled = true;
            RBBackward.Checked = true;
            // Cases 0 and 9 change neither button afterwards, so for them Iterative stays checked
            // from this line.
            RBIterative.Checked = true;
            LBLProperty1.Enabled = true;
            LBLProperty2.Enabled = true;
            TBProperty1.Enabled = true;
            TBProperty2.Enabled = true;
            switch (index)
            {
                // Pressure-temperature: the single-result layout, with columns 4 to 9 (vapor, its
                // selector and Cell, final condition, its selector and Cell) hidden and cell mode
                // turned off.
                case 0:
                    LBLProperty1.Text = "Pressure, P [MPa]";
                    LBLProperty2.Text = "Temperature, T [K]";
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                // Cases 1 and 2 return to Backward Equations with Iterative also allowed, in the
                // same single-result layout.
                case 1:
                    LBLProperty1.Text = "Pressure, P [MPa]";
                    LBLProperty2.Text = "Enthalpy, h [KJ/kg]";
                    RBBackward.Checked = true;
                    RBIterative.Enabled = true;
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                case 2:
                    LBLProperty1.Text = "Pressure, P [MPa]";
                    LBLProperty2.Text = "Entropy, s [KJ/kgK]";
                    RBBackward.Checked = true;
                    RBIterative.Enabled = true;
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                // Cases 3 to 8 disable Backward Equations and select Iterative Procedures, in the
                // single-result layout.
                case 3:
                    LBLProperty1.Text = "Pressure, P [MPa]";
                    LBLProperty2.Text = "Internal Energy, u [KJ/kg]";
                    RBBackward.Enabled = false;
                    RBIterative.Checked = true;
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                case 4:
                    LBLProperty1.Text = "Pressure, P [MPa]";
                    LBLProperty2.Text = "Specific Volume, v [m3/kg]";
                    RBBackward.Enabled = false;
                    RBIterative.Checked = true;
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                case 5:
                    LBLProperty1.Text = "Temperature, T [K]";
                    LBLProperty2.Text = "Enthalpy, h [KJ/kg]";
                    GBMethod.Enabled = true;
                    RBIterative.Enabled = true;
                    RBBackward.Enabled = false;
                    RBIterative.Checked = true;
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                case 6:
                    RBBackward.Enabled = false;
                    LBLProperty1.Text = "Temperature, T [K]";
                    LBLProperty2.Text = "Entropy, s [KJ/kgK]";
                    GBMethod.Enabled = true;
                    RBIterative.Enabled = true;
                    RBBackward.Enabled = false;
                    RBIterative.Checked = true;
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                case 7:
                    RBBackward.Enabled = false;
                    LBLProperty1.Text = "Temperature, T [K]";
                    LBLProperty2.Text = "Internal Energy, u [KJ/kg]";
                    GBMethod.Enabled = true;
                    RBIterative.Enabled = true;
                    RBBackward.Enabled = false;
                    RBIterative.Checked = true;
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                case 8:
                    RBBackward.Enabled = false;
                    LBLProperty1.Text = "Temperature, T [K]";
                    LBLProperty2.Text = "Specific Volume, v [m3/kg]";
                    GBMethod.Enabled = true;
                    RBIterative.Enabled = true;
                    RBBackward.Enabled = false;
                    RBIterative.Checked = true;
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                // Enthalpy-entropy: same single-result layout; the radio buttons stay as the
                // common part left them.
                case 9:
                    LBLProperty1.Text = "Enthalpy, h [KJ/kg]";
                    LBLProperty2.Text = "Entropy, s [KJ/kgK]";
                    DataGridResult.Columns[1].HeaderText = "Results";
                    DataGridResult.Columns[4].Visible = false;
                    DataGridResult.Columns[5].Visible = false;
                    DataGridResult.Columns[6].Visible = false;
                    DataGridResult.Columns[7].Visible = false;
                    DataGridResult.Columns[8].Visible = false;
                    DataGridResult.Columns[9].Visible = false;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                // Saturation by pressure: the second input is blanked and disabled, both method
                // buttons are cleared and their group disabled, and the vapor column 4 with its
                // selector and Cell columns 5 and 6 is shown. Columns 7 to 9 and the From Cell
                // boxes are left as they were.
                case 10:
                    RBBackward.Enabled = false;
                    LBLProperty2.Text = string.Empty;
                    LBLProperty2.Enabled = false;
                    TBProperty2.Enabled = false;
                    LBLProperty1.Text = "Saturation Pressure, Ps [MPa]";
                    RBBackward.Checked = false;
                    RBIterative.Checked = false;
                    GBMethod.Enabled = false;
                    GBMaxwell.Enabled = false;
                    DataGridResult.Columns[1].HeaderText = "liquid";
                    DataGridResult.Columns[4].HeaderText = "Vapor";
                    DataGridResult.Columns[4].Visible = true;
                    DataGridResult.Columns[5].Visible = true;
                    DataGridResult.Columns[6].Visible = true;
                    break;
                // Saturation by temperature, laid out as case 10.
                case 11:
                    RBBackward.Enabled = false;
                    LBLProperty2.Text = string.Empty;
                    LBLProperty2.Enabled = false;
                    TBProperty2.Enabled = false;
                    LBLProperty1.Text = "Saturation Temperature, Ts [K]";
                    RBBackward.Checked = false;
                    RBIterative.Checked = false;
                    GBMethod.Enabled = false;
                    GBMaxwell.Enabled = false;
                    DataGridResult.Columns[1].HeaderText = "liquid";
                    DataGridResult.Columns[4].HeaderText = "Vapor";
                    DataGridResult.Columns[4].Visible = true;
                    DataGridResult.Columns[5].Visible = true;
                    DataGridResult.Columns[6].Visible = true;
                    break;

                // Saturation pressure with quality: like case 10, but the second input is enabled
                // for the quality, and all of columns 4 to 9 show, Final Condition included.
                case 12:
                    RBBackward.Enabled = false;
                    LBLProperty2.Enabled = true;
                    TBProperty2.Enabled = true;
                    LBLProperty1.Text = "Saturation Pressure, Ps [MPa]";
                    LBLProperty2.Text = "Quality, X";
                    RBBackward.Checked = false;
                    RBIterative.Checked = false;
                    GBMethod.Enabled = false;
                    GBMaxwell.Enabled = false;
                    DataGridResult.Columns[1].HeaderText = "liquid";
                    DataGridResult.Columns[4].HeaderText = "Vapor";
                    DataGridResult.Columns[7].HeaderText = "Final Condition";
                    DataGridResult.Columns[4].Visible = true;
                    DataGridResult.Columns[5].Visible = true;
                    DataGridResult.Columns[6].Visible = true;
                    DataGridResult.Columns[7].Visible = true;
                    DataGridResult.Columns[8].Visible = true;
                    DataGridResult.Columns[9].Visible = true;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
                // Saturation temperature with quality, laid out as case 12.
                case 13:
                    RBBackward.Enabled = false;
                    LBLProperty2.Enabled = true;
                    TBProperty2.Enabled = true;
                    LBLProperty1.Text = "Saturation Temperature, Ts [K]";
                    LBLProperty2.Text = "Quality, X";
                    RBBackward.Checked = false;
                    RBIterative.Checked = false;
                    GBMethod.Enabled = false;
                    GBMaxwell.Enabled = false;
                    DataGridResult.Columns[1].HeaderText = "liquid";
                    DataGridResult.Columns[4].HeaderText = "Vapor";
                    DataGridResult.Columns[7].HeaderText = "Final Condition";
                    DataGridResult.Columns[4].Visible = true;
                    DataGridResult.Columns[5].Visible = true;
                    DataGridResult.Columns[6].Visible = true;
                    DataGridResult.Columns[7].Visible = true;
                    DataGridResult.Columns[8].Visible = true;
                    DataGridResult.Columns[9].Visible = true;
                    TBProperty1.Enabled = true;
                    TBProperty2.Enabled = true;
                    CbPty1Cell.Checked = false;
                    CbPty2Cell.Checked = false;
                    break;
            }
        }

        /// <summary>
        /// Re-checks the method and Maxwell choices as the first box changes. For index 0 it checks
        /// the region of the typed pair; for indexes 10 and 11 it enables the Maxwell group only
        /// for saturation states above 623.15 K up to the critical point.
        /// </summary>
        private void TBProperty1_TextChanged(object sender, EventArgs e)
        {
            // Saturation pressures at 273.15 K and 623.15 K, recomputed on each change, bound the
            // two pressure ranges tested for index 10.
            double Pmin = NewIAPWS97.SaturationPressure(273.15);
            double Pmax = NewIAPWS97.SaturationPressure(623.15);
            if (CBInputFunction.SelectedIndex == 0)
            {
                // A lone sign or dot, the start of a number, is not yet checked.
                double pressure, temperature;
                // Both boxes must parse with a dot decimal point; until then nothing changes.
                if (double.TryParse(TBProperty1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out pressure) && double.TryParse(TBProperty2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out temperature))
                {
                    // Outside region 3 Iterative is disabled; inside it is enabled. Both paths
                    // check Backward Equations, so the user has to pick Iterative again after each
                    // edit.
                    bool region3 = IsPTinRegion3(pressure, temperature);
                    if (region3 == false)
                    {
                        RBIterative.Enabled = false;
                        RBBackward.Checked = true;
                    }
                    else if (region3 == true)
                    {
                        RBIterative.Enabled = true;
                        RBBackward.Checked = true;
                    }
                }

            }

            // A pressure above Pmax and at most Pc enables the Maxwell group; one from Pmin to
            // Pmax disables it; a value below Pmin or above Pc leaves the group as it was.
            if (CBInputFunction.SelectedIndex == 10)
            {
                double pressure;
                if (double.TryParse(TBProperty1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out pressure))
                {
                    if (pressure > Pmax && pressure <= NewIAPWS97.Pc)
                    {
                        GBMaxwell.Enabled = true;
                    }
                    else if (pressure <= Pmax && pressure >= Pmin)
                    {
                        GBMaxwell.Enabled = false;
                    }
                }
            }

            // Same test on temperature: above 623.15 and at most Tc enables the group, 273.15 to
            // 623.15 disables it (400 K disables), and anything else, such as 200 K, leaves it
            // unchanged.
            if (CBInputFunction.SelectedIndex == 11)
            {
                double temperature;
                if (double.TryParse(TBProperty1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out temperature))
                {
                    if (temperature > 623.15 && temperature <= SteamLib.IAPWSIF97.Tc)
                    {
                        GBMaxwell.Enabled = true;
                    }
                    else if (temperature <= 623.15 && temperature >= 273.15)
                    {
                        GBMaxwell.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Maps region 1, 2, 3 or 5 to a description; 4 and any other number give an empty string,
        /// where RegionNamegen gives N/A.
        /// </summary>
        private string RegionDescription(int region)
        {
            string desc = string.Empty;
            switch (region)
            {
                case 1:
                    desc = "Subcooled Liquid";
                    break;
                case 2:
                    desc = "Superheated Vapor";
                    break;
                case 3:
                    desc = "Superheated Liquid";
                    break;
                case 5:
                    desc = "Supercritical Vapor";
                    break;
                default:
                    break;
            }
            return desc;
        }

        /// <summary>
        /// True only when IAPWSIF97Calc puts the pair, read as pressure then temperature, in region
        /// 3.
        /// </summary>
        public bool IsPTinRegion3(double pressure, double temperature)
        {
            bool region3;
            int region = NewIAPWS97.IAPWSIF97Calc(pressure, temperature);
            if (region == 3)
            {
                region3 = true;
            }
            else
            {
                region3 = false;
            }
            return region3;
        }

        /// <summary>
        /// Runs the same region 3 check as TBProperty1_TextChanged, so editing either box updates
        /// the method buttons.
        /// </summary>
        private void TBProperty2_TextChanged(object sender, EventArgs e)
        {
            if (CBInputFunction.SelectedIndex == 0)
            {
                // A lone sign or dot, the start of a number, is not yet checked.
                double pressure, temperature;
                if (double.TryParse(TBProperty1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out pressure) && double.TryParse(TBProperty2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out temperature))
                {
                    bool region3 = IsPTinRegion3(pressure, temperature);
                    if (region3 == false)
                    {
                        RBIterative.Enabled = false;
                        RBBackward.Checked = true;
                    }
                    else if (region3 == true)
                    {
                        RBIterative.Enabled = true;
                        RBBackward.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each preset fills a disabled box with its number; User Defined clears the box and
        /// enables it for typing. BtnCompute_Click parses whatever the box holds.
        /// </summary>
        private void CBLightLamda_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CBLightLamda.SelectedIndex)
            {
                case 0:
                    TBLightLamda.Enabled = false;
                    TBLightLamda.Text = "0.2265";
                    break;
                case 1:
                    TBLightLamda.Enabled = false;
                    TBLightLamda.Text = "0.40466 ";
                    break;
                case 2:
                    TBLightLamda.Enabled = false;
                    TBLightLamda.Text = "0.5893";
                    break;
                case 3:
                    TBLightLamda.Enabled = false;
                    TBLightLamda.Text = "0.70652 ";
                    break;
                case 4:
                    TBLightLamda.Text = string.Empty;
                    TBLightLamda.Enabled = true;
                    break;
            }
        }

        /// <summary>
        /// Clicking an image selector, column 2 beside the result or column 5 beside the vapor
        /// value, records the row and column and opens a SelectionDialog in mode 2. SelColumn is
        /// set before the dialog opens, since CurrentCell indexes column SelColumn + 1.
        /// </summary>
        private void DataGridResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Stored on every click, whether or not a selector was hit.
            CurrentRow = e.RowIndex;

            if (e.ColumnIndex == 2)
            {
                SelColumn = 2;
                SelectionDialog SelResult1 = new SelectionDialog(this);
                SelResult1.Mode = 2;
                SelResult1.TopMost = true;
                SelResult1.Show();
            }
            if (e.ColumnIndex == 5)
            {
                SelColumn = 5;
                SelectionDialog SelResult2 = new SelectionDialog(this);
                SelResult2.Mode = 2;
                SelResult2.TopMost = true;
                SelResult2.Show();
            }
        }

        /// <summary>
        /// 2 or 5 after a selector click; CurrentCell and SetFormula use the Cell column at
        /// SelColumn + 1, that is 3 or 6.
        /// </summary>
        internal int SelColumn = 0;
        /// <summary>
        /// Copies the current inputs into static fields of PropertyCalculator and asks it for one
        /// formula per row. Because the fields are static, every value GetFormula reads must be set
        /// here before each call. When row is non-negative, lastRow becomes row, so only that row is
        /// handled: 5 handles row 5 alone, and the default 33 handles row 33 alone. Nothing
        /// is written while SelColumn is 0, which it is until a selector column in the grid has
        /// been clicked.
        /// </summary>
        public void SetFormula(int row = 33)
        {
            SteamLib.PropertyCalculator.Index = CBInputFunction.SelectedIndex;
            // Invariant culture writes a dot decimal point, so 2.5 becomes "2.5" on any locale.
            SteamLib.PropertyCalculator.property1 = Property1.ToString(CultureInfo.InvariantCulture);
            // In cell mode GetFormula receives the address text from TxtPty1Cell in place of the
            // number.
            if (CbPty1Cell.Checked)
                SteamLib.PropertyCalculator.property1 = TxtPty1Cell.Text;
            SteamLib.PropertyCalculator.property2 = Property2.ToString(CultureInfo.InvariantCulture);
            if (CbPty2Cell.Checked)
                SteamLib.PropertyCalculator.property2 = TxtPty2Cell.Text;
            SteamLib.PropertyCalculator.method = Method.ToString();
            SteamLib.PropertyCalculator.maxwell = Maxwell.ToString();
            // Cleared so that row 0, which has no case in the switches below, sends an empty id.
            SteamLib.PropertyCalculator.propertyID = string.Empty;
            // A fixed wavelength text is sent to GetFormula, independent of TBLightLamda and the
            // combo choice.
            SteamLib.PropertyCalculator.Lightlamda = "0.5893";

            if (SelColumn == 2)
            {
                int lastRow = 33;
                if (row >= 0) lastRow = row;
                for (int i = row; i <= lastRow; i++)
                {

                    string Formula = string.Empty;
                    // Rows whose column 3 entry is null or empty are skipped, so only a row
                    // holding an address gets a formula.
                    if (!(DataGridResult[3, i].Value == null || string.IsNullOrEmpty(DataGridResult[3, i].Value.ToString())))
                    {
                        // Row index to property id, following the row labels set in DataGridInit;
                        // for example row 5, labelled h, sends "h".
                        switch (i)
                        {
                            case 1:
                                SteamLib.PropertyCalculator.propertyID = "p";
                                break;
                            case 2:
                                SteamLib.PropertyCalculator.propertyID = "t";
                                break;
                            case 3:
                                SteamLib.PropertyCalculator.propertyID = "v";
                                break;
                            case 4:
                                SteamLib.PropertyCalculator.propertyID = "rho";
                                break;
                            case 5:
                                SteamLib.PropertyCalculator.propertyID = "h";
                                break;
                            case 6:
                                SteamLib.PropertyCalculator.propertyID = "s";
                                break;
                            case 7:
                                SteamLib.PropertyCalculator.propertyID = "u";
                                break;
                            case 8:
                                SteamLib.PropertyCalculator.propertyID = "cp";
                                break;
                            case 9:
                                SteamLib.PropertyCalculator.propertyID = "cv";
                                break;
                            case 10:
                                SteamLib.PropertyCalculator.propertyID = "w";
                                break;
                            case 11:
                                SteamLib.PropertyCalculator.propertyID = "g";
                                break;
                            case 12:
                                SteamLib.PropertyCalculator.propertyID = "f";
                                break;
                            case 13:
                                SteamLib.PropertyCalculator.propertyID = "z";
                                break;
                            case 14:
                                SteamLib.PropertyCalculator.propertyID = "kapa";
                                break;
                            case 15:
                                SteamLib.PropertyCalculator.propertyID = "alphap";
                                break;
                            case 16:
                                SteamLib.PropertyCalculator.propertyID = "alphav";
                                break;
                            case 17:
                                SteamLib.PropertyCalculator.propertyID = "betap";
                                break;
                            case 18:
                                SteamLib.PropertyCalculator.propertyID = "deltat";
                                break;
                            case 19:
                                SteamLib.PropertyCalculator.propertyID = "kt";
                                break;
                            case 20:
                                SteamLib.PropertyCalculator.propertyID = "dvdtp";
                                break;
                            case 21:
                                SteamLib.PropertyCalculator.propertyID = "dvdpt";
                                break;
                            case 22:
                                SteamLib.PropertyCalculator.propertyID = "dpdtv";
                                break;
                            case 23:
                                SteamLib.PropertyCalculator.propertyID = "dpdvt";
                                break;
                            case 24:
                                SteamLib.PropertyCalculator.propertyID = "jtc";
                                break;
                            case 25:
                                SteamLib.PropertyCalculator.propertyID = "eta";
                                break;
                            case 26:
                                SteamLib.PropertyCalculator.propertyID = "mu";
                                break;
                            case 27:
                                SteamLib.PropertyCalculator.propertyID = "lamda";
                                break;
                            case 28:
                                SteamLib.PropertyCalculator.propertyID = "a";
                                break;
                            case 29:
                                SteamLib.PropertyCalculator.propertyID = "sigma";
                                break;
                            case 30:
                                SteamLib.PropertyCalculator.propertyID = "pr";
                                break;
                            case 31:
                                SteamLib.PropertyCalculator.propertyID = "epsilon";
                                break;
                            case 32:
                                SteamLib.PropertyCalculator.propertyID = "f*";
                                break;
                            case 33:
                                SteamLib.PropertyCalculator.propertyID = "n";
                                break;
                        }


                        // GetFormula takes its inputs from the static fields set above; an empty
                        // result writes nothing.
                        Formula = SteamLib.PropertyCalculator.GetFormula();
                        if (!string.IsNullOrEmpty(Formula))
                        {
                            // Writes into the worksheet cell whose address is stored in column 3
                            // of this row.
                            SetCellFormula(DataGridResult[3, i].Value.ToString(), Formula);
                        }
                    }
                }
            }
            else if (SelColumn == 5)
            {
                // The vapor-side Cell column 6 is handled the same way, with property ids ending
                // in liq.
                int lastRow = 33;
                if (row >= 0) lastRow = row;

                for (int i = row; i <= lastRow; i++)
                {
                    string Formula = string.Empty;
                    if (!(DataGridResult[6, i].Value == null || string.IsNullOrEmpty(DataGridResult[6, i].Value.ToString())))
                    {
                        switch (i)
                        {
                            case 1:
                                SteamLib.PropertyCalculator.propertyID = "p";
                                break;
                            case 2:
                                SteamLib.PropertyCalculator.propertyID = "t";
                                break;
                            case 3:
                                SteamLib.PropertyCalculator.propertyID = "vliq";
                                break;
                            case 4:
                                SteamLib.PropertyCalculator.propertyID = "rholiq";
                                break;
                            case 5:
                                SteamLib.PropertyCalculator.propertyID = "hliq";
                                break;
                            case 6:
                                SteamLib.PropertyCalculator.propertyID = "sliq";
                                break;
                            case 7:
                                SteamLib.PropertyCalculator.propertyID = "uliq";
                                break;
                            case 8:
                                SteamLib.PropertyCalculator.propertyID = "cpliq";
                                break;
                            case 9:
                                SteamLib.PropertyCalculator.propertyID = "cvliq";
                                break;
                            case 10:
                                SteamLib.PropertyCalculator.propertyID = "wliq";
                                break;
                            case 11:
                                SteamLib.PropertyCalculator.propertyID = "gliq";
                                break;
                            case 12:
                                SteamLib.PropertyCalculator.propertyID = "fliq";
                                break;
                            case 13:
                                SteamLib.PropertyCalculator.propertyID = "zliq";
                                break;
                            case 14:
                                SteamLib.PropertyCalculator.propertyID = "kapaliq";
                                break;
                            case 15:
                                SteamLib.PropertyCalculator.propertyID = "alphapliq";
                                break;
                            case 16:
                                SteamLib.PropertyCalculator.propertyID = "alphavliq";
                                break;
                            case 17:
                                SteamLib.PropertyCalculator.propertyID = "betapliq";
                                break;
                            case 18:
                                SteamLib.PropertyCalculator.propertyID = "deltatliq";
                                break;
                            case 19:
                                SteamLib.PropertyCalculator.propertyID = "ktliq";
                                break;
                            case 20:
                                SteamLib.PropertyCalculator.propertyID = "dvdtpliq";
                                break;
                            case 21:
                                SteamLib.PropertyCalculator.propertyID = "dvdptliq";
                                break;
                            case 22:
                                SteamLib.PropertyCalculator.propertyID = "dpdtvliq";
                                break;
                            case 23:
                                SteamLib.PropertyCalculator.propertyID = "dpdvtliq";
                                break;
                            case 24:
                                SteamLib.PropertyCalculator.propertyID = "jtcliq";
                                break;
                            case 25:
                                SteamLib.PropertyCalculator.propertyID = "etaliq";
                                break;
                            case 26:
                                SteamLib.PropertyCalculator.propertyID = "muliq";
                                break;
                            case 27:
                                SteamLib.PropertyCalculator.propertyID = "lamdaliq";
                                break;
                            case 28:
                                SteamLib.PropertyCalculator.propertyID = "aliq";
                                break;
                            case 29:
                                SteamLib.PropertyCalculator.propertyID = "sigmaliq";
                                break;
                            case 30:
                                SteamLib.PropertyCalculator.propertyID = "prliq";
                                break;
                            case 31:
                                SteamLib.PropertyCalculator.propertyID = "epsilonliq";
                                break;
                            case 32:
                                SteamLib.PropertyCalculator.propertyID = "f*liq";
                                break;
                            case 33:
                                SteamLib.PropertyCalculator.propertyID = "nliq";
                                break;
                        }


                        Formula = SteamLib.PropertyCalculator.GetFormula();
                        if (!string.IsNullOrEmpty(Formula))
                        {
                            SetCellFormula(DataGridResult[6, i].Value.ToString(), Formula);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Reads a cell of whichever sheet is active in Excel at call time. Range.Value comes back
        /// dynamic and is converted to double on return, so an empty cell or text throws, as does
        /// an address Range cannot resolve.
        /// </summary>
        private double GetCellValue(string CellRange)
        {
            Excel.Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;
            Excel.Range cell = worksheet.Range[CellRange];
            return cell.Value;

        }
        /// <summary>
        /// Selects the target cell on the active sheet, then writes the formula text through
        /// Range.Formula.
        /// </summary>
        private void SetCellFormula(string CellRange, string Formula)
        {
            Excel.Worksheet worksheet = Globals.ThisAddIn.Application.ActiveSheet;
            Excel.Range cell = worksheet.Range[CellRange];
            cell.Select();
            cell.Formula = Formula;
        }

        /// <summary>
        /// Switches the first input between typed and cell mode. Checking clears and disables the
        /// typed box and enables the address box and its selector button; unchecking does the
        /// reverse and clears the address. Property1 keeps its old value either way.
        /// </summary>
        private void CbPty1Cell_CheckedChanged(object sender, EventArgs e)
        {
            if (CbPty1Cell.Checked)
            {
                TBProperty1.Enabled = false;
                BtnProperty1Cell.Enabled = true;
                TxtPty1Cell.Enabled = true;
                TBProperty1.Text = string.Empty;
            }
            else
            {
                TBProperty1.Enabled = true;
                BtnProperty1Cell.Enabled = false;
                TxtPty1Cell.Enabled = false;
                TxtPty1Cell.Text = string.Empty;
            }

        }

        /// <summary>
        /// This is the only place where a typed value reaches Property1. In cell mode, or when the
        /// box holds no number (blank, only spaces, a lone sign or dot), the earlier value is kept.
        /// The decimal point is a dot, whatever the locale. Clicking Compute moves focus off the
        /// box, so Leave runs before the Click handler.
        /// </summary>
        private void TBProperty1_Leave(object sender, EventArgs e)
        {
            double value;
            if (!CbPty1Cell.Checked && double.TryParse(TBProperty1.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                Property1 = value;
            }
        }

        /// <summary>
        /// Same rule as TBProperty1_Leave, for Property2 and the second box.
        /// </summary>
        private void TBProperty2_Leave(object sender, EventArgs e)
        {
            double value;
            if (!CbPty2Cell.Checked && double.TryParse(TBProperty2.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                Property2 = value;
            }

        }

        /// <summary>
        /// Same switch between typed and cell mode for the second input.
        /// </summary>
        private void CbPty2Cell_CheckedChanged(object sender, EventArgs e)
        {
            if (CbPty2Cell.Checked)
            {
                TBProperty2.Enabled = false;
                BtnProperty2Cell.Enabled = true;
                TxtPty2Cell.Enabled = true;
                TBProperty2.Text = string.Empty;
            }
            else
            {
                TBProperty2.Enabled = true;
                BtnProperty2Cell.Enabled = false;
                TxtPty2Cell.Enabled = false;
                TxtPty2Cell.Text = string.Empty;
            }

        }

        /// <summary>
        /// Opens a non-modal, topmost SelectionDialog on this control with mode 0 for the first
        /// input; the second input uses mode 1 and the grid selectors mode 2.
        /// </summary>
        private void BtnProperty1Cell_Click(object sender, EventArgs e)
        {
            SelectionDialog SelProperty1 = new SelectionDialog(this);
            SelProperty1.Mode = 0;
            SelProperty1.TopMost = true;
            SelProperty1.Show();
        }

        private void BtnProperty2Cell_Click(object sender, EventArgs e)
        {
            SelectionDialog SelProperty2 = new SelectionDialog(this);
            SelProperty2.Mode = 1;
            SelProperty2.TopMost = true;
            SelProperty2.Show();
        }

        /// <summary>
        /// Enter moves focus to the second box. Other keys pass only if they are a digit, a minus
        /// typed into an empty box, a dot when none is present yet, Backspace or Tab; everything
        /// else, Enter included, is marked handled and dropped. Typing 1.5 passes each key; a
        /// second dot, or a minus after 12, is dropped.
        /// </summary>
        private void TBProperty1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                TBProperty2.Focus();
            }
            if (!((char.IsDigit(e.KeyChar)) || (e.KeyChar == '-' && TBProperty1.Text.Length == 0) || (e.KeyChar == '.' && TBProperty1.Text.IndexOf('.') < 0) || (e.KeyChar == '\b')) && e.KeyChar != '\t')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter for the second box; Enter moves focus on to the wavelength combo.
        /// </summary>
        private void TBProperty2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                CBLightLamda.Focus();
            }
            if (!((char.IsDigit(e.KeyChar)) || (e.KeyChar == '-' && TBProperty2.Text.Length == 0) || (e.KeyChar == '.' && TBProperty2.Text.IndexOf('.') < 0) || (e.KeyChar == '\b')) && e.KeyChar != '\t')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter continues the focus chain to the digit count, whose own Enter focuses Compute.
        /// </summary>
        private void CBLightLamda_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                NumericNoOfDigits.Focus();
            }
        }

        private void NumericNoOfDigits_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                BtnCompute.Focus();
            }
        }

        /// <summary>
        /// Each menu click checks its own item and unchecks the other, so after either click
        /// exactly one of the two is checked.
        /// </summary>
        private void SIUnit_Click(object sender, EventArgs e)
        {
            EngUnit.Checked = false;
            SIUnit.Checked = true;
        }

        private void EngUnit_Click(object sender, EventArgs e)
        {
            EngUnit.Checked = true;
            SIUnit.Checked = false;
        }

        /// <summary>
        /// The unit menu is attached as this button's context menu, so it opens on right click; a
        /// left click only shows this notice.
        /// </summary>
        private void SelUnit_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This feature is not available in Demo version");
        }

        /// <summary>
        /// Region number to the text shown in LBLRegionName; anything outside 1 to 5 gives N/A.
        /// BtnCompute_Click calls it only for 1, 2, 3 and 5.
        /// </summary>
        private string RegionNamegen(int region)
        {
            string desc = "N/A";
            switch (region)
            {
                case 1:
                    desc = "Sub-Cooled Liquid";
                    break;
                case 2:
                    desc = "Superheated Steam";
                    break;
                case 3:
                    desc = "Superheated Liquid";
                    break;
                case 4:
                    desc = "Saturated Liquid and Steam";
                    break;
                case 5:
                    desc = "Super Critical Steam";
                    break;
                default:
                    break;
            }
            return desc;

        }

        private void GBInput_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For index 0 with both addresses filled, re-reads both cells on every change of this box
        /// and applies the same region 3 rule as the typed boxes.
        /// </summary>
        private void TxtPty1Cell_TextChanged(object sender, EventArgs e)
        {
            if (CBInputFunction.SelectedIndex == 0)
            {
                if (TxtPty1Cell.Text != string.Empty && TxtPty2Cell.Text != string.Empty)
                {
                    double pressure, temperature;
                    try
                    {
                        pressure = GetCellValue(TxtPty1Cell.Text);
                        temperature = GetCellValue(TxtPty2Cell.Text);
                    }
                    catch (Exception)
                    {
                        // An address still being typed, or a cell without a number, is checked
                        // on a later edit.
                        return;
                    }

                    // Same outcome as for typed input: Iterative is enabled only in region 3, and
                    // Backward is checked either way.
                    bool region3 = IsPTinRegion3(pressure, temperature);
                    if (region3 == false)
                    {
                        RBIterative.Enabled = false;
                        RBBackward.Checked = true;
                    }
                    else if (region3 == true)
                    {
                        RBIterative.Enabled = true;
                        RBBackward.Checked = true;
                    }
                }

            }

        }

        /// <summary>
        /// Mirror of TxtPty1Cell_TextChanged, so editing either address re-runs the cell reads and
        /// the region check.
        /// </summary>
        private void TxtPty2Cell_TextChanged(object sender, EventArgs e)
        {

            if (CBInputFunction.SelectedIndex == 0)
            {
                if (TxtPty1Cell.Text != string.Empty && TxtPty2Cell.Text != string.Empty)
                {
                    double pressure, temperature;
                    try
                    {
                        pressure = GetCellValue(TxtPty1Cell.Text);
                        temperature = GetCellValue(TxtPty2Cell.Text);
                    }
                    catch (Exception)
                    {
                        // An address still being typed, or a cell without a number, is checked
                        // on a later edit.
                        return;
                    }

                    bool region3 = IsPTinRegion3(pressure, temperature);
                    if (region3 == false)
                    {
                        RBIterative.Enabled = false;
                        RBBackward.Checked = true;
                    }
                    else if (region3 == true)
                    {
                        RBIterative.Enabled = true;
                        RBBackward.Checked = true;
                    }
                }

            }

        }



    }
}
