using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Threading;

/// <summary>
/// Controller channel of the driver link. Channel 0 (default) is the left hand.
/// </summary>
public enum Channel
{
    Left,
    Right
}

/// <summary>
/// 4-bit axis type codes per axis slot (OpenVR EVRControllerAxisType values).
/// </summary>
public enum ChannelCode
{
    NONE,
    TRACKPAD,
    JOYSTICK,
    TRIGGER
}

/// <summary>
/// Devices the driver should expose, as bits of SharedLayout.deviceFlags.
/// </summary>
[Flags]
public enum StatusFlags : uint
{
    LEFT_HAND = 1,
    RIGHT_HAND = 2
}

public enum InputMode
{
    Default
}

/// <summary>
/// Euler pose: angles in degrees, position in metres.
/// </summary>
public struct Pose
{
    public double Yaw;
    public double Pitch;
    public double Roll;
    public double X;
    public double Y;
    public double Z;
    public double Time;
}

/// <summary>
/// Quaternion rotation plus position.
/// </summary>
public struct MotionState
{
    public double RotW;
    public double RotX;
    public double RotY;
    public double RotZ;
    public double X;
    public double Y;
    public double Z;
}

/// <summary>
/// One controller channel: update counter, axis types, supported/latched/pressed buttons, then
/// the pose, the axes (x, y per axis) and the haptic value the driver writes back.
/// </summary>
public unsafe struct ChannelState
{
    public int counter;
    public uint axisTypes;
    public ulong supportedButtons;
    public ulong latchedButtons;
    public ulong pressedButtons;
    public Pose pose;
    public MotionState motion;
    public int useMotion;
    public float haptic;
    public fixed float axis[10];
}

/// <summary>
/// The block shared with the SteamVR driver.
/// </summary>
public struct SharedLayout
{
    public uint auxBits;
    public uint deviceFlags;
    public uint nameHash;
    public float smoothing;
    public float gain;
    public float positionX;
    public float positionY;
    public TrackingOffset calibration;
    public float trackingThreshold;
    public ChannelState leftChannel;
    public ChannelState rightChannel;
    public Pose hmdPose;
    public MotionState hmdMotion;
    public int hmdUseMotion;
    public int hmdCounter;
    public float pollDelay;
    public int pollMode;
    public int fluxX;
    public int fluxY;
    public int fluxZ;
}

public partial class SharedMemoryBridge
{
    // The driver creates the map; the app opens it.
    public const string MapName = "belnotro_driver_link";
    private readonly object sync = new object();

    private bool sharedMemActive()
    {
        return sharedMemView != null;
    }

    /// <summary>
    /// Opens the driver's map. Returns false when no driver has created it (SteamVR not running).
    /// </summary>
    public unsafe bool Connect()
    {
        lock (sync)
        {
            try
            {
                memoryMap = MemoryMappedFile.OpenExisting(MapName);
            }
            catch (FileNotFoundException)
            {
                return false;
            }
            sharedMemView = memoryMap.CreateViewAccessor(0, sizeof(SharedLayout));
            sharedMemView.SafeMemoryMappedViewHandle.AcquirePointer(ref sharedMemPointer);
            SharedState = (SharedLayout*)sharedMemPointer;
            createEventHandle();
        }
        Update();
        return true;
    }

    public unsafe void Disconnect()
    {
        lock (sync)
        {
            if (!sharedMemActive()) return;
            SharedState = null;
            sharedMemView.SafeMemoryMappedViewHandle.ReleasePointer();
            sharedMemView.Dispose();
            sharedMemView = null;
            memoryMap.Dispose();
            memoryMap = null;
        }
    }

    public unsafe void SendPose(Pose pose)
    {
        lock (sync)
        {
            if (!sharedMemActive() || !sharedMemView.CanRead) return;
            SharedState->hmdPose = pose;
            SharedState->hmdUseMotion = 0;
            Interlocked.Increment(ref SharedState->hmdCounter);
            if (mailbox != null)
                mailbox.Set();
        }
    }

    public unsafe void SendPosition(MotionState motion)
    {
        lock (sync)
        {
            if (!sharedMemActive() || !sharedMemView.CanRead) return;
            SharedState->hmdMotion = motion;
            SharedState->hmdUseMotion = 1;
            Interlocked.Increment(ref SharedState->hmdCounter);
            if (mailbox != null)
                mailbox.Set();
        }
    }

    public unsafe void SendControllerPose(Channel channel, Pose pose)
    {
        lock (sync)
        {
            if (!sharedMemActive() || !sharedMemView.CanRead) return;
            ChannelState* block = channel == default(Channel) ? &SharedState->leftChannel : &SharedState->rightChannel;
            block->pose = pose;
            block->useMotion = 0;
            Flush(channel);
        }
    }

    /// <summary>
    /// Sends a quaternion controller pose and hands back the haptic value the driver left.
    /// </summary>
    public unsafe void SendControllerQuaternion(Channel channel, MotionState motion, ref float haptic)
    {
        lock (sync)
        {
            if (!sharedMemActive() || !sharedMemView.CanRead) return;
            ChannelState* block = channel == default(Channel) ? &SharedState->leftChannel : &SharedState->rightChannel;
            block->motion = motion;
            block->useMotion = 1;
            haptic = block->haptic;
            Flush(channel);
        }
    }

    /// <summary>
    /// Sets one pressed-button bit; the channel's listener is signalled only when flush is true,
    /// so a batch of changes ends with one flushed call.
    /// </summary>
    public unsafe void SetButton(Channel channel, int index, bool pressed, bool flush)
    {
        lock (sync)
        {
            if (!sharedMemActive() || !sharedMemView.CanRead) return;
            ChannelState* block = channel == default(Channel) ? &SharedState->leftChannel : &SharedState->rightChannel;
            if (pressed)
                block->pressedButtons |= 1ul << index;
            else
                block->pressedButtons &= ~(1ul << index);
            if (flush)
                Flush(channel);
        }
    }

    public unsafe void SetAxis(Channel channel, int index, float x, float y, bool flush)
    {
        lock (sync)
        {
            if (!sharedMemActive() || !sharedMemView.CanRead) return;
            ChannelState* block = channel == default(Channel) ? &SharedState->leftChannel : &SharedState->rightChannel;
            block->axis[index * 2] = x;
            block->axis[index * 2 + 1] = y;
            if (flush)
                Flush(channel);
        }
    }

    private unsafe void Flush(Channel channel)
    {
        if (channel == default(Channel))
        {
            Interlocked.Increment(ref SharedState->leftChannel.counter);
            if (mailboxController_0 != null)
                mailboxController_0.Set();
        }
        else
        {
            Interlocked.Increment(ref SharedState->rightChannel.counter);
            if (mailboxController_1 != null)
                mailboxController_1.Set();
        }
    }

    public unsafe void SetPollDelay(float delay, int mode)
    {
        lock (sync)
        {
            if (!sharedMemActive() || !sharedMemView.CanRead) return;
            SharedState->pollDelay = delay;
            SharedState->pollMode = mode;
        }
    }

    /// <summary>
    /// Waits up to timeout ms for the driver's info update, then reads the drift it measured
    /// (degrees per axis). The arguments keep their values when the map is not open.
    /// </summary>
    public unsafe void GetCalibration(ref int x, ref int y, ref int z, int timeout)
    {
        if (!sharedMemActive()) return;
        if (infoUpdate != null)
            infoUpdate.WaitOne(timeout);
        lock (sync)
        {
            if (!sharedMemActive()) return;
            x = SharedState->fluxX;
            y = SharedState->fluxY;
            z = SharedState->fluxZ;
        }
    }

    public unsafe void ClearCalibration()
    {
        lock (sync)
        {
            if (!sharedMemActive()) return;
            SharedState->fluxX = 0;
            SharedState->fluxY = 0;
            SharedState->fluxZ = 0;
        }
    }
}
