namespace ThermoFisher.Xcalibur.InstStatusControls32.DeviceControls
{
    using System.Windows.Forms;

    using ThermoFisher.Xcalibur.InstStatusControls32.UIControls;

    /// <summary>
    /// The hybrid tabbed status control: shows a device as a tab of a gradient tab control.
    /// </summary>
    internal class TabbedAcqStatusControl : UserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="deviceName">The name of the device to show.</param>
        public TabbedAcqStatusControl(string deviceName)
        {
            GradientTabControl tabControl = new GradientTabControl();
            tabControl.Dock = DockStyle.Fill;
            tabControl.TabPages.Add(new GradientTabPage { Text = deviceName });
            this.Controls.Add(tabControl);
        }
    }
}
