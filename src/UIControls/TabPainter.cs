/*
 * Paints one tab header of a standard TabControl in response to a DrawItem event, through a single
 * shared instance. The selected tab gets a vertical sky-blue to dark-blue gradient with bold white
 * text when the control is enabled; other tabs get only regular text, and text is gray whenever
 * the control is disabled.
 */
namespace ThermoFisher.Xcalibur.InstStatusControls32.UIControls
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// Painter for custom tabs.
    /// </summary>
    public sealed class TabPainter
    {
        /// <summary>
        /// Created once when the class is first used; the private constructor means Instance is the
        /// only TabPainter there is.
        /// </summary>
        private static readonly TabPainter TabPainterInstance = new TabPainter();

        private TabPainter()
        {
        }

        /// <summary>
        /// Gets the singleton instance.
        /// </summary>
        /// <value>The instance.</value>
        public static TabPainter Instance
        {
            get
            {
                return TabPainterInstance;
            }
        }

        /// <summary>
        /// Customizes the painting of tabs.
        /// </summary>
        /// <param name="myTabControl">My TabControl to paint.</param>
        /// <param name="e">A System.Windows.Forms.DrawItemEventArgs is passed.</param>
        public void DrawTab(TabControl myTabControl, DrawItemEventArgs e)
        {
            // A null control and an event index at or beyond TabCount both fall through to the
            // exception at the end.
            if ((myTabControl != null) && (myTabControl.TabCount > e.Index))
            {
                // Get the correct tab rect for drawing
                Rectangle tabRect = myTabControl.GetTabRect(e.Index);
                // Disabled controls draw gray text.
                bool enabled = myTabControl.Enabled;
                LinearGradientBrush roundedBrush = new LinearGradientBrush(tabRect, Color.SkyBlue, Color.FromArgb(55, 93, 124), LinearGradientMode.Vertical);
                SolidBrush whiteBrush = new SolidBrush(Color.White);
                SolidBrush grayText = new SolidBrush(SystemColors.GrayText);
                SolidBrush blackText = new SolidBrush(SystemColors.ControlText);
                SolidBrush textColor = blackText;

                // Text starts black and turns gray for a disabled control; the selected-tab branch
                // below may replace it again.
                if (!enabled)
                {
                    textColor = grayText;
                }

                StringFormat stringFormat = new StringFormat();
                Font normalFont = new Font(e.Font.FontFamily, e.Font.Size, FontStyle.Regular);
                Font boldFont = new Font(e.Font.FontFamily, e.Font.Size, FontStyle.Bold);
                Font usedFont = normalFont;
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;

                // Draw each tab page
                Rectangle wholeTab = myTabControl.GetTabRect(e.Index);

                // Only the selected tab is filled; its text rectangle is grown by 2 pixels on each
                // side, while the gradient fill still uses the unenlarged tabRect.
                if (myTabControl.SelectedIndex == e.Index)
                {
                    wholeTab.Inflate(2, 2);
                    
                    if (enabled)
                    {
                        usedFont = boldFont;
                    }

                    textColor = enabled ? whiteBrush : grayText;

                    if (enabled)
                    {
                        e.Graphics.FillRectangle(roundedBrush, tabRect);
                    }
                }

                // Text is centered both ways in wholeTab, which equals tabRect for unselected
                // tabs.
                e.Graphics.DrawString(myTabControl.TabPages[e.Index].Text, usedFont, textColor, wholeTab, stringFormat);
                whiteBrush.Dispose();
                blackText.Dispose();
                textColor.Dispose();
                grayText.Dispose();
                roundedBrush.Dispose();
                stringFormat.Dispose();
                normalFont.Dispose();
                boldFont.Dispose();

            }
            else
            {
                // The exception carries no parameter name and is thrown for an out-of-range index
                // as well as for a null control.
                throw new ArgumentNullException();
            }
        }
    }
}
