using System.Windows.Forms;

namespace SteamXL2007.UI
{
    /// <summary>
    /// The "Reference Constants" pane: the constants SteamLib computes with, read from
    /// SteamLib.IAPWSIF97 itself, so the list always shows the values in use.
    /// </summary>
    public class ReferenceConstants : UserControl
    {
        private DataGridView GridConstants;

        public ReferenceConstants()
        {
            SteamLib.IAPWSIF97 iapws = new SteamLib.IAPWSIF97();
            GridConstants = new DataGridView();
            GridConstants.Name = "GridConstants";
            GridConstants.Dock = DockStyle.Fill;
            GridConstants.ReadOnly = true;
            GridConstants.AllowUserToAddRows = false;
            GridConstants.AllowUserToDeleteRows = false;
            GridConstants.RowHeadersVisible = false;
            GridConstants.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            GridConstants.Columns.Add("ColName", "Constant");
            GridConstants.Columns.Add("ColSymbol", "Symbol");
            GridConstants.Columns.Add("ColValue", "Value");
            GridConstants.Columns.Add("ColUnit", "Unit");
            // Symbol, value and unit are shown whole; the name takes the width that is left, on
            // two lines where it needs them.
            GridConstants.RowTemplate.Height = 32;
            GridConstants.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            GridConstants.Columns[1].HeaderText = string.Empty;
            GridConstants.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            GridConstants.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            GridConstants.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            GridConstants.Rows.Add("Gas constant", "R", iapws.R, "kJ/(kg K)");
            GridConstants.Rows.Add("Critical temperature", "Tc", SteamLib.IAPWSIF97.Tc, "K");
            GridConstants.Rows.Add("Critical pressure", "Pc", iapws.Pc, "MPa");
            GridConstants.Rows.Add("Critical density", "ρc", iapws.Rhoc, "kg/m3");
            GridConstants.Rows.Add("Molar mass", "M", SteamLib.IAPWSIF97.M, "kg/mol");
            GridConstants.Rows.Add("Boltzmann constant", "k", SteamLib.IAPWSIF97.k, "J/K");
            GridConstants.Rows.Add("Avogadro constant", "NA", SteamLib.IAPWSIF97.NA, "1/mol");
            GridConstants.Rows.Add("Polarizability", "α", SteamLib.IAPWSIF97.Alpha, "C2 m2/J");
            GridConstants.Rows.Add("Vacuum permittivity", "ε0", SteamLib.IAPWSIF97.Epsilon0, "C2/(J m)");
            GridConstants.Rows.Add("Dipole moment", "μ", SteamLib.IAPWSIF97.mu, "C m");
            // The refractive index formulation gives both wavelengths reduced by 0.589 μm.
            GridConstants.Rows.Add("UV wavelength", "λUV", SteamLib.IAPWSIF97.LamUV, "x0.589 μm");
            GridConstants.Rows.Add("IR wavelength", "λIR", SteamLib.IAPWSIF97.LamIR, "x0.589 μm");
            Controls.Add(GridConstants);
            Name = "ReferenceConstants";
            Size = new System.Drawing.Size(310, 400);
        }
    }
}
