using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        #region BackwardsCalculationTph
        /// <summary>
        /// Region 2b Back Calculation T(p,h) 
        /// </summary>
        /// <param name="press">Pressure in MPa within bounds range 0.35 MPa to 100 MPa</param>
        /// <param name="enthalpy">Enthalpy in KJ/kg within bounds 2811.185 to 4010.007 KJ/kg</param>
        /// <returns></returns>
        public double Region2bBackCalcTph(double press, double enthalpy)
        {
            P = press;
            h = enthalpy;
            // Dividing by 1.0 keeps the reduction form p/p* with a reducing pressure of 1 MPa. The
            // eta shift of 2.6 and the pi shift of 2 are fixed by the region 2b equation.
            Pi = P / 1.0;
            Eta = h / 2000.0;

            T2b = 0.0;
            for (int i = 0; i < 38; i++)
            {
                T2b = T2b + TableT2bnArray[i] * (Math.Pow((Pi - 2.0), TableT2bIArray[i])) * (Math.Pow((Eta - 2.6), TableT2bJArray[i]));
                
            }
            T2b = T2b * 1.0;

            return T2b;
        }


        /// <summary>
        /// Region 2c Back Calculation T(p,h) 
        /// </summary>
        /// <param name="press">Pressure in MPa within bounds range 0.35 MPa to 100 MPa</param>
        /// <param name="enthalpy">Enthalpy in KJ/kg within bounds 2811.185 to 4010.007 KJ/kg</param>
        /// <returns></returns>
        public double Region2cBackCalcTph(double press, double enthalpy)
        {
            P = press;
            h = enthalpy;
            Pi = (P / 1.0);
            Eta = h / 2000.0;

            T2c = 0.0;
            for (int i = 0; i < 23; i++)
            {
                // The 23 coefficients must match the length of the 2c tables. Pi + 25 is always
                // positive for positive pressure.
                T2c = T2c + TableT2cnArray[i] * (Math.Pow(Pi + 25.0, TableT2cIArray[i])) * (Math.Pow(Eta - 1.8, TableT2cJArray[i]));     
            }
            T2c = T2c * 1.0;

            return T2c;
        }
        #endregion

        #region NewtonsMethod
        /// <summary>
        /// Newtons's Method for TPH for Region 1
        /// </summary>
        /// <param name="pressure">In MPa</param>
        /// <param name="temperature">in K </param>
        /// <param name="enthalpy"> in KJ/kg</param>
        /// <returns> In K</returns>
        public double Region1NewtonMethodTPh(double pressure, double temperature, double enthalpy)
        {
            // The iteration variable is the inverse reduced temperature tau = 1386/T. For example,
            // a 500 K guess gives tau = 2.772. Each derivative call converts tau back to kelvin
            // before the evaluation.
            double T = Eqn7T_ / temperature;
            double Tnew = 0.0;
            double GammaTow = GammaTowTow = 0.0;
            double fx, dfx;
            double epsilon = 0.000000000000001;

            for (int i = 0; i < 80000; i++)
            {
                GammaTow = fnRegion1GammaTow(pressure, Eqn7T_ / T);
                GammaTowTow = fnRegion1GammaTowTow(pressure, Eqn7T_ / T);
                // This solves f(tau) = h*tau/(R*1386) - tau*gamma_tau = 0, which restates h =
                // R*1386*gamma_tau. Multiplying by tau gives the derivative the (tau*gamma_tautau
                // + gamma_tau) form used in dfx.
                fx = (enthalpy * T / (R * Eqn7T_)) - T * GammaTow;
                dfx = (enthalpy / (R * Eqn7T_)) - ((T* GammaTowTow) + GammaTow);
                Tnew = T - fx / dfx;
                // This writes to the console on every iteration, which can mean up to 80000 lines
                // for one call.
                Console.WriteLine("T = " +(1386.0 / Tnew));
                // Convergence is judged on the absolute Newton step in tau with a 1e-15 tolerance.
                // That is close to double precision, so for some inputs the loop may run to its
                // 80000 cap, and the last Tnew is returned either way.
                if (Math.Abs(fx / dfx) < epsilon)
                {
                    break;
                }
                else
                {
                    // assigns the old approxiate value to recalculate next time around
                    T = Tnew;
                   
                   
                }
            }
           
            return (Eqn7T_ / Tnew);

                
        }

        /// <summary>
        /// Newtons's Method for TPH for Region 2
        /// </summary>
        /// <param name="pressure">In MPa</param>
        /// <param name="temperature"> In K</param>
        /// <param name="enthalpy"> In KJ/kg</param>
        /// <returns></returns>
        public double Region2NewtonMethodTPh(double pressure, double temperature, double enthalpy)
        {
            double T = 0.0;
            // Tnw holds tau = 540/T here, while T holds the new tau; the names are the reverse of
            // their meaning. Region 2 splits gamma into an ideal part (0) and a residual part (r),
            // and the two are summed.
            double Tnw = 540 / temperature;
            double fx, dfx;
            double epsilon = 0.000000000000001;
            double errorT;

            for (int i = 0; i < 100000; i++)
            {
                GammaTow0 = fnRegion2GammaTow0(540.0 / Tnw);
                GammaTowr = fnRegion2GammaTowr(pressure, 540.0 / Tnw);
                GammaTowTow0 = fnRegion2GammaTowTow0(540.0 / Tnw);
                GammaTowTowr = fnRegion2GammaTowTowr(pressure, 540.0 / Tnw);
                fx = ((enthalpy * Tnw/ (R * 540.0)) - Tnw * (GammaTow0 + GammaTowr));
                dfx = ((enthalpy/ (R * 540.0)) - ((Tnw * GammaTowTow0) + GammaTow0) - ((Tnw*GammaTowTowr) + GammaTowr));
                T = Tnw - fx/dfx;
                Console.WriteLine("T = " + (540.0 / T));
                // The stop test is the relative change in tau, compared against 1e-15.
                errorT = Math.Abs( (Math.Abs(T) - Math.Abs(Tnw) )/ Math.Abs(T));
                if (errorT < epsilon)
                {
                    Console.WriteLine("Iterations = " + i + " fx = " + fx + "Error = " + errorT); 
                    Console.WriteLine("Diff = " + ( errorT - 0.0));
                    break;
                }
                else
                {
                    Tnw = T;

                }

            }
            // On a normal exit T and Tnw differ by less than the tolerance, so 540/T is the
            // converged temperature.
            return (540 / T);
        }

        /// <summary>
        /// Newtons's Method for TPH for Region 3  
        /// </summary>
        /// <param name="pressure"> In MPa</param>
        /// <param name="temperature"></param>
        /// <param name="density"></param>
        /// <param name="enthalpy"></param>
        /// <returns></returns>
        public object[] Region3NewtonMethodTPh(double pressure, double temperature, double density, double enthalpy)
        {
            double[,] Jacobian = new double[2, 2];
            double[] Estimate = new double[2];
            double[] Matrix = new double[2];
            double[,] JacobianInverseMinus = new double[2, 2];
            double[] xMinus1 = new double[2];
            double[] xnew = new double[2];
            double[] ErrorFx = new double[2];
            double[] ErrorX = new double[2];

            h = enthalpy;
            P = pressure;
            // collocates the estimated density and temperature
            Estimate[0] = density / Rhoc;
            Estimate[1] = Tc / temperature;


            double errorFx = 0.0;
            double errorX = 0.0;
            for (int k = 0; k < 100000; k++)
            {
                for (int i = 0; i < 2; ++i)
                {
                    for (int j = 0; j < 2; ++j)
                    {
                        // These arrays are cleared on every pass because xMinus1 is built by +=
                        // below. Without the reset, the previous step would be added into the new
                        // one.
                        xMinus1[i] = 0.0;
                        Jacobian[i, j] = 0.0;
                        JacobianInverseMinus[i, j] = 0.0;
                        xnew[i] = 0.0;
                    }
                }
                // Collocates the estimated values of density and temperature
                Delta = Estimate[0];
                Tow = Estimate[1];

                // Derivatives of dimensionless Helmholtz free energy
                PhiDelta = fnRegion3PhiDelta((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiTow = fnRegion3PhiTow((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiDeltaDelta = fnRegion3PhiDeltaDelta((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiDelta_Tow = fnRegion3PhiDeltaTow((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiTowTow = fnRegion3PhiTowTow((Estimate[0] * Rhoc), (Tc / Estimate[1]));


                // Matrix holds the negated residuals -F(x), so the step computed below is added to
                // Estimate rather than subtracted. The factor 0.001 brings the product
                // rho*R*T*delta*phi_delta into the MPa units of P when R is in kJ/(kg K).
                Matrix[0] = ((P - ((Estimate[0] * Rhoc) * R * (Tc / Tow) * 0.001 * Delta * PhiDelta)) * -1.0);
                Matrix[1] = ((h - R * (Tc / Tow) * ((Tow * PhiTow) + (Delta * PhiDelta))) * -1.0);

                Jacobian[0, 0] = ((-Rhoc * R * ((Tc) / (Tow)) * 0.001) * ((2.0 * Delta * PhiDelta) + ((Delta * Delta) * PhiDeltaDelta)));
                Jacobian[0, 1] = ((-Rhoc * 0.001) * (Delta * Delta) * R * Tc * ((-PhiDelta / (Tow * Tow)) + (PhiDelta_Tow / Tow)));
                Jacobian[1, 0] = -R * Tc * (PhiDelta_Tow + (1 / Tow) * (PhiDelta + Delta * PhiDeltaDelta));
                Jacobian[1, 1] = -R * Tc * (PhiTowTow + Delta * (-PhiDelta / (Tow * Tow) + (1 / Tow) * (PhiDelta_Tow)));
 

                // The 2x2 inverse is formed from the adjugate divided by this determinant. An
                // exact zero ends the loop before xnew is filled; xnew was cleared at the top of
                // the pass, so the result then holds 0 density and infinite temperature.
                JDeterminant = Jacobian[0, 0] * Jacobian[1, 1] - Jacobian[1, 0] * Jacobian[0, 1];
                if (JDeterminant == 0.0)
                {
                    break;
                }
                else
                {

                    // Assigns the absolute value of the matrix to the first two array values of ErrorFx

                    for (int j = 0; j < 2; ++j)
                    {
                        ErrorX[j] = Math.Abs(Matrix[j]);
                    }

                    // Calculates the Jacobian inverse


                    JacobianInverseMinus[0, 0] = Jacobian[1, 1];
                    JacobianInverseMinus[0, 1] = Jacobian[0, 1] * (-1.0);
                    JacobianInverseMinus[1, 0] = Jacobian[1, 0] * (-1.0);
                    JacobianInverseMinus[1, 1] = Jacobian[0, 0];
                    
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {
                            JacobianInverseMinus[j, p] = JacobianInverseMinus[j, p] / JDeterminant;
                        }
                    }

                    // Matrix multiplication to find F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {

                            xMinus1[j] = xMinus1[j] + (JacobianInverseMinus[j, p] * Matrix[p]);
                        }
                    }

                    // InitialGuess + F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        xnew[j] = Estimate[j] + xMinus1[j];
                    }


                    // Calculates error of X

                    for (int j = 0; j < 2; j++)
                    {
                        ErrorFx[j] = Math.Abs((Math.Abs(xnew[j]) - Math.Abs(Estimate[j])) / Math.Abs(xnew[j]));

                    }


                    // assigns the maximum value to the largest errors of x and f(x)
                    errorFx = Math.Max(ErrorX[0], ErrorX[1]);
                    errorX = Math.Max(ErrorFx[0], ErrorFx[1]);


                    // The loop stops when either the largest relative step or the largest absolute
                    // residual falls below 1e-13. The residual test mixes units, because the
                    // pressure residual is in MPa and the enthalpy residual is in kJ/kg.
                    if ((errorX < 0.0000000000001) || (errorFx < 0.0000000000001 || errorX == 0))
                    {

                        break;
                    }
                    else
                    {
                        //reinput old approximate density and temperature for recalculation of matrix
                        Estimate[0] = xnew[0];
                        Estimate[1] = xnew[1];
                    }







                }
            }
               

               

                // If all 100000 passes run without meeting the test, the last xnew is returned as
                // if it had converged. No flag reports that case.
                object[] myArray = new object[2];


                myArray[0] = xnew[0] * Rhoc; // Density in kg/m^3
                myArray[1] = (Tc / xnew[1]); // Temperature in K


                return myArray;
            
        }

        /// <summary>
        /// Newtons Method for TPH for Region 5
        /// </summary>
        /// <param name="pressure"> in MPa</param>
        /// <param name="temperature">in K</param>
        /// <param name="enthalpy">in KJ/Kg </param>
        /// <returns> Returns temperature in K</returns>
        public double Region5NewtonMethodTPh(double pressure, double temperature, double enthalpy)
        {
            P = pressure;
            double T = temperature;
            double Tnw = 0.0;
            h = enthalpy;
            double fx, dfx;
            double epsilon = 0.000000000000001;
            double errorT;

            for (int i = 0; i < 100000; i++)
            {
                // Unlike regions 1 and 2, this loop iterates on T in kelvin directly and passes T,
                // not tau, to the gamma functions. Tow turns the tau-derivative into dh/dT below.
                Tow = Eqn32T_ / T;
                GammaTow0 = fnRegion5GammaTow0(pressure, T);
                GammaTowr = fnRegion5GammaTowr(P, T);
                GammaTowTow0 = fnRegion5GammaTowTow0(pressure, T);
                GammaTowTowr = fnRegion5GammaTowTowr(P, T);
                // The residual is h - 1000*R*gamma_tau with tau = 1000/T, and dfx is dh/dT =
                // -R*tau^2*gamma_tautau, so the step adds fx/dfx.
                fx = (h) - Eqn32T_ * R * ((GammaTow0 + GammaTowr));
                dfx = (-R * Tow * Tow) * ((GammaTowTow0 + GammaTowTowr));
                Tnw = T + fx / dfx;
                errorT = Math.Abs(Math.Abs(Tnw - T) / Tnw);
                if (errorT < epsilon)
                {
                    break;
                }
                else
                {
                    T = Tnw;

                }
            }

            // T, not Tnw, is returned. On convergence the two differ by less than 1e-15 relative,
            // so either one gives the same answer.
            return T;

        }
        #endregion
        #region BackwardsCalculationT_Ps

        /// <summary>
        /// Region 1 Back Calcualtion T(Ps)
        /// </summary>
        /// <param name="press">Pressure in MPa within bounds range 0.35 MPa to 100 MPa</param>
        /// <param name="entropy">Entropy in KJ/KgK</param>
        /// <returns></returns>
        public double Region1BackCalcTPs(double press, double entropy)
        {
            P = press;
            s = entropy;
            Pi = P / 1.0;
            Sigma = s / 1.0;

            T_ps1 = 0.0;
            for (int i = 0; i < 20; i++)
            {
                // Region 1 T(p,s) is a 20-term sum in pi and (sigma + 2), with 1 MPa and 1 kJ/(kg
                // K) as the reducing values.
                T_ps1 = T_ps1 + TableT_Ps1nArray[i] * (Math.Pow(Pi, TableT_Ps1IArray[i]))* (Math.Pow(Sigma + 2.0, TableT_Ps1JArray[i]));

            }
            T_ps1 = T_ps1 * 1.0;

            return T_ps1;

        }


        /// <summary>
        /// Newtons's Method for TPS for Region 1
        /// </summary>
        /// <param name="pressure">In MPa</param>
        /// <param name="temperature">in K </param>
        /// <param name="entropy"> in KJ/kgK</param>
        /// <returns> In K</returns>
        public double Region1NewtonsMethodTPs(double pressure, double temperature, double entropy)
        {

            double T = Eqn7T_ / temperature;
            double Tnew = 0.0;
            
            // Pi is set as the reduced pressure, but the gamma calls below receive the raw
            // pressure and do their own reduction.
            Pi = pressure /  Eqn7P_;
            double  fx, dfx;
            
            for (int i = 0; i < 80000; i++)
            {
                Gamma = fnRegion1Gamma(pressure, Eqn7T_ / T);
                GammaTow = fnRegion1GammaTow(pressure, Eqn7T_ / T);
                GammaTowTow = fnRegion1GammaTowTow(pressure, Eqn7T_ / T);
                fx = (entropy/ R) - (T * GammaTow) + (Gamma);
                // The -GammaTow and +GammaTow terms cancel, so dfx reduces to -tau*gamma_tautau.
                // This is the derivative of s/R = tau*gamma_tau - gamma with respect to tau.
                dfx = (-T * GammaTowTow) - (GammaTow) + (GammaTow);
                Tnew = T - fx / dfx;

                Console.WriteLine("T = " + (1386.0 / Tnew));
                // The stop tolerance here is 1e-13, looser than the 1e-15 used by the T(p,h)
                // solver.
                if (Math.Abs(fx / dfx) < 0.0000000000001)
                {
                    Console.WriteLine("Iterations = " + i);
                    break;
                }
                else
                {
                    // assigns the old approxiate value to recalculate next time around
                    T = Tnew;


                }
            }

            return (Eqn7T_ / Tnew);


        }




        /// <summary>
        /// Newtons's Method for TPS for Region 2
        /// </summary>
        /// <param name="pressure">In MPa</param>
        /// <param name="temperature"> In K</param>
        /// <param name="entropy"> In KJ/kgK</param>
        /// <returns></returns>
        public double Region2NewtonsMethodTPs(double pressure, double temperature, double entropy)
        {
            double T = 540.0 / temperature;
            double Tnew = 0.0;

            Pi = pressure / 1.0;
            double fx, dfx;

            for (int i = 0; i < 80000; i++)
            {

                Gamma0 = fnRegion2Gamma0(pressure, 540.0 / T);
                Gammar = fnRegion2Gammar(pressure, 540.0 / T);
                GammaTow0 = fnRegion2GammaTow0(540.0 / T);
                GammaTowr = fnRegion2GammaTowr(pressure, 540.0 / T);
                GammaTowTow0 = fnRegion2GammaTowTow0(540.0 / T);
                GammaTowTowr = fnRegion2GammaTowTowr(pressure, 540.0 / T);
                fx = (entropy / R) - (T * (GammaTow0 + GammaTowr)) + (Gamma0) + (Gammar);
                // The added GammaTow0 + GammaTowr cancel the lone gamma_tau terms, which leaves
                // -tau*(gamma0_tautau + gammar_tautau).
                dfx = -(T * GammaTowTow0 + GammaTow0) - (T * GammaTowTowr + GammaTowr) + GammaTow0 + GammaTowr;
                Tnew = T - fx / dfx;

                if (Math.Abs(fx / dfx) < 0.000000000000001)
                {
                    break;
                }
                else
                {
                    // assigns the old approxiate value to recalculate next time around
                    T = Tnew;


                }
            }

            return (540.0 / Tnew);


        }


        /// <summary>
        /// Newtons's Method for TPS for Region 3  
        /// </summary>
        /// <param name="pressure"> In MPa</param>
        /// <param name="temperature"></param>
        /// <param name="density"></param>
        /// <param name="entropy"></param>
        /// <returns></returns>
        public object[] Region3NewtonMethodTPs(double pressure, double temperature, double density, double entropy)
        {
            double[,] Jacobian = new double[2, 2];
            double[] Estimate = new double[2];
            double[] Matrix = new double[2];
            double[,] JacobianInverseMinus = new double[2, 2];
            double[] xMinus1 = new double[2];
            double[] xnew = new double[2];
            double[] ErrorFx = new double[2];
            double[] ErrorX = new double[2];

            s = entropy;
            P = pressure;
            // collocates the estimated density and temperature
            Estimate[0] = density / Rhoc;
            Estimate[1] = Tc / temperature;


            double errorFx = 0.0;
            double errorX = 0.0;
            for (int k = 0; k < 100000; k++)
            {
                for (int i = 0; i < 2; ++i)
                {
                    for (int j = 0; j < 2; ++j)
                    {
                        xMinus1[i] = 0.0;
                        Jacobian[i, j] = 0.0;
                        JacobianInverseMinus[i, j] = 0.0;
                        xnew[i] = 0.0;
                    }
                }
                // Collocates the estimated values of density and temperature
                Delta = Estimate[0];
                Tow = Estimate[1];

                // Derivatives of dimensionless Helmholtz free energy
                Phi = fnRegion3Phi((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiDelta = fnRegion3PhiDelta((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiTow = fnRegion3PhiTow((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiDeltaDelta = fnRegion3PhiDeltaDelta((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiDelta_Tow = fnRegion3PhiDeltaTow((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                PhiTowTow = fnRegion3PhiTowTow((Estimate[0] * Rhoc), (Tc / Estimate[1]));
                


                Matrix[0] = ((P - ((Estimate[0] * Rhoc) * R * (Tc / Tow) * 0.001 * Delta * PhiDelta)) * -1.0);
                // The entropy residual uses s = R*(tau*phi_tau - phi), so Phi must be evaluated as
                // well as its derivatives in this variant.
                Matrix[1] = ((s - R * ((Tow * PhiTow) - Phi)) * -1.0);

                Jacobian[0, 0] = ((-Rhoc * R * ((Tc) / (Tow)) * 0.001) * ((2.0 * Delta * PhiDelta) + ((Delta * Delta) * PhiDeltaDelta)));
                Jacobian[0, 1] = ((-Rhoc * 0.001) * (Delta * Delta) * R * Tc * ((-PhiDelta / (Tow * Tow)) + (PhiDelta_Tow / Tow)));
                // The second Jacobian row is the derivative of R*(tau*phi_tau - phi) with respect
                // to delta and tau. In the second entry, PhiTow - PhiTow cancels, which leaves
                // tau*phi_tautau.
                Jacobian[1, 0] = (-R) * ((Tow * PhiDelta_Tow) - PhiDelta);
                Jacobian[1, 1] = (-R) *  (PhiTow + Tow * PhiTowTow - PhiTow);


                JDeterminant = Jacobian[0, 0] * Jacobian[1, 1] - Jacobian[1, 0] * Jacobian[0, 1];
                if (JDeterminant == 0.0)
                {
                    break;
                }
                else
                {

                    // Assigns the absolute value of the matrix to the first two array values of ErrorFx

                    for (int j = 0; j < 2; ++j)
                    {
                        ErrorX[j] = Math.Abs(Matrix[j]);
                    }

                    // Calculates the Jacobian inverse


                    JacobianInverseMinus[0, 0] = Jacobian[1, 1];
                    JacobianInverseMinus[0, 1] = Jacobian[0, 1] * (-1.0);
                    JacobianInverseMinus[1, 0] = Jacobian[1, 0] * (-1.0);
                    JacobianInverseMinus[1, 1] = Jacobian[0, 0];

                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {
                            JacobianInverseMinus[j, p] = JacobianInverseMinus[j, p] / JDeterminant;
                        }
                    }

                    // Matrix multiplication to find F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {

                            xMinus1[j] = xMinus1[j] + (JacobianInverseMinus[j, p] * Matrix[p]);
                        }
                    }

                    // InitialGuess + F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        xnew[j] = Estimate[j] + xMinus1[j];
                    }


                    // Calculates error of X

                    for (int j = 0; j < 2; j++)
                    {
                        ErrorFx[j] = Math.Abs((Math.Abs(xnew[j]) - Math.Abs(Estimate[j])) / Math.Abs(xnew[j]));

                    }


                    // assigns the maximum value to the largest errors of x and f(x)
                    errorFx = Math.Max(ErrorX[0], ErrorX[1]);
                    errorX = Math.Max(ErrorFx[0], ErrorFx[1]);


                    if ((errorX < 0.0000000000001) || (errorFx < 0.0000000000001 || errorX == 0))
                    {
                        Console.WriteLine("Iteration Converged, k = " + k + " Errx = " + errorX + " Errf = " + errorFx);

                        break;
                    }
                    else
                    {
                        //reinput old approximate density and temperature for recalculation of matrix
                        Estimate[0] = xnew[0];
                        Estimate[1] = xnew[1];
                    }







                }
            }




            object[] myArray = new object[2];


            myArray[0] = xnew[0] * Rhoc; // Density in kg/m^3
            myArray[1] = (Tc / xnew[1]); // Temperature in K


            return myArray;

        }

        /// <summary>
        /// Newtons Method for TPS for Region 5
        /// </summary>
        /// <param name="pressure"> in MPa</param>
        /// <param name="temperature">in K</param>
        /// <param name="entropy">in KJ/KgK </param>
        /// <returns> Returns temperature in K</returns>
        public double Region5NewtonsMethodTPs(double pressure, double temperature, double entropy)
        {
            double T = Eqn32T_ / temperature;
            double Tnew = 0.0;

            Pi = pressure / Eqn32P_;
            double fx, dfx;

            for (int i = 0; i < 80000; i++)
            {

                Gamma0 = fnRegion5Gamma0(pressure, Eqn32T_ / T);
                Gammar = fnRegion5Gammar(pressure, Eqn32T_ / T);
                GammaTow0 = fnRegion5GammaTow0(pressure, Eqn32T_ / T);
                GammaTowr = fnRegion5GammaTowr(pressure, Eqn32T_ / T);
                GammaTowTow0 = fnRegion5GammaTowTow0(pressure, Eqn32T_ / T);
                GammaTowTowr = fnRegion5GammaTowTowr(pressure, Eqn32T_ / T);
                fx = (entropy / R) - (T * GammaTow0) - (T * GammaTowr) + (Gamma0) + (Gammar);
                // The same cancellation as in region 2 leaves -tau*(gamma0_tautau + gammar_tautau)
                // as the derivative of the entropy residual.
                dfx = (-((T * GammaTowTow0) + GammaTow0)) - ((T * GammaTowTowr) + GammaTowr) + GammaTow0 + GammaTowr;
                Tnew = T - fx / dfx;

                if (Math.Abs(fx / dfx) < 0.000000000000001)
                {
                    break;
                }
                else
                {
                    // assigns the old approxiate value to recalculate next time around
                    T = Tnew;


                }
            }

            return (Eqn32T_ / Tnew);


        }


        #endregion

        #region Backwards Calculation T(ps)


        /// <summary>
        /// Region 2a Back Calcuation T(p,s) 
        /// </summary>
        /// <param name="press">Pressure in MPa within bounds range 0.35 MPa to 100 MPa</param>
        /// <param name="entropy">Entropy in KJ/KgK</param>
        /// <returns></returns>
        public double Region2aBackCalcTPs(double press, double entropy)
        {
            Pi = (press / 1.0);
            Sigma = (entropy / 2.0);

            T2a_s = 0.0;
            for (int i = 0; i < 46; i++)
            {
                T2a_s = T2a_s + TableT_ps2anArray[i] * (Math.Pow(Pi, TableT_ps2aIArray[i])) * (Math.Pow(Sigma - 2.0, TableT_ps2aJArray[i]));

            }
            T2a_s = T2a_s * 1.0;

            return T2a_s;
        }

        /// <summary>
        /// Region 2b Back Calcuation T(p,s) 
        /// </summary>
        /// <param name="press">Pressure in MPa within bounds range 0.35 MPa to 100 MPa</param>
        /// <param name="entropy">Entropy in KJ/KgK</param>
        /// <returns></returns>
        public double Region2bBackCalcTPs(double press, double entropy)
        {
            Pi = (press / 1.0);
            // Each 2x subregion has its own entropy reduction. Here (10 - sigma) is used where 2a
            // uses (sigma - 2).
            Sigma = entropy / 0.7853 ;

            T2b_s = 0.0;
            for (int i = 0; i < 44; i++)
            {
                T2b_s = T2b_s + TableT_ps2bnArray[i] * (Math.Pow(Pi, TableT_ps2bIArray[i])) * (Math.Pow(10.0 - Sigma, TableT_ps2bJArray[i]));

            }
            T2b_s = T2b_s * 1.0;

            return T2b_s;
        }

        /// <summary>
        /// Region 2c Back Calcuation T(p,s) 
        /// </summary>
        /// <param name="press">Pressure in MPa within bounds range 0.35 MPa to 100 MPa</param>
        /// <param name="entropy">Entropy in KJ/KgK</param>
        /// <returns></returns>
        public double Region2cBackCalcTPs(double press, double entropy)
        {
            Pi = (press / 1.0);
            Sigma = entropy / 2.9251 ;

            T2c_s = 0.0;
            for (int i = 0; i < 30; i++)
            {
                T2c_s = T2c_s + TableT_ps2cnArray[i] * (Math.Pow(Pi, TableT_ps2cIArray[i])) * (Math.Pow(2.0 - Sigma, TableT_ps2cJArray[i]));

            }
            T2c_s = T2c_s * 1.0;

            return T2c_s;
        }
        #endregion
        #region BackwardsCalculationT_Ps3
        /// <summary>
        /// Region 3a Back Calcuation T(P,s)
        /// </summary>
        /// <param name="press">Pressure in MPa.</param>
        /// <param name="entropy">Entropy in KJ/KgK.</param>
        /// <returns>Temperature in K.</returns>
        public double Region3aBackCalcTPs(double press, double entropy)
        {
            Pi = (press) / 100.0;
            Sigma = (entropy) / 4.4;

            T3a_s = 0.0;
            for (int i = 0; i < 33; i++)
            {
                // The result is reduced, and multiplying by 760 K gives the temperature in kelvin.
                // For example, a sum of 0.9 gives 684 K.
                T3a_s = T3a_s + TableT_Ps3anArray[i] * (Math.Pow(Pi + 0.24, TableT_Ps3aIArray[i])) * (Math.Pow(Sigma - 0.703, TableT_Ps3aJArray[i]));

            }
            T3a_s = T3a_s * 760.0;

            return T3a_s;
        }

        /// <summary>
        /// Region 3b Back Calcuation T(P,s).
        /// </summary>
        /// <param name="press">Pressure in MPa</param>
        /// <param name="entropy">Entropy in KJ/KgK</param>
        /// <returns>Temperature in K.</returns>
        public double Region3bBackCalcTPs(double press, double entropy)
        {
            Pi = (press) / 100.0;
            Sigma = (entropy) / 5.3;

            T3b_s = 0.0;
            for (int i = 0; i < 28; i++)
            {
                T3b_s = T3b_s + TableT_Ps3bnArray[i] * (Math.Pow(Pi + 0.76, TableT_Ps3bIArray[i])) * (Math.Pow(Sigma - 0.818, TableT_Ps3bJArray[i]));

            }
            // The region 3b reducing temperature is 860 K.
            T3b_s = T3b_s * 860.0;

            return T3b_s;
        }
        #endregion

        # region BackwardsCalculationv_Ps3
        /// <summary>
        /// Region 3a Back Calcuation v(P,s)
        /// </summary>
        /// <param name="pressure">Pressure in MPa</param>
        /// <param name="entropy">Entropy in KJ/KgK</param>
        /// <returns>Specific Volume m3/kg</returns>
        public double Region3aBackCalcvPs(double pressure, double entropy)
        {
            P = pressure;
            s = entropy;
            Pi = (P) / 100.0;
            Sigma = (s) / 4.4;

           v3a = 0.0;
           for (int i = 0; i < 28; i++)
           {
               v3a = v3a + Tablev3anArray[i] * (Math.Pow(Pi + 0.187, Tablev3aIArray[i])) * (Math.Pow(Sigma - 0.755, Tablev3aJArray[i]));

           }
           // The result is reduced, and multiplying by 0.0028 gives m3/kg. For example, a sum of
           // 0.6 gives 0.00168 m3/kg.
           v3a = v3a * 0.0028;

            return v3a;
        }

        /// <summary>
        /// Region 3b Back Calcuation v(P,s)
        /// </summary>
        /// <param name="pressure">Pressure in MPa</param>
        /// <param name="entropy">Entropy in KJ/KgK</param>
        /// <returns>Specific Volume m3/kg</returns>
        public double Region3bBackCalcvPs(double pressure, double entropy)
        {
            P = pressure;
            s = entropy;
            Pi = (P) / 100.0;
            Sigma = s / 5.3;

            v3b = 0.0;
            for (int i = 0; i < 31; i++)
            {
                v3b = v3b + Tablev3bnArray[i] * (Math.Pow(Pi + 0.298, Tablev3bIArray[i])) * (Math.Pow(Sigma - 0.816, Tablev3bJArray[i]));

            }
            // The region 3b reducing specific volume is 0.0088 m3/kg.
            v3b = v3b * 0.0088;

            return v3b;
        }

        #endregion

        #region NewtonsMethod (PTh)
        /// <summary>
        /// NewtonsMethod for finding pressure and temperature for region 1 
        /// </summary>
        /// <param name="Pressure">Pressure is in MPa</param>
        /// <param name="Temperature">Temperature is in K</param>
        /// <param name="Enthalpy">Enthalpy is in KJ/kg</param>
        /// <param name="Entropy">Entropy is in KJ/kgK </param>
        /// <returns>Returns object array - Pressure at array index 0, Temperature in K at array index 1</returns>
        public object[] Region1NewtonMethodPThs(double pressure, double temperature, double enthalpy, double entropy)
        {
            double[,] Jacobian = new double[2, 2];
            double[] Estimate = new double[2];
            double[] Matrix = new double[2];
            double[,] JacobianInverseMinus = new double[2, 2];
            double[] xMinus1 = new double[2];

            s = entropy;
            h = enthalpy;
            // collocates the estimated pressure and temperature
            Estimate[0] = pressure;
            Estimate[1] = Eqn7T_ / temperature;


            double errorFx = 0.0;
            double errorX = 0.0;
            double[] ErrorX = new double[2];
            double[] ErrorFx = new double[2];
            
            for (int k = 0; k < 100000; k++)
            {
                for (int i = 0; i < 2; ++i)
                {
                    for (int j = 0; j < 2; ++j)
                    {
                        xMinus1[i] = 0.0;
                        Jacobian[i, j] = 0.0;
                        JacobianInverseMinus[i, j] = 0.0;
                        // MatrixX is a class field and not a local, so each call overwrites it.
                        // Concurrent calls on one instance would interfere with each other.
                        MatrixX[i] = 0.0;
                    }
                }
                // Collocates the estimated values of pressure and temperature
                Pi = Estimate[0];
                Tow = Estimate[1];
               
                Gamma = fnRegion1Gamma(Estimate[0], (Eqn7T_ / Estimate[1]));
                GammaTow = fnRegion1GammaTow(Estimate[0], (Eqn7T_ / Estimate[1]));
                GammaTowTow = fnRegion1GammaTowTow(Estimate[0], (Eqn7T_ / Estimate[1]));
                GammaPi = fnRegion1GammaPi(Estimate[0], (Eqn7T_ / Estimate[1]));
                GammaTow_Pi = fnRegion1GammaTow_Pi(Estimate[0], (Eqn7T_ / Estimate[1]));


                Matrix[0] = ((s - R * ((Tow * GammaTow) - Gamma))* -1.0);
                Matrix[1] = ((h - R * Eqn7T_ * GammaTow)* -1.0);

                // The unknown is p in MPa and the gammas are pi-derivatives, pi = p/16.53.
                Jacobian[0, 0] = (-R * ((Tow * GammaTow_Pi) - GammaPi)) / Eqn7P_;
                Jacobian[0, 1] = (-R * (GammaTow + Tow * GammaTowTow - GammaTow));
                Jacobian[1, 0] = (-Eqn7T_) * R * (GammaTow_Pi) / Eqn7P_;
                Jacobian[1, 1] = (-Eqn7T_) * R * GammaTowTow;

                JDeterminant = Jacobian[0, 0] * Jacobian[1, 1] - Jacobian[1, 0] * Jacobian[0, 1];
                if (JDeterminant == 0.0)
                {
                    break;
                }
                else
                {

                    // Assigns the absolute value of the matrix to the first two array values of ErrorFx

                    for (int j = 0; j < 2; ++j)
                    {
                        ErrorX[j] = Math.Abs(Matrix[j]);
                    }

                    // Calculates the Jacobian inverse


                    JacobianInverseMinus[0, 0] = Jacobian[1, 1];
                    JacobianInverseMinus[0, 1] = Jacobian[0, 1] * (-1.0);
                    JacobianInverseMinus[1, 0] = Jacobian[1, 0] * (-1.0);
                    JacobianInverseMinus[1, 1] = Jacobian[0, 0];
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {
                            JacobianInverseMinus[j, p] = JacobianInverseMinus[j, p] / JDeterminant;
                        }
                    }

                    // Matrix multiplication to find F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {

                            xMinus1[j] = xMinus1[j] + (JacobianInverseMinus[j, p] * Matrix[p]);
                        }
                    }

                    // InitialGuess + F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        MatrixX[j] = Estimate[j] + xMinus1[j];
                    }


                    // Calculates error of X

                    for (int j = 0; j < 2; j++)
                    {
                        ErrorFx[j] = Math.Abs(  (Math.Abs(MatrixX[j]) - Math.Abs(Estimate[j]))/ Math.Abs(MatrixX[j]));
                        
                    }

                    
                    // assigns the maximum value to the largest errors of x and f(x)
                    errorFx = Math.Max(ErrorX[0], ErrorX[1]);
                    errorX = Math.Max(ErrorFx[0], ErrorFx[1]);


                    if ( (errorX < 0.0000000000001) || (errorFx < 0.0000000000001 || errorX == 0) )
                    {
                        break;
                    }
                    else
                    {
                        //reinput old approximate pressure and temperature for recalculation of matrix
                        Estimate[0] = MatrixX[0];
                        Estimate[1] = MatrixX[1];
                    }
                    
                    
                    
                
                

                }
            }

            // converts the temperature output back to K
            MatrixX[1] = (Eqn7T_ / MatrixX[1]);

            object[] myArray = new object[2];
            // Index 0 is the pressure in MPa, which the region 1 functions take. Index 1 has
            // already been converted to kelvin above.
            myArray[0] = MatrixX[0];
            myArray[1] = MatrixX[1];

            return myArray;
        }

        /// <summary>
        /// NewtonsMethod for finding pressure and temperature for region 2 
        /// </summary>
        /// <param name="Pressure">Pressure is in MPa</param>
        /// <param name="Temperature">Temperature is in K</param>
        /// <param name="Enthalpy">Enthalpy is in KJ/kg</param>
        /// <param name="Entropy">Entropy is in KJ/kgK </param>
        /// <returns>Returns object array - Pressure in MPa at array index 0, Temperature in K at array index 1</returns>
        public object[] Region2NewtonMethodPThs(double pressure, double temperature, double enthalpy, double entropy)
        {
            double[,] Jacobian = new double[2, 2];
            double[] Estimate = new double[2];
            double[] Matrix = new double[2];
            double[,] JacobianInverseMinus = new double[2, 2];
            double[] xMinus1 = new double[2];

            s = entropy;
            h = enthalpy;
            // collocates the estimated pressure and temperature
            Estimate[0] = pressure / 1.0;
            Estimate[1] = 540.0 / temperature;


            double errorFx = 0.0;
            double errorX = 0.0;
            double[] ErrorX = new double[2];
            double[] ErrorFx = new double[2];

            for (int k = 0; k < 100000; k++)
            {
                for (int i = 0; i < 2; ++i)
                {
                    for (int j = 0; j < 2; ++j)
                    {
                        xMinus1[i] = 0.0;
                        Jacobian[i, j] = 0.0;
                        JacobianInverseMinus[i, j] = 0.0;
                        MatrixX[i] = 0.0;
                    }
                }
                // Collocates the estimated values of pressure and temperature
                Pi = Estimate[0];
                Tow = Estimate[1];

                Gamma0 = fnRegion2Gamma0(Pi, (540.0 / Tow));
                Gammar = fnRegion2Gammar(Pi, (540.0 / Tow));
                GammaTow0 = fnRegion2GammaTow0((540.0 / Tow));
                GammaTowr = fnRegion2GammaTowr(Pi, (540.0 / Tow));
                GammaTowr_Pi = fnRegion2GammaTowr_Pi(Pi, (540.0 / Tow));
                GammaTowTow0 = fnRegion2GammaTowTow0((540.0 / Tow));
                GammaTowTowr = fnRegion2GammaTowTowr(Pi, (540.0 / Tow));
                // The ideal-gas part of region 2 is ln(pi) plus a function of tau, so its
                // pi-derivative is 1/pi. It is written inline because no helper is called for it.
                GammaPi0 = 1.0 / Pi;
                GammaPir = fnRegion2GammaPir(Pi, (540.0 / Tow));


                Matrix[0] = ((s - R * ((Tow * (GammaTow0 + GammaTowr)) - (Gamma0 + Gammar))) * -1.0);
                Matrix[1] = ((h - 540.0 * R * (GammaTow0 + GammaTowr)) * -1.0);

                // The ideal part has no mixed tau-pi derivative, so only the residual GammaTowr_Pi
                // appears here.
                Jacobian[0, 0] = (-R * (Tow * (GammaTowr_Pi) - GammaPi0 - GammaPir));
                Jacobian[0, 1] = (-R * (Tow * (GammaTowTow0 + GammaTowTowr)));
                Jacobian[1, 0] = (-540.0) * R * (GammaTowr_Pi);
                Jacobian[1, 1] = (-540.0) * R * (GammaTowTow0 + GammaTowTowr);

                JDeterminant = Jacobian[0, 0] * Jacobian[1, 1] - Jacobian[1, 0] * Jacobian[0, 1];
                if (JDeterminant == 0.0)
                {
                    break;
                }
                else
                {

                    // Assigns the absolute value of the matrix to the first two array values of ErrorFx

                    for (int j = 0; j < 2; ++j)
                    {
                        ErrorX[j] = Math.Abs(Matrix[j]);
                    }

                    // Calculates the Jacobian inverse


                    JacobianInverseMinus[0, 0] = Jacobian[1, 1];
                    JacobianInverseMinus[0, 1] = Jacobian[0, 1] * (-1.0);
                    JacobianInverseMinus[1, 0] = Jacobian[1, 0] * (-1.0);
                    JacobianInverseMinus[1, 1] = Jacobian[0, 0];
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {
                            JacobianInverseMinus[j, p] = JacobianInverseMinus[j, p] / JDeterminant;
                        }
                    }

                    // Matrix multiplication to find F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {

                            xMinus1[j] = xMinus1[j] + (JacobianInverseMinus[j, p] * Matrix[p]);
                        }
                    }

                    // InitialGuess + F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        MatrixX[j] = Estimate[j] + xMinus1[j];
                    }


                    // Calculates error of X

                    for (int j = 0; j < 2; j++)
                    {
                        ErrorFx[j] = Math.Abs((Math.Abs(MatrixX[j]) - Math.Abs(Estimate[j])) / Math.Abs(MatrixX[j]));

                    }


                    // assigns the maximum value to the largest errors of x and f(x)
                    errorFx = Math.Max(ErrorX[0], ErrorX[1]);
                    errorX = Math.Max(ErrorFx[0], ErrorFx[1]);


                    if ((errorX < 0.0000000000001) || (errorFx < 0.0000000000001 || errorX == 0))
                    {
                        break;
                    }
                    else
                    {
                        //reinput old approximate pressure and temperature for recalculation of matrix
                        Estimate[0] = MatrixX[0];
                        Estimate[1] = MatrixX[1];
                    }




                }
            }

            // converts the temperature output back to K
            MatrixX[1] = (540.0 / MatrixX[1]);

            object[] myArray = new object[2];
            myArray[0] = MatrixX[0];
            myArray[1] = MatrixX[1];

            return myArray;
        }
        /// <summary>
        /// NewtonsMethod for finding temperature and density for region 3
        /// </summary>
        /// <param name="density">Density is in kg/m^3</param>
        /// <param name="Temperature">Temperature is in K</param>
        /// <param name="Enthalpy">Enthalpy is in KJ/kg</param>
        /// <param name="Entropy">Entropy is in KJ/kgK </param>
        /// <returns>Returns object array - Temperature in K at array index 0, Density in kg/m^3 at array index 1</returns>
        public object[] Region3NewtonMethodPThs(double density, double temperature, double enthalpy, double entropy)
        {
            double[,] Jacobian = new double[2, 2];
            double[] Estimate = new double[2];
            double[] Matrix = new double[2];
            double[,] JacobianInverseMinus = new double[2, 2];
            double[] xMinus1 = new double[2];

            s = entropy;
            h = enthalpy;
            // collocates the estimated density and temperature
            Estimate[0] = Tc / temperature;
            Estimate[1] = density / Rhoc;


            double errorFx = 0.0;
            double errorX = 0.0;
            double[] ErrorX = new double[2];
            double[] ErrorFx = new double[2];

            for (int k = 0; k < 100000; k++)
            {
                for (int i = 0; i < 2; ++i)
                {
                    for (int j = 0; j < 2; ++j)
                    {
                        xMinus1[i] = 0.0;
                        Jacobian[i, j] = 0.0;
                        JacobianInverseMinus[i, j] = 0.0;
                        MatrixX[i] = 0.0;
                    }
                }
                // Collocates the estimated values of density and temperature
                Tow = Estimate[0];
                Delta = Estimate[1];


                Phi = fnRegion3Phi((Delta * Rhoc), (Tc / Tow));
                PhiTow = fnRegion3PhiTow((Delta * Rhoc), (Tc / Tow));
                PhiDelta = fnRegion3PhiDelta((Delta * Rhoc), (Tc / Tow));
                PhiTowTow = fnRegion3PhiTowTow((Delta * Rhoc), (Tc / Tow));
                PhiDelta_Tow = fnRegion3PhiDeltaTow((Delta * Rhoc), (Tc / Tow));
                PhiDeltaDelta = fnRegion3PhiDeltaDelta((Delta * Rhoc), (Tc / Tow));


                Matrix[0] = ((entropy - R * ((Tow * PhiTow) - Phi)) * -1.0);
                // The enthalpy is R*Tc*(phi_tau + delta*phi_delta/tau), which equals
                // R*T*(tau*phi_tau + delta*phi_delta) with T = Tc/tau.
                Matrix[1] = ((enthalpy - R * Tc * (PhiTow + Delta * PhiDelta / Tow)) * -1.0);

                Jacobian[0, 0] = (-R * Tow * PhiTowTow);
                Jacobian[0, 1] = (-R * (Tow * PhiDelta_Tow - PhiDelta));
                Jacobian[1, 0] = (-R * Tc*(PhiTowTow + Delta * (-PhiDelta / (Tow * Tow) + (1 / Tow)*PhiDelta_Tow)) );
                Jacobian[1, 1] = (-R * Tc * (PhiDelta_Tow + (1 / Tow) * (Delta * PhiDeltaDelta + PhiDelta)));
             

                JDeterminant = Jacobian[0, 0] * Jacobian[1, 1] - Jacobian[1, 0] * Jacobian[0, 1];
                if (JDeterminant == 0.0)
                {
                    break;
                }
                else
                {

                    // Assigns the absolute value of the matrix to the first two array values of ErrorFx

                    for (int j = 0; j < 2; ++j)
                    {
                        ErrorX[j] = Math.Abs(Matrix[j]);
                    }

                    // Calculates the Jacobian inverse


                    JacobianInverseMinus[0, 0] = Jacobian[1, 1];
                    JacobianInverseMinus[0, 1] = Jacobian[0, 1] * (-1.0);
                    JacobianInverseMinus[1, 0] = Jacobian[1, 0] * (-1.0);
                    JacobianInverseMinus[1, 1] = Jacobian[0, 0];
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {
                            JacobianInverseMinus[j, p] = JacobianInverseMinus[j, p] / JDeterminant;
                        }
                    }

                    // Matrix multiplication to find F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        for (int p = 0; p < 2; p++)
                        {

                            xMinus1[j] = xMinus1[j] + (JacobianInverseMinus[j, p] * Matrix[p]);
                        }
                    }

                    // InitialGuess + F(x)n/ F(x)n^-1
                    for (int j = 0; j < 2; j++)
                    {
                        MatrixX[j] = Estimate[j] + xMinus1[j];
                    }


                    // Calculates error of X

                    for (int j = 0; j < 2; j++)
                    {
                        ErrorFx[j] = Math.Abs((Math.Abs(MatrixX[j]) - Math.Abs(Estimate[j])) / Math.Abs(MatrixX[j]));

                    }


                    // assigns the maximum value to the largest errors of x and f(x)
                    errorFx = Math.Max(ErrorX[0], ErrorX[1]);
                    errorX = Math.Max(ErrorFx[0], ErrorFx[1]);


                    if ((errorX < 0.0000000000001) || (errorFx < 0.0000000000001 || errorX == 0))
                    {
                        break;
                    }
                    else
                    {
                        //reinput old approximate density and temperature for recalculation of matrix
                        Estimate[0] = MatrixX[0];
                        Estimate[1] = MatrixX[1];
                    }




                }
            }

            // Gives Temperature in K, Density in kg/m^3

            object[] myArray = new object[2];

            // This undoes the reduction: T = Tc/tau and rho = delta*Rhoc.
            myArray[0] = Tc / MatrixX[0];
            myArray[1] = MatrixX[1] * Rhoc;


            return myArray;

        }

        #endregion
    }




}
