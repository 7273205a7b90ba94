/*
 * Tests head tracking at three levels. HeadTracker's static calibration, recentre and drift calls
 * are fed built TrackingFrames, SensorReportParser reads built 64-byte reports, and whole MainForm
 * sessions get reports and key presses packed into RAWINPUT blocks and handed to the private
 * WndProc by reflection. Every sample carries the same gyro bias (3, -2, 1), and the clock moves
 * 1000 per frame or report, which the drift comment counts as microseconds. Calibrate and
 * StartSession feed still input until calibration ends, and later asserts compare yaw with that
 * rest pose through YawDiff.
 */
using System;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// HeadTracker keeps static state, and the form tests share it: run them one at a time.
[Collection("UI")]
public class HeadTrackingTests
{
    /// <summary>
    /// The bias is added to every sample, so even a still head reports nonzero rates; SendStill
    /// uses the same 3, -2, 1.
    /// </summary>
    private const short Bias0 = 3, Bias1 = -2, Bias2 = 1;
    // 90 degrees per second at 16.4 counts per degree per second.
    private const short Turn = 1476;
    /// <summary>
    /// xUnit makes a new instance for each test, so every test's clock starts at 5000.
    /// </summary>
    private ulong tick = 5000;

    private TrackingFrame Frame(short gx)
    {
        // Both sample sets get the same timestamp and values. Only gyro X carries the turn, and
        // accel X is the only nonzero accel axis.
        TrackingFrame f = new TrackingFrame();
        tick += 1000;
        f.absoluteTime = f.absoluteTimeRight = tick;
        f.leftGyroX = f.rightGyroX = (short)(Bias0 + gx);
        f.leftGyroY = f.rightGyroY = Bias1;
        f.leftGyroZ = f.rightGyroZ = Bias2;
        f.leftAccelX = f.rightAccelX = 1024;
        return f;
    }

    private Vector3 Update(int frames, short gx)
    {
        TrackingFrame f = default(TrackingFrame);
        for (int i = 0; i < frames; i++)
        {
            f = Frame(gx);
            HeadTracker.UpdateFrame(ref f, 0f, 0f, 0f, 0f);
        }
        // rotationEuler is in radians, and 180 / pi is about 57.2958 degrees per radian. With
        // frames 0 this returns the zero vector of the default frame.
        return f.rotationEuler * (float)(180 / Math.PI);
    }

    private static float YawDiff(float a, float b)
    {
        // Wraps the difference into -180..180, so 170 against -170 gives -20 and not 340.
        float d = a - b;
        while (d > 180f) d -= 360f;
        while (d < -180f) d += 360f;
        return d;
    }

    private Vector3 Calibrate()
    {
        // HeadTracker is static, so drift and calibration left by an earlier test are cleared
        // first.
        HeadTracker.SetDrift(0f);
        HeadTracker.Reset(true, true);
        HeadTracker.RequestRecenter();
        int frames = 0;
        Vector3 angles = Vector3.Zero;
        // The 20000-frame cap turns a calibration that never ends into a failed assert instead of
        // a hung test.
        while (HeadTracker.IsRunning() && frames < 20000)
        {
            angles = Update(1, 0);
            frames++;
        }
        Assert.False(HeadTracker.IsRunning());
        // One more still frame gives the rest pose as seen once calibration has ended.
        return Update(1, 0);
    }

    [Fact]
    public void RecenterRecalibratesToTheCurrentPose()
    {
        Vector3 rest = Calibrate();
        Update(500, Turn);
        HeadTracker.RequestRecenter();
        Update(1, 0);
        // One frame after the request, calibration is running again. The 7000 still frames that
        // follow are expected to finish it and bring yaw back within 0.5 degrees of the first rest
        // pose, despite the 45-degree turn.
        Assert.True(HeadTracker.IsRunning());
        Vector3 after = Update(7000, 0);
        Assert.False(HeadTracker.IsRunning());
        Assert.InRange(Math.Abs(YawDiff(after.X, rest.X)), 0f, 0.5f);
    }

    [Fact]
    public void DriftShiftsYawEachFrameUntilReset()
    {
        Vector3 rest = Calibrate();
        HeadTracker.SetDrift(0.5f);
        // 0.5 / (10 * 1000 us) radians per frame: 1000 frames give 0.05 rad, about 2.86 degrees.
        Vector3 drifted = Update(1000, 0);
        // Drift lowers yaw, so the 2.86-degree shift is checked as -3.0 to -2.7.
        Assert.InRange(YawDiff(drifted.X, rest.X), -3.0f, -2.7f);
        HeadTracker.SetDrift(0f);
        // Setting drift back to 0 is expected to remove the whole accumulated offset on the very
        // next frame.
        Assert.InRange(Math.Abs(YawDiff(Update(1, 0).X, rest.X)), 0f, 0.5f);
    }

    [Fact]
    public void RepeatedTimestampWithDriftKeepsPoseFinite()
    {
        Calibrate();
        HeadTracker.SetDrift(0.5f);
        // Taking 1000 off before Frame adds it back repeats the last timestamp, which gives a zero
        // time step while drift is on. The asserts only require the angles to stay finite.
        tick -= 1000;
        Vector3 repeated = Update(1, 0);
        // A new strength restarts the offset, so ProcessFrame's own step is seen.
        HeadTracker.SetDrift(0.5f);
        tick -= 1000;
        TrackingFrame f = Frame(0);
        HeadTracker.ProcessFrame(ref f, 0, 0f, 0f, 0f, 0f);
        // Drift is cleared before the asserts, so the static tracker is left without drift even
        // when an assert fails.
        HeadTracker.SetDrift(0f);
        Assert.False(float.IsInfinity(repeated.X) || float.IsNaN(repeated.X));
        Assert.False(float.IsInfinity(f.rotationEuler.X) || float.IsNaN(f.rotationEuler.X));
    }

    [Fact]
    public void FrameAfterLongGapRepeatsLastPose()
    {
        Calibrate();
        Vector3 before = Update(1, 0);
        // Adding 5000 before Frame's own 1000 makes a gap of 6000 against the usual 1000. The
        // turning frame is then expected to leave the angles exactly as they were.
        tick += 5000;
        TrackingFrame f = Frame(Turn);
        HeadTracker.UpdateFrame(ref f, 0f, 0f, 0f, 0f);
        Assert.Equal(before, f.rotationEuler * (float)(180 / Math.PI));
    }

    // A sensor report as the headset sends it: buttons, volume, status, two sample sets.
    private static byte[] Report(uint tick, short gx, short gy, short gz, short ax, short ay, short az, byte volume = 0, bool mute = false, bool worn = true)
    {
        // Byte 0 bit 0x08 is mute, byte 2 is the volume and byte 8 bit 0x01 is worn. Two 16-byte
        // sample sets start at 16 and 32, each a little-endian 32-bit timestamp (the second 500
        // later) followed by six little-endian shorts.
        byte[] r = new byte[64];
        r[0] = (byte)(mute ? 0x08 : 0);
        r[2] = volume;
        r[8] = (byte)(worn ? 0x01 : 0);
        for (int s = 0; s < 2; s++)
        {
            int o = 16 + 16 * s;
            uint t = tick + (uint)(500 * s);
            r[o] = (byte)t; r[o + 1] = (byte)(t >> 8); r[o + 2] = (byte)(t >> 16); r[o + 3] = (byte)(t >> 24);
            // Accel values are shifted left 4 bits, so they must lie within -2048..2047 to fit a
            // short; 1024 becomes 16384.
            short[] v = { gx, gy, gz, (short)(ax << 4), (short)(ay << 4), (short)(az << 4) };
            for (int i = 0; i < 6; i++)
            {
                r[o + 4 + 2 * i] = (byte)v[i];
                r[o + 5 + 2 * i] = (byte)(v[i] >> 8);
            }
        }
        return r;
    }

    [Fact]
    public void ParserReadsReportFields()
    {
        byte[] r = Report(0x12345678, -300, 2, 1476, 1024, -16, 5, 17, true, true);
        TrackingFrame f = SensorReportParser.Parse(r).frame;
        // Only the low 24 bits of the timestamp survive, so 0x12345678 reads as 0x345678, and the
        // second set reads 500 later.
        Assert.Equal(0x345678ul, f.absoluteTime);
        Assert.Equal(0x345678ul + 500, f.absoluteTimeRight);
        // The accel values come back as given, so the parser undoes the 4-bit shift and keeps the
        // sign: -16 was written as -256.
        Assert.Equal(new short[] { -300, 2, 1476, 1024, -16, 5 }, new[] { f.leftGyroX, f.leftGyroY, f.leftGyroZ, f.leftAccelX, f.leftAccelY, f.leftAccelZ });
        Assert.Equal(new short[] { -300, 2, 1476, 1024, -16, 5 }, new[] { f.rightGyroX, f.rightGyroY, f.rightGyroZ, f.rightAccelX, f.rightAccelY, f.rightAccelZ });
        Assert.Equal(17, f.volume);
        Assert.True(f.muteHeld);
        Assert.True(f.worn);
    }

    // ---- The session through the window: WM_INPUT messages built in memory, handed to WndProc ----

    private static object Field(object o, string name)
    {
        // GetField gives null for a name that is not there, so a renamed field fails with
        // NullReferenceException. Call wraps any error thrown by the method in
        // TargetInvocationException.
        return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    private static object Call(object o, string name, params object[] args)
    {
        return typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    // A RAWINPUT block in the 64-bit layout: 24-byte header, then the device's data.
    private static void Send(MainForm form, int type, byte[] data)
    {
        // The block is at least the size of RAWINPUT, so reading the whole struct stays inside it.
        // The 24-byte header holds dwType and dwSize, then the 8-byte device handle and wParam,
        // which are left zero.
        int size = Math.Max(24 + data.Length, Marshal.SizeOf(typeof(RawInputNative.RAWINPUT)));
        IntPtr block = Marshal.AllocHGlobal(size);
        byte[] bytes = new byte[size];
        BitConverter.GetBytes(type).CopyTo(bytes, 0);
        BitConverter.GetBytes(size).CopyTo(bytes, 4);
        data.CopyTo(bytes, 24);
        Marshal.Copy(bytes, 0, block, size);
        // 0xFF is WM_INPUT, and lParam carries the block's address. The block is freed as soon as
        // WndProc returns, so nothing may keep the pointer.
        Message m = Message.Create(form.Handle, 0xFF, IntPtr.Zero, block);
        Call(form, "WndProc", m);
        Marshal.FreeHGlobal(block);
    }

    private static void SendHid(MainForm form, byte[] report)
    {
        // This is a RAWHID: dwSizeHid, the bytes per report, at 0, then dwCount 1 at 4, then the
        // report. Type 2 below is RIM_TYPEHID.
        byte[] data = new byte[8 + report.Length];
        BitConverter.GetBytes(report.Length).CopyTo(data, 0);
        BitConverter.GetBytes(1).CopyTo(data, 4);
        report.CopyTo(data, 8);
        Send(form, 2, data);
    }

    // RAWKEYBOARD: MakeCode, Flags (1 = key up), Reserved, VKey, Message, ExtraInformation.
    private static void SendKey(MainForm form, ushort vkey, ushort flags)
    {
        byte[] data = new byte[16];
        // Flags goes at offset 2 and VKey at 6, and type 1 below is RIM_TYPEKEYBOARD.
        BitConverter.GetBytes(flags).CopyTo(data, 2);
        BitConverter.GetBytes(vkey).CopyTo(data, 6);
        Send(form, 1, data);
    }

    /// <summary>
    /// This clock is separate from tick. Each report moves it on by 1000, and a report's second
    /// sample set is 500 later.
    /// </summary>
    private uint hidTick = 5000;

    private void SendStill(MainForm form, int count, short gx = 0)
    {
        for (int i = 0; i < count; i++)
            SendHid(form, Report(hidTick += 1000, (short)(3 + gx), -2, 1, 1024, 0, 0, 10));
    }

    // Starts a session in tracked cinema mode and feeds still reports until the program reports
    // that tracking is calibrated.
    private MainForm StartSession()
    {
        MainForm form = new MainForm();
        form.Show();
        Application.DoEvents();
        ((ComboBox)Field(form, "vrModeCombo")).SelectedIndex = 3;
        Call(form, "OnSideActionClick", null, EventArgs.Empty);
        Assert.True((bool)Field(form, "isRunning"));
        Assert.False(((ComboBox)Field(form, "vrModeCombo")).Enabled);
        // 13000 still reports cover calibration. The loop then waits up to 20 * 210 ms, sending
        // one report each time, for the form to clear awaitingTracking.
        SendStill(form, 2000 + 11000);
        for (int i = 0; i < 20 && (bool)Field(form, "awaitingTracking"); i++)
        {
            System.Threading.Thread.Sleep(210);
            SendStill(form, 1);
        }
        Assert.False((bool)Field(form, "awaitingTracking"));
        SendStill(form, 1);
        return form;
    }

    private static void Stop(MainForm form)
    {
        Call(form, "OnSideActionClick", null, EventArgs.Empty);
        form.Close();
        form.Dispose();
    }

    [Fact]
    public void SessionFollowsTurnAndStops()
    {
        MainForm form = StartSession();
        // orientation is read once and checked again after later reports. The test relies on the
        // field holding an object that is updated in place, not a copy taken now.
        Vector32 orientation = (Vector32)Field(form, "orientation");
        Assert.InRange(Math.Abs(YawDiff(orientation.X, 180f)), 0f, 0.5f);

        SendStill(form, 250, Turn);
        // 250 reports of 1000 each at 90 degrees per second make 22.5 degrees, seen as a drop in
        // yaw from 180. The 500 still reports that follow are expected to keep it there.
        Assert.InRange(YawDiff(orientation.X, 180f), -24f, -21f);
        SendStill(form, 500);
        Assert.InRange(YawDiff(orientation.X, 180f), -24f, -21f);

        Stop(form);
        Assert.False((bool)Field(form, "isRunning"));
        Assert.True(((ComboBox)Field(form, "vrModeCombo")).Enabled);
        Assert.Equal("Not connected", ((Label)Field(form, "headerLabel")).Text);
    }

    [Fact]
    public void BoundKeyRecentresDuringSession()
    {
        MainForm form = StartSession();
        Call(form, "OnBindKeyClick", null, EventArgs.Empty);
        // Releasing 0x52, the R key, after OnBindKeyClick makes it the reset key.
        SendKey(form, 0x52, 1);
        Assert.Equal(0x52, (int)Field(form, "resetKey"));

        Vector32 orientation = (Vector32)Field(form, "orientation");
        SendStill(form, 250, Turn);
        Assert.InRange(YawDiff(orientation.X, 180f), -24f, -21f);
        // Pressing the key down alone does not recentre. The release that follows is what brings
        // yaw back within 0.5 degrees of 180.
        SendKey(form, 0x52, 0);
        SendStill(form, 1);
        Assert.InRange(YawDiff(orientation.X, 180f), -24f, -21f);
        SendKey(form, 0x52, 1);
        SendStill(form, 1);
        Assert.InRange(Math.Abs(YawDiff(orientation.X, 180f)), 0f, 0.5f);
        Stop(form);
    }

    [Fact]
    public void FreePieOutputWritesPoseToSlotFile()
    {
        string file = Path.Combine(Path.GetTempPath(), "freepie_io_6dof.txt");
        MainForm form = StartSession();
        ((CheckBox)Field(form, "delayCheck")).Checked = true;
        ((ComboBox)Field(form, "delayCombo")).SelectedIndex = 3;
        SendStill(form, 250, Turn);
        Vector32 orientation = (Vector32)Field(form, "orientation");
        // The form is expected to write this fixed file in the temp folder. Its fourth line is
        // read as the slot, with X and Y parsed in the invariant culture.
        string[] slot = File.ReadAllLines(file)[3].Split(' ');
        Assert.Equal(orientation.X, float.Parse(slot[0], System.Globalization.CultureInfo.InvariantCulture), 3);
        Assert.Equal(orientation.Y, float.Parse(slot[1], System.Globalization.CultureInfo.InvariantCulture), 3);
        Stop(form);
    }

    [DllImport("libwin32stand.so")]
    private static extern int GetCursorPos(out Point point);

    private struct Point
    {
        /// <summary>
        /// Two ints, the layout of the POINT that GetCursorPos fills.
        /// </summary>
        public int X, Y;
    }

    private static int CursorX()
    {
        Point p;
        GetCursorPos(out p);
        return p.X;
    }

    // The emulation radios (off / mouse / joystick) take effect when the mode key is released.
    [Fact]
    public void ModeKeyTurnsOnTheChosenEmulation()
    {
        MainForm form = StartSession();
        // 0x4D is the M key. It is set straight into the private field instead of through the bind
        // button.
        typeof(MainForm).GetField("mouseButtonToggleKey", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, 0x4D);
        int x = CursorX();
        ((RadioButton)Field(form, "launchOptionRadio1")).Checked = true;
        SendStill(form, 50, Turn);
        SendKey(form, 0x4D, 1);
        SendStill(form, 50, Turn);
        // With the off option the release changes nothing, so the turn leaves the cursor where it
        // was.
        Assert.Equal(x, CursorX());

        ((RadioButton)Field(form, "launchOptionRadio2")).Checked = true;
        SendStill(form, 50, Turn);
        // Choosing mouse does nothing until the key is released. After that, 50 reports of turn
        // (4.5 degrees) move the cursor 30 to 60 left, and holding still leaves it there.
        Assert.Equal(x, CursorX());
        SendKey(form, 0x4D, 1);
        SendStill(form, 50, Turn);
        int moved = CursorX();
        Assert.InRange(x - moved, 30, 60);
        SendStill(form, 50);
        Assert.Equal(moved, CursorX());

        // Joystick: held turned away from where the key was pressed, the cursor keeps moving.
        ((RadioButton)Field(form, "launchOptionRadio3")).Checked = true;
        SendKey(form, 0x4D, 1);
        SendStill(form, 50, Turn);
        int held = CursorX();
        SendStill(form, 50);
        Assert.True(CursorX() < held && held < moved);
        Stop(form);
    }
}
