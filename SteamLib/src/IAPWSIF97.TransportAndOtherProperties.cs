using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        #region 压缩因子
        // Compressibility factor Z = p*v/(R*T). p*v in MPa*m3/kg times 1000 gives kJ/kg, the unit of
        // R*T. Stored in the field Z as well as returned.
        public double CompressibilityCalc(double pressure, double volume, double temperature)
        {
            Z = pressure * volume * 1000 / (this.R * temperature);

            return Z;
        }
        #endregion

        #region 粘度 (IAPWS R12-08)
        // R12-08 eq. 11: H0..H3 of the dilute-gas term Mu0.
        private double[] ViscosityH0Array = { 1.67752, 2.20462, 0.6366564, -0.241605 };

        // R12-08 eq. 12: the 21 nonzero Hij of the residual term Mu1.
        private double[] ViscosityH1nArray =
        {
            0.520094, 0.850895e-1, -0.108374e1, -0.289555, 0.222531, 0.999115, 0.188797e1,
            0.126613e1, 0.120573, -0.281378, -0.906851, -0.772479, -0.489837, -0.257040,
            0.161913, 0.257399, -0.325372e-1, 0.698452e-1, 0.872102e-2, -0.435673e-2,
            -0.593264e-3
        };

        private int[] ViscosityH1IArray =
        {
            0, 1, 2, 3, 0, 1, 2, 3, 5, 0, 1, 2, 3, 4, 0, 1, 0, 3, 4, 3, 5
        };

        private int[] ViscosityH1JArray =
        {
            0, 0, 0, 0, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 3, 3, 4, 4, 5, 6, 6
        };

        // Dynamic viscosity in microPa s, R12-08 eq. 10: Mu = Mu0(T) * Mu1(rho,T) * Mu2, with
        // T_ = T/Tc and rho_ = rho/Rhoc. The critical enhancement Mu2 is taken as 1, as the release
        // allows for industrial use; it departs noticeably from 1 only in a small region around
        // the critical point.
        public double DynamicViscosityCalc(double density, double temperature)
        {
            double _T = temperature / Tc;
            double _Rho = density / this.Rhoc;

            // Eq. 11: Mu0 = 100*sqrt(T_) / sum Hi/T_^i.
            double _Sum0 = 0;
            for (int i = 0; i < 4; i++)
            {
                _Sum0 = _Sum0 + this.ViscosityH0Array[i] / Math.Pow(_T, i);
            }
            double _Mu0 = 100 * Math.Sqrt(_T) / _Sum0;

            // Eq. 12: Mu1 = exp(rho_ * sum Hij*(1/T_ - 1)^i*(rho_ - 1)^j).
            double _Sum1 = 0;
            for (int i = 0; i < 21; i++)
            {
                _Sum1 = _Sum1 + this.ViscosityH1nArray[i] * Math.Pow(1 / _T - 1, this.ViscosityH1IArray[i]) * Math.Pow(_Rho - 1, this.ViscosityH1JArray[i]);
            }
            double _Mu1 = Math.Exp(_Rho * _Sum1);

            return _Mu0 * _Mu1;
        }
        #endregion

        #region 导热系数 (IAPWS R15-11)
        // R15-11 eq. 16: L0..L4 of the dilute-gas term Lamda0.
        private double[] ThermCondL0Array = { 2.443221e-3, 1.323095e-2, 6.770357e-3, -3.454586e-3, 4.096266e-4 };

        // R15-11 eq. 17: the 28 Lij of the residual term Lamda1 (i = 0..4, j = 0..5).
        private double[] ThermCondL1nArray =
        {
            1.60397357, -0.646013523, 0.111443906, 0.102997357, -0.0504123634, 0.00609859258,
            2.33771842, -2.78843778, 1.53616167, -0.463045512, 0.0832827019, -0.00719201245,
            2.19650529, -4.54580785, 3.55777244, -1.40944978, 0.275418278, -0.0205938816,
            -1.21051378, 1.60812989, -0.621178141, 0.0716373224,
            -2.7203370, 4.57586331, -3.18369245, 1.1168348, -0.19268305, 0.012913842
        };

        private int[] ThermCondL1IArray =
        {
            0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 4, 4
        };

        private int[] ThermCondL1JArray =
        {
            0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 0, 1, 2, 3, 4, 5
        };

        // R15-11 eq. 25 (industrial use): 1/zeta at the reference temperature 1.5*Tc as a polynomial
        // sum a_i*rho_^i, one row of six a_i per density band (upper band limits 0.310559006,
        // 0.776397516, 1.242236025, 1.863354037, none).
        private double[,] ThermCondRefArray =
        {
            { 6.53786807199516, -5.61149954923348, 3.39624167361325, -2.27492629730878, 10.2631854662709, 1.97815050331519 },
            { 6.52717759281799, -6.30816983387575, 8.08379285492595, -9.82240510197603, 12.1358413791395, -5.54349664571295 },
            { 5.35500529896124, -3.96415689925446, 8.91990208918795, -12.0338729505790, 9.19494865194302, -2.16866274479712 },
            { 1.55225959906681, 0.464621290821181, 8.93237374861479, -11.0321960061126, 6.16780999933360, -0.965458722086812 },
            { 1.11999926419994, 0.595748562571649, 9.88952565078920, -10.3255051147040, 4.66861294457414, -0.503243546373828 }
        };

        // Thermal conductivity in W/(m K), R15-11 eq. 10 in its industrial form:
        // Lamda = Lamda0(T)*Lamda1(rho,T) + Lamda2(rho,T), evaluated in mW/(m K) and returned /1000.
        // For Lamda2 the release has (drho/dp)_T, cp, cp/cv taken from IF97 and zeta at 1.5*Tc from
        // eq. 25. The IF97 region follows the IAPWSIF97Calc split: liquid (region 1) or vapour
        // (region 2) by density up to 623.15 K, region 3 above P23 up to 863.15 K, region 2 up to
        // 1073.15 K, region 5 above. Returns -1 outside the release's range, which within IF97's
        // (p <= 100 MPa) ends at 1173.15 K.
        public double ThermalConductivityCalc(double density, double pressure, double temperature)
        {
            if (temperature > 1173.15)
            {
                return -1;
            }

            double _T = temperature / Tc;
            double _Rho = density / this.Rhoc;

            // Eq. 16: Lamda0 = sqrt(T_) / sum Lk/T_^k.
            double _Sum0 = 0;
            for (int i = 0; i < 5; i++)
            {
                _Sum0 = _Sum0 + this.ThermCondL0Array[i] / Math.Pow(_T, i);
            }
            double _Lamda0 = Math.Sqrt(_T) / _Sum0;

            // Eq. 17: Lamda1 = exp(rho_ * sum Lij*(1/T_ - 1)^i*(rho_ - 1)^j).
            double _Sum1 = 0;
            for (int i = 0; i < 28; i++)
            {
                _Sum1 = _Sum1 + this.ThermCondL1nArray[i] * Math.Pow(1 / _T - 1, this.ThermCondL1IArray[i]) * Math.Pow(_Rho - 1, this.ThermCondL1JArray[i]);
            }
            double _Lamda1 = Math.Exp(_Rho * _Sum1);

            // Critical enhancement Lamda2 (eqs. 18-22); it vanishes at zero density.
            double _Lamda2 = 0;
            if (density > 0)
            {
                // (drho/dp)_T = rho*kT in kg/(m3 MPa), with kT in 1/MPa from the IF97 region.
                double _Cp, _Cv, _kT;
                if (temperature <= 623.15)
                {
                    if (density > this.Rhoc)
                    {
                        _Cp = CpRegion1Calc(pressure, temperature);
                        _Cv = CvRegion1Calc(pressure, temperature);
                        _kT = kTRegion1Calc(pressure, temperature);
                    }
                    else
                    {
                        _Cp = CpRegion2Calc(pressure, temperature);
                        _Cv = CvRegion2Calc(pressure, temperature);
                        _kT = kTRegion2Calc(pressure, temperature);
                    }
                }
                else if (temperature <= 863.15 && pressure > P23Eqn(temperature))
                {
                    _Cp = CpRegion3Calc(density, temperature);
                    _Cv = CvRegion3Calc(density, temperature);
                    _kT = kTRegion3Calc(density, temperature);
                }
                else if (temperature <= 1073.15)
                {
                    _Cp = CpRegion2Calc(pressure, temperature);
                    _Cv = CvRegion2Calc(pressure, temperature);
                    _kT = kTRegion2Calc(pressure, temperature);
                }
                else
                {
                    _Cp = CpRegion5Calc(pressure, temperature);
                    _Cv = CvRegion5Calc(pressure, temperature);
                    _kT = kTRegion5Calc(pressure, temperature);
                }

                // Reduced zeta = (Pc/Rhoc)*(drho/dp)_T; at 1.5*Tc it is 1/sum a_i*rho_^i (eq. 25).
                double _Zeta = this.Pc / this.Rhoc * density * _kT;
                int _Band = 4;
                if (_Rho <= 1.863354037) _Band = 3;
                if (_Rho <= 1.242236025) _Band = 2;
                if (_Rho <= 0.776397516) _Band = 1;
                if (_Rho <= 0.310559006) _Band = 0;
                double _SumRef = 0;
                for (int i = 0; i < 6; i++)
                {
                    _SumRef = _SumRef + this.ThermCondRefArray[_Band, i] * Math.Pow(_Rho, i);
                }
                double _ZetaRef = 1 / _SumRef;

                // Eq. 21: DeltaChi = rho_*(zeta(T) - zeta(1.5*Tc)*1.5/T_), negative values count as 0.
                double _DeltaChi = _Rho * (_Zeta - _ZetaRef * 1.5 / _T);
                if (_DeltaChi < 0)
                {
                    _DeltaChi = 0;
                }

                // Eq. 22: correlation length xi = xi0*(DeltaChi/Gamma0)^(nu/gamma) in nm, with
                // xi0 = 0.13 nm, Gamma0 = 0.06, nu = 0.630, gamma = 1.239; eq. 20: y = qD*xi,
                // 1/qD = 0.40 nm.
                double _Xi = 0.13 * Math.Pow(_DeltaChi / 0.06, 0.630 / 1.239);
                double _y = _Xi / 0.40;

                // Eq. 19: Z(y); the release sets Z = 0 for y < 1.2e-7.
                if (_y >= 1.2e-7)
                {
                    double _Kappa = _Cp / _Cv;
                    double _Zy = 2 / (Math.PI * _y) * (((1 - 1 / _Kappa) * Math.Atan(_y) + _y / _Kappa)
                                 - (1 - Math.Exp(-1 / (1 / _y + _y * _y / (3 * _Rho * _Rho)))));

                    // Eq. 18: Lamda2 = Lambda*rho_*cp_*T_/mu_*Z(y), Lambda = 177.8514, cp_ = cp/R with
                    // the release's R = 0.46151805 kJ/(kg K), mu_ = viscosity in microPa s.
                    double _Mu = DynamicViscosityCalc(density, temperature);
                    _Lamda2 = 177.8514 * _Rho * (_Cp / 0.46151805) * _T / _Mu * _Zy;
                }
            }

            return (_Lamda0 * _Lamda1 + _Lamda2) / 1000;
        }
        #endregion

        #region 静态介电常数 (IAPWS R8-97)
        // R8-97: N1..N11 with exponents i_k and j_k of the Harris-Alder g factor; N12 is the
        // coefficient of the term rho_*(T/228 K - 1)^-1.2.
        private double[] DielectricnArray =
        {
            0.978224486826, -0.957771379375, 0.237511794148, 0.714692244396, -0.298217036956,
            -0.108863472196, 0.949327488264e-1, -0.980469816509e-2, 0.165167634970e-4,
            0.937359795772e-4, -0.12317921872e-9
        };

        private int[] DielectricIArray = { 1, 1, 1, 2, 3, 3, 4, 5, 6, 7, 10 };

        private double[] DielectricJArray = { 0.25, 1, 2.5, 1.5, 1.5, 2.5, 2, 2, 5, 0.5, 10 };

        private double DielectricN12 = 0.196096504426e-2;

        // Static dielectric constant, IAPWS R8-97, with the constants k, NA, Alpha, Epsilon0, mu
        // and M (kg/mol) of IAPWSIF97.cs, which are R8-97's; rho_ = rho/Rhoc, tau = Tc/T. Returns
        // -1 outside 238 K <= T <= 1200 K or above 1000 MPa.
        public double DielectricConstantCalc(double pressure, double density, double temperature)
        {
            if (temperature < 238 || temperature > 1200 || pressure > 1000)
            {
                return -1;
            }

            double _Rho = density / this.Rhoc;
            double _Tow = Tc / temperature;

            // Harris-Alder g = 1 + sum Nk*rho_^ik*tau^jk + N12*rho_*(T/228 - 1)^-1.2.
            double _g = 1 + this.DielectricN12 * _Rho * Math.Pow(temperature / 228 - 1, -1.2);
            for (int i = 0; i < 11; i++)
            {
                _g = _g + this.DielectricnArray[i] * Math.Pow(_Rho, this.DielectricIArray[i]) * Math.Pow(_Tow, this.DielectricJArray[i]);
            }

            // A = NA*mu^2*rho*g/(M*Epsilon0*k*T), B = NA*Alpha*rho/(3*M*Epsilon0).
            double _A = NA * mu * mu * density * _g / (M * Epsilon0 * k * temperature);
            double _B = NA * Alpha * density / (3 * M * Epsilon0);

            // epsilon = (1 + A + 5B + sqrt(9 + 2A + 18B + A^2 + 10AB + 9B^2)) / (4(1 - B)).
            return (1 + _A + 5 * _B + Math.Sqrt(9 + 2 * _A + 18 * _B + _A * _A + 10 * _A * _B + 9 * _B * _B)) / (4 * (1 - _B));
        }
        #endregion

        #region 表面张力 (IAPWS R1-76)
        // Surface tension of water in mN/m, IAPWS R1-76: sigma = B*tau^mu*(1 + b*tau), tau = 1 - T/Tc,
        // B = 235.8 mN/m, b = -0.625, mu = 1.256. Returns -1 above Tc.
        public double SurfaceTensionCalc(double temperature)
        {
            if (temperature > Tc)
            {
                return -1;
            }

            double _Tau = 1 - temperature / Tc;
            return 235.8 * Math.Pow(_Tau, 1.256) * (1 - 0.625 * _Tau);
        }
        #endregion

        #region 折射率 (IAPWS R9-97)
        // R9-97: a0..a7 of the Lorentz-Lorenz fit.
        private double[] RefractiveaArray =
        {
            0.244257733, 0.974634476e-2, -0.373234996e-2, 0.268678472e-3,
            0.158920570e-2, 0.245934259e-2, 0.900704920, -0.166626219e-1
        };

        // Refractive index, IAPWS R9-97 solved for n: (n^2 - 1)/(n^2 + 2)/rho_ = a0 + a1*rho_ + a2*T_
        // + a3*L^2*T_ + a4/L^2 + a5/(L^2 - LamUV^2) + a6/(L^2 - LamIR^2) + a7*rho_^2, with
        // rho_ = rho/1000 kg/m3, T_ = T/273.15 K, L = lamda/0.589 um (lamda in um).
        public double RefractiveIndexCalc(double density, double temperature, double lamda)
        {
            double _Rho = density / 1000;
            double _T = temperature / 273.15;
            double _L2 = Math.Pow(lamda / 0.589, 2);

            double _A = _Rho * (this.RefractiveaArray[0] + this.RefractiveaArray[1] * _Rho + this.RefractiveaArray[2] * _T
                        + this.RefractiveaArray[3] * _L2 * _T + this.RefractiveaArray[4] / _L2
                        + this.RefractiveaArray[5] / (_L2 - LamUV * LamUV) + this.RefractiveaArray[6] / (_L2 - LamIR * LamIR)
                        + this.RefractiveaArray[7] * _Rho * _Rho);

            return Math.Sqrt((2 * _A + 1) / (1 - _A));
        }
        #endregion
    }
}
