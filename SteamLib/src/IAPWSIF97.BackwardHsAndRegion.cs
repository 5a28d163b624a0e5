/*
 * Computes water and steam states in the reverse direction from a given enthalpy and entropy. It
 * also finds the region for a pressure-temperature pair and chooses a region 3 subregion to get a
 * density. Two Newton solvers recover region 5 temperature, and a reduced pressure with
 * temperature, by matching computed enthalpy and entropy to the given ones. The fits all work the
 * same way: scale the inputs by fixed numbers, sum the table terms of shifted powers, then
 * rescale. Every method reads and writes shared instance fields such as P, T, h, s, Pi, Tow, Eta,
 * Sigma, Ps, Ts, Rho and the Gamma terms, so each call overwrites the intermediate values left by
 * the one before. Region3BackwardCalc compares P and T with band limits and calls the matching
 * SubRegion3 method. It then refines density starting from 1/v and runs Region3Calc.
 */
using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
     /// <summary>
     /// Two-variable Newton solve for region 5. The unknowns are Y[0] = Pi (pressure over Eqn32P_)
     /// and Y[1] = Tow (Eqn32T_ over temperature), seeded from the given pressure and temperature
     /// and refined until computed entropy and enthalpy match the given ones. Returns a boxed pair:
     /// the final Pi exactly as iterated, not multiplied back by Eqn32P_, and the temperature
     /// Eqn32T_/Tow.
     /// </summary>
     public object[] Region5NewtonMethodPThs(double pressure, double temperature,double enthalpy, double entropy)
        {
            // Jacobian holds negated partial derivatives of s and h with respect to Pi and Tow. J
            // becomes its inverse through the 2x2 adjugate divided by the determinant.
            double[,] Jacobian = new double[2, 2];
            double[] fx = new double[2];
            double[] Y = new double[2];

            double[,] J = new double[2, 2];

            // DerivTimesInvJacobian is built with +=, so it must start each pass at zero. error
            // holds relative step sizes and error2 holds absolute residuals.
            double[] DerivTimesInvJacobian = new double[2];
            double[] error = new double[2];
            double[] error2 = new double[2];
            double Abserror, maxerror2;

            s = entropy;
            h = enthalpy;

            // Reduced starting point; a temperature equal to Eqn32T_ gives an initial Tow of
            // exactly 1.
            Y[0] = (pressure / Eqn32P_);
            Y[1] = (Eqn32T_ / temperature);

            // Capped at 100000 passes. If neither tolerance is met, the last updated or restarted
            // MatrixX is what gets converted and returned.
            for (int iter = 0; iter < 100000; iter++)
            {
                // Clears the per-pass arrays on every iteration. MatrixX is a shared field, and
                // without the reset DerivTimesInvJacobian would add the previous step into this
                // pass's sum.
                for (int j = 0; j < 2; j++)
                {
                    for (int k = 0; k < 2; k++)
                    {
                        DerivTimesInvJacobian[j] = 0;
                        Jacobian[j, k] = 0;
                        J[j, k] = 0;
                        MatrixX[j] = 0;
                    }
                }
                Pi = Y[0];
                Tow =  Y[1];
                // Each Gamma helper takes Pi and a temperature, so the temperature is rebuilt as
                // Eqn32T_/Tow for every call. GammaPi0 is set directly to 1/Pi rather than from a
                // helper.
                Gamma0 = fnRegion5Gamma0(Pi, Eqn32T_/Tow);
                Gammar = fnRegion5Gammar(Pi, Eqn32T_ / Tow);
                GammaTow0 = fnRegion5GammaTow0(Pi, Eqn32T_ / Tow);
                GammaTowr = fnRegion5GammaTowr(Pi, Eqn32T_ / Tow);
                GammaTowr_Pi = fnRegion5GammaPiTowr(Pi, Eqn32T_ / Tow);
                GammaTowTow0 = fnRegion5GammaTowTow0(Pi, Eqn32T_ / Tow);
                GammaTowTowr = fnRegion5GammaTowTowr(Pi, Eqn32T_ / Tow);
                GammaPi0 = 1 / Pi;
                GammaPir = fnRegion5GammaPir(Pi, Eqn32T_ / Tow);
                //*****************************************************************************
                fx[0] = (-1 * (entropy - (R * (((Tow) * (GammaTow0 + GammaTowr)) - (Gamma0 + Gammar)))));       //s_HP
                // fx holds residuals as computed minus given. fx[1] compares enthalpy, computed as
                // Eqn32T_*R*(GammaTow0+GammaTowr), which is R*T*Tow times the Tow-derivative sum.
                fx[1] = -1 * (enthalpy - (Eqn32T_ * R * (GammaTow0 + GammaTowr)));     //h_HP

                //*****************************************************************************
                Jacobian[0, 0] = (-1 * R * (((Tow) * GammaTowr_Pi) - (GammaPi0 + GammaPir)));      //s_PI
                // Every Jacobian entry carries the same -1 factor as fx. The update Y + J^-1*fx
                // below therefore equals Y - D^-1*(computed - given), the usual Newton step, where
                // D is the true derivative matrix.
                Jacobian[0, 1] = -1 * (R * (((Tow) * (GammaTowTow0 + GammaTowTowr))));            //s_Tow
                Jacobian[1, 0] = -1 * (Eqn32T_ * R * GammaTowr_Pi);                                   //h_PI
                Jacobian[1, 1] = -1 * (Eqn32T_ * R * (GammaTowTow0 + GammaTowTowr));                  //h_Tow
                //********************************************************
                JDeterminant = Jacobian[0, 0] * Jacobian[1, 1] - Jacobian[1, 0] * Jacobian[0, 1];
                // An exact zero determinant leaves the loop before MatrixX is rebuilt, so the
                // returned values come from what the reset at the top of this pass left in
                // MatrixX.
                if (JDeterminant == 0)
                {
                    break;
                }
                for (int i = 0; i < 2; i++)
                {
                    error2[i] = System.Math.Abs(fx[i]);
                }
                // Inverse of a 2x2 matrix: swap the diagonal, negate the off-diagonal, then divide
                // all four by the determinant. Example: [[2,1],[1,1]] has determinant 1 and
                // inverse [[1,-1],[-1,2]].
                J[0, 0] = Jacobian[1, 1];
                J[0, 1] = Jacobian[0, 1] * -1;
                J[1, 0] = Jacobian[1, 0] * -1;
                J[1, 1] = Jacobian[0, 0];

                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        J[i, j] = J[i, j] / JDeterminant;
                    }
                }

                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        // Multiplies the inverse by the residual vector; with fx = (3,1) and the
                        // inverse above, the step is (1*3 - 1*1, -1*3 + 2*1) = (2, -1).
                        DerivTimesInvJacobian[i] = DerivTimesInvJacobian[i] + (J[i, j] * (fx[j]));
                    }
                }

                for (int i = 0; i < 2; i++)
                {
                    MatrixX[i] = Y[i] + DerivTimesInvJacobian[i];
                }


                for (int i = 0; i < 2; i++)
                {
                    // Relative change of each unknown, |(|new| - |old|) / |new||; Pi going from
                    // 0.5 to 0.4 gives 0.1/0.4 = 0.25.
                    error[i] = System.Math.Abs(((System.Math.Abs(MatrixX[i]) - System.Math.Abs(Y[i])) / System.Math.Abs(MatrixX[i])));
                }

                Abserror = System.Math.Max(error2[0], error2[1]);
                maxerror2 = System.Math.Max(error[0], error[1]);
                // If the new point leaves the accepted box, the step is discarded and the iterate
                // jumps to a fixed restart point with Pi = 50. The box is Pi within [0.000611, 50]
                // and temperature Eqn32T_/Tow within (1073.15, 2273.15], the span IAPWSIF97Calc
                // assigns to region 5. The error values tested next still describe the discarded
                // step.
                if ((MatrixX[0] < 0) || (MatrixX[0] < 0.000611) || (MatrixX[0] > 50) || (Eqn32T_ / MatrixX[1] < 0) || (Eqn32T_ / MatrixX[1] <= 1073.15) || (Eqn32T_ / MatrixX[1] >2273.15))
                {
                    MatrixX[0] = 50;
                    MatrixX[1] = 0.43991817521940920;
                     
                }

                    // Stops when either the largest relative step or the largest absolute residual
                    // drops below 1e-13. The residual was measured before this step, so the
                    // accepted MatrixX lies one Newton step past that point.
                    if ((maxerror2 < 0.0000000000001) || (Abserror < 0.0000000000001) || (maxerror2 == (0)))
                    {
                    break;
                    }
                Y[0] = MatrixX[0];
                Y[1] = MatrixX[1] ;
            }
            // Turns Tow back into a temperature; MatrixX[0] stays in reduced Pi form.
            MatrixX[1] = (Eqn32T_ / MatrixX[1]);
            return new object[] { MatrixX[0], MatrixX[1] };
        }

        /// <summary>
        /// One-variable Newton iteration in the temperature X on the region 5 enthalpy form 1000 *
        /// R * (GammaTow0 + GammaTowr), with P held fixed. X starts at 1900 K; the converged X is
        /// returned.
        /// </summary>
        public double Region5NewtonMethodThs(double pressure, double enthalpy, double entropy)
        {
            // Stores P, h and s in shared fields. The iteration reads P and h, and passes P
            // unreduced to the Gamma helpers, whereas Region5NewtonMethodPThs passes the reduced
            // Pi.
            P = pressure;
            h = enthalpy;
            s = entropy;
            double XOld = 1900.0, XNew = 0;
            double h_T, fx, Error;
            double TOL = 0.000000000000001;
            const int NMax = 100000;

            // If no step reaches TOL within NMax passes, the XNew from the final pass is returned.
            for (int k = 0; k < NMax; k++)
            {
                Tow = (Eqn32T_ / XOld);
                GammaTow0 = fnRegion5GammaTow0(P, XOld);
                GammaTowr = fnRegion5GammaTowr(P, XOld);
                GammaTowTow0 = fnRegion5GammaTowTow0(P, XOld);
                GammaTowTowr = fnRegion5GammaTowTowr(P, XOld);
               

                // fx is the enthalpy mismatch, given minus computed. h_T is dh/dT: from h =
                // Eqn32T_*R*GammaTow and dTow/dT = -Tow^2/Eqn32T_, it equals
                // -R*Tow^2*(GammaTowTow0+GammaTowTowr). XNew = XOld + fx/h_T is therefore a plain
                // Newton step in temperature.
                fx = h - (Eqn32T_ * R * (GammaTow0 + GammaTowr));
                h_T = -R * Tow * Tow * (GammaTowTow0 + GammaTowTowr);
                XNew = XOld + (fx / h_T);
                // Relative step size; a move from 1900 to 1881 gives 19/1881, about 0.0101, far
                // above TOL.
                Error = System.Math.Abs(((System.Math.Abs(XNew - XOld)) / XNew));

                if (Error < TOL)
                {
                    // Writes the iteration count, last residual and step size to the console, only
                    // on convergence.
                    System.Console.WriteLine("Iterations = " + k + " fx = " + fx + "Error = " + Error);
                    break;
                }
                XOld = XNew;
            }
            return XNew;
        }

        public double fnRegion1GammaTow_Pi(double pressure, double temperature)
        {
            P = pressure;
            T = temperature;

            Pi = P / Eqn7P_;
            Tow = Eqn7T_ / T;
            GammaTow_Pi = 0;

            for (int i = 0; i < 34; i++)
            {
                GammaTow_Pi += -Table2nArray[i] * Table2IArray[i] * Math.Pow(7.1 - Pi, Table2IArray[i] - 1) * Table2JArray[i] * Math.Pow(Tow - 1.222, Table2JArray[i] - 1);
            }
            return GammaTow_Pi;
        }


        /// <summary>
        /// Pressure from enthalpy and entropy. It takes Eta = h/3400 and Sigma = s/7.6, sums 19
        /// terms n*(Eta+0.05)^I*(Sigma+0.05)^J and scales by 100. Example: h = 3400 and s = 7.6
        /// make both bases 1.05, so each term is n*1.05^(I+J).
        /// </summary>
        public double Region1BackCalcPhs(double enthalpy, double entropy)
        {
            h = enthalpy;
            s = entropy;
            Sigma = s / 7.6;
            Eta = h / 3400;

            P = 0;
            for (int i = 0; i < 19; i++)
            {
                P += PhsRegion1nArray[i] * System.Math.Pow((Eta + 0.05), PhsRegion1IArray[i]) * System.Math.Pow((Sigma + 0.05), PhsRegion1JArray[i]);
            }
            P = P * 100;
            return P;
        }

        /// <summary>
        /// Same pattern with Eta = h/4200, Sigma = s/12, bases shifted by -0.5 and -1.2, and 29
        /// terms. The sum is raised to the fourth power and multiplied by 4, so the result is never
        /// negative.
        /// </summary>
        public double Region2aBackCalcPhs(double enthalpy, double entropy)
        {
            h = enthalpy;
            s = entropy;
            Eta = (h / 4200);
            Sigma = s / 12;
            P = 0;

            for (int i = 0; i < 29; i++)
            {
                P += PhsRegion2anArray[i] * System.Math.Pow((Eta - 0.500), PhsRegion2aIArray[i]) * System.Math.Pow((Sigma - 1.200), PhsRegion2aJArray[i]);
            }
            P = System.Math.Pow(P, 4) * 4;
            return P;
        }

        /// <summary>
        /// 33 terms with Eta = h/4100, Sigma = s/7.9 and shifts -0.6 and -1.01; the sum's fourth
        /// power is multiplied by 100.
        /// </summary>
        public double Region2bBackCalcPhs(double enthalpy, double entropy)
        {
            h = enthalpy;
            s = entropy;
            Eta = h / 4100;
            Sigma = s / 7.9;
            P = 0;

            for (int i = 0; i < 33; i++)
            {
                P += PhsRegion2bnArray[i] * System.Math.Pow((Eta - 0.6), PhsRegion2bIArray[i]) * System.Math.Pow((Sigma - 1.01), PhsRegion2bJArray[i]);
            }
            P = System.Math.Pow(P, 4) * 100;
            return P;
        }

        /// <summary>
        /// 31 terms with Eta = h/3500, Sigma = s/5.9 and shifts -0.7 and -1.1, again as a fourth
        /// power times 100.
        /// </summary>
        public double Region2cBackCalcPhs(double enthalpy, double entropy)
        {
            h = enthalpy;
            s = entropy;
            Eta = h / 3500;
            Sigma = s / 5.9;
            P = 0;

            for (int i = 0; i < 31; i++)
            {
                P += PhsRegion2cnArray[i] * System.Math.Pow((Eta - 0.7), PhsRegion2cIArray[i]) * System.Math.Pow((Sigma - 1.1), PhsRegion2cJArray[i]);
            }
            P = System.Math.Pow(P, 4) * 100;
            return P;
        }

        /// <summary>
        /// 33 terms with Eta = h/2300, Sigma = s/4.4 and shifts -1.01 and -0.75. Pow(P, 1) leaves
        /// the sum unchanged, so the result is linear in it: sum times 99.
        /// </summary>
        public double Region3aBackCalcPhs(double enthalpy, double entropy)
        {
            h = enthalpy;
            s = entropy;
            Eta = h / 2300;
            Sigma = s / 4.4;
            P = 0;

            for (int i = 0; i < 33; i++)
            {
                P += PhsRegion3anArray[i] * System.Math.Pow((Eta - 1.01), PhsRegion3aIArray[i]) * System.Math.Pow((Sigma - 0.75), PhsRegion3aJArray[i]);
            }
            P = System.Math.Pow(P, 1) * 99;
            return P;
        }

        /// <summary>
        /// 35 terms with Eta = h/2800, Sigma = s/5.3 and shifts -0.681 and -0.792. The result is
        /// 16.6 divided by the sum, so a sum near zero drives it toward infinity and a negative sum
        /// gives a negative value.
        /// </summary>
        public double Region3bBackCalcPhs(double enthalpy, double entropy)
        {
            h = enthalpy;
            s = entropy;
            Eta = h / 2800;
            Sigma = s / 5.3;
            P = 0;

            for (int i = 0; i < 35; i++)
            {
                P += PhsRegion3bnArray[i] * System.Math.Pow((Eta - 0.681), PhsRegion3bIArray[i]) * System.Math.Pow((Sigma - 0.792), PhsRegion3bJArray[i]);
            }
            P = System.Math.Pow(P, (-1)) * 16.6;
            return P;
        }

        /// <summary>
        /// Enthalpy from entropy alone: Sigma = s/3.8, six terms n*(Sigma-0.884)^I*(Sigma-0.864)^J,
        /// scaled by 1700. The result is also left in the hB13_s field.
        /// </summary>
        public double BoundaryhB13_s(double entropy)
        {
            s = entropy;
            Sigma = s / 3.8;
            hB13_s = 0;

            for (int i = 0; i < 6; i++)
            {
                hB13_s += TablehB13_snArray[i] * System.Math.Pow(Sigma - 0.884, TablehB13_sIArray[i]) * System.Math.Pow(Sigma - 0.864, TablehB13_sJArray[i]);
            }
            hB13_s = hB13_s * 1700;
            return hB13_s;
        }

        /// <summary>
        /// 27-term enthalpy fit in s with Sigma = s/3.8 and bases Sigma-1.09 and Sigma+0.0000366,
        /// times 1700. Region3aBackCalch3a_s below uses the same scaling and shifts with its own
        /// 19-entry tables, so the two differ only in coefficients and term count.
        /// </summary>
        public double Boundaryh_s(double entropy)
        {
            s = entropy;
            Sigma = s / 3.8;
            h_s = 0;

            for (int i = 0; i < 27; i++)
            {
                h_s += Tableh_snArray[i] * System.Math.Pow(Sigma - 1.09, Tableh_sIArray[i]) * System.Math.Pow(Sigma + 0.0000366, Tableh_sJArray[i]);
            }
            h_s = h_s * 1700;
            return h_s;
        }

        public double Region3aBackCalch3a_s(double entropy)
        {
            s = entropy;
            Sigma = s / 3.8;
            h3a_s = 0;

            for (int i = 0; i < 19; i++)
            {
                h3a_s += Tableh3a_snArray[i] * System.Math.Pow((Sigma - 1.09), Tableh3a_sIArray[i]) * System.Math.Pow(Sigma + 0.0000366, Tableh3a_sJArray[i]);
            }
            h3a_s = h3a_s * 1700;
            return h3a_s;
        }

        /// <summary>
        /// 16 terms in Sigma = s/5.9 with bases Sigma-1.02 and Sigma-0.726. The sum's fourth power
        /// times 2800 gives an enthalpy that is never negative.
        /// </summary>
        public double Region2c3bBackCalch_2c3b(double entropy)
        {
            s = entropy;
            Sigma = s / 5.9;
            h_2c3b = 0;

            for (int i = 0; i < 16; i++)
            {
                h_2c3b += Tableh2c3b_snArray[i] * System.Math.Pow(Sigma - 1.02, Tableh2c3b_sIArray[i]) * System.Math.Pow(Sigma - 0.726, Tableh2c3b_sJArray[i]);
            }
            h_2c3b = System.Math.Pow(h_2c3b, 4) * 2800;
            return h_2c3b;
        }

        /// <summary>
        /// Uses two entropy scalings: the first base is 1/Sigma1 - 0.513 with Sigma1 = s/5.21, and
        /// the second is Sigma2 - 0.524 with Sigma2 = s/9.2. The 30-term sum serves as an exponent,
        /// so exp(sum)*2800 is positive whenever finite; s = 0 makes 1/Sigma1 infinite.
        /// </summary>
        public double Region2abBackCalch_2ab(double entropy)
        {
            s = entropy;
            Sigma1 = s / 5.21;
            Sigma2 = s / 9.2;
            h_2ab = 0;

            for (int i = 0; i < 30; i++)
            {
                h_2ab += Tableh2ab_snArray[i] * System.Math.Pow(1 / Sigma1 - 0.513, Tableh2ab_sIArray[i]) * System.Math.Pow(Sigma2 - 0.524, Tableh2ab_sJArray[i]);
            }
            h_2ab = System.Math.Exp(h_2ab) * 2800;
            return h_2ab;
        }

        /// <summary>
        /// Cubic in entropy with no reduction, since Sigma = entropy/1.0: n0 + n1*s + n2*s^2 +
        /// n3*s^3 from the first four Tableh2abnArray entries. Example: s = 2 gives n0 + 2n1 + 4n2
        /// + 8n3.
        /// </summary>
        public double Region2aBoundaryh2ab_s(double entropy)      //3.1.2
        {
            Sigma = entropy / 1.0;
            h2ab_s = Tableh2abnArray[0] + Tableh2abnArray[1] * Sigma + Tableh2abnArray[2] * Sigma * Sigma + Tableh2abnArray[3] * Sigma * Sigma * Sigma;
            return h2ab_s;
        }

        /// <summary>
        /// 25-term fit in Eta = h/3000 and Sigma = s/5.3 with shifts -0.727 and -0.864, scaled by
        /// 900 and kept in the TB23 field.
        /// </summary>
        public double Region32BackCalcTB23(double enthalpy, double entropy)    //4.3.1
        {
            h = enthalpy;
            s = entropy;
            Eta = h / 3000;
            Sigma = s / 5.3;
            TB23 = 0;

            for (int i = 0; i < 25; i++)
            {
                TB23 += TableTB23nArray[i] * System.Math.Pow(Eta - 0.727, TableTB23IArray[i]) * System.Math.Pow(Sigma - 0.864, TableTB23JArray[i]);

            }
            TB23 = TB23 * 900;
            return TB23;
        }

        /// <summary>
        /// Quadratic in enthalpy from TableP2bcnArray[0..2]: n0 + n1*h + n2*h^2, with h unreduced.
        /// The returned value depends only on enthalpy; press just updates the P and Pi fields.
        /// </summary>
        public double BoundaryP2bc(double press , double enthalpy)            //3.2.1    
        {
            P = press;
            h = enthalpy;
            Pi = P / 1;
            Eta = h / 1;

            P2bc = TableP2bcnArray[0] + TableP2bcnArray[1] * Eta + TableP2bcnArray[2] * Eta * Eta;

            return P2bc;
        }

        /// <summary>
        /// Goes from a pressure to an enthalpy with TableP2bcnArray[3] + sqrt((Pi -
        /// TableP2bcnArray[4]) / TableP2bcnArray[2]), sharing index 2 with BoundaryP2bc's
        /// quadratic. Math.Sqrt returns NaN when the ratio is negative.
        /// </summary>
        public double Boundaryh2bc(double press)                               //3.2.2
        {
            P = press;
            Pi = P / 1;

            h2bc = TableP2bcnArray[3] + System.Math.Sqrt((Pi - TableP2bcnArray[4]) / TableP2bcnArray[2]);

            return h2bc;
        }

        ////Function to Determine Property Region for P-T                          Eqtn: 4.2
        public int IAPWSIF97Calc(double pressure, double temperature)
        {
            // Returns 0 when no test matches. The checks are separate ifs, so a later match
            // overwrites an earlier one, and region 5, tested last, wins wherever it applies.
            int Region = 0;

            if (pressure > 0 && pressure <= 100)
            {
                // From 273.15 to 623.15 K the saturation pressure divides region 1 from region 2.
                // A pressure exactly equal to Ps passes neither test and leaves Region at 0.
                if (temperature >= 273.15 && temperature <= 623.15)
                {
                    Ps = SaturationPressure(temperature);
                    if (pressure > Ps && pressure <= 100)
                    {
                        Region = 1;
                    }
                    if (pressure > 0 && pressure < Ps)
                    {
                        Region = 2;
                    }
                }
                // Between 623.15 and 863.15 K region 2 reaches up to P23Eqn(T). Above 863.15 K up
                // to 1073.15 K it covers every pressure up to 100.
                if (temperature > 623.15 && temperature <= 863.15)
                {
                    if (pressure > 0 && pressure <= P23Eqn(temperature))
                    {
                        Region = 2;
                    }
                }
                if (temperature > 863.15 && temperature <= 1073.15)
                {
                    if (pressure > 0 && pressure <= 100)
                    {
                        Region = 2;
                    }
                }
                // Region 3 needs T above 623.15 and below T23Eqn(pressure), and pressure above
                // P23Eqn(temperature). Example: p = 60 and T = 1200 fail every temperature band
                // here and the p <= 50 limit below, so 0 is returned; p = 30 and T = 1200 give 5.
                if (temperature > 623.15 && temperature < T23Eqn(pressure))
                {
                    if (pressure > P23Eqn(temperature) && pressure <= 100)
                    {
                        Region = 3;
                    }
                }
            }
            // Region 5 is checked outside the 0..100 pressure gate, so its range is 0 < p <= 50.
            if (pressure > 0 && pressure <= 50)
            {
                if (temperature > 1073.15 && temperature <= 2273.15)
                {
                    Region = 5;
                }
            }
            return Region;
        }

        public double Region3BackwardCalc(double pressure, double temperature)     //Equation 4.1
        {
            // Locals P and T hide the class fields of the same names, so the comparisons and
            // SubRegion calls below use the arguments. P23, Ps, Ts, Rho and Region are still
            // shared fields.
            double P, T;
            P = pressure;
            T = temperature;
            // Only 623.15 < T <= 863.15 with P23(T) < P <= 100 is handled; for any other input no
            // branch runs.
            if (T > 623.15 && T <= 863.15)
            {
                P23 = P23Eqn(T);
                if (P > P23 && P <= 100)
                {
                    // Every branch runs the same steps. It calls the band's SubRegion3 method,
                    // then passes 1/v, read from the v field after that call, to
                    // Region3DensityCalc. The result becomes Rho before Region3Calc runs and
                    // Region is set to 3. For 40 < P <= 100 the split is at T3ab.
                    if (P > 40 && P <= 100)     //Eqtn range for 3a,3b
                    {
                        if (T <= T3ab)
                        {
                            SubRegion3a(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;

                        }
                        if (T > T3ab)
                        {
                            SubRegion3b(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;

                        }
                    }
                    // 25 < P <= 40 uses four temperature bands bounded by T3cd, T3ab and T3ef, in
                    // that order.
                    if (P > 25 && P <= 40)     //Eqtns range fromp Sub3c to Sub3f
                    {
                        if (T <= T3cd)
                        {
                            SubRegion3c(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3cd && T <= T3ab)
                        {
                            SubRegion3d(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3ab && T <= T3ef)
                        {
                            SubRegion3e(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3ef)  //T is in the range of T > T3efh
                        {
                            SubRegion3f(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                    }
                    // These bands use T3cd, T3gh, T3ef, T3ij and T3jk. The 23 < P <= 23.5 block
                    // differs only in taking 3l instead of 3g between T3cd and T3gh.
                    if (P > 23.5 && P <= 25) //Eqtns range from subRegion3c to 3k;
                    {
                        if (T <= T3cd)
                        {
                            SubRegion3c(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3cd && T <= T3gh)
                        {
                            SubRegion3g(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3gh && T <= T3ef)
                        {
                            SubRegion3h(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3ef && T <= T3ij)
                        {
                            SubRegion3i(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3ij && T <= T3jk)
                        {
                            SubRegion3j(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3jk)
                        {
                            SubRegion3k(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                    }
                    if (P > 23 && P <= 23.5) // Eqtns from Subregion3c to 3k
                    {
                        if (T <= T3cd)
                        {
                            SubRegion3c(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3cd && T <= T3gh)
                        {
                            SubRegion3l(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3gh && T <= T3ef)
                        {
                            SubRegion3h(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3ef && T <= T3ij)
                        {
                            SubRegion3i(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3ij && T <= T3jk)
                        {
                            SubRegion3j(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3jk)
                        {
                            SubRegion3k(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                    }
                    // 22.5 < P <= 23 splits the middle range further at T3mn and T3op, giving
                    // eight bands.
                    if (P > 22.5 && P <= 23) // Eqtns from Subregion3c to 3k
                    {
                        if (T <= T3cd)
                        {
                            SubRegion3c(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3cd && T <= T3gh)
                        {
                            SubRegion3l(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3gh && T <= T3mn)
                        {
                            SubRegion3m(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3mn && T <= T3ef)
                        {
                            SubRegion3n(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3ef && T <= T3op)
                        {
                            SubRegion3o(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3op && T <= T3ij)
                        {
                            SubRegion3p(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3ij && T <= T3jk)
                        {
                            SubRegion3j(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3jk)
                        {
                            SubRegion3k(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                    }
                    // Ps is set here to the saturation pressure at 643.15 and bounds the next two
                    // blocks. It is reassigned at 623.15 further down, and the later Ps tests read
                    // that second value.
                    Ps = SaturationPressure(643.15);
                    if (P > Ps && P <= 22.5) // Eqtns from Subregion3c to 3k
                    {
                        if (T <= T3cd)
                        {
                            SubRegion3c(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3cd && T <= T3qu)
                        {
                            SubRegion3q(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3rx && T <= T3jk)
                        {
                            SubRegion3r(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3jk)
                        {
                            SubRegion3k(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                    }
                    if (P > 20.5 && P <= Ps) // Eqtns from Subregion3c to 3k
                    {
                        if (T <= T3cd)
                        {
                            SubRegion3c(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        // T3cd < T <= Ts gives 3s and T >= Ts gives 3r. At T exactly equal to Ts,
                        // both branches run when T is also at most T3jk, and 3r, running second,
                        // sets Rho.
                        if (T > T3cd && T <= Ts)
                        {
                            SubRegion3s(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if ((T >= Ts) && T <= T3jk)
                        {
                            SubRegion3r(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3jk)
                        {
                            SubRegion3k(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                    }
                    if (P > 19.00881189173929 && P <= 20.5) // Eqtns from Subregion3c to 3t
                    {
                        SaturationTemperature(P);
                        if (T <= T3cd)
                        {
                            SubRegion3c(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T > T3cd && T <= Ts)
                        {
                            SubRegion3s(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if ((T >= Ts))
                        {
                            SubRegion3t(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }

                    }
                    Ps = SaturationPressure(623.15);
                    // Between the 623.15 saturation pressure and 19.00881189173929 the split is at
                    // Ts alone: 3c at or below it, 3t at or above it.
                    if (P > Ps && P <= 19.00881189173929) // Eqtns from Subregion3c to 3t
                    {
                        if (T <= Ts)
                        {
                            SubRegion3c(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                        if (T >= Ts)
                        {
                            SubRegion3t(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }
                    }

                    // The near-critical blocks overlap the bands above; a pressure such as 22.3
                    // has already matched the P <= 22.5 block. A match here recomputes and
                    // overwrites Rho, so the last matching branch decides the result.
                    if ((P > 22.11) && (P <= 22.5))    //Eqtn from Subregion3u to 3z
                    {
                        if (T > T3qu && T <= T3uv)
                        {
                            SubRegion3u(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }

                        if (T > T3ef && T <= T3wx)
                        {
                            SubRegion3w(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }


                        if (T > T3uv && T <= T3ef)
                        {
                            SubRegion3v(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }

                        if (T > T3wx && T <= T3rx)
                        {
                            SubRegion3x(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }

                    }
                    // From Pc up to 22.11 the same temperature limits select 3z and 3y in place of
                    // 3w and 3v.
                    if ((P > Pc) && (P <= 22.11))      //Eqtn from Subregion3u to 3z
                    {
                        if (T > T3qu && T <= T3uv)
                        {
                            SubRegion3u(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;
                        }

                        if (T > T3ef && T <= T3wx)
                        {
                            SubRegion3z(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;

                        }


                        if (T > T3uv && T <= T3ef)
                        {
                            SubRegion3y(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;

                        }

                        if (T > T3wx && T <= T3rx)
                        {
                            SubRegion3x(P, T);
                            Rho = Region3DensityCalc(P, T, 1 / v);
                            Region3Calc();
                            Region = 3;

                        }

                    }
                    // Ts is refreshed from P here and the two following blocks split on it; at T
                    // equal to Ts both run, with the T >= Ts block last.
                    Ts = SaturationTemperature(P);
                    if (T <= Ts)
                    {
                        // For T <= Ts with 21.93161551 < P <= Pc, 3u covers T3qu to T3uv and 3y
                        // covers higher temperatures. Below that pressure down to Ps, only 3u is
                        // used, above T3qu.
                        if ((P > 21.93161551) && (P <= Pc))    //Eqtn from Subregion3u to 3c ,Subregion y
                        {
                            if (T > T3qu && T <= T3uv)
                            {
                                SubRegion3u(P, T);
                                Rho = Region3DensityCalc(P, T, 1 / v);
                                Region3Calc();
                                Region = 3;
                            }
                            if (T > T3uv)
                            {
                                SubRegion3y(P, T);
                                Rho = Region3DensityCalc(P, T, 1 / v);
                                Region3Calc();
                                Region = 3;
                            }
                        }
                        if ((P > Ps) && (P <= 21.93161551))    //Eqtn from Subregion3u has to be used
                        {
                            if (T > T3qu)
                            {
                                SubRegion3u(P, T);
                                Rho = Region3DensityCalc(P, T, 1 / v);
                                Region3Calc();
                                Region = 3;
                            }
                        }
                    }

                    if (T >= Ts)
                    {

                        // For T >= Ts, pressures above 21.90096265 up to Pc take 3z up to T3wx and
                        // 3x up to T3rx. Lower pressures down to Ps take 3x up to T3rx.
                        if ((P > 21.90096265) && (P <= Pc))    //Eqtn from Subregion3c to 3z ,Subregion 3x
                        {
                            if (T <= T3wx)
                            {
                                SubRegion3z(P, T);
                                Rho = Region3DensityCalc(P, T, 1 / v);
                                Region3Calc();
                                Region = 3;
                            }
                            if (T > T3wx && T <= T3rx)
                            {
                                SubRegion3x(P, T);
                                Rho = Region3DensityCalc(P, T, 1 / v);
                                Region3Calc();
                                Region = 3;

                            }
                        }
                        if ((P > Ps) && (P <= 21.90096265))    //Eqtn from Subregion3c to 3x
                        {
                            if (T <= T3rx)
                            {
                                SubRegion3x(P, T);
                                Rho = Region3DensityCalc(P, T, 1 / v);
                                Region3Calc();
                                Region = 3;
                            }
                        }
                    }

                }
            }



            // Returns the Rho field, so when no branch matched, the value left by an earlier call
            // comes back.
            return Rho;
        }


    }

}
