/*
 * Drives the main form through reflection rather than through its window: the helpers read and
 * write its fields by name and invoke its members, and LoadedForm builds a form and runs its load
 * handler directly. Each test starts from LoadedForm, changes controls or fields, calls the
 * handler under test, and then checks the form's fields and controls and the persisted
 * Settings.Default. Tests that change persisted settings overwrite them again at the end. That way
 * the settings store shared by the "UI" collection does not keep the asserted values.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelnoTro.Properties;
using BelnoTro.ui;
using Xunit;

// The main window: start-up, settings round trip, VR-mode tabs, licence and trial rules, update check.
[Collection("UI")]
public class MainFormTests
{
    /// <summary>
    /// Looks up an instance field, public or not, declared on MainForm. A name that is not found
    /// makes GetField return null, so the GetValue call throws.
    /// </summary>
    private static object Get(MainForm f, string name)
    {
        return typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(f);
    }

    private static void Set(MainForm f, string name, object value)
    {
        typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(f, value);
    }

    /// <summary>
    /// Takes the first method whose name and parameter count both match, so overloads are told
    /// apart only by how many arguments are passed. A name that matches nothing throws
    /// MissingMethodException.
    /// </summary>
    private static object Call(MainForm f, string name, params object[] args)
    {
        foreach (MethodInfo m in typeof(MainForm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
        {
            if (m.Name == name && m.GetParameters().Length == args.Length) return m.Invoke(f, args);
        }
        throw new MissingMethodException(name);
    }

    private static T Ctl<T>(MainForm f, string name)
    {
        return (T) Get(f, name);
    }

    // A form as the program starts it, with the update check off and nothing reaching the network.
    private static MainForm LoadedForm(bool keepControllers = false)
    {
        Settings.Default.checkUpdate = false;
        // Unless the caller keeps them, the three stored controller choices are cleared in one
        // chained assignment before the form reads them.
        if (!keepControllers) Settings.Default.btControllerHead = Settings.Default.btControllerLeft = Settings.Default.btControllerRight = null;
        var f = new MainForm();
        // Calls the non-public load handler with the form as sender, so its setup runs without the
        // window being shown.
        typeof(MainForm).GetMethod("OnFormLoad", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { f, EventArgs.Empty });
        return f;
    }

    [Fact]
    public void SettingsRoundTripThroughSaveAndLoad()
    {
        var f = LoadedForm();
        Ctl<TrackBar>(f, "scaleTrackBar").Value = 70;
        Ctl<TrackBar>(f, "cinemaSizeTrackBar").Value = 30;
        Ctl<ComboBox>(f, "delayCombo").SelectedIndex = 2;
        Ctl<CheckBox>(f, "altModeCheck").Checked = true;
        Set(f, "resetKey", 65);
        Set(f, "cursorViewKey", 66);
        Call(f, "SaveSettings");
        f.Dispose();

        // Reload drops the in-memory values and rereads the persisted ones, so these asserts check
        // what SaveSettings wrote. The scale slider's value is persisted as deadZone.
        Settings.Default.Reload();
        Assert.Equal(70, Settings.Default.deadZone);
        Assert.Equal(66, Settings.Default.cursorViewKey);

        // The controller combos' stored choices load back as well.
        var g = LoadedForm(true);
        Assert.Equal(70, Ctl<TrackBar>(g, "scaleTrackBar").Value);
        Assert.Equal(30, Ctl<TrackBar>(g, "cinemaSizeTrackBar").Value);
        Assert.Equal(2, Ctl<ComboBox>(g, "delayCombo").SelectedIndex);
        Assert.True(Ctl<CheckBox>(g, "altModeCheck").Checked);
        Assert.True((bool) Get(g, "altModeEnabled"));
        // The hotkeys ProcessRawInput checks are the stored ones.
        Assert.Equal(65, (int) Get(g, "resetKey"));
        Assert.Equal(66, (int) Get(g, "cursorViewKey"));
        Assert.Equal("0,0,0,0", Settings.Default.reshadeShaderMapKeys);

        // Each value the test changed is overwritten and saved again, so the persisted settings no
        // longer hold the values asserted above.
        Ctl<TrackBar>(g, "scaleTrackBar").Value = 45;
        Ctl<TrackBar>(g, "cinemaSizeTrackBar").Value = 16;
        Ctl<ComboBox>(g, "delayCombo").SelectedIndex = 0;
        Ctl<CheckBox>(g, "altModeCheck").Checked = false;
        Set(g, "resetKey", 666);
        Set(g, "cursorViewKey", 666);
        Call(g, "SaveSettings");
        g.Dispose();
    }

    [Fact]
    public void VrModeChoosesTheTabs()
    {
        var f = LoadedForm();
        var tabs = Ctl<TabControl>(f, "mainTabControl");
        var combo = Ctl<ComboBox>(f, "vrModeCombo");
        // Selecting an item makes the form swap its tab pages. In the two modes checked here, the
        // conversion page and the tracking page are never present together.
        foreach (ComboBoxManager.VRMode m in combo.Items)
        {
            if (m.value == ComboBoxManager.VRMode.VrModeType.VR_CONVERSION) combo.SelectedItem = m;
        }
        Assert.True(tabs.TabPages.Contains(Ctl<TabPage>(f, "conversionTabPage")));
        Assert.False(tabs.TabPages.Contains(Ctl<TabPage>(f, "trackingTabPage")));
        foreach (ComboBoxManager.VRMode m in combo.Items)
        {
            if (m.value == ComboBoxManager.VRMode.VrModeType.VR) combo.SelectedItem = m;
        }
        Assert.False(tabs.TabPages.Contains(Ctl<TabPage>(f, "conversionTabPage")));
        Assert.True(tabs.TabPages.Contains(Ctl<TabPage>(f, "trackingTabPage")));
        Assert.True(tabs.TabPages.Contains(Ctl<TabPage>(f, "controllersTabPage")));
        Assert.True(tabs.TabPages.Contains(Ctl<TabPage>(f, "advancedTabPage")));
        f.Dispose();
    }

    [Fact]
    public void ActivationIsRefusedAndKeyStaysEditable()
    {
        var f = LoadedForm();
        Ctl<TextBox>(f, "licenseKeyTextBox").Text = "ANY-KEY";
        // The handler gets a null sender, and any key text is expected to be refused. DoEvents
        // runs queued UI messages before the asserts read the form.
        Call(f, "OnLicenseActivateClick", null, EventArgs.Empty);
        Application.DoEvents();
        Assert.False((bool) Get(f, "isLicensed"));
        Assert.True(Ctl<TextBox>(f, "licenseKeyTextBox").Enabled);
        Assert.True(Ctl<Button>(f, "activateButton").Enabled);
        Assert.Equal("License is not valid", Ctl<Label>(f, "statusBarLabel").Text);
        f.Dispose();
    }

    [Fact]
    public void UnlicensedSessionArmsTrialTimersAndExpires()
    {
        var f = LoadedForm();
        // Three sessions are counted before the start. StartCapture raises the count to four and
        // saves it, which the Reload below confirms.
        Settings.Default.xDl = 3;
        // The argument array is passed explicitly, so args holds one null element instead of being
        // null itself.
        Call(f, "StartCapture", new object[] { null });
        try
        {
            Assert.True((bool) Get(f, "isRunning"));
            var session = (System.Timers.Timer) Get(f, "sessionTimer");
            var idle = (System.Timers.Timer) Get(f, "idleTimer");
            // 749999 + 750002, plus 750000 while fewer than seven sessions were counted.
            Assert.Equal(2250001.0, session.Interval);
            Assert.False(session.AutoReset);
            Assert.True(session.Enabled);
            Assert.True(idle.Enabled);
            // The idle timer is armed at 1440000 + 750000 = 2190000.
            Assert.Equal(1440000.0 + 750000.0, idle.Interval);
            Assert.Equal(4, Settings.Default.xDl);
            Settings.Default.Reload();
            Assert.Equal(4, Settings.Default.xDl);
            long deadline = (long) Get(f, "sessionDeadline");
            // A tick is 100 ns, so dividing by 10000 gives milliseconds. The deadline lies 13999
            // to 14999 ms beyond the 2250001 ms timer interval.
            Assert.InRange(deadline - DateTime.Now.Ticks / 10000L, 2264000L, 2265000L);

            // Calling the expiry handler directly ends the session at once and starts the watch
            // that the restart check reads.
            Call(f, "OnSessionExpired");
            Assert.False((bool) Get(f, "isRunning"));
            Assert.True(((System.Diagnostics.Stopwatch) Get(f, "firstLaunchWatch")).IsRunning);

            // A restart within five minutes of that is refused.
            Call(f, "StartCapture", new object[] { null });
            Assert.False((bool) Get(f, "isRunning"));
        }
        finally
        {
            // Stops a session that is still running and writes the session count back to zero on
            // disk.
            if ((bool) Get(f, "isRunning")) Call(f, "StopCapture");
            Settings.Default.xDl = 0;
            Settings.Default.Save();
            f.Dispose();
        }
    }

    [Fact]
    public void SessionExpiryDoesNothingWhenNoneRuns()
    {
        var f = LoadedForm();
        var status = Ctl<Label>(f, "statusBarLabel");
        // Marker text that shows whether the handler writes to the status bar at all.
        status.Text = "idle";
        Call(f, "OnSessionExpired");
        Assert.Equal("idle", status.Text);
        Assert.False(((System.Diagnostics.Stopwatch) Get(f, "firstLaunchWatch")).IsRunning);
        f.Dispose();
    }

    [Fact]
    public void UpdateCheckReportsNewerAndStaysSilentForSame()
    {
        var f = LoadedForm();
        var status = Ctl<Label>(f, "statusBarLabel");
        // Next(1000) yields 0 to 999, so the port lies between 38000 and 38999.
        int port = 38000 + new Random().Next(1000);
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        string served = "1.0.1";
        var server = new Thread(() =>
        {
            // Serves exactly two requests, one per RunUpdateCheck call. The lambda captures
            // served, so the assignment below changes the second reply.
            for (int i = 0; i < 2; i++)
            {
                var ctx = listener.GetContext();
                byte[] body = System.Text.Encoding.ASCII.GetBytes(served);
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            }
        });
        server.Start();
        try
        {
            Settings.Default["updateUrl"] = "http://127.0.0.1:" + port + "/";
            status.Text = "";
            Call(f, "RunUpdateCheck");
            Assert.Contains("1.0.1", status.Text);

            served = "1.0.0";
            status.Text = "";
            Call(f, "RunUpdateCheck");
            Assert.Equal("", status.Text);
        }
        finally
        {
            // Waits up to five seconds for the server thread, stops the listener, and points
            // updateUrl back at a fixed local address.
            server.Join(5000);
            listener.Stop();
            Settings.Default["updateUrl"] = "http://127.0.0.1/version";
            f.Dispose();
        }
    }
}
