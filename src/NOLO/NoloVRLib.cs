/*
 * Interop declarations for a native library. They cover cdecl callback delegates, enums for
 * callback, device and double-click message kinds, and byte-packed structs mirroring the native
 * layout of controller, HMD, base-station and pose data. Vector2, Vector3 and Quaternion are
 * declared here as plain float structs, so inside this namespace those names refer to them.
 */
using System.Runtime.InteropServices;

namespace NOLO
{
    /// <summary>
    /// Cdecl lets native code call these delegates with the C calling convention. A delegate handed
    /// to native code must stay referenced from managed code while native code can still call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void funcCallback();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void expandMsgFunc(ExpandMsgType msg);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void DataCallback(NoloData data);

    public enum CallBackType
    {
        Connected,
        Disconnected,
        Data,
        Expand
    }

    /// <summary>
    /// Pack = 1 removes all padding, so field order and types must match the native struct byte for
    /// byte. Here that means three structs laid end to end.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NoloData
    {
        public Controller leftData;
        public Controller rightData;
        public HMD hmdData;
    }

    /// <summary>
    /// The values start at 1; no member has the value 0.
    /// </summary>
    public enum ExpandMsgType
    {
        DoubleClickMenu = 1,
        DoubleClickSystem = 2,
    }

    public enum NoloDeviceType
    {
        HmdDevice = 0,
        LeftControllerDevice = 1,
        RightControllerDevice = 2,
        BaseStationDevice = 3
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BaseStation
    {
        public int BaseStationVersionID;
        public int BaseStationPower;
    }

    /// <summary>
    /// Sequential packed layout: reordering or retyping any field shifts every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Controller
    {
        public int ControllerVersionID;
        public Vector3 ControllerPosition;
        public Quaternion ControllerRotation;
        public uint Buttons;
        public int ControllerTouched;
        public Vector2 ControllerTouchAxis;
        public int ControllerBattery;
        public int state;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ControllerStates
    {
        public uint noloButtons;
        public uint noloButtonTouch;
        public Vector2 touchpadAxis;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HMD
    {
        public int HMDVersionID;
        public Vector3 HMDPosition;
        public Vector3 HMDInitPosition;
        public uint HMDTwoPointDriftAngle;
        public Quaternion HMDRotation;
        public int state;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Nolo_Pose
    {    
        public Vector3 pos;
        public Quaternion rot;
    }

    /// <summary>
    /// The components are laid out as x, y, z, w, with w last.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Vector2
    {
        public float x;
        public float y;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;
    }

    
}
