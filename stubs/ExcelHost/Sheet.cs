// Stand-in for Excel's worksheet: the cells the host window shows, what the user or the
// interop types (Range.Value, Range.Formula, Range.Select) put in them, and their values. A
// formula is a number, a "text", a cell address such as B1, or a call to a function of a loaded
// automation add-in, such as =STEAMPT(A1,B1,0,1,"h",0.5893); the call goes to the add-in's public
// method of that name, as Excel's does through COM. Values are worked out again whenever a cell
// changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    public class Sheet : ICells
    {
        /// <summary>
        /// The grid is 26 columns by 100 rows, so an address past Z100 is refused and Check throws
        /// for it, while a current Excel sheet has 16,384 columns and 1,048,576 rows.
        /// </summary>
        public const int ColumnCount = 26;
        public const int RowCount = 100;

        static readonly Regex AddressPattern = new Regex(@"^\$?([A-Za-z]{1,3})\$?([0-9]+)$");

        /// <summary>
        /// What was typed or set, by address such as "B2": a formula starting with "=", or a
        /// constant.
        /// </summary>
        readonly Dictionary<string, string> inputs = new Dictionary<string, string>();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly HashSet<string> evaluating = new HashSet<string>();
        readonly List<object> addIns = new List<object>();

        /// <summary>
        /// Raised when any value may have changed, so the window shows the cells again.
        /// </summary>
        public event EventHandler Changed;

        /// <summary>
        /// Raised by Range.Select with the cell's column and row, counted from 0.
        /// </summary>
        public event Action<int, int> SelectRequested;

        /// <summary>
        /// The automation add-ins whose functions formulas can call.
        /// </summary>
        public void AddAutomationAddIn(object addIn)
        {
            addIns.Add(addIn);
            Recalculate();
        }

        public static string Address(int column, int row)
        {
            return ((char)('A' + column)).ToString() + (row + 1).ToString(CultureInfo.InvariantCulture);
        }

        public static bool TryParseAddress(string text, out int column, out int row)
        {
            column = -1;
            row = -1;
            Match m = AddressPattern.Match(text == null ? string.Empty : text.Trim());
            if (!m.Success)
                return false;
            int c = 0;
            foreach (char ch in m.Groups[1].Value.ToUpperInvariant())
                c = c * 26 + (ch - 'A' + 1);
            int r;
            if (!int.TryParse(m.Groups[2].Value, NumberStyles.None, CultureInfo.InvariantCulture, out r))
                return false;
            if (c < 1 || c > ColumnCount || r < 1 || r > RowCount)
                return false;
            column = c - 1;
            row = r - 1;
            return true;
        }

        public string GetInput(int column, int row)
        {
            string input;
            return inputs.TryGetValue(Address(column, row), out input) ? input : string.Empty;
        }

        public void SetInput(int column, int row, string input)
        {
            string address = Address(column, row);
            if (string.IsNullOrEmpty(input))
                inputs.Remove(address);
            else
                inputs[address] = input;
            Recalculate();
        }

        /// <summary>
        /// A double, a string, an error text such as "#VALUE!", or null for an empty cell.
        /// </summary>
        public object GetValue(int column, int row)
        {
            return Evaluate(Address(column, row));
        }

        /// <summary>
        /// The value as the cell shows it.
        /// </summary>
        public string GetText(int column, int row)
        {
            object value = GetValue(column, row);
            if (value is double)
                return ((double)value).ToString("G10", CultureInfo.CurrentCulture);
            return value == null ? string.Empty : value.ToString();
        }

        void Recalculate()
        {
            values.Clear();
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        object Evaluate(string address)
        {
            object value;
            if (values.TryGetValue(address, out value))
                return value;
            string input;
            if (!inputs.TryGetValue(address, out input))
                return null;
            // A formula that refers back to itself gives 0, as Excel does after its warning.
            if (!evaluating.Add(address))
                return 0.0;
            try
            {
                if (input.StartsWith("="))
                    value = new Formula(this, input.Substring(1)).Evaluate();
                else
                    value = ParseConstant(input);
            }
            finally
            {
                evaluating.Remove(address);
            }
            values[address] = value;
            return value;
        }

        static object ParseConstant(string input)
        {
            double number;
            if (double.TryParse(input, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                || double.TryParse(input, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
                return number;
            return input;
        }

        static bool IsError(object value)
        {
            string s = value as string;
            // Errors are kept as these four texts, and GetValue hands them out as strings; through
            // Excel's interop, Range.Value gives an error cell as an Int32 error code instead.
            return s != null && (s == "#NAME?" || s == "#VALUE!" || s == "#REF!" || s == "#NUM!");
        }

        /// <summary>
        /// Calls the add-in method of that name, with the arguments converted to its parameter
        /// types as Excel does for an automation add-in. Left-out and empty arguments take their defaults.
        /// </summary>
        object Call(string name, List<object> args)
        {
            foreach (object arg in args)
                if (IsError(arg))
                    return arg;
            foreach (object addIn in addIns)
            {
                MethodInfo method = addIn.GetType().GetMethod(name,
                    BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly | BindingFlags.IgnoreCase);
                if (method == null)
                    continue;
                ParameterInfo[] parameters = method.GetParameters();
                if (args.Count > parameters.Length)
                    return "#VALUE!";
                object[] callArgs = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    Type type = parameters[i].ParameterType;
                    if (i < args.Count && args[i] != Missing.Value)
                    {
                        object converted;
                        if (!TryConvert(args[i], type, out converted))
                            return "#VALUE!";
                        callArgs[i] = converted;
                    }
                    else if (parameters[i].HasDefaultValue)
                        callArgs[i] = parameters[i].DefaultValue;
                    else if (parameters[i].IsOptional)
                        callArgs[i] = type.IsValueType ? Activator.CreateInstance(type) : null;
                    else
                        return "#VALUE!";
                }
                object result;
                try
                {
                    result = method.Invoke(addIn, callArgs);
                }
                catch (TargetInvocationException)
                {
                    return "#VALUE!";
                }
                if (result == null)
                    return 0.0;
                if (result is string)
                    return result;
                if (result is double || result is float || result is int || result is short || result is long || result is decimal)
                {
                    double number = Convert.ToDouble(result, CultureInfo.InvariantCulture);
                    return double.IsNaN(number) || double.IsInfinity(number) ? (object)"#NUM!" : number;
                }
                // A bool result lands here and becomes the text True or False, where Excel shows
                // the boolean TRUE or FALSE for an automation add-in's bool.
                return result.ToString();
            }
            // Only the add-ins' public methods are looked up, so Excel's own worksheet functions
            // such as SUM give #NAME? here.
            return "#NAME?";
        }

        static bool TryConvert(object value, Type type, out object converted)
        {
            converted = null;
            double number = 0;
            bool isNumber = value == null || value is double;
            if (value is double)
                number = (double)value;
            else if (value is string)
                isNumber = double.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            if (type == typeof(string))
            {
                converted = value == null ? string.Empty
                    : value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture) : value;
                return true;
            }
            if (type == typeof(object))
            {
                converted = value;
                return true;
            }
            if (!isNumber)
                return false;
            if (type == typeof(double))
                converted = number;
            else if (type == typeof(float))
                converted = (float)number;
            else if (type == typeof(int))
                converted = Convert.ToInt32(number);
            else if (type == typeof(short))
                converted = Convert.ToInt16(number);
            else if (type == typeof(bool))
                converted = number != 0;
            else
                return false;
            return true;
        }

        /// <summary>
        /// Reads one formula (after its "=") and works out its value.
        /// </summary>
        class Formula
        {
            static readonly Regex NumberPattern = new Regex(@"\G[0-9]*\.?[0-9]+([eE][-+]?[0-9]+)?");
            static readonly Regex NamePattern = new Regex(@"\G\$?[A-Za-z][A-Za-z0-9_.]*\$?[0-9]*");

            readonly Sheet sheet;
            readonly string text;
            int pos;

            public Formula(Sheet sheet, string text)
            {
                this.sheet = sheet;
                this.text = text;
            }

            public object Evaluate()
            {
                try
                {
                    object value = Expression();
                    SkipSpaces();
                    return pos == text.Length ? value : "#NAME?";
                }
                catch (FormatException)
                {
                    // A formula that can't be read is stored and shows #NAME? here; Excel refuses
                    // such a formula when it is typed, and setting it through Range.Formula
                    // throws.
                    return "#NAME?";
                }
            }

            void SkipSpaces()
            {
                while (pos < text.Length && char.IsWhiteSpace(text[pos]))
                    pos++;
            }

            /// <summary>
            /// Only a number, a quoted text, a cell address, a leading + or - and a function call
            /// are read. There are no binary operators and no ranges, so =A1*2 leaves *2 unread and
            /// =SUM(A1:A3) stops at the colon. Both give #NAME?, where Excel computes them.
            /// </summary>
            object Expression()
            {
                SkipSpaces();
                if (pos >= text.Length)
                    throw new FormatException();
                char c = text[pos];
                if (c == '"')
                    return Text();
                if (c == '-' || c == '+')
                {
                    pos++;
                    object operand = Expression();
                    if (IsError(operand))
                        return operand;
                    object number;
                    if (!TryConvert(operand, typeof(double), out number))
                        return "#VALUE!";
                    return c == '-' ? -(double)number : (double)number;
                }
                Match m = NumberPattern.Match(text, pos);
                if (m.Success && m.Length > 0)
                {
                    pos += m.Length;
                    return double.Parse(m.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                m = NamePattern.Match(text, pos);
                if (!m.Success || m.Length == 0)
                    throw new FormatException();
                pos += m.Length;
                SkipSpaces();
                if (pos < text.Length && text[pos] == '(')
                {
                    pos++;
                    List<object> args = new List<object>();
                    SkipSpaces();
                    if (pos < text.Length && text[pos] == ')')
                        pos++;
                    else
                    {
                        while (true)
                        {
                            SkipSpaces();
                            args.Add(pos < text.Length && (text[pos] == ',' || text[pos] == ')') ? Missing.Value : Expression());
                            SkipSpaces();
                            if (pos < text.Length && text[pos] == ',')
                                pos++;
                            else if (pos < text.Length && text[pos] == ')')
                            {
                                pos++;
                                break;
                            }
                            else
                                throw new FormatException();
                        }
                    }
                    return sheet.Call(m.Value, args);
                }
                int column, row;
                if (!TryParseAddress(m.Value, out column, out row))
                    return "#NAME?";
                return sheet.Evaluate(Address(column, row));
            }

            string Text()
            {
                pos++;
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                while (pos < text.Length)
                {
                    char c = text[pos++];
                    if (c != '"')
                        s.Append(c);
                    else if (pos < text.Length && text[pos] == '"')
                        s.Append(text[pos++]);
                    else
                        return s.ToString();
                }
                throw new FormatException();
            }
        }

        #region ICells, for the interop types
        object ICells.GetValue(string address)
        {
            int column, row;
            Check(address, out column, out row);
            return GetValue(column, row);
        }

        string ICells.GetFormula(string address)
        {
            int column, row;
            Check(address, out column, out row);
            return GetInput(column, row);
        }

        void ICells.SetFormula(string address, string formula)
        {
            int column, row;
            Check(address, out column, out row);
            SetInput(column, row, formula);
        }

        void ICells.Select(string address)
        {
            int column, row;
            Check(address, out column, out row);
            if (SelectRequested != null)
                SelectRequested(column, row);
        }

        /// <summary>
        /// Excel throws for an address it can't read; so does this.
        /// </summary>
        static void Check(string address, out int column, out int row)
        {
            if (!TryParseAddress(address, out column, out row))
                throw new ArgumentException("Not a cell address of this sheet: " + address, "address");
        }
        #endregion
    }
}
