/*
 * Tests SharedMemoryBridge against a shared-memory map that the test creates, so the test plays
 * the driver side. The tests also cover MainForm's capture sessions and SteamVR driver folder
 * handling. Each SteamVrLinkTests instance creates the named map, opens it again by name and pins
 * a raw SharedLayout pointer into a view. Assertions therefore read exactly the bytes the bridge
 * wrote, and tests can also plant fields for the bridge to read back, such as haptic and flux.
 * MainForm is driven through private members by reflection: StartSession loads the form, swaps in
 * a fresh stopwatch, picks a mode and calls StartCapture. SteamVrDriverSetupTests points the
 * steamVRFolder setting at a temporary directory and restores the saved value in Dispose.
 */
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelnoTro.ui;
using Xunit;

// One driver map name per process: these tests run one at a time with the other form tests.
[Collection("UI")]
public unsafe class SteamVrLinkTests : IDisposable
{
    // The driver side: it creates the map the program opens, and reads it through its own view.
    private readonly MemoryMappedFile host = MemoryMappedFile.CreateNew(SharedMemoryBridge.MapName, sizeof(SharedLayout));
    /// <summary>
    /// A second handle opened by name, as a separate process would open it; the pointer view is
    /// taken from this handle, not from host.
    /// </summary>
    private readonly MemoryMappedFile opened;
    private readonly MemoryMappedViewAccessor view;
    /// <summary>
    /// Raw pointer into the view, usable only between AcquirePointer in the constructor and
    /// ReleasePointer in Dispose.
    /// </summary>
    private readonly SharedLayout* reader;

    public SteamVrLinkTests()
    {
        this.opened = MemoryMappedFile.OpenExisting(SharedMemoryBridge.MapName);
        // The view starts at offset 0 and is exactly sizeof(SharedLayout) long, the same size host
        // was created with, so reader covers the whole layout.
        this.view = this.opened.CreateViewAccessor(0, sizeof(SharedLayout));
        byte* p = null;
        // AcquirePointer stores the view's base address in p and holds a reference on the handle,
        // so the memory stays mapped until ReleasePointer.
        this.view.SafeMemoryMappedViewHandle.AcquirePointer(ref p);
        this.reader = (SharedLayout*) p;
    }

    public void Dispose()
    {
        // Must come before the view is disposed, to balance AcquirePointer.
        this.view.SafeMemoryMappedViewHandle.ReleasePointer();
        this.view.Dispose();
        this.opened.Dispose();
        // Disposing every handle frees the name, so the next test's CreateNew with the same
        // MapName does not fail because the map still exists.
        this.host.Dispose();
    }

    [Fact]
    public void PosesButtonsAndAxesReachTheDriverMap()
    {
        SharedMemoryBridge link = new SharedMemoryBridge();
        Assert.True(link.Connect());
        link.SendPose(new Pose { Yaw = 30, Pitch = -10, Roll = 5, X = 0.1, Y = 1.6, Z = -0.2 });
        link.SendControllerPose(Channel.Right, new Pose { Yaw = 90, X = 0.4 });
        // With the last argument false, the bit is staged without bumping leftChannel.counter,
        // which stays 0 on the next line.
        link.SetButton(Channel.Left, 32, true, false);
        Assert.Equal(0, this.reader->leftChannel.counter);
        // The axis call flushes the batch: one count for the button and the axis together.
        link.SetAxis(Channel.Left, 1, 0.75f, 0.25f, true);

        Assert.Equal(30, this.reader->hmdPose.Yaw);
        Assert.Equal(1.6, this.reader->hmdPose.Y);
        Assert.Equal(1, this.reader->hmdCounter);
        Assert.Equal(90, this.reader->rightChannel.pose.Yaw);
        Assert.Equal(0.4, this.reader->rightChannel.pose.X);
        // Button index 32 sets bit 32 of the 64-bit mask: 1ul << 32 = 4294967296.
        Assert.Equal(1ul << 32, this.reader->leftChannel.pressedButtons);
        // Each axis takes two float slots, so axis index 1 fills axis[2] (0.75) and axis[3]
        // (0.25).
        Assert.Equal(0.75f, this.reader->leftChannel.axis[2]);
        Assert.Equal(0.25f, this.reader->leftChannel.axis[3]);
        Assert.Equal(1, this.reader->leftChannel.counter);
        // The right channel was counted once, by SendControllerPose.
        Assert.Equal(1, this.reader->rightChannel.counter);
        // With the last argument true, the release is written at once and clears bit 32 without
        // any further call.
        link.SetButton(Channel.Left, 32, false, true);
        Assert.Equal(0ul, this.reader->leftChannel.pressedButtons);
        link.Disconnect();
    }

    /// <summary>
    /// Sets the private field first when value is not null, then returns its current value; null
    /// therefore cannot be written through this helper.
    /// </summary>
    private static object Field(MainForm f, string name, object value = null)
    {
        FieldInfo field = typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        if (value != null) field.SetValue(f, value);
        return field.GetValue(f);
    }

    private static object Call(MainForm f, string name, params object[] args)
    {
        // Reflection Invoke wraps any exception thrown inside the method in a
        // TargetInvocationException.
        return typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, args);
    }

    // A session as Start runs it, in the given mode, with no trial restart block.
    private static MainForm StartSession(ComboBoxManager.VRMode.VrModeType mode)
    {
        BelnoTro.Properties.Settings.Default.checkUpdate = false;
        MainForm f = new MainForm();
        Call(f, "OnFormLoad", f, EventArgs.Empty);
        // A new Stopwatch is not running and reads zero elapsed time.
        Field(f, "firstLaunchWatch", new System.Diagnostics.Stopwatch());
        // With the FreePIE input box unticked no FreePIE tracker overwrites the pose.
        ((CheckBox) Field(f, "freepieCheck")).Checked = false;
        ComboBox modes = (ComboBox) Field(f, "vrModeCombo");
        // Leaves the current selection unchanged if no item has the requested mode.
        foreach (ComboBoxManager.VRMode m in modes.Items)
            if (m.value == mode) modes.SelectedItem = m;
        // The null is wrapped in an object[] so it reaches StartCapture as one argument; passed
        // bare, it would become a null params array.
        Call(f, "StartCapture", new object[] { null });
        return f;
    }

    [Fact]
    public void VrSessionConnectsTheRenderWorkerAndSendsTheHeadPose()
    {
        MainForm f = StartSession(ComboBoxManager.VRMode.VrModeType.VR);
        // driverLink is set off the test thread, so this polls up to 200 × 10 ms, about 2 s.
        for (int i = 0; i < 200 && Field(f, "driverLink") == null; i++) Thread.Sleep(10);
        Assert.NotNull(Field(f, "driverLink"));

        // X = 40 arrives as Yaw 40 and Y = 10 as Pitch -10, so the pitch sign is inverted on the
        // way to the map.
        Vector32 head = new Vector32();
        head.X = 40f;
        head.Y = 10f;
        Call(f, "SendPoseToVirtualDevice", head);
        Assert.Equal(40, this.reader->hmdPose.Yaw);
        Assert.Equal(-10, this.reader->hmdPose.Pitch);
        int sent = this.reader->hmdCounter;

        Call(f, "StopCapture");
        // After StopCapture the same call must not reach the map, so hmdCounter keeps the value it
        // had after the first send.
        Call(f, "SendPoseToVirtualDevice", head);
        Assert.Equal(sent, this.reader->hmdCounter);
        f.Dispose();
    }

    [Fact]
    public void SbsSessionOpensTheSbsWindowAndStopClosesIt()
    {
        MainForm f = StartSession(ComboBoxManager.VRMode.VrModeType.NONVR_SBS_SLOW);
        SbsWindow window = (SbsWindow) Field(f, "sbsWindow");
        Assert.True(window.Visible);
        // In SBS mode the target window is the form's own handle, and no driver link is made.
        Assert.Equal(f.Handle, (IntPtr) Field(f, "targetWindow"));
        Assert.Null(Field(f, "driverLink"));

        Call(f, "StopCapture");
        Assert.Null(Field(f, "sbsWindow"));
        // StopCapture both disposes the window and clears the field.
        Assert.True(window.IsDisposed);
        f.Dispose();
    }

    [Fact]
    public void QuaternionSendReturnsTheHapticAndHeadMotionIsMarked()
    {
        SharedMemoryBridge link = new SharedMemoryBridge();
        Assert.True(link.Connect());
        // Plants a haptic value as the driver would; SendControllerQuaternion hands the right
        // channel's value back through the ref argument.
        this.reader->rightChannel.haptic = 0.5f;
        float haptic = 0;
        link.SendControllerQuaternion(Channel.Right, new MotionState { RotW = 1, Y = 1.2 }, ref haptic);
        // A MotionState send sets hmdUseMotion to 1 and writes the position into hmdMotion rather
        // than hmdPose.
        link.SendPosition(new MotionState { RotW = 0.7, RotY = 0.7, Z = -0.5 });

        Assert.Equal(0.5f, haptic);
        Assert.Equal(1, this.reader->hmdUseMotion);
        Assert.Equal(-0.5, this.reader->hmdMotion.Z);
        link.Disconnect();
    }

    [Fact]
    public void NameHashIsMurmurHash2WithSeed313()
    {
        SharedMemoryBridge link = new SharedMemoryBridge();
        Assert.True(link.Connect());
        // MurmurHash2 of the upper-cased name's bytes: a one-byte and a three-byte tail.
        link.SetNameHash("abcde");
        Assert.Equal(0xbf134e9cu, this.reader->nameHash);
        link.SetNameHash("ABCDEFG");
        Assert.Equal(0x234431a8u, this.reader->nameHash);
        // Only the sixth byte differs from the previous name, and it lies in the three-byte tail,
        // so this checks that tail bytes feed the hash.
        link.SetNameHash("ABCDEXG");
        Assert.Equal(0x055341e1u, this.reader->nameHash);
        link.Disconnect();
    }

    [Fact]
    public void DisconnectStopsFurtherWrites()
    {
        SharedMemoryBridge link = new SharedMemoryBridge();
        Assert.True(link.Connect());
        link.SendPose(new Pose { Yaw = 1 });
        link.Disconnect();
        // After Disconnect each writer does nothing: the pose and counter written before stay, and
        // untouched fields keep their initial zeros.
        link.SendPose(new Pose { Yaw = 2 });
        link.SendControllerPose(Channel.Left, new Pose { Yaw = 3 });
        link.SetButton(Channel.Left, 0, true, true);
        link.SetAxis(Channel.Left, 0, 1f, 1f, true);
        link.SetFlag(StatusFlags.LEFT_HAND, true);

        Assert.Equal(1, this.reader->hmdPose.Yaw);
        Assert.Equal(1, this.reader->hmdCounter);
        Assert.Equal(0, this.reader->leftChannel.pose.Yaw);
        Assert.Equal(0ul, this.reader->leftChannel.pressedButtons);
        Assert.Equal(0u, this.reader->deviceFlags);
    }

    [Fact]
    public void CalibrationReadsAndClearsTheDriversDrift()
    {
        SharedMemoryBridge link = new SharedMemoryBridge();
        Assert.True(link.Connect());
        // Plants drift values as the driver would; GetCalibration copies them into the three ref
        // arguments.
        this.reader->fluxX = 3;
        this.reader->fluxY = -4;
        this.reader->fluxZ = 5;
        int x = 0, y = 0, z = 0;
        link.GetCalibration(ref x, ref y, ref z, 10);
        Assert.Equal(new[] { 3, -4, 5 }, new[] { x, y, z });
        link.ClearCalibration();
        // ClearCalibration writes zero back into the map; fluxY is checked because its nonzero
        // value was negative.
        Assert.Equal(0, this.reader->fluxY);
        link.Disconnect();
    }

}

[Collection("UI")]
public class SteamVrDriverSetupTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own uniquely named SteamVR
    /// directory.
    /// </summary>
    private readonly string steamVr = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "steamvr-" + Guid.NewGuid().ToString("N"))).FullName;
    /// <summary>
    /// Settings.Default is shared across the process, so the old folder is saved here and put back
    /// in Dispose.
    /// </summary>
    private readonly string saved = BelnoTro.Properties.Settings.Default.steamVRFolder;

    public void Dispose()
    {
        BelnoTro.Properties.Settings.Default.steamVRFolder = this.saved;
        // The recursive delete also removes any driver files a test installed.
        Directory.Delete(this.steamVr, true);
    }

    private static void Click(MainForm f, string button)
    {
        object control = typeof(MainForm).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        // Raises the button's Click handlers by calling the protected Control.OnClick, with no
        // need for a visible window.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }

    private static string Status(MainForm f)
    {
        return ((Label) typeof(MainForm).GetField("statusBarLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f)).Text;
    }

    [Fact]
    public void InstallCopiesThePlaceholderDriverAndRemoveDeletesIt()
    {
        BelnoTro.Properties.Settings.Default.steamVRFolder = this.steamVr;
        string manifest = Path.Combine(this.steamVr, "drivers", AppPaths.DriverName, "driver.vrdrivermanifest");
        using (MainForm f = new MainForm())
        {
            // With the setting pointing at the temporary folder, this click installs the driver
            // manifest under drivers/DriverName.
            Click(f, "steamVrBrowseButton");
            Assert.True(File.Exists(manifest));
            Assert.Equal(this.steamVr, BelnoTro.Properties.Settings.Default.steamVRFolder);

            // This click removes the driver directory and clears the folder setting to an empty
            // string.
            Click(f, "browseFolderButton");
            Assert.False(Directory.Exists(Path.GetDirectoryName(manifest)));
            Assert.Equal(string.Empty, BelnoTro.Properties.Settings.Default.steamVRFolder);
        }
    }

    [Fact]
    public void WithoutTheDriverMapConnectFails()
    {
        SharedMemoryBridge link = new SharedMemoryBridge();
        // No map with MapName exists here, so Connect must fail.
        Assert.False(link.Connect());
    }

    [Fact]
    public void MissingSteamVrFolderIsReported()
    {
        string missing = Path.Combine(this.steamVr, "absent");
        BelnoTro.Properties.Settings.Default.steamVRFolder = missing;
        using (MainForm f = new MainForm())
        {
            Click(f, "steamVrBrowseButton");
            // The status bar names the missing path, and the click must not create the folder.
            Assert.Contains(missing, Status(f));
        }
        Assert.False(Directory.Exists(missing));
    }
}
