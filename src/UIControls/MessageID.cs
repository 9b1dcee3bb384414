namespace ThermoFisher.Xcalibur.InstStatusControls32.UIControls
{
    /// <summary>
    /// Win32 window message identifiers.
    /// </summary>
    internal static class MessageID
    {
        /// <summary>Tab control message that converts between window and display rectangles (TCM_FIRST + 40).</summary>
        public const int TCM_ADJUSTRECT = 0x1300 + 40;
    }
}
