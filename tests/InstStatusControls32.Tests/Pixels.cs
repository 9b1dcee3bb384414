namespace ThermoFisher.Xcalibur.InstStatusControls32.Tests
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Draws controls into bitmaps and counts the pixels of a colour.
    /// </summary>
    internal static class Pixels
    {
        /// <summary>Creates the control's handle and draws it once into a new bitmap.</summary>
        public static Bitmap Render(Control control)
        {
            control.CreateControl();
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(Point.Empty, control.Size));
            return bitmap;
        }

        /// <summary>Counts the pixels inside the area whose channels each lie within 40 of the given colour's.</summary>
        public static int Count(Bitmap bitmap, Rectangle area, Color color)
        {
            int count = 0;
            area.Intersect(new Rectangle(Point.Empty, bitmap.Size));
            for (int y = area.Top; y < area.Bottom; y++)
            {
                for (int x = area.Left; x < area.Right; x++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    if (Math.Abs(pixel.A - color.A) <= 40 && Math.Abs(pixel.R - color.R) <= 40
                        && Math.Abs(pixel.G - color.G) <= 40 && Math.Abs(pixel.B - color.B) <= 40)
                    {
                        count++;
                    }
                }
            }

            return count;
        }
    }
}
