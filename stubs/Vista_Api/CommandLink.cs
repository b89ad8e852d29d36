// Stand-in for Vista_Api.CommandLink: a button drawn as a command link, an arrow with its Text and
// the Description under it.

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Vista_Api
{
    public class CommandLink : Button
    {
        private string description = "";
        private bool hot;

        public string Description
        {
            get { return description; }
            set
            {
                description = value ?? "";
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hot = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hot = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(hot ? Color.FromArgb(235, 244, 253) : BackColor);
            if (hot || Focused)
            {
                using (Pen pen = new Pen(Color.FromArgb(150, 190, 230)))
                {
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
            Color color = Enabled ? Color.FromArgb(21, 28, 85) : SystemColors.GrayText;
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.WordBreak;
            int width = Math.Max(1, Width - 36);
            using (Font big = new Font(Font.FontFamily, 11f))
            {
                TextRenderer.DrawText(g, "\u2192", big, new Point(6, 8), Enabled ? Color.Green : color);
                int height = TextRenderer.MeasureText(Text, big, new Size(width, 0), flags).Height;
                TextRenderer.DrawText(g, Text, big, new Rectangle(28, 8, width, height), color, flags);
                int y = 10 + height;
                TextRenderer.DrawText(g, description, Font, new Rectangle(28, y, width, Math.Max(1, Height - y - 4)),
                                      color, flags);
            }
        }
    }
}
