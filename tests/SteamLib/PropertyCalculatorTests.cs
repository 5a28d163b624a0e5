/*
 * Checks the steam property library against published IF97 and IAPWS check values with xUnit
 * theories. It covers region lookup by IAPWSIF97Calc, single properties by id through
 * PropertyCalculator.PropertyCalc, identities that tie the ids together, constant-pressure
 * derivatives from DerivativeGibbsCalc, the -1 returned outside the transport releases, the
 * rounded fields filled by CallPropertyCalc, and the worksheet text built by GetFormula. Most
 * cases build a fresh calculator for each call. The region 3 method and identity tests reuse one
 * instance across calls. The formula test sets static fields that GetFormula reads, and static
 * values stay set for later tests in the same process.
 */
using System;
using SteamLib;
using Xunit;

namespace SteamXL.Tests
{
    // Jobs L1, L3, L4 and L16: region of (p, T), one property by id, all properties by
    // CallPropertyCalc index 0, and the formula text.
    public class PropertyCalculatorTests
    {
        /// <summary>
        /// The tolerance scales with the expected value: 115.331273 with 1e-8 allows a difference
        /// of about 1.15e-6. An expected 0 gives a zero tolerance, so that case demands an exact
        /// match.
        /// </summary>
        private static void AssertRel(double expected, double actual, double tolerance)
        {
            Assert.Equal(expected, actual, Math.Abs(expected) * tolerance);
        }

        /// <summary>
        /// Each valid point expects region 1, 2, 3 or 5. The last four points expect 0: 101 MPa, 60
        /// MPa at 1500 K, 2300 K and 270 K.
        /// </summary>
        [Theory]
        [InlineData(3, 300, 1)]
        [InlineData(0.0035, 300, 2)]
        [InlineData(30, 700, 2)]
        [InlineData(25, 650, 3)]
        [InlineData(0.5, 1500, 5)]
        [InlineData(101, 300, 0)]
        [InlineData(60, 1500, 0)]
        [InlineData(1, 2300, 0)]
        [InlineData(1, 270, 0)]
        public void IAPWSIF97CalcFindsTheRegionOrZeroOutsideTheRange(double p, double T, int region)
        {
            Assert.Equal(region, new IAPWSIF97().IAPWSIF97Calc(p, T));
        }

        // IF97 Tables 5, 15 and 42 and the releases' values at the same states.
        [Theory]
        [InlineData(3, 300, 1, "v", 0.00100215168)]
        [InlineData(3, 300, 1, "h", 115.331273)]
        [InlineData(3, 300, 1, "u", 112.324818)]
        [InlineData(3, 300, 1, "s", 0.392294792)]
        [InlineData(3, 300, 1, "cp", 4.17301218)]
        [InlineData(3, 300, 1, "w", 1507.73921)]
        [InlineData(80, 300, 1, "cv", 3.91736606)]
        [InlineData(3, 500, 1, "alphav", 0.00164118128)]
        [InlineData(3, 500, 1, "kt", 0.00112892188)]
        [InlineData(0.0035, 300, 2, "v", 39.4913866)]
        [InlineData(0.0035, 300, 2, "alphav", 0.00337578289)]
        [InlineData(0.0035, 300, 2, "kt", 286.239651)]
        [InlineData(0.0035, 700, 2, "cv", 1.61978333)]
        [InlineData(0.5, 1500, 5, "h", 5219.76855)]
        [InlineData(30, 2000, 5, "w", 1067.36948)]
        public void PropertyCalcGivesTheIF97Value(double p, double T, int region, string id, double expected)
        {
            // Every call here passes method 0, a 0 sixth argument and 0.5893 last, and demands
            // agreement to 1e-8 relative.
            AssertRel(expected, new PropertyCalculator().PropertyCalc(p, T, region, id, 0, 0, 0.5893), 1e-8);
        }

        // Properties worked out from IF97 at the point itself, each on a new calculator: region 1
        // jtc and pr, and the fugacity p exp((g - g0)/(R T)) with g0 = R T gamma0 of region 2
        // (region 5: its own gamma0); region 3 and 5 g from Tables 33 and 42.
        [Theory]
        [InlineData(3, 300, 1, "jtc", -0.2201686)]
        [InlineData(3, 300, 1, "pr", 5.828076)]
        [InlineData(3, 300, 1, "f*", 0.003608216)]
        [InlineData(0.1, 500, 2, "f*", 0.0995919)]
        [InlineData(22.2930643, 650, 3, "f*", 14.642587)]
        [InlineData(0.5, 1500, 5, "f*", 0.499990143)]
        public void PropertyCalcNeedsNoEarlierCall(double p, double T, int region, string id, double expected)
        {
            // The tolerance is 1e-6 because these expected values carry fewer digits. A new
            // calculator per case shows the result does not rely on state left by an earlier call.
            AssertRel(expected, new PropertyCalculator().PropertyCalc(p, T, region, id, 0, 0, 0.5893), 1e-6);
        }

        // IAPWS R1-76 check values of the surface tension, mN/m.
        [Theory]
        [InlineData(0.1, 300, 1, 71.686)]
        [InlineData(0.1, 373.15, 2, 58.912)]
        [InlineData(3, 500, 1, 31.472)]
        [InlineData(20, 600, 1, 8.3756)]
        [InlineData(25, 640, 3, 0.80882)]
        public void SurfaceTensionMatchesR1CheckValues(double p, double T, int region, double expected)
        {
            // The expected values have five significant figures, so a 1e-4 relative tolerance is
            // used.
            AssertRel(expected, new PropertyCalculator().PropertyCalc(p, T, region, "sigma", 0, 0, 0.5893), 1e-4);
        }

        // Table 33 state rho = 500 kg/m3, T = 650 K at its pressure: method 1 iterates the density
        // from the backward value to IF97's; method 0 keeps the backward value (SR5-05 accuracy).
        [Theory]
        [InlineData("h", 1863.43019)]
        [InlineData("cp", 13.8935717)]
        [InlineData("w", 502.005554)]
        public void Region3Method1IteratesToTheBasicEquation(string id, double expected)
        {
            // A single instance serves all three calls, so none of the three results depends on
            // the order of the calls.
            var calculator = new PropertyCalculator();

            // Method 1 must reach the Table 33 value to 1e-8.
            AssertRel(expected, calculator.PropertyCalc(25.5837018, 650, 3, id, 1, 0, 0.5893), 1e-8);
            // Method 0 only has to agree to 1e-4, the looser accuracy of the backward density.
            AssertRel(expected, calculator.PropertyCalc(25.5837018, 650, 3, id, 0, 0, 0.5893), 1e-4);
            // Method 2 is neither 0 nor 1, and it must give exactly 0.
            Assert.Equal(0, calculator.PropertyCalc(25.5837018, 650, 3, id, 2, 0, 0.5893));
        }

        // Identities that tie the ids together, in every region and both region-3 methods.
        [Theory]
        [InlineData(3, 300, 1, 0)]
        [InlineData(0.0035, 300, 2, 0)]
        [InlineData(25, 650, 3, 0)]
        [InlineData(25, 650, 3, 1)]
        [InlineData(0.5, 1500, 5, 0)]
        public void PropertiesAgreeWithEachOther(double p, double T, int region, int method)
        {
            var calculator = new PropertyCalculator();
            // The lambda fixes every argument except the id and reuses one calculator, so all ids
            // are read at the same state.
            Func<string, double> get = id => calculator.PropertyCalc(p, T, region, id, method, 0, 0.5893);
            double v = get("v");

            AssertRel(1 / v, get("rho"), 1e-9);
            // g = h - T s and f = u - T s, with T in K and s in kJ/(kg K) giving kJ/kg.
            AssertRel(get("h") - T * get("s"), get("g"), 1e-9);
            AssertRel(get("u") - T * get("s"), get("f"), 1e-9);
            // z = 1000 p v/(R T) with R = 0.461526 kJ/(kg K). At 3 MPa, 300 K and v =
            // 0.00100215168, this gives 3.00645504/138.4578 ≈ 0.02171.
            AssertRel(p * v * 1000 / (0.461526 * T), get("z"), 1e-9);
            // p v is in MPa m3/kg, and the factor 1e6 turns it into J/kg so that it matches w
            // squared in m2/s2.
            AssertRel(get("w") * get("w") / (p * v * 1e6), get("kapa"), 1e-6);
            // deltat must equal v (1 - T alphav), the form of (dh/dp)_T in m3/kg.
            AssertRel(v * (1 - T * get("alphav")), get("deltat"), 1e-6);
            // The derivative at constant T is -v kt, and the next one at constant p is v alphav.
            AssertRel(-v * get("kt"), get("dvdpt"), 1e-6);
            AssertRel(v * get("alphav"), get("dvdtp"), 1e-6);
            // dpdvt must be the reciprocal of dvdpt.
            AssertRel(1 / get("dvdpt"), get("dpdvt"), 1e-6);
            // mu must be eta divided by the density.
            AssertRel(get("eta") / get("rho"), get("mu"), 1e-6);
        }

        // (du/dT)p = cp - 1000 p v alphav and (df/dT)p = -1000 p v alphav - s from the IF97 Table 5
        // and 15 values at 3 MPa, 500 K and 0.0035 MPa, 300 K.
        [Theory]
        [InlineData(3, 500, 1, "u", 4.64988666)]
        [InlineData(3, 500, 1, "f", -2.58633928)]
        [InlineData(0.0035, 300, 2, "u", 1.44640140)]
        [InlineData(0.0035, 300, 2, "f", -8.98898989)]
        public void DerivativeAtConstantPressureOfUAndF(double p, double T, int region, string id, double expected)
        {
            // The arguments are the property, then "t" as the variable to differentiate by, then
            // "p" as the one held constant, then p, T, a 0 and the region.
            AssertRel(expected, new IAPWSIF97().DerivativeGibbsCalc(id, "t", "p", p, T, 0, region), 1e-7);
        }

        [Fact]
        public void TransportPropertiesOutsideTheirReleasesGiveMinusOne()
        {
            var calculator = new PropertyCalculator();

            // Region 5 at 2000 K must give -1 for lamda, epsilon and sigma, and region 2 at 700 K
            // must give -1 for sigma. The last assert shows that lamda at 1000 K in region 2 is
            // not -1, so the -1 depends on the state and not only on the region.
            Assert.Equal(-1, calculator.PropertyCalc(30, 2000, 5, "lamda", 0, 0, 0.5893));
            Assert.Equal(-1, calculator.PropertyCalc(30, 2000, 5, "epsilon", 0, 0, 0.5893));
            Assert.Equal(-1, calculator.PropertyCalc(30, 2000, 5, "sigma", 0, 0, 0.5893));
            Assert.Equal(-1, calculator.PropertyCalc(10, 700, 2, "sigma", 0, 0, 0.5893));
            Assert.NotEqual(-1, calculator.PropertyCalc(30, 1000, 2, "lamda", 0, 0, 0.5893));
        }

        [Fact]
        public void CallPropertyCalcIndex0FillsEveryFieldRoundedToDigits()
        {
            // The last constructor argument, 4, is the digit count that the asserts below check.
            var calculator = new PropertyCalculator(3, 300, 0, 0, 0, 0.5893, 4);

            calculator.CallPropertyCalc();

            Assert.Equal(1, calculator.region);
            // 115.331273 rounds to 115.3313, 0.392294792 rounds to 0.3923, and 1507.73921 rounds
            // to 1507.7392.
            Assert.Equal(115.3313, calculator.h);
            Assert.Equal(0.3923, calculator.s);
            Assert.Equal(1507.7392, calculator.w);
            foreach (double value in new[] { calculator.Rho, calculator.u, calculator.Cp, calculator.Cv, calculator.g,
                calculator.kapa, calculator.kT, calculator.JTC, calculator.DynamicVis, calculator.ThermCond,
                calculator.Epsilon, calculator.n, calculator.fugacity })
            {
                // A nonzero value shows the field was filled, and equality with its own 4-place
                // rounding shows it was rounded.
                Assert.NotEqual(0, value);
                Assert.Equal(Math.Round(value, 4), value);
            }
        }

        [Fact]
        public void GetFormulaBuildsTheWorksheetCall()
        {
            // These are static fields, so they must be set before GetFormula reads them.
            PropertyCalculator.property1 = "A1";
            PropertyCalculator.property2 = "B1";
            PropertyCalculator.method = "0";
            PropertyCalculator.maxwell = "1";
            PropertyCalculator.propertyID = "h";

            PropertyCalculator.Index = 0;
            // Index 0 builds the STEAMPT call with both cells, followed by method, maxwell, the
            // quoted id and 0.5893.
            Assert.Equal("=STEAMPT(A1,B1,0,1,\"h\",0.5893)", PropertyCalculator.GetFormula());
            PropertyCalculator.Index = 10;
            // Index 10 builds STEAMP with only property1, so property2 is left out of the text.
            Assert.Equal("=STEAMP(A1,0,1,\"h\",0.5893)", PropertyCalculator.GetFormula());
        }
    }
}
