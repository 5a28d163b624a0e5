/*
 * Evaluates IAPWS-IF97 water and steam properties in two ways. Region 3 uses density and
 * temperature, built from the Helmholtz-energy derivatives that the fnRegion3Phi helpers return.
 * Region 5 uses pressure and temperature, built from ideal and residual Gibbs-energy derivatives.
 * Region3DensityCalc turns a pressure and temperature into a region-3 density by Newton iteration,
 * which the density-based functions then take as input, and Region5Calc fills the shared output
 * fields from the fields P and T in an order where later steps read fields set by earlier ones.
 * The table sums for regions 1 and 2 and the sublimation pressure follow. Many methods also write
 * shared fields such as w, v, Pi, Tow, Delta or PhiDelta, so their calls are not independent.
 */
using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        #region 3区计算函数
        /// <summary>
        /// Isobaric heat capacity: cp/R = -τ²·φττ + (δ·φδ - δ·τ·φδτ)² / (2·δ·φδ + δ²·φδδ), with δ =
        /// rho/Rhoc and τ = Tc/T. The denominator is (dp/drho)_T/(R·T), since p = rho·R·T·δ·φδ, so
        /// cp grows without bound where that slope approaches zero.
        /// </summary>
        public double CpRegion3Calc(double density, double temperature)
        {
            double _Cp = 0;

            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            double PhiDelta = this.fnRegion3PhiDelta(density, temperature);
            double PhiTowTow = this.fnRegion3PhiTowTow(density, temperature);
            double PhiDeltaTow = this.fnRegion3PhiDeltaTow(density, temperature);
            double PhiDeltaDelta = this.fnRegion3PhiDeltaDelta(density, temperature);

            _Cp = (_Tow * _Tow * PhiTowTow * -1 + Math.Pow((_Delta * PhiDelta - _Delta * _Tow * PhiDeltaTow), 2) / (2 * _Delta * PhiDelta + _Delta * _Delta * PhiDeltaDelta)) * this.R;

            return _Cp;
        }
        /// <summary>
        /// Isochoric heat capacity cv = -τ²·φττ·R. It needs only the second temperature derivative,
        /// so unlike cp it has no division by the pressure-density slope.
        /// </summary>
        public double CvRegion3Calc(double density, double temperature)
        {
            double _Cv = 0;

            double _Tow = Tc / temperature;
            double PhiTowTow = this.fnRegion3PhiTowTow(density, temperature);

            _Cv = _Tow * _Tow * -1 * PhiTowTow * this.R;

            return _Cv;
        }
        /// <summary>
        /// Speed of sound from w² = R·T·(2δφδ + δ²φδδ - (δφδ - δτφδτ)²/(τ²φττ)). The factor 1000
        /// takes R·T from kJ/kg to J/kg, so the root is in m/s. The result is also stored in the
        /// shared field w, overwriting whatever it held.
        /// </summary>
        public double wRegion3Calc(double density, double temperature)
        {
            double _Tow = Tc / temperature;
            double _Delta = density / this.Rhoc;
            double PhiDeltaDelta = this.fnRegion3PhiDeltaDelta(density, temperature);
            double PhiDelta = this.fnRegion3PhiDelta(density, temperature);
            double PhiDeltaTow = this.fnRegion3PhiDeltaTow(density, temperature);
            double PhiTowTow = this.fnRegion3PhiTowTow(density, temperature);

            // A negative bracket makes Math.Sqrt return NaN rather than throw.
            w = Math.Sqrt((2 * _Delta * PhiDelta + _Delta * _Delta * PhiDeltaDelta - Math.Pow(_Delta * PhiDelta - _Delta * _Tow * PhiDeltaTow, 2) / (_Tow * _Tow * PhiTowTow))
                         * this.R * temperature * 1000);

            return w;
        }
        /// <summary>
        /// Cubic expansion coefficient αv = (φδ - τ·φδτ)/(2φδ + δ·φδδ)/T. Its denominator is the
        /// same pressure-density slope that appears in cp.
        /// </summary>
        public double alphavRegion3Calc(double density, double temperature)
        {
            double _alphav = 0;

            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            double PhiDeltaTow = this.fnRegion3PhiDeltaTow(density, temperature);
            double PhiDelta = this.fnRegion3PhiDelta(density, temperature);
            double PhiDeltaDelta = this.fnRegion3PhiDeltaDelta(density, temperature);

            _alphav = (PhiDelta - _Tow * PhiDeltaTow) / (2 * PhiDelta + _Delta * PhiDeltaDelta) / temperature;

            return _alphav;
        }
        /// <summary>
        /// Isothermal compressibility 1/(rho·R·T·(2δφδ + δ²φδδ)). With R·T in kJ/kg this is per
        /// kPa, and the factor 1000 turns it into per MPa, the pressure unit the other methods use.
        /// </summary>
        public double kTRegion3Calc(double density, double temperature)
        {
            double _kT = 0;
            double _Delta = density / this.Rhoc;
            double PhiDelta = this.fnRegion3PhiDelta(density, temperature);
            double PhiDeltaDelta = this.fnRegion3PhiDeltaDelta(density, temperature);
            _kT = 1 / (2 * _Delta * PhiDelta + _Delta * _Delta * PhiDeltaDelta) / (density * R * temperature) * 1000;

            return _kT;
        }
        /// <summary>
        /// Relative pressure coefficient (1/p)(dp/dT)_v = (1 - τ·φδτ/φδ)/T. Pressure itself is not
        /// needed because p = rho·R·T·δ·φδ cancels in the ratio. A zero φδ gives infinity or NaN.
        /// </summary>
        public double alphapRegion3Calc(double density, double temperature)
        {
            double _alphap = 0;
            double _Tow = Tc / temperature;
            double PhiDelta = this.fnRegion3PhiDelta(density, temperature);
            double PhiDeltaTow = this.fnRegion3PhiDeltaTow(density, temperature);

            _alphap = (1 - _Tow * PhiDeltaTow / PhiDelta) / temperature;
            return _alphap;
        }
        /// <summary>
        /// Isothermal stress coefficient -(1/p)(dp/dv)_T = rho·(2 + δ·φδδ/φδ). The density factor
        /// gives it the unit of density.
        /// </summary>
        public double betapRegion3Calc(double density, double temperature)
        {
            double _betap = 0;
            double _Delta = density / this.Rhoc;
            double PhiDelta = this.fnRegion3PhiDelta(density, temperature);
            double PhiDeltaDelta = this.fnRegion3PhiDeltaDelta(density, temperature);

            _betap = (2 + _Delta * PhiDeltaDelta / PhiDelta) * density;
            return _betap;
        }

        /// <summary>
        /// g = h - T·s, with enthalpy and entropy taken at the same density and temperature.
        /// </summary>
        public double GibbsFreeRegion3Calc(double density, double temperature)
        {
            double _GibbsFree = 0;
            double _Enthalpy = EnthalpyRegion3Calc(density, temperature);
            double _Entropy = sRegion3Calc(density, temperature);


            _GibbsFree = _Enthalpy - temperature * _Entropy;
            return _GibbsFree;
        }

        /// <summary>
        /// Helmholtz energy f = u - T·s at the same density and temperature.
        /// </summary>
        public double HelmEnergyRegion3Calc(double density, double temperature)
        {
            double _HelmEnergy = 0;
            double _Entropy = sRegion3Calc(density, temperature);
            double _InternalEnergy = uRegion3Calc(density, temperature);

            _HelmEnergy = _InternalEnergy - temperature * _Entropy;
            return _HelmEnergy;
        }
        /// <summary>
        /// Joule-Thomson coefficient μ = -v·(1 - T·αv)/cp with v = 1/rho. v/cp is in m³·K/kJ, that
        /// is K/kPa, and the factor 1000 gives K/MPa.
        /// </summary>
        public double JouleThomCoeffRegion3Calc(double pressure, double temperature, double density)
        {
            double _JouleThomCoeff = 0;
            double _Volume = 1 / density;
            double _alphav = alphavRegion3Calc(density, temperature);
            double _Cp = CpRegion3Calc(density, temperature);

            _JouleThomCoeff = _Volume * (1 - temperature * _alphav) * -1 * 1000 / _Cp;
            return _JouleThomCoeff;
        }
        /// <summary>
        /// Isothermal throttling coefficient as -μ·cp, where μ is read from the instance field
        /// JouleThomCoeff rather than computed here. That field must already hold the Joule-Thomson
        /// coefficient of this same state, or the result mixes two states.
        /// </summary>
        public double IsoJouleThomCoeffRegion3Calc(double density, double temperature)
        {
            double _IsoJouleThomCoeff = 0;
            double _PhiDelta = this.fnRegion3PhiDelta(density, temperature);
            double _PhiTowTow = this.fnRegion3PhiTowTow(density, temperature);
            double _PhiDeltaTow = this.fnRegion3PhiDeltaTow(density, temperature);
            double _PhiDeltaDelta = this.fnRegion3PhiDeltaDelta(density, temperature);

            double _Cp = CpRegion3Calc(density, temperature);

            _IsoJouleThomCoeff = JouleThomCoeff * _Cp * -1;

            return _IsoJouleThomCoeff;
        }

        /// <summary>
        /// Isentropic exponent κ = w²/(p·v). Pressure in MPa times 1e6 gives Pa, so p·v is in J/kg
        /// like w². Example: w = 500 m/s, p = 20 MPa and v = 0.005 m³/kg give 250000/100000 = 2.5.
        /// Because wRegion3Calc is called, the field w is overwritten too.
        /// </summary>
        public double IsentropicExpRegion3Calc(double volume, double pressure, double temperature)
        {
            double _IsenExp = 0;
            double _w = wRegion3Calc(1 / volume, temperature);

            _IsenExp = _w * _w / (pressure * volume * 1000000);

            return _IsenExp;
        }

        /// <summary>
        /// δT = v·(1 - T·αv), with αv taken at density 1/volume. This equals -μ·cp/1000 for the μ
        /// from JouleThomCoeffRegion3Calc, because that method carries the extra 1000.
        /// </summary>
        public double IsoThrottCoeffRegion3Calc(double pressure, double temperature, double volume)
        {
            double _IsoThrottCoeff = 0;
            double _alphav = alphavRegion3Calc(1 / volume, temperature);

            _IsoThrottCoeff = volume * (1 - temperature * _alphav);
            return _IsoThrottCoeff;
        }


        /// <summary>
        /// Prandtl number η·cp/λ. cp comes from the region-3 Helmholtz form, while viscosity and
        /// conductivity come from the shared transport functions at the same density. The 0.001
        /// factor matches their units to cp in kJ/(kg·K).
        /// </summary>
        public double PrandtlNoRegion3Calc(double density, double pressure, double temperature)
        {
            double _Prandtl = 0;
            double _Cp = CpRegion3Calc(density, temperature);
            double _Eta = DynamicViscosityCalc(density, temperature);
            double _ThermCond = ThermalConductivityCalc(density, pressure, temperature);

            _Prandtl = _Eta * _Cp * Math.Pow(_ThermCond, -1) * 0.001;

            return _Prandtl;
        }

        /// <summary>
        /// Thermal diffusivity λ/(rho·cp). cp·1000 turns kJ into J, and the final 1e6 scales the
        /// quotient.
        /// </summary>
        public double ThermDiffRegion3Calc(double density, double pressure, double temperature)
        {
            double _ThermDiff = 0;
            double _Cp = CpRegion3Calc(density, temperature);
            double _ThermCond = ThermalConductivityCalc(density, pressure, temperature);

            _ThermDiff = _ThermCond / (density * _Cp * 1000) * 1000000;

            return _ThermDiff;
        }

        /// <summary>
        /// Kinematic viscosity η/rho; a zero density gives infinity or NaN.
        /// </summary>
        public double KinVisRegion3Calc(double density, double temperature)
        {
            double _KinVis = 0;
            double _Eta = DynamicViscosityCalc(density, temperature);
            _KinVis = _Eta / density;
            return _KinVis;
        }

        #region 饱和线上，液相和气相的 dv/dT
        /// <summary>
        /// (dv/dT)_p as alphap/betap. alphap is (1/p)(dp/dT)_v and betap is -(1/p)(dp/dv)_T, so the
        /// ratio is -(dp/dT)_v/(dp/dv)_T, which the cyclic relation turns into (dv/dT)_p. The
        /// factors of p cancel.
        /// </summary>
        public double dvdT_PRegion3Calc(double density, double pressure, double temperature)
        {
            double _dvdT = 0;
            double _alphap = alphapRegion3Calc(density, temperature);
            double _betap = betapRegion3Calc(density, temperature);
            _dvdT = _alphap / _betap;
            return _dvdT;
        }
        #endregion

        #region 用的是区域2的计算代码
        /// <summary>
        /// (dv/dp)_T = -v·κT, with v and κT from vRegion2Calc and kTRegion2Calc at the given
        /// pressure and temperature.
        /// </summary>
        public double dvdP_TRegion3Calc(double pressure, double temperature)
        {
            double _dvdP = 0;
            double _v = this.vRegion2Calc(pressure, temperature);
            double _kT = this.kTRegion2Calc(pressure, temperature);
            _dvdP = -_v * _kT;
            return _dvdP;
        }
        /// <summary>
        /// (dp/dT)_v = αv/κT by the cyclic relation, both taken from the region-2 functions.
        /// </summary>
        public double dPdT_vRegion3Calc(double pressure, double temperature)
        {
            double _dPdT = 0;
            double _alphav = alphavRegion2Calc(pressure, temperature);
            double _kT = kTRegion2Calc(pressure, temperature);
            _dPdT = _alphav / _kT;

            return _dPdT;
        }
        /// <summary>
        /// (dp/dv)_T = -1/(v·κT), the reciprocal of dvdP_TRegion3Calc for the same inputs.
        /// </summary>
        public double dPdv_TRegion3Calc(double pressure, double temperature)
        {
            double _dPdv = 0;
            double _v = this.vRegion2Calc(pressure, temperature);
            double _kT = kTRegion2Calc(pressure, temperature);

            _dPdv = -1 / (_v * _kT);

            return _dPdv;
        }

        #endregion
        #endregion

        #region 改进的密度计算方法
        /// <summary>
        /// Solves p/(rho·R·T) = δ·φδ(δ,τ) for δ by Newton's method, starting from denapprox/Rhoc,
        /// and returns δ·Rhoc. The loop stops when a Newton step is below 1e-13 in δ or after 80000
        /// passes. It returns the last iterate in both cases, with nothing telling the caller
        /// whether it converged. Every pass writes the shared fields PhiDelta and PhiDeltaDelta.
        /// </summary>
        public double Region3DensityCalc(double pressure, double temperature, double denapprox)
        {
            double _funcPhiDelta = 0;
            double _funcPhiDeltaDerivative = 0;

            double Delta = denapprox / Rhoc;
            double nextDelta = 0;
            double _Tow = Tc / temperature;

            for (int i = 0; i < 80000; i++)
            {
                PhiDelta = this.fnRegion3PhiDelta(Delta * Rhoc, temperature);
                PhiDeltaDelta = this.fnRegion3PhiDeltaDelta(Delta * Rhoc, temperature);
                // Residual f(δ). τ/Tc equals 1/T, so the first term is p·1000/(rho·R·T), with p
                // taken from MPa to kPa.
                _funcPhiDelta = pressure * 1000 * _Tow / (Delta * Rhoc * this.R * Tc) - Delta * PhiDelta;
                // f'(δ): the first term gives -p·1000·τ/(δ²·Rhoc·R·Tc), and δ·φδ gives φδ + δ·φδδ.
                _funcPhiDeltaDerivative = -pressure * 1000 * _Tow / (Delta * Delta * Rhoc * this.R * Tc) - (Delta * PhiDeltaDelta + PhiDelta);
                nextDelta = Delta - _funcPhiDelta / _funcPhiDeltaDerivative;

                // A negative step would give a non-physical density, so the iterate is pushed to a
                // density of 700 kg/m3 instead, and the next pass starts from there.
                if (nextDelta < 0)
                    nextDelta = 700 / Rhoc;

                // The stop test uses the unclamped step, and the value returned is the update
                // already made from the converged δ. That update moves the density by less than
                // 1e-13·Rhoc.
                if (Math.Abs(_funcPhiDelta / _funcPhiDeltaDerivative) < 1E-13)
                    break;

                Delta = nextDelta;
            }

            // If the pass limit is reached, this is the nextDelta of the final pass, possibly the
            // 700 kg/m3 fallback.
            return nextDelta * Rhoc;
        }

        #endregion

        #region 3区求解PhiDelta
        /// <summary>
        /// φδ summed from the region-3 tables. Entry 0 is the coefficient n of the n·ln δ term,
        /// whose δ-derivative is n/δ. Entries 1 to 39 are power terms n·δ^I·τ^J, whose derivative
        /// is n·I·δ^(I-1)·τ^J. The three Table30 arrays need at least 40 entries. The method
        /// overwrites the shared fields Delta, Tow and PhiDelta.
        /// </summary>
        public double PhiDeltaCalc(double pressure, double temperature, double density)
        {
            Delta = density / this.Rhoc;
            Tow = Tc / temperature;
            PhiDelta = 0;

            for (int i = 1; i < 40; i++)
            {
                PhiDelta = PhiDelta + this.Table30nArray[i] * this.Table30IArray[i] * Math.Pow(Delta, this.Table30IArray[i] - 1) * Math.Pow(Tow, this.Table30JArray[i]);
            }
            // A zero density makes this term infinite.
            PhiDelta = PhiDelta + this.Table30nArray[0] / Delta;

            return PhiDelta;
        }

        /// <summary>
        /// Derivative of φδ with respect to density, not δ. Each term's δ-derivative
        /// n·I·(I-1)·δ^(I-2)·τ^J is divided by Rhoc, because dδ/drho = 1/Rhoc. Writes the shared
        /// fields Delta, Tow and PhiDelta_.
        /// </summary>
        public double PhiDelta_Calc(double pressure, double temperature, double density)
        {
            Delta = density / this.Rhoc;
            Tow = Tc / temperature;
            PhiDelta_ = 0;

            for (int i = 1; i < 40; i++)
            {
                PhiDelta_ = PhiDelta_ + this.Table30nArray[i] * this.Table30IArray[i] * ((this.Table30IArray[i] - 1) / Rhoc) * Math.Pow(Delta, this.Table30IArray[i] - 2) * Math.Pow(Tow, this.Table30JArray[i]);
            }
            // Contribution of the log term's derivative at the current density.
            PhiDelta_ = PhiDelta_ + (-this.Table30nArray[0]) * this.Rhoc / density / density;

            return PhiDelta_;
        }

        /// <summary>
        /// The residual uses the fields P and T rather than the pressure and temperature arguments,
        /// so those fields must hold the target state before the call; only Rho comes from the
        /// arguments. The call to PhiDeltaCalc also overwrites the fields Delta, Tow and PhiDelta,
        /// and the local PhiDelta here hides the field.
        /// </summary>
        public double fnDensityR3Calc(double pressure, double temperature, double Rho)
        {
            double PhiDelta = this.PhiDeltaCalc(this.P, this.T, Rho);
            // Residual of p/(rho*R*T) - Delta*PhiDelta, with p turned into kPa, stored in fnR3
            // as well as returned.
            this.fnR3 = this.P * 1000 / (Rho * this.R * this.T) - Rho / this.Rhoc * PhiDelta;
            return this.fnR3;
        }
        /// <summary>
        /// Derivative with respect to rho of the residual from fnDensityR3Calc. The first term
        /// gives -p·1000/(rho²·R·T), and rho/Rhoc·φδ gives (φδ + rho·dφδ/drho)/Rhoc. Together the
        /// two give a Newton step rho - fnR3/fnR3_. It also reads the fields P and T and stores its
        /// result in fnR3_.
        /// </summary>
        public double fnDensityR3_Calc(double pressure, double temperature, double Rho)
        {
            double PhiDelta_ = this.PhiDelta_Calc(this.P, this.T, Rho);
            this.fnR3_ = this.P * 1000 * (-1) / (Rho * Rho * this.R * this.T) - (this.PhiDeltaCalc(this.P, this.T, Rho) + Rho * PhiDelta_) / this.Rhoc;
            return this.fnR3_;
        }
        #endregion

        public double MaxwellConditionCalc(double pressure, double Rho_1, double Rho_2)
        {
            return Rho_1;
        }
        #region
        /// <summary>
        /// Sets all region-5 output fields from the current fields P and T. v is computed first
        /// because Z, IsenExp, Pr, ThermDiff, Eta and KinVis read this.v or 1/this.v.
        /// JouleThomCoeff is set before IsoJouleThomCoeffRegion5Calc, which reads it. Phase is
        /// always set to "Superheated Vapor".
        /// </summary>
        public void Region5Calc()
        {
            // π and τ use the region-5 reducing values Eqn32P_ and Eqn32T_; vRegion5Calc sets the
            // same two fields again.
            this.Pi = this.P / this.Eqn32P_;
            this.Tow = this.Eqn32T_ / this.T;
            // Only these nine fields are reset; if a later call throws, those not yet reached stay
            // at 0 while Z, Pr and the rest keep their old values.
            this.v = this.kT = this.alphav = this.w = this.Cv = this.Cp = this.h = this.s = this.u = 0;

            v = this.vRegion5Calc(this.P, this.T);
            u = this.uRegion5Calc(this.P, this.T);
            s = this.sRegion5Calc(this.P, this.T);
            h = this.EnthalpyRegion5Calc(this.P, this.T);
            Cp = this.CpRegion5Calc(this.P, this.T);
            Cv = this.CvRegion5Calc(this.P, this.T);
            w = this.wRegion5Calc(this.P, this.T);
            alphav = this.alphavRegion5Calc(this.P, this.T);
            kT = this.kTRegion5Calc(this.P, this.T);

            this.Z = this.CompressibilityCalc(this.P, this.v, this.T);
            this.GibbsFree = this.GibbsFreeRegion5Calc(this.P, this.T);
            this.HelmFree = this.HelmEnergyRegion5Calc(this.P, this.T);
            this.JouleThomCoeff = this.JouleThomCoeffRegion5Calc(this.P, this.T);
            this.IsoJouleThomCoeff = this.IsoJouleThomCoeffRegion5Calc(this.P, this.T);
            this.IsenExp = this.IsentropicExpRegion5Calc(this.v, this.P, this.T);
            this.deltaT = this.IsoThrottCoeffRegion5Calc(this.P, this.T);
            this.Pr = this.PrandtlNoRegion5Calc(1 / this.v, this.P, this.T);
            this.ThermDiff = this.ThermDiffRegion5Calc(1 / this.v, this.P, this.T);
            this.Eta = this.DynamicViscosityCalc(1 / this.v, this.T);
            this.KinVis = this.KinVisRegion5Calc(1 / this.v, this.T);

            this.Phase = "Superheated Vapor";
            this.alphap = this.alphapRegion5Calc(this.P, this.T);
        }

        /// <summary>
        /// Specific volume v = π·(γ0π + γrπ)·R·T/p, where the ideal part γ0π is 1/π. With R in
        /// kJ/(kg·K) and p in MPa, R·T/p is in kJ/(kg·MPa), which equals 0.001 m³/kg, hence the
        /// factor 0.001. With γrπ = 0 this reduces to v = 0.001·R·T/p. Writes the fields Pi, Tow,
        /// GammaPi0, GammaPir and v.
        /// </summary>
        public double vRegion5Calc(double pressure, double temperature)
        {
            this.Pi = pressure / this.Eqn32P_;
            this.Tow = this.Eqn32T_ / temperature;
            GammaPi0 = 1 / this.Pi;   //eqn(35)
            GammaPir = this.fnRegion5GammaPir(pressure, temperature);

            v = (this.Pi * (GammaPi0 + GammaPir)) * this.R * temperature * 0.001 / pressure;

            return v;
        }

        /// <summary>
        /// h = τ·(γ0τ + γrτ)·R·T, with τ = Eqn32T_/T.
        /// </summary>
        public double EnthalpyRegion5Calc(double pressure, double temperature)
        {
            double _Enthalpy = 0;

            double _Tow = this.Eqn32T_ / temperature;

            double _Gamma_r_Tow = fnRegion5GammaTowr(pressure, temperature);
            double _Gamma_0_Tow = fnRegion5GammaTow0(pressure, temperature);
            _Enthalpy = _Tow * (_Gamma_0_Tow + _Gamma_r_Tow) * this.R * temperature;
            return _Enthalpy;
        }

        /// <summary>
        /// u = h - p·v in reduced form: π·(γ0π + γrπ)·R·T is exactly the p·v of vRegion5Calc,
        /// subtracted from the enthalpy term.
        /// </summary>
        public double uRegion5Calc(double pressure, double temperature)
        {
            double _u = 0;
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double _Gamma_r_Tow = this.fnRegion5GammaTowr(pressure, temperature);
            double _Gamma_0_Tow = this.fnRegion5GammaTow0(pressure, temperature);
            double _Gamma_0_Pi = 1 / _Pi;
            double _Gamma_r_Pi = this.fnRegion5GammaPir(pressure, temperature);
            _u = (_Tow * (_Gamma_0_Tow + _Gamma_r_Tow) - _Pi * (_Gamma_0_Pi + _Gamma_r_Pi)) * this.R * temperature;
            return _u;
        }

        /// <summary>
        /// s = (τ·(γ0τ + γrτ) - (γ0 + γr))·R, which equals (h - g)/T with g = (γ0 + γr)·R·T.
        /// </summary>
        public double sRegion5Calc(double pressure, double temperature)
        {
            double _Entropy = 0;
            double _Tow = this.Eqn32T_ / temperature;

            double _Gamma_r_Tow = this.fnRegion5GammaTowr(pressure, temperature);
            double _Gamma_0_Tow = this.fnRegion5GammaTow0(pressure, temperature);
            double _Gamma_0 = this.fnRegion5Gamma0(pressure, temperature);
            double _Gamma_r = this.fnRegion5Gammar(pressure, temperature);
            _Entropy = (_Tow * (_Gamma_0_Tow + _Gamma_r_Tow) - (_Gamma_0 + _Gamma_r)) * this.R;
            return _Entropy;
        }

        /// <summary>
        /// cp = -τ²·(γ0ττ + γrττ)·R. It needs only temperature derivatives of the ideal and
        /// residual parts.
        /// </summary>
        public double CpRegion5Calc(double pressure, double temperature)
        {
            double _Cp = 0;
            double _Tow = this.Eqn32T_ / temperature;

            double _Gamma_0_TowTow = this.fnRegion5GammaTowTow0(pressure, temperature);
            double _Gamma_r_TowTow = this.fnRegion5GammaTowTowr(pressure, temperature);

            _Cp = _Tow * _Tow * (_Gamma_0_TowTow + _Gamma_r_TowTow) * (-1) * this.R;

            return _Cp;
        }

        /// <summary>
        /// cv is cp minus R·(1 + π·γrπ - τ·π·γrπτ)²/(1 - π²·γrππ). The ideal-gas part enters only
        /// through γ0ττ, since γ0π is 1/π.
        /// </summary>
        public double CvRegion5Calc(double pressure, double temperature)
        {
            double _Cv = 0;
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;

            double _Gamma_0_TowTow = this.fnRegion5GammaTowTow0(pressure, temperature);
            double _Gamma_r_TowTow = this.fnRegion5GammaTowTowr(pressure, temperature);
            double _Gamma_r_Pi = this.fnRegion5GammaPir(pressure, temperature);
            double _Gamma_r_PiTow = this.fnRegion5GammaPiTowr(pressure, temperature);
            double _Gamma_r_PiPi = this.fnRegion5GammaPiPir(pressure, temperature);

            _Cv = (_Tow * _Tow * (_Gamma_0_TowTow + _Gamma_r_TowTow) * (-1) - Math.Pow(1 + _Pi * _Gamma_r_Pi - _Tow * _Pi * _Gamma_r_PiTow, 2) / (1 - _Pi * _Pi * _Gamma_r_PiPi)) * this.R;
            return _Cv;
        }

        /// <summary>
        /// Speed of sound in m/s. The factor 1000 turns R·T from kJ/kg into J/kg. A negative
        /// quotient gives NaN from Math.Sqrt.
        /// </summary>
        public double wRegion5Calc(double pressure, double temperature)
        {
            double _w = 0;
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;

            double _Gamma_0_TowTow = this.fnRegion5GammaTowTow0(pressure, temperature);
            double _Gamma_r_TowTow = this.fnRegion5GammaTowTowr(pressure, temperature);
            double _Gamma_r_Pi = this.fnRegion5GammaPir(pressure, temperature);
            double _Gamma_r_PiTow = this.fnRegion5GammaPiTowr(pressure, temperature);
            double _Gamma_r_PiPi = this.fnRegion5GammaPiPir(pressure, temperature);

            _w = Math.Sqrt((1 + 2 * _Pi * _Gamma_r_Pi + _Pi * _Pi * _Gamma_r_Pi * _Gamma_r_Pi) / (1 - _Pi * _Pi * _Gamma_r_PiPi + Math.Pow(1 + _Pi * _Gamma_r_Pi - _Tow * _Pi * _Gamma_r_PiTow, 2) / (_Tow * _Tow * (_Gamma_0_TowTow + _Gamma_r_TowTow))) * this.R * temperature * 1000);
            return _w;
        }

        /// <summary>
        /// αv = (1 + π·γrπ - τ·π·γrπτ)/(1 + π·γrπ)/T. With all residual terms at zero it becomes
        /// the ideal-gas 1/T.
        /// </summary>
        public double alphavRegion5Calc(double pressure, double temperature)
        {
            double _alphav = 0;
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double _Gamma_r_Pi = this.fnRegion5GammaPir(pressure, temperature);
            double _Gamma_r_PiTow = this.fnRegion5GammaPiTowr(pressure, temperature);

            _alphav = (1 + _Pi * _Gamma_r_Pi - _Tow * _Pi * _Gamma_r_PiTow) / (1 + _Pi * _Gamma_r_Pi) / temperature;

            return _alphav;
        }
        /// <summary>
        /// (1/p)(dp/dT)_v obtained as αv/(κT·p), since (dp/dT)_v = αv/κT. A zero pressure gives
        /// infinity or NaN.
        /// </summary>
        public double alphapRegion5Calc(double pressure, double temperature)
        {
            double _alphav = this.alphavRegion5Calc(pressure, temperature);
            double _kT = this.kTRegion5Calc(pressure, temperature);

            return _alphav / (_kT * pressure);
        }
        /// <summary>
        /// κT = (1 - π²·γrππ)/(1 + π·γrπ)/p, in the inverse of the pressure unit. With the residual
        /// at zero it is 1/p.
        /// </summary>
        public double kTRegion5Calc(double pressure, double temperature)
        {
            double _kT = 0;
            double _Pi = pressure / this.Eqn32P_;
            double _Gamma_r_Pi = this.fnRegion5GammaPir(pressure, temperature);
            double _Gamma_r_PiPi = this.fnRegion5GammaPiPir(pressure, temperature);

            _kT = (1 - _Pi * _Pi * _Gamma_r_PiPi) / (1 + _Pi * _Gamma_r_Pi) / pressure;

            return _kT;
        }

        /// <summary>
        /// g = h - T·s at the same pressure and temperature.
        /// </summary>
        public double GibbsFreeRegion5Calc(double pressure, double temperature)
        {
            double _GibbsFree;
            double _Enthalpy = this.EnthalpyRegion5Calc(pressure, temperature);
            double _Entropy = this.sRegion5Calc(pressure, temperature);

            _GibbsFree = _Enthalpy - temperature * _Entropy;
            return _GibbsFree;
        }

        /// <summary>
        /// f = u - T·s at the same pressure and temperature.
        /// </summary>
        public double HelmEnergyRegion5Calc(double pressure, double temperature)
        {
            double _HelmEnergy = 0;
            double _InternalEnergy = this.uRegion5Calc(pressure, temperature);
            double _Entropy = this.sRegion5Calc(pressure, temperature);

            _HelmEnergy = _InternalEnergy - temperature * _Entropy;
            return _HelmEnergy;
        }

        /// <summary>
        /// μ = -v·(1 - T·αv)·1000/cp in K/MPa, as in region 3. Here v comes from vRegion5Calc,
        /// which rewrites the fields v, Pi and Tow for this state.
        /// </summary>
        public double JouleThomCoeffRegion5Calc(double pressure, double temperature)
        {
            double _JouleThomCoeff = 0;
            double _Volume = this.vRegion5Calc(pressure, temperature);
            double _alphav = alphavRegion5Calc(pressure, temperature);
            double _Cp = this.CpRegion5Calc(pressure, temperature);

            _JouleThomCoeff = _Volume * (1 - temperature * _alphav) * -1 * 1000 / _Cp;
            return _JouleThomCoeff;
        }

        /// <summary>
        /// -μ·cp, with cp built inline by the same expression as CpRegion5Calc and μ read from the
        /// field JouleThomCoeff. That field has to be set for this state first, as Region5Calc
        /// does.
        /// </summary>
        public double IsoJouleThomCoeffRegion5Calc(double pressure, double temperature)
        {
            double _IsoJouleThomCoeff = 0;
            double _Tow = this.Eqn32T_ / temperature;
            double _Gamma_0_TowTow = this.fnRegion5GammaTowTow0(pressure, temperature);
            double _Gamma_r_TowTow = this.fnRegion5GammaTowTowr(pressure, temperature);

            double _Cp = _Tow * _Tow * (_Gamma_0_TowTow + _Gamma_r_TowTow) * (-1) * this.R;

            _IsoJouleThomCoeff = JouleThomCoeff * _Cp * -1;
            return _IsoJouleThomCoeff;
        }

        /// <summary>
        /// κ = w²/(p·v·1e6). w comes from pressure and temperature, while volume enters only the
        /// denominator, so the result holds only when volume is the state's own v, as Region5Calc
        /// passes it.
        /// </summary>
        public double IsentropicExpRegion5Calc(double volume, double pressure, double temperature)
        {
            double _IsenExp = 0;
            double _w = this.wRegion5Calc(pressure, temperature);
            _IsenExp = _w * _w / (pressure * volume * 1000000);
            return _IsenExp;
        }

        /// <summary>
        /// δT = v·(1 - T·αv), with v and αv both computed from pressure and temperature.
        /// </summary>
        public double IsoThrottCoeffRegion5Calc(double pressure, double temperature)
        {
            double _IsoThrottCoeff = 0;
            double _Volume = this.vRegion5Calc(pressure, temperature);
            double _alphav = this.alphavRegion5Calc(pressure, temperature);

            _IsoThrottCoeff = _Volume * (1 - temperature * _alphav);
            return _IsoThrottCoeff;
        }

        /// <summary>
        /// cp comes from pressure and temperature, but viscosity and conductivity come from the
        /// density argument. Region5Calc passes 1/this.v so all three describe one state.
        /// </summary>
        public double PrandtlNoRegion5Calc(double density, double pressure, double temperature)
        {
            double _Prandtl = 0;
            double _Cp = this.CpRegion5Calc(pressure, temperature);
            double _Eta = DynamicViscosityCalc(density, temperature);
            double _ThermCond = ThermalConductivityCalc(density, pressure, temperature);
            _Prandtl = _Eta * _Cp * Math.Pow(_ThermCond, -1) * 0.001;

            return _Prandtl;
        }

        /// <summary>
        /// λ/(rho·cp), with cp·1000 taking kJ to J and the 1e6 scaling the quotient.
        /// </summary>
        public double ThermDiffRegion5Calc(double density, double pressure, double temperature)
        {
            double _ThermDiff = 0;
            double _Cp = this.CpRegion5Calc(pressure, temperature);
            double _ThermCond = ThermalConductivityCalc(density, pressure, temperature);

            _ThermDiff = _ThermCond / (density * _Cp * 1000) * 1000000;
            return _ThermDiff;
        }

        /// <summary>
        /// η/rho with the viscosity at the given density.
        /// </summary>
        public double KinVisRegion5Calc(double density, double temperature)
        {
            double _KinVis = 0;
            double _Eta = DynamicViscosityCalc(density, temperature);
            _KinVis = _Eta / density;
            return _KinVis;
        }

        #region 饱和线上，液相和气相的 dv/dT
        /// <summary>
        /// (dv/dT)_p = v·αv, because αv is defined as (1/v)(dv/dT)_p.
        /// </summary>
        public double dvdT_PRegion5Calc(double pressure, double temperature)
        {
            double _dvdT = 0;
            double _v = this.vRegion5Calc(pressure, temperature);
            double _alphav = this.alphavRegion5Calc(pressure, temperature);
            _dvdT = _v * _alphav;
            return _dvdT;
        }
        #endregion
        #region
        /// <summary>
        /// (dv/dp)_T = -v·κT, because κT is -(1/v)(dv/dp)_T.
        /// </summary>
        public double dvdP_TRegion5Calc(double pressure, double temperature)
        {
            double _dvdP = 0;
            double _v = this.vRegion5Calc(pressure, temperature);
            double _kT = this.kTRegion5Calc(pressure, temperature);
            _dvdP = -_v * _kT;
            return _dvdP;
        }
        /// <summary>
        /// (dp/dT)_v = αv/κT by the cyclic relation.
        /// </summary>
        public double dPdT_vRegion5Calc(double pressure, double temperature)
        {
            double _dPdT = 0;
            double _alphav = this.alphavRegion5Calc(pressure, temperature);
            double _kT = this.kTRegion5Calc(pressure, temperature);
            _dPdT = _alphav / _kT;

            return _dPdT;
        }
        /// <summary>
        /// (dp/dv)_T = -1/(v·κT), the reciprocal of dvdP_TRegion5Calc.
        /// </summary>
        public double dPdv_TRegion5Calc(double pressure, double temperature)
        {
            double _dPdv = 0;
            double _v = this.vRegion5Calc(pressure, temperature);
            double _kT = this.kTRegion5Calc(pressure, temperature);

            _dPdv = -1 / (_v * _kT);

            return _dPdv;
        }
        #endregion
        #endregion

        #region 区域1
        private double fnRegion1GammaPi(double pressure, double Temperature)
        {
            double Pi = pressure / Eqn7P_;
            double Tow = Eqn7T_ / Temperature;
            double Gamma_r_Pi = 0;

            for (int i = 0; i < 34; i++)
            {
                Gamma_r_Pi = Gamma_r_Pi + Table2nArray[i] * Table2IArray[i] * Math.Pow(7.1 - Pi, Table2IArray[i] - 1) * Math.Pow(Tow - 1.222, Table2JArray[i]) * (-1);
            }
            return Gamma_r_Pi;
        }

        /// <summary>
        /// Second π-derivative: the two chain-rule signs from (7.1-π) cancel, so no (-1) appears.
        /// </summary>
        private double fnRegion1GammaPiPi(double pressure, double temperature)
        {
            double Pi = pressure / Eqn7P_;
            double Tow = Eqn7T_ / temperature;
            double Gamma_r_PiPi = 0;

            for (int i = 0; i < 34; i++)
            {
                Gamma_r_PiPi = Gamma_r_PiPi + Table2nArray[i] * Table2IArray[i] * (Table2IArray[i] - 1) * Math.Pow(7.1 - Pi, Table2IArray[i] - 2) * Math.Pow(Tow - 1.222, Table2JArray[i]);
            }
            return Gamma_r_PiPi;
        }

        /// <summary>
        /// Mixed π-τ derivative: one sign comes from the π-derivative, and the τ-derivative of
        /// (τ-1.222)^J adds none.
        /// </summary>
        private double fnRegion1GammaPiTow(double pressure, double temperature)
        {
            double Pi = pressure / Eqn7P_;
            double Tow = Eqn7T_ / temperature;
            double Gamma_r_PiTow = 0;

            for (int i = 0; i < 34; i++)
            {
                Gamma_r_PiTow = Gamma_r_PiTow + Table2nArray[i] * Table2IArray[i] * Math.Pow(7.1 - Pi, Table2IArray[i] - 1) * Table2JArray[i] * Math.Pow(Tow - 1.222, Table2JArray[i] - 1) * (-1);
            }
            return Gamma_r_PiTow;
        }

        /// <summary>
        /// τ-derivative: J·(τ-1.222)^(J-1) carries no sign, so none is applied.
        /// </summary>
        private double fnRegion1GammaTow(double pressure, double temperature)
        {
            double Pi = pressure / Eqn7P_;
            double Tow = Eqn7T_ / temperature;
            double Gamma_r_Tow = 0;

            for (int i = 0; i < 34; i++)
            {
                Gamma_r_Tow = Gamma_r_Tow + Table2nArray[i] * Math.Pow(7.1 - Pi, Table2IArray[i]) * Table2JArray[i] * Math.Pow(Tow - 1.222, Table2JArray[i] - 1);
            }
            return Gamma_r_Tow;
        }

        /// <summary>
        /// Second τ-derivative, J·(J-1)·(τ-1.222)^(J-2), again without a sign.
        /// </summary>
        private double fnRegion1GammaTowTow(double pressure, double temperature)
        {
            double Pi = pressure / Eqn7P_;
            double Tow = Eqn7T_ / temperature;
            double Gamma_r_TowTow = 0;

            for (int i = 0; i < 34; i++)
            {
                Gamma_r_TowTow = Gamma_r_TowTow + Table2nArray[i] * Math.Pow(7.1 - Pi, Table2IArray[i]) * Table2JArray[i] * (Table2JArray[i] - 1) * Math.Pow(Tow - 1.222, Table2JArray[i] - 2);
            }
            return Gamma_r_TowTow;
        }

        /// <summary>
        /// The region-1 γ itself, the plain sum of the 34 terms.
        /// </summary>
        private double fnRegion1Gamma(double pressure, double temperature)
        {
            double Pi = pressure / Eqn7P_;
            double Tow = Eqn7T_ / temperature;
            double Gamma_r = 0;

            for (int i = 0; i < 34; i++)
            {
                Gamma_r = Gamma_r + Table2nArray[i] * Math.Pow(7.1 - Pi, Table2IArray[i]) * Math.Pow(Tow - 1.222, Table2JArray[i]);
            }
            return Gamma_r;
        }


        #endregion

        #region 向后求解区域2相关函数
        /// <summary>
        /// Ideal-gas part γ0 = ln π + Σ n0·τ^J0 over 9 terms, with π and τ reduced by Eqn16P_ and
        /// Eqn16T_. The result is also stored in the shared field Gamma0. A zero pressure gives
        /// negative infinity from Math.Log, and a negative one gives NaN.
        /// </summary>
        public double fnRegion2Gamma0(double pressure, double temperature)
        {
            double Pi = pressure / Eqn16P_;
            double Tow = Eqn16T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 9; i++)
            {
                _Sum = _Sum + Table10n0Array[i] * Math.Pow(Tow, Table10J0Array[i]);
            }

            Gamma0 = Math.Log(Pi) + _Sum;
            return Gamma0;
        }

        /// <summary>
        /// τ-derivative of the ideal part. ln π drops out, so only temperature is needed.
        /// </summary>
        public double fnRegion2GammaTow0(double temperature)
        {
            double Tow = Eqn16T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 9; i++)
            {
                _Sum = _Sum + Table10n0Array[i] * Table10J0Array[i] * Math.Pow(Tow, Table10J0Array[i] - 1);
            }

            return _Sum;
        }

        /// <summary>
        /// Second τ-derivative of the ideal part, also independent of pressure.
        /// </summary>
        public double fnRegion2GammaTowTow0(double temperature)
        {
            double Tow = Eqn16T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 9; i++)
            {
                _Sum = _Sum + Table10n0Array[i] * Table10J0Array[i] * (Table10J0Array[i] - 1) * Math.Pow(Tow, Table10J0Array[i] - 2);
            }

            return _Sum;
        }

        /// <summary>
        /// Residual part γr = Σ n·π^I·(τ-0.5)^J over 43 terms from the Table11 arrays.
        /// </summary>
        public double fnRegion2Gammar(double pressure, double temperature)
        {
            double Pi = pressure / Eqn16P_;
            double Tow = Eqn16T_ / temperature;
            double Gamma_r = 0;

            for (int i = 0; i < 43; i++)
            {
                Gamma_r = Gamma_r + Table11nArray[i] * Math.Pow(Pi, Table11IArray[i]) * Math.Pow(Tow - 0.5, Table11JArray[i]);
            }

            return Gamma_r;
        }

        /// <summary>
        /// ∂γr/∂π: each term becomes n·I·π^(I-1)·(τ-0.5)^J.
        /// </summary>
        public double fnRegion2GammaPir(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double Gamma_r_pi = 0;

            for (int i = 0; i < 43; i++)
            {
                Gamma_r_pi = Gamma_r_pi + Table11nArray[i] * Table11IArray[i] * Math.Pow(_Pi, Table11IArray[i] - 1) * Math.Pow(_Tow - 0.5, Table11JArray[i]);
            }

            return Gamma_r_pi;
        }

        /// <summary>
        /// ∂²γr/∂π²: n·I·(I-1)·π^(I-2)·(τ-0.5)^J.
        /// </summary>
        public double fnRegion2GammaPiPir(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double Gamma_r_pipi = 0;

            for (int i = 0; i < 43; i++)
            {
                Gamma_r_pipi = Gamma_r_pipi + Table11nArray[i] * Table11IArray[i] * (Table11IArray[i] - 1) * Math.Pow(_Pi, Table11IArray[i] - 2) * Math.Pow(_Tow - 0.5, Table11JArray[i]);
            }

            return Gamma_r_pipi;
        }

        /// <summary>
        /// ∂γr/∂τ: n·π^I·J·(τ-0.5)^(J-1).
        /// </summary>
        public double fnRegion2GammaTowr(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double Gamma_r_tow = 0;

            for (int i = 0; i < 43; i++)
            {
                Gamma_r_tow = Gamma_r_tow + Table11nArray[i] * Math.Pow(_Pi, Table11IArray[i]) * Table11JArray[i] * Math.Pow(_Tow - 0.5, Table11JArray[i] - 1);
            }

            return Gamma_r_tow;
        }

        /// <summary>
        /// The same mixed π-τ sum as fnRegion2GammaPiTowr, with the same inputs giving the same
        /// value.
        /// </summary>
        public double fnRegion2GammaTowr_Pi(double pressure, double temperature)
        {
            double Gamma_r_piTow = 0;
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;

            for (int i = 0; i < 43; i++)
            {
                Gamma_r_piTow = Gamma_r_piTow + Table11nArray[i] * Table11IArray[i] * Math.Pow(_Pi, Table11IArray[i] - 1) * Table11JArray[i] * Math.Pow(_Tow - 0.5, Table11JArray[i] - 1);
            }

            return Gamma_r_piTow;
        }

        /// <summary>
        /// ∂²γr/∂τ²: n·π^I·J·(J-1)·(τ-0.5)^(J-2).
        /// </summary>
        public double fnRegion2GammaTowTowr(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double Gamma_r_towtow = 0;

            for (int i = 0; i < 43; i++)
            {
                Gamma_r_towtow = Gamma_r_towtow + Table11nArray[i] * Math.Pow(_Pi, Table11IArray[i]) * Table11JArray[i] * (Table11JArray[i] - 1) * Math.Pow(_Tow - 0.5, Table11JArray[i] - 2);
            }

            return Gamma_r_towtow;
        }

        /// <summary>
        /// ∂²γr/∂π∂τ: n·I·π^(I-1)·J·(τ-0.5)^(J-1).
        /// </summary>
        public double fnRegion2GammaPiTowr(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double Gamma_r_piTow = 0;

            for (int i = 0; i < 43; i++)
            {
                Gamma_r_piTow = Gamma_r_piTow + Table11nArray[i] * Table11IArray[i] * Math.Pow(_Pi, Table11IArray[i] - 1) * Table11JArray[i] * Math.Pow(_Tow - 0.5, Table11JArray[i] - 1);
            }

            return Gamma_r_piTow;
        }

        /// <summary>
        /// Ideal part with the exponents of Table10J0Array but the coefficients of
        /// Table10n0MetaArray. Unlike fnRegion2Gamma0 it does not store into Gamma0.
        /// </summary>
        public double fnRegion2MetaGamma0(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 9; i++)
            {
                _Sum = _Sum + Table10n0MetaArray[i] * Math.Pow(_Tow, Table10J0Array[i]);
            }

            return Math.Log(_Pi) + _Sum;
        }

        /// <summary>
        /// The π-derivative of ln π is 1/π, so temperature does not enter.
        /// </summary>
        public double fnRegion2MetaGammaPi0(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            return 1 / _Pi;
        }
        /// <summary>
        /// Second π-derivative of ln π, -1/π².
        /// </summary>
        public double fnRegion2MetaGammaPiPi0(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            return -1 / (_Pi * _Pi);
        }
        /// <summary>
        /// τ-derivative of the Meta ideal part; pressure does not enter.
        /// </summary>
        public double fnRegion2MetaGammaTow0(double pressure, double temperature)
        {
            double _Tow = Eqn16T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 9; i++)
            {
                _Sum = _Sum + Table10n0MetaArray[i] * Table10J0Array[i] * Math.Pow(_Tow, Table10J0Array[i] - 1);
            }

            return _Sum;
        }

        /// <summary>
        /// Second τ-derivative of the Meta ideal part.
        /// </summary>
        public double fnRegion2MetaGammaTowTow0(double pressure, double temperature)
        {
            double _Tow = Eqn16T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 9; i++)
            {
                _Sum = _Sum + Table10n0MetaArray[i] * Table10J0Array[i] * (Table10J0Array[i] - 1) * Math.Pow(_Tow, Table10J0Array[i] - 2);
            }

            return _Sum;
        }

        /// <summary>
        /// Meta residual part over 13 terms from the Table16 arrays, same form as fnRegion2Gammar.
        /// </summary>
        public double fnRegion2MetaGammar(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double MtGamma_r = 0;

            for (int i = 0; i < 13; i++)
            {
                MtGamma_r = MtGamma_r + Table16nArray[i] * Math.Pow(_Pi, Table16IArray[i]) * Math.Pow(_Tow - 0.5, Table16JArray[i]);
            }

            return MtGamma_r;
        }

        /// <summary>
        /// ∂/∂π of the Meta residual.
        /// </summary>
        public double fnRegion2MetaGammaPir(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double MtGammaPir = 0;

            for (int i = 0; i < 13; i++)
            {
                MtGammaPir = MtGammaPir + Table16nArray[i] * Table16IArray[i] * Math.Pow(_Pi, Table16IArray[i] - 1) * Math.Pow(_Tow - 0.5, Table16JArray[i]);
            }

            return MtGammaPir;
        }

        /// <summary>
        /// ∂²/∂π² of the Meta residual.
        /// </summary>
        public double fnRegion2MetaGammaPiPir(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double MtGammaPiPir = 0;

            for (int i = 0; i < 13; i++)
            {
                MtGammaPiPir = MtGammaPiPir + Table16nArray[i] * Table16IArray[i] * (Table16IArray[i] - 1) * Math.Pow(_Pi, Table16IArray[i] - 2) * Math.Pow(_Tow - 0.5, Table16JArray[i]);
            }

            return MtGammaPiPir;
        }

        /// <summary>
        /// ∂/∂τ of the Meta residual.
        /// </summary>
        public double fnRegion2MetaGammaTowr(double pressure, double temperature)
        {
            double MtGammaTowr = 0;
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;

            for (int i = 0; i < 13; i++)
            {
                MtGammaTowr = MtGammaTowr + Table16nArray[i] * Math.Pow(_Pi, Table16IArray[i]) * Table16JArray[i] * Math.Pow(_Tow - 0.5, Table16JArray[i] - 1);
            }

            return MtGammaTowr;
        }

        /// <summary>
        /// ∂²/∂τ² of the Meta residual.
        /// </summary>
        public double fnRegion2MetaGammaTowTowr(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double MtGammaTowTowr = 0;

            for (int i = 0; i < 13; i++)
            {
                MtGammaTowTowr = MtGammaTowTowr + Table16nArray[i] * Math.Pow(_Pi, Table16IArray[i]) * Table16JArray[i] * (Table16JArray[i] - 1) * Math.Pow(_Tow - 0.5, Table16JArray[i] - 2);
            }

            return MtGammaTowTowr;
        }

        /// <summary>
        /// Mixed π-τ derivative of the Meta residual.
        /// </summary>
        public double fnRegion2MetaGammaPiTowr(double pressure, double temperature)
        {
            double _Pi = pressure / Eqn16P_;
            double _Tow = Eqn16T_ / temperature;
            double MtGammaPiTowr = 0;
            for (int i = 0; i < 13; i++)
            {
                MtGammaPiTowr = MtGammaPiTowr + Table16nArray[i] * Table16IArray[i] * Math.Pow(_Pi, Table16IArray[i] - 1) * Table16JArray[i] * Math.Pow(_Tow - 0.5, Table16JArray[i] - 1);
            }

            return MtGammaPiTowr;

        }
        #endregion

        #region Sublimation pressure
        /// <summary>
        /// Writes the fields Thetasubl and Psubl from the field T and returns nothing. At T =
        /// 273.16 K, Thetasubl is 1, each power term equals its a coefficient, and Psubl becomes
        /// 0.000611657·exp of the sum of the three a coefficients.
        /// </summary>
        public void SublimationPressure()
        {
            // Reduced temperature is T over the triple-point temperature 273.16 K.
            Thetasubl = this.T / 273.16;

            // Psubl holds the running sum of the three terms until it is replaced by the pressure.
            Psubl = 0;
            for (int i = 0; i < 3; i++)
            {
                Psubl = Psubl + this.PSublaArray[i] * Math.Pow(this.Thetasubl, this.PSublbArray[i]);
            }

            // Sublimation pressure = pt * exp(sum a*theta^b / theta), in MPa (pt = 611.657 Pa).
            Psubl = 0.000611657 * Math.Exp(Psubl / Thetasubl);
        }
        #endregion
    }
}
