// Stand-in for Excel's ribbon: draws an add-in's ribbon (tabs, groups, toggle buttons with image
// and label, separators) as Windows Forms controls. A click on a toggle button flips its
// Checked and raises its Click, as Excel does; the button looks pressed while Checked.
// Excel leaves out groups with no controls and tabs with no groups, and so does this.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;

namespace ExcelHost
{
    public static class RibbonView
    {
        const int ItemsHeight = 72;

        public static void Show(TabControl tabs, RibbonBase ribbon)
        {
            foreach (RibbonTab tab in ribbon.Tabs)
            {
                TabPage page = new TabPage(tab.Label);
                page.Name = tab.Name;
                int x = 0;
                foreach (RibbonGroup group in tab.Groups)
                {
                    if (group.Items.Count == 0)
                        continue;
                    Control view = GroupView(group);
                    view.Location = new Point(x, 0);
                    page.Controls.Add(view);
                    x += view.Width;
                }
                if (page.Controls.Count > 0)
                    tabs.TabPages.Add(page);
            }
        }

        static Control GroupView(RibbonGroup group)
        {
            Panel panel = new Panel();
            panel.Name = group.Name;
            int x = 4;
            int y = 2;
            int stackWidth = 0;
            foreach (RibbonControl item in group.Items)
            {
                RibbonToggleButton toggle = item as RibbonToggleButton;
                Control view;
                if (toggle != null)
                    view = new RibbonButton(toggle);
                else
                {
                    view = new Label();
                    view.BackColor = SystemColors.ControlDark;
                    view.Size = new Size(1, ItemsHeight - 8);
                }
                bool large = toggle == null || toggle.ControlSize == RibbonControlSize.RibbonControlSizeLarge;
                if (large || y + view.Height > ItemsHeight)
                {
                    // A large control, a separator, or a full stack starts a new column.
                    x += stackWidth + (stackWidth > 0 ? 2 : 0);
                    y = 2;
                    stackWidth = 0;
                }
                view.Location = new Point(x + (toggle == null ? 3 : 0), large ? 4 : y);
                panel.Controls.Add(view);
                stackWidth = Math.Max(stackWidth, view.Width + (toggle == null ? 6 : 0));
                y += large ? ItemsHeight : view.Height;
            }
            int width = Math.Max(x + stackWidth + 4, TextRenderer.MeasureText(group.Label ?? string.Empty, SystemFonts.DefaultFont).Width + 12);
            Label label = new Label();
            label.Text = group.Label;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.ForeColor = SystemColors.GrayText;
            label.Bounds = new Rectangle(0, ItemsHeight + 2, width, 16);
            panel.Controls.Add(label);
            Label border = new Label();
            border.BackColor = SystemColors.ControlDark;
            border.Bounds = new Rectangle(width, 4, 1, ItemsHeight + 12);
            panel.Controls.Add(border);
            panel.Size = new Size(width + 2, ItemsHeight + 20);
            return panel;
        }
    }

    /// <summary>
    /// One ribbon toggle button; its Name is the ribbon control's Name, such as "BtnCalculator".
    /// </summary>
    public class RibbonButton : CheckBox
    {
        readonly RibbonToggleButton toggle;

        public RibbonButton(RibbonToggleButton toggle)
        {
            this.toggle = toggle;
            Name = toggle.Name;
            Text = toggle.Label;
            Appearance = Appearance.Button;
            AutoCheck = false;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            Enabled = toggle.Enabled;
            Checked = toggle.Checked;
            ShowChecked();
            bool large = toggle.ControlSize == RibbonControlSize.RibbonControlSizeLarge;
            int imageSize = large ? 32 : 16;
            if (toggle.ShowImage && toggle.Image != null)
                Image = new Bitmap(toggle.Image, imageSize, imageSize);
            Size textSize = TextRenderer.MeasureText(Text, Font);
            if (large)
            {
                TextImageRelation = TextImageRelation.ImageAboveText;
                ImageAlign = ContentAlignment.TopCenter;
                TextAlign = ContentAlignment.BottomCenter;
                Size = new Size(Math.Max(56, Math.Min(textSize.Width, 80) + 10), 72);
            }
            else
            {
                TextImageRelation = TextImageRelation.ImageBeforeText;
                ImageAlign = ContentAlignment.MiddleLeft;
                TextAlign = ContentAlignment.MiddleLeft;
                Size = new Size(textSize.Width + imageSize + 16, 23);
            }
            toggle.CheckedChanged += delegate { Checked = toggle.Checked; };
        }

        /// <summary>
        /// A checked toggle looks pressed. The colour is set here because Mono draws a flat
        /// CheckBox the same whether checked or not.
        /// </summary>
        void ShowChecked()
        {
            BackColor = Checked ? Color.FromArgb(198, 218, 242) : SystemColors.Control;
            FlatAppearance.MouseOverBackColor = BackColor;
            FlatAppearance.MouseDownBackColor = BackColor;
            FlatAppearance.CheckedBackColor = BackColor;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ShowChecked();
        }

        /// <summary>
        /// A click from code, as Button.PerformClick.
        /// </summary>
        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            toggle.PerformClick();
        }
    }
}
