namespace ConfiguredDevicesHost
{
    using System;
    using System.Windows;

    using ThermoFisher.Xcalibur.ExternalProcessInterfaces;
    using ThermoFisher.Xcalibur.InstStatusControls32;

    /// <summary>
    /// Example host: does the host program's part for the configured devices view.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Shows the view in a window and loads the status control for each device named on the command line.
        /// </summary>
        /// <param name="args">The device names.</param>
        [STAThread]
        private static void Main(string[] args)
        {
            ConfiguredDevicesView view = new ConfiguredDevicesView();
            IConfiguredDevicesView devicesView = view;
            foreach (string deviceName in args)
            {
                devicesView.LoadDeviceStatusControl(deviceName);
            }

            // Closing the window ends the application and shuts the dispatcher down, which disposes the view's child.
            new Application().Run(new Window { Title = "Configured devices", Content = view });
        }
    }
}
