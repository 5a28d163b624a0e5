using System;
using SteamLib;
using Xunit;

namespace SteamXL.Tests
{
    // Jobs L5-L15: CallPropertyCalc with index 1 to 11. Each state is computed forward with index
    // 0, its two properties are fed back through the input pair, and both methods must give back
    // the region, T and P (T within the backward equations' tolerance).
    public class InputPairTests
    {
        private static PropertyCalculator Run(double property1, double property2, int index, int method, int maxwell)
        {
            var calculator = new PropertyCalculator(property1, property2, index, method, maxwell, 0.5893, 15);
            calculator.CallPropertyCalc();
            return calculator;
        }

        [Theory]
        // (p,h); 10 MPa, 590 K lies below the B23 pressure range; 100 MPa, 862 K is region 3 above
        // 2801 kJ/kg
        [InlineData(1, 3, 300, 1)]
        [InlineData(1, 5, 800, 2)]
        [InlineData(1, 10, 590, 2)]
        [InlineData(1, 20, 630, 3)]
        [InlineData(1, 30, 1500, 5)]
        [InlineData(1, 100, 862, 3)]
        // (p,s)
        [InlineData(2, 3, 300, 1)]
        [InlineData(2, 8, 600, 2)]
        [InlineData(2, 10, 590, 2)]
        [InlineData(2, 25, 650, 3)]
        [InlineData(2, 0.5, 1500, 5)]
        // (p,u); 18 MPa, 700 K lies where region 3's saturation densities are looked up
        [InlineData(3, 3, 300, 1)]
        [InlineData(3, 30, 700, 2)]
        [InlineData(3, 18, 700, 2)]
        [InlineData(3, 25, 650, 3)]
        [InlineData(3, 30, 1500, 5)]
        // (p,v)
        [InlineData(4, 80, 500, 1)]
        [InlineData(4, 1, 500, 2)]
        [InlineData(4, 25, 650, 3)]
        [InlineData(4, 0.5, 1500, 5)]
        // (T,h); 20 MPa, 645 K is on the vapour side of region 3
        [InlineData(5, 5, 500, 1)]
        [InlineData(5, 10, 800, 2)]
        [InlineData(5, 25, 650, 3)]
        [InlineData(5, 20, 645, 3)]
        [InlineData(5, 30, 1500, 5)]
        // (T,s)
        [InlineData(6, 3, 300, 1)]
        [InlineData(6, 30, 700, 2)]
        [InlineData(6, 25, 650, 3)]
        [InlineData(6, 30, 1500, 5)]
        // (T,u)
        [InlineData(7, 5, 500, 1)]
        [InlineData(7, 30, 700, 2)]
        [InlineData(7, 25, 650, 3)]
        [InlineData(7, 30, 1500, 5)]
        // (T,v); region 2 and the liquid side of region 3 between 623.15 K and Tc
        [InlineData(8, 5, 500, 1)]
        [InlineData(8, 10, 800, 2)]
        [InlineData(8, 18, 636, 2)]
        [InlineData(8, 20, 630, 3)]
        [InlineData(8, 20, 645, 3)]
        [InlineData(8, 30, 1500, 5)]
        // (h,s)
        [InlineData(9, 15, 600, 1)]
        [InlineData(9, 8, 600, 2)]
        [InlineData(9, 25, 650, 3)]
        public void InputPairGivesBackTheState(int index, double p, double T, int region)
        {
            PropertyCalculator forward = Run(p, T, 0, 1, 0);
            double[] inputs =
            {
                p, forward.h, p, forward.s, p, forward.u, p, forward.v, T, forward.h, T, forward.s,
                T, forward.u, T, forward.v, forward.h, forward.s
            };

            for (int method = 0; method <= 1; method++)
            {
                PropertyCalculator back = Run(inputs[2 * index - 2], inputs[2 * index - 1], index, method, 0);

                Assert.Equal(region, back.region);
                Assert.Equal(T, back.T, 0.03);
                Assert.Equal(p, back.P, p * (index == 9 ? 2e-3 : 1e-4));
            }
        }

        // The Newton refinements (method 1) of (p,h) in regions 3 and 5, (p,s) in region 3 and
        // (h,s) in region 1 converge to round-off.
        [Theory]
        [InlineData(1, 25, 650)]
        [InlineData(1, 50, 2200)]
        [InlineData(2, 25, 650)]
        [InlineData(9, 15, 600)]
        public void NewtonMethodGivesBackTheStateToRoundOff(int index, double p, double T)
        {
            PropertyCalculator forward = Run(p, T, 0, 1, 0);
            PropertyCalculator back = index == 9 ? Run(forward.h, forward.s, 9, 1, 0)
                : Run(p, index == 1 ? forward.h : forward.s, index, 1, 0);

            Assert.Equal(T, back.T, 1e-10);
            Assert.Equal(p, back.P, p * 1e-13);
        }

        // Region 2 below 863.15 K, where the B23 pressure ends region 2, and region 3 between
        // 623.15 K and 700 K, vapour-like and up to 100 MPa; (p,u) gives back T.
        [Theory]
        [InlineData(6, 750, 6.519896744279478, 2, 10)]
        [InlineData(6, 800, 7.057284739524006, 2, 5)]
        [InlineData(7, 800, 3140.2745352379416, 2, 5)]
        [InlineData(6, 640, 5.195036589150274, 3, 19)]
        [InlineData(7, 645, 2413.414443197029, 3, 20)]
        [InlineData(7, 640, 1593.3866202005884, 3, 50)]
        [InlineData(5, 640, 1669.2386477541775, 3, 50)]
        [InlineData(5, 640, 2573.9939002898186, 3, 19)]
        [InlineData(8, 640, 0.0015170405510717185, 3, 50)]
        [InlineData(8, 700, 0.0015805510993640655, 3, 90)]
        [InlineData(3, 19, 2426.3389989017937, 3, 640)]
        public void InputPairFindsTheStateNearTheRegionBoundaries(int index, double property1, double property2, int region, double expected)
        {
            for (int method = 0; method <= 1; method++)
            {
                PropertyCalculator back = Run(property1, property2, index, method, 0);

                Assert.Equal(region, back.region);
                Assert.Equal(expected, index == 3 ? back.T : back.P, expected * 1e-6);
            }
        }

        [Theory]
        [InlineData(1, 200, 2000)]
        [InlineData(1, 1, 10000)]
        [InlineData(2, 200, 5)]
        [InlineData(3, 1, 10000)]
        [InlineData(4, 1, 1e-5)]
        [InlineData(5, 500, 10000)]
        [InlineData(6, 500, 30)]
        [InlineData(7, 500, 10000)]
        [InlineData(8, 500, 1e-5)]
        [InlineData(9, 2000, 30)]
        public void InputsOutsideThePairsRangeGiveRegionZero(int index, double property1, double property2)
        {
            for (int method = 0; method <= 1; method++)
            {
                Assert.Equal(0, Run(property1, property2, index, method, 0).region);
            }
        }

        // The same calculator, first at IF97 Table 5's 3 MPa state, then outside the range: nothing
        // of the first state is kept.
        [Theory]
        [InlineData(1, 3, 115.331273, 1, 10000)]
        [InlineData(3, 3, 112.324818, 1, 10000)]
        [InlineData(4, 3, 0.00100215168, 1, 1e-5)]
        [InlineData(5, 500, 975.542239, 500, 10000)]
        [InlineData(6, 300, 0.392294792, 500, 30)]
        [InlineData(7, 500, 971.934985, 500, 10000)]
        [InlineData(8, 500, 0.00120241800, 500, 1e-5)]
        [InlineData(9, 115.331273, 0.392294792, 2000, 30)]
        public void InputsOutsideThePairsRangeAfterASolvedStateGiveRegionZero(int index, double property1, double property2, double outside1, double outside2)
        {
            PropertyCalculator calculator = Run(property1, property2, index, 0, 0);
            Assert.Equal(1, calculator.region);

            calculator.Property1 = outside1;
            calculator.Property2 = outside2;
            calculator.CallPropertyCalc();
            Assert.Equal(0, calculator.region);
        }

        [Theory]
        [InlineData(1, 2000)]
        [InlineData(1, 2700)]
        [InlineData(10, 2000)]
        [InlineData(5, 2780)]
        [InlineData(20, 2000)]
        public void PressureAndEnthalpyInsideTheDomeGiveTheSaturationTemperature(double p, double h)
        {
            Assert.Equal(new IAPWSIF97().SaturationTemperature(p), Run(p, h, 1, 0, 0).T, 9);
            Assert.Equal(4, (int)new IAPWSIF97().BoundaryRangeTph(p, h, 0)[1]);
        }

        // IF97 Table 36 and the saturated liquid and vapour of regions 1 and 2.
        [Fact]
        public void SaturationAtPressureFillsLiquidAndVapour()
        {
            PropertyCalculator calculator = Run(1, 0, 10, 0, 0);

            Assert.Equal(453.035632, calculator.T, 6);
            Assert.Equal(762.682844, calculator.h1, 5);
            Assert.Equal(2777.11954, calculator.h2, 4);
        }

        // Above Psat(623.15 K) only the region-3 saturated densities are given, by the Maxwell
        // criterion or without it; both lie near the IAPWS-95 auxiliary equations' values.
        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void SaturationAtPressureAbove623KGivesTheRegion3Densities(int maxwell)
        {
            PropertyCalculator calculator = Run(20, 0, 10, 0, maxwell);

            Assert.Equal(490.73, calculator.Rho1, 490.73 * 2e-3);
            Assert.Equal(170.57, calculator.Rho2, 170.57 * 2e-3);
            Assert.Equal(0, calculator.h1);
        }

        // The Newton solver of region 4 at 20 MPa gives the pressure and the same two densities.
        [Fact]
        public void Region4NewtonGivesPressureAndBothDensities()
        {
            object[] result = new IAPWSIF97().Region4Newtonfhs(20, 0, 0, 0);

            Assert.Equal(20, (double)result[0], 20 * 1e-4);
            Assert.Equal(490.73, (double)result[1], 490.73 * 2e-3);
            Assert.Equal(170.57, (double)result[2], 170.57 * 2e-3);
        }

        // IF97 Table 35; outside 273.15 K to 623.15 K (p given as 0 here) only P is set.
        [Theory]
        [InlineData(300, 0.00353658941)]
        [InlineData(500, 2.63889776)]
        [InlineData(600, 12.3443146)]
        [InlineData(273, 0)]
        [InlineData(630, 0)]
        public void SaturationAtTemperatureGivesPressureAndBothPhases(double T, double p)
        {
            PropertyCalculator calculator = Run(T, 0, 11, 0, 0);

            if (p > 0)
            {
                Assert.Equal(p, calculator.P, p * 1e-8);
                Assert.True(calculator.Rho1 > calculator.Rho2 && calculator.Rho2 > 0);
            }
            else
            {
                Assert.Equal(0, calculator.Rho1);
            }
        }
    }
}
