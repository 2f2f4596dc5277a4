using System.Drawing;
using System.Drawing.Drawing2D;

namespace GarneVik.Common.Extention
{
    public static class ButtonExtention
    {
        /// <summary>
        /// Fills the button with a gradient from the first colour to the second, top to bottom, or
        /// left to right when horizontal.
        /// </summary>
        public static void DrawColor(this Graphics g, Rectangle rect, bool horizontal, Color startColor, Color endColor)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
                return;
            var mode = horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical;
            using (var brush = new LinearGradientBrush(rect, startColor, endColor, mode))
            {
                g.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// Draws the caption in white, centred in the button.
        /// </summary>
        public static void DrawButtonString(this Graphics g, string text, Rectangle rect)
        {
            using (var font = new Font(SystemFonts.DefaultFont.FontFamily, 10f, FontStyle.Bold))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.DrawString(text, font, Brushes.White, rect, format);
            }
        }
    }
}
