/*
 * Runs the form's start-up and its session, update and key-name handlers, and defines small
 * carrier classes: a caller fills a carrier's fields and then calls its Apply, Show or Run method,
 * which writes into the status bar, log box or info box. Four of the carriers reach the form
 * through the static instance set in the constructor, while TextUpdater, HoverHandler and
 * InvokeState hold their own form reference. At load the combos are filled first, then settings
 * are loaded and pushed on, raw input is registered and a stored licence key is checked again.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BelnoTro.ui;

public sealed partial class MainForm : Form
{
    public MainForm()
    {
        this.InitializeComponent();
        // StatusUpdater, ErrorNotifier, MessageNotifier and StatusLogger dereference this static
        // field, so it has to be set before any of them runs.
        MainForm.instance = this;
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // setSelection needs the combos' data sources, so they are filled before LoadSettings.
        ComboBoxManager.VRMode.populateComboBox(this.vrModeCombo);
        ComboBoxManager.ScreenSelect.populateComboBox(this.screenCombo, Screen.AllScreens);
        ComboBoxManager.SensorMode.populateComboBox(this.captureCombo);
        ComboBoxManager.SBSMode.populateComboBox(this.videoModeCombo);
        this.presetCombo.Items.AddRange(ShaderCache.GetPresets());
        this.LoadSettings();
        // The slider holds ipd times 100, rounded to the nearest whole number; for example, an ipd
        // of 0.637 gives 63.7, which becomes 64.
        this.ipdTrackBar.Value = (int) Math.Round(this.ipd * 100f);
        // The handler is called directly, with null sender and args, so it runs once on the values
        // LoadSettings has just restored.
        this.PushTrackerSettings(null, null);
        this.RegisterRawInputDevices();
        this.HookHoverEvents(this);
        // A stored key is checked again with the licence service; only its answer sets isLicensed.
        if (!string.IsNullOrEmpty(BelnoTro.Properties.Settings.Default.license))
        {
            this.licenseKeyTextBox.Text = BelnoTro.Properties.Settings.Default.license;
            // ApplyLicenseState first gets the value Activate returns here; OnLicenseResult is the
            // callback the service is given.
            this.ApplyLicenseState(LicenseService.Activate(BelnoTro.Properties.Settings.Default.license, false, SystemHelper.GetMachineId(1), new LicenseService.LicenseCallback(this.OnLicenseResult)));
        }

        if (this.checkUpdatesCheck.Checked)
        {
            // Nothing is downloaded at load unless this option is ticked.
            this.CheckForUpdates(false);
        }
    }

    private void OnSideActionClick(object sender, EventArgs e)
    {
        // One button toggles the session: a running session stops, and otherwise a session starts
        // with the last game path kept in settings.
        if (this.isRunning)
        {
            this.StopCapture();
            return;
        }

        this.StartCapture(BelnoTro.Properties.Settings.Default.reshadeLastGamePath);
    }

    /// <summary>
    /// The trial session's end (session timer or deadline). Only a running session is stopped, and
    /// no new one may start within the next five minutes.
    /// </summary>
    private void OnSessionExpired()
    {
        // A call that arrives after the session has already stopped does nothing, so the message
        // is not shown twice.
        if (!this.isRunning)
        {
            return;
        }

        this.idleTimer.Enabled = false;
        this.StopCapture();
        this.firstLaunchWatch.Restart();
        MainForm.ShowMessage(StringLookup.Lookup("Trial session ended, purchase a license to use it without time limit", true), true);
    }

    private void OnIdleTimeout()
    {
        // The one-minute warning appears only while a session runs.
        if (this.isRunning)
        {
            MainForm.ShowMessage(StringLookup.Lookup("Trial session ends in one minute", true), true);
        }
    }

    private void RunUpdateCheck()
    {
        try
        {
            string latest = SystemHelper.DownloadString(global::BelnoTro.Properties.Settings.Default.updateUrl);
            // IsVersionNewer gets the downloaded text unchanged; only the shown message uses the
            // trimmed text.
            if (SystemHelper.IsVersionNewer(latest, Application.ProductVersion))
            {
                MainForm.ShowMessage(StringLookup.Lookup("A new version is available: ", true) + latest.Trim(), false);
            }
        }
        catch (Exception ex)
        {
            // A failed download or compare is only logged, so a start without a connection shows
            // no error to the user.
            SystemHelper.WriteLog("Unable to check for updates", ex);
        }
    }

    [DllImport("user32.dll", EntryPoint = "MapVirtualKey")]
    private static extern uint MapVirtualKeyNative(uint uCode, uint uMapType);

    private int MapVirtualKey(uint code, uint mapType)
    {
        // The uint result is cast to int; MapVirtualKey returns 0 when it has no mapping.
        return (int) MainForm.MapVirtualKeyNative(code, mapType);
    }

    private string KeyName(int virtualKey)
    {
        // The int is narrowed to ushort and passed to the ushort overload, so high bits are
        // dropped: 0x10041 becomes 0x41.
        return this.KeyName((ushort) virtualKey);
    }

    /// <summary>
    /// The members take the values 0 to 12 in the order declared, with None as 0.
    /// </summary>
    internal enum FormAction
    {
        None,
        BindConnectKey,
        BindOpenTrackResetKey,
        BindComboFirst,
        BindComboSecond,
        BindComboThird,
        BindComboFourth,
        BindToggleKey,
        BindResetKey,
        ResetShaders,
        ShowAbout,
        ShowLog,
        OpenSupport
    }

    /// <summary>
    /// Hand and head settings the controller hub reads; PushTrackerSettings fills them.
    /// </summary>
    public sealed class TrackerSettings
    {
        public int handX;
        public int handY;
        public int handZ;
        public int handPitch;
        public int handRoll;
        public int headYOffset;
        public int headZOffset;
        public int positionSensitivity;
        public float armLength;
        public bool resetAllAxis;
        public bool followHeadset;
        public bool rotateWithHeadset;
        public bool invertX;
        public bool noloEnabled;
    }

    private sealed class StatusUpdater
    {
        public string Text;

        public void Apply()
        {
            MainForm.instance.statusBarLabel.Text = this.Text;
        }
    }

    private sealed class ErrorNotifier
    {
        public string Text;

        public void Show()
        {
            // Unlike StatusUpdater, this also appends the text and a line break to the log.
            MainForm.instance.statusBarLabel.Text = this.Text;
            MainForm.instance.logTextBox.AppendText(this.Text + Environment.NewLine);
        }
    }

    private sealed class MessageNotifier
    {
        public string Text;
        public bool IsWarning;

        public void Show()
        {
            MainForm.instance.statusBarLabel.Text = this.Text;
            MainForm.instance.logTextBox.AppendText(this.Text + Environment.NewLine);
        }
    }

    private sealed class TextUpdater
    {
        public MainForm Owner;
        public string Text;

        public void Apply()
        {
            this.Owner.infoTextBox.Text = this.Text;
        }
    }

    private sealed class HoverHandler
    {
        public object Sender;
        public MainForm Owner;
        public string Text;

        public void Apply()
        {
            this.Owner.infoTextBox.Text = this.Text;
        }
    }

    private sealed class StatusLogger
    {
        public string Title;
        public string Text;

        public void Apply()
        {
            // Each call adds one log line in the form "Title: Text"; for example, Title "Driver"
            // and Text "ready" give "Driver: ready".
            MainForm.instance.logTextBox.AppendText(this.Title + ": " + this.Text + Environment.NewLine);
        }
    }

    /// <summary>
    /// Carries the licence service's answer onto the UI thread.
    /// </summary>
    private sealed class InvokeState
    {
        public LicenseService.LicenseResult result;
        public MainForm form;

        public void Run()
        {
            this.form.ApplyLicenseState(this.result.IsValid);
        }
    }
}
