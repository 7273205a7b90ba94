using System;
using System.Threading;
using System.Windows.Forms;

public sealed partial class MainForm
{
    /// <summary>
    /// The non-VR SBS path attaches the form as the window the renderer shows; StopCapture clears
    /// it again.
    /// </summary>
    private void AttachWindow(IntPtr window)
    {
        this.targetWindow = window;
    }

    /// <summary>
    /// The session's render thread. It runs until the session stops (isRunning false), so the
    /// process can exit afterwards.
    /// </summary>
    private sealed class RenderWorker
    {
        public string TargetName;
        public bool Isolate;
        public bool IsVr;
        public int ScreenIndex;
        public MainForm Owner;

        public void Run()
        {
            MainForm owner = this.Owner;
            owner.displayRenderer = new DisplayRenderer(this.TargetName, this.ScreenIndex, this.IsVr);
            owner.displayRenderer.SetIpd(owner.ipd);
            owner.displayRenderer.SetSbsSize(owner.sbsWidthTrackBar.Value, owner.sbsHeightTrackBar.Value);
            owner.displayRenderer.SetHighQualityScaling(owner.highQualityScalingCheck.Checked);
            // Direct mode: the headset display becomes the primary one; the old primary is kept in
            // displayId so StopCapture can hand the desktop back to it.
            if (this.Isolate && this.IsVr && this.ScreenIndex >= 0)
            {
                owner.displayId = Array.FindIndex(Screen.AllScreens, s => s.Primary);
                DisplayIsolator.IsolateDisplay((uint) this.ScreenIndex);
            }

            SharedMemoryBridge link = null;
            if (this.IsVr)
            {
                link = this.Connect(null);
            }

            while (owner.isRunning)
            {
                // After a send error MainForm drops driverLink and restarts reconnectWatch.
                if (this.IsVr && owner.driverLink == null && owner.reconnectWatch.ElapsedMilliseconds > 1000)
                {
                    link = this.Connect(link);
                }

                if (owner.recenterRequested)
                {
                    owner.recenterRequested = false;
                    owner.recenterHandled = true;
                    owner.ResetView();
                }

                if (owner.calibrateRequested && owner.driverLink != null)
                {
                    owner.calibrateRequested = false;
                    owner.calibrateHandled = true;
                    owner.ReportTrackingStats();
                }

                owner.displayRenderer.RenderFrame(owner.targetWindow);
                if (owner.driverLink != null)
                {
                    owner.driverLink.Acknowledge();
                }

                Thread.Sleep(11);
            }
        }

        /// <summary>
        /// Opens a new link to the driver and starts the controllers on it. Without a driver the
        /// link stays null and reconnectWatch times the next try.
        /// </summary>
        private SharedMemoryBridge Connect(SharedMemoryBridge old)
        {
            if (old != null)
            {
                old.Disconnect();
            }

            SharedMemoryBridge link = new SharedMemoryBridge();
            if (!link.Connect())
            {
                this.Owner.reconnectWatch.Restart();
                return null;
            }

            this.Owner.controllerInput.Stop();
            if (this.Owner.controllerInput.Initialize(this.Owner.trackerSettings, link,
                    (ControllerBase.Descriptor) this.Owner.controllerSourceCombo.SelectedItem,
                    (ControllerBase.Descriptor) this.Owner.leftHandCombo.SelectedItem,
                    (ControllerBase.Descriptor) this.Owner.rightHandCombo.SelectedItem))
            {
                this.Owner.controllerInput.StartUpdates(true);
            }

            this.Owner.driverLink = link;
            return link;
        }
    }
}
