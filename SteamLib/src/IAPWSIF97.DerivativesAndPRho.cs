using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        /// <summary>
        /// Auxiliary saturation equations; MaxwellConditionSatT takes its vapour pressure from
        /// here.
        /// </summary>
        public IAPWS95 NewIAPWS95 = new IAPWS95();

        #region Derivatives at constant T from the Gibbs equations (regions 1, 2 and 5)
        // Same keys and units as the d*_dT_PGibbsCalc siblings. Region 3 is served by
        // DerivativeHelmCalc; any other region returns the value left by an earlier call.
        public double dv_dP_TGibbsCalc(double pressure, double temperature, int method, int region)
        {
            // (dv/dP)_T = -v*kT.
            switch (region)
            {
                case 1:
                    dv_dP_T = dvdP_TRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    dv_dP_T = dvdP_TRegion2Calc(pressure, temperature);
                    break;
                case 5:
                    dv_dP_T = dvdP_TRegion5Calc(pressure, temperature);
                    break;
            }
            return dv_dP_T;
        }

        public double du_dP_TGibbsCalc(double pressure, double temperature, int method, int region)
        {
            // (du/dP)_T = -T*v*alphav + p*v*kT, because u = h - p*v.
            if (GibbsVolumeAlphaKT(pressure, temperature, region))
            {
                du_dP_T = (-temperature * volume * alphav) + (pressure * volume * kT);
            }
            return du_dP_T;
        }

        public double dh_dP_TGibbsCalc(double pressure, double temperature, int method, int region)
        {
            // (dh/dP)_T = v*(1 - T*alphav), in the unit of IsoThrottCoeffRegion1Calc.
            if (region == 1)
            {
                dh_dP_T = IsoThrottCoeffRegion1Calc(pressure, temperature);
            }
            else if (GibbsVolumeAlphaKT(pressure, temperature, region))
            {
                dh_dP_T = volume * (1 - temperature * alphav);
            }
            return dh_dP_T;
        }

        public double ds_dP_TGibbsCalc(double pressure, double temperature, int method, int region)
        {
            // (ds/dP)_T = -v*alphav (Maxwell relation).
            if (GibbsVolumeAlphaKT(pressure, temperature, region))
            {
                ds_dP_T = -volume * alphav;
            }
            return ds_dP_T;
        }

        public double dg_dP_TGibbsCalc(double pressure, double temperature, int method, int region)
        {
            // (dg/dP)_T = v.
            if (GibbsVolumeAlphaKT(pressure, temperature, region))
            {
                dg_dP_T = volume;
            }
            return dg_dP_T;
        }

        public double df_dP_TGibbsCalc(double pressure, double temperature, int method, int region)
        {
            // (df/dP)_T = p*v*kT, because f = g - p*v.
            if (GibbsVolumeAlphaKT(pressure, temperature, region))
            {
                df_dP_T = pressure * volume * kT;
            }
            return df_dP_T;
        }

        /// <summary>
        /// Sets the fields volume, alphav and kT of region 1, 2 or 5 at (P,T); false for any other
        /// region.
        /// </summary>
        private bool GibbsVolumeAlphaKT(double pressure, double temperature, int region)
        {
            switch (region)
            {
                case 1:
                    volume = vRegion1Calc(pressure, temperature);
                    alphav = alphavRegion1Calc(pressure, temperature);
                    kT = kTRegion1Calc(pressure, temperature);
                    return true;
                case 2:
                    volume = vRegion2Calc(pressure, temperature);
                    alphav = alphavRegion2Calc(pressure, temperature);
                    kT = kTRegion2Calc(pressure, temperature);
                    return true;
                case 5:
                    volume = vRegion5Calc(pressure, temperature);
                    alphav = alphavRegion5Calc(pressure, temperature);
                    kT = kTRegion5Calc(pressure, temperature);
                    return true;
            }
            return false;
        }
        #endregion

        #region Derivatives in region 3 from the Helmholtz equation
        //----------------Region 3 counterpart of DerivativeGibbsCalc: the natural variables of
        // f(rho,T) are v and T, so the partials are taken at constant T and at constant v------
        public double DerivativeHelmCalc(string z, string x, string y, double P, double T, int method)
        {
            // Density at (P,T): the backward equation (method 0), refined by Region3DensityCalc
            // (method 1); any other method keeps the volume an earlier call left.
            if (method == 0)
            {
                volume = vRegion3BackwardCalc(P, T);
            }
            if (method == 1)
            {
                volume = vRegion3BackwardCalc(P, T);
                volume = (1 / Region3DensityCalc(P, T, (1 / volume)));
            }
            double density = 1 / volume;
            // (dz/dx)_y = (z_v*y_T - z_T*y_v) / (x_v*y_T - x_T*y_v), with _v at constant T and
            // _T at constant v.
            dz_dx_yHelm = ((d_dv_THelmCalc(z, density, T) * d_dT_vHelmCalc(y, density, T))
                            - (d_dT_vHelmCalc(z, density, T) * d_dv_THelmCalc(y, density, T)))
                    / ((d_dv_THelmCalc(x, density, T) * d_dT_vHelmCalc(y, density, T))
                      - (d_dT_vHelmCalc(x, density, T) * d_dv_THelmCalc(y, density, T)));
            return dz_dx_yHelm;
        }

        //Variable of T will be held constant; P in MPa, v in m3/kg, s in kJ/(kg K)
        public double d_dv_THelmCalc(string variable, double density, double temperature)
        {
            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            switch (variable)
            {
                case "p":
                    // (dP/dv)_T = -rho^2 * R*T*(2*Delta*PhiDelta + Delta^2*PhiDeltaDelta) / 1000.
                    dP_dv_T = -density * density * this.R * temperature / 1000
                        * (2 * _Delta * this.fnRegion3PhiDelta(density, temperature)
                        + _Delta * _Delta * this.fnRegion3PhiDeltaDelta(density, temperature));
                    DerivativeHelm = dP_dv_T;
                    break;

                case "t":
                    dT_dv_T = 0;
                    DerivativeHelm = dT_dv_T;
                    break;

                case "v":
                    dv_dv_T = 1;
                    DerivativeHelm = dv_dv_T;
                    break;

                case "s":
                    // (ds/dv)_T = (dP/dT)_v in kPa/K (Maxwell relation).
                    ds_dv_T = density * this.R * _Delta
                        * (this.fnRegion3PhiDelta(density, temperature) - _Tow * this.fnRegion3PhiDeltaTow(density, temperature));
                    DerivativeHelm = ds_dv_T;
                    break;
            }
            return DerivativeHelm;
        }

        //Variable of v will be held constant
        public double d_dT_vHelmCalc(string variable, double density, double temperature)
        {
            double _Delta = density / this.Rhoc;
            double _Tow = Tc / temperature;
            switch (variable)
            {
                case "p":
                    // (dP/dT)_v = rho*R*Delta*(PhiDelta - Tau*PhiDeltaTau) / 1000.
                    dP_dT_v = density * this.R * _Delta / 1000
                        * (this.fnRegion3PhiDelta(density, temperature) - _Tow * this.fnRegion3PhiDeltaTow(density, temperature));
                    DerivativeHelm = dP_dT_v;
                    break;

                case "t":
                    dT_dT_v = 1;
                    DerivativeHelm = dT_dT_v;
                    break;

                case "v":
                    dv_dT_v = 0;
                    DerivativeHelm = dv_dT_v;
                    break;

                case "s":
                    // (ds/dT)_v = cv/T = -R*Tau^2*PhiTauTau/T.
                    ds_dT_v = -this.R * _Tow * _Tow * this.fnRegion3PhiTowTow(density, temperature) / temperature;
                    DerivativeHelm = ds_dT_v;
                    break;
            }
            return DerivativeHelm;
        }
        #endregion

        #region Boundary check for (P, rho)
        /// <summary>
        /// Classifies a (pressure, density) pair into region 1, 2, 3, 4 (two-phase) or 5 and solves
        /// for temperature in that region. It returns {region, T}; region 0 means the pair lies
        /// outside IF97's range. The counterpart of BoundaryCheckTRho.
        /// </summary>
        public object[] BoundaryCheckPRho(double pressure, double density)
        {
            int region = 0;
            double volume = 1 / density;
            double psat623 = SaturationPressure(623.15);
            double tsat = 0;
            double t23 = 0;
            // Region 1 and 2 limits at this pressure: the saturation line below Psat(623.15),
            // 623.15 K and the B23 line above it.
            double t1max = 623.15;
            double t2min = 0;
            // Region 0 comes back with T = 0, not an earlier call's T.
            T = 0;
            if (pressure <= psat623)
            {
                tsat = SaturationTemperature(pressure);
                t1max = tsat;
                t2min = tsat;
            }
            else
            {
                t23 = T23Eqn(pressure);
                t2min = t23;
            }
            if ((pressure >= SaturationPressure(273.15)) && (pressure <= 100))
            {
                if ((volume >= vRegion1Calc(pressure, 273.15)) && (volume <= vRegion1Calc(pressure, t1max)))
                {
                    region = 1;
                    T = BisectionTemperature(t => vRegion1Calc(pressure, t) - volume, 273.15, t1max);
                }
                else if ((volume >= vRegion2Calc(pressure, t2min)) && (volume <= vRegion2Calc(pressure, 1073.15)))
                {
                    region = 2;
                    T = BisectionTemperature(t => vRegion2Calc(pressure, t) - volume, t2min, 1073.15);
                }
                else if ((pressure <= psat623) && (volume > vRegion1Calc(pressure, tsat)) && (volume < vRegion2Calc(pressure, tsat)))
                {
                    // Between the saturated liquid and vapour volumes: two-phase at Tsat.
                    region = 4;
                    T = tsat;
                }
                else if ((pressure > psat623) && (volume > vRegion1Calc(pressure, 623.15)) && (volume < vRegion2Calc(pressure, t23)))
                {
                    // Region 3: T from P(rho,T) = pressure, which rises with T at fixed density.
                    double tLow = 623.15;
                    double tHigh = t23;
                    if (pressure < this.Pc)
                    {
                        tsat = SaturationTemperature(pressure);
                        double rhoLiquid = Region3SaturationLiqCalcSatP(pressure);
                        if ((density < rhoLiquid) && (density > Region3SaturationVapCalcSatP(pressure)))
                        {
                            region = 4;
                            T = tsat;
                        }
                        else if (density >= rhoLiquid)
                        {
                            tHigh = tsat;
                        }
                        else
                        {
                            tLow = tsat;
                        }
                    }
                    if (region != 4)
                    {
                        region = 3;
                        T = BisectionTemperature(t => PRegion3Calc(density, t) - pressure, tLow, tHigh);
                    }
                }
                else if ((pressure <= 50) && (volume > vRegion5Calc(pressure, 1073.15)) && (volume <= vRegion5Calc(pressure, 2273.15)))
                {
                    region = 5;
                    T = BisectionTemperature(t => vRegion5Calc(pressure, t) - volume, 1073.15, 2273.15);
                }
            }
            object[] vObj = new object[2];
            vObj[0] = region;
            vObj[1] = T;
            return vObj;
        }

        /// <summary>
        /// Root of f between tLow and tHigh by bisection; f changes sign across the root.
        /// </summary>
        private double BisectionTemperature(Func<double, double> f, double tLow, double tHigh)
        {
            double fLow = f(tLow);
            for (int i = 0; (i < 200) && (tHigh - tLow > 1e-10); i++)
            {
                double tMid = 0.5 * (tLow + tHigh);
                double fMid = f(tMid);
                if (Math.Sign(fMid) == Math.Sign(fLow))
                {
                    tLow = tMid;
                    fLow = fMid;
                }
                else
                {
                    tHigh = tMid;
                }
            }
            return 0.5 * (tLow + tHigh);
        }
        #endregion
    }
}
