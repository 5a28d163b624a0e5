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
        }
    }
}
