/*
 * Lists the tracker choices for the head and each hand, turns the chosen descriptors into
 * controllers, and forwards their state to a SharedMemoryBridge. Initialize creates the
 * controllers and sets up the bridge channels, then StartUpdates starts them and can run a loop
 * that calls UpdateTrackers until Stop. UpdatePose reads the head controller and caches the result
 * in lastHeadPose, which UpdateFromPose uses to place pose-based hands relative to the head. The
 * controller fields and the running flag are shared between that loop thread and the callers of
 * Stop and the mouse methods.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using static ControllerBase;
using Type = ControllerBase.Type;

public sealed class TrackerManager
{
    public TrackerManager()
    {

    }

    /// <summary>
    /// A single shared instance is created when the type loads, and GetInstance always returns that
    /// object.
    /// </summary>
    private static TrackerManager instance = new TrackerManager();

    public static TrackerManager GetInstance()
    {
        return instance;
    }

    /// <summary>
    /// Stored by Initialize and read on every pose-based hand update for offsets, arm length and
    /// the follow and rotate switches.
    /// </summary>
    private MainForm.TrackerSettings settings;
    /// <summary>
    /// Receives every controller pose, button and axis value. It is set in Initialize and also
    /// configured there.
    /// </summary>
    private SharedMemoryBridge trackerDevice;
    private ControllerBase headController;
    private ControllerBase leftController;
    private ControllerBase rightController;
    /// <summary>
    /// Polled by the update thread on each pass; Stop sets it false, so the loop exits after its
    /// current sleep.
    /// </summary>
    private bool running;
    /// <summary>
    /// Starts true, so the first ToggleMouseLock call passes true to the hook and later calls
    /// alternate.
    /// </summary>
    private bool mouseLockState = true;
    /// <summary>
    /// Written at the end of every UpdatePose and read by UpdateFromPose. It stays at its default
    /// zeros until UpdatePose has run once.
    /// </summary>
    private Pose lastHeadPose; //last head position;
    /// <summary>
    /// Builds the choices for one side. The first entry is always a NONE descriptor with a null
    /// address, which Initialize treats as "no tracker". Bluetooth, mouse and gamepad devices are
    /// offered only for hands; FreePIE entries are added only when FreePieController.IsInstalled() returns
    /// true; NOLO entries are always added.
    /// </summary>
    public static List<Descriptor> BuildDescriptors(Side side)
    {
        var deviceList = new List<Descriptor>();
        deviceList.Add(new Descriptor(Type.NONE, Side.NONE, StringTable.ht(-1425725347), null));

        // Each discovery call runs for every side, but its results are kept only for the two
        // hands.
        foreach (var device in BluetoothPeripheral.DiscoverDevices())
        {
            switch (side)
            {
                case Side.RIGHT_HAND:
                case Side.LEFT_HAND:
                    deviceList.Add(new Descriptor(Type.GARVADEX_HAND, side, device.name, device.address));
                    break;
            }
        }

        foreach (var device in RawInputMouseDevice.EnumerateDevices())
        {
            switch (side)
            {
                case Side.RIGHT_HAND:
                case Side.LEFT_HAND:
                    deviceList.Add(new Descriptor(Type.MOUSE, side, device.name, device.address));
                    break;
            }
        }

        foreach (var device in XInputDevice.ListDevices())
        {
            switch (side)
            {
                case Side.RIGHT_HAND:
                case Side.LEFT_HAND:
                    deviceList.Add(new Descriptor(Type.GAMEPAD, side, device.name, device.address));
                    break;
            }
        }
        if (FreePieController.IsInstalled())
        {
            switch (side)
            {
                case Side.HEAD:
                    // Each address is an enum name turned into a string, and Initialize hands that
                    // string to the controller. The head entries reuse the same display texts as
                    // the NOLO head entries below, so the type tells them apart.
                    deviceList.Add(new Descriptor(Type.FREEPIE, side, StringTable.ht(-1425725200), FreePieController.ADDRESS.FP_HEAD_ROT.ToString()));
                    deviceList.Add(new Descriptor(Type.FREEPIE, side, StringTable.ht(-1425725204), FreePieController.ADDRESS.FP_HEAD_POS.ToString()));
                    deviceList.Add(new Descriptor(Type.FREEPIE, side, StringTable.ht(-1425725224), FreePieController.ADDRESS.FP_HEAD_ROT_POS.ToString()));
                    deviceList.Add(new Descriptor(Type.FREEPIE, side, StringTable.ht(-1425725259), FreePieController.ADDRESS.FP_HEAD_FP_BRIDGE_POS.ToString()));
                    break;
                case Side.LEFT_HAND:
                    deviceList.Add(new Descriptor(Type.FREEPIE, side, StringTable.ht(-1425725270), FreePieController.ADDRESS.FP_LEFT.ToString()));
                    break;
                case Side.RIGHT_HAND:
                    deviceList.Add(new Descriptor(Type.FREEPIE, side, StringTable.ht(-1425725281), FreePieController.ADDRESS.FP_RIGHT.ToString()));
                    break;
            }
        }
        
        // Unlike FreePIE, these entries need no install check and are added for every side.
        switch (side)
        {
            case Side.HEAD:
                deviceList.Add(new Descriptor(Type.NOLO, side, StringTable.ht(-1425725200), NoloTracker.ADDRESS.NOLO_HEAD_ROT.ToString()));
                deviceList.Add(new Descriptor(Type.NOLO, side, StringTable.ht(-1425725204), NoloTracker.ADDRESS.NOLO_HEAD_POS.ToString()));
                deviceList.Add(new Descriptor(Type.NOLO, side, StringTable.ht(-1425725224), NoloTracker.ADDRESS.NOLO_HEAD_ROT_POS.ToString()));
                break;
            case Side.LEFT_HAND:
                deviceList.Add(new Descriptor(Type.NOLO, side, StringTable.ht(-1425725270), NoloTracker.ADDRESS.NOLO_LEFT.ToString()));
                break;
            case Side.RIGHT_HAND:
                deviceList.Add(new Descriptor(Type.NOLO, side, StringTable.ht(-1425725281), NoloTracker.ADDRESS.NOLO_RIGHT.ToString()));
                break;
        }

        return deviceList;
    }

    /// <summary>
    /// Status starts as Lost, so with no head controller the pose and motion are left exactly as
    /// the caller passed them. Only the parts the status reports are overwritten, and the rest keep
    /// the caller's values. The Z position is mirrored into both outputs, so state.Z = 0.3 gives
    /// pose.Z = motion.Z = -0.3. The X and Y quaternion parts are negated the same way as in
    /// UpdateFromMotion.
    /// </summary>
    public ControllerStatus UpdatePose(ref Pose pose, ref MotionState motion, ref bool hasMotion)
    {
        ControllerStatus status = ControllerStatus.Lost;
        if (headController != null)
        {
            ControllerState state = headController.GetState();
            status = headController.GetStatus();
            if (status == ControllerStatus.Rotation || status == ControllerStatus.RotationPosition)
            {
                // When UsesQuaternion is set the rotation goes to the motion struct and hasMotion
                // becomes true. Otherwise the angles are written directly into the pose. hasMotion
                // is never reset to false here.
                if (state.UsesQuaternion)
                {
                    hasMotion = state.UsesQuaternion;
                    motion.RotX = -state.RotX;
                    motion.RotY = -state.RotY;
                    motion.RotZ = state.RotZ;
                    motion.RotW = state.RotW;
                }
                else
                {
                    pose.Yaw = state.Yaw;
                    pose.Pitch = state.Pitch;
                    pose.Roll = state.Roll;
                }
            }
            if (status == ControllerStatus.Position || status == ControllerStatus.RotationPosition)
            {
                pose.X = state.X;
                pose.Y = state.Y;
                pose.Z = -state.Z;
                motion.X = state.X;
                motion.Y = state.Y;
                motion.Z = -state.Z;
            }
        }
        // The pose is cached even when the status is Lost, so the hands then follow whatever pose
        // the caller supplied.
        lastHeadPose = pose;
        return status;
    }

    /// <summary>
    /// Returns true if a head, left or right controller ends up set. A side whose descriptor is
    /// null or has a null address leaves its field as it was, and Stop is what clears all three.
    /// </summary>
    public bool Initialize(MainForm.TrackerSettings settings, SharedMemoryBridge device, Descriptor head, Descriptor left, Descriptor right)
    {
        bool created = false;

        this.settings = settings;
        trackerDevice = device;

        if (head != null && head.address != null)
        {
            headController = head.getControllerInstance();
            headController.Initialize(head.address);
            created = true;

            if (head.type == Type.NOLO)
            {
                // This smoothing change is made only when the head tracker is of the NOLO type.
                device.SetSmoothing(0.0001f);
            }
        }
        // When both hands name the same address, the left one is dropped, so one device never gets
        // two controller instances. UpdateTrackers then fills the left channel from Next or by
        // mirroring. When both addresses are null, left is dropped too, which changes nothing.
        if (right != null && left != null && right.address == left.address)
        {
            left = null;
        }
        if (right != null && right.address != null)
        {
            rightController = right.getControllerInstance();
            rightController.Initialize(right.address);
        }
        if (left != null && left.address != null)
        {
            leftController = left.getControllerInstance();
            leftController.Initialize(left.address);
        }
        // Axis 1 is declared as the trigger and axis 0 as the trackpad. This matches the SetAxis
        // calls in UpdateFromMotion and UpdateFromPose, which send the touch position on axis 0
        // and the trigger on axis 1.
        if (rightController != null)
        {
            device.SetFlag(StatusFlags.RIGHT_HAND, true);
            device.SetAxisType(Channel.Right, 1, ChannelCode.TRIGGER);
            device.SetAxisType(Channel.Right, 0, ChannelCode.TRACKPAD);
            device.SetSupportedButtons(Channel.Right, 12885000447u);
            created = true;
        }
        if (leftController != null)
        {
            device.SetFlag(StatusFlags.LEFT_HAND, true);
            device.SetAxisType(Channel.Left, 1, ChannelCode.TRIGGER);
            device.SetAxisType(Channel.Left, 0, ChannelCode.TRACKPAD);
            device.SetSupportedButtons(Channel.Left, 12885000447u);
            created = true;
        }
        return created;
    }

    /// <summary>
    /// States that report quaternion rotation are sent as absolute motion. All others go through
    /// the pose path, which adds head-relative offsets.
    /// </summary>
    private void UpdateController(Channel channel, ControllerState state)
    {
        if (state.UsesQuaternion)
        {
            UpdateFromMotion(channel, state);
            return;
        }
        UpdateFromPose(channel, state);
    }

    /// <summary>
    /// Sends the state's orientation and position as they are, with no head pose or settings
    /// applied. Only the X and Y rotation parts and the Z position are negated.
    /// </summary>
    private void UpdateFromMotion(Channel channel, ControllerState state)
    {
        MotionState motion = default;
        motion.RotX = -state.RotX;
        motion.RotY = -state.RotY;
        motion.RotZ = state.RotZ;
        motion.RotW = state.RotW;
        motion.X = state.X;
        motion.Y = state.Y;
        motion.Z = -state.Z;
        trackerDevice.SendControllerQuaternion(channel, motion, ref state.Haptic);
        // Cleared after the bridge call, so the haptic value held by this state object is passed
        // only once.
        state.Haptic = 0f;
        // State buttons 0 to 2 map to bridge buttons 0 to 2, and buttons 3 and 4 map to 15 and 16.
        // Only the final trigger-axis call passes true, and it is the last call of the update.
        trackerDevice.SetButton(channel, 0, state.IsButtonPressed(0), false);
        trackerDevice.SetButton(channel, 1, state.IsButtonPressed(1), false);
        trackerDevice.SetButton(channel, 2, state.IsButtonPressed(2), false);
        trackerDevice.SetButton(channel, 15, state.IsButtonPressed(3), false);
        trackerDevice.SetAxis(channel, 0, state.GetTouchX(), state.GetTouchY(), false);
        trackerDevice.SetButton(channel, 16, state.IsButtonPressed(4), false);
        trackerDevice.SetAxis(channel, 1, state.GetTrigger(), 0f, true);
    }

    /// <summary>
    /// Positions the hand relative to the cached head pose. The offset settings divided by 100 are
    /// centimetre-style values. For example, handX = 20 gives a sideways offset of 0.2, negated to
    /// -0.2 on the left channel.
    /// </summary>
    private void UpdateFromPose(Channel channel, ControllerState state)
    {
        // With rotateWithHeadset on, the head yaw is added, so a hand yaw of 10 and a head yaw of
        // 30 give 40.
        Pose pose = default;
        pose.Yaw = state.Yaw;
        if (settings.rotateWithHeadset)
        {
            pose.Yaw += lastHeadPose.Yaw;
        }
        pose.Pitch = state.Pitch + settings.handPitch;
        pose.Roll = state.Roll + settings.handRoll;
        float offsetX = settings.handX / 100f;
        if (channel == Channel.Left)
        {
            offsetX = 0f - offsetX;
        }

        // With followHeadset set, the offsets are rotated by the head's Yaw angle, so they follow the
        // direction the head faces. A tracked hand also rotates its own X/Z position. An untracked
        // hand rotates only the fixed offsets and adds its position unrotated.
        if (settings.followHeadset)
        {
            if (state.RelativeToHeadset)
            {
                // Worked case: head yaw 90, offsetX 0.2, handZ 30, and a state X and Z of 0. Then
                // cos is 0 and sin is 1, giving X = headX - 0.3 and Z = headZ + 0.2. The Y value
                // also drops by the forward distance times the sine of the head pitch.
                pose.X = lastHeadPose.X + (state.X + offsetX) * (float)Math.Cos(lastHeadPose.Yaw * Math.PI / 180.0) - (state.Z + settings.handZ / 100f) * (float)Math.Sin(lastHeadPose.Yaw * Math.PI / 180.0);
                pose.Y = lastHeadPose.Y + settings.handY / 100f - (state.Z + settings.handZ / 100f) * (float)Math.Sin(lastHeadPose.Pitch * Math.PI / 180.0);
                pose.Z = lastHeadPose.Z + (state.Z + settings.handZ / 100f) * (float)Math.Cos(lastHeadPose.Yaw * Math.PI / 180.0) + (state.X + offsetX) * (float)Math.Sin(lastHeadPose.Yaw * Math.PI / 180.0);
            }
            else
            {
                // Here the hand's own position is added without rotation, and Y ignores the head
                // pitch.
                pose.X = state.X + lastHeadPose.X + offsetX * (float)Math.Cos(lastHeadPose.Yaw * Math.PI / 180.0) - settings.handZ / 100f * (float)Math.Sin(lastHeadPose.Yaw * Math.PI / 180.0);
                pose.Y = state.Y + lastHeadPose.Y + settings.handY / 100f;
                pose.Z = state.Z + lastHeadPose.Z + settings.handZ / 100f * (float)Math.Cos(lastHeadPose.Yaw * Math.PI / 180.0) + offsetX * (float)Math.Sin(lastHeadPose.Yaw * Math.PI / 180.0);
            }
        }
        else
        {
            // This is the same result as the untracked branch above with a head yaw of 0, since
            // cos 0 = 1 and sin 0 = 0.
            pose.X = state.X + lastHeadPose.X + offsetX;
            pose.Y = state.Y + lastHeadPose.Y + settings.handY / 100f;
            pose.Z = state.Z + lastHeadPose.Z + settings.handZ / 100f;
        }

        // Pushes the hand along its own pitch by armLength. The angle is capped at 85 degrees, so for
        // example with state.Pitch = 90 and armLength = 0.1 the lift is about 0.0996 and the forward shift
        // is about -0.0087.
        pose.Y += (float)(settings.armLength * Math.Sin(Math.Min(85f, state.Pitch) * Math.PI / 180.0));
        pose.Z += (float)(settings.armLength * (-Math.Cos(Math.Min(85f, state.Pitch) * Math.PI / 180.0)));

        trackerDevice.SendControllerPose(channel, pose);

        // These are the same button and axis mappings as in UpdateFromMotion, so a change to one
        // should be made in both.
        trackerDevice.SetButton(channel, 0, state.IsButtonPressed(0), false);
        trackerDevice.SetButton(channel, 1, state.IsButtonPressed(1), false);
        trackerDevice.SetButton(channel, 2, state.IsButtonPressed(2), false);
        trackerDevice.SetButton(channel, 15, state.IsButtonPressed(3), false);
        trackerDevice.SetAxis(channel, 0, state.GetTouchX(), state.GetTouchY(), false);
        trackerDevice.SetButton(channel, 16, state.IsButtonPressed(4), false);
        trackerDevice.SetAxis(channel, 1, state.GetTrigger(), 0f, true);
    }

    /// <summary>
    /// Starts every created controller before setting running. With startThread false, nothing
    /// polls the controllers, and the caller must call UpdateTrackers itself. The thread is created
    /// with default settings, so it is a foreground thread. It repeats every 8 ms plus the time one
    /// update takes, until Stop.
    /// </summary>
    public void StartUpdates(bool startThread)
    {
        if (headController != null)
        {
            headController.Start();
        }
        if (leftController != null)
        {
            leftController.Start();
        }
        if (rightController != null)
        {
            rightController.Start();
        }
        running = true;
        if (startThread)
        {
            new Thread((ThreadStart)delegate
            {
                while (running)
                {
                    UpdateTrackers();
                    Thread.Sleep(8);
                }
            }).Start();
        }
    }

    public void Stop()
    {
        // The running flag is cleared first so the loop stops. The loop may still finish one
        // UpdateTrackers pass while the fields below are being nulled.
        running = false;
        if (headController != null)
        {
            headController.Stop();
            headController = null;
        }
        if (leftController != null)
        {
            leftController.Stop();
            leftController = null;
        }
        if (rightController != null)
        {
            rightController.Stop();
            rightController = null;
        }
    }

    public void UpdateTrackers()
    {
        // A side without a controller, or whose GetState returns null, stays null here before the
        // fallbacks below.
        ControllerState leftState = null;
        ControllerState rightState = null;
        // Each field is read once, because Stop may clear it on another thread meanwhile.
        ControllerBase left = leftController;
        ControllerBase right = rightController;
        if (left != null)
        {
            leftState = left.GetState();
        }
        if (right != null)
        {
            rightState = right.GetState();
        }
        // A state chained through Next supplies the missing hand first. Mirroring is used only
        // when no Next exists. For example, with only a right controller and no Next, the left
        // channel gets the right state too. On the pose path, that copy is placed with the negated
        // left X offset.
        if (leftState == null && rightState != null && rightState.Next != null)
        {
            leftState = rightState.Next;
        }
        if (rightState == null && leftState != null && leftState.Next != null)
        {
            rightState = leftState.Next;
        }
        if (leftState == null)
        {
            leftState = rightState;
        }
        else if (rightState == null)
        {
            rightState = leftState;
        }
        // If both states are still null, nothing is sent to the bridge in this pass.
        if (leftState != null)
        {
            UpdateController(Channel.Left, leftState);
        }
        if (rightState != null)
        {
            UpdateController(Channel.Right, rightState);
        }
    }

    /// <summary>
    /// The same mouse packet goes to every hand that is a raw mouse device, so two mouse hands both
    /// receive it. The method returns true if at least one hand took it.
    /// </summary>
    internal bool ForwardRawMouse(IntPtr device, RawInputNative.RAWMOUSE mouse, bool zoom)
    {
        bool result = false;
        if (leftController != null && leftController is RawInputMouseDevice)
        {
            ((RawInputMouseDevice)leftController).ProcessMouseInput(device, mouse, zoom);
            result = true;
        }
        if (rightController != null && rightController is RawInputMouseDevice)
        {
            ((RawInputMouseDevice)rightController).ProcessMouseInput(device, mouse, zoom);
            result = true;
        }
        return result;
    }
    internal bool HasMouseTracker()
    {
        // The type check is false for a null field, so the null checks do not change the result.
        return (leftController != null && leftController is RawInputMouseDevice) || (rightController != null && rightController is RawInputMouseDevice);
    }
    internal void ToggleMouseLock()
    {
        // The current state is passed to the hook before being flipped, so calls alternate between
        // true and false.
        InterceptMouse.hook(mouseLockState);
        mouseLockState = !mouseLockState;
    }
}
