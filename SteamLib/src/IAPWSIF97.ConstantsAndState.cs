namespace SteamLib
{
    public partial class IAPWSIF97
    {
        #region IF97 reference constants
        /// <summary>
        /// Specific gas constant of water in kJ/(kg K), IF97 eq. 1. Read as this.R, so it is an
        /// instance member.
        /// </summary>
        public readonly double R = 0.461526;

        /// <summary>
        /// Critical temperature in K, IF97 eq. 2.
        /// </summary>
        public const double Tc = 647.096;

        /// <summary>
        /// Critical pressure in MPa, IF97 eq. 3.
        /// </summary>
        public readonly double Pc = 22.064;

        /// <summary>
        /// Critical density in kg/m3, IF97 eq. 4.
        /// </summary>
        public readonly double Rhoc = 322.0;

        /// <summary>
        /// Reducing pressure (MPa) and temperature (K) of region 1, IF97 eq. 7.
        /// </summary>
        public const double Eqn7P_ = 16.53;

        public const double Eqn7T_ = 1386.0;

        /// <summary>
        /// Reducing pressure (MPa) and temperature (K) of region 2, ideal-gas part, IF97 eq. 16.
        /// </summary>
        public const double Eqn16P_ = 1.0;

        public const double Eqn16T_ = 540.0;

        /// <summary>
        /// Reducing pressure (MPa) and temperature (K) of region 2, residual part, IF97 eq. 17.
        /// </summary>
        public const double Eqn17P_ = 1.0;

        public const double Eqn17T_ = 540.0;

        /// <summary>
        /// Reducing pressure (MPa) and temperature (K) of region 5, IF97 eq. 32.
        /// </summary>
        public readonly double Eqn32P_ = 1.0;

        public readonly double Eqn32T_ = 1000.0;

        /// <summary>
        /// Reducing enthalpy in kJ/kg of the boundary h3ab(p), SR3-03 eq. 1.
        /// </summary>
        public const double Eqnh3abh_ = 1.0;
        #endregion

        #region State shared by the boundary and iteration methods
        /// <summary>
        /// Region found by the last boundary check: 1, 2, 3, 4 (two-phase) or 5.
        /// </summary>
        public int Region;

        /// <summary>
        /// Solution vector of the two-variable Newton iterations.
        /// </summary>
        public double[] MatrixX = new double[2];

        public double[] Parray = new double[100];

        public double[] PvTarray = new double[100];

        public double[] Tarray = new double[100];

        public double[] TvParray = new double[100];

        public bool ConvergedPoint;

        public int OutOfRange;

        public bool OutOfRange97;
        #endregion
    }
}
