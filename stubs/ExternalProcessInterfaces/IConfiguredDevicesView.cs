// Stand-in for the host program's interface assembly: the host that loads ConfiguredDevicesView
// can't be had here, so this holds only the member that the view implements.
namespace ThermoFisher.Xcalibur.ExternalProcessInterfaces
{
    /// <summary>
    /// The view through which the host program loads a device's status control.
    /// </summary>
    public interface IConfiguredDevicesView
    {
        /// <summary>
        /// Loads the status control for a device.
        /// </summary>
        /// <param name="deviceName">The name of the device attempting to load.</param>
        void LoadDeviceStatusControl(string deviceName);
    }
}
