// Stand-in for Excel's custom task pane frame: the add-in's control docked at the side of the
// window under a title bar whose close button sets the pane's Visible to false, as Excel's does.
// It follows the pane's Visible and Width.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools;

namespace ExcelHost
{
    public class TaskPaneView : Panel
    {
        public TaskPaneView(CustomTaskPane pane)
        {
            Name = pane.Title;
            Dock = DockStyle.Right;
            BorderStyle = BorderStyle.FixedSingle;
            Panel header = new Panel();
            header.Dock = DockStyle.Top;
            header.Height = 24;
            Label title = new Label();
            title.Text = pane.Title;
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleLeft;
            Button close = new Button();
            close.Name = "Close";
            close.Text = "X";
            close.FlatStyle = FlatStyle.Flat;
            close.FlatAppearance.BorderSize = 0;
            close.Dock = DockStyle.Right;
            close.Width = 24;
            close.Click += delegate { pane.Visible = false; };
            header.Controls.Add(title);
            header.Controls.Add(close);
            pane.Control.Dock = DockStyle.Fill;
            // Docking runs from the last control added, so the title bar takes the top first.
            Controls.Add(pane.Control);
            Controls.Add(header);
            Width = pane.Width;
            Visible = pane.Visible;
            pane.Changed += delegate
            {
                Width = pane.Width;
                Visible = pane.Visible;
            };
        }
    }
}
