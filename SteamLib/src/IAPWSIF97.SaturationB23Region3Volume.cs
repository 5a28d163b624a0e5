/*
 * Holds the IF97 auxiliary boundary equations and the region 3 backward volume equations.
 * SaturationPressure and SaturationTemperature evaluate the saturation line in both directions
 * from one shared coefficient table, and P23Eqn and T23Eqn do the same for the line between
 * regions 2 and 3. SubRegionsRegion3 computes the temperatures that separate the region 3
 * subregions at one pressure and stores them in fields, which keep the values of the last pressure
 * passed, so a new pressure needs a new call. Each SubRegion3 method evaluates the v(p,T) equation
 * of one subregion through SubRegion3Volume, except SubRegion3n, which has its own exponential
 * form.
 */
using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        #region Saturation line (region 4)
        // IF97 Table 34, n1 ... n10 of the saturation-pressure and saturation-temperature equations.
        public double[] Table34nArray =
        {
            0.11670521452767E+04, -0.72421316703206E+06, -0.17073846940092E+02, 0.12020824702470E+05,
            -0.32325550322333E+07, 0.14915108613530E+02, -0.48232657361591E+04, 0.40511340542057E+06,
            -0.23855557567849E+00, 0.65017534844798E+03
        };

        /// <summary>
        /// Saturation pressure, IF97 eq. 30. Temperature in K, returns MPa (p* = 1 MPa, T* = 1 K).
        /// </summary>
        public double SaturationPressure(double temperature)
        {
            // Table34nArray[8] and [9] are n9 and n10. The shift n9/(T - n10) is small: at 300 K
            // it adds about 0.00068. Its denominator is zero only at T = n10 ≈ 650.18 K, just
            // above Tc.
            double _Theta = temperature + Table34nArray[8] / (temperature - Table34nArray[9]);
            // A, B and C are the coefficients of the quadratic A*beta^2 + B*beta + C = 0 in beta =
            // p^(1/4), built from the shifted temperature.
            double _A = _Theta * _Theta + Table34nArray[0] * _Theta + Table34nArray[1];
            double _B = Table34nArray[2] * _Theta * _Theta + Table34nArray[3] * _Theta + Table34nArray[4];
            double _C = Table34nArray[5] * _Theta * _Theta + Table34nArray[6] * _Theta + Table34nArray[7];

            // The root is written as 2C/(-B + sqrt(B^2 - 4AC)) and then raised to the fourth power
            // to turn p^(1/4) back into MPa; at 300 K this gives about 0.00354 MPa.
            return Math.Pow(2.0 * _C / (-_B + Math.Sqrt(_B * _B - 4.0 * _A * _C)), 4);
        }

        /// <summary>
        /// Saturation temperature, IF97 eq. 31. Pressure in MPa, returns K.
        /// </summary>
        public double SaturationTemperature(double pressure)
        {
            // _Beta is p^(1/4); at 0.1 MPa it is about 0.5623.
            double _Beta = Math.Pow(pressure, 0.25);
            // E, F and G regroup the same n1 to n8 as a quadratic in the shifted temperature,
            // E*Theta^2 + F*Theta + G = 0, so this method inverts SaturationPressure with the same
            // table.
            double _E = _Beta * _Beta + Table34nArray[2] * _Beta + Table34nArray[5];
            double _F = Table34nArray[0] * _Beta * _Beta + Table34nArray[3] * _Beta + Table34nArray[6];
            double _G = Table34nArray[1] * _Beta * _Beta + Table34nArray[4] * _Beta + Table34nArray[7];
            // D is the root of that quadratic, written in the same 2G/(-F - sqrt(...)) form.
            double _D = 2.0 * _G / (-_F - Math.Sqrt(_F * _F - 4.0 * _E * _G));

            // Undoes the shift Theta = T + n9/(T - n10): solving for T gives T^2 - (n10 + D)*T +
            // n9 + n10*D = 0, and the smaller root is taken; at 0.1 MPa the result is about 372.76
            // K.
            return (Table34nArray[9] + _D - Math.Sqrt(Math.Pow(Table34nArray[9] + _D, 2) - 4.0 * (Table34nArray[8] + Table34nArray[9] * _D))) / 2.0;
        }
        #endregion

        #region Boundary between regions 2 and 3 (B23)
        // IF97 Table 1, n1 ... n5 of the B23 equation.
        public double[] Table1nArray = { 0.34805185628969E+03, -0.11671859879975E+01, 0.10192970039326E-02, 0.57254459862746E+03, 0.1391883977870E+02 };

        /// <summary>
        /// B23 pressure, IF97 eq. 5. Temperature in K, returns MPa.
        /// </summary>
        public double P23Eqn(double temperature)
        {
            // Quadratic in T with T* = 1 K and p* = 1 MPa; at 623.15 K it gives about 16.529 MPa.
            return Table1nArray[0] + Table1nArray[1] * temperature + Table1nArray[2] * temperature * temperature;
        }

        /// <summary>
        /// B23 temperature, IF97 eq. 6. Pressure in MPa, returns K.
        /// </summary>
        public double T23Eqn(double pressure)
        {
            // Inverse of P23Eqn. n4 (about 572.54 K) and n5 (about 13.92 MPa) are the vertex of
            // that parabola, so a pressure below n5 makes the square root NaN. 16.529 MPa maps
            // back to about 623.15 K.
            return Table1nArray[3] + Math.Sqrt((pressure - Table1nArray[4]) / Table1nArray[2]);
        }
        #endregion

        #region Region 3 subregion boundaries, SR5-05
        // SR5-05 boundaries T3ab, T3op, T3wx: T/T* = sum n (ln pi)^I, with T* = 1 K, p* = 1 MPa.
        public double[] TableT3abnArray = { 0.154793642129415E+04, -0.187661219490113E+03, 0.213144632222113E+02, -0.191887498864292E+04, 0.918419702359447E+03 };
        /// <summary>
        /// Exponents of ln(pi) for T3ab. The -1 and -2 entries divide by ln(pi) and its square, so
        /// the pressure must be positive and must not equal 1 MPa.
        /// </summary>
        public int[] TableT3abIArray = { 0, 1, 2, -1, -2 };
        /// <summary>
        /// T3op uses the same logarithmic form as T3ab, with its exponents in TableT3opIArray.
        /// </summary>
        public double[] TableT3opnArray = { 0.969461372400213E+03, -0.332500170441278E+03, 0.642859598466067E+02, 0.773845935768222E+03, -0.152313732937084E+04 };
        public int[] TableT3opIArray = { 0, 1, 2, -1, -2 };
        /// <summary>
        /// T3wx uses the same form again; its coefficients are much smaller than those of ab and op
        /// except for the negative-power terms.
        /// </summary>
        public double[] TableT3wxnArray = { 0.728052609145380E+01, 0.973505869861952E+02, 0.147370491183191E+02, 0.329196213998375E+03, 0.873371668682417E+03 };
        public int[] TableT3wxIArray = { 0, 1, 2, -1, -2 };

        // SR5-05 boundaries T3cd ... T3uv: T/T* = sum n pi^I, with I = 0, 1, 2, ... (the array index).
        public double[] TableT3cdnArray = { 0.585276966696349E+03, 0.278233532206915E+01, -0.127283549295878E-01, 0.159090746562729E-03 };
        /// <summary>
        /// gh, ij and jk have five coefficients each, so SubRegionsRegion3 sums them as quartics in
        /// a separate five-term loop.
        /// </summary>
        public double[] TableT3ghnArray = { -0.249284240900418E+05, 0.428143584791546E+04, -0.269029173140130E+03, 0.751608051114157E+01, -0.787105249910383E-01 };
        public double[] TableT3ijnArray = { 0.584814781649163E+03, -0.616179320924617E+00, 0.260763050899562E+00, -0.587071076864459E-02, 0.515308185433082E-04 };
        public double[] TableT3jknArray = { 0.617229772068439E+03, -0.770600270141675E+01, 0.697072596851896E+00, -0.157391839848015E-01, 0.137897492684194E-03 };
        /// <summary>
        /// mn, qu, rx and uv join cd in the four-term loop, so each of these tables must hold at
        /// least four entries.
        /// </summary>
        public double[] TableT3mnnArray = { 0.535339483742384E+03, 0.761978122720128E+01, -0.158365725441648E+00, 0.192871054508108E-02 };
        public double[] TableT3qunArray = { 0.565603648239126E+03, 0.529062258221222E+01, -0.102020639611016E+00, 0.122240301070145E-02 };
        public double[] TableT3rxnArray = { 0.584561202520006E+03, -0.102961025163669E+01, 0.243293362700452E+00, -0.294905044740799E-02 };
        public double[] TableT3uvnArray = { 0.528199646263062E+03, 0.890579602135307E+01, -0.222814134903755E+00, 0.286791682263697E-02 };

        /// <summary>
        /// Sets the twelve subregion boundary temperatures T3ab ... T3wx (K) for a pressure in MPa,
        /// SR5-05. vRegion3BackwardCalc compares the temperature against these fields.
        /// </summary>
        public void SubRegionsRegion3(double pressure)
        {
            // p* is 1 MPa, so _Pi equals the pressure in MPa; its logarithm is shared by the ab,
            // op and wx boundaries.
            double _Pi = pressure / 1.0;
            // Pressure must be positive: at zero, Math.Log gives negative infinity and the
            // negative powers below become zero or undefined.
            double _LnPi = Math.Log(_Pi);

            // Logarithmic form for ab, op and wx.
            T3ab = 0.0;
            // Each field is zeroed before its loop adds to it, because the fields still hold the
            // previous pressure's boundaries.
            T3op = 0.0;
            T3wx = 0.0;
            // One five-term loop covers ab, op and wx because their exponent arrays are equal. For
            // example, at 25 MPa ln(pi) ≈ 3.2189 and T3ab ≈ 1547.94 - 604.06 + 220.84 - 596.13 +
            // 88.64 ≈ 657.23 K.
            for (int i = 0; i < 5; i++)
            {
                T3ab = T3ab + TableT3abnArray[i] * Math.Pow(_LnPi, TableT3abIArray[i]);
                T3op = T3op + TableT3opnArray[i] * Math.Pow(_LnPi, TableT3opIArray[i]);
                T3wx = T3wx + TableT3wxnArray[i] * Math.Pow(_LnPi, TableT3wxIArray[i]);
            }

            // Polynomial form, four terms.
            T3cd = 0.0;
            T3mn = 0.0;
            T3qu = 0.0;
            T3rx = 0.0;
            T3uv = 0.0;
            // Math.Pow(_Pi, i) uses the loop index as the exponent, so element i multiplies p^i.
            // At 25 MPa, T3cd ≈ 585.28 + 69.56 - 7.96 + 2.49 ≈ 649.37 K.
            for (int i = 0; i < 4; i++)
            {
                T3cd = T3cd + TableT3cdnArray[i] * Math.Pow(_Pi, i);
                T3mn = T3mn + TableT3mnnArray[i] * Math.Pow(_Pi, i);
                T3qu = T3qu + TableT3qunArray[i] * Math.Pow(_Pi, i);
                T3rx = T3rx + TableT3rxnArray[i] * Math.Pow(_Pi, i);
                T3uv = T3uv + TableT3uvnArray[i] * Math.Pow(_Pi, i);
            }

            // Polynomial form, five terms.
            T3gh = 0.0;
            // Reset before the five-term loop for the same reason. T3ef, set after it, is assigned
            // directly and needs no reset; at 25 MPa it is 647.096 + 3.727888004*2.936 ≈ 658.04 K.
            T3ij = 0.0;
            T3jk = 0.0;
            for (int i = 0; i < 5; i++)
            {
                T3gh = T3gh + TableT3ghnArray[i] * Math.Pow(_Pi, i);
                T3ij = T3ij + TableT3ijnArray[i] * Math.Pow(_Pi, i);
                T3jk = T3jk + TableT3jknArray[i] * Math.Pow(_Pi, i);
            }

            // Straight line through the critical point.
            T3ef = 3.727888004 * (pressure - Pc) + Tc;
        }
        #endregion

        #region Region 3 v(p,T) backward equations, SR5-05
        /// <summary>
        /// SR5-05 backward equation v(p,T) of one subregion: v = v* [sum n (Pi - a)^(c I) (Theta -
        /// b)^(d J)]^e with Pi = p/p*, Theta = T/T*; the arguments after the tables are v*, p*, T*,
        /// a, b, c, d and e of the subregion.
        /// </summary>
        private double SubRegion3Volume(double pressure, double temperature, double[] n, int[] I, int[] J,
            double vStar, double pStar, double tStar, double a, double b, double c, double d, double e)
        {
            // p* and T* differ by subregion, so _Pi and _Theta are rebuilt on every call;
            // subregion 3a at 25 MPa and 650 K gives _Pi = 0.25 and _Theta ≈ 0.8553.
            double _Pi = pressure / pStar;
            double _Theta = temperature / tStar;
            double _Sum = 0.0;
            for (int i = 0; i < n.Length; i++)
            {
                // c and d scale the integer exponents. With c = 0.5 the power of (_Pi - a) can be
                // a half-integer, and Math.Pow returns NaN when a negative base meets a
                // non-integer power. A negative exponent turns a zero base into infinity.
                _Sum = _Sum + n[i] * Math.Pow(_Pi - a, c * I[i]) * Math.Pow(_Theta - b, d * J[i]);
            }
            // With e = 4 the sum is raised to the fourth power, so the volume cannot be negative;
            // with e = 1 the sum itself is the reduced volume v/v*.
            return Math.Pow(_Sum, e) * vStar;
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3a. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3a(double pressure, double temperature)
        {
            // With a = 0.085 and p* = 100 MPa, _Pi - a is 0.165 at 25 MPa, so the I = -12 terms
            // there scale by about 2.4e9.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3anArray, Tablev_PT3aIArray, Tablev_PT3aJArray,
                0.0024, 100, 760, 0.085, 0.817, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3b. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3b(double pressure, double temperature)
        {
            // Same linear form as 3a (c = d = e = 1) with v* = 0.0041 and T* = 860 K; _Theta - b
            // is about 0.0233 at 690 K.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3bnArray, Tablev_PT3bIArray, Tablev_PT3bJArray,
                0.0041, 100, 860, 0.28, 0.779, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3c. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3c(double pressure, double temperature)
        {
            // p* = 40 MPa and T* = 690 K; the I = 8 term is the only pressure power above 3 in
            // this table.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3cnArray, Tablev_PT3cIArray, Tablev_PT3cJArray,
                0.0022, 40, 690, 0.259, 0.903, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3d. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3d(double pressure, double temperature)
        {
            // e = 4: the sum is raised to the fourth power before it is scaled by 0.0029 m3/kg, so
            // a sum of either sign gives a non-negative volume.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3dnArray, Tablev_PT3dIArray, Tablev_PT3dJArray,
                0.0029, 40, 690, 0.559, 0.939, 1, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3e. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3e(double pressure, double temperature)
        {
            // Shares p* = 40 MPa with 3c and 3d but uses T* = 710 K and a linear sum (e = 1).
            return SubRegion3Volume(pressure, temperature, Tablev_PT3enArray, Tablev_PT3eIArray, Tablev_PT3eJArray,
                0.0032, 40, 710, 0.587, 0.918, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3f. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3f(double pressure, double temperature)
        {
            return SubRegion3Volume(pressure, temperature, Tablev_PT3fnArray, Tablev_PT3fIArray, Tablev_PT3fJArray,
                0.0064, 40, 730, 0.587, 0.891, 0.5, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3g. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3g(double pressure, double temperature)
        {
            // p* = 25 MPa, T* = 660 K, fourth-power form; _Pi - a is zero at 21.8 MPa, where the
            // negative-I terms become infinite.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3gnArray, Tablev_PT3gIArray, Tablev_PT3gJArray,
                0.0027, 25, 660, 0.872, 0.971, 1, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3h. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3h(double pressure, double temperature)
        {
            // Same p* and T* as 3g, with a = 0.898 and b = 0.983; _Pi - a vanishes at 22.45 MPa.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3hnArray, Tablev_PT3hIArray, Tablev_PT3hJArray,
                0.0032, 25, 660, 0.898, 0.983, 1, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3i. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3i(double pressure, double temperature)
        {
            return SubRegion3Volume(pressure, temperature, Tablev_PT3inArray, Tablev_PT3iIArray, Tablev_PT3iJArray,
                0.0041, 25, 660, 0.91, 0.984, 0.5, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3j. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3j(double pressure, double temperature)
        {
            // c = 0.5 again, so the pressure bound is 25*0.875 = 21.875 MPa. Most J values are
            // negative, so T = 670*0.964 = 645.88 K makes those terms infinite.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3jnArray, Tablev_PT3jIArray, Tablev_PT3jJArray,
                0.0054, 25, 670, 0.875, 0.964, 0.5, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3k. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3k(double pressure, double temperature)
        {
            return SubRegion3Volume(pressure, temperature, Tablev_PT3knArray, Tablev_PT3kIArray, Tablev_PT3kJArray,
                0.0077, 25, 680, 0.802, 0.935, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3l. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3l(double pressure, double temperature)
        {
            // p* = 24 MPa, a value no other subregion here uses; _Pi - a is zero at 21.792 MPa.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3lnArray, Tablev_PT3lIArray, Tablev_PT3lJArray,
                0.0026, 24, 650, 0.908, 0.989, 1, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3m. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3m(double pressure, double temperature)
        {
            // d = 0.25 makes the temperature exponents quarter-integers, so T/650 - 0.997 must be
            // non-negative (T ≥ 648.05 K) for any J that is not a multiple of 4. With a = 1.0 and
            // non-negative integer I, p/23 - 1 may take either sign.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3mnArray, Tablev_PT3mIArray, Tablev_PT3mJArray,
                0.0028, 23, 650, 1.0, 0.997, 1, 0.25, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3n, exponential form v/v* = exp(sum). p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3n(double pressure, double temperature)
        {
            // v* = 0.0031 m3/kg, p* = 23 MPa, T* = 650 K, a = 0.976, b = 0.997
            double _Pi = pressure / 23.0;
            // 3n exponentiates its sum instead of raising it to a power, which is why it does not
            // go through SubRegion3Volume; c and d are effectively 1.
            double _Theta = temperature / 650.0;
            double _Sum = 0.0;
            for (int i = 0; i < 39; i++)
            {
                _Sum = _Sum + Tablev_PT3nnArray[i] * Math.Pow(_Pi - 0.976, Tablev_PT3nIArray[i]) * Math.Pow(_Theta - 0.997, Tablev_PT3nJArray[i]);
            }
            // Math.Exp keeps the volume positive whatever the sign of the sum; a sum of 0 gives
            // exactly v* = 0.0031 m3/kg.
            return Math.Exp(_Sum) * 0.0031;
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3o. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3o(double pressure, double temperature)
        {
            // c = 0.5 with base p/23 - 0.974, so pressures under 22.402 MPa give NaN for odd I.
            // Every J here is negative, so terms grow large as T nears 650*0.996 = 647.4 K.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3onArray, Tablev_PT3oIArray, Tablev_PT3oJArray,
                0.0034, 23, 650, 0.974, 0.996, 0.5, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3p. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3p(double pressure, double temperature)
        {
            // Same half-integer pressure powers as 3o; the base p/23 - 0.972 needs p ≥ 22.356 MPa.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3pnArray, Tablev_PT3pIArray, Tablev_PT3pJArray,
                0.0041, 23, 650, 0.972, 0.997, 0.5, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3q. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3q(double pressure, double temperature)
        {
            // Fourth-power form with p* = 23 MPa; _Pi - a vanishes at 23*0.848 = 19.504 MPa, where
            // the I = -12 terms are infinite.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3qnArray, Tablev_PT3qIArray, Tablev_PT3qJArray,
                0.0022, 23, 650, 0.848, 0.983, 1, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3r. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3r(double pressure, double temperature)
        {
            // Linear form; the exponents of (p/23 - 0.874) run from -8 to 14.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3rnArray, Tablev_PT3rIArray, Tablev_PT3rJArray,
                0.0054, 23, 650, 0.874, 0.982, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3s. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3s(double pressure, double temperature)
        {
            // p* = 21 MPa and T* = 640 K, fourth-power form; _Pi - a is zero at 18.606 MPa.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3snArray, Tablev_PT3sIArray, Tablev_PT3sJArray,
                0.0022, 21, 640, 0.886, 0.99, 1, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3t. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3t(double pressure, double temperature)
        {
            // b = 1.02 puts the temperature origin at 663 K. Every J is a non-negative integer, so
            // a T below 663 K only flips the sign of the odd-J terms.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3tnArray, Tablev_PT3tIArray, Tablev_PT3tJArray,
                0.0088, 20, 650, 0.803, 1.02, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3u. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3u(double pressure, double temperature)
        {
            // Linear form with a = 0.902 and b = 0.988. J takes both signs, so T = 650*0.988 =
            // 642.2 K makes the negative-J terms infinite.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3unArray, Tablev_PT3uIArray, Tablev_PT3uJArray,
                0.0026, 23, 650, 0.902, 0.988, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3v. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3v(double pressure, double temperature)
        {
            return SubRegion3Volume(pressure, temperature, Tablev_PT3vnArray, Tablev_PT3vIArray, Tablev_PT3vJArray,
                0.0031, 23, 650, 0.96, 0.995, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3w. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3w(double pressure, double temperature)
        {
            // Fourth-power form with a = 0.959 and b = 0.995; _Pi - a is zero at 22.057 MPa.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3wnArray, Tablev_PT3wIArray, Tablev_PT3wJArray,
                0.0039, 23, 650, 0.959, 0.995, 1, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3x. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3x(double pressure, double temperature)
        {
            // (T/650 - 0.988) is zero at 642.2 K, the same temperature origin as 3u; linear form
            // with v* = 0.0049.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3xnArray, Tablev_PT3xIArray, Tablev_PT3xJArray,
                0.0049, 23, 650, 0.91, 0.988, 1, 1, 1);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3y. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3y(double pressure, double temperature)
        {
            return SubRegion3Volume(pressure, temperature, Tablev_PT3ynArray, Tablev_PT3yIArray, Tablev_PT3yJArray,
                0.0031, 22, 650, 0.996, 0.994, 1, 1, 4);
        }

        /// <summary>
        /// SR5-05 v(p,T) of subregion 3z. p in MPa, T in K, v in m3/kg.
        /// </summary>
        public double SubRegion3z(double pressure, double temperature)
        {
            // Shares p*, T* and b with 3y; _Pi - a is zero at 21.846 MPa.
            return SubRegion3Volume(pressure, temperature, Tablev_PT3znArray, Tablev_PT3zIArray, Tablev_PT3zJArray,
                0.0038, 22, 650, 0.993, 0.994, 1, 1, 4);
        }
        #endregion

        #region Region 3 v(p,T) coefficient tables, SR5-05
        // n, I and J of each subregion equation, read 0-based in the same order as the release tables.
        // Subregion 3a, 30 terms
        public double[] Tablev_PT3anArray =
        {
            1.10879558823853E-03, 5.72616740810616E+02, -7.67051948380852E+04, -2.53321069529674E-02,
            6.28008049345689E+03, 2.34105654131876E+05, 2.16867826045856E-01, -1.56237904341963E+02,
            -2.69893956176613E+04, -1.80407100085505E-04, 1.16732227668261E-03, 2.66987040856040E+01,
            2.82776617243286E+04, -2.42431520029523E+03, 4.35217323022733E-04, -1.22494831387441E-02,
            1.79357604019989E+00, 4.42729521058314E+01, -5.93223489018342E-03, 4.53186261685774E-01,
            1.35825703129140E+00, 4.08748415856745E-02, 4.74686397863312E-01, 1.18646814997915E+00,
            5.46987265727549E-01, 1.95266770452643E-01, -5.02268790869663E-02, -3.69645308193377E-01,
            6.33828037528420E-03, 7.97441793901017E-02
        };
        /// <summary>
        /// Exponents of (_Pi - a) in SubRegion3a, read at the same index as Tablev_PT3anArray; they
        /// run from -12 to 2.
        /// </summary>
        public int[] Tablev_PT3aIArray = { -12, -12, -12, -10, -10, -10, -8, -8, -8, -6, -5, -5, -5, -4, -3, -3, -3, -3, -2, -2, -2, -1, -1, -1, 0, 0, 1, 1, 2, 2 };
        /// <summary>
        /// Exponents of (_Theta - b), all non-negative, from 0 to 12.
        /// </summary>
        public int[] Tablev_PT3aJArray = { 5, 10, 12, 5, 10, 12, 5, 8, 10, 1, 1, 5, 10, 8, 0, 1, 3, 6, 0, 2, 3, 0, 1, 2, 0, 1, 0, 2, 0, 2 };

        // Subregion 3b, 32 terms
        public double[] Tablev_PT3bnArray =
        {
            -8.27670470003621E-02, 4.16887126010565E+01, 4.83651982197059E-02, -2.91032084950276E+04,
            -1.11422582236948E+02, -2.02300083904014E-02, 2.94002509338515E+02, 1.40244997609658E+02,
            -3.44384158811459E+02, 3.61182452612149E+02, -1.40699677420738E+03, -2.02023902676481E-03,
            1.71346792457471E+02, -4.25597804058632E+00, 6.91346085000334E-06, 1.51140509678925E-03,
            -4.16375290166236E-02, -4.13754957011042E+01, -5.06673295721637E+01, -5.72212965569023E-04,
            6.08817368401785E+00, 2.39600660256161E+01, 1.22261479925384E-02, 2.16356057692938E+00,
            3.98198903368642E-01, -1.16892827834085E-01, -1.02845919373532E-01, -4.92676637589284E-01,
            6.55540456406790E-02, -2.40462535078530E-01, -2.69798180310075E-02, 1.28369435967012E-01
        };
        /// <summary>
        /// 3b pressure exponents run from -12 to 4, so with c = 1 every power is an integer and a
        /// negative base is allowed.
        /// </summary>
        public int[] Tablev_PT3bIArray = { -12, -12, -10, -10, -8, -6, -6, -6, -5, -5, -5, -4, -4, -4, -3, -3, -3, -3, -3, -2, -2, -2, -1, -1, 0, 0, 1, 1, 2, 3, 4, 4 };
        /// <summary>
        /// Temperature exponents 0 to 14.
        /// </summary>
        public int[] Tablev_PT3bJArray = { 10, 12, 8, 14, 8, 5, 6, 8, 5, 8, 10, 2, 4, 5, 0, 1, 2, 3, 5, 0, 2, 5, 0, 2, 0, 1, 0, 2, 0, 2, 0, 1 };

        // Subregion 3c, 35 terms
        public double[] Tablev_PT3cnArray =
        {
            3.11967788763030E+00, 2.76713458847564E+04, 3.22583103403269E+07, -3.42416065095363E+02,
            -8.99732529907377E+05, -7.93892049821251E+07, 9.53193003217388E+01, 2.29784742345072E+03,
            1.75336675322499E+05, 7.91214365222792E+06, 3.19933345844209E-05, -6.59508863555767E+01,
            -8.33426563212851E+05, 6.45734680583292E-02, -3.82031020570813E+06, 4.06398848470079E-05,
            3.10327498492008E+01, -8.92996718483724E-04, 2.34604891591616E+02, 3.77515668966951E+03,
            1.58646812591361E-02, 7.07906336241843E-01, 1.26016225146570E+01, 7.36143655772152E-01,
            6.76544268999101E-01, -1.78100588189137E+01, -1.56531975531713E-01, 1.17707430048158E+01,
            8.40143653860447E-02, -1.86442467471949E-01, -4.40170203949645E+01, 1.23290423502494E+06,
            -2.40650039730845E-02, -1.07077716660869E+06, 4.38319858566475E-02
        };
        /// <summary>
        /// 3c pressure exponents run from -12 to 8; 8 is the only entry above 3.
        /// </summary>
        public int[] Tablev_PT3cIArray = { -12, -12, -12, -10, -10, -10, -8, -8, -8, -6, -5, -5, -5, -4, -4, -3, -3, -2, -2, -2, -1, -1, -1, 0, 0, 0, 1, 1, 2, 2, 2, 2, 3, 3, 8 };
        /// <summary>
        /// Non-negative temperature exponents, 0 to 10.
        /// </summary>
        public int[] Tablev_PT3cJArray = { 6, 8, 10, 6, 8, 10, 5, 6, 7, 8, 1, 4, 7, 2, 8, 0, 3, 0, 4, 5, 0, 1, 2, 0, 1, 2, 0, 2, 0, 1, 3, 7, 0, 7, 1 };

        // Subregion 3d, 38 terms
        public double[] Tablev_PT3dnArray =
        {
            -4.52484847171645E-10, 3.15210389538801E-05, -2.14991352047545E-03, 5.08058874808345E+02,
            -1.27123036845932E+07, 1.15371133120497E+12, -1.97805728776273E-16, 2.41554806033972E-11,
            -1.56481703640525E-06, 2.77211346836625E-03, -2.03578994462286E+01, 1.44369489909053E+06,
            -4.11254217946539E+10, 6.23449786243773E-06, -2.21774281146038E+01, -6.89315087933158E+04,
            -1.95419525060713E+07, 3.16373510564015E+03, 2.24040754426988E+06, -4.36701347922356E-06,
            -4.04213852833996E-04, -3.48153203414663E+02, -3.85294213555289E+05, 1.35203700099403E-07,
            1.34648383271089E-04, 1.25031835351736E+05, 9.68123678455841E-02, 2.25660517512438E+02,
            -1.90102435341872E-04, -2.99628410819229E-02, 5.00833915372121E-03, 3.87842482998411E-01,
            -1.38535367777182E+03, 8.70745245971773E-01, 1.71946252068742E+00, -3.26650121426383E-02,
            4.98044171727877E+03, 5.51478022765087E-03
        };
        /// <summary>
        /// 3d pressure exponents -12 to 3; the fourth power in SubRegion3d is applied after this
        /// sum.
        /// </summary>
        public int[] Tablev_PT3dIArray = { -12, -12, -12, -12, -12, -12, -10, -10, -10, -10, -10, -10, -10, -8, -8, -8, -8, -6, -6, -5, -5, -5, -5, -4, -4, -4, -3, -3, -2, -2, -1, -1, -1, 0, 0, 1, 1, 3 };
        /// <summary>
        /// Temperature exponents 0 to 16.
        /// </summary>
        public int[] Tablev_PT3dJArray = { 4, 6, 7, 10, 12, 16, 0, 2, 4, 6, 8, 10, 14, 3, 7, 8, 10, 6, 8, 1, 2, 5, 7, 0, 1, 7, 2, 4, 0, 1, 0, 1, 5, 0, 2, 0, 6, 0 };

        // Subregion 3e, 29 terms
        public double[] Tablev_PT3enArray =
        {
            7.15815808404721E+08, -1.14328360753449E+11, 3.76531002015720E-12, -9.03983668691157E-05,
            6.65695908836252E+05, 5.35364174960127E+09, 7.94977402335603E+10, 9.22230563421437E+01,
            -1.42586073991215E+05, -1.11796381424162E+06, 8.96121629640760E+03, -6.69989239070491E+03,
            4.51242538486834E-03, -3.39731325977713E+01, -1.20523111552278E+00, 4.75992667717124E+04,
            -2.66627750390341E+05, -1.53314954386524E-04, 3.05638404828265E-01, 1.23654999499486E+02,
            -1.04390794213011E+03, -1.57496516174308E-02, 6.85331118940253E-01, 1.78373462873903E+00,
            -5.44674124878910E-01, 2.04529931318843E+03, -2.28342359328752E+04, 4.13197481515899E-01,
            -3.41931835910405E+01
        };
        /// <summary>
        /// 3e pressure exponents -12 to 2.
        /// </summary>
        public int[] Tablev_PT3eIArray = { -12, -12, -10, -10, -10, -10, -10, -8, -8, -8, -6, -5, -4, -4, -3, -3, -3, -2, -2, -2, -2, -1, 0, 0, 1, 1, 1, 2, 2 };
        /// <summary>
        /// Temperature exponents 0 to 16.
        /// </summary>
        public int[] Tablev_PT3eJArray = { 14, 16, 3, 6, 10, 14, 16, 7, 8, 10, 6, 6, 2, 4, 2, 6, 7, 0, 1, 3, 4, 0, 0, 1, 0, 4, 6, 0, 2 };

        // Subregion 3f, 42 terms
        public double[] Tablev_PT3fnArray =
        {
            -2.51756547792325E-08, 6.01307193668763E-06, -1.00615977450049E-03, 9.99969140252192E-01,
            2.14107759236486E+00, -1.65175571959086E+01, -1.41987303638727E-03, 2.69251915156554E+00,
            3.49741815858722E+01, -3.00208695771783E+01, -1.31546288252539E+00, -8.39091277286169E+00,
            1.81545608337015E-10, -5.91099206478909E-04, 1.52115067087106E+00, 2.52956470663225E-05,
            1.00726265203786E-15, -1.49774533860650E+00, -7.93940970562969E-10, -1.50290891264717E-04,
            1.51205531275133E+00, 4.70942606221652E-06, 1.95049710391712E-13, -9.11627886266077E-09,
            6.04374640201265E-04, -2.25132933900136E-16, 6.10916973582981E-12, -3.03063908043404E-07,
            -1.37796070798409E-05, -9.19296736666106E-04, 6.39288223132545E-10, 7.53259479898699E-07,
            -4.00321478682929E-13, 7.56140294351614E-09, -9.12082054034891E-12, -2.37612381140539E-08,
            2.69586010591874E-05, -7.32828135157839E-11, 2.41995578306660E-10, -4.05735532730322E-04,
            1.89424143498011E-10, -4.86632965074563E-10
        };
        /// <summary>
        /// 3f pressure exponents 0 to 32, halved by c = 0.5, so odd entries give half-integer
        /// powers.
        /// </summary>
        public int[] Tablev_PT3fIArray = { 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 3, 3, 3, 4, 5, 5, 6, 7, 7, 10, 12, 12, 12, 14, 14, 14, 14, 14, 16, 16, 18, 18, 20, 20, 20, 22, 24, 24, 28, 32 };
        /// <summary>
        /// Temperature exponents -12 to 3, mostly negative.
        /// </summary>
        public int[] Tablev_PT3fJArray = { -3, -2, -1, 0, 1, 2, -1, 1, 2, 3, 0, 1, -5, -2, 0, -3, -8, 1, -6, -4, 1, -6, -10, -8, -4, -12, -10, -8, -6, -4, -10, -8, -12, -10, -12, -10, -6, -12, -12, -4, -12, -12 };

        // Subregion 3g, 38 terms
        public double[] Tablev_PT3gnArray =
        {
            4.12209020652996E-05, -1.14987238280587E+06, 9.48180885032080E+09, -1.95788865718971E+17,
            4.96250704871300E+24, -1.05549884548496E+28, -7.58642165988278E+11, -9.22172769596101E+22,
            7.25379072059348E+29, -6.17718249205859E+01, 1.07555033344858E+04, -3.79545802336487E+07,
            2.28646846221831E+11, -4.99741093010619E+06, -2.80214310054101E+30, 1.04915406769586E+06,
            6.13754229168619E+27, 8.02056715528378E+31, -2.98617819828065E+07, -9.10782540134681E+01,
            1.35033227281565E+05, -7.12949383408211E+18, -1.04578785289542E+36, 3.04331584444093E+01,
            5.93250797959445E+09, -3.64174062110798E+27, 9.21791403532461E-01, -3.37693609657471E-01,
            -7.24644143758508E+01, -1.10480239272601E-01, 5.36516031875059E+00, -2.91441872156205E+03,
            6.16338176535305E+39, -1.20889175861180E+38, 8.18396024524612E+22, 9.40781944835829E+08,
            -3.67279669545448E+04, -8.37513931798655E+15
        };
        /// <summary>
        /// 3g pressure exponents -12 to 10.
        /// </summary>
        public int[] Tablev_PT3gIArray = { -12, -12, -12, -12, -12, -12, -10, -10, -10, -8, -8, -8, -8, -6, -6, -5, -5, -4, -3, -2, -2, -2, -2, -1, -1, -1, 0, 0, 0, 1, 1, 1, 3, 5, 6, 8, 10, 10 };
        /// <summary>
        /// Temperature exponents 0 to 24.
        /// </summary>
        public int[] Tablev_PT3gJArray = { 7, 12, 14, 18, 22, 24, 14, 20, 24, 7, 8, 10, 12, 8, 22, 7, 20, 22, 7, 3, 5, 14, 24, 2, 8, 18, 0, 1, 2, 0, 1, 3, 24, 22, 12, 3, 0, 6 };

        // Subregion 3h, 29 terms
        public double[] Tablev_PT3hnArray =
        {
            5.61379678887577E-02, 7.74135421587083E+09, 1.11482975877938E-09, -1.43987128208183E-03,
            1.93696558764920E+03, -6.05971823585005E+08, 1.71951568124337E+13, -1.85461154985145E+16,
            3.87851168078010E-17, -3.95464327846105E-14, -1.70875935679023E+02, -2.12010620701220E+03,
            1.77683337348191E+07, 1.10177443629575E+01, -2.34396091693313E+05, -6.56174421999594E+06,
            1.56362212977396E-05, -2.12946257021400E+00, 1.35249306374858E+01, 1.77189164145813E-01,
            1.39499167345464E+03, -7.03670932036388E-03, -1.52011044389648E-01, 9.81916922991113E-05,
            1.47199658618076E-03, 2.02618487025578E+01, 8.99345518944240E-01, -2.11346402240858E-01,
            2.49971752957491E+01
        };
        /// <summary>
        /// 3h pressure exponents -12 to 1.
        /// </summary>
        public int[] Tablev_PT3hIArray = { -12, -12, -10, -10, -10, -10, -10, -10, -8, -8, -8, -8, -8, -6, -6, -6, -5, -5, -5, -4, -4, -3, -3, -2, -1, -1, 0, 1, 1 };
        /// <summary>
        /// Temperature exponents 0 to 16.
        /// </summary>
        public int[] Tablev_PT3hJArray = { 8, 12, 4, 6, 8, 10, 14, 16, 0, 1, 6, 7, 8, 4, 6, 8, 2, 3, 4, 2, 4, 1, 2, 0, 0, 2, 0, 0, 2 };

        // Subregion 3i, 42 terms
        public double[] Tablev_PT3inArray =
        {
            1.06905684359136E+00, -1.48620857922333E+00, 2.59862256980408E+14, -4.46352055678749E-12,
            -5.66620757170032E-07, -2.35302885736849E-03, -2.69226321968839E-01, 9.22024992944392E+00,
            3.57633505503772E-12, -1.73942565562222E+01, 7.00681785556229E-06, -2.67050351075768E-04,
            -2.31779669675624E+00, -7.53533046979752E-13, 4.81337131452891E+00, -2.23286270422356E+21,
            -1.18746004987383E-05, 6.46412934136496E-03, -4.10588536330937E-10, 4.22739537057241E+19,
            3.13698180473812E-13, 1.64395334345040E-24, -3.39823323754373E-06, -1.35268639905021E-02,
            -7.23252514211625E-15, 1.84386437538366E-09, -4.63959533752385E-02, -9.92263100376750E+13,
            6.88169154439335E-17, -2.22620998452197E-11, -5.40843018624083E-08, 3.45570606200257E-03,
            4.22275800304086E+10, -1.26974478770487E-15, 9.27237985153679E-10, 6.12670812016489E-14,
            -7.22693924063497E-12, -3.83669502636822E-04, 3.74684572410204E-04, -9.31976897511086E+04,
            -2.47690616026922E-02, 6.58110546759474E+01
        };
        /// <summary>
        /// 3i pressure exponents 0 to 36, halved by c = 0.5.
        /// </summary>
        public int[] Tablev_PT3iIArray = { 0, 0, 0, 1, 1, 1, 1, 2, 3, 3, 4, 4, 4, 5, 5, 5, 7, 7, 8, 8, 10, 12, 12, 12, 14, 14, 14, 14, 18, 18, 18, 18, 18, 20, 20, 22, 24, 24, 32, 32, 36, 36 };
        /// <summary>
        /// Temperature exponents -12 to 12.
        /// </summary>
        public int[] Tablev_PT3iJArray = { 0, 1, 10, -4, -2, -1, 0, 0, -5, 0, -3, -2, -1, -6, -1, 12, -4, -3, -6, 10, -8, -12, -6, -4, -10, -8, -4, 5, -12, -10, -8, -6, 2, -12, -10, -12, -12, -8, -10, -5, -10, -8 };

        // Subregion 3j, 29 terms
        public double[] Tablev_PT3jnArray =
        {
            -1.11371317395540E-04, 1.00342892423685E+00, 5.30615581928979E+00, 1.79058760078792E-06,
            -7.28541958464774E-04, -1.87576133371704E+01, 1.99060874071849E-03, 2.43574755377290E+01,
            -1.77040785499444E-04, -2.59680385227130E-03, -1.98704578406823E+02, 7.38627790224287E-05,
            -2.36264692844138E-03, -1.61023121314333E+00, 6.22322971786473E+03, -9.60754116701669E-09,
            -5.10572269720488E-11, 7.67373781404211E-03, 6.63855469485254E-15, -7.17590735526745E-10,
            1.46564542926508E-05, 3.09029474277013E-12, -4.64216300971708E-16, -3.90499637961161E-14,
            -2.36716126781431E-10, 4.54652854268717E-12, -4.22271787482497E-03, 2.83911742354706E-11,
            2.70929002720228E+00
        };
        /// <summary>
        /// 3j pressure exponents 0 to 28, halved by c = 0.5.
        /// </summary>
        public int[] Tablev_PT3jIArray = { 0, 0, 0, 1, 1, 1, 2, 2, 3, 4, 4, 5, 5, 5, 6, 10, 12, 12, 14, 14, 14, 16, 18, 20, 20, 24, 24, 28, 28 };
        /// <summary>
        /// Temperature exponents -12 to 3.
        /// </summary>
        public int[] Tablev_PT3jJArray = { -1, 0, 1, -2, -1, 1, -1, 1, -2, -2, 2, -3, -2, 0, 3, -6, -8, -3, -10, -8, -5, -10, -12, -12, -10, -12, -6, -12, -5 };

        // Subregion 3k, 34 terms
        public double[] Tablev_PT3knArray =
        {
            -4.01215699576099E+08, 4.84501478318406E+10, 3.94721471363678E-15, 3.72629967374147E+04,
            -3.69794374168666E-30, -3.80436407012452E-15, 4.75361629970233E-07, -8.79148916140706E-04,
            8.44317863844331E-01, 1.22433162656600E+01, -1.04529634830279E+02, 5.89702771277429E+02,
            -2.91026851164444E+13, 1.70343072841850E-06, -2.77617606975748E-04, -3.44709605486686E+00,
            2.21333862447095E+01, -1.94646110037079E+02, 8.08354639772825E-16, -1.80845209145470E-11,
            -6.96664158132412E-06, -1.81057560300994E-03, 2.55830298579027E+00, 3.28913873658481E+03,
            -1.73270241249904E-19, -6.61876792558034E-07, -3.95688923421250E-03, 6.04203299819132E-18,
            -4.00879935920517E-14, 1.60751107464958E-09, 3.83719409025556E-05, -6.49565446702457E-15,
            -1.49095328506000E-12, 5.41449377329581E-09
        };
        /// <summary>
        /// 3k pressure exponents -2 to 12.
        /// </summary>
        public int[] Tablev_PT3kIArray = { -2, -2, -1, -1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2, 5, 5, 5, 6, 6, 6, 6, 8, 10, 12 };
        /// <summary>
        /// Temperature exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3kJArray = { 10, 12, -5, 6, -12, -6, -2, -1, 0, 1, 2, 3, 14, -3, -2, 0, 1, 2, -8, -6, -3, -2, 0, 4, -12, -6, -3, -12, -10, -8, -5, -12, -12, -10 };

        // Subregion 3l, 43 terms
        public double[] Tablev_PT3lnArray =
        {
            2.60702058647537E+09, -1.88277213604704E+14, 5.54923870289667E+18, -7.58966946387758E+22,
            4.13865186848908E+26, -8.15038000738060E+11, -3.81458260489955E+32, -1.23239564600519E-02,
            2.26095631437174E+07, -4.95017809506720E+11, 5.29482996422863E+15, -4.44359478746295E+22,
            5.21635864527315E+34, -4.87095672740742E+54, -7.14430209937547E+05, 1.27868634615495E-01,
            -1.00752127917598E+01, 7.77451437960990E+06, -1.08105480796471E+24, -3.57578581169659E-06,
            -2.12857169423484E+00, 2.70706111085238E+29, -6.95953622348829E+32, 1.10609027472280E-01,
            7.21559163361354E+01, -3.06367307532219E+14, 2.65839618885530E-05, 2.53392392889754E-02,
            -2.14443041836579E+02, 9.37846601489667E-01, 2.23184043101700E+00, 3.38401222509191E+01,
            4.94237237179718E+20, -1.98068404154428E-01, -1.41415349881140E+30, -9.93862421613651E+01,
            1.25070534142731E+02, -9.96473529004439E+02, 4.73137909872765E+04, 1.16662121219322E+32,
            -3.15874976271533E+15, -4.45703369196945E+32, 6.42794932373694E+32
        };
        /// <summary>
        /// 3l pressure exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3lIArray = { -12, -12, -12, -12, -12, -10, -10, -8, -8, -8, -8, -8, -8, -8, -6, -5, -5, -4, -4, -3, -3, -3, -3, -2, -2, -2, -1, -1, -1, 0, 0, 0, 0, 1, 1, 2, 4, 5, 5, 6, 10, 10, 14 };
        /// <summary>
        /// Temperature exponents 0 to 36.
        /// </summary>
        public int[] Tablev_PT3lJArray = { 14, 16, 18, 20, 22, 14, 24, 6, 10, 12, 14, 18, 24, 36, 8, 4, 5, 7, 16, 1, 3, 18, 20, 2, 3, 10, 0, 1, 3, 0, 1, 2, 12, 0, 16, 1, 0, 0, 1, 14, 4, 12, 10 };

        // Subregion 3m, 40 terms
        public double[] Tablev_PT3mnArray =
        {
            8.11384363481847E-01, -5.68199310990094E+03, -1.78657198172556E+10, 7.95537657613427E+31,
            -8.14568209346872E+04, -6.59774567602874E+07, -1.52861148659302E+10, -5.60165667510446E+11,
            4.58384828593949E+05, -3.85754000383848E+13, 4.53735800004273E+07, 9.39454935735563E+11,
            2.66572856432938E+27, -5.47578313899097E+09, 2.00725701112386E+14, 1.85007245563239E+12,
            1.85135446828337E+08, -1.70451090076385E+11, 1.57890366037614E+14, -2.02530509748774E+15,
            3.68193926183570E+59, 1.70215539458936E+17, 6.39234909918741E+41, -8.21698160721956E+14,
            -7.95260241872306E+23, 2.33415869478510E+17, -6.00079934586803E+22, 5.94584382273384E+24,
            1.89461279349492E+39, -8.10093428842645E+45, 1.88813911076809E+21, 1.11052244098768E+35,
            2.91133958602503E+45, -3.29421923951460E+21, -1.37570282536696E+25, 1.81508996303902E+27,
            -3.46865122768353E+29, -2.11961148774260E+37, -1.28617899887675E+48, 4.79817895699239E+64
        };
        /// <summary>
        /// 3m pressure exponents 0 to 28, all non-negative, so p/23 - 1 may be negative.
        /// </summary>
        public int[] Tablev_PT3mIArray = { 0, 3, 8, 20, 1, 3, 4, 5, 1, 6, 2, 4, 14, 2, 5, 3, 0, 1, 1, 1, 28, 2, 16, 0, 5, 0, 3, 4, 12, 16, 1, 8, 14, 0, 2, 3, 4, 8, 14, 24 };
        /// <summary>
        /// Temperature exponents 0 to 36, multiplied by d = 0.25 in SubRegion3m.
        /// </summary>
        public int[] Tablev_PT3mJArray = { 0, 0, 0, 2, 5, 5, 5, 5, 6, 6, 7, 8, 8, 10, 10, 12, 14, 14, 18, 20, 20, 22, 22, 24, 24, 28, 28, 28, 28, 28, 32, 32, 32, 36, 36, 36, 36, 36, 36, 36 };

        // Subregion 3n, 39 terms
        public double[] Tablev_PT3nnArray =
        {
            2.80967799943151E-39, 6.14869006573609E-31, 5.82238667048942E-28, 3.90628369238462E-23,
            8.21445758255119E-21, 4.02137961842776E-15, 6.51718171878301E-13, -2.11773355803058E-08,
            2.64953354380072E-03, -1.35031446451331E-32, -6.07246643970893E-24, -4.02352115234494E-19,
            -7.44938506925544E-17, 1.89917206526237E-13, 3.64975183508473E-06, 1.77274872361946E-26,
            -3.34952758812999E-19, -4.21537726098389E-09, -3.91048167929649E-02, 5.41276911564176E-14,
            7.05412100773699E-12, 2.58585887897486E-09, -4.93111362030162E-11, -1.58649699894543E-06,
            -5.25037427886100E-01, 2.20019901729615E-03, -6.43064132636925E-03, 6.29154149015048E+01,
            1.35147318617061E+02, 2.40560808321713E-07, -8.90763306701305E-04, -4.40209599407714E+03,
            -3.02807107747776E+02, 1.59158748314599E+03, 2.32534272709876E+05, -7.92681207132600E+05,
            -8.69871364662769E+10, 3.54542769185671E+11, 4.00849240129329E+14
        };
        /// <summary>
        /// 3n pressure exponents 0 to 18, used directly as powers of (_Pi - 0.976).
        /// </summary>
        public int[] Tablev_PT3nIArray = { 0, 3, 4, 6, 7, 10, 12, 14, 18, 0, 3, 5, 6, 8, 12, 0, 3, 7, 12, 2, 3, 4, 2, 4, 7, 4, 3, 5, 6, 0, 0, 3, 1, 0, 1, 0, 1, 0, 1 };
        /// <summary>
        /// Temperature exponents -12 to 6, used directly as powers of (_Theta - 0.997).
        /// </summary>
        public int[] Tablev_PT3nJArray = { -12, -12, -12, -12, -12, -12, -12, -12, -12, -10, -10, -10, -10, -10, -10, -8, -8, -8, -8, -6, -6, -6, -5, -5, -5, -4, -3, -3, -3, -2, -1, -1, 0, 1, 1, 2, 4, 5, 6 };

        // Subregion 3o, 24 terms
        public double[] Tablev_PT3onArray =
        {
            1.28746023979718E-35, -7.35234770382342E-12, 2.89078692149150E-03, 2.44482731907223E-01,
            1.41733492030985E-24, -3.54533853059476E-29, -5.94539202901431E-18, -5.85188401782779E-09,
            2.01377325411803E-06, 1.38647388209306E+00, -1.73959365084772E-05, 1.37680878349369E-03,
            8.14897605805513E-15, 4.25596631351839E-26, -3.87449113787755E-18, 1.39814747930240E-13,
            -1.71849638951521E-03, 6.41890529513296E-22, 1.18960578072018E-11, -1.55282762571611E-18,
            2.33907907347507E-08, -1.74093247766213E-13, 3.77682649089149E-09, -5.16720236575302E-11
        };
        /// <summary>
        /// 3o pressure exponents 0 to 24, halved by c = 0.5.
        /// </summary>
        public int[] Tablev_PT3oIArray = { 0, 0, 0, 2, 3, 4, 4, 4, 4, 4, 5, 5, 6, 7, 8, 8, 8, 10, 10, 14, 14, 20, 20, 24 };
        /// <summary>
        /// Temperature exponents -12 to -1; none are zero or positive.
        /// </summary>
        public int[] Tablev_PT3oJArray = { -12, -4, -1, -1, -10, -12, -8, -5, -4, -1, -4, -3, -8, -12, -10, -8, -4, -12, -8, -12, -8, -12, -10, -12 };

        // Subregion 3p, 27 terms
        public double[] Tablev_PT3pnArray =
        {
            -9.82825342010366E-05, 1.05145700850612E+00, 1.16033094095084E+02, 3.24664750281543E+03,
            -1.23592348610137E+03, -5.61403450013495E-02, 8.56677401640869E-08, 2.36313425393924E+02,
            9.72503292350109E-03, -1.03001994531927E+00, -1.49653706199162E-09, -2.15743778861592E-05,
            -8.34452198291445E+00, 5.86602660564988E-01, 3.43480022104968E-26, 8.16256095947021E-06,
            2.94985697916798E-03, 7.11730466276584E-17, 4.00954763806941E-10, 1.07766027032853E+01,
            -4.09449599138182E-07, -7.29121307758902E-06, 6.77107970938909E-09, 6.02745973022975E-08,
            -3.82323011855257E-11, 1.79946628317437E-03, -3.45042834640005E-04
        };
        /// <summary>
        /// 3p pressure exponents 0 to 36, halved by c = 0.5.
        /// </summary>
        public int[] Tablev_PT3pIArray = { 0, 0, 0, 0, 1, 2, 3, 3, 4, 6, 7, 7, 8, 10, 12, 12, 12, 14, 14, 14, 16, 18, 20, 22, 24, 24, 36 };
        /// <summary>
        /// Temperature exponents -12 to 2.
        /// </summary>
        public int[] Tablev_PT3pJArray = { -1, 0, 1, 2, 1, -1, -3, 0, -2, -2, -5, -4, -2, -3, -12, -6, -5, -10, -8, -3, -8, -8, -10, -10, -12, -8, -12 };

        // Subregion 3q, 24 terms
        public double[] Tablev_PT3qnArray =
        {
            -8.20433843259950E+04, 4.73271518461586E+10, -8.05950021005413E-02, 3.28600025435980E+01,
            -3.56617029982490E+03, -1.72985781433335E+09, 3.51769232729192E+07, -7.75489259985144E+05,
            7.10346691966018E-05, 9.93499883820274E+04, -6.42094171904570E-01, -6.12842816820083E+03,
            2.32808472983776E+02, -1.42808220416837E-05, -6.43596060678456E-03, -4.28577227475614E+00,
            2.25689939161918E+03, 1.00355651721510E-03, 3.33491455143516E-01, 1.09697576888873E+00,
            9.61917379376452E-01, -8.38165632204598E-02, 2.47795908411492E+00, -3.19114969006533E+03
        };
        /// <summary>
        /// 3q pressure exponents -12 to 1.
        /// </summary>
        public int[] Tablev_PT3qIArray = { -12, -12, -10, -10, -10, -10, -8, -6, -5, -5, -4, -4, -3, -2, -2, -2, -2, -1, -1, -1, 0, 1, 1, 1 };
        /// <summary>
        /// Temperature exponents 0 to 12.
        /// </summary>
        public int[] Tablev_PT3qJArray = { 10, 12, 6, 7, 8, 10, 8, 6, 2, 5, 3, 4, 3, 0, 1, 2, 4, 0, 1, 2, 0, 0, 1, 3 };

        // Subregion 3r, 27 terms
        public double[] Tablev_PT3rnArray =
        {
            1.44165955660863E-03, -7.01438599628258E+12, -8.30946716459219E-17, 2.61975135368109E-01,
            3.93097214706245E+02, -1.04334030654021E+04, 4.90112654154211E+08, -1.47104222772069E-04,
            1.03602748043408E+00, 3.05308890065089E+00, -3.99745276971264E+06, 5.69233719593750E-12,
            -4.64923504407778E-02, -5.35400396512906E-18, 3.99988795693162E-13, -5.36479560201811E-07,
            1.59536722411202E-02, 2.70303248860217E-15, 2.44247453858506E-08, -9.83430636716454E-06,
            6.63513144224454E-02, -9.93456957845006E+00, 5.46491323528491E+02, -1.43365406393758E+04,
            1.50764974125511E+05, -3.37209709340105E-10, 3.77501980025469E-09
        };
        /// <summary>
        /// 3r pressure exponents -8 to 14.
        /// </summary>
        public int[] Tablev_PT3rIArray = { -8, -8, -3, -3, -3, -3, -3, 0, 0, 0, 0, 3, 3, 8, 8, 8, 8, 10, 10, 10, 10, 10, 10, 10, 10, 12, 14 };
        /// <summary>
        /// Temperature exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3rJArray = { 6, 14, -3, 3, 4, 5, 8, -1, 0, 1, 5, -6, -2, -12, -10, -8, -5, -12, -10, -8, -6, -5, -4, -3, -2, -12, -12 };

        // Subregion 3s, 29 terms
        public double[] Tablev_PT3snArray =
        {
            -5.32466612140254E+22, 1.00415480000824E+31, -1.91540001821367E+29, 1.05618377808847E+16,
            2.02281884477061E+58, 8.84585472596134E+07, 1.66540181638363E+22, -3.13563197669111E+05,
            -1.85662327545324E+53, -6.24942093918942E-02, -5.04160724132590E+09, 1.87514491833092E+04,
            1.21399979993217E-03, 1.88317043049455E+00, -1.67073503962060E+03, 9.65961650599775E-01,
            2.94885696802488E+00, -6.53915627346115E+04, 6.04012200163444E+49, -1.98339358557937E-01,
            -1.75984090163501E+57, 3.56314881403987E+00, -5.75991255144384E+02, 4.56213415338071E+04,
            -1.09174044987829E+07, 4.37796099975134E+33, -6.16552611135792E+45, 1.93568768917797E+09,
            9.50898170425042E+53
        };
        /// <summary>
        /// 3s pressure exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3sIArray = { -12, -12, -10, -8, -6, -5, -5, -4, -4, -3, -3, -2, -1, -1, -1, 0, 0, 0, 0, 1, 1, 3, 3, 3, 4, 4, 4, 5, 14 };
        /// <summary>
        /// Temperature exponents 0 to 36.
        /// </summary>
        public int[] Tablev_PT3sJArray = { 20, 24, 22, 14, 36, 8, 16, 6, 32, 3, 8, 4, 1, 2, 3, 0, 1, 4, 28, 0, 32, 0, 1, 2, 3, 18, 24, 4, 24 };

        // Subregion 3t, 33 terms
        public double[] Tablev_PT3tnArray =
        {
            1.55287249586268E+00, 6.64235115009031E+00, -2.89366236727210E+03, -3.85923202309848E+12,
            -2.91002915783761E+00, -8.29088246858083E+11, 1.76814899675218E+00, -5.34686695713469E+08,
            1.60464608687834E+17, 1.96435366560186E+05, 1.56637427541729E+12, -1.78154560260006E+00,
            -2.29746237623692E+15, 3.85659001648006E+07, 1.10554446790543E+09, -6.77073830687349E+13,
            -3.27910592086523E+30, -3.41552040860644E+50, -5.27251339709047E+20, 2.45375640937055E+23,
            -1.68776617209269E+26, 3.58958955867578E+28, -6.56475280339411E+35, 3.55286045512301E+38,
            5.69021454413270E+57, -7.00584546433113E+47, -7.05772623326374E+64, 1.66861176200148E+52,
            -3.00475129680486E+60, -6.68481295196808E+50, 4.28432338620678E+68, -4.44227367758304E+71,
            -2.81396013562745E+76
        };
        /// <summary>
        /// 3t pressure exponents 0 to 36.
        /// </summary>
        public int[] Tablev_PT3tIArray = { 0, 0, 0, 0, 1, 1, 2, 2, 2, 3, 3, 4, 4, 7, 7, 7, 7, 7, 10, 10, 10, 10, 10, 18, 20, 22, 22, 24, 28, 32, 32, 32, 36 };
        /// <summary>
        /// Temperature exponents 0 to 36, all non-negative.
        /// </summary>
        public int[] Tablev_PT3tJArray = { 0, 1, 4, 12, 0, 10, 0, 6, 14, 3, 8, 0, 10, 3, 4, 7, 20, 36, 10, 12, 14, 16, 22, 18, 32, 22, 36, 24, 28, 22, 32, 36, 36 };

        // Subregion 3u, 38 terms
        public double[] Tablev_PT3unArray =
        {
            1.22088349258355E+17, 1.04216468608488E+09, -8.82666931564652E+15, 2.59929510849499E+19,
            2.22612779142211E+14, -8.78473585050085E+17, -3.14432577551552E+21, -2.16934916996285E+12,
            1.59079648196849E+20, -3.39567617303423E+02, 8.84387651337836E+12, -8.43405926846418E+20,
            1.14178193518022E+01, -1.22708229235641E-04, -1.06201671767107E+02, 9.03443213959313E+24,
            -6.93996270370852E+27, 6.48916718965575E-09, 7.18957567127851E+03, 1.05581745346187E-03,
            -6.51903203602581E+14, -1.60116813274676E+24, -5.10254294237837E-09, -1.52355388953402E-01,
            6.77143292290144E+11, 2.76378438378930E+14, 1.16862983141686E-02, -3.01426947980171E+13,
            1.69719813884840E-08, 1.04674840020929E+26, -1.08016904560140E+04, -9.90623601934295E-13,
            5.36116483602738E+06, 2.26145963747881E+21, -4.88731565776210E-10, 1.51001548880670E-05,
            -2.27700464643920E+04, -7.81754507698846E+27
        };
        /// <summary>
        /// 3u pressure exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3uIArray = { -12, -10, -10, -10, -8, -8, -8, -6, -6, -5, -5, -5, -3, -1, -1, -1, -1, 0, 0, 1, 2, 2, 3, 5, 5, 5, 6, 6, 8, 8, 10, 12, 12, 12, 14, 14, 14, 14 };
        /// <summary>
        /// Temperature exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3uJArray = { 14, 10, 12, 14, 10, 12, 14, 8, 12, 4, 8, 12, 2, -1, 1, 12, 14, -3, 1, -2, 5, 10, -5, -4, 2, 3, -5, 2, -8, 8, -4, -12, -4, 4, -12, -10, -6, 6 };

        // Subregion 3v, 39 terms
        public double[] Tablev_PT3vnArray =
        {
            -4.15652812061591E-55, 1.77441742924043E-61, -3.57078668203377E-55, 3.59252213604114E-26,
            -2.59123736380269E+01, 5.94619766193460E+04, -6.24184007103158E+10, 3.13080299915944E+16,
            1.05006446192036E-09, -1.92824336984852E-06, 6.54144373749937E+05, 5.13117462865044E+12,
            -6.97595750347391E+18, -1.03977184454767E+28, 1.19563135540666E-48, -4.36677034051655E-42,
            9.26990036530639E-30, 5.87793105620748E+20, 2.80375725094731E-18, -1.92359972440634E+22,
            7.42705723302738E+26, -5.17429682450605E+01, 8.20612048645469E+06, -1.88214882341448E-09,
            1.84587261114837E-02, -1.35830407782663E-06, -7.23681885626348E+16, -2.23449194054124E+26,
            -1.11526741826431E-35, 2.76032601145151E-29, 1.34856491567853E+14, 6.52440293345860E-10,
            5.10655119774360E+16, -4.68138358908732E+31, -7.60667491183279E+15, -4.17247986986821E-19,
            3.12545677756104E+13, -1.00375333864186E+14, 2.47761392329058E+26
        };
        /// <summary>
        /// 3v pressure exponents -10 to 14.
        /// </summary>
        public int[] Tablev_PT3vIArray = { -10, -8, -6, -6, -6, -6, -6, -6, -5, -5, -5, -5, -5, -5, -4, -4, -4, -4, -3, -3, -3, -2, -2, -1, -1, 0, 0, 0, 1, 1, 3, 4, 4, 4, 5, 8, 10, 12, 14 };
        /// <summary>
        /// Temperature exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3vJArray = { -8, -12, -12, -3, 5, 6, 8, 10, 1, 2, 6, 8, 10, 14, -12, -10, -6, 10, -3, 10, 12, 2, 4, -2, 0, -2, 6, 10, -12, -10, 3, -6, 3, 10, 2, -12, -2, -3, 1 };

        // Subregion 3w, 35 terms
        public double[] Tablev_PT3wnArray =
        {
            -5.86219133817016E-08, -8.94460355005526E+10, 5.31168037519774E-31, 1.09892402329239E-01,
            -5.75368389425212E-02, 2.28276853990249E+04, -1.58548609655002E+18, 3.29865748576503E-28,
            -6.34987981190669E-25, 6.15762068640611E-09, -9.61109240985747E+07, -4.06274286652625E-45,
            -4.71103725498077E-13, 7.25937724828145E-01, 1.87768525763682E-39, -1.03308436323771E+03,
            -6.62552816342168E-02, 5.79514041765710E+02, 2.37416732616644E-27, 2.71700235739893E-15,
            -9.07886213483600E+01, -1.71242509570207E-37, 1.56792067854621E+02, 9.23261357901470E-01,
            -5.97865988422577E+00, 3.21988767636389E+06, -3.99441390042203E-30, 4.93429086046981E-08,
            8.12036983370565E-20, -2.07610284654137E-12, -3.40821291419719E-07, 5.42000573372233E-18,
            -8.56711586510214E-13, 2.66170454405981E-14, 8.58133791857099E-06
        };
        /// <summary>
        /// 3w pressure exponents -12 to 10.
        /// </summary>
        public int[] Tablev_PT3wIArray = { -12, -12, -10, -10, -8, -8, -8, -6, -6, -6, -6, -5, -4, -4, -3, -3, -2, -2, -1, -1, -1, 0, 0, 1, 2, 2, 3, 3, 5, 5, 5, 8, 8, 10, 10 };
        /// <summary>
        /// Temperature exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3wJArray = { 8, 14, -1, 8, 6, 8, 14, -4, -3, 2, 8, -10, -1, 3, -10, 3, 1, 2, -8, -4, 1, -12, 1, -1, -1, 2, -12, -5, -10, -8, -6, -12, -10, -12, -8 };

        // Subregion 3x, 36 terms
        public double[] Tablev_PT3xnArray =
        {
            3.77373741298151E+18, -5.07100883722913E+12, -1.03363225598860E+15, 1.84790814320773E-06,
            -9.24729378390945E-04, -4.25999562292738E+23, -4.62307771873973E-13, 1.07319065855767E+21,
            6.48662492280682E+10, 2.44200600688281E+00, -8.51535733484258E+09, 1.69894481433592E+21,
            2.15780222509020E-27, -3.20850551367334E-01, -3.82642448458610E+16, -2.75386077674421E-29,
            -5.63199253391666E+05, -3.26068646279314E+20, 3.97949001553184E+13, 1.00824008584757E-07,
            1.62234569738433E+04, -4.32355225319745E+10, -5.92874245598610E+11, 1.33061647281106E+00,
            1.57338197797544E+06, 2.58189614270853E+13, 2.62413209706358E+24, -9.20011937431142E-02,
            2.20213765905426E-03, -1.10433759109547E+01, 8.47004870612087E+06, -5.92910695762536E+08,
            -1.83027173269660E-05, 1.81339603516302E-01, -1.19228759669889E+03, 4.30867658061468E+06
        };
        /// <summary>
        /// 3x pressure exponents -8 to 14.
        /// </summary>
        public int[] Tablev_PT3xIArray = { -8, -6, -5, -4, -4, -4, -3, -3, -1, 0, 0, 0, 1, 1, 2, 3, 3, 3, 4, 5, 5, 5, 6, 8, 8, 8, 8, 10, 12, 12, 12, 12, 14, 14, 14, 14 };
        /// <summary>
        /// Temperature exponents -12 to 14.
        /// </summary>
        public int[] Tablev_PT3xJArray = { 14, 10, 10, 1, 2, 14, -2, 12, 5, 0, 4, 10, -10, -1, 6, -12, 0, 8, 3, -6, -2, 1, 1, -6, -3, 1, 8, -8, -10, -8, -5, -4, -12, -10, -8, -6 };

        // Subregion 3y, 20 terms
        public double[] Tablev_PT3ynArray =
        {
            -5.25597995024633E-10, 5.83441305228407E+03, -1.34778968457925E+16, 1.18973500934212E+25,
            -1.59096490904708E+26, -3.15839902302021E-07, 4.96212197158239E+02, 3.27777227273171E+18,
            -5.27114657850696E+21, 2.10017506281863E-17, 7.05106224399834E+20, -2.66713136106469E+30,
            -1.45370512554562E-08, 1.49333917053130E+27, -1.49795620287641E+07, -3.81881906271100E+15,
            7.24660165585797E-05, -9.37808169550193E+13, 5.14411468376383E+09, -8.28198594040141E+04
        };
        /// <summary>
        /// 3y pressure exponents 0 to 12.
        /// </summary>
        public int[] Tablev_PT3yIArray = { 0, 0, 0, 0, 1, 2, 2, 2, 2, 3, 3, 3, 4, 4, 5, 5, 8, 8, 10, 12 };
        /// <summary>
        /// Temperature exponents -8 to 8.
        /// </summary>
        public int[] Tablev_PT3yJArray = { -3, 1, 5, 8, 8, -4, -1, 4, 5, -8, 4, 8, -6, 6, -2, 1, -8, -2, -5, -8 };

        // Subregion 3z, 23 terms
        public double[] Tablev_PT3znArray =
        {
            2.44007892290650E-11, -4.63057430331242E+06, 7.28803274777712E+09, 3.27776302858856E+15,
            -1.10598170118409E+09, -3.23899915729957E+12, 9.23814007023245E+15, 8.42250080413712E-13,
            6.63221436245506E+11, -1.67170186672139E+14, 2.53749358701391E+03, -8.19731559610523E-21,
            3.28380587890663E+11, -6.25004791171543E+07, 8.03197957462023E+20, -2.04397011338353E-11,
            -3.78391047055938E+03, 9.72876545938620E-03, 1.54355721681459E+01, -3.73962862928643E+03,
            -6.82859011374572E+10, -2.48488015614543E-04, 3.94536049497068E+06
        };
        /// <summary>
        /// 3z pressure exponents -8 to 8.
        /// </summary>
        public int[] Tablev_PT3zIArray = { -8, -6, -5, -5, -4, -4, -4, -3, -3, -3, -2, -1, 0, 1, 2, 3, 3, 6, 6, 6, 6, 8, 8 };
        /// <summary>
        /// Temperature exponents -8 to 8.
        /// </summary>
        public int[] Tablev_PT3zJArray = { 3, 6, 6, 8, 5, 6, 8, -2, 5, 6, 2, -6, 3, 1, 6, -6, -2, -6, -5, -4, -1, -8, -4 };
        #endregion
    }
}
