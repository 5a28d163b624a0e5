// Stand-in for Excel's window (Excel can't be had here): the ribbon of the loaded add-in, a sheet
// of cells that the user edits and the interop types read and write, and the add-in's task
// panes docked at the right. Start registers TallaTor as the registration tool would, loads the
// automation add-ins whose class has the Programmable key, then loads SteamXL2007 and starts it
// as the VSTO runtime does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools;
using Microsoft.Office.Tools.Ribbon;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    public class ExcelWindow : Form, IServiceProvider
    {
        /// <summary>
        /// Registered with the registration tool's steps at start; they sit next to ExcelHost.exe.
        /// </summary>
        static readonly string[] AutomationAddInFiles = { "TallaTor.dll" };
        static readonly string[] VstoAddInFiles = { "SteamXL2007.dll" };

        readonly Sheet sheet = new Sheet();
        readonly Excel.Application application;
        readonly CustomTaskPaneCollection taskPanes = new CustomTaskPaneCollection();
        readonly Microsoft.Office.Tools.Excel.ApplicationFactory factory = new Microsoft.Office.Tools.Excel.ApplicationFactory();
        readonly TabControl ribbon = new TabControl();
        readonly TextBox formulaBar = new TextBox();
        readonly DataGridView grid = new DataGridView();
        readonly Panel body = new Panel();
        readonly List<AddInBase> addIns = new List<AddInBase>();

        public ExcelWindow()
        {
            Text = "Excel stand-in - Book1";
            Size = new System.Drawing.Size(1320, 800);
            application = new Excel.Application(new Excel.Worksheet(sheet));

            ribbon.Dock = DockStyle.Top;
            ribbon.Height = 120;
            formulaBar.Dock = DockStyle.Top;
            formulaBar.ReadOnly = true;
            body.Dock = DockStyle.Fill;

            grid.Dock = DockStyle.Fill;
            grid.VirtualMode = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 50;
            for (int c = 0; c < Sheet.ColumnCount; c++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = ((char)('A' + c)).ToString();
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.Width = 80;
                grid.Columns.Add(column);
            }
            grid.RowCount = Sheet.RowCount;
            for (int r = 0; r < Sheet.RowCount; r++)
                grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
            grid.CellValueNeeded += delegate (object s, DataGridViewCellValueEventArgs e)
            {
                e.Value = sheet.GetText(e.ColumnIndex, e.RowIndex);
            };
            grid.CellValuePushed += delegate (object s, DataGridViewCellValueEventArgs e)
            {
                sheet.SetInput(e.ColumnIndex, e.RowIndex, e.Value == null ? string.Empty : e.Value.ToString());
            };
            // While a cell is edited it shows what was typed into it, such as its formula.
            grid.EditingControlShowing += delegate (object s, DataGridViewEditingControlShowingEventArgs e)
            {
                e.Control.Text = sheet.GetInput(grid.CurrentCell.ColumnIndex, grid.CurrentCell.RowIndex);
            };
            grid.CurrentCellChanged += delegate { ShowFormula(); };
            sheet.Changed += delegate
            {
                grid.Invalidate();
                ShowFormula();
            };
            sheet.SelectRequested += delegate (int column, int row)
            {
                grid.CurrentCell = grid[column, row];
            };
            taskPanes.Added += delegate (object s, CustomTaskPane pane)
            {
                body.Controls.Add(new TaskPaneView(pane));
                grid.BringToFront();
            };

            body.Controls.Add(grid);
            Controls.Add(body);
            Controls.Add(formulaBar);
            Controls.Add(ribbon);
        }

        /// <summary>
        /// The Excel application that add-ins get, with this window's sheet as ActiveSheet.
        /// </summary>
        public Excel.Application ExcelApplication
        {
            get { return application; }
        }

        /// <summary>
        /// The loaded VSTO add-ins (the ThisAddIn of each).
        /// </summary>
        public IList<AddInBase> AddIns
        {
            get { return addIns; }
        }

        public void Start()
        {
            // CodeBase, not Location: a test runner may run a shadow copy of this assembly.
            string folder = Path.GetDirectoryName(new Uri(typeof(ExcelWindow).Assembly.CodeBase).LocalPath);
            foreach (string file in AutomationAddInFiles)
                Registration.Register(Assembly.LoadFrom(Path.Combine(folder, file)));
            foreach (object addIn in Registration.LoadAutomationAddIns())
                sheet.AddAutomationAddIn(addIn);
            foreach (string file in VstoAddInFiles)
            {
                foreach (Type type in Assembly.LoadFrom(Path.Combine(folder, file)).GetTypes())
                {
                    if (type.IsAbstract || !typeof(AddInBase).IsAssignableFrom(type))
                        continue;
                    AddInBase addIn = (AddInBase)Activator.CreateInstance(type, factory, (IServiceProvider)this);
                    addIns.Add(addIn);
                    foreach (RibbonBase r in addIn.Load())
                    {
                        RibbonView.Show(ribbon, r);
                        r.OnLoad();
                    }
                }
            }
        }

        void ShowFormula()
        {
            DataGridViewCell cell = grid.CurrentCell;
            formulaBar.Text = cell == null ? string.Empty
                : Sheet.Address(cell.ColumnIndex, cell.RowIndex) + "    " + sheet.GetInput(cell.ColumnIndex, cell.RowIndex);
        }

        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == typeof(Excel.Application))
                return application;
            if (serviceType == typeof(CustomTaskPaneCollection))
                return taskPanes;
            return null;
        }
    }
}
