namespace ThermoFisher.Xcalibur.InstStatusControls32
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Utility to run things on the UI thread.
    /// </summary>
    internal static class RunOnUi
    {
        /// <summary>
        /// Delegate definition
        /// </summary>
        /// <param name="userControl">The control that will get the run on the UI.</param>
        /// <param name="methodToRun">The method that will run on the UI.</param>
        private delegate void RunOnUiCallback(Control userControl, Action methodToRun);

        /// <summary>
        /// Utility to run things on the UI thread.
        /// </summary>
        /// <param name="control">The control to run the method on.</param>
        /// <param name="methodToRun">The method to run.</param>
        public static void Run(Control control, Action methodToRun)
        {
            // Calls from a worker thread are marshalled to the thread that owns the control's
            // handle; calls already on that thread run directly.
            if (control.InvokeRequired)
            {
                // Set up our callback and tell the UI thread to run methodToRun...
                RunOnUiCallback callback = Run;
                // Invoke re-enters Run on the owning thread, where InvokeRequired is false, so the
                // method runs exactly once and this thread waits for it.
                control.Invoke(callback, new object[] { control, methodToRun });
                // Once run, just exit function...
                return;
            }

            methodToRun();
        }

    }
}
