/*
 * Reads, lists and changes a display's refresh rate through user32 display-settings calls.
 * DisplayDeviceMode is the managed copy of the Win32 DEVMODE structure in its display form, and
 * each method sets its size member before a call so Windows knows which layout it received.
 * GetRefreshRate and SetRefreshRate work on the current mode, and SetRefreshRate reads the rate
 * back to confirm the change. SupportsRefreshRates builds on the full mode list from
 * ListRefreshRates.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public sealed class DisplayRefreshRates
{
    /// <summary>
    /// Sequential layout means field order and sizes must match DEVMODE exactly; with the default
    /// ANSI character set the two 32-character names take 32 bytes each, matching the ANSI
    /// functions the imports bind to.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DisplayDeviceMode
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string deviceName;
        [MarshalAs(UnmanagedType.U2)]
        public ushort specVersion;
        [MarshalAs(UnmanagedType.U2)]
        public ushort driverVersion;
        [MarshalAs(UnmanagedType.U2)]
        public ushort size;
        [MarshalAs(UnmanagedType.U2)]
        public ushort driverExtra;
        [MarshalAs(UnmanagedType.U4)]
        public uint fields;

        /// <summary>
        /// position, displayOrientation and displayFixedOutput fill the slot that DEVMODE shares
        /// with printer paper fields.
        /// </summary>
        public DisplayManager.PointL position;
        [MarshalAs(UnmanagedType.U4)]
        public uint displayOrientation;
        [MarshalAs(UnmanagedType.U4)]
        public uint displayFixedOutput;

        [MarshalAs(UnmanagedType.I2)]
        public short color;
        [MarshalAs(UnmanagedType.I2)]
        public short duplex;
        [MarshalAs(UnmanagedType.I2)]
        public short yResolution;
        [MarshalAs(UnmanagedType.I2)]
        public short ttOption;
        [MarshalAs(UnmanagedType.I2)]
        public short collate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string formName;
        [MarshalAs(UnmanagedType.U2)]
        public ushort logPixels;
        [MarshalAs(UnmanagedType.U4)]
        public uint bitsPerPel;
        [MarshalAs(UnmanagedType.U4)]
        public uint pelsWidth;
        [MarshalAs(UnmanagedType.U4)]
        public uint pelsHeight;

        [MarshalAs(UnmanagedType.U4)]
        public uint nup;
        [MarshalAs(UnmanagedType.U4)]
        public uint refreshRate;
        [MarshalAs(UnmanagedType.U4)]
        public uint icmMethod;
        [MarshalAs(UnmanagedType.U4)]
        public uint icmIntent;
        [MarshalAs(UnmanagedType.U4)]
        public uint mediaType;
        [MarshalAs(UnmanagedType.U4)]
        public uint ditherType;
        [MarshalAs(UnmanagedType.U4)]
        public uint reserved1;
        [MarshalAs(UnmanagedType.U4)]
        public uint reserved2;
        [MarshalAs(UnmanagedType.U4)]
        public uint panningWidth;
        [MarshalAs(UnmanagedType.U4)]
        public uint panningHeight;
    }


    [DllImport("user32.dll")]
    private static extern bool EnumDisplayDevices(string lpDevice, uint iDevNum, ref DisplayManager.DisplayDevice lpDisplayDevice, uint dwFlags);

    [DllImport("user32.dll")]
    public static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DisplayDeviceMode lpDevMode);

    [DllImport("user32.dll")]
    [return: MarshalAs(UnmanagedType.I4)]
    private static extern int ChangeDisplaySettingsEx(string lpszDeviceName, ref DisplayDeviceMode lpDevMode, IntPtr hwnd, uint dwflags, IntPtr lParam);
    [DllImport("User32.dll")]
    [return: MarshalAs(UnmanagedType.I4)]
    public static extern int ChangeDisplaySettings([In, Out] ref DisplayDeviceMode devMode, [MarshalAs(UnmanagedType.U4)] uint flags);

    public static int GetRefreshRate(string DeviceName)
    {
        var CapturedMode = new DisplayDeviceMode();
        // Mode number -1 is ENUM_CURRENT_SETTINGS, so this reads the active mode; 0 is returned
        // when the call fails.
        CapturedMode.size = (ushort)Marshal.SizeOf(CapturedMode);

        int frequency = 0;
        if(EnumDisplaySettings(DeviceName, -1, ref CapturedMode))
        {
            frequency = (int)CapturedMode.refreshRate;
        }

        return frequency;
    }


    public static void SetRefreshRate(string DeviceName, int refreshRate)
    {
        var CapturedMode = new DisplayDeviceMode();
        CapturedMode.size = (ushort)Marshal.SizeOf(CapturedMode);

        if (EnumDisplaySettings(DeviceName, -1, ref CapturedMode))
        {

            // fields holds only the DisplayFrequency flag, so the request asks for a new frequency
            // while the rest of the copied mode stays as it was read.
            CapturedMode.fields = (uint)DisplayManager.PrinterFieldSet.DisplayFrequency;
            CapturedMode.refreshRate = (uint)refreshRate;
            int result = ChangeDisplaySettingsEx(DeviceName, ref CapturedMode, IntPtr.Zero, (uint)DisplayManager.DisplayChangeFlags.Reset, IntPtr.Zero);

            // The rate is read back, and any mismatch turns result into 5, so the error message is
            // shown even when the call returned 0, which means success.
            if (refreshRate != GetRefreshRate(DeviceName))
                result = 5;

            if (result == 0)
            {
                MainForm.ShowMessage(DeviceName + " resolution set to " + refreshRate, false);
            }
            else
            {
                MainForm.ShowMessage(DeviceName + " Error when setting high frequency on " + DeviceName + ":" + result, false);
            }
            
        }
        
    }

    public static List<int> ListRefreshRates(string DeviceName)
    {
        var CapturedMode = new DisplayDeviceMode();
        CapturedMode.size = (ushort)Marshal.SizeOf(CapturedMode);
        List<int> frequencies = new List<int>();
        int i = 0;
        // Mode numbers start at 0 and rise until the call fails; one rate is added per mode, so a
        // rate repeats once for each resolution and color depth that offers it.
        while (EnumDisplaySettings(DeviceName, i, ref CapturedMode))
        {
            frequencies.Add((int)CapturedMode.refreshRate);
            i++;
        }

        return frequencies;
    }

    public static bool SupportsRefreshRates(string DeviceName)
    {
        var frequencies = ListRefreshRates(DeviceName);
        // True only when all three of 60, 90 and 120 appear somewhere in the mode list; the three
        // rates may come from different modes.
        return frequencies.Contains(60) && frequencies.Contains(90) && frequencies.Contains(120);
    }
}
