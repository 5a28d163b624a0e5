/*
 * Maps a temperature paired with a density, an enthalpy or an entropy to an IAPWS-IF97 region
 * number and a pressure. Each BoundaryCheck method first evaluates region boundary values at the
 * given temperature. It then tests the second property against those values band by band and, on a
 * match, calls a per-region Newton solver that inverts the region's dimensionless equation for
 * pressure (in region 3, for reduced density and then pressure). The classifiers and solvers read
 * and overwrite shared instance fields such as P, Tow, the Gamma and Phi derivatives, Region, Rho
 * and fx, so each call leaves its last intermediate values there. Region 2 entropy also has a
 * Brent solver and a bracketed Newton solver, both built on Region2EntropyResidual, plus a
 * two-variable Newton iteration over region 3 derivatives.
 */
using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
         /// <summary>
         /// Classifies a temperature and density state. Each boundary is 1 / specific volume from a
         /// region's own equation at a limiting pressure, so it is directly comparable with
         /// density. The band tests are separate ifs rather than else-ifs, so where bands meet the
         /// later matching branch overwrites region and P. For example, T = 623.15 enters both the
         /// region 1 band and the 623.15..863.15 region 2 band. Only this classifier flags
         /// two-phase states, as region 4 with P = -1.
         /// </summary>
         public object[] BoundaryCheckTRho(double temperature, double density)
         {
             // Stays 0 whenever no band and density range match, including inside 273.15..2273.15.
             int region=0;
             double vMinp1;
             double vMaxp1;
             double vMinp2;
             double vMaxp2;
             double vMaxp2sub2;
             double vMaxsatp;
             double vMaxcr;
             double psat;
             double psat273;
             double vmaxp3;
             double spmaxstp;
             double spmaxcrp;
             double vMinp5;
             double vMaxp5;
             // psat273 is the shared lower pressure limit of the region 2 and region 5 density
             // ranges at every temperature.
             psat273 = SaturationPressure(273.15);
             psat = SaturationPressure(temperature);
             // At this temperature region 1 runs from the saturation pressure to 100. The
             // saturated value is the lower density bound and the 100 value the upper. All bounds
             // are evaluated whatever the temperature, even for bands whose test then fails.
             vMinp1 = 1 / vRegion1Calc(SaturationPressure(temperature),temperature);
             vMaxp1 = 1 / vRegion1Calc(100,temperature);
             vMinp2 = 1 / vRegion2Calc(psat273,temperature);
             vMaxp2 = 1 / vRegion2Calc(100,temperature);
             // Density at the B23 pressure P23Eqn(T): it caps region 2 in the 623.15..863.15 band
             // and is the lower limit of region 3 above 623.15.
             vMaxp2sub2 = 1 / vRegion2Calc(P23Eqn(temperature),temperature);
             // Saturated-vapour density at T, the cap of region 2 below 623.15.
             vMaxsatp = 1 / vRegion2Calc(SaturationPressure(temperature),temperature);
             // Density of saturated vapour at 623.15, the corner where regions 1, 2, 3 and 4 meet.
             vMaxcr = 1 / vRegion2Calc(SaturationPressure(623.15),623.15);
             // Region 5 spans psat273 to 50 at this temperature.
             vMinp5 = 1 / vRegion5Calc(psat273,temperature);
             vMaxp5 = 1 / vRegion5Calc(50,temperature);
             // Outside 273.15..2273.15 no branch runs, and the result holds region 0 and P = 0.
             P = 0;
             if ((temperature >= 273.15) && (temperature <= 2273.15))
             {
                 if ((temperature >= 273.15) && (temperature <= 623.15))
                 {
                     if ((density >= vMinp1) && (density <= vMaxp1))
                     {
                         region = 1;
                         // Region1NewtonPTRho returns actual pressure, already scaled from reduced
                         // form.
                         P = Region1NewtonPTRho(temperature, density);
                     }
                 }
                 // Above 863.15 region 2 covers the whole pressure range psat273..100.
                 if ((temperature >= 863.15) && (temperature <= 1073.15))
                 {
                     if ((density >= vMinp2) && (density <= vMaxp2))
                     {
                         region = 2;
                         P = Region2NewtonPTRho(temperature, density);
                     }
                 }
                 // Between 623.15 and 863.15 region 2 is capped by the B23 pressure, not by 100.
                 if ((temperature >= 623.15) && (temperature < 863.15))
                 {
                     if ((density >= vMinp2) && (density <= vMaxp2sub2))
                     {
                         region = 2;
                         P = Region2NewtonPTRho(temperature, density);
                     }
                 }
                 // Below 623.15 region 2 is capped by the saturated-vapour density at T.
                 if ((temperature >= 273.15) && (temperature < 623.15))
                 {
                     if ((density >= vMinp2) && (density <= vMaxsatp))
                     {
                         region = 2;
                         P = Region2NewtonPTRho(temperature, density);
                     }
                 }
                 if ((temperature > Tc) && (temperature < 863.15))
                 {
                     // Region 3 above the critical temperature lies above the saturated vapour
                     // density at 623.15; the B23 and 100 bounds follow.
                     if (density > vMaxcr)
                     {
                         // Region 3 density at 100, found by Region3DensityCalc seeded with the
                         // backward-equation density 1/vRegion3BackwardCalc(100, T).
                         vmaxp3 = Region3DensityCalc(100, temperature, 1 / vRegion3BackwardCalc(100, temperature));
                         if ((density > vMaxp2sub2) && (density <= vmaxp3))
                         {
                             region = 3;
                             P = PRegion3Calc(density, temperature);
                         }
                     }
                 }
                 // Below Tc region 3 is split at Rhoc. The vapour-like side (vMaxp2sub2..Rhoc) is
                 // compared with the saturated-vapour density and the liquid-like side
                 // (Rhoc..vmaxp3) with the saturated-liquid density. A density of exactly Rhoc
                 // falls in the first test.
                 if ((temperature > 623.15) && (temperature <= Tc))
                 {
                     // Computed here, ahead of both sub-bands, because the liquid-like test below
                     // needs it as its upper limit.
                     vmaxp3 = Region3DensityCalc(100, temperature, 1 / vRegion3BackwardCalc(100, temperature));
                     if ((density > vMaxp2sub2) && (density <= Rhoc))
                     {
                         // Saturated-vapour density at T from Region3DensityCalc at psat, seeded
                         // with Region3SaturationVapCalcSatT. At or below it the state is
                         // single-phase region 3, above it two-phase.
                         spmaxstp = Region3DensityCalc(psat, temperature, Region3SaturationVapCalcSatT(temperature));
                         if (density <= spmaxstp)
                         {
                             region = 3;
                             P = PRegion3Calc(density, temperature);
                         }
                         else if (density > spmaxstp)
                         {
                             region = 4;
                             P = -1;
                         }
                     }
                     if ((density <= vmaxp3) && (density > Rhoc))
                     {
                         // Saturated-liquid density at T, seeded with
                         // Region3SaturationLiqCalcSatT. Single-phase at or above it, two-phase
                         // below it.
                         spmaxcrp = Region3DensityCalc(psat, temperature, Region3SaturationLiqCalcSatT(temperature));
                         if (density >= spmaxcrp)
                         {
                             region = 3;
                             P = PRegion3Calc(density, temperature);
                         }
                         else if (density < spmaxcrp)
                         {
                             region = 4;
                             P = -1;
                         }
                     }
                 }
                 if ((temperature > 1073.15) && (temperature <= 2273.15))
                 {
                     if ((density >= vMinp5) && (density <= vMaxp5))
                     {
                         region = 5;
                         P = Region5NewtonPTRho(temperature, density);
                     }
                 }
             }
             // Result layout shared by all three classifiers: element 0 is the region number and
             // element 1 the pressure, both boxed.
             object[] vObj = new object[2];
             vObj[0] = region;
             vObj[1] = P;
             return vObj;
         }

         /// <summary>
         /// Newton on reduced pressure pi = P for pv/(RT) = pi·gamma_pi. Tow is set to Eqn7T_/T and
         /// written to the shared field. The gamma functions take actual pressure, so each call
         /// passes P·Eqn7P_.
         /// </summary>
         public double Region1NewtonPTRho(double temperature, double density)
         {
             // Stops when the step |fx/dfx| in reduced pressure drops below 1e-13. After 80000
             // passes without that, the last estimate is returned as it stands.
             double P = 3.024803387779794; double estimate = 0;
             Tow = Eqn7T_ / temperature;
             double fx; double dfx;
             for (int i = 0; i < 80000; i++)
             {
                 GammaPi = fnRegion1GammaPi(P * Eqn7P_,temperature);
                 GammaPiPi = fnRegion1GammaPiPi(P * Eqn7P_, temperature);
                 // (1/density)·p·1000·Tow/(R·Eqn7T_) equals p·v/(R·T), with the 1000 scaling
                 // pressure to the units of R. dfx is the pi-derivative of the residual, using
                 // d(pi·gamma_pi)/dpi = gamma_pi + pi·gamma_pipi.
                 fx = (1 / density) * (P * Eqn7P_) * 1000 * Tow / (R * Eqn7T_) - P * GammaPi;
                 dfx = (1 / density) * Eqn7P_ * Tow * 1000 / (R * Eqn7T_) - (P * GammaPiPi + GammaPi);
                 estimate = P - fx / dfx;

                 if (Math.Abs(fx / dfx) < 1e-13)
                 {
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             // Converts the converged reduced pressure back to actual pressure.
             return estimate * Eqn7P_;
         }

         /// <summary>
         /// Same residual as the region 1 solver, with T* = 540 and a start at 50. P goes unscaled
         /// both into the gamma functions and into the residual, so the result needs no conversion
         /// (the ·1 below).
         /// </summary>
         public double Region2NewtonPTRho(double temperature, double density)
         {
             double P; double estimate = 0;
             P = 50; Tow = 540 / temperature;
             double fx; double dfx;
             for (int i = 0; i < 80000; i++)
             {
                 // The ideal-gas part is written inline: gamma0_pi = 1/pi and gamma0_pipi =
                 // −1/pi², added to the residual terms from the field functions.
                 GammaPi0 = 1 / P;
                 GammaPir = fnRegion2GammaPir(P, temperature);
                 GammaPiPi0 = -1 / (P * P);
                 GammaPiPir = fnRegion2GammaPiPir(P, temperature);
                 fx = (1 / density) * (P * Tow * 1000) / (R * 540) - P * (GammaPi0 + GammaPir);

                 dfx = (1 / density) * (Tow * 1000) / (R * 540) - (P * GammaPiPi0 + GammaPi0 + P * GammaPiPir + GammaPir);
                 estimate = P - fx / dfx;

                 if (Math.Abs(fx / dfx) < 1e-13)
                 {
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             return estimate * 1;
         }

         /// <summary>
         /// Region 5 form of the density solver, with Eqn32T_ in place of 540. Otherwise it uses
         /// the same start, tolerance and inline ideal-gas derivatives as Region2NewtonPTRho.
         /// </summary>
         public double Region5NewtonPTRho(double temperature, double density)
         {
             double P; double estimate = 0;
             P = 50; Tow = Eqn32T_ / temperature;
             double fx; double dfx;
             int i = 0;
             for (; i < 80000; i++)
             {
                 GammaPi0 = 1 / P;
                 GammaPir = fnRegion5GammaPir(P, temperature);
                 GammaPiPi0 = -1 / (P * P);
                 GammaPiPir = fnRegion5GammaPiPir(P, temperature);
                 fx = (1 / density) * (P * 1000 * Tow) / (R * Eqn32T_) - P * (GammaPi0 + GammaPir);
                 dfx = (1 / density) * (Tow * 1000) / (R * Eqn32T_) - (P * GammaPiPi0 + GammaPi0 + P * GammaPiPir + GammaPir);

                 estimate = P - fx / dfx;

                 if (Math.Abs(fx / dfx) < 1e-13)
                 {
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             return estimate * 1;
         }

         /// <summary>
         /// Enthalpy classifier. Each band is bounded by enthalpies at its limiting pressures at
         /// this temperature. It has no region 4 branch, so a two-phase enthalpy below Tc returns
         /// region 0 and P = 0. hMaxp2, hMaxp2low and hmax623 are computed from the same expression
         /// and hold the same value.
         /// </summary>
         public object[] BoundaryCheckPTh(double temperature, double enthalpy)
         {
             int region = 0;
             double hMinp1;
             double hMaxp1;
             double hMinp2;
             double hMaxp2;
             double hMaxp2sub2;
             double hMaxp2low;
             double hMaxsatp;
             double psat273;
             double hmax623;
             double hvmaxp3;
             double hspbound;
             double hspmaxcrt;
             double hspmaxstt;
             double hMinp5;
             double hMaxp5;

             psat273 = SaturationPressure(273.15);

             hMinp1 = EnthalpyRegion1Calc(100, temperature);
             hMaxp1 = EnthalpyRegion1Calc(SaturationPressure(temperature), temperature);
             hMinp2 = EnthalpyRegion2Calc(100, temperature);
             hMaxp2 = EnthalpyRegion2Calc(psat273, temperature);
             hMaxp2sub2 = EnthalpyRegion2Calc(P23Eqn(temperature), temperature);
             hMaxp2low = EnthalpyRegion2Calc(psat273, temperature);
             hMaxsatp = EnthalpyRegion2Calc(SaturationPressure(temperature), temperature);
             hmax623 = EnthalpyRegion2Calc(psat273, temperature);
             // Enthalpy at the critical point (Rhoc, Tc), used below Tc to separate the
             // liquid-like and vapour-like sides of region 3.
             hspbound = EnthalpyRegion3Calc(Rhoc, Tc);
             // Saturated-liquid and saturated-vapour enthalpies at T, evaluated through region 3
             // saturation densities.
             hspmaxcrt = EnthalpyRegion3Calc(Region3SaturationLiqCalcSatT(temperature), temperature);
             hspmaxstt = EnthalpyRegion3Calc(Region3SaturationVapCalcSatT(temperature), temperature);
             hMinp5 = EnthalpyRegion5Calc(50, temperature);
             hMaxp5 = EnthalpyRegion5Calc(psat273, temperature);
             P = 0;
             if ((temperature >= 273.15) && (temperature <= 2273.15))
             {

                 if ((temperature >= 273.15) && (temperature <= 623.15))
                 {
                     // The enthalpies at 100 and at psat(T) can come in either order across this
                     // band, so either ordering is accepted as the range.
                     if (((enthalpy >= hMinp1) && (enthalpy <= hMaxp1)) || ((enthalpy >= hMaxp1) && (enthalpy <= hMinp1)))
                     {
                         region = 1;
                         P = Region1NewtonPTh(temperature, enthalpy);
                     }
                 }
                 if ((temperature >= 863.15) && (temperature <= 1073.15))
                 {
                     if ((enthalpy >= hMinp2) && (enthalpy <= hMaxp2))
                     {
                         region = 2;
                         P = Region2NewtonPTh(temperature, enthalpy);
                     }
                 }
                 // In this band region 2 runs from the B23 enthalpy up to the psat273 enthalpy.
                 if ((temperature >= 623.15) && (temperature < 863.15))
                 {
                     if ((enthalpy >= hMaxp2sub2) && (enthalpy <= hMaxp2low))
                     {
                         region = 2;
                         P = Region2NewtonPTh(temperature, enthalpy);
                     }
                 }
                 if ((temperature >= 273.15) && (temperature < 623.15))
                 {
                     if ((enthalpy >= hMaxsatp) && (enthalpy <= hmax623))
                     {
                         region = 2;
                         P = Region2NewtonPTh(temperature, enthalpy);
                     }
                 }
                 if ((temperature > 623.15) && (temperature < 863.15))
                 {
                     // Enthalpy at the region 3 density for pressure 100, the lower enthalpy limit
                     // of region 3 in both sub-bands below.
                     hvmaxp3 = EnthalpyRegion3Calc(Region3DensityCalc(100, temperature, 1/vRegion3BackwardCalc(100,temperature)), temperature);
                     if ((temperature > Tc) && (temperature < 863.15))
                     {
                         // Above Tc region 3 fills the range from the 100 enthalpy up to the B23
                         // enthalpy.
                         if ((enthalpy >= hvmaxp3) && (enthalpy <= hMaxp2sub2))
                         {
                             P = Region3NewtonPTh(temperature, enthalpy);
                             region = 3;
                         }
                     }
                     if ((temperature > 623.15) && (temperature <= Tc))
                     {
                         // Liquid-like side: up to the critical enthalpy, and also no higher than
                         // the saturated-liquid enthalpy at T.
                         if ((enthalpy >= hvmaxp3) && (enthalpy <= hspbound))
                         {
                             if (enthalpy <= hspmaxcrt)
                             {
                                 region = 3;
                                 P = Region3NewtonPTh(temperature, enthalpy);
                             }
                         }
                         // Vapour-like side: above the critical enthalpy up to B23, and also above
                         // the saturated-vapour enthalpy. Values between the two saturation
                         // enthalpies match neither test and leave region 0.
                         if ((enthalpy > hspbound) && (enthalpy <= hMaxp2sub2))
                         {
                             if (enthalpy > hspmaxstt)
                             {
                                 region = 3;
                                 P = Region3NewtonPTh(temperature, enthalpy);
                             }
                         }
                     }
                 }
                 if ((temperature > 1073.15) && (temperature <= 2273.15))
                 {
                     // Region 5 range in enthalpy runs from the 50 value to the psat273 value.
                     if ((enthalpy >= hMinp5) && (enthalpy <= hMaxp5))
                     {
                         region = 5;
                         P = Region5NewtonPTh(temperature, enthalpy);
                     }
                 }
             }
             object[] vObj = new object[2];
             vObj[0] = region;
             vObj[1] = P;
             return vObj;
         }

         /// <summary>
         /// From h/(R·T) = tau·gamma_tau it follows that h/(R·Eqn7T_) = gamma_tau, so no Tow is
         /// needed. The pi-derivative of the residual is −gamma_pitau. The tolerance of 1e-15 is
         /// tighter than in the density solvers, and the iteration count is printed on convergence.
         /// </summary>
         public double Region1NewtonPTh(double temperature, double enthalpy)
         {
             double P = 6.049606775559588; double estimate = 0;
             double fx = 0, dfx = 0;
             for (int i = 0; i < 80000; i++)
             {
                 GammaTow = fnRegion1GammaTow(P*Eqn7P_,temperature);
                 GammaPiTow = fnRegion1GammaPiTow(P*Eqn7P_,temperature);

                 fx = enthalpy / (R * Eqn7T_) - GammaTow;
                 dfx = -GammaPiTow;
                 estimate = P - fx / dfx;
                 if (Math.Abs(fx / dfx) < 1e-15)
                 {
                     Console.WriteLine("i = " + i + " P = " + estimate * 16.53);
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             return estimate * Eqn7P_;
         }

         /// <summary>
         /// Multiplying h/(R·540) by tau = 540/T gives h/(R·T), which is matched against
         /// tau·(gamma0_tau + gammar_tau). gamma0_tau depends only on temperature, so dfx holds
         /// only the residual cross-derivative. Every estimate is printed.
         /// </summary>
         public double Region2NewtonPTh(double temperature, double enthalpy)
         {
             double P = 50; double estimate = 0;

             double fx = 0; double dfx = 0;
             double itow = 540 / temperature;
             for (int i = 0; i < 80000; i++)
             {
                 GammaTow0 = fnRegion2GammaTow0(temperature);
                 GammaTowr = fnRegion2GammaTowr(P,temperature);
                 GammaPiTowr = fnRegion2GammaPiTowr(P,temperature);
                 fx = enthalpy * itow / (R * 540) - itow *(GammaTow0 + GammaTowr);
                 dfx = - itow * (GammaPiTowr);
                 estimate = P - fx / dfx;
                 Console.WriteLine("P = " + estimate);

                 if (Math.Abs(fx / dfx) < 1e-13)
                 {
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             return estimate;
         }

         /// <summary>
         /// Newton on reduced density delta (held in rho), starting at 600/Rhoc, for h/(R·T) =
         /// tau·phi_tau + delta·phi_delta. dfx is the delta-derivative tau·phi_deltatau + phi_delta
         /// + delta·phi_deltadelta, negated.
         /// </summary>
         public double Region3NewtonPTh(double temperature, double enthalpy)
         {

             double rho = 600/Rhoc; double density = 0;

             double fx = 0; double dfx = 0;
             Tow = Tc / temperature;
            
             for (int i = 0; i < 100000; i++)
             {
                 PhiTow = fnRegion3PhiTow(rho*Rhoc,temperature);
                 PhiDelta = fnRegion3PhiDelta(rho * Rhoc,temperature);
                 PhiDeltaTow = fnRegion3PhiDeltaTow(rho * Rhoc,temperature);
                 PhiDeltaDelta = fnRegion3PhiDeltaDelta(rho*Rhoc,temperature);

                 // h·Tow/(R·Tc) equals h/(R·T) because Tow = Tc/T.
                 fx = enthalpy * Tow / (R * Tc) - Tow * PhiTow - rho*PhiDelta;
                 dfx = -Tow*PhiDeltaTow - (rho*PhiDeltaDelta + PhiDelta);

                 density = rho - fx / dfx;

                 if (Math.Abs(fx / dfx) < 1e-14)
                 {
                     Console.WriteLine("Converged : i  = "+i);
                     break;
                 }
                 else
                 {
                     rho = density;
                 }
             }
             // Leaves the solved density in the shared Rho field and the pressure in P.
             // BoundaryCheckPTh then assigns that same value to P again.
             Rho = density*Rhoc;
             P = PRegion3Calc(Rho,temperature);
             return P;
         }

         /// <summary>
         /// Region 5 enthalpy solver: h/(R·Eqn32T_) = gamma0_tau + gammar_tau, with derivative
         /// −gammar_pitau and tolerance 1e-15.
         /// </summary>
         public double Region5NewtonPTh(double temperature, double enthalpy)
         {
             double P = 50; double estimate = 0;
            
             double fx = 0; double dfx = 0;
             for (int i = 0; i < 80000; i++)
             {
                 GammaTow0 = fnRegion5GammaTow0(P,temperature);
                 GammaTowr = fnRegion5GammaTowr(P,temperature);
                 GammaPiTowr = fnRegion5GammaPiTowr(P,temperature);
                 fx = enthalpy / (R*Eqn32T_) - GammaTow0 - GammaTowr;
                 dfx =  - GammaPiTowr;
                 estimate = P - fx / dfx;
                 
                 if (Math.Abs(fx / dfx) < 1e-15)
                 {
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             return estimate;
         }

         /// <summary>
         /// Entropy version of the region classifier. It stores the region in the shared Region
         /// field instead of a local, cleared first with P, so a state that matches no branch
         /// returns region 0 and P = 0.
         /// </summary>
         public object[] BoundaryCheckPTs(double temperature, double entropy)
         {
             double sMinp1, sMaxp1, sMinp2, sMaxp2t1, sMaxp2a1, sMaxp2sub2, smaxcrp, sMinp5, sMaxp5, sMaxp2;
             double psat273 = SaturationPressure(273.15);
             double psat623 = SaturationPressure(623.15);
             // Region 1 entropy at 100 is the lower bound and at psat(T) the upper bound.
             sMinp1 = sRegion1Calc(100,temperature);
             sMaxp1 = sRegion1Calc(SaturationPressure(temperature),temperature);
             // Whatever the names say, sMinp2 (psat273) is the upper entropy bound of region 2 in
             // every band. The lower bound is sMaxp2t1 (at 100), sMaxp2sub2 (B23) or sMaxp2a1
             // (saturated vapour), depending on the band.
             sMinp2 = sRegion2Calc(psat273, temperature);
             sMaxp2t1 = sRegion2Calc(100,temperature);
             sMaxp2a1 = sRegion2Calc(SaturationPressure(temperature),temperature);
             sMaxp2sub2 = sRegion2Calc(P23Eqn(temperature),temperature);
             // Region 1 entropy at saturation at 623.15, one of the splits used in region 3 below
             // Tc.
             smaxcrp = sRegion1Calc(psat623,623.15);
             double spspecial = sRegion3Calc(Rhoc,Tc);
             // The literal replaces the value computed on the line before, and it is the literal
             // that the region 3 tests compare against.
             spspecial = 4.41178697123915;
             sMinp5 = sRegion5Calc(50,temperature);
             sMaxp5 = sRegion5Calc(psat273,temperature);
             // Region 1 entropy at 100 and 623.15, the lowest entropy accepted for region 3 below
             // Tc.
             sMaxp2 = sRegion1Calc(100,623.15);
             Region = 0;
             P = 0;
             if ((temperature >= 273.15) && (temperature <= 2273.15))
             {
                 if ((temperature >= 273.15) && (temperature <= 623.15))
                 {
                     if ((entropy >= sMinp1) && (entropy <= sMaxp1))
                     {
                         Region = 1;
                         P = Region1NewtonPTs(temperature, entropy);
                     }
                 }
                 if ((temperature >= 863.15) && (temperature <= 1073.15))
                 {
                     if ((entropy >= sMaxp2t1) && (entropy <= sMinp2))
                     {
                         Region = 2;
                         P = Region2NewtonPTs(temperature, entropy);
                     }
                 }
                 if ((temperature >= 623.15) && (temperature < 863.15))
                 {
                     if ((entropy >= sMaxp2sub2) && (entropy <= sMinp2))
                     {
                         Region = 2;
                         P = Region2NewtonPTs(temperature, entropy);
                     }
                 }
                 // Strictly above 273.15, unlike the other low bands, so at exactly 273.15 region
                 // 2 cannot match here.
                 if ((temperature > 273.15) && (temperature < 623.15))
                 {
                     if ((entropy >= sMaxp2a1) && (entropy <= sMinp2))
                     {
                         Region = 2;
                         P = Region2NewtonPTs(temperature, entropy);
                     }
                 }
                 if ((temperature > 623.15) && (temperature < 863.15))
                 {
                     if ((temperature > Tc) && (temperature < 863.15))
                     {
                         // Region 3 entropy at the 100-pressure density. Region 3 above Tc spans
                         // from it up to, but not including, the B23 entropy.
                         double sMaxp3t1 = sRegion3Calc(Region3DensityCalc(100, temperature, 1 / vRegion3BackwardCalc(100, temperature)), temperature);
                         if ((entropy >= sMaxp3t1) && (entropy < sMaxp2sub2))
                         {
                             Region = 3;
                             P = Region3NewtonPTs(temperature, entropy);
                         }
                     }
                     if ((temperature > 623.15) && (temperature <= Tc))
                     {
                         // Liquid-like side: between smaxcrp and spspecial, and also no higher
                         // than the saturated-liquid entropy at T.
                         if ((entropy >= smaxcrp) && (entropy <= spspecial))
                         {
                             double spspecial2 = sRegion3Calc(Region3SaturationLiqCalcSatT(temperature), temperature);
                             if (entropy <= spspecial2)
                             {
                                 Region = 3;
                                 P = Region3NewtonPTs(temperature, entropy);
                             }
                         }
                         // Vapour-like side: above spspecial, below B23, and also at or above the
                         // saturated-vapour entropy at T. Entropies between the two saturation
                         // values leave Region at 0.
                         if ((entropy > spspecial) && (entropy < sMaxp2sub2))
                         {
                             double spspecial3 = sRegion3Calc(Region3SaturationVapCalcSatT(temperature), temperature);
                             if (entropy >= spspecial3)
                             {
                                 Region = 3;
                                 P = Region3NewtonPTs(temperature, entropy);
                             }
                         }
                         // Entropies below smaxcrp, down to the region 1 entropy at 100 and
                         // 623.15, are taken as region 3 with no saturation check.
                         if ((entropy >= sMaxp2) && (entropy < smaxcrp))
                         {
                             Region = 3;
                             P = Region3NewtonPTs(temperature, entropy);
                         }
                     }
                 }
                 if ((temperature > 1073.15) && (temperature <= 2273.15))
                 {
                     if ((entropy >= sMinp5) && (entropy <= sMaxp5))
                     {
                         Region = 5;
                         P = Region5NewtonPTs(temperature, entropy);
                     }
                 }
             }
             object[] vObj = new object[2];
             vObj[0] = Region;
             vObj[1] = P;
             return vObj;
         }

         /// <summary>
         /// Newton in reduced pressure for s/R = tau·gamma_tau − gamma. dfx = −tau·gamma_pitau +
         /// gamma_pi is the pi-derivative of that residual. The result is scaled by Eqn7P_ like the
         /// other region 1 solvers.
         /// </summary>
         public double Region1NewtonPTs(double temperature, double entropy)
         {
             double P = 3.024803387779794; double estimate = 0;
             double fx = 0; double dfx = 0;
             Tow = Eqn7T_ / temperature;

             for (int i = 0; i < 80000; i++)
             {
                 GammaTow = fnRegion1GammaTow(P*Eqn7P_,temperature);
                 GammaPiTow = fnRegion1GammaPiTow(P*Eqn7P_,temperature);
                 Gamma = fnRegion1Gamma(P*Eqn7P_,temperature);
                 GammaPi = fnRegion1GammaPi(P*Eqn7P_,temperature);
                 fx = entropy / R - Tow * GammaTow + Gamma;
                 dfx = -Tow * GammaPiTow + GammaPi;
                 estimate = P - fx / dfx;
                 if (Math.Abs(fx / dfx) < 1e-13)
                 {
                     Console.WriteLine("Converged : i  = "+i);
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             return estimate * Eqn7P_;
         }

         /// <summary>
         /// Newton for s/R = tau·(gamma0_tau + gammar_tau) − (gamma0 + gammar). gamma0_tau does not
         /// depend on pressure, so the derivative is −tau·gammar_pitau + 1/pi + gammar_pi. P·1 is
         /// passed unscaled.
         /// </summary>
         public double Region2NewtonPTs(double temperature, double entropy)
         {
             // Starts at 100, or below 863.15 at the B23 pressure, the top of region 2 from 623.15.
             double P = temperature < 863.15 ? P23Eqn(temperature) : 100; double estimate = 0;
             double fx = 0; double dfx = 0;
             double itow = 540 / temperature;
             for (int i = 0; i < 100000; i++)
             {
                 Gamma0 = fnRegion2Gamma0(P * 1 , temperature);
                 Gammar = fnRegion2Gammar(P * 1  , temperature);
                 GammaTow0 = fnRegion2GammaTow0(temperature);
                 GammaTowr = fnRegion2GammaTowr(P * 1 , temperature);
                 GammaPi0 = 1 / (P * 1 );
                 GammaPir = fnRegion2GammaPir(P * 1 , temperature);
                 GammaPiTowr = fnRegion2GammaPiTowr(P * 1 , temperature);

                 fx = entropy / R - itow * ( GammaTow0 + GammaTowr) + Gamma0 + Gammar ;
                 dfx = -itow * ( GammaPiTowr) + GammaPi0 +  GammaPir;

                 estimate = P - fx / dfx;
                 // A NaN or negative estimate is reset to 0.000611657, the same lower bracket used
                 // by the bracketing solvers. Math.Abs(NaN) < 1e-13 is false, so the loop then
                 // goes on from the reset value.
                 if (Double.IsNaN(estimate) || estimate < 0)
                 {
                     estimate = 0.000611657;
                 }
                 if (Math.Abs(fx / dfx) < 1e-13)
                 {
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             return estimate;
         }

         public double Region3NewtonPTs(double temperature, double entropy)
         {
             // Starts from the density of the region 2/3 boundary at this temperature, the low
             // density edge of region 3. Entropy Newton in region 3 uses s/R = tau·phi_tau − phi.
             double rho = 1 / vRegion2Calc(P23Eqn(temperature), temperature) / Rhoc; double density = 0;
             double fx = 0; double dfx = 0;
             Tow = Tc / temperature;
             for (int i = 0; i < 80000; i++)
             {
                 Phi = fnRegion3Phi(rho*Rhoc,temperature);
                 PhiTow = fnRegion3PhiTow(rho*Rhoc,temperature);
                 PhiDelta = fnRegion3PhiDelta(rho*Rhoc,temperature);
                 PhiDeltaTow = fnRegion3PhiDeltaTow(rho*Rhoc,temperature);

                 fx = entropy / R - Tow * PhiTow + Phi;
                 // dfx is the delta-derivative of the residual: −(tau·phi_deltatau − phi_delta).
                 dfx = - Tow*PhiDeltaTow + PhiDelta;

                 density = rho - fx / dfx;

                 if (Math.Abs(fx / dfx) < 1e-14)
                 {
                     break;
                 }
                 else
                 {
                     rho = density;
                 }
             }
             // The reduced density is converted back with Rhoc, and the pressure is stored in the
             // shared P field as well as returned.
             P = PRegion3Calc(density*Rhoc,temperature);
             return P;
         }

         /// <summary>
         /// Region 5 form of Region2NewtonPTs: T* is Eqn32T_, it starts at 50, and it uses the same
         /// reset of NaN or negative estimates.
         /// </summary>
         public double Region5NewtonPTs(double temperature, double entropy)
         {
             double P = 50; double estimate = 0;
             double fx = 0; double dfx = 0;
             double itow = Eqn32T_ / temperature;
             for (int i = 0; i < 80000; i++)
             {
                 Gamma0 = fnRegion5Gamma0(P,temperature);
                 Gammar = fnRegion5Gammar(P,temperature);
                 GammaTow0 = fnRegion5GammaTow0(P,temperature);
                 GammaTowr = fnRegion5GammaTowr(P,temperature);
                 GammaPiTowr = fnRegion5GammaPiTowr(P,temperature);
                 GammaPi0 = 1 / P;
                 GammaPir = fnRegion5GammaPir(P,temperature);

                 fx = entropy / R - itow * GammaTow0 - itow * GammaTowr + Gamma0 + Gammar;
                 dfx = -itow * GammaPiTowr + GammaPi0 + GammaPir;

                 estimate = P - fx / dfx;
                 if (Double.IsNaN(estimate) || estimate < 0)
                 {
                     estimate = 0.000611657;
                 }
                 if (Math.Abs(fx / dfx) < 1e-13)
                 {
                     break;
                 }
                 else
                 {
                     P = estimate;
                 }
             }
             return estimate;
         }

         /// <summary>
         /// Brent root finder on Region2EntropyResidual for the pressure where region 2 entropy equals the target.
         /// The bracket is fixed at 0.000611657..0.0036, and an exception is thrown when f has the
         /// same sign at both ends, so only low-pressure states can be solved.
         /// </summary>
         public double Region2BrentPTs(double temperature, double entropy)
         {
             double maxP = 0; double minP = 0, fa = 0, fb = 0;
             double s = 0; double d = 0; double e = 0; double m, tol1, p, q, r;
             // Double.Epsilon is the smallest positive subnormal double, so 2·eps·|b| is
             // negligible and tol1 works out to about 0.5·1e-13 = 5e-14.
             double Tol = 1e-13; double eps = Double.Epsilon;
             minP = 0.000611657; maxP = 3.6 * 1e-3;
             double a, b, c, fc;
             a = minP;
             b = maxP;
             c = maxP;
             fa = Region2EntropyResidual(a,temperature,entropy);
             fb = Region2EntropyResidual(b,temperature,entropy);
             // A residual of exactly zero at either end does not trigger the exception, because
             // the tests are strict.
             if ((fa > 0 && fb > 0) || (fa < 0 && fb < 0)) throw new Exception(); 
             fc = fb;
             for (int i = 0; i < 80000; i++)
             {
                 // Keeps b and c on opposite sides of the root. When they share a sign, c goes
                 // back to the previous point a, with its value, and the step history is reset to
                 // a bisection width.
                 if ((fb > 0 & fc > 0) || (fb < 0 & fc < 0))
                 {
                     c = a;
                     fc = fa;
                     d = e = b - a;
                 }
                 // Swaps so that b is the best estimate (smallest |f|) and c stays the contrapoint
                 // across the root.
                 if (Math.Abs(fc) < Math.Abs(fb))
                 {
                     a = b;
                     b = c;
                     c = a;
                     fa = fb;   fb = fc;   fc = fa;
                 }
                 tol1 = 2 * eps * Math.Abs(b) + 0.5 * Tol;
                 // m is half the signed distance from b to c. The loop returns once that
                 // half-width is within tol1 or the residual is exactly zero.
                 m = 0.5 * (c - b);
                 if (Math.Abs(m) <= tol1 || fb == 0)
                 {
                     return b;
                 }
                 // Interpolation is tried only when the step before last was at least tol1 and the
                 // residual fell from a to b. Otherwise the step is a bisection.
                 if ((Math.Abs(e) >= tol1) && (Math.Abs(fa) > Math.Abs(fb)))
                 {
                     s = fb / fa;
                     // With only two distinct points the step is a secant; with a, b and c
                     // distinct it is inverse quadratic interpolation.
                     if (a == c)
                     {
                         p = 2 * m * s;
                         q = 1 - s;
                     }
                     else
                     {
                         q = fa / fc; r = fb / fc;
                         p = s * (2 * m * q * (q - r) - (b - a) * (r - 1));
                         q = (q - 1) * (r - 1) * (s - 1);
                     }
                     // Normalizes so p ≥ 0, with the sign moved into q, so that d = p/q is the
                     // signed step.
                     if (p > 0) q = -q;
                     p = Math.Abs(p);
                     double min1 = 3 * m * q - Math.Abs(tol1 * q); double min2 = Math.Abs(e * q);
                     // Accepts the interpolated step only if 2p is below both 3·m·q − |tol1·q|
                     // (step inside most of the interval) and |e·q| (step under half the step
                     // before last). Otherwise it bisects.
                     if (2 * p < (min1 < min2?min1:min2))
                     {
                         e = d;
                         d = p / q;
                     }
                     else
                     {
                         d = m;
                         e = d;
                     }
                 }
                 else
                 {
                     d = m;
                     e = d;
                 }
                 // The previous best point becomes a, and b moves by d, or by at least tol1 toward
                 // c.
                 a = b;
                 fa = fb;
                 if (Math.Abs(d) > tol1)
                 {
                     b += d;
                 }
                 else
                 {
                     b += SIGN(tol1, m);
                 }
                 fb = Region2EntropyResidual(b,temperature,entropy);
                 Console.WriteLine(" b = " + b);
             }
             return b;
         }

         /// <summary>
         /// Residual s/R − tau·(gamma0_tau + gammar_tau) + gamma0 + gammar. It is zero at the
         /// pressure where region 2 entropy at (p, T) equals the target. It writes fx and the Gamma
         /// fields as side effects.
         /// </summary>
         public double Region2EntropyResidual(double pressure,double temperature,double entropy)
         {
             fx = 0;
             double itow = 540 / temperature;
             Gamma0 = fnRegion2Gamma0(pressure, temperature);
             Gammar = fnRegion2Gammar(pressure, temperature);
             GammaTow0 = fnRegion2GammaTow0(temperature);
             GammaTowr = fnRegion2GammaTowr(pressure, temperature);
             GammaPiTowr = fnRegion2GammaPiTowr(pressure, temperature);
             GammaPi0 = 1 / pressure;
             GammaPir = fnRegion2GammaPir(pressure, temperature);

             fx = entropy / R - itow * GammaTow0 - itow * GammaTowr + Gamma0 + Gammar;
             return fx;
         }

         /// <summary>
         /// Returns a, −a or 0 (when b is 0), not |a|, so the result carries b's sign only for
         /// positive a. Brent passes a positive tol1.
         /// </summary>
         public double SIGN(double a, double b)
         {
             return a * Math.Sign(b);
         }

         /// <summary>
         /// Newton safeguarded by bisection over 0.000611657..100. It throws if the residual does
         /// not change sign across that range and returns an end point whose residual is exactly
         /// zero.
         /// </summary>
         public double Region2NewtonBracketPTs(double temperature, double entropy)
         {
             double minP,maxP, xh, xl, f, fl, fh, dx, dxold, tmp, df, root;
             double xacc = 1e-14;
             minP = 0.000611657; maxP = 100;
             fl = Region2EntropyResidual(minP,temperature,entropy);
             fh = Region2EntropyResidual(maxP,temperature,entropy);
             if ((fl > 0 && fh > 0) || (fl < 0 && fh < 0)) throw new System.Exception();
             if (fl == 0) return minP; else if (fh == 0) return maxP;
             // Orients the bracket so that xl is always the end with negative residual. This is
             // the side the update below keeps for negative f.
             if (fl < 0)
             {
                 xl = minP;
                 xh = maxP;
             }
             else
             {
                 xh = minP;
                 xl = maxP;
             }
             // Starts at the midpoint (0.000611657 + 100)/2 ≈ 50.0003, with dx = 99.999388343 as
             // the initial step history.
             root = 0.5 * (minP + maxP);
             dx = Math.Abs(maxP - minP);
             dxold = dx;
             f = Region2EntropyResidual(root,temperature,entropy);
             df = Region2EntropyResidualDerivative(root,temperature,entropy);
             for (int i = 0; i < 80000; i++)
             {
                 // Bisects when the Newton point root − f/df would fall outside [xl, xh] (both
                 // products have the same sign). It also bisects when |f/df| exceeds half the step
                 // before last, meaning Newton is not shrinking fast enough.
                 if ((((root - xh) * df - f) * ((root - xl) * df - f) > 0.0) || (Math.Abs(2 * f) > Math.Abs(dxold * df)))
                 {
                     dxold = dx;
                     dx = 0.5 * (xh - xl);
                     root = xl + dx;
                     // Returns when a bisection or Newton step no longer changes root at double
                     // precision.
                     if (xl == root) return root;
                 }
                 else
                 {
                     dxold = dx;
                     dx = f / df;
                     tmp = root;
                     root -= dx;
                     if (tmp == root) return root;
                 }
                 // Stops once the last step is below 1e-14.
                 if (Math.Abs(dx) < xacc) return root;
                 f = Region2EntropyResidual(root,temperature,entropy);
                 df = Region2EntropyResidualDerivative(root,temperature,entropy);
                 // Narrows the bracket on the side matching the new residual's sign, so the root
                 // stays between xl and xh.
                 if (f < 0.0)
                     xl = root;
                 else
                     xh = root;
                 Console.WriteLine("rts = " + root); 
             }
             return root;
         }

         /// <summary>
         /// Derivative of Region2EntropyResidual with respect to pressure: −tau·gammar_pitau + 1/p + gammar_pi. The
         /// ideal-gas tau term does not depend on pressure.
         /// </summary>
         public double Region2EntropyResidualDerivative(double pressure,double temperature,double entropy)
         {
             double itow = 540 / temperature;
             GammaPiTowr = fnRegion2GammaPiTowr(pressure, temperature);
             GammaPi0 = 1 / pressure;
             GammaPir = fnRegion2GammaPir(pressure, temperature);
             return - itow * ( GammaPiTowr) + GammaPi0 + GammaPir;
        }

        /// <summary>
        /// Two-variable Newton iteration on x = (xold[0], xold[1]), starting from (100, 540/T).
        /// Region 3 derivatives are evaluated at density xold[0]·Rhoc and temperature Tc/xold[1].
        /// The step is the inverse of a 2x2 Jacobian applied to f, and the result is read back as
        /// density and temperature.
        /// </summary>
        public object[] Region2Newton2DTPs(double temperature, double entropy)
        {
            double[,] j = new double[2,2]; double [] dx = new double[2]; double[] f = new double[2]; double[,] jinv = new double[2,2];
            double[,] ml = new double[2,2];double[] a = new double[2]; double[] aa = new double[2]; double[,] ma = new double[2,2]; double[] amat = new double[2];
            double[] xold = new double[2]; double[] xnew = new double[2]; double[,] m = new double[2,2]; double[] xabs = new double[2]; double[] errormat = new double[2];
            double errormax, errorce;
            double tow = 540 / temperature;
            double p = 100;

            xold[0] = p;
            xold[1] = tow;

            for (int i = 0; i < 80000; i++)
            {
                // Resets the work arrays on each pass, because a[k] is accumulated with += further
                // down.
                for (int k = 0; k < 2; k++)
                {
                    for (int l = 0; l < 2; l++)
                    {
                        a[k] = 0; j[k,l] = 0; jinv[k,l] = 0; ml[k,l] = 0; ma[k,l] = 0; xnew[k] = 0;
                    }
                }

                PhiDelta = fnRegion3PhiDelta(xold[0] * Rhoc, Tc / xold[1]);
                PhiDeltaDelta = fnRegion3PhiDeltaDelta(xold[0] * Rhoc, Tc / xold[1]);
                PhiDeltaTow = fnRegion3PhiDeltaTow(xold[0] * Rhoc, Tc / xold[1]);
                PhiTow = fnRegion3PhiTow(xold[0] * Rhoc, Tc / xold[1]);
                PhiTowTow = fnRegion3PhiTowTow(xold[0] * Rhoc, Tc / xold[1]);

                f[0] = 1; f[1] = 1;

                j[0,0] = 1;
                j[0,1] = 1; j[1,0] = 1; j[1,1] = 1;
                // The determinant is kept in the shared JDeterminant field. When it is zero the
                // loop ends and xold is returned as it stands.
                JDeterminant = j[0,0] * j[1,1] - j[1,0] * j[0,1];

                if (JDeterminant == 0)
                {
                    break;
                }

                for (int k=0;k<2;k++)
                {
                    xabs[k] = Math.Abs(f[k]);
                }
                // 2x2 inverse by adjugate: swap the diagonal, negate the off-diagonal entries,
                // then divide each entry by the determinant.
                jinv[0,0] = j[1,1]; jinv[0,1] = j[0,1] * -1; jinv[1,0] = j[1,0] * -1; jinv[1,1] = j[0,0]; 

                for (int k = 0; k < 2; k++)
                {
                    for (int l = 0; l < 2; l++)
                    {
                        jinv[k,l] = jinv[k,l] / JDeterminant;    
                    }
                }

                for(int k = 0;k<2;k++)
                {
                    for(int l=0;l<2;l++)
                    {
                        // a = J⁻¹·f, which is added to xold to give xnew.
                        a[k] = a[k] + jinv[k,l] * f[l];
                    }
                }
                for (int k = 0; k < 2; k++)
                {
                    xnew[k] = xold[k] + a[k];
                }
                Console.WriteLine("Density = " + xnew[0] * Rhoc + " T = " + Tc/xnew[1]);
                for (int k = 0; k < 2; k++)
                {
                    // Relative change of each component. Convergence needs both relative changes
                    // and both |f| values (xabs) below 1e-14.
                    errormat[k] = Math.Abs((Math.Abs(xnew[k]) - Math.Abs(xold[k])) / Math.Abs(xnew[k]));
                }
                errormax = Math.Max(xabs[0], xabs[1]);
                errorce = Math.Max(errormat[0], errormat[1]);
                if(errorce < 1e-14 && errormax < 1e-14)
                {
                    break;
                }
                else
                {
                    xold[0] = xnew[0];
                    xold[1] = xnew[1];
                }
            }
            // Built from xold. On a converged break that is the iterate before xnew, since the
            // copy into xold is skipped.
            return new object[]{xold[0] * Rhoc, Tc / xold[1]};
        }
    }
}
