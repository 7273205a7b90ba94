/*
 * Turns raw mouse input from one chosen device into a headset-relative controller state.
 * EnumerateDevices lists devices through the Win32 raw input API, labels each one from its
 * registry location and gives it an address made from its handle. Initialize stores one such
 * address. ProcessMouseInput takes a device handle and a raw mouse record and, only between Start
 * and Stop and only for the matching handle, accumulates yaw and pitch, rebuilds the buttons and
 * steps either the zoom depth or the touch axis. GetState just returns that accumulated state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;

internal sealed class RawInputMouseDevice : ControllerBase {

    internal struct RawInputDeviceRegistration {
        [MarshalAs(UnmanagedType.U2)]
        public ushort UsagePage;
        [MarshalAs(UnmanagedType.U2)]
        public ushort Usage;
        [MarshalAs(UnmanagedType.U4)]
        public Int32 RegistrationFlags;
        public IntPtr Target;
    }

    internal struct RawInputHeader {
        [MarshalAs(UnmanagedType.U4)]
        public int DeviceType;
        [MarshalAs(UnmanagedType.U4)]
        public int DataSize;
        public IntPtr DeviceHandle;
        [MarshalAs(UnmanagedType.U4)]
        public int WParam;
    }

    internal struct RawKeyboard {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 MakeCode;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 KeyFlags;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 Reserved;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 VKey;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 Message;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 KeyExtraInformation;
    }

    internal struct RawHid {
        [MarshalAs(UnmanagedType.U4)]
        public int SizeHid;
        [MarshalAs(UnmanagedType.U4)]
        public int Count;
    }

    internal struct RawMouseButtons {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 ButtonFlags;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 ButtonDataValue;
    }

    /// <summary>
    /// Explicit offsets overlay ButtonBits and ButtonData at offset 4, so the same four bytes can
    /// be read as one value or as flags plus data.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct RawMouse {
        [FieldOffset(0)]
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 Flags;

        [FieldOffset(4)]
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ButtonBits;

        [FieldOffset(4)]
        public RawMouseButtons ButtonData;

        [FieldOffset(8)]
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 RawButtons;

        [FieldOffset(12)]
        public Int32 LastX;

        [FieldOffset(16)]
        public Int32 LastY;

        [FieldOffset(20)]
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ExtraInformation;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct RawInputPacket {
        /// <summary>
        /// Mouse, keyboard and HID bodies all start at offset 16 and overlap like a union.
        /// </summary>
        [FieldOffset(0)]
        public RawInputHeader Header;

        [FieldOffset(16)]
        public RawMouse Mouse;

        [FieldOffset(16)]
        public RawKeyboard Keyboard;

        [FieldOffset(16)]
        public RawHid Hid;
    }

    /// <summary>
    /// One element of the list GetRawInputDeviceList fills; its marshalled size is the stride used
    /// to walk that list.
    /// </summary>
    internal struct RawInputDeviceEntry {
        public IntPtr Device;
        [MarshalAs(UnmanagedType.U4)]
        public Int32 Type;
    }

    [DllImport("User32.dll")]
    static extern UInt32 GetRawInputDeviceList(IntPtr pRawInputDeviceList, ref UInt32 puiNumDevices, UInt32 cbSize);

    [DllImport("User32.dll")]
    static extern UInt32 GetRawInputDeviceInfo(IntPtr hDevice, uint uiCommand, IntPtr pData, ref uint pcbSize);

    [DllImport("User32.dll")]
    static extern bool RegisterRawInputDevices(RawInputDeviceRegistration[] pRawInputDevices, UInt32 uiNumDevices, UInt32 cbSize);

    [DllImport("User32.dll")]
    static extern UInt32 GetRawInputData(IntPtr hRawInput, UInt32 uiCommand, IntPtr pData, ref UInt32 pcbSize, UInt32 cbSizeHeader);

    /// <summary>
    /// Numbers devices whose location cannot be read; EnumerateDevices resets it, so labels restart
    /// at HID(UNKNOWN)1 on each enumeration.
    /// </summary>
    private static int unknownCounter = 0;

    static RawInputMouseDevice() {
    }

    private string address;
    /// <summary>
    /// Input is applied only while active, set by Start and cleared by Stop.
    /// </summary>
    private bool active = false;
    private ControllerState state;

    public RawInputMouseDevice() {
    }

    public override void Initialize(string arg) {
        this.address = arg;
        this.state = new ControllerState();
        this.state.RelativeToHeadset = true;
    }

    public override void Start() {
        this.active = true;
    }

    /// <summary>
    /// No device is read here; the values change only through ProcessMouseInput.
    /// </summary>
    public override ControllerState GetState() {
        return this.state;
    }

    public override void Stop() {
        this.active = false;
    }

    public override ControllerStatus GetStatus() {
        return ControllerStatus.Rotation;
    }

    /// <summary>
    /// Uses a size-then-fill pattern twice: first for the device count and list, then for each
    /// device name.
    /// </summary>
    public static List<Descriptor> EnumerateDevices() {

        RawInputMouseDevice.unknownCounter = 0;

        List<Descriptor> lDescList = new List<Descriptor>();

        UInt32 vDeviceCount = 0;
        int entrySize; int index;


        entrySize = Marshal.SizeOf(typeof(RawInputDeviceEntry));

        // A zero return from the count query is taken as success; any other return leaves the list
        // empty.
        if (GetRawInputDeviceList(IntPtr.Zero, ref vDeviceCount, (uint)entrySize) == 0) {
            IntPtr deviceList = Marshal.AllocHGlobal((int)(entrySize * vDeviceCount));
            GetRawInputDeviceList(deviceList, ref vDeviceCount, (uint)entrySize);

            for (index = 0; index < vDeviceCount; index++) {
                uint nameSize = 0;
                string deviceName;

                // Entries are read at deviceList + entrySize * index, e.g. with a 16-byte entry
                // the third starts at offset 32.
                RawInputDeviceEntry entry = (RawInputDeviceEntry)Marshal.PtrToStructure(
                                            new IntPtr((deviceList.ToInt64() + (entrySize * index))),
                                            typeof(RawInputDeviceEntry));
                // The call without a buffer only sets nameSize; the second call fills the
                // allocated buffer, which is read as an ANSI string.
                GetRawInputDeviceInfo(entry.Device, 0x20000007, IntPtr.Zero, ref nameSize);

                if (nameSize > 0) {
                    IntPtr nameBuffer = Marshal.AllocHGlobal((int)nameSize);
                    GetRawInputDeviceInfo(entry.Device, 0x20000007, nameBuffer, ref nameSize);

                    deviceName = Marshal.PtrToStringAnsi(nameBuffer);
                    // Names containing VID_146E in any letter case are skipped, and of the rest
                    // only entries of type 0 are listed.
                    if (!deviceName.ToUpper().Contains("VID_146E")) {
                        if (entry.Type == 0) {
                            Descriptor lDesc = new Descriptor();
                            // The label is the location text followed directly by the handle, e.g.
                            // location "A" and handle 1234 give "A1234"; the address is the handle
                            // alone as decimal text, which ProcessMouseInput compares against.
                            lDesc.name = GetDeviceLocation(Marshal.PtrToStringAnsi(nameBuffer)) + "" + entry.Device;
                            lDesc.address = "" + entry.Device;
                            lDescList.Add(lDesc);
                        }
                    }
                    Marshal.FreeHGlobal(nameBuffer);
                }
            }
            Marshal.FreeHGlobal(deviceList);
        }

        return lDescList;
    }

    /// <summary>
    /// The device name loses its first four characters and is split on '#', e.g. "abcdHID#X#Y#Z"
    /// gives the key SYSTEM\CurrentControlSet\Enum\HID\X\Y; a short name, fewer than three parts, a
    /// missing key or a missing value each yield the next HID(UNKNOWN) label.
    /// </summary>
    private static string GetDeviceLocation(string devicePath) {

        if (devicePath.Length <= 4) {
            return "HID(UNKNOWN)" + (++RawInputMouseDevice.unknownCounter);
        }

        devicePath = devicePath.Substring(4);

        string[] parts = devicePath.Split('#');
        if (parts.Length < 3) {
            return "HID(UNKNOWN)" + (++RawInputMouseDevice.unknownCounter);
        }

        string enumerator = parts[0];
        string deviceId = parts[1];
        string instanceId = parts[2];

        RegistryKey root = Registry.LocalMachine;

        String keyPath = String.Format("SYSTEM\\CurrentControlSet\\Enum\\{0}\\{1}\\{2}", enumerator, deviceId, instanceId);

        root = root.OpenSubKey(keyPath);
        String location = root == null ? null : (String)root.GetValue("LocationInformation");
        // The key is closed once the value is read; a null key skips both steps.
        if (root != null) root.Close();
        if (location == null) {
            return "HID(UNKNOWN)" + (++RawInputMouseDevice.unknownCounter);
        }

        String[] str = location.Split(';');
        // Only the text after the last ';' is kept, e.g. "a;b;c" gives "c"; text without ';' is
        // returned whole.
        return str[str.Length - 1];
    }

    internal void ProcessMouseInput(IntPtr device, RawInputNative.RAWMOUSE mouse, bool zoom) {

        // The handle is compared as decimal text against the address from Initialize, the same
        // form EnumerateDevices produced.
        if (this.active && this.address == "" + device) {

            // Each count of movement adds 0.3 degrees, e.g. 10 counts gives 3.0; the result is
            // kept within -90..90.
            this.state.Yaw = Math.Max(-90.0f, Math.Min(90.0f, this.state.Yaw + (mouse.lLastX * 0.3f)));
            // Pitch subtracts the Y count, e.g. lLastY 10 lowers Pitch by 3.0; near a limit the
            // clamp holds it, e.g. Yaw 89.5 plus 3.0 stays at 90.
            this.state.Pitch = Math.Max(-90.0f, Math.Min(90.0f, this.state.Pitch - (mouse.lLastY * 0.3f)));

            // Buttons is rebuilt on each packet, so a bit shows only for the packet that carries
            // its flag, e.g. flags 0x0010 alone give Buttons 2.
            this.state.Buttons = (byte)((mouse.buttonsStr.usButtonFlags & 0x0040) == 0 ? 0 : 1);
            this.state.Buttons += (byte)((mouse.buttonsStr.usButtonFlags & 0x0010) != 0 ? 0x02 : 0);
            this.state.Buttons += (byte)((mouse.buttonsStr.usButtonFlags & 0x0004) != 0 ? 0x04 : 0);
            this.state.Buttons += (byte)((mouse.buttonsStr.usButtonFlags & 0x0100) != 0 ? 0x10 : 0);

            // (0x0001) MOUSE_LEFT_BUTTON_DOWN
            this.state.Trigger = (mouse.buttonsStr.usButtonFlags & 0x0001) == 0 ? 0 : 1;

            // A left-down flag also adds 0x20, e.g. flags 0x0001 alone give Trigger 1 and Buttons
            // 0x20.
            if (this.state.Trigger > 0.0f) {
                this.state.Buttons += (0x20);
            }


            // When flag 0x0400 is set, usButtonData is read as a signed 16-bit value, e.g. 0xFF88
            // is -120.
            if ((mouse.buttonsStr.usButtonFlags & 0x0400) > 0) {
                if (zoom) {
                    // In zoom mode, scrolling toward the user moves Z up toward 0 and
                    // scrolling away moves it down toward -1, in steps of 0.01.
                    if ((Int16)mouse.buttonsStr.usButtonData < 0) {
                        this.state.Z = Math.Min(0.0f, this.state.Z + 0.01f);
                        return;
                    }
                    // A zero value also reaches this step and lowers Z.
                    this.state.Z = Math.Max(-1.0f, this.state.Z - 0.01f);
                } else {
                    // Outside zoom mode the bit 0x08 reflects TouchY before this wheel step,
                    // and TouchY moves by 0.1 within -1 to 1.
                    this.state.Buttons += (byte)((Math.Abs(this.state.TouchY) > 0.1f ? 0x08 : 0));

                    // Positive data raises TouchY and returns; zero or negative data lowers it.
                    if ((Int16)mouse.buttonsStr.usButtonData > 0) {
                        this.state.TouchY = Math.Min(1.0f, this.state.TouchY + 0.1f);
                        return;
                    }
                    this.state.TouchY = Math.Max(-1.0f, this.state.TouchY - 0.1f);
                }
            }
        }
    }
}
