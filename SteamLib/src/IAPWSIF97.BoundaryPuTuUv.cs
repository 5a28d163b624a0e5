using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        //This function determines if T/P/u is in a valid region or not and solves for P/T/density as necessary to ensure unit conversions run smoothly.
        public object[] BoundaryCheckTPu(double pressure, double intenergy)
        {
            // 623.15 K is the temperature bound shared by regions 1, 2 and 3, and 273.15 K is the
            // lowest temperature in IF97. Their saturation pressures fence the pressure tests
            // below.
            double NewPsat273 = SaturationPressure(273.15);
            double NewPsat623 = SaturationPressure(623.15);
            // These are the internal energies at the edges of each region for the given pressure.
            // The input intenergy is compared against them to choose a region.
            double R1Psat273 = uRegion1Calc(pressure, 273.15);
            double R1Psat623 = uRegion1Calc(pressure, 623.15);
            double R1Psat = uRegion1Calc(pressure, SaturationTemperature(pressure));
            double R2Psat1073 = uRegion2Calc(pressure, 1073.15);
            double R5Psat2273 = uRegion5Calc(pressure, 2273.15);
            double R2Psat863 = 0;
            // T23Eqn is only evaluated inside this pressure window. Outside it R2Psat863 stays 0,
            // and only the blocks guarded by the same window read it.
            if (pressure >= NewPsat623 && pressure <= 100)
            {
                R2Psat863 = uRegion2Calc(pressure, T23Eqn(pressure));
            }
            double R2Psat = uRegion2Calc(pressure, SaturationTemperature(pressure));
            // The energy at 322 kg/m3 and 647.096 K (the critical point in IF97) splits region 3
            // into a liquid-like side below it and a vapour-like side above it.
            double RUniv = uRegion3Calc(Rhoc, Tc);
            double BoundaryValue = -1;
            object[] R3TPu = new object[0];

            // Region and T start at 0. Outside this pressure window no block runs, so they stay 0
            // and BoundaryValue stays -1.
            Region = 0;
            T = 0;
            if (pressure > NewPsat273 && pressure <= 100)
            {
                //If between region 1 and region 3
                if (intenergy >= R1Psat273 && intenergy <= R1Psat623)
                {
                    if (intenergy <= R1Psat)
                    {
                        Region = 1;
                        T = Region1NewtonTPu(pressure, intenergy);
                        // BoundaryValue is 0 for region 1. For region 3 it holds the density
                        // returned by the solver, and it stays -1 when no region is found.
                        BoundaryValue = 0;
                    }
                    
                }

                //If between region 2 and region 3 where Tsat is > 623.15
                if (pressure >= NewPsat623 && pressure <= 100)
                {
                    if (intenergy >= R2Psat863 && intenergy <= R2Psat1073)
                    {
                        Region = 2;
                        T = Region2NewtonTPu(pressure, intenergy);
                    }
                }

                //If between region 3 and 2 where Tsat is < 623.15
                if (pressure >= NewPsat273 && pressure < NewPsat623)
                {
                    if (intenergy >= R2Psat && intenergy <= R2Psat1073)
                    {
                        Region = 2;
                        T = Region2NewtonTPu(pressure, intenergy);
                    }
                }

                //If between region 1 and region 3 where Tsat is > 623.15
                if (pressure >= Pc && pressure <= 100)
                {
                    if (intenergy >= R1Psat623 && intenergy <= R2Psat863)
                    {
                        Region = 3;
                        R3TPu = Region3NewtonTPu(pressure, intenergy);
                        // Element 0 of the region 3 result is density in kg/m3 and element 1 is
                        // temperature in K.
                        BoundaryValue = (double)R3TPu[0];
                        T = (double)R3TPu[1];
                    }
                }

                //If between region 1 and region 3 where Tsat < 623.15
                if (pressure < Pc && pressure > NewPsat623)
                {
                    //Add in the value at the limit of line, it depends can use either sat > or <
                    double RUniPsat16 = uRegion3Calc(Region3SaturationLiqCalcSatP(pressure), SaturationTemperature(pressure));
                    double RUniPsat16Vap = uRegion3Calc(Region3SaturationVapCalcSatP(pressure), SaturationTemperature(pressure));
                    if (intenergy >= R1Psat623 && intenergy <= RUniv)
                    {
                        // On the liquid-like side a state counts as region 3 only at or below the
                        // saturated-liquid energy at this pressure. Above that energy the state
                        // lies inside the two-phase dome.
                        if (intenergy <= RUniPsat16)
                        {
                            Region = 3;
                            R3TPu = Region3NewtonTPu(pressure, intenergy);
                            BoundaryValue = (double)R3TPu[0];
                            T = (double)R3TPu[1];
                        }
                    }
                    if (intenergy > RUniv && intenergy <= R2Psat863)
                    {
                        // On the vapour-like side a state counts as region 3 only at or above the
                        // saturated-vapour energy.
                        if (intenergy >= RUniPsat16Vap)
                        {
                            Region = 3;
                            R3TPu = Region3NewtonTPu(pressure, intenergy);
                            BoundaryValue = (double)R3TPu[0];
                            T = (double)R3TPu[1];
                        }
                    }
                }

                //if between regions 2 and 5
                if (pressure >= NewPsat273 && pressure <= 50)
                {
                    if (intenergy > R2Psat1073 && intenergy <= R5Psat2273)
                    {
                        Region = 5;
                        T = Region5NewtonTPu(pressure, intenergy);
                    }
                }
            }
            // The layout is [region, temperature in K, BoundaryValue]. Callers index by position,
            // so the order must not change.
            object[] OutputArray = new object[3];
            OutputArray[0] = Region;
            OutputArray[1] = T;
            OutputArray[2] = BoundaryValue;

            return OutputArray;


        }


        //Solve for T given pressure and intenergy in region 1 using newtons method
        public double Region1NewtonTPu(double pressure, double intenergy)
        {                   
            // Newton's method runs on tau = 1386/T rather than on T. The start value 3.08 is about
            // 1386/450 K. Pi is the reduced pressure p/16.53.
            double Tguess = 3.08;
            double Tguessold = 0;
            
            //Calculate value of Pi
            Pi = pressure / Eqn7P_;

            //Determine values for Gamma etc.
            double Fn = 0;
            double FnDot = 0;

            //Run newton iteration to solve for T with intenergy
            for (int i = 0; i < 80000; i++)
            {
                GammaPi = fnRegion1GammaPi(pressure, Eqn7T_ / Tguess);
                GammaTow = fnRegion1GammaTow(pressure, Eqn7T_ / Tguess);
                GammaTowTow = fnRegion1GammaTowTow(pressure, Eqn7T_ / Tguess);
                GammaPiTow = fnRegion1GammaPiTow(pressure, Eqn7T_ / Tguess);

                // Fn is u/(RT) - (tau*GammaTow - Pi*GammaPi), because intenergy*tau/(R*1386)
                // equals u/(RT). Its root in tau gives the temperature, and FnDot is its
                // derivative with respect to tau.
                Fn = (intenergy * Tguess / (R * Eqn7T_)) - Tguess * GammaTow + Pi * GammaPi;
                FnDot = (intenergy / (R * Eqn7T_)) - (Tguess * GammaTowTow + GammaTow) + Pi * GammaPiTow;

                Tguessold = Tguess - Fn / FnDot;
                Console.WriteLine("T = " + (1386 / Tguessold));
                // Iteration stops when the Newton step falls below 1e-14 in tau. If that never
                // happens, the estimate after 80000 passes is returned with no indication.
                if (System.Math.Abs(Fn / FnDot) < 0.00000000000001)
                {
                    break;
                }

                Tguess = Tguessold;
            }
            // Converts the reduced value back to kelvin. For example, tau = 3.08 gives 1386/3.08 =
            // 450 K.
            return Eqn7T_ / Tguessold;
        }

        //Solve for T given pressure and intenergy in region 2 using newtons method
        public double Region2NewtonTPu(double pressure, double intenergy)
        {
            // 0.8665650324961888 is 540/623.15, so the search starts at the lower region 2
            // temperature used by this check; above the saturation pressure at 623.15 K region 2
            // starts at the B23 temperature instead.
            double Tguess = pressure >= SaturationPressure(623.15) ? 540 / T23Eqn(pressure) : 0.8665650324961888;
            double Tguessold = 0;

            //Calculate value of Pi
            Pi = pressure;

            //Determine values for Gamma etc.
            double Fn = 0;
            double FnDot = 0;

            //Run newton iteration to solve for T with intenergy
            for (int i = 0; i < 80000; i++)
            {
                GammaTow0 = fnRegion2GammaTow0(540 / Tguess);
                GammaTowr = fnRegion2GammaTowr(pressure, 540 / Tguess);
                // The ideal-gas part of the Gibbs energy has d/dpi equal to 1/pi exactly, so no
                // series call is needed.
                GammaPi0 = 1 / pressure;
                GammaPir = fnRegion2GammaPir(pressure, 540 / Tguess);
                GammaTowTow0 = fnRegion2GammaTowTow0(540 / Tguess);
                GammaTowTowr = fnRegion2GammaTowTowr(pressure, 540 / Tguess);
                GammaPiTowr = fnRegion2GammaPiTowr(pressure, 540 / Tguess);

                // The same relation as in region 1, u/(RT) = tau*GammaTow - Pi*GammaPi, with ideal
                // and residual parts summed and 540 K as the reducing temperature.
                Fn = (intenergy * Tguess / (R * 540)) - Tguess * (GammaTow0 + GammaTowr) + Pi * (GammaPi0 + GammaPir);
                FnDot = (intenergy / (R * 540)) - (Tguess * GammaTowTow0 + GammaTow0) - (Tguess * GammaTowTowr + GammaTowr) + Pi * GammaPiTowr;

                Tguessold = Tguess - Fn / FnDot;

                if (System.Math.Abs(Fn / FnDot) < 0.00000000000001)
                {
                    break;
                }

                Tguess = Tguessold;
            }
            return 540 / Tguessold;
        }


        //Solve for T given pressure and intenergy in region 3 using 2D newtons method
        public object[] Region3NewtonTPu(double pressure, double intenergy)
        {
            // This is a 2D Newton solve for x[0] = density/Rhoc and x[1] = Tc/T, matching pressure
            // and energy at the same time.
            double[,] jac = new double[2, 2];
            double[] f = new double[2];
            double[] x = new double[2];
            double[,] JDeterminantADJ = new double[2, 2];
            double[] prodvector = new double[2];
            double[] residual = new double[2];
            double[] xold = new double[2];
            double[] Fprodvector = new double[2];
            // The start point is 740 K and 600 kg/m3, expressed in reduced form.
            x[0] = 600/Rhoc;
            x[1] = Tc / 740;

            for (int i = 0; i < 80000; i++)
            {
                //Calculate initial Jacobian, f/phi/dof vectors
                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        Fprodvector[x1] = 0;
                        jac[x1, x2] = 0;
                        JDeterminantADJ[x1, x2] = 0;
                        xold[x1] = 0;

                    }
                }


                //Calculate Gamma/dimensionless gibbs/dimensionless helmholtz values at intial step
                PhiDelta = fnRegion3PhiDelta(x[0] * Rhoc, Tc / x[1]);
                PhiDeltaDelta = fnRegion3PhiDeltaDelta(x[0] * Rhoc, Tc / x[1]);
                PhiDeltaTow = fnRegion3PhiDeltaTow(x[0] * Rhoc, Tc / x[1]);
                PhiTow = fnRegion3PhiTow(x[0] * Rhoc, Tc / x[1]);
                PhiTowTow = fnRegion3PhiTowTow(x[0] * Rhoc, Tc / x[1]);

                //Calculate the initial residual and initial Jacobian Matrix
                //Initial residual
                f[0] = ((pressure * x[1] * 1000/(x[0] * Rhoc * R * Tc)) - (x[0] * PhiDelta))*-1;
                // The residuals are negated so the update can be written as x + J^-1 f instead of
                // x - J^-1 f.
                f[1] = ((intenergy * x[1] / (R * Tc)) - (x[1] * PhiTow))*-1;
                //Initial jacobian
                jac[0,0] = ((-pressure * x[1]*1000 / (x[0] * x[0] * Rhoc * R * Tc)) - (x[0] * PhiDeltaDelta + PhiDelta));
                jac[0,1] = (pressure * 1000/(x[0] * Rhoc * R * Tc)) - (x[0] * PhiDeltaTow);
                jac[1, 0] = -x[1] * PhiDeltaTow;
                jac[1,1] = (intenergy / (R * Tc)) - (x[1] * PhiTowTow + PhiTow);
                

                //Calculate the intiial determinant of the jacobian
                JDeterminant = (jac[0, 0] * jac[1, 1] - jac[1, 0] * jac[0, 1]);




                //Check for Jdeterminant == 0


                if (JDeterminant == 0)
                {
                    // A singular Jacobian ends the loop, and the current x is returned as the
                    // answer.
                    break;
                }


                //Calculate the inverse of the initial jacobian
                for (int x1 = 0; x1 < 2; x1++)
                {
                    // The residual recorded here belongs to the current x, before the step is
                    // applied.
                    residual[x1] = System.Math.Abs(f[x1]);
                }
                // This builds the 2x2 inverse as adjugate/determinant. For example, [[2,1],[1,1]]
                // has determinant 1 and inverse [[1,-1],[-1,2]].
                JDeterminantADJ[0, 0] = jac[1, 1];
                JDeterminantADJ[0, 1] = jac[0, 1] * -1;
                JDeterminantADJ[1, 0] = jac[1, 0] * -1;
                JDeterminantADJ[1, 1] = jac[0, 0];

                for (int x1 = 0; x1 < 2; x1++){
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        JDeterminantADJ[x2, x1] = JDeterminantADJ[x2,x1] / JDeterminant;
                    }
                }
                //Calculate the phiprodvector = jacobian^(-1)*phi
                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        Fprodvector[x1] = Fprodvector[x1] + JDeterminantADJ[x1,x2] * f[x2];
                    }
                }


                //Calculate the result vector for this loop/next loop
                for (int x1 = 0; x1 < 2; x1++)
                {
                    xold[x1] = x[x1] + Fprodvector[x1];
                }
                Console.WriteLine("Density = " + xold[0] * Rhoc + " T = " + Tc / xold[1]);

                //Calculate the relative convergence test
                for (int x1 = 0; x1 < 2; x1++)
                {
                    // This is the relative change in each unknown. It divides by the new value, so
                    // an unknown that reaches zero gives an infinite or NaN result.
                    prodvector[x1] = System.Math.Abs((System.Math.Abs(xold[x1]) - System.Math.Abs(x[x1])) / System.Math.Abs(xold[x1]));
                }
                Converged = System.Math.Max(residual[0], residual[1]);
                var Converged2 = System.Math.Max(prodvector[0], prodvector[1]);


                //Check for convergence
                if (Converged2 < 0.00000000000001 && Converged < 0.00000000000001)
                {
                    
                    break;
                }

                //Update x for next loop
                x[0] = xold[0];
                x[1] = xold[1];

            }

            // Converts back to density in kg/m3 and temperature in K.
            return new object[2] { x[0] * Rhoc, Tc / x[1] };
        }

        //Solve for T given pressure and intenergy in region 5 using newtons method
        public double Region5NewtonTPu(double pressure, double intenergy)
        {
            double Tguess = 0.4399181752194092;
            double Tguessold = 0;

            //Calculate value of Pi
            Pi = pressure;

            //Determine values for Gamma etc.
            double Fn = 0;
            double FnDot = 0;

            //Run newton iteration to solve for T with intenergy
            for (int i = 0; i < 80000; i++)
            {
                GammaTow0 = fnRegion5GammaTow0(pressure, 1000 / Tguess);
                GammaTowr = fnRegion5GammaTowr(pressure, 1000 / Tguess);
                GammaPi0 = 1 / pressure;
                GammaPir = fnRegion5GammaPir(pressure, 1000 / Tguess);
                GammaTowTow0 = fnRegion5GammaTowTow0(pressure, 1000 / Tguess);
                GammaTowTowr = fnRegion5GammaTowTowr(pressure, 1000 / Tguess);
                GammaPiTowr = fnRegion5GammaPiTowr(pressure, 1000 / Tguess);

                Fn = (intenergy * Tguess / (R * 1000)) - Tguess * (GammaTow0 + GammaTowr) + Pi * (GammaPi0 + GammaPir);
                FnDot = (intenergy / (R * 1000)) - (Tguess * GammaTowTow0 + GammaTow0) - (Tguess * GammaTowTowr + GammaTowr) + Pi * GammaPiTowr;

                Tguessold = Tguess - Fn / FnDot;
                if (System.Math.Abs(Fn / FnDot) < 0.00000000000001)
                {
                    Console.WriteLine("Converged : i = " + i);
                    break;
                }
                Tguess = Tguessold;
            }
            return 1000 / Tguessold;

        }

        #region [PT]
        //This function determines if T/P/u is in a valid region or not and solves for P/T/density as necessary to ensure unit conversions run smoothly.
        public object[] BoundaryCheckPTu(double temperature, double intenergy)
        {
            // BoundaryValue carries the region number found, or 0 when no region matched. In that
            // case P is 0.
            int BoundaryValue = 0;
            double NewPsat273 = SaturationPressure(273.15);
            double NewPsat623 = SaturationPressure(623.15);
            double R1Psat100 = uRegion1Calc(100, temperature);
            double R1PsatT = uRegion1Calc(SaturationPressure(temperature), temperature);
            double R2Psat100 = uRegion2Calc(100, temperature);
            double R2Psat273 = uRegion2Calc(NewPsat273, temperature);
            double R2Psat863 = 0;
            if (temperature >= 623.15 && temperature <= 863.15)
            {
                R2Psat863 = uRegion2Calc(P23Eqn(temperature), temperature);
            }
            double R2PsatT = uRegion2Calc(SaturationPressure(temperature), temperature);

            // This is the region 3 energy at 100 MPa and this temperature, which is the lower
            // energy edge of region 3 above 623.15 K.
            double RUni = uRegion3Calc(Region3DensityCalc(100, temperature, 1 / vRegion3BackwardCalc(100, temperature)), temperature);     

            //Value for 50 MPa and region 5 boundary
            double R5V50 = 0;
            double R5VSpt = 0;
            

            // The blocks below are not exclusive. A later match overwrites P and BoundaryValue.
            P = 0;
            if (temperature >= 273.15 && temperature <= 2273.15)
            {
                //If between region 1 and region 3
                if (temperature >= 273.15 && temperature <= 623.15)
                {
                    if (intenergy >= R1Psat100 && intenergy <= R1PsatT)
                    {
                        BoundaryValue = 1;
                        P = Region1NewtonPTu(temperature, intenergy);
                    }

                }

                //If between region 2 and region 3 where Tsat is > 623.15
                if (temperature >= 863.15 && temperature <= 1073.15)
                {
                    if (intenergy >= R2Psat100 && intenergy <= R2Psat273)
                    {
                        BoundaryValue = 2;
                        P = Region2NewtonPTu(temperature, intenergy);
                    }
                }

                //If between region 3 and 2 where Tsat is < 623.15
                if (temperature > 623.15 && temperature < 863.15)
                {
                    if (intenergy >= R2Psat863 && intenergy <= R2Psat273)
                    {
                        BoundaryValue = 2;
                        P = Region2NewtonPTu(temperature, intenergy);
                    }
                }

                //Between regions 2 and 3 where T < 623.15
                if (temperature >= NewPsat273 && temperature <= 623.15)
                {
                    if (intenergy >= R2PsatT && intenergy <= R2Psat273)
                    {
                        BoundaryValue = 2;
                        P = Region2NewtonPTu(temperature, intenergy);
                    }
                }

                //If between region 1 and region 3 where Tsat is > 623.15
                if (temperature >= Tc && temperature <= 863.15)
                {
                    if (intenergy >= RUni && intenergy <= R2Psat863)
                    {
                        BoundaryValue = 3;
                        P = Region3NewtonPTu(temperature, intenergy);
                    }
                }



                //If between region 1 and region 3 where Tsat < 623.15
                if (temperature < Tc && temperature > 623.15)
                {
                    if (intenergy >= RUni && intenergy <= R2Psat863)
                    {
                        //Add in the value at the limit of line, it depends can use either sat > or <
                        double RUniPsat16 = uRegion3Calc(Region3SaturationLiqCalcSatT(temperature), temperature);
                        double RUniPsat16Vap = uRegion3Calc(Region3SaturationVapCalcSatT(temperature), temperature);
                        // Liquid-like and vapour-like region 3 states are tested separately, so
                        // energies strictly between the two saturated values fall in the two-phase
                        // dome and are left unsolved.
                        if (intenergy <= RUniPsat16)
                        {
                            BoundaryValue = 3;
                            P = Region3NewtonPTu(temperature, intenergy);
                        }
                        if (intenergy >= RUniPsat16Vap)
                        {
                            BoundaryValue = 3;
                            P = Region3NewtonPTu(temperature, intenergy);
                        }
                    }
                    
                }


               
                // Region 5 spans 1073.15 to 2273.15 K, with energy bounded by the 50 MPa isobar on
                // one side and the lowest saturation pressure on the other.
                if (temperature > 1073.15 && temperature <= 2273.15)
                {
                    R5V50 = uRegion5Calc(50, temperature);
                    R5VSpt = uRegion5Calc(NewPsat273, temperature);
                    if (intenergy >= R5V50 && intenergy <= R5VSpt)
                    {
                        BoundaryValue = 5;
                        P = Region5NewtonPTu(temperature, intenergy);
                    }
                }
            }
            object[] OutputArray = new object[2];
            OutputArray[0] = BoundaryValue;
            OutputArray[1] = P;
            return OutputArray;

        }

        public double Region1NewtonPTu(double temperature, double intenergy)
        {
            // Newton's method runs on pi = p/16.53. The start value is 100/16.53, the 100 MPa
            // upper limit.
            double Pguess = 6.049606775559588;
            double Pguessold = 0;

            //Calculate value of tau
            double Tow = Eqn7T_ / temperature;

            //Determine values for Gamma etc.


            //Run newton iteration to solve for P with intenergy
            for (int i = 0; i < 80000; i++)
            {

                GammaPi = fnRegion1GammaPi(Pguess * Eqn7P_, temperature);
                GammaTow = fnRegion1GammaTow(Pguess * Eqn7P_, temperature);
                GammaPiPi = fnRegion1GammaPiPi(Pguess * Eqn7P_, temperature);
                GammaPiTow = fnRegion1GammaPiTow(Pguess * Eqn7P_, temperature);

                // At fixed tau, u/(RT) - tau*GammaTow + pi*GammaPi is zero at the solution. FnDot
                // is its derivative with respect to pi.
                double Fn = ((intenergy * Tow) / (R * Eqn7T_) - Tow * GammaTow + Pguess * GammaPi);
                double FnDot = (-Tow * GammaPiTow + (Pguess * GammaPiPi + GammaPi));
                
                Pguessold = Pguess - Fn / FnDot;

                //Break statements.
                if (System.Double.IsNaN(Pguessold) || Pguessold < 0)
                {
                    // A negative step restarts the search at the saturation pressure at 273.15 K,
                    // in reduced form.
                    Pguessold = SaturationPressure(273.15) / Eqn7P_;
                }
                if (System.Math.Abs(Fn / FnDot) < 0.000000000001)
                {
                    break;
                }

                Pguess = Pguessold;
            }
            // Converts reduced pressure back to MPa.
            return Pguessold * Eqn7P_;
        }

        //Solve for P given temperature and intenergy in region 2 using newtons method
        public double Region2NewtonPTu(double temperature, double intenergy)
        {
            // The search starts at the top of region 2: 100 MPa, or the B23 pressure below
            // 863.15 K. Region 2 uses pi = p directly, so no scaling is applied.
            double Pguess = temperature < 863.15 ? P23Eqn(temperature) : 100;
            double Pguessold = 0;

            //Calculate value of tau
            double Tow = 540 / temperature;

            //Determine values for Gamma etc.
            

            //Run newton iteration to solve for P with intenergy
            for (int i = 0; i < 80000; i++)
            {
                GammaPi0 = 1 / Pguess;
                GammaPir = fnRegion2GammaPir(Pguess, temperature);
                GammaTow0 = fnRegion2GammaTow0(temperature);
                GammaTowr = fnRegion2GammaTowr(Pguess, temperature);
                // The second derivative of the ideal-gas part ln(pi) is -1/pi^2.
                GammaPiPi0 = -1 / (Pguess * Pguess);
                GammaPiPir = fnRegion2GammaPiPir(Pguess, temperature);
                GammaPiTowr = fnRegion2GammaPiTowr(Pguess, temperature);

                double Fn = (intenergy * Tow / (R * 540) - Tow * GammaTow0 - Tow * GammaTowr + Pguess * GammaPi0 + Pguess * GammaPir);
                double FnDot = (-Tow * GammaPiTowr + (Pguess * GammaPiPi0 + GammaPi0) + (Pguess * GammaPiPir + GammaPir));

                Pguessold = Pguess - Fn / FnDot;

                //Break statements.
                if (System.Double.IsNaN(Pguessold) || Pguessold < 0)
                {
                    Pguessold = SaturationPressure(273.15);
                }
                if (System.Math.Abs(Fn / FnDot) < 0.000000000001)
                {
                    break;
                }

                Pguess = Pguessold;
            }
            return Pguessold;
        }


        //Solve for P given temperature and intenergy in region 3 using newtons method
        public double Region3NewtonPTu(double temperature, double intenergy)
        {
            // Newton's method runs on delta = rho/Rhoc, starting from the density of the region
            // 2/3 boundary at this temperature. Only the energy equation is needed because
            // temperature is fixed.
            double deltaguess = 1 / vRegion2Calc(P23Eqn(temperature), temperature) / Rhoc;
            double deltaguessold = 0;

            //Calculate value of tau
            double Tow = Tc / temperature;

            //Determine values for Phi etc.
            

            //Run newton iteration to solve for P with intenergy
            for (int i = 0; i < 80000; i++)
            {
                PhiTow = fnRegion3PhiTow(deltaguess * Rhoc, temperature);
                PhiDeltaTow = fnRegion3PhiDeltaTow(deltaguess * Rhoc, temperature);

                double Fn = (intenergy * Tow / (R * Tc) - Tow * PhiTow);
                double FnDot = (-Tow * PhiDeltaTow);

                // At fixed temperature, d(u/RT)/d(delta) is tau*PhiDeltaTow, so FnDot is its
                // negative.
                deltaguessold = deltaguess - Fn / FnDot;

                //Break statements.
                if (System.Double.IsNaN(deltaguessold) || deltaguessold < 0)
                {
                    // A negative density step restarts at 110 kg/m3, in reduced form.
                    deltaguessold = 110 / Rhoc;
                }
                if (System.Math.Abs(Fn / FnDot) < 0.0000000000001)
                {
                    break;
                }

                deltaguess = deltaguessold;
            }
            // Pressure follows from the converged density and the given temperature. It is also
            // stored in the P field.
            P = PRegion3Calc(deltaguessold * Rhoc, temperature);
            return P;
        }

        //Solve for P given temperature and intenergy in region 5 using newtons method
        public double Region5NewtonPTu(double temperature, double intenergy)
        {
            // The search starts at 50 MPa, the upper pressure limit used for region 5 here.
            double Pguess = 50;
            double Pguessold = 0;

            //Calculate value of tau
            double Tow = 1000 / temperature;

            //Determine values for Gamma etc.


            //Run newton iteration to solve for P with intenergy
            for (int i = 0; i < 80000; i++)
            {
                GammaPi0 = 1 / Pguess;
                GammaPir = fnRegion5GammaPir(Pguess, temperature);
                GammaTow0 = fnRegion5GammaTow0(Pguess, temperature);
                GammaTowr = fnRegion5GammaTowr(Pguess, temperature);
                GammaPiPi0 = -1 / (Pguess * Pguess);
                GammaPiPir = fnRegion5GammaPiPir(Pguess, temperature);
                GammaPiTowr = fnRegion5GammaPiTowr(Pguess, temperature);

                double Fn = (intenergy * Tow / (R * 1000) - Tow * GammaTow0 - Tow * GammaTowr + Pguess * GammaPi0 + Pguess * GammaPir);
                double FnDot = (-Tow * GammaPiTowr + (Pguess * GammaPiPi0 + GammaPi0) + (Pguess * GammaPiPir + GammaPir));

                Pguessold = Pguess - Fn / FnDot;

                if (System.Double.IsNaN(Pguessold) || Pguessold < 0)
                {
                    Pguessold = SaturationPressure(273.15);
                }
                if (System.Math.Abs(Fn / FnDot) < 0.0000000000001)
                {
                    break;
                }

                Pguess = Pguessold;
            }
            return Pguessold ;
        }
        #endregion

        #region [PTuv]


        //Returns the region, pressure and temperature currently held.
        public object[] BoundaryCheckPTuv(double intenergy, double volume)
        {
            // The arguments are not read. This returns the Region, P and T already held by the
            // instance, in the order [region, pressure, temperature].
            object[] TempPressArray = new object[3];

            TempPressArray[0] = Region;
            TempPressArray[1] = P;
            TempPressArray[2] = T;
            return TempPressArray;
        }

        
            

        /// <summary>
        /// This is a 2D Newton solve for x[0] = p/16.53 and x[1] = 1386/T, matching specific volume
        /// and internal energy in region 1.
        /// </summary>
        public object[] Region1NewtonPTuv(double intenergy, double volume)
        {
            double[,] jac = new double[2, 2];
            double[] f = new double[2];
            double[] x = new double[2];
            double[,] JDeterminantADJ = new double[2, 2];
            double[] prodvector = new double[2];
            double[] residual = new double[2];
            double[] xold = new double[2];
            double[] Fprodvector = new double[2];

            // 3.024803387779794 is 50/16.53, which is 50 MPa reduced. 3.08 is about 1386/450 K.
            x[0] = 3.024803387779794;
            x[1] = 3.08;

            for (int i = 0; i < 80000; i++)
            {
                //Calculate initial Jacobian, f/phi/dof vectors
                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        Fprodvector[x1] = 0;
                        jac[x1, x2] = 0;
                        JDeterminantADJ[x1, x2] = 0;
                        xold[x1] = 0;

                    }
                }


                //Calculate Gamma at intial step
                GammaPi = fnRegion1GammaPi(x[0] * Eqn7P_, Eqn7T_ / x[1]);
                GammaTow = fnRegion1GammaTow(x[0] * Eqn7P_, Eqn7T_ / x[1]);
                GammaPiPi = fnRegion1GammaPiPi(x[0] * Eqn7P_, Eqn7T_ / x[1]);
                GammaPiTow = fnRegion1GammaPiTow(x[0] * Eqn7P_, Eqn7T_ / x[1]);
                GammaTowTow = fnRegion1GammaTowTow(x[0] * Eqn7P_, Eqn7T_ / x[1]);

                //Calculate the initial residual and initial Jacobian Matrix
                //Initial residual
                f[0] = ((volume*Eqn7P_ * 1000 * x[0] * x[1] / (R * Eqn7T_) - x[0] * GammaPi)) * -1;
                // This is the same energy relation as the single-variable solvers, multiplied by
                // tau.
                f[1] = ((intenergy * x[1] / (R * Eqn7T_) - x[1] * GammaTow + x[0] * GammaPi)) * -1;
                //Initial jacobian
                jac[0, 0] = (volume*Eqn7P_ * 1000 * x[1] / (R * Eqn7T_)) - (x[0] * GammaPiPi + GammaPi);
                jac[0, 1] = (volume*Eqn7P_ * 1000 * x[0] / (R * Eqn7T_)) - (x[0] * GammaPiTow);
                jac[1, 0] = -x[1] * GammaPiTow + (x[0] * GammaPiPi + GammaPi);
                jac[1, 1] = (intenergy / (R * Eqn7T_)) - (x[1] * GammaTowTow + GammaTow) + x[0] * GammaPiTow;
                

                //Calculate the intiial determinant of the jacobian
                JDeterminant = (jac[0, 0] * jac[1, 1] - jac[1, 0] * jac[0, 1]);




                //Check for Jdeterminant == 0


                if (JDeterminant == 0)
                {
                    break;
                }


                //Calculate the inverse of the initial jacobian
                for (int x1 = 0; x1 < 2; x1++)
                {
                    residual[x1] = System.Math.Abs(f[x1]);
                }
                JDeterminantADJ[0, 0] = jac[1, 1];
                JDeterminantADJ[0, 1] = jac[0, 1] * -1;
                JDeterminantADJ[1, 0] = jac[1, 0] * -1;
                JDeterminantADJ[1, 1] = jac[0, 0];

                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        JDeterminantADJ[x2, x1] = JDeterminantADJ[x2, x1] / JDeterminant;
                    }
                }
                //Calculate the phiprodvector = jacobian^(-1)*phi
                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        Fprodvector[x1] = Fprodvector[x1] + JDeterminantADJ[x1, x2] * f[x2];
                    }
                }


                //Calculate the result vector for this loop/next loop
                for (int x1 = 0; x1 < 2; x1++)
                {
                    xold[x1] = x[x1] + Fprodvector[x1];
                }
                Console.WriteLine("P = " + xold[0] * 16.53 + " T = " + 1386/xold[1]);

                //Calculate the relative convergence test
                for (int x1 = 0; x1 < 2; x1++)
                {
                    prodvector[x1] = System.Math.Abs((System.Math.Abs(xold[x1]) - System.Math.Abs(x[x1])) / System.Math.Abs(xold[x1]));
                }
                Converged = System.Math.Max(residual[0], residual[1]);
                var Converged2 = System.Math.Max(prodvector[0], prodvector[1]);


                //Check for convergence
                if (Converged2 < 0.00000000000001 || Converged < 0.00000000000001)
                {
                    Console.WriteLine("Converged : i = " + i);
                    break;
                }

                //Update x for next loop
                x[0] = xold[0];
                x[1] = xold[1];

            }

            // Returns pressure in MPa and temperature in K.
            return new object[2] { x[0] * Eqn7P_, Eqn7T_/x[1]};
        }


        public object[] Region2NewtonPTuv(double intenergy, double volume)
        {
            double[,] jac = new double[2, 2];
            double[] f = new double[2];
            double[] x = new double[2];
            double[,] JDeterminantADJ = new double[2, 2];
            double[] prodvector = new double[2];
            double[] residual = new double[2];
            double[] xold = new double[2];
            double[] Fprodvector = new double[2];

            // The start is 50 MPa and tau = 540/740, which is 740 K.
            x[0] = 50;
            x[1] = 0.7297297297297297;

            for (int i = 0; i < 80000; i++)
            {
                //Calculate initial Jacobian, f/phi/dof vectors
                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        Fprodvector[x1] = 0;
                        jac[x1, x2] = 0;
                        JDeterminantADJ[x1, x2] = 0;
                        xold[x1] = 0;

                    }
                }

                //Calculate Gamma/dimensionless gibbs values at intial step
                GammaPi0 = 1 / x[0];
                GammaPir = fnRegion2GammaPir(x[0], 540 / x[1]);
                GammaPiPi0 = -1 / (x[0] * x[0]);
                GammaPiPir = fnRegion2GammaPiPir(x[0], 540 / x[1]);
                GammaPiTowr = fnRegion2GammaPiTowr(x[0], 540 / x[1]);
                GammaTow0 = fnRegion2GammaTow0(540 / x[1]);
                GammaTowr = fnRegion2GammaTowr(x[0], 540 / x[1]);
                GammaTowTow0 = fnRegion2GammaTowTow0(540 / x[1]);
                GammaTowTowr = fnRegion2GammaTowTowr(x[0], 540 / x[1]);

                //Calculate the initial residual and initial Jacobian Matrix
                //Initial residual
                f[0] = ((volume * x[0] * x[1] * 1000 / (540 * R) - x[0] * GammaPi0 - x[0] * GammaPir)) * -1;
                f[1] = ((intenergy * x[1] / (540 * R) - x[1] * GammaTow0 - x[1] * GammaTowr + x[0] * GammaPi0 + x[0] * GammaPir)) * -1;
                //Initial jacobian
                jac[0, 0] = ((volume * x[1] * 1000 / (540 * R) - (x[0] * GammaPiPi0 + GammaPi0) - (x[0] * GammaPiPir + GammaPir)));
                jac[0, 1] = ((volume * x[0] * 1000 / (540 * R) - x[0] * GammaPiTowr));
                jac[1, 0] = (-x[1] * GammaPiTowr + (x[0] * GammaPiPi0 + GammaPi0) + (x[0] * GammaPiPir + GammaPir));
                jac[1, 1] = (intenergy / (540 * R) - (x[1] * GammaTowTow0 + GammaTow0) - (x[1] * GammaTowTowr + GammaTowr) + x[0] * GammaPiTowr);


                //Calculate the intiial determinant of the jacobian
                JDeterminant = (jac[0, 0] * jac[1, 1] - jac[1, 0] * jac[0, 1]);




                //Check for Jdeterminant == 0


                if (JDeterminant == 0)
                {
                    break;
                }


                //Calculate the inverse of the initial jacobian
                for (int x1 = 0; x1 < 2; x1++)
                {
                    residual[x1] = System.Math.Abs(f[x1]);
                }
                JDeterminantADJ[0, 0] = jac[1, 1];
                JDeterminantADJ[0, 1] = jac[0, 1] * -1;
                JDeterminantADJ[1, 0] = jac[1, 0] * -1;
                JDeterminantADJ[1, 1] = jac[0, 0];

                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        JDeterminantADJ[x2, x1] = JDeterminantADJ[x2, x1] / JDeterminant;
                    }
                }
                //Calculate the phiprodvector = jacobian^(-1)*phi
                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        Fprodvector[x1] = Fprodvector[x1] + JDeterminantADJ[x1, x2] * f[x2];
                    }
                }


                //Calculate the result vector for this loop/next loop
                for (int x1 = 0; x1 < 2; x1++)
                {
                    xold[x1] = x[x1] + Fprodvector[x1];
                }
                Console.WriteLine("P = " + xold[0] + " T = " + (540/ xold[1]));

                //Calculate the relative convergence test
                for (int x1 = 0; x1 < 2; x1++)
                {
                    prodvector[x1] = System.Math.Abs((System.Math.Abs(xold[x1]) - System.Math.Abs(x[x1])) / System.Math.Abs(xold[x1]));
                }
                Converged = System.Math.Max(residual[0], residual[1]);
                var Converged2 = System.Math.Max(prodvector[0], prodvector[1]);


                //Check for convergence
                if (Converged2 < 0.00000000000001 || Converged < 0.00000000000001)
                {
                    Console.WriteLine("Converged : i = " + i);
                    break;
                }

                //Update x for next loop
                x[0] = xold[0];
                x[1] = xold[1];

            }

            // Returns pressure in MPa and temperature in K.
            return new object[2] { x[0], 540/ x[1] };
        }

    //Solve for T given pressure and intenergy in region 3 using 2D newtons method
       public object[] Region3Newton2DPTuv(double intenergy, double volume)
        {
            double[,] jac = new double[2, 2];
            double[] f = new double[2];
            double[] x = new double[2];
            double[,] JDeterminantADJ = new double[2, 2];
            double[] prodvector = new double[2];
            double[] residual = new double[2];
            double[] xold = new double[2];
            double[] Fprodvector = new double[2];
            double psat273 = SaturationPressure(273.15);
            // The start is 50 MPa and 744 K. Density is fixed by the given volume, so only
            // pressure and tau are unknowns.
            x[0] = 50;
            x[1] = Tc / 744;
            // Delta is fixed for the whole solve because density comes straight from the volume.
            Delta = (1/(volume))/Rhoc;

            for (int i = 0; i < 80000; i++)
            {
                //Calculate initial Jacobian, f/phi/dof vectors
                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        Fprodvector[x1] = 0;
                        jac[x1, x2] = 0;
                        JDeterminantADJ[x1, x2] = 0;
                        xold[x1] = 0;

                    }
                }


                //Calculate Gamma/dimensionless gibbs/dimensionless helmholtz values at intial step
                //Calculations based on constant densities for speed in solving
                //Calculated constant density ahead of time
                PhiDelta = fnRegion3PhiDelta(1 / (volume), Tc / x[1]);
                PhiTow = fnRegion3PhiTow(1 / (volume), Tc / x[1]);
                PhiDeltaTow = fnRegion3PhiDeltaTow((1 / (volume)), Tc / x[1]);
                PhiTowTow = fnRegion3PhiTowTow((1 / (volume)), Tc / x[1]);
                

                //Calculate the initial residual and initial Jacobian Matrix
                //Initial residual
                f[0] = (x[0] * x[1] * 1000 / (Delta * Rhoc * R * Tc) - (Delta * PhiDelta))*-1;
                f[1] = ((intenergy * x[1] / (R * Tc) - (x[1] * PhiTow)))*-1;
                //Initial jacobian
                jac[0, 0] = x[1] * 1000 / (Delta * Rhoc * R * Tc);
                jac[0, 1] = x[0] * 1000 / (Delta * Rhoc * R * Tc) - (Delta * PhiDeltaTow);
                // At fixed density the energy equation does not depend on pressure, so this entry
                // is exactly 0.
                jac[1, 0] = 0;
                jac[1, 1] = (intenergy / (R * Tc)) - (x[1] * PhiTowTow + PhiTow);


                //Calculate the intiial determinant of the jacobian
                JDeterminant = (jac[0, 0] * jac[1, 1] - jac[1, 0] * jac[0, 1]);




                //Check for Jdeterminant == 0


                if (JDeterminant == 0)
                {
                    break;
                }


                //Calculate the inverse of the initial jacobian
                for (int x1 = 0; x1 < 2; x1++)
                {
                    residual[x1] = System.Math.Abs(f[x1]);
                }
                JDeterminantADJ[0, 0] = jac[1, 1];
                JDeterminantADJ[0, 1] = jac[0, 1] * -1;
                JDeterminantADJ[1, 0] = jac[1, 0] * -1;
                JDeterminantADJ[1, 1] = jac[0, 0];

                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        JDeterminantADJ[x2, x1] = JDeterminantADJ[x2, x1] / JDeterminant;
                    }
                }
                //Calculate the phiprodvector = jacobian^(-1)*phi
                for (int x1 = 0; x1 < 2; x1++)
                {
                    for (int x2 = 0; x2 < 2; x2++)
                    {
                        Fprodvector[x1] = Fprodvector[x1] + JDeterminantADJ[x1, x2] * f[x2];
                    }
                }


                //Calculate the result vector for this loop/next loop
                for (int x1 = 0; x1 < 2; x1++)
                {
                    xold[x1] = x[x1] + Fprodvector[x1];
                }
                Console.WriteLine("P = " + xold[0] + " T = " + Tc/xold[1]);
                //Test for error checking on boundaries
                //Bounding 
                var tguess = Tc / xold[1];
                var pguess = xold[0];
                // Any step leaving the window from saturation pressure at 273.15 K up to 100 MPa,
                // and from 623.15 K to 863.15 K, is pulled back to the nearest edge of the window
                // before the convergence test.
                if (pguess < psat273 || pguess > 100 || tguess < 623.15 || tguess > 863.15)
                {
                    xold[0] = System.Math.Min(System.Math.Max(pguess, psat273), 100);
                    xold[1] = Tc / System.Math.Min(System.Math.Max(tguess, 623.15), 863.15);
                }

                //Calculate the relative convergence test
                for (int x1 = 0; x1 < 2; x1++)
                {
                    prodvector[x1] = System.Math.Abs((System.Math.Abs(xold[x1]) - System.Math.Abs(x[x1])) / System.Math.Abs(xold[x1]));
                }
                Converged = System.Math.Max(residual[0], residual[1]);
                var Converged2 = System.Math.Max(prodvector[0], prodvector[1]);


                //Check for convergence
                if (Converged2 < 0.00000000000001 || Converged < 0.00000000000001)
                {
                    Console.WriteLine("Converged : i = " + i);
                    break;
                }





                //Update x for next loop
                x[0] = xold[0];
                x[1] = xold[1];

            }

            // Returns pressure in MPa and temperature in K from the last accepted iterate.
            return new object[2] { x[0], Tc/x[1]};
        }
        #endregion

    }
    
}
