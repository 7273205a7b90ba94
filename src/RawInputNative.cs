/*
 * Gives P/Invoke the Win32 raw-input layouts. Sequential structs follow the native field order,
 * and the two unions are built with explicit offsets so each field sits where user32 writes it.
 * RegisterRawInputDevices takes an array of RAWINPUTDEVICE entries with their count and the size
 * of one entry. GetRawInputData copies one WM_INPUT packet into a caller buffer whose size travels
 * through the ref argument.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Raw-input structures and the user32 calls that register for and read WM_INPUT data.
/// </summary>
internal static class RawInputNative
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct RAWINPUTDEVICE
    {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 usUsagePage;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 usUsage;
        [MarshalAs(UnmanagedType.U4)]
        public Int32 dwFlags;
        /// <summary>
        /// IntPtr.Zero here makes input follow the window that has keyboard focus.
        /// </summary>
        public IntPtr hwndTarget;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct RAWINPUTHEADER
    {
        [MarshalAs(UnmanagedType.U4)]
        public Int32 dwType;
        [MarshalAs(UnmanagedType.U4)]
        public Int32 dwSize;
        public IntPtr hDevice;
        [MarshalAs(UnmanagedType.U4)]
        public Int32 wParam;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct RAWINPUTDEVICELIST
    {
        public IntPtr hDevice;
        [MarshalAs(UnmanagedType.U4)]
        public Int32 dwType;
    }

    /// <summary>
    /// Only the two counts are declared; the dwSizeHid times dwCount report bytes follow them in
    /// the buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RAWHID
    {
        [MarshalAs(UnmanagedType.U4)]
        public int dwSizeHid;
        [MarshalAs(UnmanagedType.U4)]
        public int dwCount;
    }

    /// <summary>
    /// VKey is the virtual-key code and MakeCode the scan code; Flags tells whether the key went
    /// down or up.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct RAWKEYBOARD
    {
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 MakeCode;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 Flags;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 Reserved;
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 VKey;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 Message;
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ExtraInformation;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    internal struct BUTTONSSTR
    {
        [MarshalAs(UnmanagedType.U2)]
        public ushort usButtonFlags;
        [MarshalAs(UnmanagedType.U2)]
        public ushort usButtonData;
    }

    [StructLayout(LayoutKind.Explicit)]
    internal struct RAWMOUSE
    {
        /// <summary>
        /// usFlags takes two bytes, and offsets 2 and 3 are padding so that the union at offset 4
        /// is aligned as in the native layout.
        /// </summary>
        [FieldOffset(0)]
        [MarshalAs(UnmanagedType.U2)]
        public UInt16 usFlags;
        [FieldOffset(4)]
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ulButtons;
        /// <summary>
        /// This overlays ulButtons, so the same four bytes read either as one value or as the
        /// button-flags word followed by the button-data word.
        /// </summary>
        [FieldOffset(4)]
        public BUTTONSSTR buttonsStr;
        [FieldOffset(8)]
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ulRawButtons;
        /// <summary>
        /// Signed values: the motion since the last report, or absolute coordinates when usFlags
        /// marks absolute movement.
        /// </summary>
        [FieldOffset(12)]
        public Int32 lLastX;
        [FieldOffset(16)]
        public Int32 lLastY;
        [FieldOffset(20)]
        [MarshalAs(UnmanagedType.U4)]
        public UInt32 ulExtraInformation;
    }

    /// <summary>
    /// The mouse, keyboard and hid views overlay one another after the header; only the one
    /// matching header.dwType holds meaningful data. The header takes 24 bytes in a 64-bit
    /// process (the build is AnyCPU without Prefer32Bit), so the views start at 24.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    internal struct RAWINPUT
    {
        [FieldOffset(0)]
        public RAWINPUTHEADER header;
        [FieldOffset(24)]
        public RAWMOUSE mouse;
        [FieldOffset(24)]
        public RAWKEYBOARD keyboard;
        [FieldOffset(24)]
        public RAWHID hid;
    }

    /// <summary>
    /// cbSize must be the marshaled size of one RAWINPUTDEVICE; the call returns false when
    /// registration fails.
    /// </summary>
    [DllImport("User32.dll")]
    internal static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] pRawInputDevice, uint uiNumDevices, uint cbSize);
    /// <summary>
    /// With pData set to IntPtr.Zero, the call writes the needed byte count into pcbSize;
    /// cbSizeHeader is the size of RAWINPUTHEADER.
    /// </summary>
    [DllImport("User32.dll")]
    internal static extern uint GetRawInputData(IntPtr hRawInput, uint uiCommand, IntPtr pData, ref uint pcbSize, uint cbSizeHeader);
}
