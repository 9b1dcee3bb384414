namespace ThermoFisher.Xcalibur.InstStatusControls32
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;

    using ThermoFisher.Xcalibur.ExternalProcessInterfaces;
    using ThermoFisher.Xcalibur.InstStatusControls32.DeviceControls;

    /// <summary>
    /// User control for the Configured Instruments tab.
    /// Hosts the hybrid tabbed status control.
    /// </summary>
    public partial class ConfiguredDevicesView : IConfiguredDevicesView
    {
        #region Constructor : UserControl

        /// <summary>Constructor</summary>
        public ConfiguredDevicesView()
        {
            // InitializeComponent must run first so FormsHost exists before any load request or
            // shutdown handler can touch it.
            this.InitializeComponent();

            // Hooking dispatcher shutdown lets the hosted Windows Forms child be disposed before
            // the interface thread stops.
            this.Dispatcher.ShutdownStarted += this.OnDispatcherShutDownStarted;
        }
        #endregion

        #region methods

        /// <summary>
        /// The method that gets called when the load of the control needs to be done on the UI thread.
        /// </summary>
        /// <param name="deviceName">The name of the device attempting to load.</param>
        public void LoadDeviceStatusControl(string deviceName)
        {
            // Invoke blocks the caller until the load has run on the dispatcher thread, so a
            // caller on another thread sees the child in place on return.
            this.Dispatcher.Invoke(
                () =>
                {
                    // Only the first call creates the status control; later calls with any device
                    // name keep the existing child and ignore the name.
                    if (this.FormsHost.Child == null)
                    {
                        Console.WriteLine("ConfiguredDevicesView - LoadDeviceStatusControl(" + deviceName + ") for the fist time.");
                        this.FormsHost.Child = new TabbedAcqStatusControl(deviceName);
                    }
                });
        }

        /// <summary>
        /// Method that gets called when our UI control starts to shut down. 
        /// Used to stop our UI callback threads when shutdown of the application has started.
        /// </summary>
        /// <param name="sender">Unused.</param>
        /// <param name="e">Unused.</param>
        private void OnDispatcherShutDownStarted(object sender, EventArgs e)
        {
            Console.WriteLine("ConfiguredDevicesView - OnDispatcherShutDownStarted");
            // The child may still be null if no device was ever loaded, so disposal is
            // conditional.
            this.FormsHost.Child?.Dispose();
        }

        #endregion
    }
}
