using System;
using System.Globalization;
using SteamLib;

namespace SteamLibExample
{
    /// <summary>
    /// Runs the library as a caller does: one input pair by index, CallPropertyCalc, then the
    /// results. Usage: index value1 [value2] [method] [maxwell] [digits]
    /// (index 0 to 9 take two values, 10 and 11 one).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Fewer than two arguments prints the usage and exits with 1, before anything is
            // parsed.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: SteamLibExample index value1 [value2] [method] [maxwell] [digits]");
                Console.WriteLine("  index 0 (P,T) 1 (P,h) 2 (P,s) 3 (P,u) 4 (P,v) 5 (T,h) 6 (T,s) 7 (T,u) 8 (T,v) 9 (h,s),");
                Console.WriteLine("  10 saturation at P, 11 saturation at T; P in MPa, T in K, h and u in kJ/kg, s in kJ/(kg K), v in m3/kg");
                return 1;
            }
            int index = int.Parse(args[0]);
            int next = 1;
            double property1 = Number(args, next++, 0);
            // Indexes 10 and 11 read no second value, so the later optional arguments move up one
            // place: for "11 373.15 2" the 2 is the method.
            double property2 = index <= 9 ? Number(args, next++, 0) : 0;
            // The cast truncates toward zero, so "1.9" gives method 1.
            int method = (int)Number(args, next++, 0);
            int maxwell = (int)Number(args, next++, 0);
            int digits = (int)Number(args, next, 6);

            PropertyCalculator calculator = new PropertyCalculator(property1, property2, index, method, maxwell, 0.5893, digits);
            calculator.CallPropertyCalc();

            if (index <= 9)
            {
                Console.WriteLine("region {0}", calculator.region);
                Console.WriteLine("P {0} MPa, T {1} K, v {2} m3/kg, rho {3} kg/m3", calculator.P, calculator.T, calculator.v, calculator.Rho);
                Console.WriteLine("h {0} kJ/kg, s {1} kJ/(kg K), u {2} kJ/kg", calculator.h, calculator.s, calculator.u);
                Console.WriteLine("cp {0}, cv {1} kJ/(kg K), w {2} m/s", calculator.Cp, calculator.Cv, calculator.w);
                Console.WriteLine("eta {0} uPa s, lamda {1} W/(m K), epsilon {2}, n {3}", calculator.DynamicVis, calculator.ThermCond, calculator.Epsilon, calculator.n);
            }
            else
            {
                Console.WriteLine("P {0} MPa, T {1} K", calculator.P, calculator.T);
                Console.WriteLine("liquid: rho {0} kg/m3, h {1} kJ/kg, s {2} kJ/(kg K)", calculator.Rho1, calculator.h1, calculator.s1);
                Console.WriteLine("vapour: rho {0} kg/m3, h {1} kJ/kg, s {2} kJ/(kg K)", calculator.Rho2, calculator.h2, calculator.s2);
                Console.WriteLine("surface tension {0} mN/m", calculator.Sigma1);
            }
            return 0;
        }

        /// <summary>
        /// A missing trailing argument takes the given default (0, or 6 for digits). A present one
        /// parses with the invariant culture, so "0.5" reads the same in every locale, and a
        /// non-number throws FormatException.
        /// </summary>
        private static double Number(string[] args, int position, double missing)
        {
            return position < args.Length ? double.Parse(args[position], CultureInfo.InvariantCulture) : missing;
        }
    }
}
