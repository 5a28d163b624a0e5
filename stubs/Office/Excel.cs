// Stand-in for Microsoft.Office.Interop.Excel (Excel can't be had here). It holds only the
// members SteamXL2007 uses: Application.ActiveSheet, Worksheet.Range["B2"], Range.Value,
// Range.Formula and Range.Select. Every Range reads and writes a cell of the sheet that the host
// in stubs/ExcelHost shows, through ICells.
using System;
using System.Globalization;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The host's sheet. Addresses are A1-style, such as "B2" or "$B$2"; a bad one throws.
    /// </summary>
    internal interface ICells
    {
        object GetValue(string address);

        string GetFormula(string address);

        void SetFormula(string address, string formula);

        void Select(string address);
    }

    public class Application
    {
        internal Application(Worksheet activeSheet)
        {
            ActiveSheet = activeSheet;
        }

        public Worksheet ActiveSheet { get; private set; }
    }

    public class Worksheet
    {
        internal Worksheet(ICells cells)
        {
            Range = new RangeIndexer(cells);
        }

        /// <summary>
        /// Excel's indexed property Range["B2"].
        /// </summary>
        public RangeIndexer Range { get; private set; }
    }

    public class RangeIndexer
    {
        readonly ICells cells;

        internal RangeIndexer(ICells cells)
        {
            this.cells = cells;
        }

        public Range this[string address]
        {
            get { return new Range(cells, address); }
        }
    }

    public class Range
    {
        readonly ICells cells;
        readonly string address;

        internal Range(ICells cells, string address)
        {
            this.cells = cells;
            this.address = address;
        }

        /// <summary>
        /// The cell's value as Excel gives it: a double for a number, a string for text, null for
        /// an empty cell. For a formula, its result.
        /// </summary>
        public dynamic Value
        {
            get { return cells.GetValue(address); }
        }

        /// <summary>
        /// Setting a text that starts with "=" stores a formula; any other text is entered as if
        /// typed into the cell.
        /// </summary>
        public object Formula
        {
            get { return cells.GetFormula(address); }
            set { cells.SetFormula(address, Convert.ToString(value, CultureInfo.InvariantCulture)); }
        }

        public object Select()
        {
            cells.Select(address);
            return true;
        }
    }

    /// <summary>
    /// Only Count, for Microsoft.Office.Tools.Excel.Workbook.
    /// </summary>
    public class Sheets
    {
        internal Sheets(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }
    }
}
