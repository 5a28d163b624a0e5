/*
 * Picks IAPWS-IF97 sub-equations from pressure with either temperature or enthalpy, and keeps the
 * results in shared instance fields. vRegion3BackwardCalc matches a region 3 (p, T) state to one
 * of the volume equations 3a to 3z using fixed pressure bands and boundary-temperature fields, and
 * returns the field v. BoundaryRangeTph computes boundary enthalpies for the pressure, compares
 * the enthalpy with them to choose region 1 to 5 and a temperature routine, and returns
 * temperature, region and density. Both methods overwrite fields such as Ps, Ts, Region and T, so
 * an instance holds the state of its last call. Pressures are in MPa and temperatures in kelvin.
 */
namespace SteamLib
{
    public partial class IAPWSIF97
    {
        #region Region3

        // Calculating Dependant variable v for a given p and a independant variable temperature.
        // define constant Input range from 623.15K to 863.15K
        public double vRegion3BackwardCalc(double pressure, double temperature)
        {
            
           // Every sub-region equation is called with p1 and T1, while most range tests read
           // pressure and temperature directly; both pairs hold the same numbers.
           double p1 = pressure;
           double T1 = temperature;
           // This call comes first, before any comparison reads T3ab, T3cd, T3ef or the other T3
           // boundary fields.
           SubRegionsRegion3(pressure);
            // Outside 623.15 K < T ≤ 863.15 K no branch runs, Region is not touched, and the
            // method returns whatever v held from an earlier call.
            if (temperature > 623.15 && temperature <= 863.15)
            {
                // The boundary pressure at this temperature is kept in the P23 field, and only
                // states with P23 < p ≤ 100 MPa reach the sub-region tests.
                this.P23 = this.P23Eqn(temperature);
                if (pressure > P23 && pressure <= 100.0)
                {
                    // Every test below is a separate if, not an else-if, so a state that satisfies
                    // several blocks gets v from the last one that matches, and the near-critical
                    // and saturation blocks further down can replace a result chosen here. For 40
                    // < p ≤ 100, a temperature at or below T3ab picks 3a and one above it picks
                    // 3b.
                    if (p1 > 40.0 && p1 <= 100.0)
                    {
                        if (temperature <= T3ab)
                        {
                            v = SubRegion3a(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ab)
                        {
                            v = SubRegion3b(p1, T1);
                            Region = 3;
                        }
                    }
                    // Example: p = 30 MPa lands in this band, and T then picks 3c up to T3cd, 3d
                    // up to T3ab, 3e up to T3ef and 3f above that.
                    if (pressure > 25.0 && pressure <= 40.0)
                    {
                        if (temperature <= T3cd)
                        {
                            v = SubRegion3c(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3cd && temperature <= T3ab)
                        {
                            v = SubRegion3d(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ab && temperature <= T3ef)
                        {
                            v = SubRegion3e(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ef)
                        {
                            v = SubRegion3f(p1, T1);
                            Region = 3;
                        }
                    }
                    // Between 23.5 and 25 MPa the band splits into six temperature windows, c, g,
                    // h, i, j and k, whose edges T3cd, T3gh, T3ef, T3ij and T3jk are taken in
                    // rising order.
                    if (pressure > 23.5 && pressure <= 25.0)
                    {
                        if (temperature <= T3cd)
                        {
                            v = SubRegion3c(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3cd && temperature <= T3gh)
                        {
                            v = SubRegion3g(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3gh && temperature <= T3ef)
                        {
                            v = SubRegion3h(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ef && temperature <= T3ij)
                        {
                            v = SubRegion3i(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ij && temperature <= T3jk)
                        {
                            v = SubRegion3j(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3jk)
                        {
                            v = SubRegion3k(p1, T1);
                            Region = 3;
                        }
                    }
                    // These are the same windows as in the band above, except that 3l replaces 3g
                    // between T3cd and T3gh.
                    if (pressure > 23.0 && pressure <= 23.5)
                    {
                        if (temperature <= T3cd)
                        {
                            v = SubRegion3c(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3cd && temperature <= T3gh)
                        {
                            v = SubRegion3l(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3gh && temperature <= T3ef)
                        {
                            v = SubRegion3h(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ef && temperature <= T3ij)
                        {
                            v = SubRegion3i(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ij && temperature <= T3jk)
                        {
                            v = SubRegion3j(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3jk)
                        {
                            v = SubRegion3k(p1, T1);
                            Region = 3;
                        }
                    }
                    // This band has eight windows: the 3h window is split at T3mn into 3m and 3n,
                    // and the 3i window is split at T3op into 3o and 3p.
                    if (pressure > 22.5 && pressure <= 23.0)
                    {
                        if (temperature <= T3cd)
                        {
                            v = SubRegion3c(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3cd && temperature <= T3gh)
                        {
                            v = SubRegion3l(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3gh && temperature <= T3mn)
                        {
                            v = SubRegion3m(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3mn && temperature <= T3ef)
                        {
                            v = SubRegion3n(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ef && temperature <= T3op)
                        {
                            v = SubRegion3o(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3op && temperature <= T3ij)
                        {
                            v = SubRegion3p(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ij && temperature <= T3jk)
                        {
                            v = SubRegion3j(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3jk)
                        {
                            v = SubRegion3k(p1, T1);
                            Region = 3;
                        }
                    }
                    // Here Ps is the saturation pressure at 643.15 K and is read only by the next
                    // two bands; it is reassigned to the 623.15 K value before the lower bands
                    // read it. Ts is the saturation temperature at the given pressure.
                    this.Ps = this.SaturationPressure(643.15);
                    this.Ts = this.SaturationTemperature(pressure);
                    if (pressure > Ps && pressure <= 22.5)
                    {
                        if (temperature <= T3cd)
                        {
                            v = SubRegion3c(p1, T1);
                            Region = 3;
                        }
                        // In this band 3q covers T from T3cd up to T3qu, and 3r covers T above
                        // T3rx up to T3jk.
                        if (temperature > T3cd && T1 <= T3qu)
                        {
                            v = SubRegion3q(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3rx && temperature <= T3jk)
                        {
                            v = SubRegion3r(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3jk)
                        {
                            v = SubRegion3k(p1, T1);
                            Region = 3;
                        }
                    }
                    // Below the 643.15 K saturation pressure, the saturation temperature Ts
                    // separates 3s (at or below Ts) from 3r (at or above it); at T exactly Ts both
                    // tests hold, and 3r, assigned later, is the result.
                    if (pressure > 20.5 && pressure <= Ps)
                    {
                        if (temperature <= T3cd)
                        {
                            v = SubRegion3c(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3cd && temperature <= Ts)
                        {
                            v = SubRegion3s(p1, T1);
                            Region = 3;
                        }
                        if (temperature >= Ts && temperature <= T3jk)
                        {
                            v = SubRegion3r(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3jk)
                        {
                            v = SubRegion3k(p1, T1);
                            Region = 3;
                        }
                    }
                    // Ts is recomputed here for the same pressure, so it holds the same value as
                    // before; at T exactly Ts the later 3t assignment replaces 3s.
                    if (pressure > 19.00881189173929 && pressure <= 20.5)
                    {
                        this.Ts = this.SaturationTemperature(pressure);
                        if (temperature <= T3cd)
                        {
                            v = SubRegion3c(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3cd && temperature <= Ts)
                        {
                            v = SubRegion3s(p1, T1);
                            Region = 3;
                        }
                        if (temperature >= Ts)
                        {
                            v = SubRegion3t(p1, T1);
                            Region = 3;
                        }
                    }
                    // From here on Ps is the saturation pressure at 623.15 K, and that value is
                    // the lower bound read by this band and by the saturation tests at the end of
                    // the method.
                    this.Ps = SaturationPressure(623.15);
                    this.Ts = SaturationTemperature(pressure);
                    if (pressure > Ps && pressure <= 19.00881189173929)
                    {                        
                        // This lowest band has only 3c at or below Ts and 3t at or above it, with
                        // 3t winning when T equals Ts.
                        if (temperature <= Ts)
                        {
                            v = SubRegion3c(p1, T1);
                            Region = 3;
                        }
                        if (temperature >= Ts)
                        {
                            v = SubRegion3t(p1, T1);
                            Region = 3;
                        }
                    }
                    // These near-critical bands run after the general bands up to 22.5 MPa, so
                    // they replace those results wherever their windows match. Between 22.11 and
                    // 22.5 MPa the windows are u (T3qu to T3uv), v (T3uv to T3ef), w (T3ef to
                    // T3wx) and x (T3wx to T3rx).
                    if (pressure > 22.11 && pressure <= 22.5)
                    {
                        if (temperature > T3qu && temperature <= T3uv)
                        {
                            v = SubRegion3u(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ef && temperature <= T3wx)
                        {
                            v = SubRegion3w(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3uv && temperature <= T3ef)
                        {
                            v = SubRegion3v(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3wx && temperature <= T3rx)
                        {
                            v = SubRegion3x(p1, T1);
                            Region = 3;
                        }
                    }
                    // From Pc up to 22.11 MPa the same windows are used, with 3y in place of 3v
                    // and 3z in place of 3w.
                    if (pressure > Pc && pressure <= 22.11)
                    {
                        if (temperature > T3qu && temperature <= T3uv)
                        {
                            v = SubRegion3u(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3ef && temperature <= T3wx)
                        {
                            v = SubRegion3z(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3uv && temperature <= T3ef)
                        {
                            v = SubRegion3y(p1, T1);
                            Region = 3;
                        }
                        if (temperature > T3wx && temperature <= T3rx)
                        {
                            v = SubRegion3x(p1, T1);
                            Region = 3;
                        }
                    }
                    // The last two groups split on the saturation temperature at this pressure
                    // instead of on fixed bands, and they read the Pc field and the 623.15 K
                    // saturation pressure now held in Ps; at T equal to Ts both groups run, and
                    // the group at or above Ts is applied last.
                    this.Ts = SaturationTemperature(pressure);
                    if (temperature <= Ts)
                    {
                        // At or below Ts, above 21.93161551 MPa and up to Pc, 3u covers T3qu to
                        // T3uv and 3y covers anything hotter; at lower pressures 3u covers
                        // everything above T3qu.
                        if (pressure > 21.93161551 && pressure <= Pc)
                        {
                            if (temperature > T3qu && temperature <= T3uv)
                            {
                                v = SubRegion3u(p1, T1);
                                Region = 3;
                            }
                            if (temperature > T3uv)
                            {
                                v = SubRegion3y(p1, T1);
                                Region = 3;
                            }
                        }
                        if (pressure > Ps && pressure <= 21.93161551)
                        {
                            if (temperature > T3qu)
                            {
                                v = SubRegion3u(p1, T1);
                                Region = 3;
                            }
                        }
                    }
                    if (temperature >= Ts)
                    {
                        // At or above Ts, above 21.90096265 MPa and up to Pc, 3z applies up to
                        // T3wx and 3x from there to T3rx; at lower pressures 3x covers everything
                        // up to T3rx.
                        if (pressure > 21.90096265 && pressure <= Pc)
                        {
                            if (temperature <= T3wx)
                            {
                                v = SubRegion3z(p1, T1);
                                Region = 3;
                            }
                            if (temperature > T3wx && temperature <= T3rx)
                            {
                                v = SubRegion3x(p1, T1);
                                Region = 3;
                            }
                        }
                        if (pressure > Ps && pressure <= 21.90096265)
                        {
                            if (temperature <= T3rx)
                            {
                                v = SubRegion3x(p1, T1);
                                Region = 3;
                            }
                        }
                    }
                    
                }
            }
            // v is not a local, so the returned value also stays in that member after the call.
            return v;
        }
        #endregion

        #region enthalpy, pressure curve

        /// <summary>
        /// Function to boundaries on pressure or enthalpy for normal pressure and temperature ranges.
        /// </summary>
        /// <param name="pressure">IAPWS pressure value</param>
        /// <param name="enthalpy">IAPWS enthalpy value</param>
        /// <param name="method">Normal or NewtonMehod iteretion</param>
        /// <returns>Temperature, region, density</returns>
        public object[] BoundaryRangeTph(double pressure, double enthalpy, int method)
        {
            // The inputs are stored in the P and h fields, and h is read again by the region 4
            // test below.
            P = pressure;
            h = enthalpy;
            // A state that matches no branch gives region 0 and T = 0, not an earlier call's.
            Region = 0;
            T = 0;
            // The lowest accepted pressure is the saturation pressure at 273.15 K, which is held
            // in both PsLeft1 and PBottom.
            this.PsLeft1 = this.PBottom = SaturationPressure(273.15); 
            // PsRight1, the saturation pressure at 623.15 K, separates pressures where region 1
            // meets the two-phase dome directly from those where region 1 meets region 3.
            this.PsRight1 = SaturationPressure(623.15);
            this.PTop = 100.00;
            // hLeft and htempLeft1 both hold the region 1 enthalpy at 273.15 K at this pressure,
            // and hRight holds the region 2 enthalpy at 1073.15 K; only enthalpies between them
            // are tested for regions 1 to 4.
            this.hLeft = EnthalpyRegion1Calc(pressure, 273.15);            
            this.hRight = EnthalpyRegion2Calc(pressure, 1073.15);
            this.htempLeft1 = EnthalpyRegion1Calc(pressure, 273.15);
            // htempRight1 is the region 1 enthalpy at 623.15 K, which is the upper edge of region
            // 1 above PsRight1 and the lower edge of region 3.
            this.htempRight1 = EnthalpyRegion1Calc(pressure, 623.15);
            this.Ts = SaturationTemperature(pressure);
            // hReg1to4 is the region 1 enthalpy at the saturation temperature for this pressure,
            // which is the liquid edge of the dome below PsRight1.
            this.hReg1to4 = EnthalpyRegion1Calc(pressure, Ts);
            //8.             
            if (pressure >= 16.5291643)
            {
                // T23 is assigned only for pressures at or above this limit. Below it, htempRight3
                // is computed at the saturation temperature.
                this.T23 = T23Eqn(P);
            }
            else { this.T23 = this.Ts; }
            //10.
            this.Ts2a = SaturationTemperature(4.00);
            this.h2aLeft2 = EnthalpyRegion2Calc(4.00, Ts2a);
            // hRight3to4 and h2aLeft share one value, the region 2 enthalpy at saturation, which
            // is the vapour edge of the dome.
            this.hRight3to4 = this.h2aLeft = EnthalpyRegion2Calc(pressure, SaturationTemperature(pressure));
            // h2aRight repeats the 1073.15 K enthalpy held in hRight. htempRight3, set next, is
            // the region 2 enthalpy at T23, which equals the saturation temperature below
            // 16.5291643 MPa; it is the upper edge of region 3 and, above 4 MPa, the lower edge of
            // region 2.
            this.h2aRight = EnthalpyRegion2Calc(pressure, 1073.15);
            //12.
            this.htempRight3 = EnthalpyRegion2Calc(pressure, T23);
            //13.
            this.hLeft3to4 = EnthalpyRegion1Calc(PsRight1, 623.15);
            //15.
            this.h2bc = this.Boundaryh2bc(pressure);            
            // h2bc, computed just before, splits region 2 into 2b and 2c from 6.546699678 MPa up.
            P = pressure;
            // Only pressure is range-checked here; a pressure outside the range goes to the else
            // branch and skips every region test.
            if (pressure >= this.PBottom && pressure <= this.PTop)
            {
                //16
                if (enthalpy >= hLeft && enthalpy <= hRight)
                {
                    // Region 1 above PsRight1 runs from the 273.15 K enthalpy to the 623.15 K
                    // enthalpy. Method 0 uses the backward equation alone and method 1 refines its
                    // result with the Newton routine; any other method value sets Region but
                    // leaves T at 0, and the same holds in the region 2 and 3 branches.
                    if (pressure >= PsRight1 && pressure <= 100.00)
                    {
                        if (enthalpy >= this.htempLeft1 && enthalpy <= this.htempRight1)
                        {
                            Region = 1;
                            if (method == 0)
                            {
                                T = Region1BackCalcTph(pressure, enthalpy);
                            }
                            if (method == 1)
                            {
                                // The backward temperature is the Newton starting value, and the
                                // Newton result replaces it.
                                T = Region1BackCalcTph(pressure, enthalpy);
                                T = Region1NewtonMethodTPh(pressure, T, enthalpy);
                            }
                        }
                    }
                    if (pressure >= this.PsLeft1 && pressure <= this.PsRight1)
                    {
                        // Below PsRight1, region 1 runs up to, but not including, the
                        // saturated-liquid enthalpy hReg1to4, so a state exactly at that value
                        // goes to region 4.
                        if (enthalpy < hReg1to4 && enthalpy >= hLeft)
                        {
                            Region = 1;
                            if (method == 0)
                            {
                                T = Region1BackCalcTph(pressure, enthalpy);
                            }
                            if (method == 1)
                            {
                                T = Region1BackCalcTph(pressure, enthalpy);
                                T = Region1NewtonMethodTPh(pressure, T, enthalpy);
                            }
                        }
                        // Inside the dome T is the saturation temperature and the region is 4.
                        if (h >= hReg1to4 && h <= hRight3to4)
                        {
                            Region = 4;
                            this.T = this.SaturationTemperature(pressure);
                        }
                        
                    }
                    if (pressure >= this.PsRight1 && pressure <= 100.00)
                    {
                        // Region 3 lies between the region 1 enthalpy at 623.15 K and the region 2
                        // enthalpy at T23, and h3ab splits it between the 3a and 3b backward
                        // equations.
                        if (enthalpy > this.htempRight1 && enthalpy <= this.htempRight3)
                        {
                            this.h3ab = this.Boundaryh3ab(pressure);                            
                            // Ps is set here from the enthalpy, while the two-phase test further
                            // down compares the pressure with the Ps3h field.
                            this.Ps = this.BoundaryPs3h(enthalpy);
                            
                            // With method 1, the backward temperature and the result of the vPh
                            // routine, stored in Rho, seed the Newton routine; its result array is
                            // read as density at index 0 and temperature at index 1, and each
                            // element must be a boxed double or the cast throws.
                            object[] d = new object[4];
                            // From Pc to 100 MPa, every enthalpy in this window is region 3, with
                            // h3ab as the split point.
                            if (pressure >= this.Pc && pressure <= 100.00)
                            {
                                if (enthalpy >= this.htempRight1 && enthalpy <= this.h3ab)
                                {
                                    Region = 3;
                                    if (method == 0)
                                    {
                                        T = Region3aBackCalcTph(pressure, enthalpy);
                                    }
                                    if (method == 1)
                                    {
                                        T = Region3aBackCalcTph(pressure, enthalpy);
                                        Rho = Region3aBackCalcvPh(pressure, enthalpy);
                                        d =Region3NewtonMethodTPh(pressure, T, Rho, enthalpy);
                                        this.Rho = (double)d[0];
                                        this.T = (double)d[1];
                                    }
                                }
                                if (enthalpy > this.h3ab && enthalpy <= this.htempRight3)
                                {
                                    Region = 3;
                                    if (method == 0)
                                    {
                                        T = Region3bBackCalcTph(pressure, enthalpy);
                                    }
                                    if (method == 1)
                                    {
                                        T = Region3bBackCalcTph(pressure, enthalpy);
                                        Rho = Region3bBackCalcvPh(pressure, enthalpy);
                                        d = Region3NewtonMethodTPh(pressure, T, Rho, enthalpy);
                                        this.Rho = (double)d[0];
                                        this.T = (double)d[1];
                                    }
                                }
                            }
                            // Between the 623.15 K saturation pressure and Pc, the backward
                            // equations apply only at or above Ps3h. Below it the state is two-phase
                            // (region 4).
                            if (pressure < this.Pc && pressure >= this.PsRight1)
                            {                                
                                if (pressure >= this.Ps3h)
                                {
                                    if (enthalpy > this.htempRight1 && enthalpy <= this.h3ab)
                                    {
                                        Region = 3;
                                        if (method == 0)
                                        {
                                            T = Region3aBackCalcTph(pressure, enthalpy);
                                        }
                                        if (method == 1)
                                        {
                                            T = Region3aBackCalcTph(pressure, enthalpy);
                                            Rho = Region3aBackCalcvPh(pressure, enthalpy);
                                            d = Region3NewtonMethodTPh(pressure, T, Rho, enthalpy);
                                            this.Rho = (double)d[0];
                                            this.T = (double)d[1];
                                        }
                                    }
                                    if (enthalpy > this.h3ab && enthalpy <= this.htempRight3)
                                    {
                                        Region = 3;
                                        if (method == 0)
                                        {
                                            T = Region3bBackCalcTph(pressure, enthalpy);
                                        }
                                        if (method == 1)
                                        {
                                            T = Region3bBackCalcTph(pressure, enthalpy);
                                            Rho = Region3bBackCalcvPh(pressure, enthalpy);
                                            d = Region3NewtonMethodTPh(pressure, T, Rho, enthalpy);
                                            this.Rho = (double)d[0];
                                            this.T = (double)d[1];
                                        }
                                    }
                                    
                                }
                                // In this case T is the saturation temperature, whatever the
                                // method value is.
                                if (pressure < this.Ps3h)
                                {
                                    Region = 4;
                                    this.T = this.SaturationTemperature(pressure);
                                }
                            }
                        }
                    }
                    // Region 2a covers pressures up to 4 MPa, with enthalpies strictly above the
                    // saturated-vapour value h2aLeft up to the 1073.15 K value; a state exactly at
                    // h2aLeft stays in region 4.
                    if (pressure >= this.PBottom && pressure <= 4.00)
                    {
                        if (enthalpy > this.h2aLeft && enthalpy <= this.h2aRight)
                        {
                            Region = 2;
                            if (method == 0)
                            {
                                T = Region2aBackCalcTph(pressure, enthalpy);
                            }
                            if (method == 1)
                            {
                                T = Region2aBackCalcTph(pressure, enthalpy);
                                T = Region2NewtonMethodTPh(pressure, T, enthalpy);
                            }
                        }
                    }
                    // Where T23 is set to Ts, htempRight3 equals the saturated-vapour enthalpy, so
                    // a state exactly at it first gets region 4 and is then reassigned to region 2
                    // because this test runs later. Example: at 5 MPa the pressure < 6.546699678
                    // test holds, so every enthalpy from htempRight3 up to hRight is 2b and h2bc
                    // is not consulted.
                    if (pressure > 4.00 && pressure <= 100.00)
                    {
                        // 2b is all of region 2 (htempRight3 up) below 6.546699678 MPa, and the part
                        // above h2bc from there up.
                        if (enthalpy >= this.htempRight3 && (pressure < 6.546699678 || enthalpy > this.h2bc))
                        {
                            Region = 2;
                            if (method == 0)
                            {
                                T = Region2bBackCalcTph(pressure, enthalpy);
                            }
                            if (method == 1)
                            {
                                T = Region2bBackCalcTph(pressure, enthalpy);
                                T = Region2NewtonMethodTPh(pressure, T, enthalpy);
                            }
                        }
                    }
                    // From 6.546699678 MPa, enthalpies up to and including h2bc go to 2c and only
                    // those above it go to 2b, so the 2b and 2c blocks never both match.
                    if (pressure >= 6.546699678 && pressure <= 100.00)
                    {
                        if (enthalpy >= htempRight3 && enthalpy <= h2bc)
                        {
                            Region = 2;
                            if (method == 0)
                            {
                                T = Region2cBackCalcTph(pressure, enthalpy);
                            }
                            if (method == 1)
                            {
                                T = Region2cBackCalcTph(pressure, enthalpy);
                                T = Region2NewtonMethodTPh(pressure, T, enthalpy);
                            }
                        }
                    }
                }
                // Region 5 sits inside the pressure check but outside the hLeft to hRight check:
                // up to 50 MPa, it takes enthalpies above hRight up to the region 5 enthalpy at
                // 2273.15 K. Its temperature always comes from the Newton routine started at 1900
                // K, whatever the method value is.
                if (pressure >= this.PBottom && pressure <= 50.00)
                {
                    if (enthalpy > this.hRight && enthalpy <= this.EnthalpyRegion5Calc(pressure, 2273.15))
                    {
                        Region = 5;
                        T = Region5NewtonMethodTPh(pressure, 1900.00, enthalpy);
                    }
                }
            }
            else
            {
                // For out-of-range pressure, only OutOfRange is set; T and Region stay 0, and Rho
                // is returned with its previous value.
                OutOfRange = 1;
            }

             // The result holds temperature at index 0, region at 1 and Rho at 2, all boxed. Rho
             // changes only on the method 1 region 3 paths, so every other result carries the
             // density left by an earlier call.
             object[] d2 = new object[3];
            d2[0] = T;
            d2[1] = Region;
            d2[2] = Rho;
            return d2;
        }
        #endregion

    }
}
