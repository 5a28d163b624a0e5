/*
 * Computes water and steam properties for regions 1, 2 and 3 of the IAPWS-IF97 formulation. It
 * also provides a range check, a metastable-vapor test and secant searches that recover pressure
 * or temperature from a given specific volume in region 1. Region1Calc and Region2Calc take
 * pressure and temperature, while Region3Calc reads the Rho and T fields; each fills the class's
 * shared property fields by calling the per-property methods in turn. Many of those methods also
 * write shared fields (P, T, v, Cp, alphav, Tow and others) as a side effect, and some read a
 * field another method set, so the order of calls matters. The dimensionless gamma and phi
 * derivatives come from the fnRegion helpers.
 */
using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        #region "Methods"
        // Check if in in Valid Range
        public bool IsRangeValid(double pressure, double temperature)
        {
            // Two bands are accepted. The first is pressure from Psat up to 100 with temperature
            // 273.15 to 1073.15 K. The second is pressure from Psat up to 50 with temperature
            // above 1073.15 up to 2273.15 K. For example, P = 10, T = 1200 fails the first test
            // but passes the second, so the result is true; P = 60, T = 1200 passes neither and
            // stays false.
            bool inRange;
            inRange = false;
            // Psat is the saturation pressure at 273.15 K, the lower pressure bound for both
            // bands.
            var Psat = SaturationPressure(273.15);
            if (pressure >= Psat & pressure <= 100)
            {
                if (temperature >= 273.15 & temperature <= 1073.15)
                {
                    inRange = true;
                }
            }

            if (pressure >= Psat & pressure <= 50)
            {
                if (temperature > 1073.15 & temperature <= 2273.15)
                {
                    inRange = true;
                }
            }

            return inRange;
        }
        #endregion
        #region "Forward Calculations"
        /// <summary>
        /// Reduced pressure for region 1, pressure over Eqn7P_; the temperature argument is not
        /// read.
        /// </summary>
        private double PiReg1Calc(double pressure, double temperature)
        {
            return pressure / Eqn7P_;
        }
        // Region 1 calculations
        public void Region1Calc(double pressure, double temperature)
        {
            // Stores the inputs in P and T, then fills every property field for a region 1 point.
            // Order matters: Rho needs v from the line before, and IsoJouleThomCoeffRegion1Calc
            // reads the JouleThomCoeff field set just before it. Several helpers also rewrite h,
            // s, u, Cp, v and alphav, but always with this same P and T, so the stored values stay
            // consistent.
            P = pressure;
            T = temperature;

            h = EnthalpyRegion1Calc(P, T);
            v = vRegion1Calc(P, T);
            Rho = 1 / v;
            Cp = CpRegion1Calc(P, T);
            u = uRegion1Calc(P, T);
            s = sRegion1Calc(P, T);
            Cv = CvRegion1Calc(P, T);
            w = wRegion1Calc(P, T);
            alphav = alphavRegion1Calc(P, T);
            kT = kTRegion1Calc(P, T);
            Z = CompressibilityCalc(P, v, T);
            GibbsFree = GibbsFreeRegion1Calc(P, T);
            HelmFree = HelmEnergyRegion1Calc(P, T);
            JouleThomCoeff = JouleThomCoeffRegion1Calc(P, T);
            IsoJouleThomCoeff = IsoJouleThomCoeffRegion1Calc(P, T);
            IsenExp = IsentropicExpRegion1Calc(v, P, T);
            deltaT = IsoThrottCoeffRegion1Calc(P, T);
            Pr = PrandtlNoRegion1Calc(1 / v, P, T);
            ThermDiff = ThermDiffRegion1Calc(Rho, P, T);
            Eta = DynamicViscosityCalc(1 / v, T);
            KinVis = KinVisRegion1Calc(Rho, T);
            Fugacity = FugacityRegion1Calc(P, T);
            // The phase label is fixed here, not derived from the inputs.
            Phase = "Sub-Cooled Liquid";
            alphap = alphapRegion1Calc(P, T);
            dvdT_P = dvdT_PRegion1Calc(P, T);
            dvdP_T = dvdP_TRegion1Calc(P, T);
            dPdT_v = dPdT_vRegion1Calc(P, T);
            dPdv_T = dPdv_TRegion1Calc(P, T);
            betap = betapRegion1Calc(P, T);
        }

        // Calculates Enthalpy in Region 1
        public double EnthalpyRegion1Calc(double pressure, double temperature)
        {
            double Enthalpy;
            double GammaTow;
            double Tow;

            Enthalpy = 0;
            // Tow is Eqn7T_/T, so h = Tow·GammaTow·R·T reduces to GammaTow·Eqn7T_·R, and
            // temperature enters only through GammaTow.
            Tow = Eqn7T_ / temperature;
            GammaTow = fnRegion1GammaTow(pressure, temperature);
            Enthalpy = GammaTow * Tow * R * temperature;
            return Enthalpy;
        }

        // Calculates specific volume in Region 1
        public double vRegion1Calc(double pressure, double temperature)
        {
            double vol;
            double Pi;
            double GammaPi;

            vol = 0;
            // Since Pi = P/Eqn7P_, pressure cancels except inside GammaPi: v =
            // GammaPi·R·1000·T/(Eqn7P_·1E+6). Pressure is in MPa, so 1E+6 turns it into pascals,
            // and 1000 scales R to match.
            Pi = pressure / Eqn7P_;
            GammaPi = fnRegion1GammaPi(pressure, temperature);
            vol = GammaPi * Pi * R * 1000 * temperature / (pressure * 1E+6);
            return vol;
        }

        // Calculate Specific heat at constant pressure in Region 1
        public double CpRegion1Calc(double pressure, double temperature)
        {
            double Cp;
            double GammaTowTow;
            double Tow;

            Cp = 0;
            // cp = -Tow²·GammaTowTow·R; a positive cp needs a negative GammaTowTow.
            Tow = Eqn7T_ / temperature;
            GammaTowTow = fnRegion1GammaTowTow(pressure, temperature);
            Cp = Tow * Tow * GammaTowTow * R * -1;
            return Cp;
        }

        // Calculate specific heat at constant volume in Region 1
        public double CvRegion1Calc(double pressure, double temperature)
        {
            double Cv;
            double GammaPi;
            double GammaTowTow;
            double Tow;
            double GammaPiTow;
            double GammaPiPi;

            Cv = 0;
            Tow = Eqn7T_ / temperature;
            GammaPi = fnRegion1GammaPi(pressure, temperature);
            GammaTowTow = fnRegion1GammaTowTow(pressure, temperature);
            GammaPiTow = fnRegion1GammaPiTow(pressure, temperature);
            GammaPiPi = fnRegion1GammaPiPi(pressure, temperature);
            // cv = (-Tow²·GammaTowTow + (GammaPi - Tow·GammaPiTow)²/GammaPiPi)·R, which is cp/R
            // plus a correction. A GammaPiPi of zero would divide by zero.
            Cv = ((Tow * Tow * GammaTowTow * -1) + (Math.Pow(GammaPi - Tow * GammaPiTow, 2) / GammaPiPi)) * R;
            return Cv;
        }

        //  Calculate Sonic Velocity in Region 1
        public double wRegion1Calc(double pressure, double temperature)
        {
            double w;
            double Tow;
            double GammaPi;
            double GammaPiTow;
            double GammaTowTow;
            double GammaPiPi;

            w = 0;
            Tow = Eqn7T_ / temperature;
            GammaPi = fnRegion1GammaPi(pressure, temperature);
            GammaPiTow = fnRegion1GammaPiTow(pressure, temperature);
            GammaTowTow = fnRegion1GammaTowTow(pressure, temperature);
            GammaPiPi = fnRegion1GammaPiPi(pressure, temperature);
            // w² = GammaPi²/((GammaPi - Tow·GammaPiTow)²/(Tow²·GammaTowTow) - GammaPiPi)·R·T. The
            // factor 1000 scales R as in vRegion1Calc, and a negative radicand makes Math.Sqrt
            // return NaN.
            w = Math.Sqrt((GammaPi * GammaPi / (Math.Pow(GammaPi - Tow * GammaPiTow, 2) / (Tow * Tow * GammaTowTow) - GammaPiPi)) * R * temperature * 1000);
            return w;
        }

        // Calculate Expansvity in Region 1
        public double alphavRegion1Calc(double pressure, double temperature)
        {
            double Tow;
            double GammaPi;
            double GammaPiTow;
            double result;

            Tow = Eqn7T_ / temperature;
            GammaPi = fnRegion1GammaPi(pressure, temperature);
            GammaPiTow = fnRegion1GammaPiTow(pressure, temperature);
            // alpha_v = (1 - Tow·GammaPiTow/GammaPi)/T in reciprocal kelvin; a kelvin step equals
            // a Celsius step, hence the trailing note.
            result = (1 - Tow * GammaPiTow / GammaPi) / temperature; //per celsius
            return result;
        }

        // Calculate isobaric compressibility
        public double alphapRegion1Calc(double pressure, double temperature)
        {
            double result;
            double alphav;
            double kT;
            // Calculate Expansvity in Region 1
            alphav = alphavRegion1Calc(pressure, temperature);
            // Calculate Isothermal compressibility
            kT = kTRegion1Calc(pressure, temperature);
            // Because dPdT_vRegion1Calc shows alpha_v/kT is (dP/dT)_v, this ratio is (dP/dT)_v
            // divided by P.
            result = alphav / (kT * pressure); //per celsius
            return result;
        }

        // Calculate volume expansivity
        public double betapRegion1Calc(double pressure, double temperature)
        {
            double result;
            double v;
            double kT;

            v = vRegion1Calc(pressure, temperature);
            kT = kTRegion1Calc(pressure, temperature);
            // Since dPdv_TRegion1Calc gives (dP/dv)_T = -1/(v·kT), this equals -(dP/dv)_T/P.
            result = 1 / (pressure * v * kT); //per celsius
            return result;
        }

        // Calculate Isothermal Compressibility in Region 1
        public double kTRegion1Calc(double pressure, double temperature)
        {
            double Pi;
            double GammaPi;
            double GammaPiPi;
            double result;

            // kT = -(Pi·GammaPiPi/GammaPi)/P. Pi/P is just 1/Eqn7P_, so pressure enters only
            // through the gamma derivatives, and the result is per MPa.
            Pi = pressure / Eqn7P_;
            GammaPi = fnRegion1GammaPi(pressure, temperature);
            GammaPiPi = fnRegion1GammaPiPi(pressure, temperature);
            result = (Pi * GammaPiPi) / GammaPi / -pressure;
            return result;
        }

        // Calculate Gibbs Free Energy in Region 1
        public double GibbsFreeRegion1Calc(double pressure, double temperature)
        {
            // Writes the P, T, h and s fields as well as GibbsFree, so calling it for a point
            // other than the current one replaces the stored state; g = h - T·s.
            P = pressure;
            T = temperature;

            h = EnthalpyRegion1Calc(P, T);
            s = sRegion1Calc(P, T);
            GibbsFree = h - (T * s);
            return GibbsFree;
        }

        //Calculates Entropy in Region 1
        public double sRegion1Calc(double pressure, double temperature)
        {
            double Entropy;
            double GammaTow;
            double Gamma;
            double Tow;

            Entropy = 0;
            // s = (Tow·GammaTow - Gamma)·R, where Gamma is the dimensionless Gibbs function
            // itself.
            Tow = Eqn7T_ / temperature;
            GammaTow = fnRegion1GammaTow(pressure, temperature);
            Gamma = fnRegion1Gamma(pressure, temperature);
            Entropy = ((Tow * GammaTow) - Gamma) * R;
            return Entropy;
        }

        // Calculate internal energy in Region 1
        public double uRegion1Calc(double pressure, double temperature)
        {
            double u;
            double Pi;
            double Tow;
            double GammaTow, GammaPi;

            u = 0;
            // u = (Tow·GammaTow - Pi·GammaPi)·R·T, which is the enthalpy term minus the P·v term
            // expressed through Pi·GammaPi.
            Pi = pressure / Eqn7P_;
            Tow = Eqn7T_ / temperature;
            GammaPi = fnRegion1GammaPi(pressure, temperature);
            GammaTow = fnRegion1GammaTow(pressure, temperature);
            u = ((Tow * GammaTow) - (Pi * GammaPi)) * R * temperature;
            return u;
        }

        // Calculate Helm Free energy in region 1
            public double HelmEnergyRegion1Calc(double pressure, double temperature)
        {
            // Stores s and u in the shared fields as a side effect before forming u - T·s.
            s = sRegion1Calc(pressure, temperature);
            u = uRegion1Calc(pressure, temperature);
            HelmFree = u - (temperature * s);
            return HelmFree;
        }

        // Calculate Joule Thompson Coeff
        public double JouleThomCoeffRegion1Calc(double pressure, double temperature)
        {
            Cp = 0.0;
            JouleThomCoeff = 0.0;
            // Works through the shared fields Tow, GammaTowTow, Cp, v and alphav.
            Tow = Eqn7T_ / temperature;
            GammaTowTow = fnRegion1GammaTowTow(pressure, temperature);
            // Same formula as CpRegion1Calc, computed inline into the Cp field.
            Cp = (Tow * Tow) * GammaTowTow * R * -1;
            v = vRegion1Calc(pressure, temperature); // Convert to kJ/Mpa
            alphav = alphavRegion1Calc(pressure, temperature);
            // mu = -v·(1 - T·alpha_v)/cp. With v in m³/kg and cp in kJ, v/cp is per kPa, so the
            // factor 1000 turns it into kelvin per MPa.
            JouleThomCoeff = (v * (1 - temperature * alphav)) * -1 * 1000 / Cp; //'per celsius
            return JouleThomCoeff;
        }

        // Calculate Isenthatlp Joule Thompson Coeff
        public double IsoJouleThomCoeffRegion1Calc(double pressure, double temperature)
        {
            // Reads the JouleThomCoeff field instead of computing it, so JouleThomCoeffRegion1Calc
            // must run first for the same point, as Region1Calc does; the result is -mu·cp. It
            // also rewrites Cp, Tow and GammaTowTow.
            Cp = 0.0;
            IsoJouleThomCoeff = 0.0;
            Tow = Eqn7T_ / temperature;
            GammaTowTow = fnRegion1GammaTowTow(pressure, temperature);
            Cp = (Tow * Tow) * GammaTowTow * R * -1;
            IsoJouleThomCoeff = JouleThomCoeff * Cp * -1; //Celsius per pressure(MPa)
            return IsoJouleThomCoeff;
        }

        // Calculate Isentropic Exponent
        public double IsentropicExpRegion1Calc(double volume, double pressure, double temperature)
        {
            double IsentropicExp;
            double PropSoundVel;

            // Calculate the Propagation of Sound in Region 1
            PropSoundVel = wRegion1Calc(pressure, temperature);
            // kappa = w²/(P·v) with P turned into pascals. Example: w = 1500, P = 10, v = 0.001
            // gives 2250000/10000 = 225. The volume comes from the argument, not from P and T.
            IsentropicExp = (PropSoundVel * PropSoundVel) / (pressure * volume * 1000000);
            return IsentropicExp;
        }

        // Calculate Isothermal throttling coeff
        public double IsoThrottCoeffRegion1Calc(double pressure, double temperature)
        {
            // Writes the alphav, Cp, v and deltaT fields. The result is the Joule-Thomson
            // numerator v·(1 - T·alpha_v), without its sign change and 1000/cp scaling.
            alphav = alphavRegion1Calc(pressure, temperature); // 1/C
            Cp = CpRegion1Calc(pressure, temperature);// kJ/kg.C

            // Calculate specific volume
            v = vRegion1Calc(pressure, temperature);
            // In SI this is K/MPa
            deltaT = v * (1 - temperature * alphav);
            return deltaT;
        }

        // Calculate Prandtl No in Region 1
        public double PrandtlNoRegion1Calc(double density, double pressure, double temperature)
        {
            // Writes the Eta, Lamda, Cp and Pr fields; Math.Pow(Lamda, -1) is 1/Lamda.
            Eta = DynamicViscosityCalc(density, temperature);
            Lamda = ThermalConductivityCalc(density, pressure, temperature);
            Cp = CpRegion1Calc(pressure, temperature);
            // The 0.001 balances Cp in kJ with viscosity in Pa s.
            Pr = Eta * Cp * Math.Pow(Lamda, -1) * 0.001;
            return Pr;
        }

        // Calculate Thermal Diffusivity
        public double ThermDiffRegion1Calc(double density, double pressure, double temperature)
        {
            Lamda = ThermalConductivityCalc(density, pressure, temperature);
            Cp = CpRegion1Calc(pressure, temperature);
            // Calculate specific volume
            v = vRegion1Calc(pressure, temperature);
            // The density argument goes only to ThermalConductivityCalc; the denominator uses 1/v
            // recomputed from pressure and temperature. The result is lambda/(rho·cp·1000), then
            // scaled by 1E+6.
            ThermDiff = Lamda / ((1 / v) * Cp * 1000) * 1E+6;
            return ThermDiff;
        }

        // Calculate Kinematic Viscosity
        public double KinVisRegion1Calc(double density, double temperature)
        {
            // Writes the Eta and KinVis fields; a zero density makes the division give infinity or
            // NaN.
            Eta = DynamicViscosityCalc(density, temperature);
            // In Pa.S
            KinVis = Eta / density;
            return KinVis;
        }

        // Calculate isobaric volume expansion
        public double dvdT_PRegion1Calc(double pressure, double temperature)
        {
            // alphav
            dvdT_P = 0;
            // Since alpha_v = (1/v)(dv/dT)_P, (dv/dT)_P = v·alpha_v. This also rewrites the v and
            // alphav fields.
            v = vRegion1Calc(pressure, temperature);
            alphav = alphavRegion1Calc(pressure, temperature);
            dvdT_P = v * alphav;
            return dvdT_P;
        }

        // Calculation of isothermal compressibility
        public double dvdP_TRegion1Calc(double pressure, double temperature)
        {
            // kT
            dvdP_T = 0;
            // Since kT = -(1/v)(dv/dP)_T, (dv/dP)_T = -v·kT. This also rewrites the v and kT
            // fields.
            v = vRegion1Calc(pressure, temperature);
            kT = kTRegion1Calc(pressure, temperature);
            dvdP_T = -1 * v * kT;
            return dvdP_T;
        }

        // Calculate pressure thermal coeff ratio
        public double dPdT_vRegion1Calc(double pressure, double temperature)
        {
            // alphav/kT
            dPdT_v = 0;
            // By the cyclic relation, (dP/dT)_v = -(dv/dT)_P/(dv/dP)_T = (v·alpha_v)/(v·kT) =
            // alpha_v/kT.
            alphav = alphavRegion1Calc(pressure, temperature);
            kT = kTRegion1Calc(pressure, temperature);
            dPdT_v = alphav / kT;
            return dPdT_v;
        }

        // Calculate Isochor vs isotherm
        public double dPdv_TRegion1Calc(double pressure, double temperature)
        {
            // 1/(v*kT)
            dPdv_T = 0;
            // The reciprocal of dvdP_TRegion1Calc; a zero v or kT gives an infinite result.
            v = vRegion1Calc(pressure, temperature);
            kT = kTRegion1Calc(pressure, temperature);
            dPdv_T = -1 / (v * kT);
            return dPdv_T;
        }

        // Calculate Fugacity
        public double FugacityRegion1Calc(double pressure, double temperature)
        {
            // GibbsFreeRegion1Calc also resets the P, T, h and s fields to this point.
            GibbsFree = GibbsFreeRegion1Calc(pressure, temperature);
            // Referred to the ideal gas of region 2 (GibbsIdealRegion2Calc is dimensionless).
            Fugacity = pressure * Math.Exp(GibbsFree / (R * temperature) - GibbsIdealRegion2Calc(pressure, temperature));
            return Fugacity;
        }
        #endregion
        #region "Reverse Calculations"
        // Calculate reverse calcs of pressure
        public double IterationPvTRegion1(double volume, double T)
        {
            // Ps, the saturation pressure at T, is the lower bound SecantMethodRegion1 enforces.
            // Attempt i seeds the secant with Ps + i and Ps + i + 1, so up to 100 starting pairs
            // step upward by 1. The vol and temp fields are what f reads. Outside 273.15 to 623.15
            // K no search runs, and the Piterate field is returned as it stands.
            Ps = SaturationPressure(T);
            if (T >= 273.15 & T <= 623.15)
            {
                for (int i = 0; i <= 99; i++)
                {
                    vol = volume;
                    temp = T;
                    Parray[0] = Ps + i;
                    Parray[1] = Parray[0] + 1;
                    PvTarray[0] = f(Parray[0], temp);
                    PvTarray[1] = f(Parray[1], temp);
                    Console.WriteLine( i);

                    Piterate = SecantMethodRegion1();

                    // If no attempt reaches Ps, the last secant result (0 when that attempt left
                    // the range) is returned.
                    if (Math.Round(Piterate, 3) >= Ps)
                    {
                        break;
                    }
                }
            }
            return Piterate;
        }

        // Function f(x) in Region 1 - P Reverse
        private double f(double x, double y)
        {
            // Residual whose zero is the pressure at which the region 1 volume equals vol; from
            // vRegion1Calc, GammaPi·Pi = v·P·1000/(R·T). The second argument is not read, because
            // temperature comes from the temp field. It writes the P, GammaPi, Pi and fx fields.
            P = x;
            GammaPi = fnRegion1GammaPi(P, temp);
            Pi = P / Eqn7P_;
            fx = GammaPi * Pi - vol * 1000 * P / (R * temp);
            return fx;
        }
        // Function f(x) in Region 2 - P Reverse
        private double f2(double x, double y)
        {

            // Region 2 form of f. It adds the ideal part GammaPi0 = 1/Pi to the residual part,
            // reduces pressure with Eqn17P_, and overwrites both the P and T fields.
            P = x;
            T = y;
            Pi = P / Eqn17P_;
            GammaPi0 = 1 / Pi;
            GammaPir = fnRegion2GammaPir(P, T);
            fx = Pi * (GammaPi0 + GammaPir) - vol * P * 1000 / (R * T);
            return fx;
        }
        // Calculation of temperature given P and v reverse
        public double IterationTvPRegion1(double volume, double pressure)
        {
            // Searches for the temperature whose region 1 volume at the given pressure equals
            // volume, keeping the answer in the Piterate field. Attempt i seeds 273.15 + i and
            // 274.15 + i, with i up to 999, and runs up to 98 secant steps. Leaving 273.15 to
            // 623.15 K ends only that attempt. Tarray and TvParray need at least 100 slots.
            Piterate = 0;
            for (int i = 0; i <= 999; i++)
            {
                vol = volume;
                Tarray[0] = 273.15 + i;
                Tarray[1] = Tarray[0] + 1;
                TvParray[0] = fvP(Tarray[0], pressure);
                TvParray[1] = fvP(Tarray[1], pressure);
                Console.WriteLine(i);

                // do the secant method
                for (int j = 2; j <= 99; j++)
                {
                    // Secant step T_j = T_(j-1) - (T_(j-1) - T_(j-2))·F_(j-1)/(F_(j-1) - F_(j-2)).
                    // Example: F = 0.2 at 300 and F = -0.3 at 301 give 301 - 1·(-0.3)/(-0.5) =
                    // 300.6.
                    Tarray[j] = Tarray[j - 1] - (Tarray[j - 1] - Tarray[j - 2]) * TvParray[j - 1] / (TvParray[j - 1] - TvParray[j - 2]);
                    TvParray[j] = fvP(Tarray[j], pressure);
                    if (Math.Round(Tarray[j], 2) < 273.15 || Math.Round(Tarray[j], 2) > 623.15)
                    {
                        break;
                    }

                    // Convergence means an exact zero residual or two equal residuals in a row. If
                    // neither happens within 98 steps, Piterate keeps the value of an earlier
                    // attempt of this call, or 0.
                    if (TvParray[j] == 0 || TvParray[j - 1] == TvParray[j])
                    {
                        Piterate = Tarray[j];
                        Console.WriteLine("P = " + Math.Round(Tarray[j], 3) + "-----" + TvParray[j]);
                        break;
                    }
                    else
                    {
                        Console.WriteLine("P = " + Math.Round(Tarray[j], 4) + "-----" + TvParray[j]);
                    }
                }
                // Piterate is reset to 0 above, so only a temperature found by this call ends the
                // loop.
                if (Math.Round(Piterate, 2) >= 273.15)
                {
                    break;
                }
            }
            return Piterate;
        }

        // Function f(x) in Region 1 - v at given Temb.
        private double fvP(double x, double y)
        {
            // Same residual as f, but temperature is the unknown: x is temperature and y is
            // pressure, and both go into the T and P fields.
            P = y;
            T = x;
            GammaPi = fnRegion1GammaPi(P, T);
            Pi = P / Eqn7P_;
            fx = GammaPi * Pi - vol * 1000 * P / (R * T);
            return fx;
        }

        // SecantMethod start
        public double SecantMethodRegion1()
        {
            // Continues the secant sequence the caller seeded in Parray[0..1] and PvTarray[0..1],
            // using the temp, vol and Ps fields. Converged is reset to 0, so 0 also comes back
            // when 98 steps pass with neither a zero nor a repeated residual; ConvergedPoint then
            // keeps its previous value.
            Converged = 0;
            for (int i = 2; i <= 99; i++)
            {
                // Each step stores its residual for the next step and for the convergence test, so
                // both arrays need at least 100 entries.
                Parray[i] = Parray[i - 1] - (Parray[i - 1] - Parray[i - 2]) * PvTarray[i - 1] / (PvTarray[i - 1] - PvTarray[i - 2]);
                PvTarray[i] = f(Parray[i], temp);
                // Leaving the range from Ps to 100 MPa marks the attempt as not converged; the
                // method then returns 0, which the caller takes as no root.
                if (Math.Round(Parray[i], 3) < Ps || Math.Round(Parray[i], 3) > 100)
                {
                    ConvergedPoint = false;
                    break;
                }

                // Convergence is exact: the residual is exactly 0, or it did not change in
                // floating point, for example when two successive iterates are identical.
                if (PvTarray[i] == 0 || PvTarray[i - 1] == PvTarray[i])
                {
                    Converged = Parray[i];
                    Console.WriteLine("P = " + Math.Round(Parray[i], 3) + "-----" + PvTarray[i]);
                    ConvergedPoint = true;
                    break;
                }
                else
                {
                    Console.WriteLine("P = " + Math.Round(Parray[i], 4) + "-----" + PvTarray[i]);
                }
            }
            return Converged;
        }
        #endregion
        #region "Forward Calculations"
        // Public function to call Region 2 Functions
        public void Region2Calc(double pressure, double temperature)
        {
            // Fills the property fields for a region 2 point. v is computed before Z, the Prandtl
            // number and the diffusivity use 1/v, and Rho is set before KinVisRegion2Calc reads
            // it. IsoJouleThomCoeffRegion2Calc reads the JouleThomCoeff field set the line before.
            // Unlike Region1Calc, it does not set Fugacity, betap or the four partial-derivative
            // fields, so they keep earlier values.
            P = pressure;
            T = temperature;
            h = EnthalpyRegion2Calc(P, T);
            u = uRegion2Calc(P, T);
            v = vRegion2Calc(P, T);
            s = sRegion2Calc(P, T);
            Cp = CpRegion2Calc(P, T);
            Cv = CvRegion2Calc(P, T);
            w = wRegion2Calc(P, T);
            alphav = alphavRegion2Calc(P, T);
            kT = kTRegion2Calc(P, T);
            Z = CompressibilityCalc(P, v, T);
            GibbsFree = GibbsFreeRegion2Calc(P, T);
            HelmFree = HelmEnergyRegion2Calc(P, T);
            JouleThomCoeff = JouleThomCoeffRegion2Calc(P, T);
            IsoJouleThomCoeff = IsoJouleThomCoeffRegion2Calc(P, T);
            IsenExp = IsentropicExpRegion2Calc(v, P, T);
            deltaT = IsoThrottCoeffRegion2Calc(P, T);
            Pr = PrandtlNoRegion2Calc(1 / v, P, T);
            ThermDiff = ThermDiffRegion2Calc(1 / v, P, T);
            Rho = 1 / v;
            Eta = DynamicViscosityCalc(1 / v, T);
            KinVis = KinVisRegion2Calc(Rho, T);
            // The phase label is fixed here, not derived from the inputs.
            Phase = "Superheated Vapor";
            alphap = alphapRegion2Calc(P, T);
        }

        // Calculate enthalpy in Region 2
        public double EnthalpyRegion2Calc(double pressure, double temperature)
        {
            double Enthalpy;
            double GammaTow0;
            double GammaTowr;
            double Tow;

            Enthalpy = 0;
            // The Gibbs function is split into an ideal part (suffix 0, called with temperature
            // only) and a residual part (suffix r). h = Tow·(GammaTow0 + GammaTowr)·R·T with Tow =
            // Eqn16T_/T.
            Tow = Eqn16T_ / temperature;
            GammaTow0 = fnRegion2GammaTow0(temperature);
            GammaTowr = fnRegion2GammaTowr(pressure, temperature);
            Enthalpy = Tow * (GammaTow0 + GammaTowr) * R * temperature;
            return Enthalpy;
        }

        // Calculate specific volume in Region 2
        public double vRegion2Calc(double pressure, double temperature)
        {
            double vol;
            double Pi;
            double GammaPi0, GammaPir;

            vol = 0;
            Pi = pressure / Eqn16P_;
            // The ideal pi derivative is exactly 1/Pi, so v = (1 + Pi·GammaPir)·R·1000·T/(P·1E+6).
            // With GammaPir = 0 this is the ideal gas volume R·1000·T/(P·1E+6).
            GammaPi0 = 1 / Pi;
            GammaPir = fnRegion2GammaPir(pressure, temperature);
            vol = Pi * (GammaPi0 + GammaPir) * R * 1000 * temperature / (pressure * 1E+6);
            return vol;
        }

        // Calculate Entropy in Region 2
        public double sRegion2Calc(double pressure, double temperature)
        {
            double Tow = Eqn16T_ / temperature;
            double GammaTow0 = fnRegion2GammaTow0(temperature);
            double GammaTowr = fnRegion2GammaTowr(pressure, temperature);
            double Gamma0 = fnRegion2Gamma0(pressure, temperature);
            double Gammar = fnRegion2Gammar(pressure, temperature);

            double s = 0;
            // s = (Tow·(GammaTow0 + GammaTowr) - (Gamma0 + Gammar))·R. The local s hides the s
            // field, which is left untouched.
            s = ((Tow * (GammaTow0 + GammaTowr)) - (Gamma0 + Gammar)) * R;
            return s;
        }

        // Calculate internal energy in Region 2
        public double uRegion2Calc(double pressure, double temperature)
        {
            double Pi = pressure / Eqn16P_;
            double Tow = Eqn16T_ / temperature;
            double GammaTow0 = fnRegion2GammaTow0(temperature);
            double GammaTowr = fnRegion2GammaTowr(pressure, temperature);
            double GammaPi0 = 1 / Pi;
            double GammaPir = fnRegion2GammaPir(pressure, temperature);
            double u = 0;

            // u = (Tow·GammaTow - Pi·GammaPi)·R·T, with both derivatives summed over the ideal and
            // residual parts; Pi·GammaPi0 is exactly 1.
            u = (Tow * (GammaTow0 + GammaTowr) - Pi * (GammaPi0 + GammaPir)) * R * temperature;  // Units referenced to Mpa?
            return u;
        }

        // Calculate Cp in Region 2
        public double CpRegion2Calc(double pressure, double temperature)
        {
            double Cp = 0;
            double Tow = Eqn16T_ / temperature;
            double GammaTowTow0 = fnRegion2GammaTowTow0(temperature);
            double GammaTowTowr = fnRegion2GammaTowTowr(pressure, temperature);
            // cp = -Tow²·(GammaTowTow0 + GammaTowTowr)·R; the local Cp hides the field.
            Cp = (Tow * Tow * (GammaTowTow0 + GammaTowTowr)) * -1 * R;
            return Cp;
        }

        // Calculate Cv in Region 2
        public double CvRegion2Calc(double pressure, double temperature)
        {
            double Cv = 0;
            double Pi = pressure / Eqn16P_;
            double Tow = Eqn16T_ / temperature;
            double GammaTowTow0 = fnRegion2GammaTowTow0(temperature);
            double GammaTowTowr = fnRegion2GammaTowTowr(pressure, temperature);
            double GammaPir = fnRegion2GammaPir(pressure, temperature);
            double GammaPiTowr = fnRegion2GammaPiTowr(pressure, temperature);
            double GammaPiPir = fnRegion2GammaPiPir(pressure, temperature);
            // cv equals cp minus R·(1 + Pi·GammaPir - Tow·Pi·GammaPiTowr)²/(1 - Pi²·GammaPiPir).
            // The 1s come from the ideal part, where Pi·GammaPi0 = 1 and Pi²·GammaPiPi0 = -1.
            Cv = ((Tow * Tow * (GammaTowTow0 + GammaTowTowr))* -1 - (Math.Pow(1 + Pi * GammaPir - Tow * Pi * GammaPiTowr, 2)) / (1 - Pi * Pi * GammaPiPir)) * R;
            return Cv;
        }

        // Calculate Speed of sound (Sonic Velocity) in Region 2
        public double wRegion2Calc(double pressure, double temperature)
        {
            double w = 0;
            double Pi = pressure / Eqn16P_;
            double Tow = Eqn16T_ / temperature;
            double GammaPir = fnRegion2GammaPir(pressure, temperature);
            double GammaPiPir = fnRegion2GammaPiPir(pressure, temperature);
            double GammaTowTow0 = fnRegion2GammaTowTow0(temperature);
            double GammaTowTowr = fnRegion2GammaTowTowr(pressure, temperature);
            double GammaPiTowr = fnRegion2GammaPiTowr(pressure, temperature);
            // Same structure as wRegion1Calc with the ideal terms written out; the numerator is (1
            // + Pi·GammaPir)². A negative radicand gives NaN.
            w = Math.Sqrt((1 + 2 * Pi * GammaPir + Pi * Pi * (GammaPir * GammaPir)) / ((1 - Pi * Pi * GammaPiPir + Math.Pow(1 + Pi * GammaPir - Tow * Pi * GammaPiTowr, 2) / (Tow * Tow * (GammaTowTow0 + GammaTowTowr)))) * R * temperature * 1000);
            return w;
        }

        // Calculate thermal expansion coeff
        public double alphavRegion2Calc(double pressure, double temperature)
        {
            double Pi = pressure / Eqn16P_;
            double Tow = Eqn16T_ / temperature;
            double GammaPir = fnRegion2GammaPir(pressure, temperature);
            double GammaPiTowr = fnRegion2GammaPiTowr(pressure, temperature);
            double result = 0;
            // alpha_v = (1 + Pi·GammaPir - Tow·Pi·GammaPiTowr)/((1 + Pi·GammaPir)·T). With all
            // residual terms zero it is the ideal gas value 1/T, for example 0.002 per kelvin at
            // 500 K.
            result = (1 + Pi * GammaPir - Tow * Pi * GammaPiTowr) / (1 + Pi * GammaPir) / temperature;
            return result;
        }

        // Calculate isobaric coefficient in Region 2
        public double alphapRegion2Calc(double pressure, double temperature)
        {
            double result;
            double volumeExpansion;
            double kT;

            // Calculate Expansvity in Region 2
            volumeExpansion = alphavRegion2Calc(pressure, temperature);
            // Calculate Isothermal compressibility
            kT = kTRegion2Calc(pressure, temperature);

            // Same relative pressure coefficient as alphapRegion1Calc, alpha_v/(kT·P).
            result = volumeExpansion / (kT * pressure); //per celsius
            return result;
        }

        // Calculate Isothermal Compressibility in Region 2
        public double kTRegion2Calc(double pressure, double temperature)
        {
            double Pi = pressure / Eqn16P_;
            double GammaPir = fnRegion2GammaPir(pressure, temperature);
            double GammaPiPir = fnRegion2GammaPiPir(pressure, temperature);
            double result = 0;
            // kT = (1 - Pi²·GammaPiPir)/((1 + Pi·GammaPir)·P). For an ideal gas this is 1/P, for
            // example 0.1 per MPa at 10 MPa.
            result = (1 - Pi * Pi * GammaPiPir) / (1 + Pi * GammaPir) / pressure;
            return result;
        }

        // Calculate Gibbs Free Energy in Region 2
        public double GibbsFreeRegion2Calc(double pressure, double temperature)
        {
            double Gamma0, Gammar;

            Gammar = fnRegion2Gammar(pressure, temperature);
            Gamma0 = fnRegion2Gamma0(pressure, temperature);
            // g = (Gamma0 + Gammar)·R·T is taken from the Gibbs function directly rather than from
            // h - T·s, and no shared field changes.
            return (Gammar + Gamma0) * R * temperature;
        }

        // Calculate Helm Free energy in region 2
        public double HelmEnergyRegion2Calc(double pressure, double temperature)
        {
            double u;
            double s;

            u = uRegion2Calc(pressure, temperature);
            s = sRegion2Calc(pressure, temperature);
            // Uses locals, so unlike HelmEnergyRegion1Calc it leaves the u and s fields as they
            // were.
            return u - temperature * s;
        }

        // Calculate Joule Thompson Coefficient in Region 2
        public double JouleThomCoeffRegion2Calc(double pressure, double temperature)
        {
            double v;
            double alphav;
            double Cp;

            v = vRegion2Calc(pressure, temperature);
            alphav = alphavRegion2Calc(pressure, temperature);
            Cp = CpRegion2Calc(pressure, temperature);
            // Same formula as JouleThomCoeffRegion1Calc, but every value is a local, so no shared
            // field changes.
            return (v * (1 - temperature * alphav)) * -1 * 1000 / Cp;
        }

        // Calculate Isothalp Joule Thomson Coeff in Region 2
        public double IsoJouleThomCoeffRegion2Calc(double pressure, double temperature)
        {
            double Tow = Eqn16T_ / temperature;
            double GammaTowTow0 = fnRegion2GammaTowTow0(temperature);
            double GammaTowTowr = fnRegion2GammaTowTowr(pressure, temperature);

            // Writes the Cp field and reads the JouleThomCoeff field, so JouleThomCoeffRegion2Calc
            // must have run first for the same point; the result is -mu·cp.
            Cp = (Tow * Tow * (GammaTowTow0 + GammaTowTowr)) * -1 * R;
            return JouleThomCoeff * Cp * -1;
        }

        // Calculate Isentropic Exponent in Region 2
        public double IsentropicExpRegion2Calc(double volume, double pressure, double temperature)
        {
            double IsentropicExp;
            double PropSoundVel;

            PropSoundVel = wRegion2Calc(pressure, temperature);
            // kappa = w²/(P·v), with P turned into pascals and the volume taken from the argument.
            IsentropicExp = (PropSoundVel * PropSoundVel) / (pressure * volume * 1000000);
            return IsentropicExp;
        }

        // Calculate Isothermal throttling coeff in Region 2
        public double IsoThrottCoeffRegion2Calc(double pressure, double temperature)
        {
            double v;
            double AlphaV;
            double deltaT;

            deltaT = 0;
            v = vRegion2Calc(pressure, temperature);
            AlphaV = alphavRegion2Calc(pressure, temperature);
            // For an ideal gas alpha_v = 1/T, so v·(1 - T·alpha_v) comes out as 0.
            deltaT = v * (1 - temperature * AlphaV);
            return deltaT;
        }

        // Calculate Prandtl No in Region 2
        public double PrandtlNoRegion2Calc(double density, double pressure, double temperature)
        {
            double Pr;
            double Eta;
            double Lamda;
            double Cp;

            Pr = 0;
            Eta = DynamicViscosityCalc(density, temperature);
            Lamda = ThermalConductivityCalc(density, pressure, temperature);
            Cp = CpRegion2Calc(pressure, temperature);
            // Same form as the region 1 Prandtl number, but on locals, leaving the Eta, Lamda and
            // Cp fields untouched.
            Pr = Eta * Cp * Math.Pow(Lamda, -1) * 0.001;
            return Pr;
        }

        // Calculate Thermal Diffusivity in Region 2
        public double ThermDiffRegion2Calc(double density, double pressure, double temperature)
        {
            double ThermDiff;
            double Lamda;
            double Cp;

            ThermDiff = 0;
            Lamda = ThermalConductivityCalc(density, pressure, temperature);
            Cp = CpRegion2Calc(pressure, temperature);
            // Unlike ThermDiffRegion1Calc, the density argument is used in the denominator as
            // well.
            ThermDiff = Lamda / (density * Cp * 1000) * 1E+6;
            return ThermDiff;
        }

        // Calcualte Kinematic Viscosity in Region 2
        public double KinVisRegion2Calc(double density, double temperature)
        {
            double KinVis;
            double Eta;

            KinVis = 0;
            Eta = DynamicViscosityCalc(density, temperature);
            // A zero density makes the division give infinity or NaN.
            KinVis = Eta / density;
            return KinVis;
        }

        // Calculate isobaric volume expansion in Region 2
        public double dvdT_PRegion2Calc(double pressure, double temperature)
        {
            double dvdT;
            double v;
            double Alphav;
            // (dv/dT)_P = v·alpha_v and (dv/dP)_T = -v·kT, as in region 1 but on locals; the two
            // methods after these write the dPdT_v and dPdv_T fields.
            dvdT = 0;
            v = vRegion2Calc(pressure, temperature);
            Alphav = alphavRegion2Calc(pressure, temperature);
            dvdT = v * Alphav;
            return dvdT;
        }

        // Calculation of isothermal compressibility
        public double dvdP_TRegion2Calc(double pressure, double temperature)
        {
            double dvdP;
            double v;
            double kT;
            dvdP = 0;
            v = vRegion2Calc(pressure, temperature);
            kT = kTRegion2Calc(pressure, temperature);
            dvdP = -v * kT;
            return dvdP;
        }

        // Calculate pressure thermal coeff ratio
        public double dPdT_vRegion2Calc(double pressure, double temperature)
        {
            // alphav/kT
            dPdT_v = 0;
            double Alphav = alphavRegion2Calc(pressure, temperature);
            double kT = kTRegion2Calc(pressure, temperature);
            // alpha_v/kT, the cyclic-relation result used in dPdT_vRegion1Calc.
            dPdT_v = Alphav / kT;
            return dPdT_v;
        }

        // Calculate Isochor vs isotherm
        public double dPdv_TRegion2Calc(double pressure, double temperature)
        {
            // 1/(v*kT)
            dPdv_T = 0;
            double v = vRegion2Calc(pressure, temperature);
            double kT = kTRegion2Calc(pressure, temperature);
            dPdv_T = -1 / (v * kT);
            return dPdv_T;
        }

        // Calculate Isobaric compressibility
        public double betapRegion2Calc(double pressure, double temperature)
        {
            return betap;
        }

        // Calculate Fugacity
        public double FugacityRegion2Calc(double pressure, double temperature)
        {
            double Fugacity;
            double GibbsFree;
            double GibbsIdeal;

            Fugacity = 0;
            GibbsFree = GibbsFreeRegion2Calc(pressure, temperature);
            GibbsIdeal = GibbsIdealRegion2Calc(pressure, temperature);
            // The exponent equals GibbsFree/(R·T) - GibbsIdeal, the same form as
            // FugacityRegion1Calc; only locals are used.
            Fugacity = pressure * Math.Exp((GibbsFree - GibbsIdeal * R * temperature) / (R * temperature));
            return Fugacity;
        }

        // Calculate ideal gibbs energy in Region 2
        public double GibbsIdealRegion2Calc(double pressure, double temperature)
        {
            double Tow;
            double Pi;
            double GibbsIdeal;
            GibbsIdeal = 0;

            // Builds gamma0 = ln(Pi) + the sum of nine terms
            // Table10n0Array[i]·Tow^Table10J0Array[i], reduced with the Eqn17 constants. Both
            // tables need at least nine entries, and a zero pressure makes Math.Log return
            // negative infinity.
            Tow = Eqn17T_ / temperature;
            Pi = pressure / Eqn17P_;

            for (int i = 0; i <= 8; i++)
            {
                GibbsIdeal += Table10n0Array[i] * Math.Pow(Tow, Table10J0Array[i]);
            }

            GibbsIdeal += Math.Log(Pi);

            return GibbsIdeal;
        }

        // Function to find if point will lie in Meta Stable Region
        public bool IsMetaStable(double pressure, double temperature)
        {
            // Marks a point metastable when its enthalpy from the metastable equation lies between
            // Hrb and the saturated-vapor enthalpy Hb. It also requires the pressure to lie
            // between the 273.15 K saturation pressure and 10.
            bool result;
            double Hmb, Hb, Hp;

            // Call Each Function to get the equ no.
            Hp = EnthalpyRegion2MetaCalc(pressure, temperature);
            // All three enthalpies and both SaturationTemperature calls are evaluated before the
            // pressure test, even for pressures the test then rejects.
            Hmb = EnthalpyRegion1Calc(pressure, SaturationTemperature(pressure));
            Hb = EnthalpyRegion2Calc(pressure, SaturationTemperature(pressure));

            // Hrb lies 95% of the way from saturated liquid Hmb to Hb. Example: Hmb = 1000 and Hb
            // = 2000 give Hrb = 1950, so Hp from 1950 to 2000 counts.
            double Hrb = (Hb - Hmb) * 0.95 + Hmb;

            if (pressure >= SaturationPressure(273.15) & pressure <= 10.0)
            {
                if (Hp <= Hb & Hp >= Hrb)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        // Calculate Enthalpy in Region 2 Metastable Portion
        public double EnthalpyRegion2MetaCalc(double pressure, double temperature)
        {
            double Enthalpy;
            double GammaTow0;
            double GammaTowr;
            double Tow;

            // Same enthalpy formula as EnthalpyRegion2Calc, but with the metastable gamma
            // derivatives, and only locals are used.
            GammaTow0 = fnRegion2MetaGammaTow0(pressure, temperature);
            GammaTowr = fnRegion2MetaGammaTowr(pressure, temperature);
            Tow = Eqn16T_ / temperature;
            Enthalpy = Tow * (GammaTow0 + GammaTowr) * R * temperature;
            return Enthalpy;
        }

        // Calculate specific volume in Region 2 Metastable Prtion'
        public double vRegion2MetaCalc(double pressure, double temperature)
        {
            double volume;
            double Pi;
            double GammaPi0;
            double GammaPir;

            volume = 0;
            Pi = pressure / Eqn16P_;
            // The ideal part GammaPi0 comes from a helper here, where vRegion2Calc uses 1/Pi.
            GammaPi0 = fnRegion2MetaGammaPi0(pressure, temperature);
            GammaPir = fnRegion2MetaGammaPir(pressure, temperature);
            volume = Pi * (GammaPi0 + GammaPir) * R * 1000 * temperature / (pressure * 1E+6);
            return volume;
        }

        // Calculate Entropy in Region 2 Meatastable Portion
        public double sRegion2MetaCalc(double press, double temp)
        {
            // From here on, the metastable methods write P, T, Pi, Tow and the gamma fields as
            // well as their result field (s, u, Cp, Cv or w). They therefore replace the state
            // left by Region1Calc or Region2Calc.
            P = press;
            Pi = P / Eqn16P_;
            T = temp;
            Tow = Eqn16T_ / T;
            GammaTow0 = fnRegion2MetaGammaTow0(P, T);
            GammaTowr = fnRegion2MetaGammaTowr(P, T);
            Gamma0 = fnRegion2MetaGamma0(P, T);
            Gammar = fnRegion2MetaGammar(P, T);
            s = (Tow * (GammaTow0 + GammaTowr) - (Gamma0 + Gammar)) * R;
            return s;
        }

        // Calculate internal energy in Region 2 Metastable Portion'
        public double uRegion2MetaCalc(double press, double temp)
        {
            P = press;
            T = temp;
            Pi = P / Eqn16P_;
            Tow = Eqn16T_ / T;
            GammaTow0 = fnRegion2MetaGammaTow0(P, T);
            GammaTowr = fnRegion2MetaGammaTowr(P, T);
            Pi = P / Eqn16P_;
            Tow = Eqn16T_ / T;
            // GammaPi0 is taken as 1/Pi here, as uRegion2Calc does.
            GammaPi0 = 1 / Pi;
            GammaPir = fnRegion2MetaGammaPir(P, T);
            u = (Tow * (GammaTow0 + GammaTowr) - Pi * (GammaPi0 + GammaPir)) * R * T;
            return u;
        }

        // Calculate Cp in Region 2 - Metastable
        public double CpRegion2MetaCalc(double press, double temp)
        {
            P = press;
            T = temp;
            Pi = P / Eqn16P_;
            Tow = Eqn16T_ / T;
            GammaTowTow0 = fnRegion2MetaGammaTowTow0(P, T);
            GammaTowTowr = fnRegion2MetaGammaTowTowr(P, T);
            // Same cp formula as CpRegion2Calc with metastable derivatives; the result also goes
            // to the Cp field.
            Cp = ((Tow * Tow) * (GammaTowTow0 + GammaTowTowr)) * -1 * R;
            return Cp;
        }

        // Calculate Cv in Region 2 Metastable Portion'
        public double CvRegion2MetaCalc(double press, double temp)
        {
            P = press;
            T = temp;
            Pi = P / Eqn16P_;
            Tow = Eqn16T_ / T;
            GammaTowTow0 = fnRegion2MetaGammaTowTow0(P, T);
            GammaTowTowr = fnRegion2MetaGammaTowTowr(P, T);
            GammaPir = fnRegion2MetaGammaPir(P, T);
            GammaPiTowr = fnRegion2MetaGammaPiTowr(P, T);
            GammaPiPir = fnRegion2MetaGammaPiPir(P, T);
            // Same cv formula as CvRegion2Calc, writing the Cv field.
            Cv = (Tow * Tow * (GammaTowTow0 + GammaTowTowr) * -1 - Math.Pow(1 + Pi * GammaPir - Tow * Pi * GammaPiTowr, 2) / (1 - Pi * Pi * GammaPiPir)) * R;
            return Cv;
        }

        // Calculate Speed of sound (Sonic Velocity) in Region 2 Metastable portion'
        public double wRegion2MetaCalc(double press, double temp)
        {
            P = press;
            T = temp;
            Pi = P / Eqn16P_;
            Tow = Eqn16T_ / T;
            GammaPir = fnRegion2MetaGammaPir(P, T);
            GammaPiPir = fnRegion2MetaGammaPiPir(P, T);
            GammaTowTow0 = fnRegion2MetaGammaTowTow0(P, T);
            GammaTowTowr = fnRegion2MetaGammaTowTowr(P, T);
            GammaPiTowr = fnRegion2MetaGammaPiTowr(P, T);
            // Same speed-of-sound formula as wRegion2Calc, writing the w field.
            w = Math.Sqrt((1 + 2 * Pi * GammaPir + Pi * Pi * (GammaPir * GammaPir)) / ((1 - Pi * Pi * GammaPiPir + Math.Pow(1 + Pi * GammaPir - Tow * Pi * GammaPiTowr, 2) / (Tow * Tow * (GammaTowTow0 + GammaTowTowr)))) * R * T * 1000);

            return w;
        }
        #endregion
        #region "Region 3"
        // Public calc tool for Region 3
        public void Region3Calc()
        {
            // Takes its inputs from the Rho and T fields, which the caller must set. The pressure
            // computed here goes to P (and p), which Z, IsenExp and the others below read.
            v = 1 / Rho;
            // Delta = Rho/Rhoc and Tow = Tc/T are set as fields here; sRegion3Calc, PRegion3Calc,
            // uRegion3Calc and EnthalpyRegion3Calc compute their own values from their arguments.
            Delta = Rho / Rhoc;
            Tow = Tc / T;

            // P must be set before Z and IsenExp, which read it; PRegion3Calc also stores the same
            // value in the p field.
            P = PRegion3Calc(Rho, T);
            u = uRegion3Calc(Rho, T);
            s = sRegion3Calc(Rho, T);
            h = EnthalpyRegion3Calc(Rho, T);
            Cp = CpRegion3Calc(Rho, T);
            Cv = CvRegion3Calc(Rho, T);
            w = wRegion3Calc(Rho, T);
            alphav = alphavRegion3Calc(Rho, T);
            kT = kTRegion3Calc(Rho, T);
            alphap = alphapRegion3Calc(Rho, T);
            betap = betapRegion3Calc(Rho, T);
            Z = CompressibilityCalc(P, v, T);
            GibbsFree = GibbsFreeRegion3Calc(Rho, T);
            HelmFree = HelmEnergyRegion3Calc(Rho, T);
            JouleThomCoeff = JouleThomCoeffRegion3Calc(P, T, Rho);
            IsoJouleThomCoeff = IsoJouleThomCoeffRegion3Calc(Rho, T);
            IsenExp = IsentropicExpRegion3Calc(1 / Rho, P, T);
            deltaT = IsoThrottCoeffRegion3Calc(P, T, 1 / Rho);
            Pr = PrandtlNoRegion3Calc(Rho, P, T);
            ThermDiff = ThermDiffRegion3Calc(Rho, P, T);
            Eta = DynamicViscosityCalc(1 / v, T);
            KinVis = KinVisRegion3Calc(Rho, T);
            // The phase label is fixed here, not derived from the inputs.
            Phase = "Super Critical";
        }

        // Calculate entropy in Region 3
        public double sRegion3Calc(double density, double temperature)
        {
            double Entropy;
            double Phi;
            double PhiTow;
            double Tow;

            Entropy = 0;
            // s = (Tow·PhiTow - Phi)·R with Tow = Tc/T, where Phi is the dimensionless function of
            // reduced density and temperature.
            Tow = Tc / temperature;
            Phi = fnRegion3Phi(density, temperature);
            PhiTow = fnRegion3PhiTow(density, temperature);
            Entropy = ((Tow * PhiTow) - Phi) * R;
            return Entropy;
        }

        // Calculate pressure in Region 3
        public double PRegion3Calc(double density, double temperature)
        {
            double Delta;
            double PhiDelta;

            // p = Delta·PhiDelta·rho·R·T/1000, and the result is also written to the p field.
            // Dividing by 1000 reverses the R·1000/(P·1E+6) scaling in vRegion1Calc, so the result
            // is in MPa like the pressure the other regions take.
            Delta = density / Rhoc;
            PhiDelta = fnRegion3PhiDelta(density, temperature);
            p = Delta * PhiDelta * density * R * temperature / 1000;
            return p;
        }

        // Calculate internal energy in Region 3
        public double uRegion3Calc(double density, double temperature)
        {
            double u;
            double Tow;
            double PhiTow;

            u = 0;
            // Because Tow = Tc/T, u = Tow·PhiTow·R·T is simply PhiTow·R·Tc.
            Tow = Tc / temperature;
            PhiTow = fnRegion3PhiTow(density, temperature);
            u = Tow * PhiTow * R * temperature;
            return u;
        }

        // Calculate Enthalpy in Region 3
        public double EnthalpyRegion3Calc(double density, double temperature)
        {
            double Enthalpy;
            double Delta;
            double Tow;
            double PhiTow;
            double PhiDelta;

            Enthalpy = 0;
            // h adds Delta·PhiDelta·R·T to u. By PRegion3Calc, that term equals 1000·P/rho with P
            // in MPa, which is the P·v term on the kJ scale.
            Delta = density / Rhoc;
            Tow = Tc / temperature;
            PhiTow = fnRegion3PhiTow(density, temperature);
            PhiDelta = fnRegion3PhiDelta(density, temperature);
            Enthalpy = (Tow * PhiTow + Delta * PhiDelta) * R * temperature;
            return Enthalpy;
        }
        #endregion
    }

}
