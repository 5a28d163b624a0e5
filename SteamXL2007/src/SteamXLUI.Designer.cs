namespace SteamXL2007
{
    partial class SteamXLUI
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing)
        {
            if( disposing && ( components != null))
                components.Dispose();
            
            base.Dispose( disposing);
        }
        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components=new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1=new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2=new System.Windows.Forms.DataGridViewCellStyle();
            this.LBLProperty1=new System.Windows.Forms.Label();
            this.TBProperty1=new System.Windows.Forms.TextBox();
            this.BtnProperty1Cell=new System.Windows.Forms.Button();
            this.TBProperty2=new System.Windows.Forms.TextBox();
            this.LBLProperty2=new System.Windows.Forms.Label();
            this.BtnProperty2Cell=new System.Windows.Forms.Button();
            this.CBInputFunction=new System.Windows.Forms.ComboBox();
            this.LBLFunction=new System.Windows.Forms.Label();
            this.GBInput=new System.Windows.Forms.GroupBox();
            this.CBLightLamda=new System.Windows.Forms.ComboBox();
            this.CbPty1Cell=new System.Windows.Forms.CheckBox();
            this.CbPty2Cell=new System.Windows.Forms.CheckBox();
            this.TxtPty2Cell=new System.Windows.Forms.TextBox();
            this.TxtPty1Cell=new System.Windows.Forms.TextBox();
            this.TBLightLamda=new System.Windows.Forms.TextBox();
            this.LBLWavelengthofLight=new System.Windows.Forms.Label();
            this.GBMethod=new System.Windows.Forms.GroupBox();
            this.RBIterative=new System.Windows.Forms.RadioButton();
            this.RBBackward=new System.Windows.Forms.RadioButton();
            this.GBMaxwell=new System.Windows.Forms.GroupBox();
            this.CBNoMaxwell=new System.Windows.Forms.CheckBox();
            this.CBMaxwell=new System.Windows.Forms.CheckBox();
            this.BtnCompute=new System.Windows.Forms.Button();
            this.ToolTipMain=new System.Windows.Forms.ToolTip(this.components);
            this.NumericNoOfDigits=new System.Windows.Forms.NumericUpDown();
            this.LBLRegionHeading=new System.Windows.Forms.Label();
            this.GBRegion=new System.Windows.Forms.GroupBox();
            this.LBLRegionName=new System.Windows.Forms.Label();
            this.LBLNameHeading=new System.Windows.Forms.Label();
            this.LBLRegion=new System.Windows.Forms.Label();
            this.TabSteamXL=new System.Windows.Forms.TabControl();
            this.TabInput=new System.Windows.Forms.TabPage();
            this.SelUnit=new System.Windows.Forms.Button();
            this.cxtunit=new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SIUnit=new System.Windows.Forms.ToolStripMenuItem();
            this.EngUnit=new System.Windows.Forms.ToolStripMenuItem();
            this.GBComputationalMethod=new System.Windows.Forms.GroupBox();
            this.GBOptions=new System.Windows.Forms.GroupBox();
            this.LBLNoOfDigits=new System.Windows.Forms.Label();
            this.TabResult=new System.Windows.Forms.TabPage();
            this.DataGridResult=new System.Windows.Forms.DataGridView();
            this.ColProperty=new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColResult=new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSelCell1=new System.Windows.Forms.DataGridViewImageColumn();
            this.ColCell1=new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColResult2=new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSelCell2=new System.Windows.Forms.DataGridViewImageColumn();
            this.ColCell2=new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFinal=new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSelCell3=new System.Windows.Forms.DataGridViewImageColumn();
            this.ColCell3=new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1=new System.Windows.Forms.DataGridViewImageColumn();
            this.ErrorRange=new System.Windows.Forms.ErrorProvider(this.components);
            this.GBInput.SuspendLayout();
            this.GBMethod.SuspendLayout();
            this.GBMaxwell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericNoOfDigits)).BeginInit();
            this.GBRegion.SuspendLayout();
            this.TabSteamXL.SuspendLayout();
            this.TabInput.SuspendLayout();
            this.cxtunit.SuspendLayout();
            this.GBComputationalMethod.SuspendLayout();
            this.GBOptions.SuspendLayout();
            this.TabResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataGridResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorRange)).BeginInit();
            this.SuspendLayout();
            // 
            // LBLProperty1
            // 
            this.LBLProperty1.Location=new System.Drawing.Point(6,50);
            this.LBLProperty1.Name="LBLProperty1";
            this.LBLProperty1.Size=new System.Drawing.Size(175,16);
            this.LBLProperty1.TabIndex=0;
            this.LBLProperty1.Text="Pressure, P [MPa]";
            this.LBLProperty1.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TBProperty1
            // 
            this.TBProperty1.Location=new System.Drawing.Point(187,46);
            this.TBProperty1.Name="TBProperty1";
            this.TBProperty1.Size=new System.Drawing.Size(93,20);
            this.TBProperty1.TabIndex=1;
            this.TBProperty1.TextChanged+=new System.EventHandler(this.TBProperty1_TextChanged);
            this.TBProperty1.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.TBProperty1_KeyPress);
            this.TBProperty1.Leave+=new System.EventHandler(this.TBProperty1_Leave);
            // 
            // BtnProperty1Cell
            // 
            this.BtnProperty1Cell.Enabled=false;
            this.BtnProperty1Cell.Image=global::SteamXL2007.Properties.Resources.Calendar_scheduleHS;
            this.BtnProperty1Cell.Location=new System.Drawing.Point(286,46);
            this.BtnProperty1Cell.Name="BtnProperty1Cell";
            this.BtnProperty1Cell.Size=new System.Drawing.Size(26,20);
            this.BtnProperty1Cell.TabIndex=2;
            this.BtnProperty1Cell.Text="...";
            this.BtnProperty1Cell.UseVisualStyleBackColor=true;
            this.BtnProperty1Cell.Click+=new System.EventHandler(this.BtnProperty1Cell_Click);
            // 
            // TBProperty2
            // 
            this.TBProperty2.Location=new System.Drawing.Point(187,91);
            this.TBProperty2.Name="TBProperty2";
            this.TBProperty2.Size=new System.Drawing.Size(93,20);
            this.TBProperty2.TabIndex=2;
            this.TBProperty2.TextChanged+=new System.EventHandler(this.TBProperty2_TextChanged);
            this.TBProperty2.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.TBProperty2_KeyPress);
            this.TBProperty2.Leave+=new System.EventHandler(this.TBProperty2_Leave);
            // 
            // LBLProperty2
            // 
            this.LBLProperty2.Location=new System.Drawing.Point(6,94);
            this.LBLProperty2.Name="LBLProperty2";
            this.LBLProperty2.Size=new System.Drawing.Size(175,17);
            this.LBLProperty2.TabIndex=3;
            this.LBLProperty2.Text="Temperature, T [K]";
            this.LBLProperty2.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // BtnProperty2Cell
            // 
            this.BtnProperty2Cell.Enabled=false;
            this.BtnProperty2Cell.Image=global::SteamXL2007.Properties.Resources.Calendar_scheduleHS;
            this.BtnProperty2Cell.Location=new System.Drawing.Point(286,91);
            this.BtnProperty2Cell.Name="BtnProperty2Cell";
            this.BtnProperty2Cell.Size=new System.Drawing.Size(26,20);
            this.BtnProperty2Cell.TabIndex=5;
            this.BtnProperty2Cell.Text="...";
            this.BtnProperty2Cell.UseVisualStyleBackColor=true;
            this.BtnProperty2Cell.Click+=new System.EventHandler(this.BtnProperty2Cell_Click);
            // 
            // CBInputFunction
            // 
            this.CBInputFunction.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBInputFunction.FormattingEnabled=true;
            this.CBInputFunction.Items.AddRange(new object[] {
            "1. fn(Pressure, Temperature)",
            "2. fn((Pressure,  Enthalpy)",
            "3. fn((Pressure, Entropy)",
            "4. fn((Pressure,  Internal Energy)",
            "5. fn((Pressure, Specific Volume)",
            "6. fn(Temperature, Enthalpy)",
            "7. fn(Temperature, Entropy)",
            "8. fn(Temperature, Internal Energy)",
            "9. fn(Temperature, Specific Volume)",
            "10. fn(Enthalpy, Entropy)",
            "11. fn(Psaturation)",
            "12. fn(Tsaturation)",
            "13. fn(Psaturation, Quality)",
            "14. fn(Tsaturation, Quality)"});
            this.CBInputFunction.Location=new System.Drawing.Point(187,19);
            this.CBInputFunction.Name="CBInputFunction";
            this.CBInputFunction.Size=new System.Drawing.Size(181,21);
            this.CBInputFunction.TabIndex=6;
            this.CBInputFunction.SelectedIndexChanged+=new System.EventHandler(this.CBInputFunction_SelectedIndexChanged);
            // 
            // LBLFunction
            // 
            this.LBLFunction.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right)));
            this.LBLFunction.AutoSize=true;
            this.LBLFunction.Location=new System.Drawing.Point(76,22);
            this.LBLFunction.Name="LBLFunction";
            this.LBLFunction.Size=new System.Drawing.Size(105,13);
            this.LBLFunction.TabIndex=7;
            this.LBLFunction.Text="Select Input function";
            // 
            // GBInput
            // 
            this.GBInput.Controls.Add(this.TBProperty2);
            this.GBInput.Controls.Add(this.CBLightLamda);
            this.GBInput.Controls.Add(this.CbPty1Cell);
            this.GBInput.Controls.Add(this.CbPty2Cell);
            this.GBInput.Controls.Add(this.TxtPty2Cell);
            this.GBInput.Controls.Add(this.TxtPty1Cell);
            this.GBInput.Controls.Add(this.TBLightLamda);
            this.GBInput.Controls.Add(this.LBLWavelengthofLight);
            this.GBInput.Controls.Add(this.CBInputFunction);
            this.GBInput.Controls.Add(this.LBLFunction);
            this.GBInput.Controls.Add(this.BtnProperty1Cell);
            this.GBInput.Controls.Add(this.TBProperty1);
            this.GBInput.Controls.Add(this.LBLProperty2);
            this.GBInput.Controls.Add(this.BtnProperty2Cell);
            this.GBInput.Controls.Add(this.LBLProperty1);
            this.GBInput.Location=new System.Drawing.Point(6,6);
            this.GBInput.Name="GBInput";
            this.GBInput.Size=new System.Drawing.Size(374,170);
            this.GBInput.TabIndex=8;
            this.GBInput.TabStop=false;
            this.GBInput.Text="Input Parameters";
            this.GBInput.Enter+=new System.EventHandler(this.GBInput_Enter);
            // 
            // CBLightLamda
            // 
            this.CBLightLamda.FormattingEnabled=true;
            this.CBLightLamda.Items.AddRange(new object[] {
            "λ = 0.2265 μm",
            "λ = 0.40466 μm",
            "λ = 0.5893 μm",
            "λ = 0.70652 μm",
            "User Defined"});
            this.CBLightLamda.Location=new System.Drawing.Point(187,137);
            this.CBLightLamda.Name="CBLightLamda";
            this.CBLightLamda.Size=new System.Drawing.Size(96,21);
            this.CBLightLamda.TabIndex=3;
            this.ToolTipMain.SetToolTip(this.CBLightLamda,"These Wavelength of Light values are required for the computation of\r\nSurface Tens" +
        "ion");
            this.CBLightLamda.SelectedIndexChanged+=new System.EventHandler(this.CBLightLamda_SelectedIndexChanged);
            this.CBLightLamda.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.CBLightLamda_KeyPress);
            // 
            // CbPty1Cell
            // 
            this.CbPty1Cell.AutoSize=true;
            this.CbPty1Cell.Location=new System.Drawing.Point(187,72);
            this.CbPty1Cell.Name="CbPty1Cell";
            this.CbPty1Cell.Size=new System.Drawing.Size(69,17);
            this.CbPty1Cell.TabIndex=13;
            this.CbPty1Cell.Text="From Cell";
            this.CbPty1Cell.UseVisualStyleBackColor=true;
            this.CbPty1Cell.CheckedChanged+=new System.EventHandler(this.CbPty1Cell_CheckedChanged);
            // 
            // CbPty2Cell
            // 
            this.CbPty2Cell.AutoSize=true;
            this.CbPty2Cell.Location=new System.Drawing.Point(187,117);
            this.CbPty2Cell.Name="CbPty2Cell";
            this.CbPty2Cell.Size=new System.Drawing.Size(69,17);
            this.CbPty2Cell.TabIndex=14;
            this.CbPty2Cell.Text="From Cell";
            this.CbPty2Cell.UseVisualStyleBackColor=true;
            this.CbPty2Cell.CheckedChanged+=new System.EventHandler(this.CbPty2Cell_CheckedChanged);
            // 
            // TxtPty2Cell
            // 
            this.TxtPty2Cell.Enabled=false;
            this.TxtPty2Cell.Location=new System.Drawing.Point(318,91);
            this.TxtPty2Cell.Name="TxtPty2Cell";
            this.TxtPty2Cell.Size=new System.Drawing.Size(50,20);
            this.TxtPty2Cell.TabIndex=12;
            this.TxtPty2Cell.TextChanged+=new System.EventHandler(this.TxtPty2Cell_TextChanged);
            // 
            // TxtPty1Cell
            // 
            this.TxtPty1Cell.Enabled=false;
            this.TxtPty1Cell.Location=new System.Drawing.Point(318,46);
            this.TxtPty1Cell.Name="TxtPty1Cell";
            this.TxtPty1Cell.Size=new System.Drawing.Size(50,20);
            this.TxtPty1Cell.TabIndex=11;
            this.TxtPty1Cell.TextChanged+=new System.EventHandler(this.TxtPty1Cell_TextChanged);
            // 
            // TBLightLamda
            // 
            this.TBLightLamda.Enabled=false;
            this.TBLightLamda.Location=new System.Drawing.Point(289,137);
            this.TBLightLamda.Name="TBLightLamda";
            this.TBLightLamda.Size=new System.Drawing.Size(79,20);
            this.TBLightLamda.TabIndex=10;
            // 
            // LBLWavelengthofLight
            // 
            this.LBLWavelengthofLight.Location=new System.Drawing.Point(63,140);
            this.LBLWavelengthofLight.Name="LBLWavelengthofLight";
            this.LBLWavelengthofLight.Size=new System.Drawing.Size(120,13);
            this.LBLWavelengthofLight.TabIndex=8;
            this.LBLWavelengthofLight.Text="Wavelength of Light,";
            this.LBLWavelengthofLight.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GBMethod
            // 
            this.GBMethod.Controls.Add(this.RBIterative);
            this.GBMethod.Controls.Add(this.RBBackward);
            this.GBMethod.Location=new System.Drawing.Point(6,17);
            this.GBMethod.Name="GBMethod";
            this.GBMethod.Size=new System.Drawing.Size(181,65);
            this.GBMethod.TabIndex=9;
            this.GBMethod.TabStop=false;
            this.GBMethod.Text="Single Phase State";
            // 
            // RBIterative
            // 
            this.RBIterative.AutoSize=true;
            this.RBIterative.Location=new System.Drawing.Point(6,42);
            this.RBIterative.Name="RBIterative";
            this.RBIterative.Size=new System.Drawing.Size(123,17);
            this.RBIterative.TabIndex=1;
            this.RBIterative.Text="Iterative Procedures ";
            this.RBIterative.UseVisualStyleBackColor=true;
            this.RBIterative.CheckedChanged+=new System.EventHandler(this.RBIterative_CheckedChanged);
            // 
            // RBBackward
            // 
            this.RBBackward.AutoSize=true;
            this.RBBackward.Checked=true;
            this.RBBackward.Location=new System.Drawing.Point(6,19);
            this.RBBackward.Name="RBBackward";
            this.RBBackward.Size=new System.Drawing.Size(123,17);
            this.RBBackward.TabIndex=0;
            this.RBBackward.TabStop=true;
            this.RBBackward.Text="Backward Equations";
            this.RBBackward.UseVisualStyleBackColor=true;
            this.RBBackward.CheckedChanged+=new System.EventHandler(this.RBBackward_CheckedChanged);
            // 
            // GBMaxwell
            // 
            this.GBMaxwell.Controls.Add(this.CBNoMaxwell);
            this.GBMaxwell.Controls.Add(this.CBMaxwell);
            this.GBMaxwell.Enabled=false;
            this.GBMaxwell.Location=new System.Drawing.Point(193,17);
            this.GBMaxwell.Name="GBMaxwell";
            this.GBMaxwell.Size=new System.Drawing.Size(175,64);
            this.GBMaxwell.TabIndex=10;
            this.GBMaxwell.TabStop=false;
            this.GBMaxwell.Text="Saturation State";
            // 
            // CBNoMaxwell
            // 
            this.CBNoMaxwell.AutoSize=true;
            this.CBNoMaxwell.Checked=true;
            this.CBNoMaxwell.CheckState=System.Windows.Forms.CheckState.Checked;
            this.CBNoMaxwell.Location=new System.Drawing.Point(6,42);
            this.CBNoMaxwell.Name="CBNoMaxwell";
            this.CBNoMaxwell.Size=new System.Drawing.Size(122,17);
            this.CBNoMaxwell.TabIndex=1;
            this.CBNoMaxwell.Text="No Maxwell Criterion";
            this.CBNoMaxwell.UseVisualStyleBackColor=true;
            this.CBNoMaxwell.CheckedChanged+=new System.EventHandler(this.CBNoMaxwell_CheckedChanged);
            // 
            // CBMaxwell
            // 
            this.CBMaxwell.AutoSize=true;
            this.CBMaxwell.Location=new System.Drawing.Point(6,19);
            this.CBMaxwell.Name="CBMaxwell";
            this.CBMaxwell.Size=new System.Drawing.Size(105,17);
            this.CBMaxwell.TabIndex=0;
            this.CBMaxwell.Text="Maxwell Criterion";
            this.CBMaxwell.UseVisualStyleBackColor=true;
            this.CBMaxwell.CheckedChanged+=new System.EventHandler(this.CBMaxwell_CheckedChanged);
            // 
            // BtnCompute
            // 
            this.BtnCompute.Location=new System.Drawing.Point(305,402);
            this.BtnCompute.Name="BtnCompute";
            this.BtnCompute.Size=new System.Drawing.Size(75,23);
            this.BtnCompute.TabIndex=11;
            this.BtnCompute.Text="Compute";
            this.BtnCompute.UseVisualStyleBackColor=true;
            this.BtnCompute.Click+=new System.EventHandler(this.BtnCompute_Click);
            // 
            // ToolTipMain
            // 
            this.ToolTipMain.IsBalloon=true;
            this.ToolTipMain.ToolTipIcon=System.Windows.Forms.ToolTipIcon.Info;
            this.ToolTipMain.ToolTipTitle="No of Digits to Display";
            // 
            // NumericNoOfDigits
            // 
            this.NumericNoOfDigits.Location=new System.Drawing.Point(143,18);
            this.NumericNoOfDigits.Maximum=new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.NumericNoOfDigits.Name="NumericNoOfDigits";
            this.NumericNoOfDigits.Size=new System.Drawing.Size(79,20);
            this.NumericNoOfDigits.TabIndex=4;
            this.NumericNoOfDigits.Tag="No of Digits to Display";
            this.NumericNoOfDigits.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
            this.ToolTipMain.SetToolTip(this.NumericNoOfDigits,"Enter Number of Digits to Display. This will not \r\naffect the Computational accura" +
        "cy");
            this.NumericNoOfDigits.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(this.NumericNoOfDigits_KeyPress);
            // 
            // LBLRegionHeading
            // 
            this.LBLRegionHeading.Location=new System.Drawing.Point(14,19);
            this.LBLRegionHeading.Name="LBLRegionHeading";
            this.LBLRegionHeading.Size=new System.Drawing.Size(120,13);
            this.LBLRegionHeading.TabIndex=12;
            this.LBLRegionHeading.Text="Region (IAPWS-IF97) : ";
            this.LBLRegionHeading.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // GBRegion
            // 
            this.GBRegion.Controls.Add(this.LBLRegionName);
            this.GBRegion.Controls.Add(this.LBLNameHeading);
            this.GBRegion.Controls.Add(this.LBLRegion);
            this.GBRegion.Controls.Add(this.LBLRegionHeading);
            this.GBRegion.Location=new System.Drawing.Point(6,333);
            this.GBRegion.Name="GBRegion";
            this.GBRegion.Size=new System.Drawing.Size(374,63);
            this.GBRegion.TabIndex=14;
            this.GBRegion.TabStop=false;
            this.GBRegion.Text="Region";
            // 
            // LBLRegionName
            // 
            this.LBLRegionName.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.LBLRegionName.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))),((int)(((byte)(0)))),((int)(((byte)(0)))));
            this.LBLRegionName.Location=new System.Drawing.Point(140,42);
            this.LBLRegionName.Name="LBLRegionName";
            this.LBLRegionName.Size=new System.Drawing.Size(130,13);
            this.LBLRegionName.TabIndex=15;
            this.LBLRegionName.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LBLNameHeading
            // 
            this.LBLNameHeading.Location=new System.Drawing.Point(14,42);
            this.LBLNameHeading.Name="LBLNameHeading";
            this.LBLNameHeading.Size=new System.Drawing.Size(120,13);
            this.LBLNameHeading.TabIndex=14;
            this.LBLNameHeading.Text="Region Description : ";
            this.LBLNameHeading.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LBLRegion
            // 
            this.LBLRegion.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            this.LBLRegion.ForeColor=System.Drawing.Color.FromArgb(((int)(((byte)(192)))),((int)(((byte)(0)))),((int)(((byte)(0)))));
            this.LBLRegion.Location=new System.Drawing.Point(140,16);
            this.LBLRegion.Name="LBLRegion";
            this.LBLRegion.Size=new System.Drawing.Size(150,16);
            this.LBLRegion.TabIndex=13;
            this.LBLRegion.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TabSteamXL
            // 
            this.TabSteamXL.Controls.Add(this.TabInput);
            this.TabSteamXL.Controls.Add(this.TabResult);
            this.TabSteamXL.Dock=System.Windows.Forms.DockStyle.Fill;
            this.TabSteamXL.Location=new System.Drawing.Point(0,0);
            this.TabSteamXL.Name="TabSteamXL";
            this.TabSteamXL.SelectedIndex=0;
            this.TabSteamXL.Size=new System.Drawing.Size(420,542);
            this.TabSteamXL.TabIndex=17;
            // 
            // TabInput
            // 
            this.TabInput.AutoScroll=true;
            this.TabInput.BackColor=System.Drawing.SystemColors.Control;
            this.TabInput.Controls.Add(this.SelUnit);
            this.TabInput.Controls.Add(this.GBComputationalMethod);
            this.TabInput.Controls.Add(this.GBOptions);
            this.TabInput.Controls.Add(this.GBInput);
            this.TabInput.Controls.Add(this.GBRegion);
            this.TabInput.Controls.Add(this.BtnCompute);
            this.TabInput.Location=new System.Drawing.Point(4,22);
            this.TabInput.Name="TabInput";
            this.TabInput.Padding=new System.Windows.Forms.Padding(3);
            this.TabInput.Size=new System.Drawing.Size(412,516);
            this.TabInput.TabIndex=0;
            this.TabInput.Text="Input Data";
            // 
            // SelUnit
            // 
            this.SelUnit.ContextMenuStrip=this.cxtunit;
            this.SelUnit.Location=new System.Drawing.Point(6,402);
            this.SelUnit.Name="SelUnit";
            this.SelUnit.Size=new System.Drawing.Size(75,23);
            this.SelUnit.TabIndex=18;
            this.SelUnit.Text="Select Unit";
            this.SelUnit.UseVisualStyleBackColor=true;
            this.SelUnit.Click+=new System.EventHandler(this.SelUnit_Click);
            // 
            // cxtunit
            // 
            this.cxtunit.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SIUnit,
            this.EngUnit});
            this.cxtunit.Name="cxtunit";
            this.cxtunit.Size=new System.Drawing.Size(138,48);
            // 
            // SIUnit
            // 
            this.SIUnit.Name="SIUnit";
            this.SIUnit.Size=new System.Drawing.Size(137,22);
            this.SIUnit.Text="SI Unit";
            this.SIUnit.Click+=new System.EventHandler(this.SIUnit_Click);
            // 
            // EngUnit
            // 
            this.EngUnit.Name="EngUnit";
            this.EngUnit.Size=new System.Drawing.Size(137,22);
            this.EngUnit.Text="English Unit";
            this.EngUnit.Click+=new System.EventHandler(this.EngUnit_Click);
            // 
            // GBComputationalMethod
            // 
            this.GBComputationalMethod.Controls.Add(this.GBMethod);
            this.GBComputationalMethod.Controls.Add(this.GBMaxwell);
            this.GBComputationalMethod.Location=new System.Drawing.Point(6,182);
            this.GBComputationalMethod.Name="GBComputationalMethod";
            this.GBComputationalMethod.Size=new System.Drawing.Size(374,88);
            this.GBComputationalMethod.TabIndex=17;
            this.GBComputationalMethod.TabStop=false;
            this.GBComputationalMethod.Text="Select Computational Methods";
            // 
            // GBOptions
            // 
            this.GBOptions.Controls.Add(this.NumericNoOfDigits);
            this.GBOptions.Controls.Add(this.LBLNoOfDigits);
            this.GBOptions.Location=new System.Drawing.Point(6,276);
            this.GBOptions.Name="GBOptions";
            this.GBOptions.Size=new System.Drawing.Size(374,51);
            this.GBOptions.TabIndex=16;
            this.GBOptions.TabStop=false;
            this.GBOptions.Text="Options";
            // 
            // LBLNoOfDigits
            // 
            this.LBLNoOfDigits.Location=new System.Drawing.Point(19,18);
            this.LBLNoOfDigits.Name="LBLNoOfDigits";
            this.LBLNoOfDigits.Size=new System.Drawing.Size(120,18);
            this.LBLNoOfDigits.TabIndex=0;
            this.LBLNoOfDigits.Text="No of Digits to Display";
            this.LBLNoOfDigits.TextAlign=System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TabResult
            // 
            this.TabResult.BackColor=System.Drawing.SystemColors.Control;
            this.TabResult.Controls.Add(this.DataGridResult);
            this.TabResult.Location=new System.Drawing.Point(4,22);
            this.TabResult.Name="TabResult";
            this.TabResult.Padding=new System.Windows.Forms.Padding(3);
            this.TabResult.Size=new System.Drawing.Size(412,516);
            this.TabResult.TabIndex=1;
            this.TabResult.Text="Thermodynamic Properties";
            // 
            // DataGridResult
            // 
            this.DataGridResult.AllowUserToAddRows=false;
            this.DataGridResult.AllowUserToDeleteRows=false;
            this.DataGridResult.AllowUserToResizeColumns=false;
            this.DataGridResult.AllowUserToResizeRows=false;
            dataGridViewCellStyle1.Alignment=System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor=System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.Font=new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(0)));
            dataGridViewCellStyle1.ForeColor=System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.SelectionBackColor=System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.SelectionForeColor=System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode=System.Windows.Forms.DataGridViewTriState.True;
            this.DataGridResult.ColumnHeadersDefaultCellStyle=dataGridViewCellStyle1;
            this.DataGridResult.ColumnHeadersHeight=30;
            this.DataGridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColProperty,
            this.ColResult,
            this.ColSelCell1,
            this.ColCell1,
            this.ColResult2,
            this.ColSelCell2,
            this.ColCell2,
            this.ColFinal,
            this.ColSelCell3,
            this.ColCell3});
            this.DataGridResult.Dock=System.Windows.Forms.DockStyle.Fill;
            this.DataGridResult.Location=new System.Drawing.Point(3,3);
            this.DataGridResult.Name="DataGridResult";
            this.DataGridResult.RowHeadersVisible=false;
            this.DataGridResult.RowTemplate.Height=20;
            this.DataGridResult.SelectionMode=System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DataGridResult.Size=new System.Drawing.Size(406,510);
            this.DataGridResult.TabIndex=0;
            this.DataGridResult.CellClick+=new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridResult_CellClick);
            // 
            // ColProperty
            // 
            this.ColProperty.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.BackColor=System.Drawing.SystemColors.GradientInactiveCaption;
            this.ColProperty.DefaultCellStyle=dataGridViewCellStyle2;
            this.ColProperty.FillWeight=30F;
            this.ColProperty.Frozen=true;
            this.ColProperty.HeaderText="Property";
            this.ColProperty.MinimumWidth=80;
            this.ColProperty.Name="ColProperty";
            this.ColProperty.ReadOnly=true;
            this.ColProperty.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.ColProperty.SortMode=System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColProperty.Width=80;
            // 
            // ColResult
            // 
            this.ColResult.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColResult.HeaderText="Result";
            this.ColResult.MinimumWidth=120;
            this.ColResult.Name="ColResult";
            this.ColResult.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.ColResult.SortMode=System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColSelCell1
            // 
            this.ColSelCell1.FillWeight=20F;
            this.ColSelCell1.HeaderText="";
            this.ColSelCell1.Image=global::SteamXL2007.Properties.Resources.Calendar_scheduleHS;
            this.ColSelCell1.MinimumWidth=10;
            this.ColSelCell1.Name="ColSelCell1";
            this.ColSelCell1.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.ColSelCell1.ToolTipText="Click to copy function to cell";
            this.ColSelCell1.Width=20;
            // 
            // ColCell1
            // 
            this.ColCell1.FillWeight=40F;
            this.ColCell1.HeaderText="Cell";
            this.ColCell1.MinimumWidth=20;
            this.ColCell1.Name="ColCell1";
            this.ColCell1.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.ColCell1.SortMode=System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColCell1.Width=41;
            // 
            // ColResult2
            // 
            this.ColResult2.HeaderText="Vapor";
            this.ColResult2.MinimumWidth=100;
            this.ColResult2.Name="ColResult2";
            this.ColResult2.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.ColResult2.SortMode=System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColResult2.Visible=false;
            // 
            // ColSelCell2
            // 
            this.ColSelCell2.FillWeight=20F;
            this.ColSelCell2.HeaderText="";
            this.ColSelCell2.Image=global::SteamXL2007.Properties.Resources.Calendar_scheduleHS;
            this.ColSelCell2.MinimumWidth=10;
            this.ColSelCell2.Name="ColSelCell2";
            this.ColSelCell2.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.ColSelCell2.Visible=false;
            this.ColSelCell2.Width=23;
            // 
            // ColCell2
            // 
            this.ColCell2.FillWeight=40F;
            this.ColCell2.HeaderText="Cell";
            this.ColCell2.MinimumWidth=20;
            this.ColCell2.Name="ColCell2";
            this.ColCell2.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.ColCell2.SortMode=System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColCell2.Visible=false;
            this.ColCell2.Width=40;
            // 
            // ColFinal
            // 
            this.ColFinal.HeaderText="Final Condition";
            this.ColFinal.MinimumWidth=100;
            this.ColFinal.Name="ColFinal";
            // 
            // ColSelCell3
            // 
            this.ColSelCell3.FillWeight=20F;
            this.ColSelCell3.HeaderText="";
            this.ColSelCell3.Image=global::SteamXL2007.Properties.Resources.Calendar_scheduleHS;
            this.ColSelCell3.MinimumWidth=10;
            this.ColSelCell3.Name="ColSelCell3";
            this.ColSelCell3.Width=21;
            // 
            // ColCell3
            // 
            this.ColCell3.FillWeight=40F;
            this.ColCell3.HeaderText="Cell";
            this.ColCell3.MinimumWidth=20;
            this.ColCell3.Name="ColCell3";
            this.ColCell3.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.ColCell3.SortMode=System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColCell3.Width=40;
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.FillWeight=13F;
            this.dataGridViewImageColumn1.HeaderText="";
            this.dataGridViewImageColumn1.Image=global::SteamXL2007.Properties.Resources.Calendar_scheduleHS;
            this.dataGridViewImageColumn1.MinimumWidth=10;
            this.dataGridViewImageColumn1.Name="dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable=System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewImageColumn1.Width=23;
            // 
            // ErrorRange
            // 
            this.ErrorRange.ContainerControl=this;
            // 
            // SteamXLUI
            // 
            this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
            this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll=true;
            this.Controls.Add(this.TabSteamXL);
            this.DoubleBuffered=true;
            this.Name="SteamXLUI";
            this.Size=new System.Drawing.Size(420,542);
            this.Load+=new System.EventHandler(this.SteamXLUI_Load);
            this.GBInput.ResumeLayout(false);
            this.GBInput.PerformLayout();
            this.GBMethod.ResumeLayout(false);
            this.GBMethod.PerformLayout();
            this.GBMaxwell.ResumeLayout(false);
            this.GBMaxwell.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericNoOfDigits)).EndInit();
            this.GBRegion.ResumeLayout(false);
            this.TabSteamXL.ResumeLayout(false);
            this.TabInput.ResumeLayout(false);
            this.cxtunit.ResumeLayout(false);
            this.GBComputationalMethod.ResumeLayout(false);
            this.GBOptions.ResumeLayout(false);
            this.TabResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorRange)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LBLProperty1;
        private System.Windows.Forms.TextBox TBProperty1;
        private System.Windows.Forms.Button BtnProperty1Cell;
        private System.Windows.Forms.TextBox TBProperty2;
        private System.Windows.Forms.Label LBLProperty2;
        private System.Windows.Forms.Button BtnProperty2Cell;
        private System.Windows.Forms.ComboBox CBInputFunction;
        private System.Windows.Forms.Label LBLFunction;
        private System.Windows.Forms.GroupBox GBInput;
        private System.Windows.Forms.GroupBox GBMethod;
        private System.Windows.Forms.RadioButton RBBackward;
        private System.Windows.Forms.RadioButton RBIterative;
        private System.Windows.Forms.GroupBox GBMaxwell;
        private System.Windows.Forms.CheckBox CBMaxwell;
        private System.Windows.Forms.CheckBox CBNoMaxwell;
        private System.Windows.Forms.Button BtnCompute;
        private System.Windows.Forms.ToolTip ToolTipMain;
        private System.Windows.Forms.Label LBLRegionHeading;
        private System.Windows.Forms.GroupBox GBRegion;
        private System.Windows.Forms.Label LBLRegion;
        private System.Windows.Forms.TabControl TabSteamXL;
        private System.Windows.Forms.TabPage TabInput;
        private System.Windows.Forms.TabPage TabResult;
        private System.Windows.Forms.DataGridView DataGridResult;
        private System.Windows.Forms.Label LBLRegionName;
        private System.Windows.Forms.Label LBLNameHeading;
        private System.Windows.Forms.Label LBLWavelengthofLight;
        private System.Windows.Forms.ComboBox CBLightLamda;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.GroupBox GBOptions;
        private System.Windows.Forms.Label LBLNoOfDigits;
        private System.Windows.Forms.NumericUpDown NumericNoOfDigits;
        private System.Windows.Forms.GroupBox GBComputationalMethod;
        private System.Windows.Forms.TextBox TBLightLamda;
        private System.Windows.Forms.ErrorProvider ErrorRange;
        private System.Windows.Forms.TextBox TxtPty1Cell;
        private System.Windows.Forms.TextBox TxtPty2Cell;
        private System.Windows.Forms.CheckBox CbPty1Cell;
        private System.Windows.Forms.CheckBox CbPty2Cell;
        private System.Windows.Forms.ContextMenuStrip cxtunit;
        private System.Windows.Forms.ToolStripMenuItem SIUnit;
        private System.Windows.Forms.ToolStripMenuItem EngUnit;
        private System.Windows.Forms.Button SelUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColResult;
        private System.Windows.Forms.DataGridViewImageColumn ColSelCell1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCell1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColResult2;
        private System.Windows.Forms.DataGridViewImageColumn ColSelCell2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCell2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFinal;
        private System.Windows.Forms.DataGridViewImageColumn ColSelCell3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCell3;
    }
}
