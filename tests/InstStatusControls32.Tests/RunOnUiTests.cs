/*
 * Checks that RunOnUi.Run executes an action once, on the thread that created the control's
 * handle, whether it is called from a worker thread or from that thread itself.
 */
namespace ThermoFisher.Xcalibur.InstStatusControls32.Tests
{
    using System.Threading;
    using System.Windows.Forms;

    using Xunit;

    public class RunOnUiTests
    {
        [Fact]
        public void TheActionRunsOnceOnTheThreadThatOwnsTheControl()
        {
            using (Control control = new Control())
            {
                control.CreateControl();
                int owner = Thread.CurrentThread.ManagedThreadId;
                int runs = 0;
                int ranOn = -1;
                Thread worker = new Thread(() => RunOnUi.Run(control, () => { runs++; ranOn = Thread.CurrentThread.ManagedThreadId; }));
                worker.Start();
                // The owner thread keeps pumping messages while the worker runs, so an action sent
                // to this thread can execute. If Run waits for that action, the worker would never
                // end without this loop.
                while (worker.IsAlive)
                {
                    Application.DoEvents();
                }

                Assert.Equal(1, runs);
                Assert.Equal(owner, ranOn);

                // Called on the owner thread, the action is expected to have run before Run
                // returns.
                RunOnUi.Run(control, () => { runs++; ranOn = Thread.CurrentThread.ManagedThreadId; });
                Assert.Equal(2, runs);
                Assert.Equal(owner, ranOn);
            }
        }
    }
}
