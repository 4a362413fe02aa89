// Stand-in for Abeo.Controls.Common of the vendor's flat-styled WinForms control library (not served
// by any registry): the dark colour table of the menus, and a renderer that paints with it. Mono's
// ToolStripProfessionalRenderer keeps its own colours whatever table it is given.
using System.Drawing;
using System.Windows.Forms;

namespace Abeo.Controls.Common
{
    public class MyColorTable : ProfessionalColorTable
    {
        private static readonly Color Back = Color.FromArgb(0, 22, 33);
        private static readonly Color Hover = Color.FromArgb(0, 66, 77);
        private static readonly Color Edge = Color.FromArgb(85, 110, 118);

        public override Color MenuStripGradientBegin => Back;
        public override Color MenuStripGradientEnd => Back;
        public override Color ToolStripDropDownBackground => Back;
        public override Color ImageMarginGradientBegin => Back;
        public override Color ImageMarginGradientMiddle => Back;
        public override Color ImageMarginGradientEnd => Back;
        public override Color MenuBorder => Edge;
        public override Color MenuItemBorder => Edge;
        public override Color MenuItemSelected => Hover;
        public override Color MenuItemSelectedGradientBegin => Hover;
        public override Color MenuItemSelectedGradientEnd => Hover;
        public override Color MenuItemPressedGradientBegin => Hover;
        public override Color MenuItemPressedGradientMiddle => Hover;
        public override Color MenuItemPressedGradientEnd => Hover;
        public override Color SeparatorDark => Edge;
        public override Color SeparatorLight => Back;
        public override Color CheckBackground => Hover;
        public override Color CheckSelectedBackground => Hover;
    }

    public class ColorTableRenderer : ToolStripProfessionalRenderer
    {
        public ColorTableRenderer(ProfessionalColorTable table)
            : base(table)
        {
        }
        private static void Fill(Graphics g, Rectangle r, Color c)
        {
            using (var br = new SolidBrush(c))
                g.FillRectangle(br, r);
        }
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e) =>
            Fill(e.Graphics, e.AffectedBounds, e.ToolStrip is ToolStripDropDown ? ColorTable.ToolStripDropDownBackground : e.BackColor);
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e) => Fill(e.Graphics, e.AffectedBounds, ColorTable.ImageMarginGradientBegin);
        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            if (e.Item.Selected || e.Item.Pressed)
                Fill(e.Graphics, new Rectangle(Point.Empty, e.Item.Size), ColorTable.MenuItemSelected);
        }
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is ToolStripDropDown)
                using (var pen = new Pen(ColorTable.MenuBorder))
                    e.Graphics.DrawRectangle(pen, 0, 0, e.ToolStrip.Width - 1, e.ToolStrip.Height - 1);
        }
        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            using (var pen = new Pen(ColorTable.SeparatorDark))
                e.Graphics.DrawLine(pen, 4, e.Item.Height / 2, e.Item.Width - 4, e.Item.Height / 2);
        }
    }
}
