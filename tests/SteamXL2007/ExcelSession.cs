using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using ExcelHost;
using SteamXL2007;
using Xunit;

namespace SteamXL.Tests
{
    /// <summary>
    /// One thread with a Windows Forms message loop, as the host program has, on which every step
    /// of these tests runs. It needs a display (xvfb-run).
    /// </summary>
    public sealed class UiThread : IDisposable
    {
        readonly Thread thread;
        Form pump;

        public UiThread()
        {
            ManualResetEventSlim ready = new ManualResetEventSlim();
            thread = new Thread(() =>
            {
                pump = new Form();
                IntPtr handle = pump.Handle;
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
        }

        public void Run(Action<ExcelSession> steps)
        {
            ExceptionDispatchInfo failure = null;
            pump.Invoke(new Action(() =>
            {
                try
                {
                    using (ExcelSession session = new ExcelSession())
                    {
                        steps(session);
                    }
                }
                catch (Exception e)
                {
                    failure = ExceptionDispatchInfo.Capture(e);
                }
            }));
            if (failure != null)
                failure.Throw();
        }

        public void Dispose()
        {
            pump.Invoke(new Action(Application.ExitThread));
            thread.Join(5000);
        }
    }

    /// <summary>
    /// The host's window started as the host program starts it (TallaTor registered, the
    /// automation add-ins and SteamXL2007 loaded), and shown; with the ways a user reaches the
    /// add-in: ribbon buttons, the pane's controls, the sheet.
    /// </summary>
    public sealed class ExcelSession : IDisposable
    {
        public ExcelSession()
        {
            Window = new ExcelWindow();
            Window.Start();
            Window.Show();
        }

        public ExcelWindow Window { get; private set; }

        public ThisAddIn AddIn
        {
            get { return (ThisAddIn)Window.AddIns.Single(); }
        }

        public SteamXLUI Pane
        {
            get { return (SteamXLUI)AddIn.TaskPane.Control; }
        }

        public Microsoft.Office.Interop.Excel.Worksheet Sheet
        {
            get { return Window.ExcelApplication.ActiveSheet; }
        }

        /// <summary>
        /// A cell's value as Range.Value gives it (read as object, so no dynamic binding).
        /// </summary>
        public object Value(string address)
        {
            object value = Sheet.Range[address].Value;
            return value;
        }

        public string Formula(string address)
        {
            return (string)Sheet.Range[address].Formula;
        }

        public RibbonButton RibbonButton(string name)
        {
            return (RibbonButton)Window.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Shows the functions pane with its ribbon toggle, as the user opens it.
        /// </summary>
        public SteamXLUI OpenPane()
        {
            RibbonButton("BtnCalculator").PerformClick();
            Assert.True(AddIn.TaskPane.Visible);
            return Pane;
        }

        public T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public T PaneControl<T>(string name) where T : Control
        {
            return Find<T>(Pane, name);
        }

        /// <summary>
        /// Brings the pane's tab that holds the control to the front, as the user does before
        /// using it (Compute switches to the results tab).
        /// </summary>
        void ShowTabOf(Control control)
        {
            for (Control c = control; c != null; c = c.Parent)
            {
                TabPage page = c as TabPage;
                if (page != null)
                    ((TabControl)page.Parent).SelectedTab = page;
            }
        }

        /// <summary>
        /// Types into a text box: it gets the focus, then the text.
        /// </summary>
        public void Type(string textBox, string text)
        {
            TextBox box = PaneControl<TextBox>(textBox);
            ShowTabOf(box);
            Assert.True(box.Focus());
            box.Text = text;
        }

        /// <summary>
        /// Clicks a pane button; as with the mouse, the button takes the focus first, so the box
        /// that had it sees Leave.
        /// </summary>
        public void Click(string button)
        {
            Button b = PaneControl<Button>(button);
            ShowTabOf(b);
            Assert.True(b.Focus());
            b.PerformClick();
        }

        /// <summary>
        /// A click on a cell of the result grid, as DataGridView raises it for the mouse.
        /// </summary>
        public void ClickResultCell(int column, int row)
        {
            DataGridView grid = PaneControl<DataGridView>("DataGridResult");
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        /// <summary>
        /// Answers the open cell dialog with an address and OK.
        /// </summary>
        public void ChooseCell(string address)
        {
            SelectionDialog dialog = Application.OpenForms.OfType<SelectionDialog>().Single();
            Find<TextBox>(dialog, "TxtCell").Text = address;
            Find<Button>(dialog, "BtnOK").PerformClick();
            Assert.Empty(Application.OpenForms.OfType<SelectionDialog>());
        }

        public string Result(int row)
        {
            object value = PaneControl<DataGridView>("DataGridResult")[1, row].Value;
            return value == null ? null : value.ToString();
        }

        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.OfType<SelectionDialog>().ToList())
                form.Close();
            Window.Close();
            Window.Dispose();
        }
    }

    [CollectionDefinition("Excel host", DisableParallelization = true)]
    public class ExcelHostCollection : ICollectionFixture<UiThread>
    {
    }
}
