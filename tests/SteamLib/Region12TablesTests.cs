using System;
using SteamLib;
using Xunit;

namespace SteamXL.Tests
{
    public class Region12TablesTests
    {
        // IF97 Table 7 (region 1) and Table 24 (subregions 2a, 2b, 2c): T(p,h) in K
        [Theory]
        [InlineData("1", 3.0, 500.0, 391.798509)]
        [InlineData("1", 80.0, 500.0, 378.108626)]
        [InlineData("1", 80.0, 1500.0, 611.041229)]
        [InlineData("2a", 0.001, 3000.0, 534.433241)]
        [InlineData("2a", 3.0, 3000.0, 575.373370)]
        [InlineData("2a", 3.0, 4000.0, 1010.77577)]
        [InlineData("2b", 5.0, 3500.0, 801.299102)]
        [InlineData("2b", 5.0, 4000.0, 1015.31583)]
        [InlineData("2b", 25.0, 3500.0, 875.279054)]
        [InlineData("2c", 40.0, 2700.0, 743.056411)]
        [InlineData("2c", 60.0, 2700.0, 791.137067)]
        [InlineData("2c", 60.0, 3200.0, 882.756860)]
        public void BackwardTph_MatchesIF97(string region, double p, double h, double expectedT)
        {
            var water = new IAPWSIF97();
            double t;
            switch (region)
            {
                case "1": t = water.Region1BackCalcTph(p, h); break;
                case "2a": t = water.Region2aBackCalcTph(p, h); break;
                case "2b": t = water.Region2bBackCalcTph(p, h); break;
                default: t = water.Region2cBackCalcTph(p, h); break;
            }
            Assert.Equal(expectedT, t, 1e-5);
        }

        // IF97 Table 9 (region 1) and Table 29 (subregions 2a, 2b, 2c): T(p,s) in K
        [Theory]
        [InlineData("1", 3.0, 0.5, 307.842258)]
        [InlineData("1", 80.0, 0.5, 309.979785)]
        [InlineData("1", 80.0, 3.0, 565.899909)]
        [InlineData("2a", 0.1, 7.5, 399.517097)]
        [InlineData("2a", 0.1, 8.0, 514.127081)]
        [InlineData("2a", 2.5, 8.0, 1039.84917)]
        [InlineData("2b", 8.0, 6.0, 600.484040)]
        [InlineData("2b", 8.0, 7.5, 1064.95556)]
        [InlineData("2b", 90.0, 6.0, 1038.01126)]
        [InlineData("2c", 20.0, 5.75, 697.992849)]
        [InlineData("2c", 80.0, 5.25, 854.011484)]
        [InlineData("2c", 80.0, 5.75, 949.017998)]
        public void BackwardTps_MatchesIF97(string region, double p, double s, double expectedT)
        {
            var water = new IAPWSIF97();
            double t;
            switch (region)
            {
                case "1": t = water.Region1BackCalcTPs(p, s); break;
                case "2a": t = water.Region2aBackCalcTPs(p, s); break;
                case "2b": t = water.Region2bBackCalcTPs(p, s); break;
                default: t = water.Region2cBackCalcTPs(p, s); break;
            }
            Assert.Equal(expectedT, t, 1e-5);
        }

        // IF97 Table 18: the metastable-vapour equation (eqs. 18 and 19) at (T, p) -> u, s, cp, w;
        // cv against cp - T (dv/dT)_p^2 / -(dv/dp)_T from the metastable v by central differences.
        [Theory]
        [InlineData(450.0, 1.0, 2576.29461, 6.56660377, 2.76349265, 498.408101)]
        [InlineData(440.0, 1.0, 2553.93894, 6.50218759, 2.98166443, 489.363295)]
        [InlineData(450.0, 1.5, 2538.81758, 6.29170440, 3.62795578, 481.941819)]
        public void Region2Metastable_MatchesTable18(double T, double p, double u, double s, double cp, double w)
        {
            var water = new IAPWSIF97();
            Assert.Equal(u, water.uRegion2MetaCalc(p, T), 1e-5);
            Assert.Equal(s, water.sRegion2MetaCalc(p, T), 1e-8);
            Assert.Equal(cp, water.CpRegion2MetaCalc(p, T), 1e-8);
            Assert.Equal(w, water.wRegion2MetaCalc(p, T), 1e-6);
            double dvdT = (water.vRegion2MetaCalc(p, T + 1e-3) - water.vRegion2MetaCalc(p, T - 1e-3)) / 2e-3;
            double dvdp = (water.vRegion2MetaCalc(p + 1e-6, T) - water.vRegion2MetaCalc(p - 1e-6, T)) / 2e-6;
            Assert.Equal(cp + T * dvdT * dvdT / dvdp * 1000, water.CvRegion2MetaCalc(p, T), 1e-6);
        }

        // Region 2 isothermal throttling coefficient (dh/dp)_T = v (1 - T alphav), in m3/kg,
        // against a central difference of the region 2 enthalpy (kJ/kg per MPa / 1000).
        [Theory]
        [InlineData(0.0035, 300.0)]
        [InlineData(30.0, 700.0)]
        public void Region2IsoThrottCoeff_IsTheEnthalpyPressureDerivative(double p, double T)
        {
            var water = new IAPWSIF97();
            double dp = 1e-4 * p;
            double dhdp = (water.EnthalpyRegion2Calc(p + dp, T) - water.EnthalpyRegion2Calc(p - dp, T)) / (2 * dp) / 1000;
            Assert.Equal(dhdp, water.IsoThrottCoeffRegion2Calc(p, T), Math.Abs(dhdp) * 1e-5);
        }

        // Region 1 v -> p and v -> T searches: each call finds its own root, not the one an
        // earlier call on the same object found.
        [Fact]
        public void Region1ReverseSearches_FindThisCallsRoot()
        {
            var water = new IAPWSIF97();
            water.IterationPvTRegion1(water.vRegion1Calc(8, 300), 300);
            Assert.Equal(3, water.IterationPvTRegion1(water.vRegion1Calc(3, 300), 300), 6);
            water.IterationTvPRegion1(water.vRegion1Calc(3, 320), 3);
            Assert.Equal(350, water.IterationTvPRegion1(water.vRegion1Calc(3, 350), 3), 6);
        }

        // IF97 eqs. 20 and 21: the B2bc check point p = 100 MPa, h = 3516.004323 kJ/kg
        [Theory]
        [InlineData(100.0, 3516.004323)]
        public void BoundaryB2bc_MatchesIF97(double p, double h)
        {
            var water = new IAPWSIF97();
            Assert.Equal(p, water.BoundaryP2bc(p, h), 1e-6);
            Assert.Equal(h, water.Boundaryh2bc(p), 1e-6);
        }

        // IF97 Table 15: region 2 at 300 K has s = 8.52238967 at 0.0035 MPa; the Brent search over
        // its low-pressure bracket gives that pressure back.
        [Fact]
        public void Region2BrentPTs_GivesBackTable15Pressure()
        {
            Assert.Equal(0.0035, new IAPWSIF97().Region2BrentPTs(300.0, 8.52238967), 1e-8);
        }
    }
}
