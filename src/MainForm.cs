/*
 * Runs a head-tracking session from a WinForms window and routes its input. StartCapture locks the
 * UI and opens the PSVR path (native tracker plus raw HID registration) or the WMR detector. It
 * can also start the overlay and controller emulation, then hands rendering to a worker thread.
 * Raw input reaches ProcessRawInput through WndProc: HID reports become an orientation that is
 * forwarded by VR mode, and keyboard reports either fire hotkeys or finish the binding step chosen
 * by pendingAction. StopCapture undoes the session. Unlicensed sessions are bounded by two
 * one-shot timers and by sessionDeadline, which is checked on every raw input message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using BelnoTro;
using BelnoTro.ui;

public sealed partial class MainForm : Form
{
    private void StartCapture(string targetName)
    {
        // The headset is fixed to PSVR on the next line, so the WMR branch of the switch below is
        // not reached from this method.
        this.currentVrMode = ((ComboBoxManager.VRMode)this.vrModeCombo.SelectedItem).value;
        this.currentHeadset = ComboBoxManager.HeadsetSelect.HeadsetType.PSVR;
        // The render worker receives this as TargetName, so unticking the extra-output box hands
        // it null.
        if (!extraOutputCheck.Checked)
        {
            targetName = null;
        }

        // ProcessRawInput decrements this once per raw input message of any kind and ignores HID
        // reports until it reaches zero, so the first 2000 messages after a start are skipped.
        this.warmupFrames = 2000;
        if (!this.isLicensed)
        {
            // A restart within 300000 ms (5 minutes) of the first launch is refused. StopCapture
            // still runs so the form returns to its stopped state, even though LockControls has
            // not run yet.
            if (this.firstLaunchWatch.IsRunning && this.firstLaunchWatch.ElapsedMilliseconds < 300000L)
            {
                MainForm.ShowMessage(StringLookup.Lookup("Do not reload the preview app (PSVR) within 5 minutes after first launch!", true), false);
                this.StopCapture();
                return;
            }

            // The previous session's timer is disposed before a new one is made, so its Elapsed
            // handler cannot fire into the new session.
            if (this.sessionTimer != null)
            {
                this.sessionTimer.Dispose();
                this.sessionTimer = null;
            }

            // This is a one-shot timer whose interval is built in steps: 749999 here, plus 750002
            // after setup, for 1500001 ms in all, or 2250001 ms when the bonus below applies. It
            // is only enabled at the end of StartCapture.
            this.sessionTimer = new System.Timers.Timer();
            this.sessionTimer.Elapsed += new ElapsedEventHandler(this.OnRecenterTimerElapsed);
            this.sessionTimer.Interval = 749999.0;
            this.sessionTimer.AutoReset = false;
            // Warns one minute before the session timer (749999 + 750002 ms) ends; made anew
            // with it each session, like the session timer.
            if (this.idleTimer != null)
            {
                this.idleTimer.Dispose();
            }

            this.idleTimer = new System.Timers.Timer(1440000.0);
            this.idleTimer.AutoReset = false;
            this.idleTimer.Elapsed += new ElapsedEventHandler(this.OnIdleTimerElapsed);
            // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds. The deadline
            // lands 1514999 ms from now, about 15 s after the session timer's 1500001 ms;
            // ProcessRawInput uses it as a fallback check.
            this.sessionDeadline = DateTime.Now.Ticks / 10000L + 1499999L + 15000L;
            BelnoTro.Properties.Settings settings = BelnoTro.Properties.Settings.Default;
            int num;
            // This is a post-increment on a persisted counter: num holds the old value. For
            // example, old value 6 gives num 6, so the bonus applies and xDl becomes 7; on the
            // next start num is 7 and no bonus is added.
            settings.xDl = (num = settings.xDl) + 1;
            if (num < 7)
            {
                // The bonus adds the same 750000 ms to the deadline and to both timers, which
                // keeps the one-minute gap between idleTimer and sessionTimer.
                this.sessionDeadline += 750000L;
                this.sessionTimer.Interval += 750000.0;
                if (this.idleTimer != null)
                {
                    this.idleTimer.Interval += 750000.0;
                }

                // Save is only called inside this branch.
                BelnoTro.Properties.Settings.Default.Save();
            }
        }

        // Saves the quality value before the trackbar is forced to its minimum. From here on, any
        // failure path must go through StopCapture so that UnlockControls restores it.
        this.LockControls();
        // Only plain CINEMATIC sets this; CINEMATIC_TRACK leaves it false. ProcessRawInput skips
        // all pose forwarding while it is set.
        this.cinematicMode = this.currentVrMode == ComboBoxManager.VRMode.VrModeType.CINEMATIC;
        string error = string.Empty;
        bool started = false;
        switch (this.currentHeadset)
        {
            case ComboBoxManager.HeadsetSelect.HeadsetType.PSVR:
                started = this.StartPsvrTracking(ref error);
                break;
            case ComboBoxManager.HeadsetSelect.HeadsetType.WMR:
                started = this.StartWmrTracking();
                break;
        }

        // On failure, error is shown, and StopCapture undoes the control lock and the tracker state.
        if (!started)
        {
            MainForm.ShowError(StringLookup.Lookup(error, true), false);
            this.StopCapture();
            return;
        }

        if (this.enableTrackingCheck.Checked)
        {
            this.StartTracking();
        }

        // Clears both handled flags so that requests raised by SetPendingFlag in the new session
        // are treated as unhandled.
        this.recenterHandled = false;
        this.calibrateHandled = false;
        if (this.outputOptionCheck.Checked)
        {
            // overlayRequested is set even when the start fails; the failure is only reported, and
            // the session carries on without an overlay.
            this.overlayRequested = true;
            try
            {
                this.overlayStarted = OverlayHost.Start();
                if (!this.overlayStarted)
                {
                    throw new System.Exception("Failed to start OpenVR overlay, make sure SteamVR is started" ??
                                               "");
                }
            }
            catch (System.Exception ex)
            {
                // The full exception, not just its message, is appended to the translated text.
                MainForm.ShowError(StringLookup.Lookup("Overlay functionality is not available!", true) + "" + ex, false);
            }
        }

        // Controller emulation runs only with the FreePIE input box ticked and the default
        // bindings. The tracker object is reused across sessions but gets a new handler each time.
        if (this.freepieCheck.Checked && this.inputBindings != null && this.inputBindings.IsDefault)
        {
            if (this.controllerTracker == null)
            {
                this.controllerTracker = new ControllerTracker();
            }

            // The handler reads driverLink and inputBindings on every call. If
            // SendPoseToVirtualDevice has cleared driverLink after an error, incoming frames are
            // dropped until it is set again.
            this.controllerTracker.SetHandler(new ControllerTracker.PoseHandler(delegate(ControllerTracker.ControllerPose[] t)
            {
                if (this.driverLink == null)
                {
                    return;
                }

                // The Primary profile drives hmdPose: position comes from the pose at PrimaryIndex
                // and rotation from the pose at SecondaryIndex. An index outside t falls back to
                // defaultPose; for example, with 3 poses, PrimaryIndex 3 uses defaultPose's X, Y
                // and Z.
                if (this.inputBindings.Primary.IsEnabled)
                {
                    if (this.inputBindings.Primary.PrimaryIndex >= 0 && this.inputBindings.Primary.PrimaryIndex < t.Length)
                    {
                        // X and Z are negated and Y is kept, so the tracker's axes match the
                        // driver's. All three are scaled by the profile's PositionScale factor.
                        this.hmdPose.X = -t[this.inputBindings.Primary.PrimaryIndex].X * this.inputBindings.Primary.PositionScale;
                        this.hmdPose.Y = t[this.inputBindings.Primary.PrimaryIndex].Y * this.inputBindings.Primary.PositionScale;
                        this.hmdPose.Z = -t[this.inputBindings.Primary.PrimaryIndex].Z * this.inputBindings.Primary.PositionScale;
                    }
                    else
                    {
                        this.hmdPose.X = this.defaultPose.X;
                        this.hmdPose.Y = this.defaultPose.Y;
                        this.hmdPose.Z = this.defaultPose.Z;
                    }

                    if (this.inputBindings.Primary.SecondaryIndex >= 0 && this.inputBindings.Primary.SecondaryIndex < t.Length)
                    {
                        this.hmdPose.Yaw = t[this.inputBindings.Primary.SecondaryIndex].Yaw;
                        this.hmdPose.Pitch = t[this.inputBindings.Primary.SecondaryIndex].Pitch;
                        this.hmdPose.Roll = t[this.inputBindings.Primary.SecondaryIndex].Roll;
                    }
                    else
                    {
                        this.hmdPose.Yaw = this.defaultPose.Yaw;
                        this.hmdPose.Pitch = this.defaultPose.Pitch;
                        this.hmdPose.Roll = this.defaultPose.Roll;
                    }

                    this.driverLink.SendPose(this.hmdPose);
                }

                // The Secondary profile drives the left controller. Unlike Primary, an
                // out-of-range index leaves the previous leftPose values in place rather than
                // using defaults.
                if (this.inputBindings.Secondary.IsEnabled)
                {
                    if (this.inputBindings.Secondary.PrimaryIndex >= 0 && this.inputBindings.Secondary.PrimaryIndex < t.Length)
                    {
                        this.leftPose.X = -t[this.inputBindings.Secondary.PrimaryIndex].X * this.inputBindings.Secondary.PositionScale;
                        this.leftPose.Y = t[this.inputBindings.Secondary.PrimaryIndex].Y * this.inputBindings.Secondary.PositionScale;
                        this.leftPose.Z = -t[this.inputBindings.Secondary.PrimaryIndex].Z * this.inputBindings.Secondary.PositionScale;
                    }

                    if (this.inputBindings.Secondary.SecondaryIndex >= 0 && this.inputBindings.Secondary.SecondaryIndex < t.Length)
                    {
                        this.leftPose.Yaw = t[this.inputBindings.Secondary.SecondaryIndex].Yaw;
                        this.leftPose.Pitch = t[this.inputBindings.Secondary.SecondaryIndex].Pitch;
                        this.leftPose.Roll = t[this.inputBindings.Secondary.SecondaryIndex].Roll;
                    }

                    this.driverLink.SendControllerPose(Channel.Left, this.leftPose);
                    // Button input is read only when exactly four poses arrive. The fourth entry
                    // feeds the binding events through its Y value and axis 1 through its Pitch.
                    if (t.Length == 4)
                    {
                        List<InputBindings.BindingProfile.ActionEvent> events = this.inputBindings.Secondary.GetChangedEvents(t[3].Y);
                        foreach (InputBindings.BindingProfile.ActionEvent evt in events)
                        {
                            // Touch events press button 32 and set axis 0 from the event's AxisX
                            // and AxisY. Other events set the button numbered by the action value
                            // to the event's pressed state.
                            if (evt.IsTouch)
                            {
                                this.driverLink.SetButton(Channel.Left, 32, true, false);
                                this.driverLink.SetAxis(Channel.Left, 0, evt.AxisX, evt.AxisY, false);
                            }
                            else
                            {
                                this.driverLink.SetButton(Channel.Left, (int) evt.Action, evt.Pressed, false);
                            }
                        }

                        this.driverLink.SetAxis(Channel.Left, 1, t[3].Pitch, 0.0f, true);
                    }
                }

                // The Tertiary profile drives the right controller with the same out-of-range
                // behaviour as Secondary, but without button handling.
                if (this.inputBindings.Tertiary.IsEnabled)
                {
                    if (this.inputBindings.Tertiary.PrimaryIndex >= 0 && this.inputBindings.Tertiary.PrimaryIndex < t.Length)
                    {
                        this.rightPose.X = -t[this.inputBindings.Tertiary.PrimaryIndex].X * this.inputBindings.Tertiary.PositionScale;
                        this.rightPose.Y = t[this.inputBindings.Tertiary.PrimaryIndex].Y * this.inputBindings.Tertiary.PositionScale;
                        this.rightPose.Z = -t[this.inputBindings.Tertiary.PrimaryIndex].Z * this.inputBindings.Tertiary.PositionScale;
                    }

                    if (this.inputBindings.Tertiary.SecondaryIndex >= 0 && this.inputBindings.Tertiary.SecondaryIndex < t.Length)
                    {
                        this.rightPose.Yaw = t[this.inputBindings.Tertiary.SecondaryIndex].Yaw;
                        this.rightPose.Pitch = t[this.inputBindings.Tertiary.SecondaryIndex].Pitch;
                        this.rightPose.Roll = t[this.inputBindings.Tertiary.SecondaryIndex].Roll;
                    }

                    this.driverLink.SendControllerPose(Channel.Right, this.rightPose);
                }
            }));
            // Start is called after SetHandler, so the first poses already have a handler to
            // receive them.
            this.controllerTracker.Start();
        }

        if (this.sessionTimer != null)
        {
            // This is the final step of the session timer's interval, described at its creation
            // above.
            this.sessionTimer.Interval += 750002.0;
        }

        // isRunning gates pose forwarding, the hotkeys and lazy creation of poseEmulator in
        // ForwardPose.
        this.SetRunning(true);
        // ProcessRawInput refreshes the pose or calibration text whenever this watch passes 200 ms
        // and then restarts it.
        this.statusWatch.Restart();
        // Single-display start: the countdown dialog starts the saved program (SteamVR when none
        // is chosen) once only one display is left.
        if (this.outputModeRadio3.Checked)
        {
            // The saved program path is passed only when extraOptionCheck is ticked; otherwise
            // null. The form is shown with this window as its owner.
            new AutoStartForm(new AutoStartForm.notifyReadyDelegate(this.StartAutoStartProgram), this.extraOptionCheck.Checked ? BelnoTro.Properties.Settings.Default.autoStartProgramPath : null, this.outputModeTrackBar.Value).Show(this);
        }
        if (this.currentVrMode == ComboBoxManager.VRMode.VrModeType.NONVR_SBS_SLOW)
        {
            // SBS slow mode creates a fresh window for each session. When a screen is chosen
            // (value not -1), the window is moved to the top-left of that screen's working area
            // before it is shown.
            this.sbsWindow = new SbsWindow(this.debugCheck.Checked);
            this.sbsWindow.Prepare();
            if (this.screenCombo.SelectedValue != null && (int) this.screenCombo.SelectedValue != -1)
            {
                Rectangle r = this.FindScreenBounds(((ComboBoxManager.ScreenSelect) this.screenCombo.SelectedItem).label);
                this.sbsWindow.Left = r.Left;
                this.sbsWindow.Top = r.Top;
            }

            this.sbsWindow.Show();
            // Layout is set after Show, from the two SBS trackbars.
            this.sbsWindow.SetLayout(this.sbsWidthTrackBar.Value, this.sbsHeightTrackBar.Value);
            this.AttachWindow(this.Handle);
        }
        else if (this.currentVrMode == ComboBoxManager.VRMode.VrModeType.VR_CONVERSION)
        {
            // In VR conversion mode the game's ReShade preset is loaded, and when no game path is
            // known yet the browse dialog is opened.
            this.LoadReshadePresetForGame(true);
            if (this.injector.GetGamePath() == null)
            {
                this.BrowseForGame(null, null);
            }
        }

        // The screen index is SelectedIndex - 1, so the first combo entry gives -1. isVr is true
        // only for plain VR mode.
        this.LaunchRenderThread(targetName, this.extendedScreenCheck.Checked, this.currentVrMode == ComboBoxManager.VRMode.VrModeType.VR, this.screenCombo.SelectedIndex - 1);
        // The timers are enabled last, so their countdown starts only after all setup has
        // finished.
        if (!this.isLicensed && this.sessionTimer != null)
        {
            this.sessionTimer.Enabled = true;
            if (this.idleTimer != null)
            {
                this.idleTimer.Enabled = true;
            }
        }
    }

    private bool StartWmrTracking()
    {
        // The detector delivers poses straight to ForwardPose, and this path reports success
        // unconditionally.
        this.mixedRealityDetector.StartTracking(new MixedRealityDetector.PoseCallback(this.ForwardPose));
        return true;
    }

    /// <summary>
    /// AutoStartForm's callback, on its checker thread: a program path, or Steam's command line,
    /// whose arguments follow ".exe".
    /// </summary>
    private void StartAutoStartProgram(string programPath)
    {
        // Example: "steam.exe -silent" gives end 5, path "steam.exe" (end + 4) and arguments
        // "-silent" (from end + 5, trimmed). A string without ".exe " is run as is, with null
        // arguments. The match ignores case.
        int end = programPath.IndexOf(".exe ", StringComparison.OrdinalIgnoreCase);
        string arguments = end < 0 ? null : programPath.Substring(end + 5).Trim();
        SystemHelper.RunProcess(end < 0 ? programPath : programPath.Substring(0, end + 4), arguments, null, true);
    }

    private bool StartPsvrTracking(ref string error)
    {
        // The LED count from GetLedsOn is passed to the native Open call below.
        int leds = this.GetLedsOn();
        // The flag passed to Open is false for both cinematic modes. The error text from the
        // native call lands in error, which StartCapture shows on failure.
        bool opened = TrackerNative.Open(this.currentVrMode != ComboBoxManager.VRMode.VrModeType.CINEMATIC && (this.currentVrMode != ComboBoxManager.VRMode.VrModeType.CINEMATIC_TRACK),
            leds, ref error);
        if (opened)
        {
            // Distance is the trackbar value divided by 100, so 150 becomes 1.5f. Size is cast to
            // a byte, so values above 255 wrap.
            TrackerNative.Configure(this.cinemaDistanceTrackBar.Value / 100f, (byte) this.cinemaSizeTrackBar.Value);
            HeadTracker.Reset(true, true);
            // awaitingTracking keeps ProcessRawInput in its calibration-status mode until the
            // tracker stops calibrating; then it recenters once and clears the flag.
            this.awaitingTracking = this.headTracker.InitializeDevice();
            // A failed HID registration is only reported. opened is still returned true, so the
            // session starts but receives no PSVR reports.
            if (!this.RegisterHidDevice())
            {
                MainForm.ShowError(StringLookup.Lookup("Unable to connect to PSVR. Is PSVR or another game already connected (PS button + X on Gamepad)." ??
                               "", true), false);
            }
        }

        return opened;
    }

    private void LaunchRenderThread(string targetName, bool isolate, bool isVr, int screenIndex)
    {
        // Every call makes a new worker and thread that are not stored here. A new Thread is a
        // foreground thread by default.
        MainForm.RenderWorker worker = new MainForm.RenderWorker();
        worker.TargetName = targetName;
        worker.Isolate = isolate;
        worker.IsVr = isVr;
        worker.ScreenIndex = screenIndex;
        worker.Owner = this;
        new Thread(new ThreadStart(worker.Run)).Start();
    }

    /// <summary>
    /// Returns the working area of the screen whose DeviceName matches. When none matches, the
    /// result is the empty default Rectangle, which puts the SBS window at 0,0.
    /// </summary>
    private Rectangle FindScreenBounds(string deviceName)
    {
        Rectangle result = default(Rectangle);
        Screen[] allScreens = Screen.AllScreens;
        foreach (Screen screen in allScreens)
        {
            if (screen.DeviceName == deviceName)
            {
                result = screen.WorkingArea;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// Timer events arrive on a thread-pool thread, so the work is marshalled to the UI thread
    /// through statusBarLabel.
    /// </summary>
    private void OnIdleTimerElapsed(object a, ElapsedEventArgs h)
    {
        UiThread.Invoke(this.statusBarLabel, new Action(this.OnIdleTimeout));
    }

    private void OnRecenterTimerElapsed(object a, ElapsedEventArgs h)
    {
        // ProcessRawInput also calls this directly, with null arguments, when sessionDeadline has
        // passed.
        UiThread.Invoke(this.statusBarLabel, new Action(this.OnSessionExpired));
    }

    /// <summary>
    /// Undoes StartCapture's work and also runs after a failed or refused start. Each step checks
    /// for null or relies on its callee, so it can run when little was started. poseEmulator and
    /// controllerTracker are set to null so the next session creates them again.
    /// </summary>
    private void StopCapture()
    {
        UiThread.Invoke(this, new Action(this.ResetStatus));
        if (this.driverLink != null)
        {
            this.driverLink.Disconnect();
        }

        this.SetRunning(false);
        if (this.poseEmulator != null)
        {
            this.poseEmulator.Stop();
            this.poseEmulator = null;
        }

        if (this.controllerTracker != null)
        {
            this.controllerTracker.Stop();
            this.controllerTracker = null;
        }

        this.statusWatch.Stop();
        this.UnregisterHidDevice();
        string error = string.Empty;
        // A native close error is shown but does not stop the rest of the teardown.
        if (!TrackerNative.Close(ref error))
        {
            MainForm.ShowError(StringLookup.Lookup(error, true), false);
        }

        if (this.sbsWindow != null)
        {
            this.sbsWindow.Release();
            this.sbsWindow.Dispose();
            this.sbsWindow = null;
        }

        this.targetWindow = IntPtr.Zero;
        this.StopTracking();
        this.UnlockControls();
        this.controllerInput.Stop();
        this.ShowPoseText("Not connected");
        // When extended-screen VR mode stops, IsolateDisplay is called again with the stored
        // displayId.
        if (this.extendedScreenCheck.Checked && this.currentVrMode == ComboBoxManager.VRMode.VrModeType.VR)
        {
            DisplayIsolator.IsolateDisplay((uint) this.displayId);
        }
    }

    private void LockControls()
    {
        // savedQuality is recorded before the trackbar is forced to Minimum, so UnlockControls can
        // put the user's value back.
        this.savedQuality = this.qualityTrackBar.Value;
        if (this.enableTrackingCheck.Checked)
        {
            this.qualityTrackBar.Value = this.qualityTrackBar.Minimum;
            this.qualityTrackBar.Enabled = false;
        }

        this.vrModeCombo.Enabled = false;
        this.screenCombo.Enabled = false;
        this.extendedScreenCheck.Enabled = false;
        this.refreshRateCombo.Enabled = false;
        this.debugCheck.Enabled = false;
        this.pendingCheckButton.Enabled = false;
        this.trackingResetButton.Enabled = false;
        this.bindKeyButton.Enabled = false;
        this.launchButton.Enabled = false;
        this.presetCombo.Enabled = false;
        this.hookCheckBox.Enabled = false;
        this.customConfigCheck.Enabled = false;
        this.resetButton.Enabled = false;
        this.logCheckBox.Enabled = false;
        this.settingsButton.Enabled = false;
        this.intensityTrackBar.Enabled = false;
        this.editButton.Enabled = false;
        this.launchOptionRadio1.Enabled = false;
        this.launchOptionRadio2.Enabled = false;
        this.launchOptionRadio3.Enabled = false;
        this.openFolderButton.Enabled = false;
        this.advancedOptionCheck.Enabled = false;
    }

    private void UnlockControls()
    {
        // A negative savedQuality skips the restore. A value below the trackbar's current Minimum
        // is raised to it; for example, 2 with Minimum 5 becomes 5.
        if (this.savedQuality >= 0)
        {
            if (this.savedQuality < this.qualityTrackBar.Minimum)
            {
                this.savedQuality = this.qualityTrackBar.Minimum;
            }

            this.qualityTrackBar.Value = this.savedQuality;
        }

        // Re-enables the same controls LockControls disabled; the two lists must be changed
        // together.
        this.qualityTrackBar.Enabled = true;
        this.vrModeCombo.Enabled = true;
        this.screenCombo.Enabled = true;
        this.extendedScreenCheck.Enabled = true;
        this.refreshRateCombo.Enabled = true;
        this.debugCheck.Enabled = true;
        this.pendingCheckButton.Enabled = true;
        this.trackingResetButton.Enabled = true;
        this.bindKeyButton.Enabled = true;
        this.launchButton.Enabled = true;
        this.presetCombo.Enabled = true;
        this.hookCheckBox.Enabled = true;
        this.customConfigCheck.Enabled = true;
        this.resetButton.Enabled = true;
        this.logCheckBox.Enabled = true;
        this.settingsButton.Enabled = true;
        this.intensityTrackBar.Enabled = true;
        this.editButton.Enabled = true;
        this.launchOptionRadio1.Enabled = true;
        this.launchOptionRadio2.Enabled = true;
        this.launchOptionRadio3.Enabled = true;
        this.openFolderButton.Enabled = true;
        this.advancedOptionCheck.Enabled = true;
    }

    public void SetRunning(bool running)
    {
        // isRunning is read by ProcessRawInput, ForwardPose and the hotkey checks, and the button
        // caption follows it.
        this.isRunning = running;
        if (this.isRunning)
        {
            this.sideActionButton.Text = StringLookup.Lookup("Stop tracking", true);
            return;
        }

        this.sideActionButton.Text = StringLookup.Lookup("Start tracking", true);
    }

    private bool RegisterHidDevice()
    {
        // Usage page 65281 (0xFF01) is a vendor-defined HID page. Flag 256 is RIDEV_INPUTSINK,
        // which delivers reports to this window even when it is not in the foreground. The
        // registration needs the window handle, so it can only happen after the handle exists.
        int cbSize = Marshal.SizeOf(typeof(RawInputNative.RAWINPUTDEVICE));
        RawInputNative.RAWINPUTDEVICE[] array = new RawInputNative.RAWINPUTDEVICE[1];
        array[0].usUsagePage = 65281;
        array[0].usUsage = 1;
        array[0].hwndTarget = this.Handle;
        array[0].dwFlags = 256;
        return RawInputNative.RegisterRawInputDevices(array, (uint) array.Length, (uint) cbSize);
    }

    private bool RegisterRawInputDevices()
    {
        int cbSize = Marshal.SizeOf(typeof(RawInputNative.RAWINPUTDEVICE));
        RawInputNative.RAWINPUTDEVICE[] array = new RawInputNative.RAWINPUTDEVICE[2];
        // Usage page 1 is Generic Desktop: usage 6 is the keyboard and usage 2 the mouse, both
        // with RIDEV_INPUTSINK. Keyboard messages drive the hotkeys and key binding, and mouse
        // messages drive controller input and the wheel offset.
        array[0].usUsagePage = 1;
        array[0].usUsage = 6;
        array[0].hwndTarget = this.Handle;
        array[0].dwFlags = 256;
        array[1].usUsagePage = 1;
        array[1].usUsage = 2;
        array[1].hwndTarget = this.Handle;
        array[1].dwFlags = 256;
        return RawInputNative.RegisterRawInputDevices(array, (uint) array.Length, (uint) cbSize);
    }

    private void UnregisterRawInputDevices()
    {
        int cbSize = Marshal.SizeOf(typeof(RawInputNative.RAWINPUTDEVICE));
        RawInputNative.RAWINPUTDEVICE[] array = new RawInputNative.RAWINPUTDEVICE[2];
        array[0].usUsagePage = 1;
        array[0].usUsage = 6;
        // Flag 1 is RIDEV_REMOVE. For removal the target window must be zero, which the
        // default-initialised hwndTarget provides.
        array[0].dwFlags = 1;
        array[1].usUsagePage = 1;
        array[1].usUsage = 2;
        array[1].dwFlags = 1;
        RawInputNative.RegisterRawInputDevices(array, (uint) array.Length, (uint) cbSize);
    }

    private void UnregisterHidDevice()
    {
        int cbSize = Marshal.SizeOf(typeof(RawInputNative.RAWINPUTDEVICE));
        RawInputNative.RAWINPUTDEVICE[] array = new RawInputNative.RAWINPUTDEVICE[1];
        // Removes the vendor-defined HID registration made in RegisterHidDevice; StopCapture calls
        // this for every session end.
        array[0].usUsagePage = 65281;
        array[0].usUsage = 1;
        array[0].dwFlags = 1;
        RawInputNative.RegisterRawInputDevices(array, (uint) array.Length, (uint) cbSize);
    }

    private void ProcessRawInput(ref Message m)
    {
        uint size = 0u;
        // The first call, with a null buffer, only reports the needed size. 268435459 is RID_INPUT
        // (0x10000003), which asks for the whole RAWINPUT record, header included.
        RawInputNative.GetRawInputData(m.LParam, 268435459u, IntPtr.Zero, ref size, (uint) Marshal.SizeOf(typeof(RawInputNative.RAWINPUTHEADER)));
        IntPtr intPtr = Marshal.AllocHGlobal((int) size);
        try
        {
            if (intPtr == IntPtr.Zero)
            {
                return;
            }

            // The second call fills the buffer. A byte count different from size frees the buffer
            // and drops the message.
            if (RawInputNative.GetRawInputData(m.LParam, 268435459u, intPtr, ref size,
                    (uint) Marshal.SizeOf(typeof(RawInputNative.RAWINPUTHEADER))) != size)
            {
                Marshal.FreeHGlobal(intPtr);
                return;
            }
        }
        catch (Exception ex)
        {
            MainForm.ShowError(StringLookup.Lookup("Error in HotKeyForm_RAWINPUT. This probably went wrong when the app just launched: ",
                             true) + "" + ex.Message, false);
        }

        RawInputNative.RAWINPUT input = (RawInputNative.RAWINPUT) Marshal.PtrToStructure(intPtr, typeof(RawInputNative.RAWINPUT));
        int reportOffset = 0;
        // dwType 0 is mouse input. The mouse is first offered to controllerInput; only when that
        // does not consume it and the offset option is ticked does the wheel move the Z-offset
        // trackbar.
        if (input.header.dwType == 0 && this.isRunning)
        {
            bool consumed = this.controllerInput.ForwardRawMouse(input.header.hDevice, input.mouse, this.offsetOptionCheck.Checked);
            // 1024 is RI_MOUSE_WHEEL. usButtonData is reinterpreted as a signed short, so a
            // forward notch such as 120 moves one step up and a backward one moves one step down,
            // each within the trackbar's bounds.
            if (!consumed && this.offsetOptionCheck.Checked && input.mouse.buttonsStr.usButtonFlags == 1024)
            {
                if ((short) input.mouse.buttonsStr.usButtonData > 0)
                {
                    if (this.headZOffsetTrackBar.Value + 1 <= this.headZOffsetTrackBar.Maximum)
                    {
                        this.headZOffsetTrackBar.Value++;
                    }
                }
                else if (this.headZOffsetTrackBar.Value - 1 >= this.headZOffsetTrackBar.Minimum)
                {
                    this.headZOffsetTrackBar.Value--;
                }
            }
        }

        if (this.warmupFrames > 0)
        {
            this.warmupFrames--;
        }

        // dwType 2 is HID input, and it is handled only once the warm-up count is used up.
        if (input.header.dwType == 2 && this.warmupFrames <= 0)
        {
            // The report bytes follow the RAWINPUTHEADER and the RAWHID size and count fields.
            // Only the first dwSizeHid bytes after them are copied into report.
            reportOffset = Marshal.SizeOf(typeof(RawInputNative.RAWINPUTHEADER)) + Marshal.SizeOf(typeof(RawInputNative.RAWHID));
            byte[] data = new byte[reportOffset + input.hid.dwSizeHid];
            Marshal.Copy(intPtr, data, 0, data.Length);
            byte[] report = new byte[input.hid.dwSizeHid];
            Array.Copy(data, reportOffset, report, 0, report.Length);
            FrameSample sample = null;
            // Reports shorter than 49 bytes are shown as an error and leave sample null, so the
            // forwarding below only runs for modes that do not need a sample.
            if (report.Length < 49)
            {
                MainForm.ShowMessage("(E) GamepadByteLength: " + report.Length, false);
            }
            else
            {
                // Smoothing is the trackbar value / 1000 (250 becomes 0.25) and drift correction
                // is the value / 5000. The resulting orientation is written into this.orientation
                // through ref.
                sample = this.headTracker.ReadPoseWrapped(report, ref this.orientation, this.sensorPredictionTrackBar.Value, this.sensorSmoothingTrackBar.Value / 1000f, this.driftCorrectionTrackBar.Value / 5000f);
            }

            if (sample != null)
            {
                // The volume delta is applied whole or not at all. For example, with Value 10,
                // Maximum 10 and delta +1, the sum 11 is out of range and nothing changes.
                int zOffset = this.headZOffsetTrackBar.Value + sample.VolumeDelta;
                if (zOffset <= this.headZOffsetTrackBar.Maximum && zOffset >= this.headZOffsetTrackBar.Minimum)
                {
                    this.headZOffsetTrackBar.Value += sample.VolumeDelta;
                }

                // A mute toggle recenters the view through the same path as the pending-check
                // button.
                if (sample.MuteToggled)
                {
                    this.OnPendingCheck(null, null);
                }
            }

            // Forwarding is skipped while stopped, in plain cinematic mode and while the tracker
            // is calibrating.
            if (this.isRunning && !this.cinematicMode && !this.headTracker.IsCalibrating())
            {
                switch (this.currentVrMode)
                {
                    // These modes go through ForwardPose to the pose emulator, and only when this
                    // report produced a sample.
                    case ComboBoxManager.VRMode.VrModeType.CINEMATIC_TRACK:
                    case ComboBoxManager.VRMode.VrModeType.VR_CONVERSION:
                    case ComboBoxManager.VRMode.VrModeType.NONVR_SBS_SLOW:
                        if (sample != null)
                        {
                            this.ForwardPose(this.orientation);
                        }

                        break;
                    case ComboBoxManager.VRMode.VrModeType.VR:
                        // Yaw is scaled around 180 degrees, then wrapped into -180..180. For
                        // example, with qualityFactor 2 and X = 100: 200 - 180 = 20.
                        this.orientation.X *= this.qualityFactor;
                        // This step runs whether or not this report produced a sample, so plain VR
                        // mode sends the current orientation on every HID report.
                        this.orientation.X -= 180 * (this.qualityFactor - 1);
                        while (this.orientation.X > 180.0)
                        {
                            this.orientation.X -= 360f;
                        }

                        while (this.orientation.X < -180.0)
                        {
                            this.orientation.X += 360f;
                        }

                        this.SendPoseToVirtualDevice(this.orientation);
                        break;
                }

                // Each sample is also written to opentrack when the delay box is ticked. A failure
                // unticks the box, so it is not retried on every report.
                if (this.delayCheck.Checked)
                {
                    FreePieOutput output = new FreePieOutput();
                    try
                    {
                        output.WriteSample(this.orientation, this.delayCombo.SelectedIndex);
                    }
                    catch (Exception)
                    {
                        MainForm.ShowMessage(StringLookup.Lookup("Failed sending to opentrack", true), false);
                        this.delayCheck.Checked = false;
                    }
                }
            }

            // Status text is refreshed at most every 200 ms rather than on every report.
            if (this.statusWatch.ElapsedMilliseconds > 200L)
            {
                this.statusWatch.Restart();
                if (this.awaitingTracking)
                {
                    // While calibrating, the label shows the warning, the calibration percentage
                    // and the report length, and a warning message is raised.
                    if (this.headTracker.IsCalibrating())
                    {
                        object[] args = new object[5];
                        args[0] = StringLookup.Lookup("PSVR Warning: ", true);
                        args[1] = "";
                        args[2] = this.headTracker.GetCalibrationPercent();
                        args[3] = "";
                        args[4] = ((report != null) ? report.Length.ToString() : "null");
                        this.ShowPoseText(string.Concat(args));
                        MainForm.ShowMessage(StringLookup.Lookup("Tracking accuracy bad, turn on PSVR! (See log tab for more)", true), true);
                    }
                    else
                    {
                        if (this.debugCheck.Checked)
                        {
                            SystemSounds.Beep.Play();
                        }

                        // The first report after calibration ends announces tracking, recenters
                        // once and clears awaitingTracking, so this branch runs only once per
                        // session start.
                        MainForm.ShowMessage(StringLookup.Lookup("PSVR is properly tracking now", true), false);
                        this.headTracker.RequestRecenter(this.rendererOptionCheck.Checked);
                        this.awaitingTracking = false;
                    }
                }
                else
                {
                    this.ShowPose(this.orientation.X, this.orientation.Y, this.orientation.Z);
                }
            }
        }

        Marshal.FreeHGlobal(intPtr);

        // This fallback only runs while raw input keeps arriving. After the deadline passes it
        // calls the expiry handler and moves the deadline 20000 ms ahead, so the call repeats
        // every 20 s.
        if (!this.isLicensed)
        {
            long ticks = DateTime.Now.Ticks / 10000L;
            if (this.sessionDeadline < ticks)
            {
                this.OnRecenterTimerElapsed(null, null);
                this.sessionDeadline = ticks + 20000L;
            }
        }

        // dwType 1 is keyboard input. Flags bit 1 is RI_KEY_BREAK, so the hotkeys below fire on
        // key release, while Flags == 0 is a key press.
        if (input.header.dwType == 1)
        {
            switch (this.pendingAction)
            {
                case MainForm.FormAction.None:
                    // An unbound key is 0. KeyName shows 666 as "Not specified".
                    if (this.isRunning && this.resetKey > 0 && input.keyboard.VKey == this.resetKey && (input.keyboard.Flags & 1) == 1)
                    {
                        UiThread.Invoke(this.rendererOptionCheck, new Action(this.RecenterOnConnectKey));
                    }

                    if (this.isRunning && this.mouseButtonToggleKey > 0 && input.keyboard.VKey == this.mouseButtonToggleKey && (input.keyboard.Flags & 1) == 1)
                    {
                        // Unless the first launch option is selected, this switches the emulator
                        // to mode 0 when the second option is checked and to mode 1 otherwise. The
                        // switch runs on the UI thread through launchOptionRadio1.
                        UiThread.Invoke(this.launchOptionRadio1, delegate
                        {
                            if (this.poseEmulator != null && !this.launchOptionRadio1.Checked)
                            {
                                this.poseEmulator.SetMode((this.launchOptionRadio2.Checked ? 0 : 1));
                            }
                        });
                    }

                    if (this.isRunning && this.mouseLockToggleKey > 0 && input.keyboard.VKey == this.mouseLockToggleKey && (input.keyboard.Flags & 1) == 1)
                    {
                        // The mouse lock is toggled directly, without marshalling to the UI
                        // thread.
                        this.controllerInput.ToggleMouseLock();
                    }

                    if (!this.isRunning || this.cursorViewKey <= 0 || input.keyboard.VKey != this.cursorViewKey)
                    {
                        break;
                    }

                    // For the reset key, a press (Flags == 0) sets emulatorPaused, and the
                    // release toggles auto-restart on the UI thread.
                    if (input.keyboard.Flags == 0)
                    {
                        this.emulatorPaused = true;
                        break;
                    }

                    if ((input.keyboard.Flags & 1) != 1)
                    {
                        break;
                    }

                    UiThread.Invoke(this.autoRestartCheck, new Action(this.ToggleAutoRestart));
                    break;
                case MainForm.FormAction.BindConnectKey:
                    // Binding takes the first keyboard message of any kind, normally the press,
                    // then returns pendingAction to None so later keys act as hotkeys again.
                    this.pendingStatusLabel.Text = StringLookup.Lookup("Connect/disconnect VR key: ", true) + "" + this.KeyName(input.keyboard.VKey);
                    this.resetKey = input.keyboard.VKey;
                    this.pendingAction = MainForm.FormAction.None;
                    MainForm.ShowMessage(string.Empty, false);
                    break;
                // The key-assign buttons set ResetShaders, ShowAbout, ShowLog and OpenSupport; each
                // binds the key of its slot.
                case MainForm.FormAction.ResetShaders:
                case MainForm.FormAction.BindOpenTrackResetKey:
                    this.controllerStatusLabel.Text = StringLookup.Lookup("OpenTrack reset key: ", true) + "" + this.KeyName(input.keyboard.VKey);
                    this.mouseLockToggleKey = input.keyboard.VKey;
                    this.pendingAction = MainForm.FormAction.None;
                    MainForm.ShowMessage(string.Empty, false);
                    break;
                case MainForm.FormAction.ShowAbout:
                case MainForm.FormAction.BindComboFirst:
                    this.presetLabel.Text = "Button 1: " + this.KeyName(input.keyboard.VKey) + " + ";
                    // A four-key combo is recorded into shaderMapKeys[0..3] across four messages,
                    // and each state moves pendingAction to the next one.
                    this.shaderMapKeys[0] = input.keyboard.VKey;
                    this.pendingAction = MainForm.FormAction.BindComboSecond;
                    MainForm.ShowMessage("Hold " + this.KeyName(input.keyboard.VKey) + " and press another key", false);
                    break;
                case MainForm.FormAction.BindComboSecond:
                    // A message with the previous key's code is ignored. Auto-repeats and the
                    // release of the key just recorded therefore do not fill the next slot; for
                    // example, holding key A keeps sending A, and the step waits until another key
                    // arrives.
                    if (input.keyboard.VKey != this.shaderMapKeys[0])
                    {
                        this.presetLabel.Text = this.presetLabel.Text + "/" + this.KeyName(input.keyboard.VKey) + " + ";
                        this.shaderMapKeys[1] = input.keyboard.VKey;
                        this.pendingAction = MainForm.FormAction.BindComboThird;
                        MainForm.ShowMessage("Now press " + this.KeyName(input.keyboard.VKey) + " again (or another)", false);
                    }

                    break;
                case MainForm.FormAction.BindComboThird:
                    if (input.keyboard.VKey != this.shaderMapKeys[1])
                    {
                        this.presetLabel.Text = this.presetLabel.Text + "/" + this.KeyName(input.keyboard.VKey) + " + ";
                        this.shaderMapKeys[2] = input.keyboard.VKey;
                        this.pendingAction = MainForm.FormAction.BindComboFourth;
                        MainForm.ShowMessage("Now press " + this.KeyName(input.keyboard.VKey) + " again (or another)", false);
                    }

                    break;
                case MainForm.FormAction.BindComboFourth:
                    if (input.keyboard.VKey != this.shaderMapKeys[2])
                    {
                        this.presetLabel.Text = this.presetLabel.Text + "/" + this.KeyName(input.keyboard.VKey) + " + ";
                        this.shaderMapKeys[3] = input.keyboard.VKey;
                        this.pendingAction = MainForm.FormAction.None;
                        MainForm.ShowMessage("Done! Test if it works and adjust as necessary", false);
                    }

                    break;
                case MainForm.FormAction.ShowLog:
                case MainForm.FormAction.BindToggleKey:
                    this.logHintLabel.Text = "Toggle tracking key: " + this.KeyName(input.keyboard.VKey) + "";
                    this.mouseButtonToggleKey = input.keyboard.VKey;
                    this.pendingAction = MainForm.FormAction.None;
                    MainForm.ShowMessage("Toggle tracking key set to " + this.KeyName(input.keyboard.VKey) + " ", false);
                    break;
                case MainForm.FormAction.OpenSupport:
                case MainForm.FormAction.BindResetKey:
                    this.supportHintLabel.Text = "Reset orientation key: " + this.KeyName(input.keyboard.VKey) + "";
                    this.cursorViewKey = input.keyboard.VKey;
                    this.pendingAction = MainForm.FormAction.None;
                    MainForm.ShowMessage("Reset orientation key set to " + this.KeyName(input.keyboard.VKey), false);
                    break;
                default:
                    break;
            }
        }
    }

    private string KeyName(ushort virtualKey)
    {
        if (virtualKey == 666)
        {
            return "Not specified";
        }

        // Mode 2 is MAPVK_VK_TO_CHAR. For example, virtual key 0x41 maps to 'A', while keys with
        // no character map to 0 and are shown as "Unknown (n)".
        int num = this.MapVirtualKey(virtualKey, 2u);
        char c = (char) num;
        if (num != 0)
        {
            return string.Concat(c);
        }

        return "Unknown (" + virtualKey + ")";
    }

    protected override void WndProc(ref Message m)
    {
        // 255 is WM_INPUT. The message still goes on to base.WndProc after processing.
        if (m.Msg == 255)
        {
            this.ProcessRawInput(ref m);
        }

        base.WndProc(ref m);
    }

    private void ForwardPose(Vector32 pose)
    {
        // The emulator is created on first use and only while a session is running. It is called
        // from the raw-input path and from the WMR detector's callback.
        if (this.poseEmulator == null && this.isRunning)
        {
            this.poseEmulator = new PoseEmulator();
            this.poseEmulator.Start();
        }

        // Updates are held back while emulatorPaused is set.
        if (!this.emulatorPaused && this.poseEmulator != null)
        {
            // Y is negated when altModeEnabled is set, and qualityFactor is passed along with the
            // pose.
            this.poseEmulator.Update(pose.X, this.altModeEnabled ? -pose.Y : pose.Y, this.qualityFactor);
        }
    }

    public void SetPendingFlag(TrackerEvent trackerEvent)
    {
        // Each flag is set independently and other events are ignored. The flags stay set until
        // other code clears them.
        if (trackerEvent == TrackerEvent.Calibrate)
        {
            this.calibrateRequested = true;
        }

        if (trackerEvent == TrackerEvent.Recenter)
        {
            this.recenterRequested = true;
        }
    }

    private void ResetView()
    {
        // Marshals the recenter to the UI thread.
        UiThread.Invoke(this, new Action(this.ApplyViewReset));
    }

    /// <summary>
    /// Recentres the view on the next report: yaw only, or all axes when the option is ticked.
    /// </summary>
    private void ApplyViewReset()
    {
        this.headTracker.RequestRecenter(this.rendererOptionCheck.Checked);
    }

    private void RecenterOnResetButton()
    {
        this.headTracker.RequestRecenter(this.rendererOptionCheck.Checked);
    }

    /// <summary>
    /// The connect key recentres the view like the Reset button.
    /// </summary>
    private void RecenterOnConnectKey()
    {
        this.headTracker.RequestRecenter(this.rendererOptionCheck.Checked);
    }

    private void ToggleAutoRestart()
    {
        this.autoRestartCheck.Checked = !this.autoRestartCheck.Checked;
    }

    /// <summary>
    /// Ends the waiting-for-tracking state and clears the message line when a session stops.
    /// </summary>
    private void ResetStatus()
    {
        this.awaitingTracking = false;
        MainForm.ShowMessage(string.Empty, false);
    }

    private unsafe void ReportTrackingStats()
    {
        int x = 0;
        int y = 0;
        int z = 0;
        // Fills x, y and z from the driver with 1500 as the last argument. The values are shown
        // and then cleared, so each report starts from fresh data; driverLink must be non-null
        // here.
        this.driverLink.GetCalibration(ref x, ref y, ref z, 1500);
        MainForm.ShowMessage(string.Concat(new object[]
        {
            "PPFlux: x°=",
            x,
            " y°=",
            y,
            " z°=",
            z
        }), false);
        this.driverLink.ClearCalibration();
    }

    private void SendPoseToVirtualDevice(Vector32 pose)
    {
        if (this.driverLink != null)
        {
            try
            {
                // Yaw comes from X, pitch from the negated Y and roll from Z, matching the
                // driver's axes.
                this.hmdPose.Time = 0.0;
                this.hmdPose.Yaw = pose.X;
                this.hmdPose.Pitch = -pose.Y;
                this.hmdPose.Roll = pose.Z;
                if (this.positionTracker != null && this.positionTracker.IsActive())
                {
                    double[] position = this.positionTracker.GetOutput();
                    // Sensitivity 50 gives a scale of 1.0; for example, sensitivity 100 and
                    // position 0.1 give 0.2. X can be inverted, and the Y and Z offsets are
                    // divided by 20 here but by 5 when there is no position tracker.
                    this.hmdPose.X = (float) position[0] * (this.trackerSettings.positionSensitivity / 50f) * (this.trackerSettings.invertX ? -1 : 1);
                    this.hmdPose.Y = (float) (position[1] * this.trackerSettings.positionSensitivity / 50.0) + this.trackerSettings.headYOffset / 20f;
                    this.hmdPose.Z = (float) (position[2] * this.trackerSettings.positionSensitivity / 50.0) - this.trackerSettings.headZOffset / 20f;
                }
                else
                {
                    this.hmdPose.X = 0.0;
                    this.hmdPose.Y = this.trackerSettings.headYOffset / 5f;
                    this.hmdPose.Z = this.trackerSettings.headZOffset / 5f;
                }

                this.hmdPosition.X = this.hmdPose.X;
                this.hmdPosition.Y = this.hmdPose.Y;
                this.hmdPosition.Z = this.hmdPose.Z;
                bool positionChanged = false;
                // controllerInput may change the pose and position and report whether the position
                // changed. A changed position is sent on its own unless the status is Lost;
                // otherwise the full pose is sent.
                ControllerBase.ControllerStatus status = this.controllerInput.UpdatePose(ref this.hmdPose, ref this.hmdPosition, ref positionChanged);
                if (positionChanged && status != ControllerBase.ControllerStatus.Lost)
                {
                    this.driverLink.SendPosition(this.hmdPosition);
                }
                else
                {
                    this.driverLink.SendPose(this.hmdPose);
                }
            }
            catch (Exception ex)
            {
                // On any send error the link is dropped: driverLink becomes null, so later calls
                // do nothing, and reconnectWatch restarts its count from zero.
                MainForm.ShowError(StringLookup.Lookup("Error sending orientation to SteamVR: ", true) + "" + ex, false);
                this.reconnectWatch.Restart();
                this.driverLink = null;
            }
        }
    }

    public static void ShowStatus(string text)
    {
        // The text is captured in a small object so the UI thread can apply it later. Before the
        // form instance exists the call does nothing.
        MainForm.StatusUpdater updater = new MainForm.StatusUpdater();
        updater.Text = text;
        if (MainForm.instance != null)
        {
            UiThread.Invoke(MainForm.instance.statusBarLabel, new Action(updater.Apply));
        }
    }

    private Process FindOpenTrackProcess()
    {
        Process result = null;
        Process[] processes = Process.GetProcesses();
        foreach (Process process in processes)
        {
            try
            {
                // The first process whose lower-cased name contains "opentrack" wins. Processes
                // whose name cannot be read are logged and skipped, and null is returned when none
                // match.
                if (process.ProcessName.ToLower().Contains("opentrack"))
                {
                    result = process;
                    break;
                }
            }
            catch
            {
                SystemHelper.WriteLog("Error getting OpenTrack process", null);
            }
        }

        return result;
    }

    private void NoOp()
    {
    }

    public static void ShowError(string text, bool isWarning)
    {
        // isWarning is not passed on to this notifier.
        MainForm.ErrorNotifier notifier = new MainForm.ErrorNotifier();
        notifier.Text = text;
        if (MainForm.instance != null)
        {
            UiThread.Invoke(MainForm.instance.statusBarLabel, new Action(notifier.Show));
        }
    }

    public static void ShowMessage(string text, bool isWarning)
    {
        // Unlike ShowError, this passes isWarning on. Like the other static helpers it does
        // nothing until instance is set.
        MainForm.MessageNotifier notifier = new MainForm.MessageNotifier();
        notifier.Text = text;
        notifier.IsWarning = isWarning;
        if (MainForm.instance != null)
        {
            UiThread.Invoke(MainForm.instance.statusBarLabel, new Action(notifier.Show));
        }
    }

    private void LogStatus(string title, string text)
    {
        // Title and text are captured and applied on the UI thread.
        MainForm.StatusLogger logger = new MainForm.StatusLogger();
        logger.Title = title;
        logger.Text = text;
        UiThread.Invoke(this, new Action(logger.Apply));
    }

    private void ShowPose(float yaw, float pitch, float roll)
    {
        // The format "+000;-000" rounds to whole degrees with a sign and three digits; for
        // example, 5.4 gives "+005", -12.6 gives "-013" and 0 gives "+000".
        this.headerLabel.Text = string.Format("Yaw: {0:+000;-000}\nPitch: {1:+000;-000}\nRoll: {2:+000;-000}", yaw, pitch,
            roll);
    }

    private void ShowPoseText(string text)
    {
        this.headerLabel.Text = text;
    }

    private void OnPendingCheck(object sender, EventArgs e)
    {
        // Recentering is skipped while calibrating. A mute toggle in a HID report also comes
        // through here.
        if (!this.headTracker.IsCalibrating())
        {
            UiThread.Invoke(this.rendererOptionCheck, new Action(this.RecenterOnResetButton));
        }
    }

    private void OnBindKeyClick(object sender, EventArgs e)
    {
        MainForm.ShowMessage(StringLookup.Lookup("Press the key you want to use", true), false);
        // The next keyboard message is taken as the connect key by the BindConnectKey case in
        // ProcessRawInput.
        this.pendingAction = MainForm.FormAction.BindConnectKey;
    }

    private void OnSteamVrClick(object sender, EventArgs e)
    {
        // An empty stored SteamVR folder means install, otherwise remove. The button caption is
        // switched without checking whether the operation succeeded.
        if (string.IsNullOrEmpty(BelnoTro.Properties.Settings.Default.steamVRFolder))
        {
            this.InstallSteamVrDriver(null, null);
            this.steamVrButton.Text = "Remove SteamVR driver";
            return;
        }

        this.RemoveSteamVrDriver(null, null);
        this.steamVrButton.Text = "Set SteamVR driver";
    }

    private void InstallSteamVrDriver(object sender, EventArgs e)
    {
        string text = string.Empty;
        // The first flag is false for install and true for removal; any error text comes back
        // through text.
        if (AppPaths.SetupDriver(ref text, false, false))
        {
            MainForm.ShowMessage(StringLookup.Lookup("Driver installation successful", true), false);
            return;
        }

        MainForm.ShowError(text, false);
    }

    private void RemoveSteamVrDriver(object sender, EventArgs e)
    {
        string text = string.Empty;
        if (AppPaths.SetupDriver(ref text, true, false))
        {
            // On success the text returned by SetupDriver is appended to the removal message.
            MainForm.ShowMessage(StringLookup.Lookup("Driver removed, make sure to also remove the PSVR ClearView registry keys" ?? "", true) + "" + text, false);
            return;
        }

        MainForm.ShowError(text, false);
    }

    private void OnFormClosing(object sender, FormClosingEventArgs e)
    {
        // Stops the session first, then removes the keyboard and mouse registration, saves
        // settings, closes the settings form, shuts down the injector and removes the driver.
        this.StopCapture();
        this.UnregisterRawInputDevices();
        this.SaveSettings();
        if (this.settingsForm != null && !this.settingsForm.IsDisposed)
        {
            this.settingsForm.Close();
        }

        this.injector.Shutdown(this.hookCheckBox.Checked);
        this.RemoveSteamVrDriver(null, null);
    }

    private void HookHoverEvents(Control parent)
    {
        // Walks the control tree recursively and adds both handlers to every child. Calling this
        // twice on the same tree adds the handlers twice.
        foreach (Control control in parent.Controls.Cast<Control>())
        {
            control.MouseEnter += this.OnControlMouseEnter;
            control.MouseLeave += this.OnControlMouseLeave;
            if (control.Controls.Count > 0)
            {
                this.HookHoverEvents(control);
            }
        }
    }

    private void ShowTooltip(string text)
    {
        MainForm.TextUpdater updater = new MainForm.TextUpdater();
        updater.Owner = this;
        // A lookup with false can yield null, and then nothing is shown.
        updater.Text = StringLookup.Lookup(text, false);
        if (updater.Text != null)
        {
            UiThread.Invoke(this, new Action(updater.Apply));
        }
    }

    private void OnControlMouseEnter(object sender, EventArgs e)
    {
        MainForm.HoverHandler handler = new MainForm.HoverHandler();
        handler.Sender = sender;
        handler.Owner = this;
        // The help key is "help" plus the control's Name; for example, a control named debugCheck
        // looks up "helpdebugCheck". Controls without an entry leave the info box unchanged.
        handler.Text = StringLookup.Lookup("help" + ((Control) handler.Sender).Name, false);
        if (handler.Text != null)
        {
            UiThread.Invoke(this, new Action(handler.Apply));
        }
    }

    private void OnControlMouseLeave(object sender, EventArgs e)
    {
        // Leaving any hooked control clears the info text on the UI thread.
        UiThread.Invoke(this, delegate { this.infoTextBox.Text = string.Empty; });
    }
}
