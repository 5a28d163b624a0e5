using System;

namespace SteamLib
{
    // Auxiliary saturation equations that accompany IAPWS-95 (Wagner and Pruss, IAPWS
    // Supplementary Release on Saturation Properties of Ordinary Water Substance): vapour pressure
    // and saturated liquid and vapour densities as functions of T, with Theta = 1 - T/Tc. They
    // serve as starting values for the saturation iterations; valid from 273.16 K to Tc.
    public class IAPWS95
    {
        // Critical point of the release: K, MPa, kg/m3.
        private const double Tc = 647.096;

        private const double Pc = 22.064;

        private const double Rhoc = 322.0;

        // Vapour pressure: a1..a6 and exponents 1, 1.5, 3, 3.5, 4, 7.5.
        private double[] VaporPressureaArray = { -7.85951783, 1.84408259, -11.7866497, 22.6807411, -15.9618719, 1.80122502 };

        private double[] VaporPressureExpArray = { 1, 1.5, 3, 3.5, 4, 7.5 };

        // Saturated liquid density: b1..b6 and exponents 1/3, 2/3, 5/3, 16/3, 43/3, 110/3.
        private double[] DensityLiquidbArray = { 1.99274064, 1.09965342, -0.510839303, -1.75493479, -45.5170352, -6.74694450e5 };

        private double[] DensityLiquidExpArray = { 1.0 / 3, 2.0 / 3, 5.0 / 3, 16.0 / 3, 43.0 / 3, 110.0 / 3 };

        // Saturated vapour density: c1..c6 and exponents 2/6, 4/6, 8/6, 18/6, 37/6, 71/6.
        private double[] DensityVaporcArray = { -2.0315024, -2.6830294, -5.38626492, -17.2991605, -44.7586581, -63.9201063 };

        private double[] DensityVaporExpArray = { 2.0 / 6, 4.0 / 6, 8.0 / 6, 18.0 / 6, 37.0 / 6, 71.0 / 6 };

        public IAPWS95()
        {
        }

        // Saturated liquid density in kg/m3: rho'/Rhoc = 1 + sum b_i*Theta^e_i.
        public double DensityLiquid(double temperature)
        {
            double _Theta = 1 - temperature / Tc;
            double _Sum = 0;
            for (int i = 0; i < 6; i++)
            {
                _Sum = _Sum + this.DensityLiquidbArray[i] * Math.Pow(_Theta, this.DensityLiquidExpArray[i]);
            }

            return (1 + _Sum) * Rhoc;
        }

        // Saturated vapour density in kg/m3: ln(rho''/Rhoc) = sum c_i*Theta^e_i.
        public double DensityVapor(double temperature)
        {
            double _Theta = 1 - temperature / Tc;
            double _Sum = 0;
            for (int i = 0; i < 6; i++)
            {
                _Sum = _Sum + this.DensityVaporcArray[i] * Math.Pow(_Theta, this.DensityVaporExpArray[i]);
            }

            return Math.Exp(_Sum) * Rhoc;
        }

        // Vapour pressure in MPa: ln(p/Pc) = Tc/T * sum a_i*Theta^e_i.
        public double VaporPressure(double temperature)
        {
            double _Theta = 1 - temperature / Tc;
            double _Sum = 0;
            for (int i = 0; i < 6; i++)
            {
                _Sum = _Sum + this.VaporPressureaArray[i] * Math.Pow(_Theta, this.VaporPressureExpArray[i]);
            }

            return Math.Exp(Tc / temperature * _Sum) * Pc;
        }
    }
}
