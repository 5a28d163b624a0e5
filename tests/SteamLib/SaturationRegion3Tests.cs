/*
 * Checks saturation pressure and temperature, sublimation pressure, the B23 boundary, the region 3
 * subregion boundary temperatures and the backward v(p,T) equations of IAPWSIF97 against IF97,
 * R14-08 and SR5-05 check values. A static dictionary maps each letter from a to z to its
 * SubRegion3 method, so one theory runs all 26 equations with two points each. A second theory
 * sends a sample of the same points through vRegion3BackwardCalc, which has to choose the
 * subregion itself. SublimationPressure and SubRegionsRegion3 return their results in instance
 * fields, so those tests set the input, make the call and then read the fields from the same
 * object. Every comparison is relative.
 */
using System;
using System.Collections.Generic;
using SteamLib;
using Xunit;

namespace SteamXL.Tests
{
    /// <summary>
    /// Each test builds a new IAPWSIF97, so no state carries from one case to the next.
    /// </summary>
    public class SaturationRegion3Tests
    {
        // v(p,T) of each region 3 subregion, SR5-05.
        private static readonly Dictionary<string, Func<IAPWSIF97, double, double, double>> SubRegion =
            new Dictionary<string, Func<IAPWSIF97, double, double, double>>
            {
                { "a", (w, p, t) => w.SubRegion3a(p, t) }, { "b", (w, p, t) => w.SubRegion3b(p, t) },
                { "c", (w, p, t) => w.SubRegion3c(p, t) }, { "d", (w, p, t) => w.SubRegion3d(p, t) },
                { "e", (w, p, t) => w.SubRegion3e(p, t) }, { "f", (w, p, t) => w.SubRegion3f(p, t) },
                { "g", (w, p, t) => w.SubRegion3g(p, t) }, { "h", (w, p, t) => w.SubRegion3h(p, t) },
                { "i", (w, p, t) => w.SubRegion3i(p, t) }, { "j", (w, p, t) => w.SubRegion3j(p, t) },
                { "k", (w, p, t) => w.SubRegion3k(p, t) }, { "l", (w, p, t) => w.SubRegion3l(p, t) },
                { "m", (w, p, t) => w.SubRegion3m(p, t) }, { "n", (w, p, t) => w.SubRegion3n(p, t) },
                { "o", (w, p, t) => w.SubRegion3o(p, t) }, { "p", (w, p, t) => w.SubRegion3p(p, t) },
                { "q", (w, p, t) => w.SubRegion3q(p, t) }, { "r", (w, p, t) => w.SubRegion3r(p, t) },
                { "s", (w, p, t) => w.SubRegion3s(p, t) }, { "t", (w, p, t) => w.SubRegion3t(p, t) },
                { "u", (w, p, t) => w.SubRegion3u(p, t) }, { "v", (w, p, t) => w.SubRegion3v(p, t) },
                { "w", (w, p, t) => w.SubRegion3w(p, t) }, { "x", (w, p, t) => w.SubRegion3x(p, t) },
                { "y", (w, p, t) => w.SubRegion3y(p, t) }, { "z", (w, p, t) => w.SubRegion3z(p, t) },
            };

        /// <summary>
        /// The allowed difference is |expected| times relTol. For 0.353658941e-2 at 1e-8, that is
        /// about 3.5e-11 MPa.
        /// </summary>
        private static void AssertRelative(double expected, double actual, double relTol)
        {
            Assert.Equal(expected, actual, Math.Abs(expected) * relTol);
        }

        // IF97 Table 35: saturation pressure (MPa), eq. 30.
        [Theory]
        [InlineData(300.0, 0.353658941e-2)]
        [InlineData(500.0, 0.263889776e1)]
        [InlineData(600.0, 0.123443146e2)]
        public void SaturationPressure_MatchesTable35(double temperature, double expected)
        {
            // SaturationPressure takes T in K and returns MPa, and the tolerance is 1e-8 relative.
            AssertRelative(expected, new IAPWSIF97().SaturationPressure(temperature), 1e-8);
        }

        // IF97 Table 36: saturation temperature (K), eq. 31.
        [Theory]
        [InlineData(0.1, 0.372755919e3)]
        [InlineData(1.0, 0.453035632e3)]
        [InlineData(10.0, 0.584149488e3)]
        public void SaturationTemperature_MatchesTable36(double pressure, double expected)
        {
            // SaturationTemperature is the inverse direction, MPa to K, at the same tolerance.
            AssertRelative(expected, new IAPWSIF97().SaturationTemperature(pressure), 1e-8);
        }

        // IAPWS R14-08 sublimation pressure in MPa at 230 K.
        [Fact]
        public void SublimationPressure_MatchesR14CheckValue()
        {
            // SublimationPressure takes no argument, so T has to be set on the instance before the
            // call.
            var w = new IAPWSIF97 { T = 230 };
            // The result is not returned. The call stores it in Psubl, which is read next.
            w.SublimationPressure();
            // The tolerance is 1e-2, far looser than the 1e-8 and 1e-9 used elsewhere in this
            // class.
            AssertRelative(8.94735274e-6, w.Psubl, 1e-2);
        }

        // IF97 B23 check: p = 16.5291643 MPa at T = 623.15 K, eqs. 5 and 6.
        [Theory]
        [InlineData("P23", 623.15, 16.5291643)]
        [InlineData("T23", 16.5291643, 623.15)]
        public void B23_MatchesCheckValue(string equation, double input, double expected)
        {
            var w = new IAPWSIF97();
            // One theory covers both directions. P23Eqn maps 623.15 K to 16.5291643 MPa, and
            // T23Eqn maps that pressure back to 623.15 K, at the same tolerance.
            double actual = equation == "P23" ? w.P23Eqn(input) : w.T23Eqn(input);
            AssertRelative(expected, actual, 1e-8);
        }

        // SR5-05 check values of the subregion boundary temperatures (K).
        [Theory]
        [InlineData("ab", 40.0, 693.0341408)]
        [InlineData("cd", 25.0, 649.3659208)]
        [InlineData("ef", 40.0, 713.9593992)]
        [InlineData("gh", 23.0, 649.8873759)]
        [InlineData("ij", 23.0, 651.5778091)]
        [InlineData("jk", 23.0, 655.8338344)]
        [InlineData("mn", 22.8, 649.6054133)]
        [InlineData("op", 22.8, 650.0106943)]
        [InlineData("qu", 22.0, 645.6355027)]
        [InlineData("rx", 22.0, 648.2622754)]
        [InlineData("uv", 22.3, 647.7996121)]
        [InlineData("wx", 22.3, 648.2049480)]
        public void SubRegionsRegion3_MatchesBoundaryCheckValues(string boundary, double pressure, double expected)
        {
            var w = new IAPWSIF97();
            // A single call at the given pressure sets all twelve boundary temperatures that the
            // dictionary reads.
            w.SubRegionsRegion3(pressure);
            // The dictionary copies the field values at the moment it is built. It therefore has
            // to come after SubRegionsRegion3, or it would hold the values from before that call.
            var fields = new Dictionary<string, double>
            {
                { "ab", w.T3ab }, { "cd", w.T3cd }, { "ef", w.T3ef }, { "gh", w.T3gh }, { "ij", w.T3ij }, { "jk", w.T3jk },
                { "mn", w.T3mn }, { "op", w.T3op }, { "qu", w.T3qu }, { "rx", w.T3rx }, { "uv", w.T3uv }, { "wx", w.T3wx },
            };
            // The check values have ten significant figures, so 1e-9 relative is used.
            AssertRelative(expected, fields[boundary], 1e-9);
        }

        // SR5-05 check values of v(p,T) (m3/kg), two points for each subregion 3a ... 3z.
        [Theory]
        [InlineData("a", 50.0, 630.0, 1.470853100e-3)]
        [InlineData("a", 80.0, 670.0, 1.503831359e-3)]
        [InlineData("b", 50.0, 710.0, 2.204728587e-3)]
        [InlineData("b", 80.0, 750.0, 1.973692940e-3)]
        [InlineData("c", 20.0, 630.0, 1.761696406e-3)]
        [InlineData("c", 30.0, 650.0, 1.819560617e-3)]
        [InlineData("d", 26.0, 656.0, 2.245587720e-3)]
        [InlineData("d", 30.0, 670.0, 2.506897702e-3)]
        [InlineData("e", 26.0, 661.0, 2.970225962e-3)]
        [InlineData("e", 30.0, 675.0, 3.004627086e-3)]
        [InlineData("f", 26.0, 671.0, 5.019029401e-3)]
        [InlineData("f", 30.0, 690.0, 4.656470142e-3)]
        [InlineData("g", 23.6, 649.0, 2.163198378e-3)]
        [InlineData("g", 24.0, 650.0, 2.166044161e-3)]
        [InlineData("h", 23.6, 652.0, 2.651081407e-3)]
        [InlineData("h", 24.0, 654.0, 2.967802335e-3)]
        [InlineData("i", 23.6, 653.0, 3.273916816e-3)]
        [InlineData("i", 24.0, 655.0, 3.550329864e-3)]
        [InlineData("j", 23.5, 655.0, 4.545001142e-3)]
        [InlineData("j", 24.0, 660.0, 5.100267704e-3)]
        [InlineData("k", 23.0, 660.0, 6.109525997e-3)]
        [InlineData("k", 24.0, 670.0, 6.427325645e-3)]
        [InlineData("l", 22.6, 646.0, 2.117860851e-3)]
        [InlineData("l", 23.0, 646.0, 2.062374674e-3)]
        [InlineData("m", 22.6, 648.6, 2.533063780e-3)]
        [InlineData("m", 22.8, 649.3, 2.572971781e-3)]
        [InlineData("n", 22.6, 649.0, 2.923432711e-3)]
        [InlineData("n", 22.8, 649.7, 2.913311494e-3)]
        [InlineData("o", 22.6, 649.1, 3.131208996e-3)]
        [InlineData("o", 22.8, 649.9, 3.221160278e-3)]
        [InlineData("p", 22.6, 649.4, 3.715596186e-3)]
        [InlineData("p", 22.8, 650.2, 3.664754790e-3)]
        [InlineData("q", 21.1, 640.0, 1.970999272e-3)]
        [InlineData("q", 21.8, 643.0, 2.043919161e-3)]
        [InlineData("r", 21.1, 644.0, 5.251009921e-3)]
        [InlineData("r", 21.8, 648.0, 5.256844741e-3)]
        [InlineData("s", 19.1, 635.0, 1.932829079e-3)]
        [InlineData("s", 20.0, 638.0, 1.985387227e-3)]
        [InlineData("t", 17.0, 626.0, 8.483262001e-3)]
        [InlineData("t", 20.0, 640.0, 6.227528101e-3)]
        [InlineData("u", 21.5, 644.6, 2.268366647e-3)]
        [InlineData("u", 22.0, 646.1, 2.296350553e-3)]
        [InlineData("v", 22.5, 648.6, 2.832373260e-3)]
        [InlineData("v", 22.3, 647.9, 2.811424405e-3)]
        [InlineData("w", 22.15, 647.5, 3.694032281e-3)]
        [InlineData("w", 22.3, 648.1, 3.622226305e-3)]
        [InlineData("x", 22.11, 648.0, 4.528072649e-3)]
        [InlineData("x", 22.3, 649.0, 4.556905799e-3)]
        [InlineData("y", 22.0, 646.84, 2.698354719e-3)]
        [InlineData("y", 22.064, 647.05, 2.717655648e-3)]
        [InlineData("z", 22.0, 646.89, 3.798732962e-3)]
        [InlineData("z", 22.064, 647.15, 3.701940010e-3)]
        public void SubRegion3_MatchesSR505CheckValues(string subregion, double pressure, double temperature, double expected)
        {
            // The letter selects the equation, and a fresh instance is passed in. A letter missing
            // from the dictionary would throw KeyNotFoundException rather than fail the assert.
            AssertRelative(expected, SubRegion[subregion](new IAPWSIF97(), pressure, temperature), 1e-9);
        }

        // The same SR5-05 points through the subregion selection of vRegion3BackwardCalc.
        [Theory]
        [InlineData(50.0, 630.0, 1.470853100e-3)]
        [InlineData(30.0, 675.0, 3.004627086e-3)]
        [InlineData(24.0, 655.0, 3.550329864e-3)]
        [InlineData(22.8, 649.7, 2.913311494e-3)]
        [InlineData(21.8, 643.0, 2.043919161e-3)]
        [InlineData(20.0, 638.0, 1.985387227e-3)]
        [InlineData(17.0, 626.0, 8.483262001e-3)]
        [InlineData(21.5, 644.6, 2.268366647e-3)]
        [InlineData(22.3, 648.1, 3.622226305e-3)]
        [InlineData(22.064, 647.15, 3.701940010e-3)]
        public void VRegion3BackwardCalc_MatchesSR505CheckValues(double pressure, double temperature, double expected)
        {
            // Only p and T are passed. The method must therefore choose the subregion whose
            // equation gives the SR5-05 value at the points from subregions a, e, i, n, q, s, t,
            // u, w and z.
            AssertRelative(expected, new IAPWSIF97().vRegion3BackwardCalc(pressure, temperature), 1e-9);
        }
    }
}
