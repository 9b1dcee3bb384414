/*
 * Shows a TabbedAcqStatusControl in a real form. It checks that the control holds a single
 * GradientTabControl with one tab named after the device, and that the tab's text reaches the
 * screen in the default text colour.
 */
namespace ThermoFisher.Xcalibur.InstStatusControls32.Tests
{
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    using ThermoFisher.Xcalibur.InstStatusControls32.DeviceControls;
    using ThermoFisher.Xcalibur.InstStatusControls32.UIControls;
    using Xunit;

    public class TabbedAcqStatusControlTests
    {
        [Fact]
        public void ShownInAFormItShowsTheDevicesTab()
        {
            using (Form form = new Form { ClientSize = new Size(300, 200) })
            {
                TabbedAcqStatusControl control = new TabbedAcqStatusControl("LC Pump") { Dock = DockStyle.Fill };
                form.Controls.Add(control);
                form.Show();
                // About 200 milliseconds of message pumping lets the form's first paint happen
                // before anything is read.
                for (int i = 0; i < 20; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }

                GradientTabControl tabControl = Assert.IsType<GradientTabControl>(Assert.Single(control.Controls));
                Assert.Equal("LC Pump", Assert.IsType<GradientTabPage>(Assert.Single(tabControl.TabPages)).Text);

                // What the screen shows after the first paint: the tab's text in the default text colour.
                Rectangle tab = tabControl.GetTabRect(0);
                using (Bitmap screen = new Bitmap(tab.Width, tab.Height))
                {
                    using (Graphics g = Graphics.FromImage(screen))
                    {
                        // Copying from the screen, rather than using DrawToBitmap, checks what the
                        // first real paint left on the display. For this the form must be visible
                        // and uncovered.
                        g.CopyFromScreen(tabControl.PointToScreen(tab.Location), Point.Empty, tab.Size);
                    }

                    Assert.True(Pixels.Count(screen, new Rectangle(Point.Empty, tab.Size), SystemColors.ControlText) > 10);
                }
            }
        }
    }
}
