/*
 * Tests several parts of the program, mostly by reaching non-public fields and methods through
 * reflection. These include the start button, which reads pose slots from a temporary text file,
 * writes them into a shared memory layout and launches a program through the auto-start countdown.
 * Also covered are SystemHelper's process runner and Euler conversions, the auto-start dialog on
 * its own, ParseProfiles turning controller JSON into InputBindings, OrientationTracker's rest
 * correction, and MixedRealityDetector's packet decoding. Apart from the slot file, the only
 * outside state is the registry value, temporary folder and named memory map that the first test
 * creates.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Numerics;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// FreePIE input poses (ControllerTracker, StartCapture's handler), SystemHelper.ParseProfiles,
// MixedRealityDetector and its Euler angles, AutoStartForm and the program run it starts.
[Collection("UI")]
public class OtherVersionTests
{
    /// <summary>
    /// Fixed path in the temp folder; each call to WriteSlots overwrites it.
    /// </summary>
    private static readonly string SlotFile = Path.Combine(Path.GetTempPath(), "freepie_io_6dof.txt");

    // One line per slot: yaw pitch roll x y z, as the FreePIE stand-in keeps them.
    private static void WriteSlots(params float[][] slots)
    {
        // Every float is written with the invariant culture, so 0.25 keeps a dot as separator
        // whatever the machine's locale.
        File.WriteAllLines(SlotFile, slots.Select(s => string.Join(" ", s.Select(v => v.ToString(System.Globalization.CultureInfo.InvariantCulture)))));
    }

    private static T Field<T>(object o, string name)
    {
        // Finds only non-public instance fields, looked up on the object's runtime type, so it
        // works on MainForm, ControllerTracker and AutoStartForm alike.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    [Fact]
    public unsafe void StartRunsTheFreePieTrackerAndTheAutoStartDialog()
    {
        // With no saved program the countdown starts Steam, found through its registry entry.
        string steam = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "steam-" + Guid.NewGuid().ToString("N"))).FullName;
        string marker = Path.Combine(steam, "started");
        string script = Path.Combine(steam, "steam.exe");
        // The fake launcher is a shell script that writes the arguments it receives into the
        // marker file. chmod makes it executable so Process.Start can run it.
        File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > " + marker + "\n");
        Process.Start("chmod", "+x " + script).WaitForExit();
        // The registry value points the program at the temporary folder that holds the script.
        Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\Software\\Valve\\Steam", "SteamPath", steam);
        // Slots 0, 1 and 2 hold poses with distinct numbers, so each output can be traced back to
        // its source. Slot 3 carries only 0.25, in its pitch column.
        WriteSlots(new[] { 10f, 20f, 30f, 1f, 2f, 3f }, new[] { 11f, 12f, 13f, 4f, 5f, 6f }, new[] { 21f, 22f, 23f, 7f, 8f, 9f }, new[] { 0f, 0.25f, 0f, 0f, 0f, 0f });
        // The map is created under the bridge's name and sized with sizeof(SharedLayout), which is
        // why the method is unsafe. The test later reads the whole layout from offset 0.
        using (MemoryMappedFile map = MemoryMappedFile.CreateNew(SharedMemoryBridge.MapName, sizeof(SharedLayout)))
        using (MemoryMappedViewAccessor view = map.CreateViewAccessor())
        {
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            // Default bindings (the tracker runs); the hands read slots 1 and 2 too.
            InputBindings bindings = Field<InputBindings>(form, "inputBindings");
            Assert.True(bindings.IsDefault);
            // Enables the file input and points the secondary binding's two indices at slot 1 and
            // the tertiary's primary index at slot 2.
            Field<CheckBox>(form, "freepieCheck").Checked = true;
            bindings.Secondary.PrimaryIndex = bindings.Secondary.SecondaryIndex = 1;
            bindings.Tertiary.PrimaryIndex = 2;
            Field<RadioButton>(form, "outputModeRadio3").Checked = true;
            Field<CheckBox>(form, "extraOptionCheck").Checked = true;
            Field<TrackBar>(form, "outputModeTrackBar").Value = 1;
            BelnoTro.Properties.Settings.Default.autoStartProgramPath = "";
            Field<ComboBox>(form, "vrModeCombo").SelectedIndex = 0;
            // The first invocation of the side-button handler starts the session, and the
            // identical call after the wait stops it.
            typeof(MainForm).GetMethod("OnSideActionClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            SharedLayout s = default(SharedLayout);
            Stopwatch watch = Stopwatch.StartNew();
            // Pumps messages so the form's timers and the countdown can run, and rereads the map
            // every 20 ms. The loop ends once the script has written its marker and the right
            // channel's counter is non-zero, or after 20 s.
            while ((!File.Exists(marker) || s.rightChannel.counter == 0) && watch.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
                view.Read(0, out s);
            }
            // The tracker and its thread are read before stopping, because stopping clears the
            // controllerTracker field, as the Assert.Null below shows.
            ControllerTracker tracker = Field<ControllerTracker>(form, "controllerTracker");
            Thread thread = Field<Thread>(tracker, "thread");
            typeof(MainForm).GetMethod("OnSideActionClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            form.Close();
            form.Dispose();

            Assert.Null(Field<ControllerTracker>(form, "controllerTracker"));
            Assert.False(thread.IsAlive);
            // Position: X and Z negated, all scaled by PositionScale (0.1); the headset has no rotation
            // slot in the default bindings, so it keeps the default pose's.
            Assert.Equal(new[] { -0.1, 0.2, -0.3, 0 }, new[] { s.hmdPose.X, s.hmdPose.Y, s.hmdPose.Z, s.hmdPose.Yaw }.Select(v => Math.Round(v, 5)));
            // Slot 1's rotation 11, 12, 13 passes through unchanged. Its position 4, 5, 6 becomes
            // -0.4, 0.5, -0.6 through the same negation and 0.1 scale.
            Assert.Equal(new[] { -0.4, 0.5, -0.6, 11, 12, 13 }, new[] { s.leftChannel.pose.X, s.leftChannel.pose.Y, s.leftChannel.pose.Z, s.leftChannel.pose.Yaw, s.leftChannel.pose.Pitch, s.leftChannel.pose.Roll }.Select(v => Math.Round(v, 5)));
            Assert.Equal(new[] { -0.7, 0.8, -0.9 }, new[] { s.rightChannel.pose.X, s.rightChannel.pose.Y, s.rightChannel.pose.Z }.Select(v => Math.Round(v, 5)));
            // The fourth slot's Pitch is the left trigger, axis 1.
            Assert.Equal(0.25f, s.leftChannel.axis[2]);
            // The marker holds exactly the arguments the countdown passed to the script.
            Assert.Equal("-applaunch 250820", File.ReadAllText(marker).Trim());
        }
        // The temporary launcher folder is removed after the map and view are disposed.
        Directory.Delete(steam, true);
    }

    [Fact]
    public void RunProcessReturnsTheOutputOnceTheProgramHasClosedIt()
    {
        // The helper started in the background keeps the output open for a second after the exit.
        StringBuilder output = new StringBuilder();
        // 0 is the exit code, returned only after the output stream closes. The captured text is
        // just the echoed line.
        Assert.Equal(0, SystemHelper.RunProcess("/bin/sh", "-c \"echo hi; sleep 1 &\"", output, true));
        Assert.Equal("hi", output.ToString().Trim());
    }

    [Fact]
    public void AutoStartWithNoDelayThatFinishesBeforeShowStillShowsAndCloses()
    {
        // No wait and one display (the Xvfb screen): the checker is done before the caller shows it.
        string started = null;
        // The dialog gets a delay of 0 and a callback that records the path it is handed. Join
        // waits up to 5 s for the display-checking thread to finish before Show.
        BelnoTro.ui.AutoStartForm dialog = new BelnoTro.ui.AutoStartForm(path => started = path, "/bin/true", 0);
        Field<Thread>(dialog, "displaysChecker").Join(5000);
        dialog.Show();
        Stopwatch watch = Stopwatch.StartNew();
        // Pumps messages until the dialog disposes itself. The 5 s bound makes a dialog that never
        // closes fail the asserts rather than hang the run.
        while (!dialog.IsDisposed && watch.ElapsedMilliseconds < 5000)
        {
            Application.DoEvents();
        }

        Assert.Equal("/bin/true", started);
        Assert.True(dialog.IsDisposed);
    }

    [Fact]
    public void ParseProfilesReadsIndicesEnabledScaleAndButtons()
    {
        string msg = "";
        // The three blocks fill Primary, Secondary and Tertiary in that order. Each block's width
        // lands in SecondaryIndex and its height in PrimaryIndex, so the asserted list 1, 0, 2, 3,
        // 4, 5 is the widths and heights read in order.
        InputBindings b = SystemHelper.ParseProfiles("{ extendedScreen: { width: 1, height: 0, toTheLeft: true, distance: 2.5 },"
            + " leftController: { width: 2, height: 3, toTheLeft: true, topLeft: 'grip', lowerRight: 'touchUp' },"
            + " rightController: { width: 4, height: 5, toTheLeft: false, distance: 0.5 } }", ref msg);

        Assert.Equal(new[] { 1, 0, 2, 3, 4, 5 }, new[] { b.Primary.SecondaryIndex, b.Primary.PrimaryIndex, b.Secondary.SecondaryIndex, b.Secondary.PrimaryIndex, b.Tertiary.SecondaryIndex, b.Tertiary.PrimaryIndex });
        // distance sets PositionScale, and the left block has none, so it keeps 1.0. Tertiary is
        // asserted disabled; its block is the only one here with toTheLeft false.
        Assert.Equal(2.5f, b.Primary.PositionScale);
        Assert.Equal(1.0f, b.Secondary.PositionScale);
        Assert.False(b.Tertiary.IsEnabled);
        // Button names are stored under fixed controller buttons: topLeft 'grip' under square, and
        // lowerRight 'touchUp' under PsButton.
        Assert.Equal(InputBindings.BindingProfile.SteamVRAction.grip, b.Secondary.ButtonMap[InputBindings.BindingProfile.PSMoveAction.square]);
        Assert.Equal(InputBindings.BindingProfile.SteamVRAction.touchUp, b.Secondary.ButtonMap[InputBindings.BindingProfile.PSMoveAction.PsButton]);
        // msg collects diagnostics by ref; a clean parse adds no exception text to it.
        Assert.DoesNotContain("exception", msg);
    }

    [Fact]
    public void ParseProfilesGivesNullForBadJsonAndKeepsABlockThatFails()
    {
        string msg = "";
        // Text that is not valid JSON yields null and a message naming controllers.json.
        Assert.Null(SystemHelper.ParseProfiles("{ not json", ref msg));
        Assert.Contains("controllers.json", msg);

        msg = "";
        // The unknown button name 'nothing' fails the block after its indices are read. Height 3
        // is kept, but the block is disabled, its button map stays empty, and the failure is
        // reported under the block's name.
        InputBindings b = SystemHelper.ParseProfiles("{ leftController: { width: 2, height: 3, toTheLeft: false, topLeft: 'nothing' } }", ref msg);
        Assert.Equal(3, b.Secondary.PrimaryIndex);
        Assert.False(b.Secondary.IsEnabled);
        Assert.Empty(b.Secondary.ButtonMap);
        Assert.Contains("leftController has exception", msg);
    }

    // A turn while the head also accelerates sideways, then a still head: the heading correction
    // averages only the still samples, whose gravity is straight up, so the pose stays put.
    [Fact]
    public void RestCorrectionIgnoresEarlierMovingSamples()
    {
        // Update takes a step in seconds, a gyro rate and an accelerometer vector, and returns a
        // Vector3 that the test compares.
        OrientationTracker fusion = new OrientationTracker();
        System.Numerics.Vector3 none = System.Numerics.Vector3.Zero;
        System.Numerics.Vector3 turned = none;
        // 100 steps of 0.01 s at 0.2 about Y make a turn of 0.2. Meanwhile the accelerometer reads
        // 3 sideways on top of 9.82 vertical.
        for (int i = 0; i < 100; i++)
            turned = fusion.Update(0.01f, new System.Numerics.Vector3(0, 0.2f, 0), new System.Numerics.Vector3(3, 9.82f, 0), ref none);
        System.Numerics.Vector3 still = turned;
        // 60 still steps with gravity straight up. The returned angles must end less than 0.01
        // from where the turn left them.
        for (int i = 0; i < 60; i++)
            still = fusion.Update(0.01f, none, new System.Numerics.Vector3(0, 9.82f, 0), ref none);
        Assert.True(System.Numerics.Vector3.Distance(turned, still) < 0.01f, turned + " " + still);
    }

    [Fact]
    public void MixedRealityDetectorTurnsAPacketIntoGyroAndAccelSamples()
    {
        // 497 bytes: id, 4 temperatures, 4 gyro stamps, 3x32 gyro, 4 accel stamps, 3x4 accel, 4 video stamps.
        byte[] packet = new byte[497];
        // Byte 0 is the id and the four temperatures take bytes 1 to 8. The gyro stamps therefore
        // start at 9, and the second one sits at 1 + 8 + 8 = 17.
        packet[0] = 1;
        BitConverter.GetBytes(123456789UL).CopyTo(packet, 1 + 8 + 8);
        // Gyro samples start at byte 41 (9 + 4 × 8), and each axis holds 32 shorts, 64 bytes. Axis
        // 0 is 1000 only in sample 0's eight values, axis 1 is -2000 throughout, and axis 2 rises
        // by 100 per group of eight.
        for (int j = 0; j < 32; j++)
        {
            BitConverter.GetBytes((short)(j < 8 ? 1000 : 0)).CopyTo(packet, 41 + j * 2);      // axis 0
            BitConverter.GetBytes((short)-2000).CopyTo(packet, 41 + 64 + j * 2);             // axis 1
            BitConverter.GetBytes((short)(j / 8 * 100)).CopyTo(packet, 41 + 128 + j * 2);    // axis 2
        }
        // Accel values start at 233 + 32 = 265, after the four accel stamps, with 16 bytes per
        // axis. So 265 + 4 is axis 0 sample 1, and 265 + 20 is axis 1 sample 1.
        BitConverter.GetBytes(9820u).CopyTo(packet, 233 + 32 + 4 * 4 + 4);                  // accel axis 1, sample 1
        BitConverter.GetBytes(-500).CopyTo(packet, 233 + 32 + 4);                            // accel axis 0, sample 1
        Type type = typeof(MixedRealityDetector);
        Type packetType = type.GetNestedType("hololens_sensors_packet", BindingFlags.NonPublic);
        object decoded = Activator.CreateInstance(packetType);
        // The packet struct is boxed into args and passed by ref, so the decoded copy is read back
        // from args[0].
        object[] args = { decoded, packet };
        Assert.True((bool)type.GetMethod("decodePacket", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new MixedRealityDetector(), args));
        decoded = args[0];

        Assert.Equal(123456789UL, ((ulong[])packetType.GetField("gyro_timestamp").GetValue(decoded))[1]);
        // The arguments are the raw gyro array, the sample index and an out slot that Invoke fills
        // in.
        object[] gyro = { decoded.GetType().GetField("gyro").GetValue(decoded), 0, null };
        type.GetMethod("vec3f_from_hololens_gyro", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, gyro);
        // Each sample is the mean of 8 raw values in mrad/s, negated, axes 0 and 1 swapped.
        System.Numerics.Vector3 v = (System.Numerics.Vector3)gyro[2];
        // Sample 0: axis 0 averages 1000 mrad/s, which is 1, and axis 1 averages -2. After the
        // swap and negation this gives X = 2, Y = -1, Z = 0.
        Assert.Equal(new[] { 2.0, -1.0, 0.0 }, new[] { Math.Round(v.X, 5), Math.Round(v.Y, 5), Math.Round(v.Z, 5) });
        gyro[1] = 3;
        type.GetMethod("vec3f_from_hololens_gyro", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, gyro);
        // Sample 3 averages axis 2's raw 300, so Z is -0.3.
        Assert.Equal(-0.3f, ((System.Numerics.Vector3)gyro[2]).Z, 5);
        object[] accel = { decoded.GetType().GetField("accel").GetValue(decoded), 1, null };
        type.GetMethod("vec3f_from_hololens_accel", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, accel);
        v = (System.Numerics.Vector3)accel[2];
        // Accel sample 1 holds -500 on axis 0 and 9820 on axis 1. X = -9.82 and Y = 0.5 match
        // those values divided by 1000, swapped and negated.
        Assert.Equal(new[] { -9.82, 0.5, 0.0 }, new[] { Math.Round(v.X, 5), Math.Round(v.Y, 5), Math.Round(v.Z, 5) });
    }

    [Fact]
    public void EulerAnglesFollowTheStandardFormulaAndKeepTheirSlotsAtThePole()
    {
        // Roll 30 degrees about X, then yaw 40 about Z: (pitch, roll, yaw).
        Quaternion q = Quaternion.CreateFromAxisAngle(Vector3.UnitZ, 40 * (float)Math.PI / 180) * Quaternion.CreateFromAxisAngle(Vector3.UnitX, 30 * (float)Math.PI / 180);
        // The result is in radians; only this call is scaled to degrees. Its components come back
        // as pitch, roll, yaw.
        Vector3 v = SystemHelper.QuaternionToEulerAngles(q) * (float)(180 / Math.PI);
        Assert.Equal(new[] { 0.0, 30.0, 40.0 }, new[] { Math.Round(v.X, 3), Math.Round(v.Y, 3), Math.Round(v.Z, 3) });
        // A quarter turn about Z reaches the pole; it lands in the same slot as a turn just short of it.
        v = SystemHelper.QuaternionToEulerSafe(Quaternion.CreateFromAxisAngle(Vector3.UnitZ, (float)Math.PI / 2));
        Vector3 near = SystemHelper.QuaternionToEulerSafe(Quaternion.CreateFromAxisAngle(Vector3.UnitZ, 1.5f));
        Assert.Equal(new[] { 0.0, 0.0, 1.5708 }, new[] { Math.Round(v.X, 4), Math.Round(v.Y, 4), Math.Round(v.Z, 4) });
        Assert.Equal(new[] { 0.0, 0.0, 1.5 }, new[] { Math.Round(near.X, 4), Math.Round(near.Y, 4), Math.Round(near.Z, 4) });
    }

}
