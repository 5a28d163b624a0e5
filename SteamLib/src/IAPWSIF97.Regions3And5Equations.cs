using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        #region 区域3 Helmholtz 自由能 (IF97 eq. 28, Table 30)
        // IF97 Table 30: element 0 is n1 of the n1*ln(Delta) term (I[0], J[0] unused);
        // elements 1..39 are n2..n40 of the sum n*Delta^I*Tau^J.
        public double[] Table30nArray =
        {
            0.10658070028513E+01,
            -0.15732845290239E+02, 0.20944396974307E+02, -0.76867707878716E+01, 0.26185947787954E+01,
            -0.28080781148620E+01, 0.12053369696517E+01, -0.84566812812502E-02, -0.12654315477714E+01,
            -0.11524407806681E+01, 0.88521043984318E+00, -0.64207765181607E+00, 0.38493460186671E+00,
            -0.85214708824206E+00, 0.48972281541877E+01, -0.30502617256965E+01, 0.39420536879154E-01,
            0.12558408424308E+00, -0.27999329698710E+00, 0.13899799569460E+01, -0.20189915023570E+01,
            -0.82147637173963E-02, -0.47596035734923E+00, 0.43984074473500E-01, -0.44476435428739E+00,
            0.90572070719733E+00, 0.70522450087967E+00, 0.10770512626332E+00, -0.32913623258954E+00,
            -0.50871062041158E+00, -0.22175400873096E-01, 0.94260751665092E-01, 0.16436278447961E+00,
            -0.13503372241348E-01, -0.14834345352472E-01, 0.57922953628084E-03, 0.32308904703711E-02,
            0.80964802996215E-04, -0.16557679795037E-03, -0.44923899061815E-04
        };

        /// <summary>
        /// Powers of _Delta, read at the same index as Table30nArray; every loop here starts at
        /// index 1, so the leading 0 is never read.
        /// </summary>
        public int[] Table30IArray =
        {
            0,
            0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2, 3, 3, 3,
            3, 3, 4, 4, 4, 4, 5, 5, 5, 6, 6, 6, 7, 8, 9, 9, 10, 10, 11
        };

        /// <summary>
        /// Powers of _Tow, paired index by index with Table30IArray; terms whose J is 0 add nothing
        /// to any _Tow derivative because J appears as a factor.
        /// </summary>
        public int[] Table30JArray =
        {
            0,
            0, 1, 2, 7, 10, 12, 23, 2, 6, 15, 17, 0, 2, 6, 7, 22, 26, 0, 2, 4,
            16, 26, 0, 2, 4, 26, 1, 3, 26, 0, 2, 26, 2, 26, 2, 26, 0, 1, 26
        };

        // Phi = n1*ln(Delta) + sum n*Delta^I*Tau^J, Delta = rho/Rhoc, Tau = Tc/T (eq. 28).
        public double fnRegion3Phi(double density, double temperature)
        {
            // _Delta is density over 322 kg/m3 and _Tow is Tc over T; for example, 500 kg/m3 at
            // 650 K gives _Delta ≈ 1.553 and _Tow ≈ 0.9955.
            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            double _Phi = 0;

            // Starts at 1 because element 0 belongs to the logarithmic term, which has no power
            // form and is added after the loop.
            for (int i = 1; i < 40; i++)
            {
                _Phi = _Phi + this.Table30nArray[i] * Math.Pow(_Delta, this.Table30IArray[i]) * Math.Pow(_Tow, this.Table30JArray[i]);
            }
            // Math.Log needs a positive density: zero gives negative infinity and a negative
            // density gives NaN.
            _Phi = _Phi + this.Table30nArray[0] * Math.Log(_Delta);

            return _Phi;
        }

        // Phi_Delta; PhiDeltaCalc holds the same sum (its pressure argument is not used).
        public double fnRegion3PhiDelta(double density, double temperature)
        {
            // PhiDeltaCalc takes temperature before density, the reverse of this method's order;
            // the 0 fills its pressure slot.
            return this.PhiDeltaCalc(0, temperature, density);
        }

        // Phi_DeltaDelta; the log term gives -n1/Delta^2.
        public double fnRegion3PhiDeltaDelta(double density, double temperature)
        {
            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            double _PhiDeltaDelta = 0;

            for (int i = 1; i < 40; i++)
            {
                // The factor I*(I-1) is zero for I = 0 and I = 1, so those terms add nothing even
                // though Math.Pow(_Delta, I-2) is then a negative power; this holds only while
                // density stays positive.
                _PhiDeltaDelta = _PhiDeltaDelta + this.Table30nArray[i] * this.Table30IArray[i] * (this.Table30IArray[i] - 1) * Math.Pow(_Delta, this.Table30IArray[i] - 2) * Math.Pow(_Tow, this.Table30JArray[i]);
            }
            // The second derivative of n1*ln(_Delta): n1/_Delta differentiates to -n1/_Delta^2.
            _PhiDeltaDelta = _PhiDeltaDelta - this.Table30nArray[0] / (_Delta * _Delta);

            return _PhiDeltaDelta;
        }

        // Phi_Tau; the log term does not depend on Tau.
        public double fnRegion3PhiTow(double density, double temperature)
        {
            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            double _PhiTow = 0;

            for (int i = 1; i < 40; i++)
            {
                // Each term n*Delta^I*Tau^J differentiates by _Tow to n*J*Delta^I*_Tow^(J-1), so
                // terms with J = 0 give zero.
                _PhiTow = _PhiTow + this.Table30nArray[i] * Math.Pow(_Delta, this.Table30IArray[i]) * this.Table30JArray[i] * Math.Pow(_Tow, this.Table30JArray[i] - 1);
            }

            return _PhiTow;
        }

        // Phi_TauTau.
        public double fnRegion3PhiTowTow(double density, double temperature)
        {
            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            double _PhiTowTow = 0;

            for (int i = 1; i < 40; i++)
            {
                // J*(J-1) removes the terms with J = 0 or 1, so only terms whose J is 2 or more
                // add to the sum.
                _PhiTowTow = _PhiTowTow + this.Table30nArray[i] * Math.Pow(_Delta, this.Table30IArray[i]) * this.Table30JArray[i] * (this.Table30JArray[i] - 1) * Math.Pow(_Tow, this.Table30JArray[i] - 2);
            }

            return _PhiTowTow;
        }

        // Phi_DeltaTau.
        public double fnRegion3PhiDeltaTow(double density, double temperature)
        {
            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            double _PhiDeltaTow = 0;

            for (int i = 1; i < 40; i++)
            {
                // Mixed derivative: the product I*J keeps only terms in which both exponents are
                // non-zero, and the logarithmic term has no _Tow, so it contributes nothing.
                _PhiDeltaTow = _PhiDeltaTow + this.Table30nArray[i] * this.Table30IArray[i] * Math.Pow(_Delta, this.Table30IArray[i] - 1) * this.Table30JArray[i] * Math.Pow(_Tow, this.Table30JArray[i] - 1);
            }

            return _PhiDeltaTow;
        }
        #endregion

        #region 区域5 Gibbs 自由能 (IF97 eqs. 32-34, Tables 37-38)
        // IF97 Table 37: ideal-gas part of region 5, Gamma0 = ln(Pi) + sum n0*Tau^J0.
        public double[] Table37n0Array =
        {
            -0.13179983674201E+02, 0.68540841634434E+01, -0.24805148933466E-01,
            0.36901534980333E+00, -0.31161318213925E+01, -0.32961626538917E+00
        };

        /// <summary>
        /// Exponents of _Tow for the six ideal-gas coefficients. The 0 makes the first coefficient
        /// a constant, and the negative entries give powers of T/1000 K.
        /// </summary>
        public int[] Table37J0Array = { 0, 1, -3, -2, -1, 2 };

        // IF97 Table 38: residual part of region 5, Gammar = sum n*Pi^I*Tau^J.
        public double[] Table38nArray =
        {
            0.15736404855259E-02, 0.90153761673944E-03, -0.50270077677648E-02,
            0.22440037409485E-05, -0.41163275453471E-05, 0.37919454822955E-07
        };

        public int[] Table38IArray = { 1, 1, 1, 2, 2, 3 };

        public int[] Table38JArray = { 1, 2, 3, 3, 9, 7 };

        // Gamma0 = ln(Pi) + sum n0*Tau^J0 (eq. 33), Pi = p/1 MPa, Tau = 1000 K/T.
        public double fnRegion5Gamma0(double pressure, double temperature)
        {
            // _Pi is pressure over Eqn32P_ (1 MPa) and _Tow is Eqn32T_ (1000 K) over temperature;
            // at 1500 K, _Tow ≈ 0.6667.
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 6; i++)
            {
                _Sum = _Sum + this.Table37n0Array[i] * Math.Pow(_Tow, this.Table37J0Array[i]);
            }

            // ln(_Pi) needs a positive pressure; at exactly 1 MPa it is 0, and Gamma0 is the
            // polynomial sum alone.
            return Math.Log(_Pi) + _Sum;
        }

        // Gamma0_Tau; pressure is not used.
        public double fnRegion5GammaTow0(double pressure, double temperature)
        {
            double _Tow = this.Eqn32T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 6; i++)
            {
                // n0*_Tow^J0 differentiates to n0*J0*_Tow^(J0-1), so the J0 = 0 constant drops
                // out.
                _Sum = _Sum + this.Table37n0Array[i] * this.Table37J0Array[i] * Math.Pow(_Tow, this.Table37J0Array[i] - 1);
            }

            return _Sum;
        }

        // Gamma0_TauTau; pressure is not used.
        public double fnRegion5GammaTowTow0(double pressure, double temperature)
        {
            double _Tow = this.Eqn32T_ / temperature;
            double _Sum = 0;

            for (int i = 0; i < 6; i++)
            {
                // J0*(J0-1) zeroes the terms with J0 = 0 and J0 = 1; a negative exponent gives a
                // positive factor, for example J0 = -3 becomes 12*n0*_Tow^-5.
                _Sum = _Sum + this.Table37n0Array[i] * this.Table37J0Array[i] * (this.Table37J0Array[i] - 1) * Math.Pow(_Tow, this.Table37J0Array[i] - 2);
            }

            return _Sum;
        }

        // Gammar = sum n*Pi^I*Tau^J (eq. 34).
        public double fnRegion5Gammar(double pressure, double temperature)
        {
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double Gamma_r = 0;

            for (int i = 0; i < 6; i++)
            {
                Gamma_r = Gamma_r + this.Table38nArray[i] * Math.Pow(_Pi, this.Table38IArray[i]) * Math.Pow(_Tow, this.Table38JArray[i]);
            }

            return Gamma_r;
        }

        public double fnRegion5GammaPir(double pressure, double temperature)
        {
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double Gamma_r_pi = 0;

            for (int i = 0; i < 6; i++)
            {
                Gamma_r_pi = Gamma_r_pi + this.Table38nArray[i] * this.Table38IArray[i] * Math.Pow(_Pi, this.Table38IArray[i] - 1) * Math.Pow(_Tow, this.Table38JArray[i]);
            }

            return Gamma_r_pi;
        }

        /// <summary>
        /// Gammar_PiPi: I*(I-1) is zero for the three I = 1 terms, so only the I = 2 and I = 3
        /// terms remain.
        /// </summary>
        public double fnRegion5GammaPiPir(double pressure, double temperature)
        {
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double Gamma_r_pipi = 0;

            for (int i = 0; i < 6; i++)
            {
                Gamma_r_pipi = Gamma_r_pipi + this.Table38nArray[i] * this.Table38IArray[i] * (this.Table38IArray[i] - 1) * Math.Pow(_Pi, this.Table38IArray[i] - 2) * Math.Pow(_Tow, this.Table38JArray[i]);
            }

            return Gamma_r_pipi;
        }

        /// <summary>
        /// Gammar_Tau: every J is at least 1, so no term drops out, and each power of _Tow falls by
        /// one.
        /// </summary>
        public double fnRegion5GammaTowr(double pressure, double temperature)
        {
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double Gamma_r_tow = 0;

            for (int i = 0; i < 6; i++)
            {
                Gamma_r_tow = Gamma_r_tow + this.Table38nArray[i] * Math.Pow(_Pi, this.Table38IArray[i]) * this.Table38JArray[i] * Math.Pow(_Tow, this.Table38JArray[i] - 1);
            }

            return Gamma_r_tow;
        }

        /// <summary>
        /// Gammar_TauTau: J*(J-1) removes the single J = 1 term; the J = 9 term, for example,
        /// becomes 72*n*_Pi^2*_Tow^7.
        /// </summary>
        public double fnRegion5GammaTowTowr(double pressure, double temperature)
        {
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double Gamma_r_towtow = 0;

            for (int i = 0; i < 6; i++)
            {
                Gamma_r_towtow = Gamma_r_towtow + this.Table38nArray[i] * Math.Pow(_Pi, this.Table38IArray[i]) * this.Table38JArray[i] * (this.Table38JArray[i] - 1) * Math.Pow(_Tow, this.Table38JArray[i] - 2);
            }

            return Gamma_r_towtow;
        }

        /// <summary>
        /// Gammar_PiTau: the product I*J lowers both powers by one; the last term (I = 3, J = 7),
        /// for example, becomes 21*n*_Pi^2*_Tow^6.
        /// </summary>
        public double fnRegion5GammaPiTowr(double pressure, double temperature)
        {
            double _Pi = pressure / this.Eqn32P_;
            double _Tow = this.Eqn32T_ / temperature;
            double Gamma_r_piTow = 0;

            for (int i = 0; i < 6; i++)
            {
                Gamma_r_piTow = Gamma_r_piTow + this.Table38nArray[i] * this.Table38IArray[i] * Math.Pow(_Pi, this.Table38IArray[i] - 1) * this.Table38JArray[i] * Math.Pow(_Tow, this.Table38JArray[i] - 1);
            }

            return Gamma_r_piTow;
        }
        #endregion
    }
}
