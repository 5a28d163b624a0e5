// Stand-in for Excel (it can't be had here): opens the host window and starts the add-ins.
using System;
using System.Windows.Forms;

namespace ExcelHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            ExcelWindow window = new ExcelWindow();
            window.Start();
            Application.Run(window);
        }
    }
}
