using System;
using SteamLib;
using Xunit;

namespace SteamXL.Tests
{
    public class Region3Region5Tests
    {
        private static void Near(double expected, double actual)
        {
            Assert.True(Math.Abs(actual - expected) <= 1e-8 * Math.Abs(expected),
                "expected " + expected.ToString("R") + ", got " + actual.ToString("R"));
        }

        // IF97 Table 33: region 3 at (rho, T) -> p, h, u, s, cp, w (Helmholtz eq. 28).
        [Theory]
        [InlineData(500.0, 650.0, 25.5837018, 1863.43019, 1812.26279, 4.05427273, 13.8935717, 502.005554)]
        [InlineData(200.0, 650.0, 22.2930643, 2375.12401, 2263.65868, 4.85438792, 44.6579342, 383.444594)]
        [InlineData(500.0, 750.0, 78.3095639, 2258.68845, 2102.06932, 4.46971906, 6.34165359, 760.696041)]
        public void Region3PropertiesMatchTable33(double rho, double T, double p, double h, double u, double s, double cp, double w)
        {
            var steam = new IAPWSIF97();
            Near(p, steam.PRegion3Calc(rho, T));
            Near(h, steam.EnthalpyRegion3Calc(rho, T));
            Near(u, steam.uRegion3Calc(rho, T));
            Near(s, steam.sRegion3Calc(rho, T));
            Near(cp, steam.CpRegion3Calc(rho, T));
            Near(w, steam.wRegion3Calc(rho, T));

            // Region3Calc at (Rho, T): its pressure feeds the properties that need one.
            steam.Rho = rho;
            steam.T = T;
            steam.Region3Calc();
            Near(p, steam.P);
            Near(w * w * rho / (p * 1e6), steam.IsenExp);
            Near(-steam.JouleThomCoeff * cp, steam.IsoJouleThomCoeff);
            Near(steam.ThermDiffRegion3Calc(rho, p, T), steam.ThermDiff);

            // The density residual p/(rho R T) - Delta PhiDelta vanishes at the table's point, and
            // its density derivatives match central differences.
            steam.P = p;
            steam.T = T;
            Assert.Equal(0, steam.fnDensityR3Calc(p, T, rho), 1e-8);
            double d = 1e-4 * rho;
            double dfn = (steam.fnDensityR3Calc(p, T, rho + d) - steam.fnDensityR3Calc(p, T, rho - d)) / (2 * d);
            Assert.Equal(dfn, steam.fnDensityR3_Calc(p, T, rho), Math.Abs(dfn) * 1e-6);
            double dphi = (steam.PhiDeltaCalc(p, T, rho + d) - steam.PhiDeltaCalc(p, T, rho - d)) / (2 * d);
            Assert.Equal(dphi, steam.PhiDelta_Calc(p, T, rho), Math.Abs(dphi) * 1e-6);
        }

        // IF97 Table 42: region 5 at (p, T) -> v, h, u, s, cp, w (Gibbs eqs. 32-34).
        [Theory]
        [InlineData(0.5, 1500.0, 1.38455090, 5219.76855, 4527.49310, 9.65408875, 2.61609445, 917.068690)]
        [InlineData(30.0, 1500.0, 0.0230761299, 5167.23514, 4474.95124, 7.72970133, 2.72724317, 928.548002)]
        [InlineData(30.0, 2000.0, 0.0311385219, 6571.22604, 5637.07038, 8.53640523, 2.88569882, 1067.36948)]
        public void Region5PropertiesMatchTable42(double p, double T, double v, double h, double u, double s, double cp, double w)
        {
            var steam = new IAPWSIF97();
            Near(v, steam.vRegion5Calc(p, T));
            Near(h, steam.EnthalpyRegion5Calc(p, T));
            Near(u, steam.uRegion5Calc(p, T));
            Near(s, steam.sRegion5Calc(p, T));
            Near(cp, steam.CpRegion5Calc(p, T));
            Near(w, steam.wRegion5Calc(p, T));

            // Region5Calc: deltaT = (dh/dp)_T (m3/kg) by a central difference, (dp/dv)_T = 1/(dv/dp)_T.
            steam.P = p;
            steam.T = T;
            steam.Region5Calc();
            double dhdp = (steam.EnthalpyRegion5Calc(p * 1.0001, T) - steam.EnthalpyRegion5Calc(p * 0.9999, T)) / (0.0002 * p) / 1000;
            Assert.Equal(dhdp, steam.deltaT, Math.Abs(dhdp) * 1e-5);
            Near(1 / steam.dvdP_TRegion5Calc(p, T), steam.dPdv_TRegion5Calc(p, T));
        }

        // The Newton solvers start from the temperature they are given and give back Table 33's
        // (rho, T) = (500, 650) and Table 42's T = 1500 K.
        [Fact]
        public void NewtonSolversGiveBackTheCheckState()
        {
            object[] ph = new IAPWSIF97().Region3NewtonMethodTPh(25.5837018, 640.0, 480.0, 1863.43019);
            object[] ps = new IAPWSIF97().Region3NewtonMethodTPs(25.5837018, 640.0, 480.0, 4.05427273);

            Assert.Equal(500.0, (double)ph[0], 1e-5);
            Assert.Equal(650.0, (double)ph[1], 1e-5);
            Assert.Equal(500.0, (double)ps[0], 1e-5);
            Assert.Equal(650.0, (double)ps[1], 1e-5);
            Assert.Equal(1500.0, new IAPWSIF97().Region5NewtonMethodThs(0.5, 5219.76855, 9.65408875), 1e-5);
        }

        // Region 3 (u, v) back to (p, T): Table 33's 500 kg/m3 at 650 K, and 120 kg/m3 at 630 K,
        // where the Newton steps leave the 623.15-863.15 K window.
        [Theory]
        [InlineData(500.0, 650.0)]
        [InlineData(120.0, 630.0)]
        public void Region3Newton2DPTuvGivesBackPressureAndTemperature(double rho, double T)
        {
            var steam = new IAPWSIF97();
            object[] pT = steam.Region3Newton2DPTuv(steam.uRegion3Calc(rho, T), 1 / rho);
            Near(steam.PRegion3Calc(rho, T), (double)pT[0]);
            Near(T, (double)pT[1]);
        }
    }
}
