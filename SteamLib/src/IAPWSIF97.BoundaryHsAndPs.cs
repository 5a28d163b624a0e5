/*
 * Maps an (enthalpy, entropy) or (pressure, entropy) input to a region number and state values,
 * and provides the small boundary and helper equations that this lookup uses. Each lookup first
 * computes boundary values from the region functions. It then tests the input against a fixed
 * sequence of range blocks, and the matching block calls that region's backward equations. When
 * method is 1, those backward results seed a Newton solver. Results come back as boxed object
 * arrays, and nearly every method also writes shared instance fields such as P, T, Rho, h, Pi and
 * Eta, so each call overwrites what an earlier call left there.
 */
namespace SteamLib
{
    using System;

    public partial class IAPWSIF97
    {
        /// <summary>
        /// Returns { P, T, Loc, Rho }, where Loc is 1, 2, 3 or 4 depending on which block matched.
        /// The blocks are independent ifs tested in source order, so when several match, the last
        /// one wins and overwrites P, T and Rho. If method is neither 0 nor 1, a matching block
        /// still sets Loc but P and T stay 0. Rho is -1.0 on every path except a region 3 block
        /// with method 1, where it holds the Newton density.
        /// </summary>
        public object[] BoundaryCheckPhs(double enthalpy, double entropy, int method)
        {
            // Loc stays 0 when no block below matches. The caller then gets 0 with P = T = 0 and
            // whatever Rho the field held before the call.
            int Loc = 0;
            // Zeroing P and T here keeps a non-matching input from returning the pressure and
            // temperature of an earlier call.
            P = 0;
            T = 0;

            // locals used (and some unused) in control flow
            double P1, P2, P3, P4, P5, P6, P7, P8, P9, P10, P11, P12, P13, P14, P15, P16, P17, P18, P19, P20, P21, P22, P23, P24, P25, P26, P27, P28, P29, P30, P31, P32, P33, P34, P35, P36, P37;

            // Result is only reassigned by a Newton call, and it is read only right after such a
            // call. Its empty starting value is therefore never indexed.
            object[] Result = new object[0];

            // The inputs are copied into the shared fields h and s. The boundary calls at 27, 31
            // and 34 use s, while the rest use the entropy parameter; the two are equal while the
            // boundaries are being built.
            h = enthalpy;
            s = entropy;

            // Every boundary value is computed up front on every call, whatever block later
            // matches. Because of this, the reassignments of enthalpy and entropy in the two-phase
            // branches cannot move any limit, although later block tests do compare the reassigned
            // values.
            P1 = sRegion1Calc(100.0, 273.15);
            P2 = sRegion1Calc(100.0, 273.15);
            P3 = sRegion1Calc(100.0, 623.15);
            P4 = EnthalpyRegion1Calc(100.0, Region1BackCalcTPs(100.0, s));
            // This is the region 1 backward temperature at the input, plus a fixed offset. The
            // region 1 blocks below are tested only when it is at least 273.15.
            P5 = Region1BackCalcTph(Region1BackCalcPhs(h, s), h) + 0.024;
            P6 = sRegion1Calc(SaturationPressure(273.15), 273.15);
            P7 = sRegion1Calc(SaturationPressure(623.15), 623.15);
            P8 = Boundaryh_s(s);
            P9 = sRegion1Calc(100.0, 623.15);
            P10 = sRegion1Calc(SaturationPressure(623.15), 623.15);
            P11 = BoundaryhB13_s(s);
            P12 = P3;
            P13 = sRegion2Calc(100.0, 623.15);
            P14 = 5.048096828;
            P15 = 5.260578707;
            P16 = EnthalpyRegion2Calc(SaturationPressure(623.15), 623.15);
            P17 = EnthalpyRegion2Calc(100.0, 863.15);
            P18 = sRegion2Calc(4.0, 1073.15);
            P19 = sRegion2Calc(SaturationPressure(273.15), 1073.15);
            // This is the region 2a backward temperature at the input, minus a fixed offset. The
            // region 2a blocks at 165 and 209 accept a point only while it is at most 1073.15. P29
            // plays the same role for the region 2b blocks.
            P20 = Region2aBackCalcTph(Region2aBackCalcPhs(enthalpy, entropy), enthalpy) - 0.0097;
            P21 = Region2abBackCalch_2ab(entropy);
            P22 = sRegion2Calc(4.0, SaturationTemperature(4.0));
            P23 = Region2aBoundaryh2ab_s(entropy);
            P24 = sRegion2Calc(SaturationPressure(273.15), 273.15);
            P25 = EnthalpyRegion2Calc(SaturationPressure(273.15), Region2aBackCalcTPs(SaturationPressure(273.15), entropy)) + 0.0088;
            P26 = 5.85;
            P27 = sRegion2Calc(100.0, 1073.15);
            P28 = EnthalpyRegion2Calc(100.0, Region2bBackCalcTPs(100.0, entropy));
            P29 = Region2bBackCalcTph(Region2bBackCalcPhs(enthalpy, entropy), enthalpy) - 0.0098;
            P30 = EnthalpyRegion2Calc(100.0, Region2cBackCalcTPs(100.0, entropy));
            P31 = Region2c3bBackCalch_2c3b(entropy);
            P32 = sRegion2Calc(100.0, 863.15);
            // sc is the entropy split used for region 3. Blocks at or below it use the Region3a
            // equations, and blocks above it use the Region3b equations.
            sc = 4.41202148223476;
            // P33 and P35 are enthalpies at pressure 100 along the input's entropy. They are built
            // from the 3b and 3a backward temperature and the inverse of the backward volume, and
            // they serve as the upper enthalpy limits of the region 3 blocks.
            P33 = EnthalpyRegion3Calc(1 / Region3bBackCalcvPs(100.0, entropy), Region3bBackCalcTPs(100.0, entropy));
            P34 = sRegion1Calc(SaturationPressure(623.15), 623.15);
            P35 = EnthalpyRegion3Calc(1 / Region3aBackCalcvPs(100.0, entropy), Region3aBackCalcTPs(100.0, entropy));
            P36 = Region3aBackCalch3a_s(entropy);
            P37 = sRegion1Calc(100.0, 623.15);
            double P38 = BoundaryhB13_s(entropy);
            double P39 = sRegion5Calc(50.0, 1073.15);
            double P40 = sRegion5Calc(SaturationPressure(273.15), 2273.15);
            double P41 = sRegion2Calc(SaturationPressure(623.15), 623.15);
            double P42 = EnthalpyRegion1Calc(SaturationPressure(273.15), 273.15);
            double P43 = sRegion1Calc(SaturationPressure(273.15), 273.15);
            double P44 = EnthalpyRegion2Calc(SaturationPressure(273.15), 273.15);
            double P45 = sRegion2Calc(SaturationPressure(273.15), 273.15);
            // This interpolates linearly in entropy between the region 1 point (P43, P42) and the
            // region 2 point (P45, P44), both taken at 273.15 and its saturation pressure. For
            // example, an entropy exactly halfway between P43 and P45 gives (P42 + P44) / 2. Every
            // Loc 4 branch accepts only enthalpies at or above this line.
            double P46 = P42 + (entropy - P43) / (P45 - P43) * (P44 - P42);
            // Region1
            if (P5 >= 273.15)
            {
                // P10 is computed exactly like P7, so this test reduces to entropy between the
                // larger of P6 and P9 and the value P7.
                if (entropy >= P6 && entropy <= P7 && entropy >= P9 && entropy <= P10)
                {
                    // Both enthalpy limits depend on the input entropy. The upper limit P11 comes
                    // from the same function as P38 in the last region 3a block, and that block
                    // requires enthalpy strictly above P38. A point lying exactly on that line
                    // therefore stays in region 1.
                    if (enthalpy >= P8 && enthalpy <= P11)
                    {
                        Loc = 1;
                        // Method 0 returns the backward equation results directly. Method 1 uses
                        // those same results as the starting point of Region1NewtonMethodPThs,
                        // whose result array holds the refined P at index 0 and T at index 1.
                        if (method == 0)
                        {
                            P = Region1BackCalcPhs(enthalpy, entropy);
                            T = Region1BackCalcTph(P, enthalpy);
                            // A Rho of -1.0 tells the caller that no density was computed on this
                            // path.
                            Rho = -1.0;
                        }
                        if (method == 1)
                        {
                            P = Region1BackCalcPhs(enthalpy, entropy);
                            T = Region1BackCalcTph(P, enthalpy);
                            Result = Region1NewtonMethodPThs(P, T, enthalpy, entropy);
                            P = (double)Result[0];
                            T = (double)Result[1];
                            Rho = -1.0;
                        }
                    }
                }
                // This second region 1 test uses a different entropy band and an enthalpy ceiling
                // P4, which is the region 1 enthalpy at pressure 100 along the input entropy. When
                // both region 1 blocks match, this one's results replace the first.
                if (entropy >= P2 && entropy <= P3)
                {
                    if (enthalpy < P4)
                    {
                        Loc = 1;
                        if (method == 0)
                        {
                            P = Region1BackCalcPhs(enthalpy, entropy);
                            T = Region1BackCalcTph(P, enthalpy);
                            Rho = -1.0;
                        }
                        if (method == 1)
                        {
                            P = Region1BackCalcPhs(enthalpy, entropy);
                            T = Region1BackCalcTph(P, enthalpy);
                            Result = Region1NewtonMethodPThs(P, T, enthalpy, entropy);
                            P = (double)Result[0];
                            T = (double)Result[1];
                            Rho = -1.0;
                        }
                    }
                }
            }

            // Region2
            if (entropy >= P22 && entropy <= P18)
            {
                // This is region 2a for entropy in [P22, P18], with enthalpy between P21 and P23.
                // Enthalpy below P21 falls through to the two-phase test that follows.
                if (enthalpy <= P23 && enthalpy >= P21)
                {
                    Loc = 2;
                    if (method == 0)
                    {
                        P = Region2aBackCalcPhs(enthalpy, entropy);
                        T = Region2aBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region2aBackCalcPhs(enthalpy, entropy);
                        T = Region2aBackCalcTph(P, enthalpy);
                        Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
                // This is the two-phase case: enthalpy is below the P21 limit but not below the
                // interpolated P46 line. Because the ranges of the previous test and this one do
                // not overlap in enthalpy, at most one of them matches.
                if (enthalpy < P21 && enthalpy >= P46)
                {
                    Loc = 4;
                    if (method == 0)
                    {
                        // The two-phase result uses temperature first, and pressure then follows
                        // from the saturation curve at that temperature.
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        // Method 1 replaces the enthalpy and entropy parameters with region 1
                        // values at the saturation state, and then refines against those. Every
                        // block after this one tests the replaced values rather than the caller's
                        // inputs.
                        enthalpy = EnthalpyRegion1Calc(P, T);
                        entropy = sRegion1Calc(P, T);
                        Result = Region1NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
            }

            // This is the next region 2a entropy band, (P18, P24]. There is no upper enthalpy
            // limit here; the only ceiling is the P20 temperature gate.
            if (entropy > P18 && entropy <= P24)
            {
                if (enthalpy >= P21 && P20 <= 1073.15)
                {
                    Loc = 2;
                    if (method == 0)
                    {
                        P = Region2aBackCalcPhs(enthalpy, entropy);
                        T = Region2aBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region2aBackCalcPhs(enthalpy, entropy);
                        T = Region2aBackCalcTph(P, enthalpy);
                        Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
                if (enthalpy < P21 && enthalpy >= P46)
                {
                    Loc = 4;
                    if (method == 0)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        enthalpy = EnthalpyRegion1Calc(P, T);
                        entropy = sRegion1Calc(P, T);
                        Result = Region1NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
            }

            // In the highest region 2a band, the lower enthalpy limit becomes P25 instead of P21.
            // P25 is the region 2 enthalpy at the 273.15 saturation pressure along the input
            // entropy, plus a fixed offset.
            if (entropy > P24 && entropy <= P19)
            {
                if (enthalpy >= P25 && P20 <= 1073.15)
                {
                    Loc = 2;
                    if (method == 0)
                    {
                        P = Region2aBackCalcPhs(enthalpy, entropy);
                        T = Region2aBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region2aBackCalcPhs(enthalpy, entropy);
                        T = Region2aBackCalcTph(P, enthalpy);
                        Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
            }

            // Region2b
            if (entropy >= P26 && entropy <= P27)
            {
                // In region 2b the enthalpy must lie between P21 and P28, where P28 is the region
                // 2 enthalpy at pressure 100 along the input entropy.
                if (enthalpy >= P21 && enthalpy <= P28)
                {
                    Loc = 2;
                    if (method == 0)
                    {
                        P = Region2bBackCalcPhs(enthalpy, entropy);
                        T = Region2bBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region2bBackCalcPhs(enthalpy, entropy);
                        T = Region2bBackCalcTph(P, enthalpy);
                        Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
                if (enthalpy < P21 && enthalpy >= P46)
                {
                    Loc = 4;
                    if (method == 0)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        enthalpy = EnthalpyRegion1Calc(P, T);
                        entropy = sRegion1Calc(P, T);
                        Result = Region1NewtonMethodPThs(P, T, enthalpy, entropy);
                        Rho = -1.0;
                    }
                }
            }

            // This 2b band, (P27, P22], has no upper enthalpy limit and is capped only by the P29
            // temperature gate.
            if (entropy > P27 && entropy <= P22)
            {
                if (enthalpy >= P21 && P29 <= 1073.15)
                {
                    Loc = 2;
                    if (method == 0)
                    {
                        P = Region2bBackCalcPhs(enthalpy, entropy);
                        T = Region2bBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region2bBackCalcPhs(enthalpy, entropy);
                        T = Region2bBackCalcTph(P, enthalpy);
                        Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
                if (enthalpy < P21 && enthalpy >= P46)
                {
                    Loc = 4;
                    if (method == 0)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        enthalpy = EnthalpyRegion1Calc(P, T);
                        entropy = sRegion1Calc(P, T);
                        Result = Region1NewtonMethodPThs(P, T, enthalpy, entropy);
                        Rho = -1.0;
                    }
                }
            }

            if (entropy > P22 && entropy < P18)
            {
                // This band uses strict bounds on both entropy ends, so an entropy equal to P22 or
                // P18 is handled only by the earlier region 2a test at 123.
                if (enthalpy >= P23 && P29 <= 1073.15)
                {
                    Loc = 2;
                    if (method == 0)
                    {
                        P = Region2bBackCalcPhs(enthalpy, entropy);
                        T = Region2bBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region2bBackCalcPhs(enthalpy, entropy);
                        T = Region2bBackCalcTph(P, enthalpy);
                        Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
            }

            // Region2c
            if (entropy > P15 && entropy <= P26)
            {
                // In region 2c the lower enthalpy limit is P31, which comes from the input
                // entropy, and the upper limit P30 is the region 2 enthalpy at pressure 100.
                if (enthalpy <= P30 && enthalpy >= P31)
                {
                    Loc = 2;
                    if (method == 0)
                    {
                        P = Region2cBackCalcPhs(enthalpy, entropy);
                        T = Region2cBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region2cBackCalcPhs(enthalpy, entropy);
                        T = Region2cBackCalcTph(P, enthalpy);
                        Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
                if (enthalpy < P31 && enthalpy >= P46)
                {
                    Loc = 4;
                    if (method == 0)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        enthalpy = EnthalpyRegion1Calc(P, T);
                        entropy = sRegion1Calc(P, T);
                        Result = Region1NewtonMethodPThs(P, T, enthalpy, entropy);
                        Rho = -1.0;
                    }
                }
            }

            // For entropy from P41 up to P15, only the two-phase case is tested. A point above P31
            // in this band is left to the blocks that follow.
            if (entropy <= P15 && entropy >= P41)
            {
                if (enthalpy < P31 && enthalpy >= P46)
                {
                    Loc = 4;
                    if (method == 0)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        T = Region4BackCalcTshs(enthalpy, entropy);
                        P = SaturationPressure(T);
                        enthalpy = EnthalpyRegion1Calc(P, T);
                        entropy = sRegion1Calc(P, T);
                        Result = Region1NewtonMethodPThs(P, T, enthalpy, entropy);
                        Rho = -1.0;
                    }
                }
            }

            if (entropy >= P32 && entropy <= P15)
            {
                // The enthalpy must be above P17, the region 2 enthalpy at pressure 100 and
                // 863.15. Below that, the test at 429 decides between regions 2 and 3 for part of
                // this band.
                if (enthalpy <= P30 && enthalpy > P17)
                {
                    Loc = 2;
                    if (method == 0)
                    {
                        P = Region2cBackCalcPhs(enthalpy, entropy);
                        T = Region2cBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region2cBackCalcPhs(enthalpy, entropy);
                        T = Region2cBackCalcTph(P, enthalpy);
                        Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                        P = (double)Result[0];
                        T = (double)Result[1];
                        Rho = -1.0;
                    }
                }
            }

            if (entropy >= P14 && entropy <= P15)
            {
                if (enthalpy >= P16 && enthalpy <= P17)
                {
                    // The region 2c backward pressure is compared with the P23Eqn value at the
                    // temperature that Region32BackCalcTB23 gives for the input. If the pressure
                    // is not above that value, the point is taken as region 2; otherwise it is
                    // taken as region 3 and solved with the 3b equations.
                    if (Region2cBackCalcPhs(enthalpy, entropy) <= P23Eqn(Region32BackCalcTB23(enthalpy, entropy)))
                    {
                        Loc = 2;
                        if (method == 0)
                        {
                            P = Region2cBackCalcPhs(enthalpy, entropy);
                            T = Region2cBackCalcTph(P, enthalpy);
                            Rho = -1.0;
                        }
                        if (method == 1)
                        {
                            P = Region2cBackCalcPhs(enthalpy, entropy);
                            T = Region2cBackCalcTph(P, enthalpy);
                            Result = Region2NewtonMethodPThs(P, T, enthalpy, entropy);
                            P = (double)Result[0];
                            T = (double)Result[1];
                            Rho = -1.0;
                        }
                    }
                    else
                    {
                        Loc = 3;
                        if (method == 0)
                        {
                            P = Region3bBackCalcPhs(enthalpy, entropy);
                            T = Region3bBackCalcTph(P, enthalpy);
                            Rho = -1.0;
                        }
                        if (method == 1)
                        {
                            P = Region3bBackCalcPhs(enthalpy, entropy);
                            T = Region3bBackCalcTph(P, enthalpy);
                            // Region 3 Newton works in density and temperature, so it is seeded
                            // with the inverse of the backward specific volume. Its result array
                            // is ordered T then Rho, which is the reverse of the P, T order in
                            // regions 1 and 2. P is then recomputed from that pair.
                            Rho = 1 / vRegion3BackwardCalc(P, T);
                            Result = Region3NewtonMethodPThs(Rho, T, enthalpy, entropy);
                            T = (double)Result[0];
                            Rho = (double)Result[1];
                            P = PRegion3Calc(Rho, T);
                        }
                    }
                }
            }

            // Region3b
            if (entropy > sc && entropy < P14)
            {
                // This is region 3b for entropy strictly between sc and P14, with enthalpy between
                // P31 and P33.
                if (enthalpy <= P33 && enthalpy >= P31)
                {
                    Loc = 3;
                    if (method == 0)
                    {
                        P = Region3bBackCalcPhs(enthalpy, entropy);
                        T = Region3bBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region3bBackCalcPhs(enthalpy, entropy);
                        T = Region3bBackCalcTph(P, enthalpy);
                        Rho = 1 / vRegion3BackwardCalc(P, T);
                        Result = Region3NewtonMethodPThs(Rho, T, enthalpy, entropy);
                        T = (double)Result[0];
                        Rho = (double)Result[1];
                        P = PRegion3Calc(Rho, T);
                    }
                }
            }

            if (entropy >= P14 && entropy <= P15)
            {
                // This uses the same entropy band as the test at 429, but for enthalpy below P16.
                // Together with the [P16, P17] range handled there, it covers this band from P31
                // up to P17.
                if (enthalpy < P16 && enthalpy >= P31)
                {
                    Loc = 3;
                    if (method == 0)
                    {
                        P = Region3bBackCalcPhs(enthalpy, entropy);
                        T = Region3bBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region3bBackCalcPhs(enthalpy, entropy);
                        T = Region3bBackCalcTph(P, enthalpy);
                        Rho = 1 / vRegion3BackwardCalc(P, T);
                        Result = Region3NewtonMethodPThs(Rho, T, enthalpy, entropy);
                        T = (double)Result[0];
                        Rho = (double)Result[1];
                        P = PRegion3Calc(Rho, T);
                    }
                }
            }

            // Region3
            if (entropy > P34 && entropy <= sc)
            {
                // This is region 3a for entropy above P34 up to sc, with enthalpy from P36 up to
                // P35.
                if (enthalpy <= P35 && enthalpy >= P36)
                {
                    Loc = 3;
                    if (method == 0)
                    {
                        P = Region3aBackCalcPhs(enthalpy, entropy);
                        T = Region3aBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region3aBackCalcPhs(enthalpy, entropy);
                        T = Region3aBackCalcTph(P, enthalpy);
                        Rho = 1 / vRegion3BackwardCalc(P, T);
                        Result = Region3NewtonMethodPThs(Rho, T, enthalpy, entropy);
                        T = (double)Result[0];
                        Rho = (double)Result[1];
                        P = PRegion3Calc(Rho, T);
                    }
                }
            }

            if (entropy > P37 && entropy <= P34)
            {
                // P37 and P34 equal P9 and P7, so this block uses the same entropy band as the
                // first region 1 test. It takes the enthalpies above P38 that region 1 leaves out.
                if (enthalpy <= P35 && enthalpy > P38)
                {
                    Loc = 3;
                    if (method == 0)
                    {
                        P = Region3aBackCalcPhs(enthalpy, entropy);
                        T = Region3aBackCalcTph(P, enthalpy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        P = Region3aBackCalcPhs(enthalpy, entropy);
                        T = Region3aBackCalcTph(P, enthalpy);
                        Rho = 1 / vRegion3BackwardCalc(P, T);
                        Result = Region3NewtonMethodPThs(Rho, T, enthalpy, entropy);
                        T = (double)Result[0];
                        Rho = (double)Result[1];
                        P = PRegion3Calc(Rho, T);
                    }
                }
            }

            // The array holds boxed doubles for P, T and Rho and a boxed int for Loc, so callers
            // must unbox each element to exactly that type.
            object[] RetVal = new object[] { P, T, Loc, Rho };
            return RetVal;
        }

        public double Region3aBackCalcvPh(double pressure, double enthalpy)
        {
            P = pressure;
            h = enthalpy;
            Pi = P / 100.0;
            Eta = h / 2100.0;
            double sumv = 0.0;
            for (int i0 = 0; i0 < 32; i0++)
            {
                sumv += Tablev3aBacknArray[i0] * Math.Pow((Pi + 0.128), Tablev3aBackIArray[i0]) * Math.Pow((Eta - 0.727), Tablev3aBackJArray[i0]);
            }
            sumv *= 0.0028;
            Rho = 1 / sumv;
            return Rho;
        }

        /// <summary>
        /// This works the same way as Region3aBackCalcvPh, but with 30 terms from the Tablev3bBack
        /// arrays, Eta = enthalpy / 2800, offsets 0.0661 and 0.72, and a final scale of 0.0088
        /// before the reciprocal.
        /// </summary>
        public double Region3bBackCalcvPh(double pressure, double enthalpy)
        {
            P = pressure;
            h = enthalpy;
            Pi = P / 100.0;
            Eta = h / 2800.0;
            double sumv = 0.0;
            for (int j0 = 0; j0 < 30; j0++)
            {
                sumv += Tablev3bBacknArray[j0] * Math.Pow((Pi + 0.0661), Tablev3bBackIArray[j0]) * Math.Pow((Eta - 0.72), Tablev3bBackJArray[j0]);
            }
            sumv *= 0.0088;
            Rho = 1 / sumv;
            return Rho;
        }

        /// <summary>
        /// Returns { Rho, RetVal, Region }, where RetVal is the temperature found for the pressure
        /// and entropy. The blocks are independent and are tested in order, so the last match wins.
        /// Neither Region nor Rho is reset at the start, so when no block matches, RetVal is 0.0
        /// and the other two keep whatever an earlier call left.
        /// </summary>
        public object[] BoundaryRangeTPs(double press, double entropy, int method)
        {
            double P1 = SaturationPressure(273.15);
            double P2 = SaturationPressure(623.15);
            double RetVal = 0.0;

            object[] RetVals = new object[0];

            // Ts, and the entropies built from it, are the per-pressure limits that every block
            // below compares the entropy against.
            Ts = SaturationTemperature(press);

            sLeft1 = sRegion1Calc(press, 273.15);
            sRight1 = sRegion1Calc(press, 623.15);
            // Region 3 is accepted only when the pressure is at or above this entropy-dependent
            // boundary pressure.
            Ps3_s = BoundaryPs3s(entropy);
            sc = 4.41202148223476;
            // T23 is recomputed only at or above this pressure. Below it, sRight3 uses the
            // saturation temperature.
            if (press >= 16.5291643)
            {
                T23 = T23Eqn(press);
            }
            else { T23 = Ts; }
            // sRight3 is the upper entropy limit for the region 3b equations and the lower limit
            // for region 2c at 739.
            sRight3 = sRegion2Calc(press, T23);
            sLeft2a = sRegion2Calc(press, Ts);
            sRight2a = sRegion2Calc(press, 1073.15);
            // Region 1 also caps entropy at its own value at the saturation temperature of this
            // pressure, so points past it fall to the other regions.
            sReg1To4 = sRegion1Calc(press, SaturationTemperature(press));

            if ((press >= P2 && press <= 100.0) || (press >= P1 && press <= P2))
            {
                if (entropy >= sLeft1 && entropy <= sRight1 && entropy <= sReg1To4)
                {
                    Region = 1;
                    if (method == 0)
                    {
                        RetVal = Region1BackCalcTPs(press, entropy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        T = Region1BackCalcTPs(press, entropy);
                        // For method 1, the T field keeps the backward estimate, while RetVal
                        // receives the Newton result.
                        RetVal = Region1NewtonsMethodTPs(press, T, entropy);
                        Rho = -1.0;
                    }
                }
            }

            // The two ranges exclude a pressure exactly equal to Pc, so region 3 is never assigned
            // there.
            if ((press >= P2 && press < Pc) || (press > Pc && press <= 100.0))
            {
                if (press >= Ps3_s)
                {
                    if (entropy > sRight1 && entropy <= sc)
                    {
                        Region = 3;
                        if (method == 0)
                        {
                            RetVal = Region3aBackCalcTPs(press, entropy);
                            Rho = -1.0;
                        }
                        if (method == 1)
                        {
                            T = Region3aBackCalcTPs(press, entropy);
                            Rho = 1 / Region3aBackCalcvPs(press, entropy);
                            // Region3NewtonMethodTPs returns density at index 0 and temperature at
                            // index 1. This is the reverse of the region 3 Newton order used in
                            // BoundaryCheckPhs.
                            RetVals = Region3NewtonMethodTPs(press, T, Rho, entropy);
                            Rho = (double)RetVals[0];
                            RetVal = (double)RetVals[1];
                        }
                    }
                    if (entropy > sc && entropy <= sRight3)
                    {
                        Region = 3;
                        if (method == 0)
                        {
                            RetVal = Region3bBackCalcTPs(press, entropy);
                            Rho = -1.0;
                        }
                        if (method == 1)
                        {
                            T = Region3bBackCalcTPs(press, entropy);
                            Rho = 1 / Region3bBackCalcvPs(press, entropy);
                            RetVals = Region3NewtonMethodTPs(press, T, Rho, entropy);
                            Rho = (double)RetVals[0];
                            RetVal = (double)RetVals[1];
                        }
                    }
                }
            }
            if (press <= 4.0)
            {
                // The inner test repeats the 4.0 ceiling and adds the lower pressure limit P1.
                if (press >= P1 && press <= 4.0)
                {
                    if (entropy >= sLeft2a && entropy <= sRight2a)
                    {
                        Region = 2;
                        if (method == 0)
                        {
                            RetVal = Region2aBackCalcTPs(press, entropy);
                            Rho = -1.0;
                        }
                        if (method == 1)
                        {
                            T = Region2aBackCalcTPs(press, entropy);
                            RetVal = Region2NewtonsMethodTPs(press, T, entropy);
                            Rho = -1.0;
                        }
                    }
                }
            }
            if (press > 4.0 && press <= 100.0)
            {
                // Region 2b needs entropy strictly above 5.85 and region 2c strictly below it, so
                // an entropy of exactly 5.85 above pressure 4.0 matches neither test.
                if (entropy > 5.85)
                {
                    if (entropy >= sLeft2a && entropy <= sRight2a)
                    {
                        Region = 2;
                        if (method == 0)
                        {
                            RetVal = Region2bBackCalcTPs(press, entropy);
                            Rho = -1.0;
                        }
                        if (method == 1)
                        {
                            T = Region2bBackCalcTPs(press, entropy);
                            RetVal = Region2NewtonsMethodTPs(press, T, entropy);
                            Rho = -1.0;
                        }
                    }
                }
            }

            if (press >= 6.5201 && press <= 100.0)
            {
                // This overlaps the region 3b test at entropy equal to sRight3. Since it comes
                // later, region 2 wins there.
                if (entropy >= sRight3 && entropy < 5.85)
                {
                    Region = 2;
                    if (method == 0)
                    {
                        RetVal = Region2cBackCalcTPs(press, entropy);
                        Rho = -1.0;
                    }
                    if (method == 1)
                    {
                        T = Region2cBackCalcTPs(press, entropy);
                        RetVal = Region2NewtonsMethodTPs(press, T, entropy);
                        Rho = -1.0;
                    }
                }
            }

            if (press >= SaturationPressure(273.15) && press <= 50.0)
            {
                // The method argument is ignored in region 5. Newton always starts from 1501.0 for
                // an entropy between the region 2 value at 1073.15 and the region 5 value at
                // 2273.15.
                if (entropy > sRegion2Calc(press, 1073.15) && entropy <= sRegion5Calc(press, 2273.15))
                {
                    Region = 5;
                    RetVal = Region5NewtonsMethodTPs(press, 1501.0, entropy);
                    Rho = -1.0;
                }
            }

            // The order here is Rho, temperature, Region, which differs from the P, T, Loc, Rho
            // order of BoundaryCheckPhs.
            object[] objRetVals = new object[3];
            objRetVals[0] = Rho;
            objRetVals[1] = RetVal;
            objRetVals[2] = Region;
            return objRetVals;
        }

        public double BoundaryPs3s(double Entropy)
        {
            Sigma = Entropy / 5.2;
            Ps3_s = 0.0;
            for (int i0 = 0; i0 < 10; i0++)
            {
                Ps3_s += TablePs3_snArray[i0] * Math.Pow((Sigma - 1.03), TablePs3_sIArray[i0]) * Math.Pow((Sigma - 0.699), TablePs3_sJArray[i0]);
            }
            Ps3_s *= 22.0;
            return Ps3_s;
        }

        /// <summary>
        /// With Eta = enthalpy / 2600, this sums 14 terms using offsets 1.02 and 0.608 and the
        /// TablePs3h arrays, then scales by 22 and by 0.9999957. It also writes h, Eta and Ps3h.
        /// </summary>
        public double BoundaryPs3h(double enthalpy)
        {
            h = enthalpy;
            Eta = h / 2600.0;
            Ps3h = 0.0;
            for (int i0 = 0; i0 < 14; i0++)
            {
                Ps3h += TablePs3hnArray[i0] * Math.Pow((Eta - 1.02), TablePs3hIArray[i0]) * Math.Pow((Eta - 0.608), TablePs3hJArray[i0]);
            }
            Ps3h = Ps3h * 22.0 * 0.9999957;
            return Ps3h;
        }

        public double Boundaryh3ab(double press)
        {
            P = press;
            Pi = P / 1.0;
            // Pi equals press here, so this is the cubic n0 + n1 p + n2 p^2 + n3 p^3 times
            // Eqnh3abh_. For example, press 2 gives (n0 + 2 n1 + 4 n2 + 8 n3) times Eqnh3abh_.
            h3ab = (Tableh3abnArray[0] + Tableh3abnArray[1] * Pi + Tableh3abnArray[2] * Pi * Pi + Tableh3abnArray[3] * Pi * Pi * Pi) * Eqnh3abh_;
            return h3ab;
        }

        /// <summary>
        /// fnRegion1GammaPi is evaluated once, at T = 200, and the loop then varies only the T
        /// factor in the formula. The method prints the difference for each T from 0 to 999 and
        /// returns the last one. The T field is left at 1000.0.
        /// </summary>
        public double Iteration(double press, double volume)
        {
            P = press;
            T = 200.0;
            v = volume;
            fnRegion1GammaPi(P, T);
            double diff = 0.0;
            for (T = 0.0; T < 1000.0; T++)
            {
                diff = GammaPi * Pi * R * 1000.0 * T / (P * 1000000.0) - v;
                Console.WriteLine(diff);
            }
            return diff;
        }

        public double BoundaryRangePhs(double enthalpy, double entropy)
        {
            // Both arguments are ignored. The method only fills Ps, h1, h2, s1 and s2, and returns
            // the P field as it stood before the call.
            Ps = SaturationPressure(273.15);
            h1 = EnthalpyRegion1Calc(Ps, 273.15);
            h2 = EnthalpyRegion1Calc(100.0, 273.15);
            s1 = sRegion1Calc(100.0, 273.15);
            s2 = 0.00047516100567;
            return P;
        }

        /// <summary>
        /// Returns true when (pressure, temperature) is out of range. The fields
        /// Inputvar1 and Inputvar2 keep the inputs.
        /// </summary>
        public bool InputValidationPT(double pressure, double temperature)
        {
            OutOfRange97 = false;
            Inputvar1 = pressure;
            Inputvar2 = temperature;
            // Each test from here to 857 can only set the flag. For example, pressure 60 with
            // temperature 1500 is flagged by the 50.0 limit and returns true, while pressure 10
            // with temperature 1500 sets nothing and returns false.
            if (pressure < SaturationPressure(273.15) || pressure > 100.0)
            {
                OutOfRange97 = true;
            }
            if (temperature < 273.15)
            {
                OutOfRange97 = true;
            }
            if (temperature > 1073.15 && temperature <= 2273.15)
            {
                if (pressure > 50.0)
                {
                    OutOfRange97 = true;
                }
            }
            if (temperature > 2273.15)
            {
                OutOfRange97 = true;
            }
            // This clearing test runs after all the setting tests, so any point inside this
            // pressure and temperature box reports in range.
            if (pressure >= SaturationPressure(273.15) && pressure <= 100.0)
            {
                if (temperature >= 273.15 && temperature <= 1073.15)
                {
                    OutOfRange97 = false;
                }
            }
            if (pressure >= SaturationPressure(273.15) && pressure <= 50.0)
            {
                // T cannot be below 1073.15 and above 2273.15 at once, so this branch never sets
                // the flag.
                if (temperature < 1073.15 && temperature > 2273.15)
                {
                    OutOfRange97 = true;
                }
            }
            return OutOfRange97;
        }

        public double hTwoPhaseCalc(double enthalpyLiq, double enthalpyVap, double VaporFraction)
        {
            hL = enthalpyLiq;
            hV = enthalpyVap;
            VapFract = VaporFraction;
            // This mixes the two enthalpies linearly by vapour fraction. For example, hL 100, hV
            // 2600 and fraction 0.25 give 650 + 75 = 725. A fraction outside 0 to 1 is not clamped
            // and extrapolates.
            htwophase = hV * VapFract + (1.0 - VapFract) * hL;
            return htwophase;
        }

        public double SaturationCurve(double temperature)
        {
            T = temperature;
            Ps = SaturationPressure(T);
            // Besides returning the saturation value, the method overwrites the T and Ps fields
            // and writes the value to the console.
            Console.WriteLine(Ps);
            return Ps;
        }

        public double DeltaCalc(double Rho)
        {
            // The parameter Rho hides the field of the same name, so this divides the argument by
            // Rhoc and leaves the Rho field unchanged.
            Delta = Rho / Rhoc;
            return Delta;
        }
    }
}
