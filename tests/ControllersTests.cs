/*
 * Tests the hand-controller path from input to output. A TrackerManager is initialised with
 * controller descriptors and fed input: raw mouse records, a NOLO packet pushed by reflection into
 * NoloTracker's private static session, or raw Garvadex bytes. The results are then read from the
 * shared-memory channels or from UpdatePose. Tests that read channels first create the map under
 * SharedMemoryBridge.MapName, sized to SharedLayout, and disconnect the bridge before the using
 * block disposes the map. Descriptor text round trips and MainForm's combo binding are checked
 * too, and the UI collection makes xUnit run all of these serially.
 */
using System;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Reflection;
using NOLO;
using Xunit;

// Hand controllers: TrackerManager, the controller classes and the NOLO/Bluetooth packet rules.
[Collection("UI")]
public class ControllersTests
{
    /// <summary>
    /// Hand offsets and pitch come from the arguments, while roll, arm length and both
    /// head-following options are zeroed or off. The expected poses therefore depend only on these
    /// offsets and the fed input.
    /// </summary>
    private static MainForm.TrackerSettings Settings(int handX, int handY, int handZ, int handPitch)
    {
        var s = new MainForm.TrackerSettings();
        s.handX = handX;
        s.handY = handY;
        s.handZ = handZ;
        s.handPitch = handPitch;
        s.handRoll = 0;
        s.armLength = 0f;
        s.followHeadset = false;
        s.rotateWithHeadset = false;
        return s;
    }

    [Fact]
    public unsafe void MouseControllerPoseButtonsAndAxisReachTheDriverLink()
    {
        // The driver creates the map; here it is created in-process and the bridge opens it.
        using (var map = MemoryMappedFile.CreateNew(SharedMemoryBridge.MapName, sizeof(SharedLayout)))
        {
            var bridge = new SharedMemoryBridge();
            Assert.True(bridge.Connect());
            var manager = new TrackerManager();
            // The address "77" matches the device handle 77 used below; input from handle 78 must
            // not move this controller.
            var left = new ControllerBase.Descriptor(ControllerBase.Type.MOUSE, ControllerBase.Side.LEFT_HAND, "mouse", "77");
            Assert.True(manager.Initialize(Settings(20, 10, -30, 5), bridge, null, left, null));
            manager.StartUpdates(false);
            Assert.True(manager.HasMouseTracker());

            var mouse = new RawInputNative.RAWMOUSE();
            mouse.lLastX = 10;
            mouse.lLastY = -20;
            // 0x0001, 0x0010 and 0x0040 are the Raw Input down flags of the left, middle and
            // fourth mouse buttons. From them the asserts below expect button bits 0 and 1 and a
            // trigger value of 1 on axis[2].
            mouse.buttonsStr.usButtonFlags = 0x0040 | 0x0010 | 0x0001;
            // Another device's input is ignored; the chosen one drives the controller.
            manager.ForwardRawMouse(new IntPtr(78), mouse, false);
            Assert.True(manager.ForwardRawMouse(new IntPtr(77), mouse, false));
            manager.UpdateTrackers();

            ChannelState l = bridge.SharedState->leftChannel;
            ChannelState r = bridge.SharedState->rightChannel;
            Assert.Equal(0, l.useMotion);
            // The expected angles fit 0.3 degrees per mouse count: yaw is 10 * 0.3 = 3, and pitch
            // is the settings' 5 plus -20 * -0.3 = 6, giving 11.
            Assert.Equal(3.0, l.pose.Yaw, 4);
            Assert.Equal(11.0, l.pose.Pitch, 4);
            // The settings offsets are divided by 100, with X mirrored for the left hand: 20 gives
            // -0.2, 10 gives 0.1 and -30 gives -0.3.
            Assert.Equal(-0.2, l.pose.X, 4);
            Assert.Equal(0.1, l.pose.Y, 4);
            Assert.Equal(-0.3, l.pose.Z, 4);
            // With one hand chosen, the other channel gets the same state, offset to its side.
            Assert.Equal(0.2, r.pose.X, 4);
            Assert.Equal(3UL, l.pressedButtons);
            Assert.Equal(1f, l.axis[2]);
            Assert.Equal(0f, l.axis[0]);
            // The left channel is enabled with trackpad on axis 0 and trigger on axis 1.
            Assert.Equal((uint)StatusFlags.LEFT_HAND, bridge.SharedState->deviceFlags);
            Assert.Equal(0x31u, l.axisTypes);
            // The supported-button mask covers the ids 15 and 16 that buttons 3 and 4 are sent as.
            Assert.Equal(3UL << 15, l.supportedButtons & (3UL << 15));
            // A long move left stops at -90 degrees, as a long move right stops at 90.
            mouse.lLastX = -1000;
            manager.ForwardRawMouse(new IntPtr(77), mouse, false);
            manager.UpdateTrackers();
            Assert.Equal(-90.0, bridge.SharedState->leftChannel.pose.Yaw, 4);

            // Stop is expected to drop the mouse tracker. The bridge is disconnected while the map
            // from the using block is still open.
            manager.Stop();
            Assert.False(manager.HasMouseTracker());
            bridge.Disconnect();
        }
    }

    [Fact]
    public unsafe void NoloHandSendsQuaternionAndRemappedButtons()
    {
        using (var map = MemoryMappedFile.CreateNew(SharedMemoryBridge.MapName, sizeof(SharedLayout)))
        {
            var bridge = new SharedMemoryBridge();
            Assert.True(bridge.Connect());
            var manager = new TrackerManager();
            var right = new ControllerBase.Descriptor(ControllerBase.Type.NOLO, ControllerBase.Side.RIGHT_HAND, "nolo", "NOLO_RIGHT");
            Assert.True(manager.Initialize(Settings(0, 0, 0, 0), bridge, null, null, right));
            // Starting the session also clears any earlier recentre origin.
            manager.StartUpdates(false);
            NoloSession("OnData", Packet());
            manager.UpdateTrackers();

            ChannelState r = bridge.SharedState->rightChannel;
            // useMotion 1 marks a quaternion pose. The packet's rotation (0.1, 0.2, 0.3, 0.9)
            // arrives with x and y negated, and its position (0.5, 1.0, 1.0) arrives with z
            // negated.
            Assert.Equal(1, r.useMotion);
            Assert.Equal(-0.1, r.motion.RotX, 4);
            Assert.Equal(-0.2, r.motion.RotY, 4);
            Assert.Equal(0.3, r.motion.RotZ, 4);
            Assert.Equal(0.9, r.motion.RotW, 4);
            Assert.Equal(0.5, r.motion.X, 4);
            Assert.Equal(-1.0, r.motion.Z, 4);
            // NOLO 0x08 -> button 0, 0x10 -> button 2; the bit 0x02 is the trigger.
            Assert.Equal(1UL | 4UL, r.pressedButtons);
            // The touch axis (0.5, -0.25) passes unchanged into axis 0 and 1, and the 0x02 trigger
            // bit becomes a full 1 on axis[2].
            Assert.Equal(0.5f, r.axis[0]);
            Assert.Equal(-0.25f, r.axis[1]);
            Assert.Equal(1f, r.axis[2]);
            manager.Stop();
            bridge.Disconnect();
        }
    }

    /// <summary>
    /// Both NOLO tests use this one packet. The right-hand data feeds the right channel, and the
    /// headset position, initial position and rotation feed the head test's pose and recentre.
    /// </summary>
    private static NoloData Packet()
    {
        var p = new NoloData();
        p.hmdData.HMDPosition = new NOLO.Vector3 { x = 1.2f, y = 1.6f, z = -0.5f };
        p.hmdData.HMDInitPosition = new NOLO.Vector3 { x = 0.2f, y = 1.6f, z = 0f };
        p.hmdData.HMDRotation = new NOLO.Quaternion { x = 0.1f, y = 0.2f, z = 0.3f, w = 0.9f };
        p.rightData.ControllerPosition = new NOLO.Vector3 { x = 0.5f, y = 1.0f, z = 1.0f };
        p.rightData.ControllerRotation = new NOLO.Quaternion { x = 0.1f, y = 0.2f, z = 0.3f, w = 0.9f };
        p.rightData.Buttons = 0x08 | 0x10 | 0x02;
        p.rightData.ControllerTouchAxis = new NOLO.Vector2 { x = 0.5f, y = -0.25f };
        return p;
    }

    /// <summary>
    /// Reads NoloTracker's private static field session and invokes one of its private instance
    /// methods by name with a single argument, so a test can push data and events straight in.
    /// Renaming either member breaks these tests at run time, not at compile time.
    /// </summary>
    private static void NoloSession(string method, object arg)
    {
        object session = typeof(NoloTracker).GetField("session", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        session.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(session, new[] { arg });
    }

    [Fact]
    public void NoloHeadMergesIntoHmdPoseAndRecentresOnDoubleClick()
    {
        var manager = new TrackerManager();
        var head = new ControllerBase.Descriptor(ControllerBase.Type.NOLO, ControllerBase.Side.HEAD, "nolo", "nolo_head_rot_pos");
        // This bridge is never connected, so the head pose is read back through UpdatePose rather
        // than from the shared channels.
        Assert.True(manager.Initialize(Settings(0, 0, 0, 0), new SharedMemoryBridge(), head, null, null));
        // The session is static, so the origin set by the double click below would shift the other
        // NOLO test if starting did not clear it.
        manager.StartUpdates(false);
        NoloSession("OnData", Packet());

        Pose pose = default;
        MotionState motion = default;
        bool hasMotion = false;
        Assert.Equal(ControllerBase.ControllerStatus.RotationPosition, manager.UpdatePose(ref pose, ref motion, ref hasMotion));
        Assert.True(hasMotion);
        Assert.Equal(-0.1, motion.RotX, 4);
        Assert.Equal(0.9, motion.RotW, 4);
        // The headset position (1.2, 1.6, -0.5) comes back with z negated, giving X 1.2 and Z 0.5.
        Assert.Equal(1.2, pose.X, 4);
        Assert.Equal(0.5, pose.Z, 4);

        // A system-button double click moves the origin to position minus initial position.
        NoloSession("OnExpandEvent", ExpandMsgType.DoubleClickSystem);
        manager.UpdatePose(ref pose, ref motion, ref hasMotion);
        // The origin is (1.2 - 0.2, -0.5 - 0) = (1.0, -0.5) in x and z. That makes X 1.2 - 1.0 =
        // 0.2, and Z -0.5 + 0.5 = 0, which stays 0 when negated.
        Assert.Equal(0.2, pose.X, 4);
        Assert.Equal(0.0, pose.Z, 4);
        manager.Stop();
        // After Stop the head reports Lost instead of its last pose.
        Assert.Equal(ControllerBase.ControllerStatus.Lost, manager.UpdatePose(ref pose, ref motion, ref hasMotion));
    }

    [Fact]
    public void GarvadexPacketFillsBothHands()
    {
        // The packet is handed straight to OnDataReceived rather than read from a Bluetooth link.
        var hand = new GarvadexHandController();
        hand.Initialize("00:11:22:33:44:55");
        // All fields are little-endian: the id at 0, the yaw float at 1, ushort positions at 37
        // and 39, the touch X float at 41, the trigger float at 49 and the button byte at 53. The
        // second hand's trigger float is at 62 and its button byte at 66.
        var b = new byte[67];
        b[0] = 3;
        BitConverter.GetBytes(10f).CopyTo(b, 1);
        BitConverter.GetBytes((ushort)50000).CopyTo(b, 37);
        BitConverter.GetBytes((ushort)25000).CopyTo(b, 39);
        BitConverter.GetBytes(0.3f).CopyTo(b, 41);
        BitConverter.GetBytes(0.9f).CopyTo(b, 49);
        b[53] = 5;
        BitConverter.GetBytes(0.6f).CopyTo(b, 62);
        b[66] = 2;
        hand.OnDataReceived(b);

        ControllerBase.ControllerState s = hand.GetState();
        Assert.Equal(3, s.Id);
        Assert.Equal(10f, s.Yaw);
        // Positions are expected as -raw / 100000: 50000 gives -0.5 for this hand and 25000 gives
        // -0.25 for Next.
        Assert.Equal(-0.5f, s.Z);
        Assert.Equal(0.3f, s.GetTouchX());
        Assert.Equal(0.9f, s.GetTrigger());
        // Button byte 5 is bits 0 and 2, so buttons 0 and 2 are pressed and 1 is not. The second
        // hand's byte 2 is button 1.
        Assert.True(s.IsButtonPressed(0) && !s.IsButtonPressed(1) && s.IsButtonPressed(2));
        Assert.Equal(10f, s.Next.Yaw);
        Assert.Equal(-0.25f, s.Next.Z);
        Assert.Equal(0.6f, s.GetTrigger(false));
        Assert.True(s.IsButtonPressed(false, 1));
        Assert.Equal(ControllerBase.ControllerStatus.RotationPosition, hand.GetStatus());
    }

    [Fact]
    public void DescriptorSerialRoundTripAndErrorPaths()
    {
        // The constructor takes type, side, name and address, and toSerial writes them as
        // name|address|TYPE|SIDE.
        var d = new ControllerBase.Descriptor(ControllerBase.Type.GAMEPAD, ControllerBase.Side.RIGHT_HAND, "One", "One");
        string text = ControllerBase.Descriptor.toSerial(d);
        Assert.Equal("One|One|GAMEPAD|RIGHT_HAND", text);
        var back = ControllerBase.Descriptor.fromSerial(text);
        Assert.Equal(ControllerBase.Type.GAMEPAD, back.type);
        Assert.Equal(ControllerBase.Side.RIGHT_HAND, back.side);
        Assert.IsType<XInputDevice>(back.getControllerInstance());

        // fromSerial gives null for null or for text without '|'. Missing fields leave type or
        // side as NONE, and a type name not in the enum throws ArgumentException.
        Assert.Null(ControllerBase.Descriptor.fromSerial(null));
        Assert.Null(ControllerBase.Descriptor.fromSerial("no separator"));
        var two = ControllerBase.Descriptor.fromSerial("name|addr");
        Assert.Equal("addr", two.address);
        Assert.Equal(ControllerBase.Type.NONE, two.type);
        Assert.Equal(ControllerBase.Side.NONE, ControllerBase.Descriptor.fromSerial("a|b|NOLO").side);
        Assert.Throws<ArgumentException>(() => ControllerBase.Descriptor.fromSerial("a|b|NOPE|HEAD"));

        // Only some types build an instance: GAMEPAD gives an XInputDevice, while a default
        // descriptor or DASH gives null.
        Assert.Null(new ControllerBase.Descriptor().getControllerInstance());
        Assert.Null(new ControllerBase.Descriptor(ControllerBase.Type.DASH, ControllerBase.Side.HEAD, "dash", "x").getControllerInstance());
        // ToString uses the name and not the address: name x with address a gives "Nolo: x".
        Assert.Equal("Nolo: x", new ControllerBase.Descriptor(ControllerBase.Type.NOLO, ControllerBase.Side.HEAD, "x", "a").ToString());
    }
}

[Collection("UI")]
public class ControllerCombosTests
{
    [Fact]
    public void ComboSelectsTheSavedControllerAndGivesItBackForSaving()
    {
        var form = new MainForm();
        var bf = BindingFlags.NonPublic | BindingFlags.Instance;
        // The combo and BindControllerCombo are private, so they are reached by reflection, and a
        // renamed member fails here only at run time.
        var combo = (System.Windows.Forms.ComboBox)typeof(MainForm).GetField("leftHandCombo", bf).GetValue(form);
        var saved = ControllerBase.Descriptor.fromSerial("x|NOLO_LEFT|NOLO|LEFT_HAND");
        typeof(MainForm).GetMethod("BindControllerCombo", bf).Invoke(form, new object[] { combo, ControllerBase.Side.LEFT_HAND, saved });

        // The saved NOLO_LEFT entry is expected as the last item. The serial check swaps in the
        // item's own name, so the match ignores the saved name "x" and rests on address, type and
        // side.
        Assert.Equal(combo.Items.Count - 1, combo.SelectedIndex);
        var value = Assert.IsType<ControllerBase.Descriptor>(combo.SelectedValue);
        Assert.Equal("x|NOLO_LEFT|NOLO|LEFT_HAND".Replace("x|", value.name + "|"), ControllerBase.Descriptor.toSerial(value));
        // A saved controller that is no longer offered leaves nothing selected.
        typeof(MainForm).GetMethod("BindControllerCombo", bf).Invoke(form, new object[] { combo, ControllerBase.Side.LEFT_HAND, ControllerBase.Descriptor.fromSerial("pad|One|GAMEPAD|LEFT_HAND") });
        Assert.Equal(-1, combo.SelectedIndex);
        form.Dispose();
    }
}
