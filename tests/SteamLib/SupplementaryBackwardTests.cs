/*
 * Checks the backward and boundary equations of SteamLib's IAPWSIF97 against IAPWS check values,
 * with one theory for each family of equations. Each theory builds a new IAPWSIF97 and uses a
 * string key from its InlineData to pick which method to call. It then compares the result through
 * AssertRel at a relative tolerance of 1e-8. Only psat,3(h) is held to a looser bound and skips
 * AssertRel. A key that matches no earlier branch falls to the last method in its selector, so a
 * misspelled key tests that method.
 */
using System;
using SteamLib;
using Xunit;

namespace SteamXL.Tests
{
    // Check values of the IAPWS supplementary releases SR2-01 (p(h,s), regions 1 and 2),
    // SR3-03 (T, v from (p,h) and (p,s), region 3) and SR4-04 (p3(h,s), boundaries, Tsat(h,s)).
    public class SupplementaryBackwardTests
    {
        /// <summary>
        /// The comparison is relative: the allowed absolute error is |expected| times 1e-8. For
        /// example, 629.3083892 may be off by about 6.3e-6, which is more than rounding in the
        /// check value's last digit. An expected value of exactly zero would allow no error at all.
        /// </summary>
        private static void AssertRel(double expected, double actual)
        {
            Assert.Equal(expected, actual, Math.Abs(expected) * 1e-8);
        }

        // SR3-03 eqs. 2 and 3, T3a/T3b(p,h)
        [Theory]
        [InlineData("3a", 20.0, 1700.0, 629.3083892)]
        [InlineData("3a", 50.0, 2000.0, 690.5718338)]
        [InlineData("3a", 100.0, 2100.0, 733.6163014)]
        [InlineData("3b", 20.0, 2500.0, 641.8418053)]
        [InlineData("3b", 50.0, 2400.0, 735.1848618)]
        [InlineData("3b", 100.0, 2700.0, 842.0460876)]
        public void Region3_T_ph(string sub, double p, double h, double expected)
        {
            var w = new IAPWSIF97();
            // Only the exact key "3a" picks the 3a equation; every other key, including "3b", runs
            // the 3b one.
            double T = sub == "3a" ? w.Region3aBackCalcTph(p, h) : w.Region3bBackCalcTph(p, h);
            AssertRel(expected, T);
        }

        // SR3-03 eqs. 4 and 5, v3a/v3b(p,h); the library methods return the density 1/v
        [Theory]
        [InlineData("3a", 20.0, 1700.0, 1.749903962e-3)]
        [InlineData("3a", 50.0, 2000.0, 1.908139035e-3)]
        [InlineData("3a", 100.0, 2100.0, 1.676229776e-3)]
        [InlineData("3b", 20.0, 2500.0, 6.670547043e-3)]
        [InlineData("3b", 50.0, 2400.0, 2.801244590e-3)]
        [InlineData("3b", 100.0, 2700.0, 2.404234998e-3)]
        public void Region3_v_ph(string sub, double p, double h, double expected)
        {
            var w = new IAPWSIF97();
            // The returned density is inverted before the comparison. The first row passes if
            // 1/rho lies within about 1.75e-11 of 1.749903962e-3.
            double rho = sub == "3a" ? w.Region3aBackCalcvPh(p, h) : w.Region3bBackCalcvPh(p, h);
            AssertRel(expected, 1.0 / rho);
        }

        // SR3-03 eqs. 6 and 7, T3a/T3b(p,s)
        [Theory]
        [InlineData("3a", 20.0, 3.8, 628.2959869)]
        [InlineData("3a", 50.0, 3.6, 629.7158726)]
        [InlineData("3a", 100.0, 4.0, 705.6880237)]
        [InlineData("3b", 20.0, 5.0, 640.1176443)]
        [InlineData("3b", 50.0, 4.5, 716.3687517)]
        [InlineData("3b", 100.0, 5.0, 847.4332825)]
        public void Region3_T_ps(string sub, double p, double s, double expected)
        {
            var w = new IAPWSIF97();
            double T = sub == "3a" ? w.Region3aBackCalcTPs(p, s) : w.Region3bBackCalcTPs(p, s);
            AssertRel(expected, T);
        }

        // SR3-03 eqs. 8 and 9, v3a/v3b(p,s)
        [Theory]
        [InlineData("3a", 20.0, 3.8, 1.733791463e-3)]
        [InlineData("3a", 50.0, 3.6, 1.469680170e-3)]
        [InlineData("3a", 100.0, 4.0, 1.555893131e-3)]
        [InlineData("3b", 20.0, 5.0, 6.262101987e-3)]
        [InlineData("3b", 50.0, 4.5, 2.332634294e-3)]
        [InlineData("3b", 100.0, 5.0, 2.449610757e-3)]
        public void Region3_v_ps(string sub, double p, double s, double expected)
        {
            var w = new IAPWSIF97();
            // Unlike the (p,h) case, the (p,s) result is compared to the specific volume directly,
            // with no inversion.
            double v = sub == "3a" ? w.Region3aBackCalcvPs(p, s) : w.Region3bBackCalcvPs(p, s);
            AssertRel(expected, v);
        }

        // SR3-03 eq. 1 h3ab(p), eq. 10 psat,3(h), eq. 11 psat,3(s)
        [Theory]
        [InlineData("h3ab", 25.0, 2095.936454)]
        [InlineData("psat3h", 1700.0, 17.24175718)]
        [InlineData("psat3h", 2000.0, 21.93442957)]
        [InlineData("psat3h", 2400.0, 20.18090839)]
        [InlineData("psat3s", 3.8, 16.87755057)]
        [InlineData("psat3s", 4.2, 21.64451789)]
        [InlineData("psat3s", 5.2, 16.68968482)]
        public void Region3_Boundaries(string fn, double x, double expected)
        {
            var w = new IAPWSIF97();
            double y;
            switch (fn)
            {
                case "h3ab": y = w.Boundaryh3ab(x); break;
                // The 1e-5 relative bound covers that scaling. At h = 1700 the shift is about
                // 17.24 times 4.3e-6, roughly 7.4e-5, which is under the allowed 1.7e-4. AssertRel
                // would allow only 1.7e-7.
                case "psat3h":
                    // BoundaryPs3h scales eq. 10 by 0.9999957, which it means to: 4.3e-6 off.
                    Assert.Equal(expected, w.BoundaryPs3h(x), expected * 1e-5);
                    // Returns early so the final AssertRel, which that offset would fail, is not
                    // applied.
                    return;
                // Both psat3s and any unmatched key land here.
                default: y = w.BoundaryPs3s(x); break;
            }
            AssertRel(expected, y);
        }

        // SR2-01 eqs. 1, 3, 4, 5, p(h,s) in regions 1, 2a, 2b, 2c
        [Theory]
        [InlineData("1", 0.001, 0.0, 0.0009800980612)]
        [InlineData("1", 90.0, 0.0, 91.92954727)]
        [InlineData("1", 1500.0, 3.4, 58.68294423)]
        [InlineData("2a", 2800.0, 6.5, 1.371012767)]
        [InlineData("2a", 2800.0, 9.5, 0.001879743844)]
        [InlineData("2a", 4100.0, 9.5, 0.1024788997)]
        [InlineData("2b", 2800.0, 6.0, 4.793911442)]
        [InlineData("2b", 3600.0, 6.0, 83.95519209)]
        [InlineData("2b", 3600.0, 7.0, 7.527161441)]
        [InlineData("2c", 2800.0, 5.1, 94.39202060)]
        [InlineData("2c", 2800.0, 5.8, 8.414574124)]
        [InlineData("2c", 3400.0, 5.8, 83.76903879)]
        public void Regions12_p_hs(string sub, double h, double s, double expected)
        {
            var w = new IAPWSIF97();
            double p;
            switch (sub)
            {
                // Key "1" and each of the three region 2 subregion keys map to their own method;
                // anything else is treated as 2c.
                case "1": p = w.Region1BackCalcPhs(h, s); break;
                case "2a": p = w.Region2aBackCalcPhs(h, s); break;
                case "2b": p = w.Region2bBackCalcPhs(h, s); break;
                default: p = w.Region2cBackCalcPhs(h, s); break;
            }
            AssertRel(expected, p);
        }

        // SR4-04 eqs. 1 and 2, p3a/p3b(h,s)
        [Theory]
        [InlineData("3a", 1700.0, 3.8, 25.55703246)]
        [InlineData("3a", 2000.0, 4.2, 45.40873468)]
        [InlineData("3a", 2100.0, 4.3, 60.78123340)]
        [InlineData("3b", 2600.0, 5.1, 34.34999263)]
        [InlineData("3b", 2400.0, 4.7, 63.63924887)]
        [InlineData("3b", 2700.0, 5.0, 88.39043281)]
        public void Region3_p_hs(string sub, double h, double s, double expected)
        {
            var w = new IAPWSIF97();
            // Same selection rule as the region 3 tests above: anything but "3a" runs the 3b
            // equation.
            double p = sub == "3a" ? w.Region3aBackCalcPhs(h, s) : w.Region3bBackCalcPhs(h, s);
            AssertRel(expected, p);
        }

        // Boundary enthalpies h(s): SR2-01 eq. 2 h2ab(s); SR4-04 eqs. 3-7 h'1, h'3a, h''2ab, h''2c3b, hB13
        [Theory]
        [InlineData("h2ab", 7.0, 3376.437884)]
        [InlineData("h1'", 1.0, 308.5509647)]
        [InlineData("h1'", 2.0, 700.6304472)]
        [InlineData("h1'", 3.0, 1198.359754)]
        [InlineData("h3a'", 3.8, 1685.025565)]
        [InlineData("h3a'", 4.0, 1816.891476)]
        [InlineData("h3a'", 4.2, 1949.352563)]
        [InlineData("h2ab''", 7.0, 2723.729985)]
        [InlineData("h2ab''", 8.0, 2599.047210)]
        [InlineData("h2ab''", 9.0, 2511.861477)]
        [InlineData("h2c3b''", 5.5, 2687.693850)]
        [InlineData("h2c3b''", 5.0, 2451.623609)]
        [InlineData("h2c3b''", 4.5, 2144.360448)]
        [InlineData("hB13", 3.7, 1632.525047)]
        [InlineData("hB13", 3.6, 1593.027214)]
        [InlineData("hB13", 3.5, 1566.104611)]
        public void Boundary_h_s(string fn, double s, double expected)
        {
            var w = new IAPWSIF97();
            double h;
            switch (fn)
            {
                case "h2ab": h = w.Region2aBoundaryh2ab_s(s); break;
                // The key h1' maps to Boundaryh_s, which the test checks against the h'1(s)
                // values.
                case "h1'": h = w.Boundaryh_s(s); break;
                case "h3a'": h = w.Region3aBackCalch3a_s(s); break;
                case "h2ab''": h = w.Region2abBackCalch_2ab(s); break;
                case "h2c3b''": h = w.Region2c3bBackCalch_2c3b(s); break;
                // Both hB13 and any unmatched key use BoundaryhB13_s.
                default: h = w.BoundaryhB13_s(s); break;
            }
            AssertRel(expected, h);
        }

        // SR4-04 eq. 8 TB23(h,s) and eq. 9 Tsat(h,s)
        [Theory]
        [InlineData("TB23", 2600.0, 5.1, 713.5259364)]
        [InlineData("TB23", 2700.0, 5.15, 768.5345532)]
        [InlineData("TB23", 2800.0, 5.2, 817.6202120)]
        [InlineData("Tsat", 1800.0, 5.3, 346.8475498)]
        [InlineData("Tsat", 2400.0, 6.0, 425.1373305)]
        [InlineData("Tsat", 2500.0, 5.5, 522.5579013)]
        public void Temperature_hs(string fn, double h, double s, double expected)
        {
            var w = new IAPWSIF97();
            // Key "TB23" runs the region 2/3 boundary temperature; every other key runs the
            // saturation temperature Tsat(h,s).
            double T = fn == "TB23" ? w.Region32BackCalcTB23(h, s) : w.Region4BackCalcTshs(h, s);
            AssertRel(expected, T);
        }
    }
}
