/*
 * Checks TabPainter.Instance.DrawTab as the DrawItem handler of a plain owner-drawn TabControl. It
 * covers the colours of the selected and unselected tabs, the gray text when the control is
 * disabled, and the exceptions raised for bad input.
 */
namespace ThermoFisher.Xcalibur.InstStatusControls32.Tests
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using ThermoFisher.Xcalibur.InstStatusControls32.UIControls;
    using Xunit;

    public class TabPainterTests
    {
        private static TabControl NewOwnerDrawnControl()
        {
            // OwnerDrawFixed makes the control raise DrawItem for each tab, and the handler passes
            // each event to the painter.
            TabControl control = new TabControl { Size = new Size(300, 200), DrawMode = TabDrawMode.OwnerDrawFixed };
            control.TabPages.Add(new TabPage { Text = "Alpha" });
            control.TabPages.Add(new TabPage { Text = "Beta" });
            control.DrawItem += (sender, e) => TabPainter.Instance.DrawTab(control, e);
            return control;
        }

        [Fact]
        public void TheSelectedTabGetsAGradientAndWhiteTextAndADisabledControlGrayText()
        {
            using (TabControl control = NewOwnerDrawnControl())
            {
                using (Bitmap bitmap = Pixels.Render(control))
                {
                    Rectangle selected = control.GetTabRect(0);
                    Color top = bitmap.GetPixel(selected.X + 3, selected.Top + 1);
                    Color bottom = bitmap.GetPixel(selected.X + 3, selected.Bottom - 2);
                    // Near its top edge the selected tab must be bluer than red, and bluer by more
                    // than 50 than near its bottom edge. This means a blue fill that changes from
                    // top to bottom.
                    Assert.True(top.B > top.R && top.B > bottom.B + 50);
                    Assert.True(Pixels.Count(bitmap, selected, Color.White) > 10);
                    Assert.True(Pixels.Count(bitmap, control.GetTabRect(1), SystemColors.ControlText) > 5);
                }

                // Once the control is disabled, the selected tab loses the blue fill and both tabs
                // draw their text in GrayText.
                control.Enabled = false;
                using (Bitmap bitmap = Pixels.Render(control))
                {
                    Rectangle selected = control.GetTabRect(0);
                    Color top = bitmap.GetPixel(selected.X + 3, selected.Top + 1);
                    Assert.False(top.B > top.R);
                    Assert.True(Pixels.Count(bitmap, selected, SystemColors.GrayText) > 5);
                    Assert.True(Pixels.Count(bitmap, control.GetTabRect(1), SystemColors.GrayText) > 5);
                }
            }
        }

        [Fact]
        public void ANullControlOrAnIndexPastTheLastTabThrows()
        {
            using (TabControl control = NewOwnerDrawnControl())
            using (Bitmap bitmap = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                control.CreateControl();
                // Index 2 is one past the last of the two tabs. Both this index and a null control
                // are expected to throw ArgumentNullException.
                DrawItemEventArgs pastLast = new DrawItemEventArgs(g, control.Font, Rectangle.Empty, 2, DrawItemState.None);
                Assert.Throws<ArgumentNullException>(() => TabPainter.Instance.DrawTab(control, pastLast));
                DrawItemEventArgs first = new DrawItemEventArgs(g, control.Font, Rectangle.Empty, 0, DrawItemState.None);
                Assert.Throws<ArgumentNullException>(() => TabPainter.Instance.DrawTab(null, first));
            }
        }
    }
}
