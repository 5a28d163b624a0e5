using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SteamXL2007
{
    /// <summary>
    /// Asks for a cell address such as B2. OK writes it to the first input's cell (Mode 0), the
    /// second input's cell (Mode 1), or the Cell column of the result grid's current row, whose
    /// formula is then written to that cell (Mode 2).
    /// </summary>
    public class SelectionDialog : Form
    {
        private SteamXLUI ui;
        private TextBox TxtCell;

        public int Mode { get; set; }

        public SelectionDialog(SteamXLUI ui)
        {
            this.ui = ui;
            Label LBLCell = new Label();
            LBLCell.Text = "Cell (such as B2):";
            LBLCell.Location = new Point(12, 15);
            LBLCell.Size = new Size(100, 20);
            TxtCell = new TextBox();
            TxtCell.Name = "TxtCell";
            TxtCell.Location = new Point(115, 12);
            TxtCell.Size = new Size(80, 20);
            Button BtnOK = new Button();
            BtnOK.Name = "BtnOK";
            BtnOK.Text = "OK";
            BtnOK.Location = new Point(40, 45);
            BtnOK.Click += new System.EventHandler(BtnOK_Click);
            Button BtnCancel = new Button();
            BtnCancel.Name = "BtnCancel";
            BtnCancel.Text = "Cancel";
            BtnCancel.Location = new Point(121, 45);
            BtnCancel.Click += delegate { Close(); };
            Controls.Add(LBLCell);
            Controls.Add(TxtCell);
            Controls.Add(BtnOK);
            Controls.Add(BtnCancel);
            AcceptButton = BtnOK;
            CancelButton = BtnCancel;
            Text = "Select Cell";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(210, 80);
        }

        /// <summary>
        /// Anything but a cell address keeps the dialog open.
        /// </summary>
        private void BtnOK_Click(object sender, System.EventArgs e)
        {
            string cell = TxtCell.Text.Trim().ToUpperInvariant();
            if (!Regex.IsMatch(cell, @"^\$?[A-Z]{1,3}\$?[0-9]+$"))
                return;
            switch (Mode)
            {
                case 0:
                    ui.Property1InputRange = cell;
                    break;
                case 1:
                    ui.Property2InputRange = cell;
                    break;
                case 2:
                    ui.CurrentCell = cell;
                    ui.SetFormula(ui.CurrentRow);
                    break;
            }
            Close();
        }
    }
}
