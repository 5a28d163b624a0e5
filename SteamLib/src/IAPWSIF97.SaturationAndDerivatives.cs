/*
 * Finds saturation states of water from the region-3 Helmholtz functions and builds partial
 * derivatives from region-wise property routines. MaxwellConditionSatP, MaxwellConditionSatT and
 * Region4Newtonfhs run the same three-unknown Newton–Raphson loop on pressure and two reduced
 * densities, seeded from IAPWS95 liquid and vapour densities, and return [pressure, liquid
 * density, vapour density] as an object array. The single-density helpers instead refine one seed
 * density through Region3DensityCalc. DerivativeGibbsCalc combines first derivatives at constant T
 * and at constant P into any (∂z/∂x)_y, dispatching by property letter and region. Most methods
 * write shared instance fields as side effects, so each call overwrites the field values left by
 * earlier calls on the same instance.
 */
using System;

namespace SteamLib
{
    public partial class IAPWSIF97
    {
        //----------------Super-Saturated Properties at Region 3--------------

        //Method: Multi-Dimensional Newton Raphson method
        //Independent Variable: Pressure
        //Unknown: Saturation Pressure, Saturation Density Liquid and Saturation Density Vapour
        public object[] MaxwellConditionSatP(double pressure)
        {
            // The shared field T is set once from SaturationTemperature(pressure) and stays fixed
            // for the whole loop; only pressure and the two densities are iterated, and every
            // later Phi evaluation uses this T.
            IAPWS95 newIAPWS95 = new IAPWS95();
            //Saturation Temperature from Region1 or Region2
            T = SaturationTemperature(pressure);
            //initial guess from International Steam Table 2011 Appendix P 5
            //Saturation Density from Region1 or Region2
            Den1 = newIAPWS95.DensityLiquid(T);
            //Saturation Density Region 3 by using Maxwell Condition
            Den2 = newIAPWS95.DensityVapor(T);
            // Every 3-vector below is ordered [pressure, liquid δ, vapour δ] with δ = density /
            // Rhoc. funcNewton is the current iterate, funcPres the negated residuals and
            // funcRhoFluid the next iterate, its pressure slot included.
            double[,] funcJacobian = new double[3, 3];
            double[] funcPres = new double[3];
            double[] funcRhoFluid = new double[3];
            double[,] funcInverseMatrixJacobian = new double[3, 3];
            double[,] matrice1 = new double[3, 3];
            double[,] matrice2 = new double[3, 3];
            double[] matriceDot1 = new double[3];
            Double[] funcNewton = new double[3];
            double[] AbsfuncRho = new double[3];
            double[] AbsfuncPres = new double[3];
            // Pressure starts at the caller's value and the densities start in reduced form, so
            // all three unknowns are of order one. They are multiplied back by Rhoc after the
            // loop.
            funcNewton[0] = pressure;
            funcNewton[1] = Den1 / Rhoc;
            funcNewton[2] = Den2 / Rhoc;
            double errorTolerance;
            double errorToleranceNRM;
            int iterationNumber = 0;
            
            // The loop ends on an exactly zero determinant, on either tolerance test, or after
            // 500000 passes; in that last case the final step is returned with no sign that it did
            // not converge.
            while (iterationNumber < 500000)//500000
            {
                // The reset is needed because matriceDot1 is accumulated with += below, so a stale
                // product would add into the new step. Because funcRhoFluid is cleared here too,
                // an exit on a zero determinant leaves it at zero.
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        matriceDot1[ii] = 0;
                        funcJacobian[ii, jj] = 0;
                        funcInverseMatrixJacobian[ii, jj] = 0;
                        matrice1[ii, jj] = 0;
                        matrice2[ii, jj] = 0;//menentukan inverse
                        funcRhoFluid[ii] = 0;
                    }
                }
                // φ and its first and second δ-derivatives are evaluated at both current densities
                // and the same T, and are kept in shared fields.
                PhiDelta1 = fnRegion3PhiDelta(funcNewton[1] * Rhoc, T);
                PhiDeltaDelta1 = fnRegion3PhiDeltaDelta(funcNewton[1] * Rhoc, T);
                PhiDelta2 = fnRegion3PhiDelta(funcNewton[2] * Rhoc, T);
                PhiDeltaDelta2 = fnRegion3PhiDeltaDelta(funcNewton[2] * Rhoc, T);
                Phi1 = fnRegion3Phi(funcNewton[1] * Rhoc, T);
                Phi2 = fnRegion3Phi(funcNewton[2] * Rhoc, T);

                // Liquid residual: pressure over 0.001·R·T·Rhoc·δ1 must equal δ1·φδ(δ1), the same
                // pressure from the equation of state. It is stored negated so that the update is
                // x + J⁻¹·funcPres.
                funcPres[0] = ((funcNewton[0] / (R * T * 0.001 * Rhoc * funcNewton[1])) - (funcNewton[1] * PhiDelta1)) * -1;
                // Vapour residual, the same form as the liquid one, evaluated at δ2.
                funcPres[1] = ((funcNewton[0] / (R * T * 0.001 * Rhoc * funcNewton[2])) - (funcNewton[2] * PhiDelta2)) * -1;
                // Third residual: the Maxwell condition that both phases have equal Gibbs energy.
                // It is written as p/(0.001·R·T·Rhoc)·(1/δ2 − 1/δ1) = φ(δ1) − φ(δ2). With the two
                // pressure equations it fixes one coexistence state at this T.
                funcPres[2] = (((funcNewton[0] / (R * T * 0.001 * Rhoc)) * ((1 / funcNewton[2]) - (1 / funcNewton[1]))) - (Phi1) + (Phi2)) * -1;
                
                // Jacobian rows hold derivatives of the un-negated residuals with respect to [p,
                // δ1, δ2]. The liquid row has no δ2 term, so [0,2] is zero, and the vapour row has
                // no δ1 term, so [1,1] is zero.
                funcJacobian[0, 0] = 1 / (R * T * 0.001 * Rhoc * funcNewton[1]);
                // The pressure term gives −p/(…·δ1²), and differentiating δ1·φδ by δ1 gives φδ +
                // δ1·φδδ; this is why the second derivatives are needed.
                funcJacobian[0, 1] = ((-1) * funcNewton[0]) / ((R * T * 0.001 * Rhoc * (Math.Pow((funcNewton[1]), 2)))) - ((PhiDelta1) + (funcNewton[1] * (PhiDeltaDelta1)));
                funcJacobian[0, 2] = 0;
                funcJacobian[1, 0] = 1 / (R * T * 0.001 * Rhoc * funcNewton[2]);
                funcJacobian[1, 1] = 0;
                funcJacobian[1, 2] = ((-1) * funcNewton[0]) / ((R * T * 0.001 * Rhoc * (Math.Pow((funcNewton[2]), 2)))) - ((PhiDelta2) + (funcNewton[2] * (PhiDeltaDelta2)));
                // In the Maxwell row, ∂/∂p is the scale factor times (1/δ2 − 1/δ1). The δ columns
                // use dφ/dδ = φδ, so only first derivatives appear in this row.
                funcJacobian[2, 0] = 1 / (R * T * 0.001 * Rhoc) * ((1 / funcNewton[2]) + ((-1) / funcNewton[1]));
                funcJacobian[2, 1] = (funcNewton[0] / (R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[1], 2)))) - PhiDelta1;
                funcJacobian[2, 2] = (((-1) * funcNewton[0]) / (R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[2], 2)))) + PhiDelta2;

                // The 3×3 determinant is taken by cofactor expansion along row 0. Since [0,2] is
                // always zero, the third term contributes nothing.
                JDeterminant = ((funcJacobian[0, 0]) * ((funcJacobian[1, 1] * funcJacobian[2, 2]) - (funcJacobian[2, 1] * funcJacobian[1, 2]))) -
                                ((funcJacobian[0, 1]) * ((funcJacobian[1, 0] * funcJacobian[2, 2]) - (funcJacobian[2, 0] * funcJacobian[1, 2]))) +
                                 ((funcJacobian[0, 2]) * ((funcJacobian[1, 0] * funcJacobian[2, 1]) - (funcJacobian[2, 0] * funcJacobian[1, 1])));
                // Only an exact zero stops the loop. A nearly singular Jacobian passes and can
                // give a very large step, and after this break the returned pressure and densities
                // are all zero.
                if (JDeterminant == 0)
                {
                    break;
                }
                // The inverse is built as adj(J)/det(J). J is transposed into matrice2, and the
                // signed 2×2 cofactors of matrice2 written into matrice1 make up adj(J).
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        matrice2[ii, jj] = funcJacobian[jj, ii];
                    }
                }
                //Operasi keadjointan Matrix
                matrice1[0, 0] = ((matrice2[1, 1] * matrice2[2, 2]) - (matrice2[2, 1] * matrice2[1, 2]));
                matrice1[0, 1] = (matrice2[1, 0] * matrice2[2, 2] - matrice2[2, 0] * matrice2[1, 2]) * (-1);
                matrice1[0, 2] = (matrice2[1, 0] * matrice2[2, 1] - matrice2[2, 0] * matrice2[1, 1]);
                matrice1[1, 0] = (matrice2[0, 1] * matrice2[2, 2] - matrice2[2, 1] * matrice2[0, 2]) * (-1);
                matrice1[1, 1] = (matrice2[0, 0] * matrice2[2, 2] - matrice2[2, 0] * matrice2[0, 2]);
                matrice1[1, 2] = (matrice2[0, 0] * matrice2[2, 1] - matrice2[2, 0] * matrice2[0, 1]) * (-1);
                matrice1[2, 0] = (matrice2[0, 1] * matrice2[1, 2] - matrice2[1, 1] * matrice2[0, 2]);
                matrice1[2, 1] = (matrice2[0, 0] * matrice2[1, 2] - matrice2[1, 0] * matrice2[0, 2]) * (-1);
                matrice1[2, 2] = (matrice2[0, 0] * matrice2[1, 1] - matrice2[1, 0] * matrice2[0, 1]);

                //menentukan error dalam NRM
                for (int ii = 0; ii < 3; ii++)
                {
                    // These magnitudes belong to the point at the start of this pass, not to the
                    // point the step is about to produce.
                    AbsfuncPres[ii] = Math.Abs(funcPres[ii]);
                }
                //invers Matrix Jacobian
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        // Dividing the adjugate by the determinant completes J⁻¹; the determinant
                        // is non-zero here because of the earlier check.
                        funcInverseMatrixJacobian[ii, jj] = matrice1[ii, jj] / JDeterminant;
                    }
                }
                //menentukan matrice 
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        // Newton step Δ = J⁻¹·(−F), built up term by term from the zeroed
                        // matriceDot1.
                        matriceDot1[ii] = matriceDot1[ii] + (funcInverseMatrixJacobian[ii, jj] * funcPres[jj]);
                    }
                }
                for (int ii = 0; ii < 3; ii++)
                {
                    // Next iterate = current point + Δ, for pressure and both reduced densities
                    // alike.
                    funcRhoFluid[ii] = funcNewton[ii] + matriceDot1[ii];
                }
                //tolerance error
                for (int ii = 0; ii < 3; ii++)
                {
                    // Relative change of each component, measured against the new value. A new
                    // component of exactly zero divides by zero, and the resulting NaN or Infinity
                    // never passes the test below, so only the residual test can stop the loop
                    // then.
                    AbsfuncRho[ii] = Math.Abs(((Math.Abs(funcRhoFluid[ii]) - Math.Abs(funcNewton[ii])) / Math.Abs(funcRhoFluid[ii])));
                }
                errorToleranceNRM = Math.Max(Math.Max(AbsfuncRho[0], AbsfuncRho[1]), AbsfuncRho[2]);
                errorTolerance = Math.Max(Math.Max(AbsfuncPres[0], AbsfuncPres[1]), AbsfuncPres[2]);
                // Either test ends the loop. The returned point is funcRhoFluid, one step beyond
                // the point whose residual was checked. For example, a residual of 1e-14 at the
                // start of a pass still returns the stepped values.
                if (errorTolerance < 0.0000000000001 || errorToleranceNRM < 0.0000000000001)
                {
                    // The pass count goes to the console only on this exit, not on the
                    // zero-determinant exit or when the limit is reached.
                    Console.WriteLine("Iterations = " + iterationNumber);
                    break;
                }

                // The step becomes the start point of the next pass.
                funcNewton[0] = funcRhoFluid[0];
                funcNewton[1] = funcRhoFluid[1];
                funcNewton[2] = funcRhoFluid[2];
                iterationNumber++;
            }

            // Results are also written to the shared fields Psaturation, density1 and density2.
            // The densities are scaled back, so a reduced liquid value of 2 becomes 2·Rhoc.
            Psaturation = funcRhoFluid[0];
            density1 = funcRhoFluid[1] * Rhoc;
            density2 = funcRhoFluid[2] * Rhoc;            

            // The values are boxed doubles in fixed order, so callers must cast by position.
            object[] object2 = new object[3];
            object2[0] = Psaturation;
            object2[1] = density1;
            object2[2] = density2;
            return object2;
        }
        //Method: Multi-Dimensional Newton Raphson Method
        //Independent Variable: Saturation Temperature
        //Unknown: Saturation Pressure, Saturation Density Liquid and Saturation Density Vapour
        public object[] MaxwellConditionSatT(double temperature)
        {
            // This uses the same Newton system as its pressure counterpart MaxwellConditionSatP, but
            // temperature is fixed from the argument. It writes the same shared fields.
            IAPWS95 newIAPWS95 = new IAPWS95();
            // Unlike the pressure variant, the shared field T comes straight from the argument,
            // and pressure stays one of the three unknowns that the loop refines.
            T = temperature;
            //Saturation Pressure from Region1 or Region2
            double presSat = SaturationPressure(T);
            //Saturation Density from Region1 or Region2->VAPOR AND LIQUID
            Den1 = newIAPWS95.DensityLiquid(T);
            Den2 = newIAPWS95.DensityVapor(T);
            //initial guess from International Steam Table 2011 Appendix P 5
            double density3 = Region3DensityCalc(presSat, T, Den1);
            // These work arrays have the same layout and meaning as in MaxwellConditionSatP.
            double[,] funcJacobian = new double[3, 3];
            double[] funcPres = new double[3];
            double[] funcRhoFluid = new double[3];
            double[,] funcInverseMatrixJacobian = new double[3, 3];
            double[,] matrice1 = new double[3, 3];
            double[,] matrice2 = new double[3, 3];
            double[] matriceDot1 = new double[3];
            Double[] funcNewton = new double[3];
            double[] AbsfuncRho = new double[3];
            double[] AbsfuncPres = new double[3];

            //Saturation Pressure Region 3 using using the fourth backward equation, Psat(tsat)
            presSat = NewIAPWS95.VaporPressure(T);
            // The pressure seed is the presSat value assigned just above. The densities are seeded
            // in reduced form from the IAPWS95 liquid and vapour densities at T.
            funcNewton[0] = presSat;
            funcNewton[1] = Den1 / Rhoc;
            funcNewton[2] = Den2 / Rhoc;
            double errorTolerance;
            double errorToleranceNRM;
            int iterationNumber = 0;
            // The stop rules match the pressure variant, but this version writes nothing to the
            // console on convergence.
            while (iterationNumber < 500000)//500000 
            {
                // The reset stops matriceDot1 from carrying the last step forward, and it zeroes
                // funcRhoFluid, which is what a zero-determinant exit returns.
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        matriceDot1[ii] = 0;
                        funcInverseMatrixJacobian[ii, jj] = 0;
                        matrice1[ii, jj] = 0;
                        matrice2[ii, jj] = 0;
                        funcJacobian[ii, jj] = 0;
                        funcRhoFluid[ii] = 0;
                    }
                }

                // φ and its δ-derivatives are evaluated at both reduced densities and the fixed T.
                PhiDelta1 = fnRegion3PhiDelta(funcNewton[1] * Rhoc, T);
                PhiDeltaDelta1 = fnRegion3PhiDeltaDelta(funcNewton[1] * Rhoc, T);
                PhiDelta2 = fnRegion3PhiDelta(funcNewton[2] * Rhoc, T);
                PhiDeltaDelta2 = fnRegion3PhiDeltaDelta(funcNewton[2] * Rhoc, T);
                Phi1 = fnRegion3Phi(funcNewton[1] * Rhoc, T);
                Phi2 = fnRegion3Phi(funcNewton[2] * Rhoc, T);

                // These are the negated liquid-pressure, vapour-pressure and equal-Gibbs
                // residuals, in the same form as the pressure-seeded solver.
                funcPres[0] = ((funcNewton[0] / (R * T * 0.001 * Rhoc * funcNewton[1])) - (funcNewton[1] * PhiDelta1)) * -1;
                funcPres[1] = ((funcNewton[0] / (R * T * 0.001 * Rhoc * funcNewton[2])) - (funcNewton[2] * PhiDelta2)) * -1;
                funcPres[2] = (((funcNewton[0] / (R * T * 0.001 * Rhoc)) * ((1 / funcNewton[2]) - (1 / funcNewton[1]))) - (Phi1) + (Phi2)) * -1;

                // The Jacobian has the same structure; the zeros at [0,2] and [1,1] reflect that
                // each pressure equation involves only its own phase density.
                funcJacobian[0, 0] = 1 / (R * T * 0.001 * Rhoc * funcNewton[1]);
                funcJacobian[0, 1] = ((-1) * funcNewton[0]) / ((R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[1], 2)))) - ((PhiDelta1) + (funcNewton[1] * (PhiDeltaDelta1)));
                funcJacobian[0, 2] = 0;
                funcJacobian[1, 0] = 1 / (R * T * 0.001 * Rhoc * funcNewton[2]);
                funcJacobian[1, 1] = 0;
                funcJacobian[1, 2] = ((-1) * funcNewton[0]) / ((R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[2], 2)))) - ((PhiDelta2) + (funcNewton[2] * (PhiDeltaDelta2)));
                funcJacobian[2, 0] = 1 / (R * T * 0.001 * Rhoc) * ((1 / funcNewton[2]) + ((-1) / funcNewton[1]));
                funcJacobian[2, 1] = (funcNewton[0] / (R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[1], 2)))) - PhiDelta1;
                funcJacobian[2, 2] = (((-1) * funcNewton[0]) / (R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[2], 2)))) + PhiDelta2;

                // Cofactor expansion along row 0; its last term vanishes because [0,2] is zero.
                JDeterminant = ((funcJacobian[0, 0]) * ((funcJacobian[1, 1] * funcJacobian[2, 2]) - (funcJacobian[2, 1] * funcJacobian[1, 2]))) -
                               ((funcJacobian[0, 1]) * ((funcJacobian[1, 0] * funcJacobian[2, 2]) - (funcJacobian[2, 0] * funcJacobian[1, 2]))) +
                                ((funcJacobian[0, 2]) * ((funcJacobian[1, 0] * funcJacobian[2, 1]) - (funcJacobian[2, 0] * funcJacobian[1, 1])));
                // An exactly zero determinant ends the loop with all-zero results.
                if (JDeterminant == 0)
                {
                    break;
                }
                //Operasi keadjointan Matrix
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        // This transpose feeds the cofactor step, so matrice1 ends up holding
                        // adj(J).
                        matrice2[ii, jj] = funcJacobian[jj, ii];
                    }
                }

                matrice1[0, 0] = ((matrice2[1, 1] * matrice2[2, 2]) - (matrice2[2, 1] * matrice2[1, 2]));
                matrice1[0, 1] = (matrice2[1, 0] * matrice2[2, 2] - matrice2[2, 0] * matrice2[1, 2]) * (-1);
                matrice1[0, 2] = (matrice2[1, 0] * matrice2[2, 1] - matrice2[2, 0] * matrice2[1, 1]);
                matrice1[1, 0] = (matrice2[0, 1] * matrice2[2, 2] - matrice2[2, 1] * matrice2[0, 2]) * (-1);
                matrice1[1, 1] = (matrice2[0, 0] * matrice2[2, 2] - matrice2[2, 0] * matrice2[0, 2]);
                matrice1[1, 2] = (matrice2[0, 0] * matrice2[2, 1] - matrice2[2, 0] * matrice2[0, 1]) * (-1);
                matrice1[2, 0] = (matrice2[0, 1] * matrice2[1, 2] - matrice2[1, 1] * matrice2[0, 2]);
                matrice1[2, 1] = (matrice2[0, 0] * matrice2[1, 2] - matrice2[1, 0] * matrice2[0, 2]) * (-1);
                matrice1[2, 2] = (matrice2[0, 0] * matrice2[1, 1] - matrice2[1, 0] * matrice2[0, 1]);

                //menentukan error dalam NRM
                for (int ii = 0; ii < 3; ii++)
                {
                    // Residual magnitudes at the start point of this pass.
                    AbsfuncPres[ii] = Math.Abs(funcPres[ii]);
                }
                //invers Matrix Jacobian
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        // J⁻¹ = adj(J)/det(J).
                        funcInverseMatrixJacobian[ii, jj] = matrice1[ii, jj] / JDeterminant;
                    }
                }
                //menentukan matrice 
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        // Step Δ = J⁻¹·(−F).
                        matriceDot1[ii] = matriceDot1[ii] + (funcInverseMatrixJacobian[ii, jj] * funcPres[jj]);
                    }
                }
                for (int ii = 0; ii < 3; ii++)
                {
                    // The candidate next point.
                    funcRhoFluid[ii] = funcNewton[ii] + matriceDot1[ii];
                }
                //tolerance error
                for (int ii = 0; ii < 3; ii++)
                {
                    // Relative change against the new value; a zero component there gives NaN or
                    // Infinity, which fails the comparison.
                    AbsfuncRho[ii] = Math.Abs(((Math.Abs(funcRhoFluid[ii]) - Math.Abs(funcNewton[ii])) / Math.Abs(funcRhoFluid[ii])));
                }
                errorToleranceNRM = Math.Max(Math.Max(AbsfuncRho[0], AbsfuncRho[1]), AbsfuncRho[2]);
                errorTolerance = Math.Max(Math.Max(AbsfuncPres[0], AbsfuncPres[1]), AbsfuncPres[2]);
                // Passing either test ends the loop, and the stepped point is what gets returned.
                if (errorTolerance < 0.0000000000001 || errorToleranceNRM < 0.0000000000001)
                {
                    break;
                }
                // Accept the step and count the pass.
                funcNewton[0] = funcRhoFluid[0];
                funcNewton[1] = funcRhoFluid[1];
                funcNewton[2] = funcRhoFluid[2];
                iterationNumber++;
            }
            // Pressure is returned as solved; both densities are multiplied by Rhoc back to
            // absolute values.
            Psaturation = funcRhoFluid[0];
            density1 = funcRhoFluid[1] * Rhoc;
            density2 = funcRhoFluid[2] * Rhoc;
            // The order is [pressure, liquid density, vapour density].
            object[] object2 = new object[3];
            object2[0] = (Psaturation);
            object2[1] = (density1);
            object2[2] = (density2);
            return object2;

        }

        //------ Saturated Properties At Region 3 By Using Othe Newton Raphson Method ------
        //Mehtod: Newton Raphson Method
        //Indepedent Variable: Pressure
        //Unknown: Density Saturation Liquid and Vapour
        public double Region3SaturationLiqCalcSatP(double pressure)
        {
            // Only a pressure below Pc gets a real solve; exactly Pc returns Rhoc, and any higher
            // pressure returns the initial 0.
            IAPWS95 newIAPWS95 = new IAPWS95();
            double density1 = 0;
            // This local T shadows the shared field T, so this method leaves the field untouched.
            double T = SaturationTemperature(pressure);
            if (pressure < Pc)
            {
                //initial guess from International Steam Table 2011 Appendix P 5
                DenApprox = (newIAPWS95.DensityLiquid(T));
                // The liquid-branch seed decides which root Region3DensityCalc converges to at
                // (pressure, Tsat). The seed is kept in the shared field DenApprox.
                density1 = Region3DensityCalc(pressure, T, DenApprox);
            }
            else if (pressure == Pc)
            {
                T = Tc;
                // At the critical point both phases share the critical density, so no iteration is
                // needed.
                density1 = Rhoc;
            }
            return density1;
        }
        public double Region3SaturationVapCalcSatP(double pressure)
        {
            // This mirrors the liquid helper but seeds with the vapour density. It returns 0 above
            // Pc and Rhoc exactly at Pc.
            IAPWS95 newIAPWS95 = new IAPWS95();
            double density2 = 0;
            double T = SaturationTemperature(pressure);
            if (pressure < Pc)
            {
                //initial guess from International Steam Table 2011 Appendix P 5
                DenApprox = (newIAPWS95.DensityVapor(T));
                // The vapour seed makes Region3DensityCalc settle on the low-density root at the
                // same pressure and Tsat.
                density2 = Region3DensityCalc(pressure, T, DenApprox);
            }
            else if (pressure == Pc)
            {
                T = Tc;
                density2 = Rhoc;
            }
            return density2;
        }

        //Method: Newton Raphson Method
        //Indepedent Variable: Saturation Temperature
        //Unknown: Density Saturation Liquid and Vapour
        public double Region3SaturationLiqCalcSatT(double temperature)
        {
            // Unlike the pressure-based helpers, this one writes the shared field T. Below Tc it
            // solves, at exactly Tc it returns Rhoc, and above Tc it returns 0.
            IAPWS95 newIAPWS95 = new IAPWS95();
            T = temperature;
            double presSat = 0, density1 = 0;
            if (T < Tc)
            {
                //Saturation Pressure from Region 1 or Region 2
                presSat = SaturationPressure(T);
                //initial guess from International Steam Table 2011 Appendix P 5
                DenApprox = (newIAPWS95.DensityLiquid(T));
                // The solve runs at the saturation pressure for T, seeded with the IAPWS95 liquid
                // density, which selects the liquid root.
                density1 = Region3DensityCalc(presSat, T, DenApprox);
            }
            else if (T == Tc)
            {
                presSat = Pc;
                // At the critical temperature both phases take the critical density.
                density1 = Rhoc;
            }
            return density1;
        }
        public double Region3SaturationVapCalcSatT(double temperature)
        {
            // This is the vapour counterpart of the temperature helper and also overwrites the
            // shared field T. It returns 0 above Tc.
            IAPWS95 newIAPWS95 = new IAPWS95();
            T = temperature;
            double presSat = 0, density2 = 0;
            if (T < Tc)
            {
                //Saturation Pressure from Region 1 or Region 2
                presSat = SaturationPressure(T);
                //initial guess from International Steam Table 2011 Appendix P 5
                DenApprox = (newIAPWS95.DensityVapor(T));
                // Seeding with the IAPWS95 vapour density steers Region3DensityCalc to the vapour
                // root at the saturation pressure.
                density2 = Region3DensityCalc(presSat, T, DenApprox);
            }
            else if (T == Tc)
            {
                presSat = Pc;
                density2 = Rhoc;
            }
            return density2;
        }


        //Official Web for International Steam Table
        //http://www.iapws.org/

            //Backward Iterative EOS

        //Temperature as Backward Equation
        //H and S Temperature Saturation
        public double Region4BackCalcTshs(double enthalpy, double entropy)
        {
            // Enthalpy and entropy are reduced by fixed divisors into the shared fields Eta and
            // Sigma before entering the polynomial.
            Eta = enthalpy / 2800;
            Sigma = entropy / 9.2;

            // Ts is a shared field used as the accumulator, so it must be cleared here or an
            // earlier result would be added in.
            Ts = 0;

            // There are 36 terms, each ArraynTshs[i]·(Eta − 0.119)^ArrayITshs[i]·(Sigma −
            // 1.07)^ArrayJTshs[i]. All three arrays must hold at least 36 entries.
            for (int i = 0; i < 36; i++)
            {
                Ts = Ts + (ArraynTshs[i] * Math.Pow((Eta - 0.119), ArrayITshs[i]) * Math.Pow((Sigma - 1.07), ArrayJTshs[i]));
            }
            // The dimensionless sum is scaled by 550 to give the returned temperature.
            return Ts * 550;
        }

        //X is quality in the wet steam zone
        public double Region4BackCalcxhs(double pressure, double temperature, double enthalpy, double entropy)
        {
            //Enthalpy From Region-1 Calculation
            double enth_Liq = EnthalpyRegion1Calc(pressure, temperature);
            //Enthalpy From Region-2 Calculation
            double enth_Vap = EnthalpyRegion2Calc(pressure, temperature);

            // Quality as a percentage of the way from liquid to vapour enthalpy, also stored in
            // the shared field x. Example: liquid 500, vapour 2700 and enthalpy 1600 give
            // 1100/2200·100 = 50. The result is not clamped, so an enthalpy below the liquid value
            // gives a negative value. Equal phase enthalpies divide by zero.
            x = (((enthalpy - enth_Liq) / (enth_Vap - enth_Liq)) * 100);
            return x;

        }

        //Global Newton Method
        public object[] Region4Newtonfhs(double pressure, double temperature, double enthalpy, double entropy)
        {
            // This runs the same pressure-seeded three-unknown Newton loop as
            // MaxwellConditionSatP, starting from the given pressure and the IAPWS95 densities at
            // its saturation temperature. The result goes to the same shared fields.
            IAPWS95 newIAPWS95 = new IAPWS95();
            //Saturation Temperature at Pressure Saturation
            T = SaturationTemperature(pressure);
            //initial guess from International Steam Table 2011 Appendix P 5
            //Saturation Density from Region1 or Region2
            Den1 = newIAPWS95.DensityLiquid(T);
            //Saturation Density Region 3 by using Maxwell Condition
            Den2 = newIAPWS95.DensityVapor(T);
            // The vectors are ordered [pressure, liquid δ, vapour δ], as in the other solvers.
            double[,] funcJacobian = new double[3, 3];
            double[] funcPres = new double[3];
            double[] funcRhoFluid = new double[3];
            double[,] funcInverseMatrixJacobian = new double[3, 3];
            double[,] matrice1 = new double[3, 3];
            double[,] matrice2 = new double[3, 3];
            double[] matriceDot1 = new double[3];
            Double[] funcNewton = new double[3];
            double[] AbsfuncRho = new double[3];
            double[] AbsfuncPres = new double[3];
            // Pressure starts from the argument; the densities start in reduced form.
            funcNewton[0] = pressure;
            funcNewton[1] = Den1 / Rhoc;
            funcNewton[2] = Den2 / Rhoc;
            double errorTolerance;
            double errorToleranceNRM;
            int iterationNumber = 0;
            // The loop stops on an exactly zero determinant, on either tolerance, or at the pass
            // limit.
            while (iterationNumber < 500000)//500000
            {
                // The reset clears the accumulated step and leaves zeros to be returned if a zero
                // determinant stops the loop.
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        matriceDot1[ii] = 0;
                        funcInverseMatrixJacobian[ii, jj] = 0;
                        matrice1[ii, jj] = 0;
                        matrice2[ii, jj] = 0;
                        funcJacobian[ii, jj] = 0;
                        funcRhoFluid[ii] = 0;
                    }
                }

                // φ and its δ-derivatives are evaluated at both densities and the saturation
                // temperature.
                PhiDelta1 = fnRegion3PhiDelta(funcNewton[1] * Rhoc, T);
                PhiDeltaDelta1 = fnRegion3PhiDeltaDelta(funcNewton[1] * Rhoc, T);
                PhiDelta2 = fnRegion3PhiDelta(funcNewton[2] * Rhoc, T);
                PhiDeltaDelta2 = fnRegion3PhiDeltaDelta(funcNewton[2] * Rhoc, T);
                Phi1 = fnRegion3Phi(funcNewton[1] * Rhoc, T);
                Phi2 = fnRegion3Phi(funcNewton[2] * Rhoc, T);

                // These are the negated residuals: the liquid and vapour pressure equations and
                // the equal-Gibbs condition.
                funcPres[0] = ((funcNewton[0] / (R * T * 0.001 * Rhoc * funcNewton[1])) - (funcNewton[1] * PhiDelta1)) * -1;
                funcPres[1] = ((funcNewton[0] / (R * T * 0.001 * Rhoc * funcNewton[2])) - (funcNewton[2] * PhiDelta2)) * -1;
                funcPres[2] = (((funcNewton[0] / (R * T * 0.001 * Rhoc)) * ((1 / funcNewton[2]) - (1 / funcNewton[1]))) - (Phi1) + (Phi2)) * -1;

                // The Jacobian of the un-negated residuals with respect to [p, δ1, δ2] has zeros
                // where a phase equation does not involve the other phase.
                funcJacobian[0, 0] = 1 / (R * T * 0.001 * Rhoc * funcNewton[1]);
                funcJacobian[0, 1] = ((-1) * funcNewton[0]) / ((R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[1], 2)))) - ((PhiDelta1) + (funcNewton[1] * (PhiDeltaDelta1)));
                funcJacobian[0, 2] = 0;
                funcJacobian[1, 0] = 1 / (R * T * 0.001 * Rhoc * funcNewton[2]);
                funcJacobian[1, 1] = 0;
                funcJacobian[1, 2] = ((-1) * funcNewton[0]) / ((R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[2], 2)))) - ((PhiDelta2) + (funcNewton[2] * (PhiDeltaDelta2)));
                funcJacobian[2, 0] = 1 / (R * T * 0.001 * Rhoc) * ((1 / funcNewton[2]) + ((-1) / funcNewton[1]));
                funcJacobian[2, 1] = (funcNewton[0] / (R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[1], 2)))) - PhiDelta1;
                funcJacobian[2, 2] = (((-1) * funcNewton[0]) / (R * T * 0.001 * Rhoc * (Math.Pow(funcNewton[2], 2)))) + PhiDelta2;

                // This is the determinant used both for the singular check and for scaling the
                // adjugate.
                JDeterminant = ((funcJacobian[0, 0]) * ((funcJacobian[1, 1] * funcJacobian[2, 2]) - (funcJacobian[2, 1] * funcJacobian[1, 2]))) -
                                ((funcJacobian[0, 1]) * ((funcJacobian[1, 0] * funcJacobian[2, 2]) - (funcJacobian[2, 0] * funcJacobian[1, 2]))) +
                                 ((funcJacobian[0, 2]) * ((funcJacobian[1, 0] * funcJacobian[2, 1]) - (funcJacobian[2, 0] * funcJacobian[1, 1])));
                // An exact zero ends the loop with all-zero results.
                if (JDeterminant == 0)
                {
                    break;
                }
                //Operasi keadjointan Matrix
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        // The transpose feeds the cofactor step that forms adj(J).
                        matrice2[ii, jj] = funcJacobian[jj, ii];
                    }
                }
                matrice1[0, 0] = ((matrice2[1, 1] * matrice2[2, 2]) - (matrice2[2, 1] * matrice2[1, 2]));
                matrice1[0, 1] = (matrice2[1, 0] * matrice2[2, 2] - matrice2[2, 0] * matrice2[1, 2]) * (-1);
                matrice1[0, 2] = (matrice2[1, 0] * matrice2[2, 1] - matrice2[2, 0] * matrice2[1, 1]);
                matrice1[1, 0] = (matrice2[0, 1] * matrice2[2, 2] - matrice2[2, 1] * matrice2[0, 2]) * (-1);
                matrice1[1, 1] = (matrice2[0, 0] * matrice2[2, 2] - matrice2[2, 0] * matrice2[0, 2]);
                matrice1[1, 2] = (matrice2[0, 0] * matrice2[2, 1] - matrice2[2, 0] * matrice2[0, 1]) * (-1);
                matrice1[2, 0] = (matrice2[0, 1] * matrice2[1, 2] - matrice2[1, 1] * matrice2[0, 2]);
                matrice1[2, 1] = (matrice2[0, 0] * matrice2[1, 2] - matrice2[1, 0] * matrice2[0, 2]) * (-1);
                matrice1[2, 2] = (matrice2[0, 0] * matrice2[1, 1] - matrice2[1, 0] * matrice2[0, 1]);

                //menentukan error dalam NRM
                for (int ii = 0; ii < 3; ii++)
                {
                    // The residual magnitudes are those of the start point of this pass.
                    AbsfuncPres[ii] = Math.Abs(funcPres[ii]);
                }
                //invers Matrix Jacobian
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        // Inverse = adjugate divided by determinant.
                        funcInverseMatrixJacobian[ii, jj] = matrice1[ii, jj] / JDeterminant;
                    }
                }
                //menentukan matrice 
                for (int ii = 0; ii < 3; ii++)
                {
                    for (int jj = 0; jj < 3; jj++)
                    {
                        // The Newton step is J⁻¹ times the negated residuals.
                        matriceDot1[ii] = matriceDot1[ii] + (funcInverseMatrixJacobian[ii, jj] * funcPres[jj]);
                    }
                }
                for (int ii = 0; ii < 3; ii++)
                {
                    // The candidate next point.
                    funcRhoFluid[ii] = funcNewton[ii] + matriceDot1[ii];
                }
                //tolerance error
                for (int ii = 0; ii < 3; ii++)
                {
                    // Relative change against the new value; a zero there yields NaN or Infinity,
                    // which never passes the comparison.
                    AbsfuncRho[ii] = Math.Abs(((Math.Abs(funcRhoFluid[ii]) - Math.Abs(funcNewton[ii])) / Math.Abs(funcRhoFluid[ii])));
                }
                errorToleranceNRM = Math.Max(Math.Max(AbsfuncRho[0], AbsfuncRho[1]), AbsfuncRho[2]);
                errorTolerance = Math.Max(Math.Max(AbsfuncPres[0], AbsfuncPres[1]), AbsfuncPres[2]);
                // Either test ends the loop, and the pass count is printed before the stepped
                // point is returned.
                if (errorTolerance < 0.0000000000001 || errorToleranceNRM < 0.0000000000001)
                {
                    Console.WriteLine("Iterations = " + iterationNumber);
                    break;
                }
                // Accept the step for the next pass.
                funcNewton[0] = funcRhoFluid[0];
                funcNewton[1] = funcRhoFluid[1];
                funcNewton[2] = funcRhoFluid[2];
                iterationNumber++;
            }
            // The densities are multiplied back by Rhoc and stored in the shared result fields.
            Psaturation = funcRhoFluid[0];
            density1 = funcRhoFluid[1] * Rhoc;
            density2 = funcRhoFluid[2] * Rhoc;
  
            // Result order is [pressure, liquid density, vapour density], as in MaxwellConditionSatP.
            object[] object2 = new object[3];
            object2[0] = (Psaturation);
            object2[1] = (density1);
            object2[2] = (density2);
            return object2;
        }

        //----------------General Equation to Determine All Kind of Derivative by Changing all function inside the method------
        public double DerivativeGibbsCalc(string z, string x, string y, double P, double T, int method, int region)
        {
            // Uses the Jacobian identity (∂z/∂x)_y = (z_P·y_T − z_T·y_P)/(x_P·y_T − x_T·y_P), with
            // each factor taken at constant T or constant P. Example with z="h", x="t", y="p": the
            // numerator is h_P·0 − cp·1 and the denominator is 0·0 − 1·1, which gives cp. When x
            // equals y the denominator is zero. Each y-derivative is computed twice.
            dz_dx_yGibbs = ((d_dP_TGibbsCalc(z, P, T, method, region) * d_dT_PGibbsCalc(y, P, T, method, region))
                            - (d_dT_PGibbsCalc(z, P, T, method, region) * d_dP_TGibbsCalc(y, P, T, method, region)))
                    / ((d_dP_TGibbsCalc(x, P, T, method, region) * d_dT_PGibbsCalc(y, P, T, method, region))
                      - (d_dT_PGibbsCalc(x, P, T, method, region) * d_dP_TGibbsCalc(y, P, T, method, region)));
            return (dz_dx_yGibbs);
        }

        //Z will be differentiated;Y will be held constant

        //Variable of P will be held constant
        public double d_dT_PGibbsCalc(string variable, double pressure, double temperature, int method, int region)
        {
            // Property letters must be these exact lowercase strings. Any other string matches no
            // case, so the method returns whatever DerivativeGibbs already held from an earlier
            // call.
            switch (variable)
            {
                case "p":
                    // Pressure does not change along constant pressure, so this case yields 0.
                    DerivativeGibbs = dP_dT_PGibbsCalc(pressure, temperature, region);
                    break;

                case "t":
                    // Temperature with respect to itself yields 1.
                    DerivativeGibbs = dT_dT_PGibbsCalc(pressure, temperature, region);
                    break;

                case "v":
                    // The v, u, h, s, g and f cases pass method and region through, so region 3
                    // can use the refined density path.
                    DerivativeGibbs = dv_dT_PGibbsCalc(pressure, temperature, method, region);
                    break;

                case "u":
                    DerivativeGibbs = du_dT_PGibbsCalc(pressure, temperature, method, region);
                    break;

                case "h":
                    DerivativeGibbs = dh_dT_PGibbsCalc(pressure, temperature, method, region);
                    break;

                case "s":
                    DerivativeGibbs = ds_dT_PGibbsCalc(pressure, temperature, method, region);
                    break;

                case "g":
                    DerivativeGibbs = dg_dT_PGibbsCalc(pressure, temperature, method, region);
                    break;
                   
                case "f":
                    DerivativeGibbs = df_dT_PGibbsCalc(pressure, temperature, method, region);
                    break;
                    
            }
            return DerivativeGibbs;
        }

        //Variable of T will be held constant
        public double d_dP_TGibbsCalc(string variable, double pressure, double temperature, int method, int region)
        {
            // This matches the constant-T dispatcher: the same lowercase letters apply, and an
            // unmatched letter returns the stale DerivativeGibbs.
            switch (variable)
            {
                case "p":
                    // Pressure with respect to itself yields 1.
                    DerivativeGibbs = dP_dP_TGibbsCalc (pressure, temperature, region);
                    break;

                case "t":
                    // Temperature does not change at constant T, so this case yields 0.
                    DerivativeGibbs = dT_dP_TGibbsCalc (pressure, temperature, region);
                    break;

                case "v":
                    // The volume and energy cases delegate to the per-property constant-T
                    // routines, passing method and region along.
                    DerivativeGibbs = dv_dP_TGibbsCalc(pressure, temperature, method, region);
                    break;

                case "u":
                    DerivativeGibbs = du_dP_TGibbsCalc(pressure, temperature, method, region);
                    break;

                case "h":
                    DerivativeGibbs = dh_dP_TGibbsCalc(pressure, temperature, method, region);
                    break;
                    
                case "s":
                    DerivativeGibbs = ds_dP_TGibbsCalc(pressure, temperature, method, region);
                    break;

                case "g":
                    DerivativeGibbs = dg_dP_TGibbsCalc(pressure, temperature, method, region);
                    break;

                case "f":
                    DerivativeGibbs = df_dP_TGibbsCalc(pressure, temperature, method, region);
                    break;
                    
            }
            return DerivativeGibbs;
        }

        //--------------General equation to deterrmine all kind of derivative V,U,H,S,G,F in All Region--------
        //----------------Variable of P will be held constant-------------
        public double dP_dT_PGibbsCalc(double pressure, double temperature, int region)
        {
            //equation is only applicable for some region
            return (0);
        }
        /// <summary>
        /// Returns 1 for every input, because T differentiated by itself at constant P is unity.
        /// </summary>
        public double dT_dT_PGibbsCalc(double pressure, double temperature, int region)
        {
            //equation is only applicable for some region
            return (1);
        }
        /// <summary>
        /// Uses (∂v/∂T)_P = v·αv. Example: v = 0.001 and αv = 2e-4 give 2e-7. Regions 1, 2, 3 and 5
        /// are handled; any other region returns the value left in the shared field dv_dT_P.
        /// </summary>
        public double dv_dT_PGibbsCalc(double pressure, double temperature, int method, int region)
        {
            switch (region)
            {
                case 1:
                    // Regions 1, 2 and 5 evaluate αv and v directly from pressure and temperature.
                    alphav = alphavRegion1Calc(pressure,temperature);
                    volume = vRegion1Calc(pressure, temperature);
                    dv_dT_P = volume * alphav;
                    break;

                case 2:
                    alphav = alphavRegion2Calc(pressure, temperature);
                    volume = vRegion2Calc(pressure, temperature);
                    dv_dT_P = volume * alphav;
                    break;
                
                case 3:
                    // Method 0 takes v from the backward v(p,T) only. Method 1 also refines it
                    // with Region3DensityCalc seeded with 1/v. Any other method value leaves
                    // volume at whatever the shared field held.
                    if (method == 0)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                        volume = (1 / Region3DensityCalc(pressure, temperature, (1 / volume)));
                    }
                    // The region-3 routines take density rather than pressure, hence 1/volume.
                    alphav = alphavRegion3Calc((1/volume), temperature);
                    dv_dT_P = volume * alphav;
                    break;
                    
                case 5:
                    alphav = alphavRegion5Calc(pressure, temperature);
                    volume = vRegion5Calc(pressure, temperature);
                    dv_dT_P = volume * alphav;
                    break;
                    
            }
            return dv_dT_P;
        }
        public double du_dT_PGibbsCalc(double pressure, double temperature, int method, int region)
        {
            // Regions 1, 2, 3 and 5 are handled; any other region returns the stale shared
            // du_dT_P.
            switch (region)
            {
                case 1:
                    alphav = alphavRegion1Calc(pressure, temperature);
                    Cp = CpRegion1Calc(pressure, temperature);
                    volume = vRegion1Calc(pressure, temperature);
                    // du/dT at constant P = cp - 1000*p*v*alphav, because u = h - p*v (p in MPa).
                    du_dT_P = Cp - (pressure * volume * alphav * 1000);
                    break;

                case 2:
                    alphav = alphavRegion2Calc(pressure, temperature);
                    Cp = CpRegion2Calc(pressure, temperature);
                    volume = vRegion2Calc(pressure, temperature);
                    du_dT_P = Cp - (pressure * volume * alphav * 1000);
                    break;

                // Region 3 picks volume the same way as the other constant-P routines. Cp and αv
                // then come from the density 1/volume.
                case 3:
                    if (method == 0)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                        volume = (1 / Region3DensityCalc(pressure, temperature, (1 / volume)));
                    }
                    alphav = alphavRegion3Calc((1 / volume), temperature);
                    Cp = CpRegion3Calc((1 / volume), temperature);
                    // This is the same cp − 1000·p·v·αv relation used for the other regions.
                    du_dT_P = Cp - (pressure * volume * alphav * 1000);
                    break;

                case 5:
                    alphav = alphavRegion5Calc(pressure, temperature);
                    Cp = CpRegion5Calc( pressure, temperature);
                    volume = vRegion5Calc(pressure, temperature);
                    du_dT_P = Cp - (pressure * volume * alphav * 1000);
                    break;

            }
            return du_dT_P;
        }
        /// <summary>
        /// Uses (∂h/∂T)_P = cp directly. Unhandled regions return the stale dh_dT_P field.
        /// </summary>
        public double dh_dT_PGibbsCalc(double pressure, double temperature, int method, int region)
        {
            switch (region)
            {
                case 1:
                    Cp = CpRegion1Calc(pressure, temperature);
                    dh_dT_P = Cp;
                    break;

                case 2:
                    Cp = CpRegion2Calc(pressure, temperature);
                    dh_dT_P = Cp;
                    break;

                case 3:
                    // Region 3 needs a volume only to form the density that CpRegion3Calc takes.
                    if (method == 0)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                        volume = (1 / Region3DensityCalc(pressure, temperature, (1 / volume)));
                    }
                    Cp = CpRegion3Calc((1 / volume), temperature);
                    dh_dT_P = Cp;
                    break;

                case 5:
                    Cp = CpRegion5Calc(pressure, temperature);
                    dh_dT_P = Cp;
                    break;

            }
            return dh_dT_P;
        }
        /// <summary>
        /// Uses (∂s/∂T)_P = cp/T. Example: cp = 4.18 and T = 300 give about 0.01393. A temperature
        /// of zero divides by zero, and unhandled regions return the stale ds_dT_P field.
        /// </summary>
        public double ds_dT_PGibbsCalc(double pressure, double temperature, int method, int region)
        {
            switch (region)
            {
                case 1:
                    Cp = CpRegion1Calc(pressure, temperature);
                    ds_dT_P = Cp / temperature;
                    break;

                case 2:
                    Cp = CpRegion2Calc(pressure, temperature);
                    ds_dT_P = Cp / temperature;
                    break;

                case 3:
                    // Method 0 uses the backward volume, method 1 refines it through
                    // Region3DensityCalc, and Cp is then evaluated at the density 1/volume.
                    if (method == 0)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                        volume = (1 / Region3DensityCalc(pressure, temperature, (1 / volume)));
                    }
                    Cp = CpRegion3Calc((1 / volume), temperature);
                    ds_dT_P = Cp / temperature;
                    break;

                case 5:
                    Cp = CpRegion5Calc(pressure, temperature);
                    ds_dT_P = Cp / temperature;
                    break;

            }
            return ds_dT_P;

        }
        /// <summary>
        /// Uses (∂g/∂T)_P = −s, taking s from the region's own routine. Unhandled regions return
        /// the stale dg_dT_P field.
        /// </summary>
        public double dg_dT_PGibbsCalc(double pressure, double temperature, int method, int region)
        {
            switch (region)
            {
                case 1:
                    s = sRegion1Calc(pressure, temperature);
                    dg_dT_P = -s;
                    break;

                case 2:
                    s = sRegion2Calc(pressure, temperature);
                    dg_dT_P = -s;
                    break;

                case 3:
                    // Region 3 entropy is a function of density, so volume is resolved first by
                    // the chosen method.
                    if (method == 0)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                        volume = (1 / Region3DensityCalc(pressure, temperature, (1 / volume)));
                    }
                    s = sRegion3Calc((1 / volume), temperature);
                    dg_dT_P = -s;
                    break;

                case 5:
                    s = sRegion5Calc(pressure, temperature);
                    dg_dT_P = -s;
                    break;

            }
            return dg_dT_P;
        }
        public double df_dT_PGibbsCalc(double pressure, double temperature, int method, int region)
        {
            // Regions 1, 2, 3 and 5 are handled; any other region returns the stale shared
            // df_dT_P.
            switch (region)
            {
                case 1:
                    alphav = alphavRegion1Calc(pressure, temperature);
                    s = sRegion1Calc(pressure, temperature);
                    volume = vRegion1Calc(pressure, temperature);
                    // df/dT at constant P = -1000*p*v*alphav - s, because f = g - p*v (p in MPa).
                    df_dT_P = (-pressure * volume * alphav * 1000) - s;
                    break;

                case 2:
                    alphav = alphavRegion2Calc(pressure, temperature);
                    s = sRegion2Calc(pressure, temperature);
                    volume = vRegion2Calc(pressure, temperature);
                    df_dT_P = (-pressure * volume * alphav * 1000) - s;
                    break;

                case 3:
                    // Region 3 resolves volume by method, then evaluates αv and s at the density
                    // 1/volume.
                    if (method == 0)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        volume = vRegion3BackwardCalc(pressure, temperature);
                        volume = (1 / Region3DensityCalc(pressure, temperature, (1 / volume)));
                    }
                    alphav = alphavRegion3Calc((1 / volume), temperature);
                    s = sRegion3Calc((1 / volume), temperature);
                    df_dT_P = (-pressure * volume * alphav * 1000) - s;
                    break;

                case 5:
                    alphav = alphavRegion5Calc(pressure, temperature);
                    s = sRegion5Calc(pressure, temperature);
                    volume = vRegion5Calc(pressure, temperature);
                    df_dT_P = (-pressure * volume * alphav * 1000) - s;
                    break;

            }
            return df_dT_P;
        }

        //Method that can be used for All Kind of Region 

        //Variable P will be differentiated; T will be held constant
        public double dP_dP_TGibbsCalc(double pressure, double temperature, int region)
        {
            // Returns 1 for every input, because P differentiated by itself at constant T is
            // unity.
            return (1);
        }
        /// <summary>
        /// Returns 0 for every input, because temperature does not vary at constant temperature.
        /// </summary>
        public double dT_dP_TGibbsCalc(double pressure, double temperature, int region)
        {
            //equation is only applicable for some region
            return (0);
        }


    }
}
