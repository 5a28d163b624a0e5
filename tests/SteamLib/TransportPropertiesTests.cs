/*
 * Compares SteamLib's transport and optical property routines, and the IAPWS95 auxiliary
 * saturation equations, with IAPWS check values. Each theory calls one method on a new instance
 * and asserts within a relative tolerance set for that property. The tolerance is 1e-7 for
 * viscosity and 1e-8 for thermal conductivity. It is 1e-6 for the dielectric constant, the
 * refractive index and the auxiliary equations.
 */
using System;
using SteamLib;
using Xunit;

namespace SteamXL.Tests
{
    public class TransportPropertiesTests
    {
        // IAPWS R12-08 check values with Mu2 = 1; viscosity in microPa s.
        [Theory]
        [InlineData(998, 298.15, 889.735100)]
        [InlineData(1200, 298.15, 1437.649467)]
        [InlineData(1000, 373.15, 307.883622)]
        [InlineData(1, 433.15, 14.538324)]
        [InlineData(1000, 433.15, 217.685358)]
        [InlineData(1, 873.15, 32.619287)]
        [InlineData(100, 873.15, 35.802262)]
        [InlineData(600, 873.15, 77.430195)]
        [InlineData(1, 1173.15, 44.217245)]
        [InlineData(100, 1173.15, 47.640433)]
        [InlineData(400, 1173.15, 64.154608)]
        public void DynamicViscosity_MatchesR12CheckValues(double density, double temperature, double expected)
        {
            // The result is compared unscaled, so the method is expected to return viscosity in
            // microPa s.
            double actual = new IAPWSIF97().DynamicViscosityCalc(density, temperature);

            Assert.Equal(expected, actual, expected * 1e-7);
        }

        // IAPWS R15-11 check values of the industrial formulation (IF97 states); mW/(m K).
        [Theory]
        [InlineData(613.2277774403274, 20, 620, 481.485195)]
        [InlineData(699.2260432853969, 50, 620, 545.038940)]
        [InlineData(1.004521407353845, 0.3, 650, 52.2311024)]
        [InlineData(218.0300121520474, 50, 800, 177.709914)]
        [InlineData(222, 21.98406271342675, 647.35, 366.879411)]
        [InlineData(322, 22.132160017547736, 647.35, 1241.82415)]
        public void ThermalConductivity_MatchesR15IndustrialCheckValues(double density, double pressure, double temperature, double expected)
        {
            // The result is multiplied by 1000 to compare with values in mW/(m K), so the test
            // takes the method's result to be in W/(m K). With a 1e-8 tolerance, the last row may
            // differ by about 1.2e-5.
            double actual = new IAPWSIF97().ThermalConductivityCalc(density, pressure, temperature) * 1000;

            Assert.Equal(expected, actual, expected * 1e-8);
        }


        // IAPWS R8-97 check values; densities of the table rows are IAPWS-95 values at (p, T).
        [Theory]
        [InlineData(0.101325, 999.242866, 298.15, 78.5907250)]
        [InlineData(10, 26.0569558, 873.15, 1.12620970)]
        [InlineData(0.101325, 978.8957877632348, 240, 104.34982)]
        [InlineData(100, 726.2117441358183, 650, 17.71733)]
        [InlineData(100, 378.12741141583666, 870, 4.98281)]
        public void DielectricConstant_MatchesR8CheckValues(double pressure, double density, double temperature, double expected)
        {
            // Arguments go in the order pressure, density, temperature, matching the InlineData
            // columns.
            double actual = new IAPWSIF97().DielectricConstantCalc(pressure, density, temperature);

            Assert.Equal(expected, actual, expected * 1e-6);
        }


        // IAPWS R9-97 check values (lamda in um); densities of the table rows are IAPWS-95 values.
        [Theory]
        [InlineData(997.047435, 298.15, 0.2265, 1.39277824)]
        [InlineData(30.4758534, 773.15, 0.5893, 1.00949307)]
        [InlineData(999.8424113841066, 273.15, 0.2265, 1.394527)]
        [InlineData(0.4603136526628086, 473.15, 0.589, 1.0001456)]
        [InlineData(923.7401721657518, 473.15, 1.01398, 1.298369)]
        public void RefractiveIndex_MatchesR9CheckValues(double density, double temperature, double lamda, double expected)
        {
            // The tolerance is 1e-6 relative, so the first row may be off by about 1.39e-6.
            double actual = new IAPWSIF97().RefractiveIndexCalc(density, temperature, lamda);

            Assert.Equal(expected, actual, expected * 1e-6);
        }

        // Check values of the auxiliary saturation equations (triple point, normal boiling point,
        // critical point): p in MPa, densities in kg/m3.
        [Theory]
        [InlineData(273.16, 0.000611657, 999.789, 0.00485426)]
        [InlineData(373.1243, 0.101325, 958.365, 0.597586)]
        [InlineData(647.096, 22.064, 322, 322)]
        public void IAPWS95AuxiliaryEquations_MatchSaturationCheckValues(double temperature, double pressure, double liquidDensity, double vaporDensity)
        {
            // A separate IAPWS95 instance supplies the auxiliary equations, and all three are
            // checked at each temperature.
            IAPWS95 auxiliary = new IAPWS95();

            Assert.Equal(pressure, auxiliary.VaporPressure(temperature), pressure * 1e-6);
            Assert.Equal(liquidDensity, auxiliary.DensityLiquid(temperature), liquidDensity * 1e-6);
            // At the critical point both densities are 322, so the liquid and vapour equations
            // must meet there within about 3.2e-4. At the triple point, the vapour density
            // 0.00485426 allows an error of only about 4.9e-9.
            Assert.Equal(vaporDensity, auxiliary.DensityVapor(temperature), vaporDensity * 1e-6);
        }
    }
}
