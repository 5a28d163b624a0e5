/*
 * Computes water and steam properties with the IAPWS-IF97 routines of an IAPWSIF97 object, for any
 * of twelve input choices, and separately builds a matching spreadsheet formula string. A caller
 * stores the inputs (Property1, Property2, index, Method, Maxwell, Digits, lightlamda) through the
 * constructor or directly, then calls CallPropertyCalc. CallPropertyCalc turns the chosen pair
 * into pressure and temperature, through boundary lookups or saturation relations where needed. It
 * then runs CallFunc for a single-phase state, or CallFuncSaturation for both saturated phases.
 * Both ask PropertyCalc for each property by a string ID and store the rounded results in public
 * fields, and PropertyCalc routes each ID to a private calculator that picks the equation by
 * region. GetFormula reads only static fields and is independent of that path.
 */
using System;

namespace SteamLib
{
    /// <summary>
    /// Results live in public fields that a CallPropertyCalc run overwrites only along the path it
    /// takes. A field that path does not touch keeps its earlier value, or 0 on a new instance. For
    /// example, after an index 11 run the unsuffixed fields still hold whatever the previous
    /// CallFunc run stored.
    /// </summary>
    public class PropertyCalculator
    {
        /// <summary>
        /// Unsuffixed fields hold the single-phase state written by CallFunc; P and T are also
        /// written directly by CallPropertyCalc. Fields ending in 1 hold liquid-side saturation
        /// values computed with region 1, and fields ending in 2 hold vapour-side values computed
        /// with region 2. CallFuncSaturation writes both of these suffixed sets.
        /// </summary>
        public double P;
        public double T;
        /// <summary>
        /// Some boundary lookups in CallPropertyCalc write Rho first. CallFunc then replaces it
        /// with the rounded density it computes itself from P and T, so the lookup's value does not
        /// survive a completed run.
        /// </summary>
        public double Rho;
        /// <summary>
        /// Rho1 and Rho2 are written by CallFuncSaturation. For index 10 pressures above the
        /// saturation pressure at 623.15 K and up to Pc, they are instead written directly from the
        /// Maxwell or region-3 saturation functions. In that band these two are the only suffixed
        /// fields a run changes.
        /// </summary>
        public double Rho1;
        public double Rho2;
        /// <summary>
        /// For index 4 and 8, v first holds Property2, which CallPropertyCalc inverts into a
        /// density for the lookup. CallFunc then overwrites v with the rounded volume computed at
        /// the resulting P and T.
        /// </summary>
        public double v;
        public double v1;
        public double v2;
        /// <summary>
        /// For index 1 and 5, h first holds Property2, and for index 9 it holds Property1. CallFunc
        /// replaces it with the rounded value EnthalpyCalc gives at the P and T found by the
        /// lookup.
        /// </summary>
        public double h;
        public double h1;
        public double h2;
        /// <summary>
        /// For index 2 and 6, s holds Property2, and for index 9 it holds Property2 as well. It is
        /// overwritten by CallFunc's rounded EntropyCalc result.
        /// </summary>
        public double s;
        public double s1;
        public double s2;
        /// <summary>
        /// For index 3 and 7, u holds Property2 until CallFunc replaces it with the rounded value
        /// from uCalc.
        /// </summary>
        public double u;
        public double u1;
        public double u2;
        public double w;
        public double w1;
        public double w2;
        public double Cp;
        public double Cp1;
        public double Cp2;
        public double Cv;
        public double Cv1;
        public double Cv2;
        public double g;
        public double g1;
        public double g2;
        public double f;
        public double f1;
        public double f2;
        public double kapa;
        public double kapa1;
        public double kapa2;
        public double Z;
        public double Z1;
        public double Z2;
        public double alphap;
        public double alphap1;
        public double alphap2;
        public double alphav;
        public double alphav1;
        public double alphav2;
        public double betap;
        public double betap1;
        public double betap2;
        public double deltaT;
        public double deltaT1;
        public double deltaT2;
        public double kT;
        public double kT1;
        public double kT2;
        public double dv_dP_T;
        public double dv_dP_T1;
        public double dv_dP_T2;
        public double dv_dT_P;
        public double dv_dT_P1;
        public double dv_dT_P2;
        public double dP_dv_T;
        public double dP_dv_T1;
        public double dP_dv_T2;
        public double dP_dT_v;
        public double dP_dT_v1;
        public double dP_dT_v2;
        public double JTC;
        public double JTC1;
        public double JTC2;
        public double DynamicVis;
        public double DynamicVis1;
        public double DynamicVis2;
        public double KinVis;
        public double KinVis1;
        public double KinVis2;
        public double ThermCond;
        public double ThermCond1;
        public double ThermCond2;
        public double ThermDiff;
        public double ThermDiff1;
        public double ThermDiff2;
        public double Sigma;
        public double Sigma1;
        public double Sigma2;
        public double Pr;
        public double Pr1;
        public double Pr2;
        public double Epsilon;
        public double Epsilon1;
        public double Epsilon2;
        /// <summary>
        /// These fields are filled through the ID f*, not f; the ID f fills the Helmholtz fields f,
        /// f1 and f2 above.
        /// </summary>
        public double fugacity;
        public double fugacity1;
        public double fugacity2;
        /// <summary>
        /// This is the only result group whose value depends on lightlamda.
        /// </summary>
        public double n;
        public double n1;
        public double n2;
        /// <summary>
        /// The region is set by CallFunc, by the boundary lookups in CallPropertyCalc and by
        /// CallFuncSaturation, which leaves it at 2.
        /// </summary>
        public int region;

        /// <summary>
        /// The index field decides what these two hold. Property1 is pressure for index 0 to 4 and
        /// 10, temperature for 5 to 8 and 11, and h for 9. Property2 is T, h, s, u, v for index 0
        /// to 4; h, s, u, v for 5 to 8; and s for 9. Index 10 and 11 do not read Property2.
        /// </summary>
        public double Property1;
        public double Property2;
        /// <summary>
        /// CallPropertyCalc reads this field and handles 0 to 11. Any other value, including 12 and
        /// 13, which GetFormula knows, leaves every field unchanged. It is separate from the static
        /// Index that GetFormula reads.
        /// </summary>
        public int index;
        /// <summary>
        /// In the private calculators, Method matters on region-3 paths. Value 0 takes the specific
        /// volume straight from vRegion3BackwardCalc. Value 1 passes that volume's inverse to
        /// Region3DensityCalc and uses the density it returns. In the calculators that assign their
        /// result inside if (method == 0) and if (method == 1) blocks, any other value returns 0.
        /// It is also forwarded to the boundary lookups for index 1, 2 and 9 and to the derivative
        /// helpers.
        /// </summary>
        public int Method;
        /// <summary>
        /// Read by CallPropertyCalc only for index 10 in the band above the saturation pressure at
        /// 623.15 K up to Pc. There, 0 takes Rho1 and Rho2 from MaxwellConditionSatP, 1 takes them
        /// from the two Region3Saturation…CalcSatP functions, and any other value sets neither.
        /// </summary>
        public int Maxwell;
        /// <summary>
        /// Sets the decimal places for every Math.Round in CallFunc and CallFuncSaturation.
        /// Math.Round throws ArgumentOutOfRangeException outside 0 to 15, and by default it rounds
        /// midpoints to even. The parameterless constructor leaves Digits at 0, so every result
        /// comes out as a whole number; a volume of 0.001 becomes 0.
        /// </summary>
        public int Digits;
        /// <summary>
        /// RefractiveIndexCalc is the only calculator that receives it. It travels from
        /// CallPropertyCalc through CallFunc or CallFuncSaturation and PropertyCalc.
        /// </summary>
        public double lightlamda;
        /// <summary>
        /// GetFormula places these static texts into its formula exactly as they stand. They are
        /// separate from the instance fields with similar names, so setting Property1, Method or
        /// Maxwell on an instance does not change them.
        /// </summary>
        public static string property1;
        public static string property2;
        public static string method;
        public static string maxwell;
        public static string propertyID;
        /// <summary>
        /// Selects GetFormula's formula name. It is independent of the instance field index that
        /// drives CallPropertyCalc, so the two must be kept in step by the caller if they should
        /// agree.
        /// </summary>
        public static int Index;

        /// <summary>
        /// Each calculator owns its own IAPWSIF97 instance. Every private calculator, boundary
        /// lookup and saturation call in this class goes through it.
        /// </summary>
        IAPWSIF97 NewIAPWS97 = new IAPWSIF97();

        /// <summary>
        /// Leaves every field at its default: index 0, Method 0, Maxwell 0, Digits 0, lightlamda 0.
        /// The inputs must therefore be assigned before CallPropertyCalc is used.
        /// </summary>
        public PropertyCalculator()
        {

        }

        /// <summary>
        /// Only stores the inputs; nothing is computed until CallPropertyCalc runs. The parameters
        /// share names with fields, hence the this. prefixes.
        /// </summary>
        public PropertyCalculator(double Property1, double Property2, int index, int Method, int Maxwell,
            double lightlamda, int Digits)
        {
            this.Property1 = Property1;
            this.Property2 = Property2;
            this.index = index;
            this.Method = Method;
            this.Maxwell = Maxwell;
            this.lightlamda = lightlamda;
            this.Digits = Digits;

        }

        /// <summary>
        /// Returns one property for a region already chosen by the caller, by routing propertyID to
        /// a private calculator. IDs are matched exactly and case-sensitively, and an unknown ID
        /// returns 0. A plain ID uses the region passed in; the liq suffix always uses region 1 and
        /// vap always uses region 2. For example, PropertyCalc(p, T, 3, "hliq", …) evaluates
        /// EnthalpyRegion1Calc even though region is 3.
        /// </summary>
        public double PropertyCalc(double pressure, double temperature, int region, string propertyID, int method,
            int maxwell, double lightlamda)
        {
            double value = 0;

            switch (propertyID)
            {
                // The ID region returns the region number passed in, converted to double, without
                // calling any equation.
                case "region":
                    value = region;
                    break;

                // p and t echo the inputs; CallFunc relies on this to round P and T by the same
                // call pattern as every other property.
                case "p":
                    value = pressure;
                    break;

                case "t":
                    value = temperature;
                    break;

                case "v":
                    value = SpecificVolumeCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "rho":
                    value = SpecificVolumeCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    // The returned density is DensityCalc's, which inverts the region's specific
                    // volume.
                    value = DensityCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                // Forces region 1 so the liquid-side volume comes from region 1's equation, even
                // when p and T lie in another region.
                case "vliq":
                    value = SpecificVolumeCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                // Forces region 2 in the same way for the vapour side.
                case "vvap":
                    value = SpecificVolumeCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "h":
                    value = EnthalpyCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "hliq":
                    value = EnthalpyCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "hvap":
                    value = EnthalpyCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "s":
                    value = EntropyCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "sliq":
                    value = EntropyCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "svap":
                    value = EntropyCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "u":
                    value = uCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "uliq":
                    value = uCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "uvap":
                    value = uCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "cp":
                    value = CpCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "cpliq":
                    value = CpCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "cpvap":
                    value = CpCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "cv":
                    value = CvCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "cvliq":
                    value = CvCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "cvvap":
                    value = CvCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "w":
                    value = wCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "wliq":
                    value = wCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "wvap":
                    value = wCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "g":
                    value = GibbsFreeCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "gliq":
                    value = GibbsFreeCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "gvap":
                    value = GibbsFreeCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "f":
                    value = HelmFreeCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;
                case "fliq":
                    value = HelmFreeCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "fvap":
                    value = HelmFreeCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                // z is computed from the region's specific volume by IAPWSIF97's
                // CompressibilityCalc, not by a region-specific function.
                case "z":
                    value = CompressibilityCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "zliq":
                    value = CompressibilityCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "zvap":
                    value = CompressibilityCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "kapa":
                    value = IsenExpCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "kapaliq":
                    value = IsenExpCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "kapavap":
                    value = IsenExpCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "alphap":
                    value = AlphapCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "alphapliq":
                    value = AlphapCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "alphapvap":
                    value = AlphapCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "alphav":
                    value = AlphavCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "alphavliq":
                    value = AlphavCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "alphavvap":
                    value = AlphavCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "betap":
                    value = BetapCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "betapliq":
                    value = BetapCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "betapvap":
                    value = BetapCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "deltat":
                    value = deltaTCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "deltatliq":
                    value = deltaTCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "deltatvap":
                    value = deltaTCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "kt":
                    value = kTCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "ktliq":
                    value = kTCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "ktvap":
                    value = kTCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "dvdtp":
                    value = dv_dT_PCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "dvdtpliq":
                    value = dv_dT_PCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "dvdtpvap":
                    value = dv_dT_PCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                // The derivative IDs name the quantity differentiated, the variable, and the one
                // held constant. For example, dvdpt maps to (∂v/∂p) at constant T.
                case "dvdpt":
                    value = dv_dP_TCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "dvdptliq":
                    value = dv_dP_TCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "dvdptvap":
                    value = dv_dP_TCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "dpdtv":
                    value = dP_dT_vCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "dpdtvliq":
                    value = dP_dT_vCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "dpdtvvap":
                    value = dP_dT_vCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "dpdvt":
                    value = dP_dv_TCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "dpdvtliq":
                    value = dP_dv_TCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "dpdvtvap":
                    value = dP_dv_TCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "jtc":
                    value = JouleThomCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "jtcliq":
                    value = JouleThomCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "jtcvap":
                    value = JouleThomCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "eta":
                    value = DynamicVisCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "etaliq":
                    value = DynamicVisCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "etavap":
                    value = DynamicVisCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "mu":
                    value = KinVisCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "muliq":
                    value = KinVisCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "muvap":
                    value = KinVisCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "lamda":
                    value = ThermCondCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "lamdaliq":
                    value = ThermCondCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "lamdavap":
                    value = ThermCondCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "a":
                    value = ThermDiffCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "aliq":
                    value = ThermDiffCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "avap":
                    value = ThermDiffCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "sigma":
                    value = SurfTensionCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "sigmaliq":
                    value = SurfTensionCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "sigmavap":
                    value = SurfTensionCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "pr":
                    value = PrandtlNoCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "prliq":
                    value = PrandtlNoCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "prvap":
                    value = PrandtlNoCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                case "epsilon":
                    value = DielectricConstCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "epsilonliq":
                    value = DielectricConstCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "epsilonvap":
                    value = DielectricConstCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                // f* selects fugacity; the plain f above selects the Helmholtz function, so the
                // two IDs must not be confused.
                case "f*":
                    value = FugacityCalc(pressure, temperature, region,
                        propertyID, method, maxwell);
                    break;

                case "f*liq":
                    value = FugacityCalc(pressure, temperature, 1,
                        propertyID, method, maxwell);
                    break;

                case "f*vap":
                    value = FugacityCalc(pressure, temperature, 2,
                        propertyID, method, maxwell);
                    break;

                // Only the refractive-index IDs pass lightlamda on to their calculator.
                case "n":
                    value = RefractiveIndexCalc(pressure, temperature, region,
                        propertyID, method, maxwell, lightlamda);
                    break;

                case "nliq":
                    value = RefractiveIndexCalc(pressure, temperature, 1,
                        propertyID, method, maxwell, lightlamda);
                    break;

                case "nvap":
                    value = RefractiveIndexCalc(pressure, temperature, 2,
                        propertyID, method, maxwell, lightlamda);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Regions 1, 2 and 5 evaluate v directly from p and T. Region 3 is first solved backward
        /// with vRegion3BackwardCalc. Region 4, or any number without a case, returns 0.
        /// </summary>
        private double SpecificVolumeCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        value = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    // With method 1 the backward volume becomes a density, Region3DensityCalc
                    // evaluates from it, and that density is inverted back. For example, a
                    // backward v of 0.002 passes 500; if 510 comes back, the result is 1/510 ≈
                    // 0.0019608. Any method other than 0 or 1 leaves 0.
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Follows the same volume paths as SpecificVolumeCalc and inverts inside each case.
        /// Because the inversion is inside the case, a region without a case, or a region-3 method
        /// other than 0 or 1, returns 0 rather than a reciprocal of 0.
        /// </summary>
        private double DensityCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = 1 / value;
                    break;
                case 2:
                    value = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = 1 / value;
                    break;
                case 3:
                    if (method == 0)
                    {
                        value = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = 1 / value;
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        // The density from Region3DensityCalc is inverted twice, first to a volume
                        // and then back, so the density itself is returned. For example, 510
                        // becomes 0.0019608 and then 510 again.
                        value = 1 / value;
                    }
                    break;
                case 5:
                    value = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = 1 / value;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Regions 1, 2 and 5 take p and T. The region-3 function takes density and temperature, so
        /// that branch first finds v from p and T and passes 1/v. Other regions, and other methods
        /// in region 3, give 0.
        /// </summary>
        private double EnthalpyCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.EnthalpyRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.EnthalpyRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.EnthalpyRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        // The backward volume has to come first, because its inverse is the
                        // density Region3DensityCalc receives. region3v is then reused to hold
                        // that function's inverted result before EnthalpyRegion3Calc gets the
                        // density again.
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.EnthalpyRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.EnthalpyRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Mirrors EnthalpyCalc's structure, with the s functions. In region 3, sRegion3Calc
        /// receives density and T. A backward volume of 0.0025, for example, passes 400.
        /// </summary>
        private double EntropyCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.sRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.sRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.sRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        // The method-1 branch converts volume to density and back twice. The final
                        // 1/region3v hands sRegion3Calc the density that Region3DensityCalc
                        // returned.
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.sRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.sRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Calls the u functions of p and T for regions 1, 2 and 5. The region-3 branch needs
        /// density, so it solves for v first. Any other region returns 0.
        /// </summary>
        private double uCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.uRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.uRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.uRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.uRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.uRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Region 3's CpRegion3Calc is given density and T, while the other regions are given p and
        /// T. Both region-3 branches therefore start from vRegion3BackwardCalc.
        /// </summary>
        private double CpCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.CpRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.CpRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.CpRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.CpRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.CpRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Same region split as CpCalc. CvRegion3Calc receives the density from the backward
        /// volume, or from Region3DensityCalc with method 1.
        /// </summary>
        private double CvCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.CvRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.CvRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.CvRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.CvRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.CvRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Calls the w functions for regions 1, 2 and 5 with p and T. For region 3 it calls
        /// wRegion3Calc with density and T, so that branch solves for v first. Other regions give
        /// 0.
        /// </summary>
        private double wCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.wRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.wRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.wRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.wRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.wRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// The Gibbs functions of regions 1, 2 and 5 take p and T. GibbsFreeRegion3Calc takes
        /// density and T, which makes region 3 depend on the chosen method for its density.
        /// </summary>
        private double GibbsFreeCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.GibbsFreeRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.GibbsFreeRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.GibbsFreeRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.GibbsFreeRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.GibbsFreeRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns the Helmholtz values through HelmEnergyRegion…Calc. Regions 1, 2 and 5 are
        /// evaluated at p and T, and region 3 at its density and T.
        /// </summary>
        private double HelmFreeCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.HelmEnergyRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.HelmEnergyRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.HelmEnergyRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.HelmEnergyRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.HelmEnergyRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Finds only a specific volume by region and then calls one shared CompressibilityCalc
        /// with p, v and T, in that argument order. A region without a case, or a region-3 method
        /// other than 0 or 1, hands it a volume of 0.
        /// </summary>
        private double CompressibilityCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    break;
            }
            return NewIAPWS97.CompressibilityCalc(pressure, region3v, temperature);
        }

        /// <summary>
        /// Regions 1, 2 and 5 compute v and pass (v, p, T) to their own isentropic functions.
        /// Region 3 takes a different route for each method, so region-3 results can differ with
        /// the method chosen.
        /// </summary>
        private double IsenExpCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.IsentropicExpRegion1Calc(region3v, pressure, temperature);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.IsentropicExpRegion2Calc(region3v, pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        // Computes -v · (∂p/∂v)ₛ / p from a Helmholtz derivative. The helper
                        // receives p, T and method, and region3v serves only as the factor v. For
                        // example, v = 0.002, a derivative of -5e5 and p = 25 give -0.002 · -5e5 /
                        // 25 = 40.
                        value = -region3v * NewIAPWS97.DerivativeHelmCalc("p", "v", "s", pressure, temperature,
                            method) / pressure;
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        // With method 1 the dedicated region-3 function is used instead, fed the
                        // volume derived from Region3DensityCalc.
                        value = NewIAPWS97.IsentropicExpRegion3Calc(region3v, pressure, temperature);
                    }
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.IsentropicExpRegion5Calc(region3v, pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Regions 1, 2 and 5 evaluate alphap from p and T. Region 3 evaluates alphapRegion3Calc
        /// from density and T. Other regions, or region-3 methods other than 0 and 1, give 0.
        /// </summary>
        private double AlphapCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.alphapRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.alphapRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.alphapRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.alphapRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.alphapRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Region 1 alone is built here from a Gibbs derivative. Regions 2 and 5 call dedicated
        /// functions of p and T, and region 3 calls alphavRegion3Calc with density and T.
        /// </summary>
        private double AlphavCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    // Divides (∂v/∂T)ₚ by v. For example, a derivative of 1e-6 with v = 0.001
                    // gives 0.001. The region is passed so the Gibbs helper knows which equation
                    // to differentiate.
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "t", "p", pressure, temperature, method, region) /
                        region3v;
                    break;
                case 2:
                    value = NewIAPWS97.alphavRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.alphavRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.alphavRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.alphavRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// For regions 1, 2 and 5, the value is (∂p/∂v)ₜ from the Gibbs helper divided by -p. For
        /// example, -2e6 at p = 10 gives 2e5. A pressure of 0 would divide by zero and give an
        /// infinite or NaN double rather than an exception. Region 3 calls betapRegion3Calc with
        /// density and T.
        /// </summary>
        private double BetapCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "v", "t",
                        pressure, temperature, method, region) / -pressure;
                    break;
                case 2:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "v", "t",
                        pressure, temperature, method, region) / -pressure;
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        value = NewIAPWS97.betapRegion3Calc(1 / region3v, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.betapRegion3Calc(1 / region3v, temperature);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "v", "t",
                        pressure, temperature, method, region) / -pressure;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Region 1 and region 3 call dedicated functions. Regions 2 and 5 return (∂h/∂p)ₜ from the
        /// Gibbs helper. Other regions give 0.
        /// </summary>
        private double deltaTCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.IsoThrottCoeffRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.DerivativeGibbsCalc("h", "p", "t", pressure,
                        temperature, method, region);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        // Unlike most region-3 calls in this class, IsoThrottCoeffRegion3Calc is
                        // given (p, T, v) with the volume itself, not its inverse.
                        value = NewIAPWS97.IsoThrottCoeffRegion3Calc(pressure, temperature, region3v);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.IsoThrottCoeffRegion3Calc(pressure, temperature, region3v);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.DerivativeGibbsCalc("h", "p", "t", pressure,
                        temperature, method, region);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns -(∂v/∂p)ₜ / v. Regions 1, 2 and 5 use the Gibbs helper with the region's v. For
        /// example, a derivative of -5e-7 with v = 0.001 gives 5e-4.
        /// </summary>
        private double kTCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "p", "t", pressure,
                        temperature, method, region) / -region3v;
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "p", "t", pressure,
                        temperature, method, region) / -region3v;
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        // In region 3 the derivative comes from the Helmholtz helper, which gets
                        // p, T and method rather than the volume. The volume found here is used
                        // only as the divisor.
                        value = NewIAPWS97.DerivativeHelmCalc("v", "p", "t", pressure,
                            temperature, method) / -region3v;
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                        value = NewIAPWS97.DerivativeHelmCalc("v", "p", "t", pressure,
                            temperature, method) / -region3v;
                    }
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "p", "t", pressure,
                        temperature, method, region) / -region3v;
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns (∂v/∂T)ₚ. Regions 1, 2 and 5 use the Gibbs helper with the region, and region 3
        /// uses the Helmholtz helper, which takes no region. No volume is computed here because the
        /// helpers take p and T.
        /// </summary>
        private double dv_dT_PCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "t", "p",
                        pressure, temperature, method, region);
                    break;
                case 2:
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "t", "p",
                        pressure, temperature, method, region);
                    break;
                case 3:
                    if (method == 0)
                    {
                        // Both region-3 branches forward method, so the helper sees 0 or 1. Any
                        // other method leaves the result at 0.
                        value = NewIAPWS97.DerivativeHelmCalc("v", "t", "p",
                         pressure, temperature, method);
                    }
                    if (method == 1)
                    {
                        value = NewIAPWS97.DerivativeHelmCalc("v", "t", "p",
                         pressure, temperature, method);
                    }
                    break;
                case 5:
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "t", "p",
                        pressure, temperature, method, region);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns (∂v/∂p)ₜ. The region-3 call is made for any method value, and the helper
        /// receives that value unchanged.
        /// </summary>
        private double dv_dP_TCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "p", "t",
                        pressure, temperature, method, region);
                    break;
                case 2:
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "p", "t",
                        pressure, temperature, method, region);
                    break;
                case 3:
                    value = NewIAPWS97.DerivativeHelmCalc("v", "p", "t",
                     pressure, temperature, method);
                    break;
                case 5:
                    value = NewIAPWS97.DerivativeGibbsCalc("v", "p", "t",
                        pressure, temperature, method, region);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns (∂p/∂T) at constant v, through the same region split as the other derivatives:
        /// Gibbs helper for regions 1, 2 and 5, Helmholtz helper for region 3.
        /// </summary>
        private double dP_dT_vCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "t", "v",
                        pressure, temperature, method, region);
                    break;
                case 2:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "t", "v",
                        pressure, temperature, method, region);
                    break;
                case 3:
                    value = NewIAPWS97.DerivativeHelmCalc("p", "t", "v",
                     pressure, temperature, method);
                    break;
                case 5:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "t", "v",
                        pressure, temperature, method, region);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns (∂p/∂v)ₜ. BetapCalc computes the same Gibbs derivative for regions 1, 2 and 5
        /// before dividing by -p.
        /// </summary>
        private double dP_dv_TCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "v", "t",
                        pressure, temperature, method, region);
                    break;
                case 2:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "v", "t",
                        pressure, temperature, method, region);
                    break;
                case 3:
                    value = NewIAPWS97.DerivativeHelmCalc("p", "v", "t",
                     pressure, temperature, method);
                    break;
                case 5:
                    value = NewIAPWS97.DerivativeGibbsCalc("p", "v", "t",
                        pressure, temperature, method, region);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Regions 1, 2 and 5 call their own functions of p and T. In region 3, only the volume
        /// lookup depends on method. The call after the two if blocks runs for any method and
        /// receives (p, T, density).
        /// </summary>
        private double JouleThomCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.JouleThomCoeffRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.JouleThomCoeffRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    value = NewIAPWS97.JouleThomCoeffRegion3Calc(pressure, temperature, 1 / region3v);
                    break;
                case 5:
                    value = NewIAPWS97.JouleThomCoeffRegion5Calc(pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// A single DynamicViscosityCalc(density, T) serves every region; only the way the density
        /// is found differs. Regions 1, 2 and 5 invert their v(p, T), and region 3 follows the
        /// method choice.
        /// </summary>
        private double DynamicVisCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.DynamicViscosityCalc(1 / region3v, temperature);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.DynamicViscosityCalc(1 / region3v, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    // Runs for any method value. It receives the inverse of whatever volume the
                    // branches above left in region3v.
                    value = NewIAPWS97.DynamicViscosityCalc(1 / region3v, temperature);
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.DynamicViscosityCalc(1 / region3v, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Unlike viscosity, each region has its own kinematic function, and each takes (density,
        /// T). The region-3 call sits after the method branches and so runs for any method.
        /// </summary>
        private double KinVisCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.KinVisRegion1Calc((1 / region3v), temperature);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.KinVisRegion2Calc(1 / region3v, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    value = NewIAPWS97.KinVisRegion3Calc(1 / region3v, temperature);
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.KinVisRegion5Calc(1 / region3v, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// One ThermalConductivityCalc serves all regions, with arguments (density, p, T); pressure
        /// is passed as well as density.
        /// </summary>
        private double ThermCondCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.ThermalConductivityCalc(1 / region3v, pressure, temperature);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.ThermalConductivityCalc(1 / region3v, pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    value = NewIAPWS97.ThermalConductivityCalc(1 / region3v, pressure, temperature);
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.ThermalConductivityCalc(1 / region3v, pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Each region has its own ThermDiff…Calc taking (density, p, T). The density for regions
        /// 1, 2 and 5 is 1/v from their forward equations.
        /// </summary>
        private double ThermDiffCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.ThermDiffRegion1Calc(1 / region3v, pressure, temperature);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.ThermDiffRegion2Calc(1 / region3v, pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    value = NewIAPWS97.ThermDiffRegion3Calc(1 / region3v, pressure, temperature);
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.ThermDiffRegion5Calc(1 / region3v, pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// The result does not depend on pressure or method. A region without a case, such as 4,
        /// still returns 0 rather than the temperature-only value.
        /// </summary>
        private double SurfTensionCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            switch (region)
            {
                case 1:
                case 2:
                case 3:
                case 5:
                    // Surface tension depends on T alone, the same in every region.
                    value = NewIAPWS97.SurfaceTensionCalc(temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Region-specific Prandtl functions, each given (density, p, T). Region 3's density
        /// follows the method choice, and its call runs after both branches.
        /// </summary>
        private double PrandtlNoCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.PrandtlNoRegion1Calc(1 / region3v, pressure, temperature);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.PrandtlNoRegion2Calc(1 / region3v, pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    value = NewIAPWS97.PrandtlNoRegion3Calc(1 / region3v, pressure, temperature);
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.PrandtlNoRegion5Calc(1 / region3v, pressure, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// One DielectricConstantCalc serves every region. Its argument order is (p, density, T),
        /// with pressure first, unlike the density-first calls nearby.
        /// </summary>
        private double DielectricConstCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.DielectricConstantCalc(pressure, 1 / region3v, temperature);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.DielectricConstantCalc(pressure, 1 / region3v, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    value = NewIAPWS97.DielectricConstantCalc(pressure, 1 / region3v, temperature);
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.DielectricConstantCalc(pressure, 1 / region3v, temperature);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Regions 1 and 2 call their own functions of p and T. Regions 3 and 5 are computed here
        /// as p times an exponential. For region 3 the density is found first, because
        /// GibbsFreeRegion3Calc needs it.
        /// </summary>
        private double FugacityCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    value = NewIAPWS97.FugacityRegion1Calc(pressure, temperature);
                    break;
                case 2:
                    value = NewIAPWS97.FugacityRegion2Calc(pressure, temperature);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    // Region 3's g at its density, referred to region 2's ideal gas as in region 1.
                    value = pressure * Math.Exp(NewIAPWS97.GibbsFreeRegion3Calc(1 / region3v, temperature)
                        / (NewIAPWS97.R * temperature) - NewIAPWS97.GibbsIdealRegion2Calc(pressure, temperature));
                    // When the scaled region-3 Gibbs term equals the region-2 ideal term, the
                    // exponent is 0 and the result is p. For example, p = 20 gives 20. Dividing g
                    // by R·T makes it dimensionless before that term is subtracted.
                    break;
                case 5:
                    // Region 5's own ideal gas: p exp(gamma_r).
                    value = pressure * Math.Exp(NewIAPWS97.fnRegion5Gammar(pressure, temperature));
                    break;
            }
            return value;
        }

        /// <summary>
        /// One RefractiveIndexCalc serves every region, with arguments (density, T, lightlamda).
        /// The region decides only how the density is found.
        /// </summary>
        private double RefractiveIndexCalc(double pressure, double temperature, int region,
            string propertyID, int method, int maxwell, double lightlamda)
        {
            double value = 0;
            double region3v = 0;
            switch (region)
            {
                case 1:
                    region3v = NewIAPWS97.vRegion1Calc(pressure, temperature);
                    value = NewIAPWS97.RefractiveIndexCalc(1 / region3v, temperature, lightlamda);
                    break;
                case 2:
                    region3v = NewIAPWS97.vRegion2Calc(pressure, temperature);
                    value = NewIAPWS97.RefractiveIndexCalc(1 / region3v, temperature, lightlamda);
                    break;
                case 3:
                    if (method == 0)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                    }
                    if (method == 1)
                    {
                        region3v = NewIAPWS97.vRegion3BackwardCalc(pressure, temperature);
                        region3v = 1 / NewIAPWS97.Region3DensityCalc(pressure, temperature, 1 / region3v);
                    }
                    value = NewIAPWS97.RefractiveIndexCalc(1 / region3v, temperature, lightlamda);
                    break;
                case 5:
                    region3v = NewIAPWS97.vRegion5Calc(pressure, temperature);
                    value = NewIAPWS97.RefractiveIndexCalc(1 / region3v, temperature, lightlamda);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Turns the input pair chosen by index into P and T, then fills the result fields. Each
        /// boundary lookup returns an object array whose layout differs from lookup to lookup, so
        /// the indices read below are specific to each call. The casts unbox, so a boxed element of
        /// the wrong type throws InvalidCastException.
        /// </summary>
        public void CallPropertyCalc()
        {
            switch (index)
            {
                case 0:
                    P = Property1;
                    T = Property2;
                    // Pressure and temperature are given directly, so no lookup is needed.
                    // CallFunc finds the region itself.
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 1:
                    P = Property1;
                    h = Property2;
                    object[] TandRegion1 = new object[0];
                    // BoundaryRangeTph returns the array [T, region, Rho] and is also given
                    // Method.
                    TandRegion1 = NewIAPWS97.BoundaryRangeTph(P, h, Method);
                    T = (double)TandRegion1[0];
                    region = (int)TandRegion1[1];
                    Rho = (double)TandRegion1[2];
                    // CallFunc recomputes region from P and T with IAPWSIF97Calc and recomputes
                    // Rho and h. The lookup's region, Rho and the input h therefore do not survive
                    // the call.
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 2:
                    P = Property1;
                    s = Property2;
                    object[] TandRegion2 = new object[0];
                    // BoundaryRangeTPs returns the array [Rho, T, region], a different order from
                    // the P-h lookup above.
                    TandRegion2 = NewIAPWS97.BoundaryRangeTPs(P, s, Method);
                    T = (double)TandRegion2[1];
                    region = (int)TandRegion2[2];
                    Rho = (double)TandRegion2[0];
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 3:
                    P = Property1;
                    u = Property2;
                    object[] TandRegion3 = new object[0];
                    // BoundaryCheckTPu returns [region, T, Rho] and is not given Method.
                    TandRegion3 = NewIAPWS97.BoundaryCheckTPu(P, u);
                    T = (double)TandRegion3[1];
                    region = (int)TandRegion3[0];
                    Rho = (double)TandRegion3[2];
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 4:
                    P = Property1;
                    v = Property2;
                    object[] TandRegion4 = new object[0];
                    // The lookup takes density, so v is inverted. For example, v = 0.001 gives
                    // 1000, and v = 0 gives positive infinity. It returns [region, T], with no
                    // density element.
                    TandRegion4 = NewIAPWS97.BoundaryCheckPRho(P, 1 / v);
                    region = (int)TandRegion4[0];
                    T = (double)TandRegion4[1];
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 5:
                    T = Property1;
                    h = Property2;
                    object[] TandRegion5 = new object[0];
                    // Temperature-based lookups return [region, P]. Here P is derived and T is the
                    // input.
                    TandRegion5 = NewIAPWS97.BoundaryCheckPTh(T, h);
                    region = (int)TandRegion5[0];
                    P = (double)TandRegion5[1];
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 6:
                    T = Property1;
                    s = Property2;
                    object[] TandRegion6 = new object[0];
                    // BoundaryCheckPTs has the same [region, P] layout as the T-h lookup.
                    TandRegion6 = NewIAPWS97.BoundaryCheckPTs(T, s);
                    region = (int)TandRegion6[0];
                    P = (double)TandRegion6[1];
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 7:
                    T = Property1;
                    u = Property2;
                    object[] TandRegion7 = new object[0];
                    // BoundaryCheckPTu returns [region, P].
                    TandRegion7 = NewIAPWS97.BoundaryCheckPTu(T, u);
                    region = (int)TandRegion7[0];
                    P = (double)TandRegion7[1];
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 8:
                    T = Property1;
                    v = Property2;
                    object[] TandRegion8 = new object[0];
                    // As with index 4, the volume input is inverted to a density before the
                    // lookup, which returns [region, P].
                    TandRegion8 = NewIAPWS97.BoundaryCheckTRho(T, 1 / v);
                    region = (int)TandRegion8[0];
                    P = (double)TandRegion8[1];
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 9:
                    h = Property1;
                    s = Property2;
                    object[] TandRegion9 = new object[0];
                    // BoundaryCheckPhs is the only lookup here that returns both P and T, in the
                    // layout [P, T, region, Rho]. It is given Method.
                    TandRegion9 = NewIAPWS97.BoundaryCheckPhs(h, s, Method);
                    P = (double)TandRegion9[0];
                    T = (double)TandRegion9[1];
                    region = (int)TandRegion9[2];
                    Rho = (double)TandRegion9[3];
                    CallFunc(P, T, Method, Maxwell, lightlamda);
                    break;

                case 10:
                    P = Property1;
                    // T is set from the saturation line before the band checks, so it changes even
                    // when the pressure lies outside both bands.
                    T = NewIAPWS97.SaturationTemperature(P);

                    // The band between the saturation pressures at 273.15 K and 623.15 K is where
                    // both phases are computed from regions 1 and 2 by CallFuncSaturation.
                    if (P >= NewIAPWS97.SaturationPressure(273.15)
                        && P <= NewIAPWS97.SaturationPressure(623.15))
                    {
                        CallFuncSaturation(P, T, Method, Maxwell, lightlamda);
                    }
                    else if (P > NewIAPWS97.SaturationPressure(623.15)
                        && P <= NewIAPWS97.Pc)
                    {
                        // Element 0 of MaxwellConditionSatP's array is not read here; elements 1
                        // and 2 become the liquid and vapour densities.
                        if (Maxwell == 0)
                        {
                            object[] Rho1andRho2 = new object[0];
                            Rho1andRho2 = NewIAPWS97.MaxwellConditionSatP(P);
                            Rho1 = (double)Rho1andRho2[1];
                            Rho2 = (double)Rho1andRho2[2];
                        }
                        else if (Maxwell == 1)
                        {
                            // Maxwell 1 finds the two region-3 saturation densities through
                            // separate functions of P.
                            Rho1 = NewIAPWS97.Region3SaturationLiqCalcSatP(P);
                            Rho2 = NewIAPWS97.Region3SaturationVapCalcSatP(P);
                        }
                    }
                    // A pressure below the saturation pressure at 273.15 K, or above Pc, changes
                    // only P and T.
                    break;

                case 11:
                    T = Property1;
                    // P is set from the saturation pressure before the range check, so it changes
                    // even when T lies outside the range.
                    P = NewIAPWS97.SaturationPressure(T);

                    // Only 273.15 to 623.15 K is computed. Unlike index 10, no region-3 band is
                    // handled for a temperature input.
                    if (T >= 273.15 && T <= 623.15)
                    {
                        CallFuncSaturation(P, T, Method, Maxwell, lightlamda);
                    }
                    break;
            }
        }

        /// <summary>
        /// The parameters P, T, Method, Maxwell and lightlamda hide the fields of the same names.
        /// Inside, P and T refer to the parameters, so the fields keep what CallPropertyCalc
        /// stored. The region from IAPWSIF97Calc drives every property. For a region the
        /// calculators have no case for, each switch-based result is 0 and only p, t and region
        /// echo inputs. Z instead passes a volume of 0 to IAPWSIF97's CompressibilityCalc.
        /// </summary>
        public void CallFunc(double P, double T, int Method, int Maxwell, double lightlamda)
        {
            // The region is chosen from the unrounded P and T, before any rounding below.
            region = NewIAPWS97.IAPWSIF97Calc(P, T);

            // These two assignments go to the parameters, so every later property is evaluated at
            // the rounded P and T. For example, with Digits 2, T = 373.124 becomes 373.12 for all
            // that follows.
            P = Math.Round(PropertyCalc(P, T, region, "p", Method, Maxwell, lightlamda), Digits);
            T = Math.Round(PropertyCalc(P, T, region, "t", Method, Maxwell, lightlamda), Digits);
            v = Math.Round(PropertyCalc(P, T, region, "v", Method, Maxwell, lightlamda), Digits);
            // Rho is recomputed here, replacing any density a boundary lookup stored.
            Rho = Math.Round(PropertyCalc(P, T, region, "rho", Method, Maxwell, lightlamda), Digits);
            h = Math.Round(PropertyCalc(P, T, region, "h", Method, Maxwell, lightlamda), Digits);
            s = Math.Round(PropertyCalc(P, T, region, "s", Method, Maxwell, lightlamda), Digits);
            u = Math.Round(PropertyCalc(P, T, region, "u", Method, Maxwell, lightlamda), Digits);
            Cp = Math.Round(PropertyCalc(P, T, region, "cp", Method, Maxwell, lightlamda), Digits);
            Cv = Math.Round(PropertyCalc(P, T, region, "cv", Method, Maxwell, lightlamda), Digits);
            w = Math.Round(PropertyCalc(P, T, region, "w", Method, Maxwell, lightlamda), Digits);
            g = Math.Round(PropertyCalc(P, T, region, "g", Method, Maxwell, lightlamda), Digits);
            f = Math.Round(PropertyCalc(P, T, region, "f", Method, Maxwell, lightlamda), Digits);
            Z = Math.Round(PropertyCalc(P, T, region, "z", Method, Maxwell, lightlamda), Digits);
            kapa = Math.Round(PropertyCalc(P, T, region, "kapa", Method, Maxwell, lightlamda), Digits);
            alphap = Math.Round(PropertyCalc(P, T, region, "alphap", Method, Maxwell, lightlamda), Digits);
            alphav = Math.Round(PropertyCalc(P, T, region, "alphav", Method, Maxwell, lightlamda), Digits);
            betap = Math.Round(PropertyCalc(P, T, region, "betap", Method, Maxwell, lightlamda), Digits);
            deltaT = Math.Round(PropertyCalc(P, T, region, "deltat", Method, Maxwell, lightlamda), Digits);
            kT = Math.Round(PropertyCalc(P, T, region, "kt", Method, Maxwell, lightlamda), Digits);
            dP_dT_v = Math.Round(PropertyCalc(P, T, region, "dpdtv", Method, Maxwell, lightlamda), Digits);
            dP_dv_T = Math.Round(PropertyCalc(P, T, region, "dpdvt", Method, Maxwell, lightlamda), Digits);
            dv_dP_T = Math.Round(PropertyCalc(P, T, region, "dvdpt", Method, Maxwell, lightlamda), Digits);
            dv_dT_P = Math.Round(PropertyCalc(P, T, region, "dvdtp", Method, Maxwell, lightlamda), Digits);
            JTC = Math.Round(PropertyCalc(P, T, region, "jtc", Method, Maxwell, lightlamda), Digits);
            DynamicVis = Math.Round(PropertyCalc(P, T, region, "eta", Method, Maxwell, lightlamda), Digits);
            KinVis = Math.Round(PropertyCalc(P, T, region, "mu", Method, Maxwell, lightlamda), Digits);
            // The lamda ID fills ThermCond, and eta and mu fill DynamicVis and KinVis. The field
            // names here, not the IDs, tell which result each one holds.
            ThermCond = Math.Round(PropertyCalc(P, T, region, "lamda", Method, Maxwell, lightlamda), Digits);
            ThermDiff = Math.Round(PropertyCalc(P, T, region, "a", Method, Maxwell, lightlamda), Digits);
            Sigma = Math.Round(PropertyCalc(P, T, region, "sigma", Method, Maxwell, lightlamda), Digits);
            Pr = Math.Round(PropertyCalc(P, T, region, "pr", Method, Maxwell, lightlamda), Digits);
            Epsilon = Math.Round(PropertyCalc(P, T, region, "epsilon", Method, Maxwell, lightlamda), Digits);
            n = Math.Round(PropertyCalc(P, T, region, "n", Method, Maxwell, lightlamda), Digits);
            // This uses the ID f*, not f, which filled the Helmholtz field above.
            fugacity = Math.Round(PropertyCalc(P, T, region, "f*", Method, Maxwell, lightlamda), Digits);
        }

        /// <summary>
        /// Expects P and T on the saturation line, as CallPropertyCalc supplies them for index 10
        /// and 11. The same properties as CallFunc are computed twice, once with region forced to 1
        /// and once with region forced to 2. P and T are not rounded or reassigned here, and the
        /// unsuffixed result fields are not written.
        /// </summary>
        public void CallFuncSaturation(double P, double T, int Method, int Maxwell, double lightlamda)
        {
            // Setting the field rather than using the liq IDs makes each plain ID evaluate region
            // 1's equation.
            region = 1;
            v1 = Math.Round(PropertyCalc(P, T, region, "v", Method, Maxwell, lightlamda), Digits);
            Rho1 = Math.Round(PropertyCalc(P, T, region, "rho", Method, Maxwell, lightlamda), Digits);
            h1 = Math.Round(PropertyCalc(P, T, region, "h", Method, Maxwell, lightlamda), Digits);
            s1 = Math.Round(PropertyCalc(P, T, region, "s", Method, Maxwell, lightlamda), Digits);
            u1 = Math.Round(PropertyCalc(P, T, region, "u", Method, Maxwell, lightlamda), Digits);
            Cp1 = Math.Round(PropertyCalc(P, T, region, "cp", Method, Maxwell, lightlamda), Digits);
            Cv1 = Math.Round(PropertyCalc(P, T, region, "cv", Method, Maxwell, lightlamda), Digits);
            w1 = Math.Round(PropertyCalc(P, T, region, "w", Method, Maxwell, lightlamda), Digits);
            g1 = Math.Round(PropertyCalc(P, T, region, "g", Method, Maxwell, lightlamda), Digits);
            f1 = Math.Round(PropertyCalc(P, T, region, "f", Method, Maxwell, lightlamda), Digits);
            Z1 = Math.Round(PropertyCalc(P, T, region, "z", Method, Maxwell, lightlamda), Digits);
            kapa1 = Math.Round(PropertyCalc(P, T, region, "kapa", Method, Maxwell, lightlamda), Digits);
            alphap1 = Math.Round(PropertyCalc(P, T, region, "alphap", Method, Maxwell, lightlamda), Digits);
            alphav1 = Math.Round(PropertyCalc(P, T, region, "alphav", Method, Maxwell, lightlamda), Digits);
            betap1 = Math.Round(PropertyCalc(P, T, region, "betap", Method, Maxwell, lightlamda), Digits);
            deltaT1 = Math.Round(PropertyCalc(P, T, region, "deltat", Method, Maxwell, lightlamda), Digits);
            kT1 = Math.Round(PropertyCalc(P, T, region, "kt", Method, Maxwell, lightlamda), Digits);
            dP_dT_v1 = Math.Round(PropertyCalc(P, T, region, "dpdtv", Method, Maxwell, lightlamda), Digits);
            dP_dv_T1 = Math.Round(PropertyCalc(P, T, region, "dpdvt", Method, Maxwell, lightlamda), Digits);
            dv_dP_T1 = Math.Round(PropertyCalc(P, T, region, "dvdpt", Method, Maxwell, lightlamda), Digits);
            dv_dT_P1 = Math.Round(PropertyCalc(P, T, region, "dvdtp", Method, Maxwell, lightlamda), Digits);
            JTC1 = Math.Round(PropertyCalc(P, T, region, "jtc", Method, Maxwell, lightlamda), Digits);
            DynamicVis1 = Math.Round(PropertyCalc(P, T, region, "eta", Method, Maxwell, lightlamda), Digits);
            KinVis1 = Math.Round(PropertyCalc(P, T, region, "mu", Method, Maxwell, lightlamda), Digits);
            ThermCond1 = Math.Round(PropertyCalc(P, T, region, "lamda", Method, Maxwell, lightlamda), Digits);
            ThermDiff1 = Math.Round(PropertyCalc(P, T, region, "a", Method, Maxwell, lightlamda), Digits);
            Sigma1 = Math.Round(PropertyCalc(P, T, region, "sigma", Method, Maxwell, lightlamda), Digits);
            Pr1 = Math.Round(PropertyCalc(P, T, region, "pr", Method, Maxwell, lightlamda), Digits);
            Epsilon1 = Math.Round(PropertyCalc(P, T, region, "epsilon", Method, Maxwell, lightlamda), Digits);
            n1 = Math.Round(PropertyCalc(P, T, region, "n", Method, Maxwell, lightlamda), Digits);
            fugacity1 = Math.Round(PropertyCalc(P, T, region, "f*", Method, Maxwell, lightlamda), Digits);

            // Switching the field to 2 routes the same IDs to region 2; region stays 2 after the
            // method returns.
            region = 2;
            v2 = Math.Round(PropertyCalc(P, T, region, "v", Method, Maxwell, lightlamda), Digits);
            Rho2 = Math.Round(PropertyCalc(P, T, region, "rho", Method, Maxwell, lightlamda), Digits);
            h2 = Math.Round(PropertyCalc(P, T, region, "h", Method, Maxwell, lightlamda), Digits);
            s2 = Math.Round(PropertyCalc(P, T, region, "s", Method, Maxwell, lightlamda), Digits);
            u2 = Math.Round(PropertyCalc(P, T, region, "u", Method, Maxwell, lightlamda), Digits);
            Cp2 = Math.Round(PropertyCalc(P, T, region, "cp", Method, Maxwell, lightlamda), Digits);
            Cv2 = Math.Round(PropertyCalc(P, T, region, "cv", Method, Maxwell, lightlamda), Digits);
            w2 = Math.Round(PropertyCalc(P, T, region, "w", Method, Maxwell, lightlamda), Digits);
            g2 = Math.Round(PropertyCalc(P, T, region, "g", Method, Maxwell, lightlamda), Digits);
            f2 = Math.Round(PropertyCalc(P, T, region, "f", Method, Maxwell, lightlamda), Digits);
            Z2 = Math.Round(PropertyCalc(P, T, region, "z", Method, Maxwell, lightlamda), Digits);
            kapa2 = Math.Round(PropertyCalc(P, T, region, "kapa", Method, Maxwell, lightlamda), Digits);
            alphap2 = Math.Round(PropertyCalc(P, T, region, "alphap", Method, Maxwell, lightlamda), Digits);
            alphav2 = Math.Round(PropertyCalc(P, T, region, "alphav", Method, Maxwell, lightlamda), Digits);
            betap2 = Math.Round(PropertyCalc(P, T, region, "betap", Method, Maxwell, lightlamda), Digits);
            deltaT2 = Math.Round(PropertyCalc(P, T, region, "deltat", Method, Maxwell, lightlamda), Digits);
            kT2 = Math.Round(PropertyCalc(P, T, region, "kt", Method, Maxwell, lightlamda), Digits);
            dP_dT_v2 = Math.Round(PropertyCalc(P, T, region, "dpdtv", Method, Maxwell, lightlamda), Digits);
            dP_dv_T2 = Math.Round(PropertyCalc(P, T, region, "dpdvt", Method, Maxwell, lightlamda), Digits);
            dv_dP_T2 = Math.Round(PropertyCalc(P, T, region, "dvdpt", Method, Maxwell, lightlamda), Digits);
            dv_dT_P2 = Math.Round(PropertyCalc(P, T, region, "dvdtp", Method, Maxwell, lightlamda), Digits);
            JTC2 = Math.Round(PropertyCalc(P, T, region, "jtc", Method, Maxwell, lightlamda), Digits);
            DynamicVis2 = Math.Round(PropertyCalc(P, T, region, "eta", Method, Maxwell, lightlamda), Digits);
            KinVis2 = Math.Round(PropertyCalc(P, T, region, "mu", Method, Maxwell, lightlamda), Digits);
            ThermCond2 = Math.Round(PropertyCalc(P, T, region, "lamda", Method, Maxwell, lightlamda), Digits);
            ThermDiff2 = Math.Round(PropertyCalc(P, T, region, "a", Method, Maxwell, lightlamda), Digits);
            Sigma2 = Math.Round(PropertyCalc(P, T, region, "sigma", Method, Maxwell, lightlamda), Digits);
            Pr2 = Math.Round(PropertyCalc(P, T, region, "pr", Method, Maxwell, lightlamda), Digits);
            Epsilon2 = Math.Round(PropertyCalc(P, T, region, "epsilon", Method, Maxwell, lightlamda), Digits);
            n2 = Math.Round(PropertyCalc(P, T, region, "n", Method, Maxwell, lightlamda), Digits);
            fugacity2 = Math.Round(PropertyCalc(P, T, region, "f*", Method, Maxwell, lightlamda), Digits);
        }

        /// <summary>
        /// Builds a formula string from static fields only, with no instance state. The text is
        /// selected by Index. number records how many placeholders it has, so the right argument
        /// list is used.
        /// </summary>
        public static string GetFormula()
        {
            string res = string.Empty;
            // Six placeholders is the default and holds for every Index except 10 and 11. An Index
            // outside 0 to 13 leaves res empty, and formatting an empty string returns an empty
            // string.
            int number = 6;
            switch (PropertyCalculator.Index)
            {
                case 0:
                    res = "=STEAMPT({0},{1},{2},{3},{4},{5})";
                    break;
                case 1:
                    res = "=STEAMPH({0},{1},{2},{3},{4},{5})";
                    break;
                case 2:
                    res = "=STEAMPS({0},{1},{2},{3},{4},{5})";
                    break;
                case 3:
                    res = "=STEAMPU({0},{1},{2},{3},{4},{5})";
                    break;
                case 4:
                    res = "=STEAMPV({0},{1},{2},{3},{4},{5})";
                    break;
                case 5:
                    res = "=STEAMTH({0},{1},{2},{3},{4},{5})";
                    break;
                case 6:
                    res = "=STEAMTS({0},{1},{2},{3},{4},{5})";
                    break;
                case 7:
                    res = "=STEAMTU({0},{1},{2},{3},{4},{5})";
                    break;
                case 8:
                    res = "=STEAMTV({0},{1},{2},{3},{4},{5})";
                    break;
                case 9:
                    res = "=STEAMHS({0},{1},{2},{3},{4},{5})";
                    break;
                case 10:
                    // The saturation-pressure formula has one input fewer, so property2 is left
                    // out and the other arguments shift down by one place.
                    number = 5;
                    res = "=STEAMP({0},{1},{2},{3},{4})";
                    break;
                case 11:
                    number = 5;
                    res = "=STEAMT({0},{1},{2},{3},{4})";
                    break;
                case 12:
                    res = "=STEAMPX({0},{1},{2},{3},{4},{5})";
                    break;
                case 13:
                    res = "=STEAMTX({0},{1},{2},{3},{4},{5})";
                    break;
            }

            if (number == 6)
            {
                // The property ID is wrapped in double quotes so it appears as a text argument. A
                // null static string formats as empty text. For example, Index 0 with "10", "500",
                // "0", "0" and "h" gives =STEAMPT(10,500,0,0,"h",0.5893).
                res = string.Format(res, PropertyCalculator.property1, PropertyCalculator.property2
                    , PropertyCalculator.method, PropertyCalculator.maxwell, "\"" + PropertyCalculator.propertyID + "\""
                    , Lightlamda);
            }
            else
            {
                // property2 is skipped here. For example, Index 10 with "1", "1", "0" and "hliq"
                // gives =STEAMP(1,1,0,"hliq",0.5893).
                res = string.Format(res, PropertyCalculator.property1
                    , PropertyCalculator.method, PropertyCalculator.maxwell, "\"" + PropertyCalculator.propertyID + "\""
                    , Lightlamda);
            }

            return res;
        }

        /// <summary>
        /// This default text is used as the last argument of every formula GetFormula builds. It is
        /// separate from the instance field lightlamda, which is a double.
        /// </summary>
        public static string Lightlamda = "0.5893";
    }
}
