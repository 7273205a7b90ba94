/*
 * Declares the user32 display functions with the structs and enums they marshal, and uses them to
 * print the attached displays to the console and to set a display's refresh rate to 90 Hz. Each
 * enumeration call needs the Size field of its struct set to Marshal.SizeOf first. This is why the
 * loops reset it after every call that may have rewritten the struct.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

/// <summary>
/// Class for getting and setting the screen settings
/// </summary>
public sealed partial class DisplayManager
{
    #region extern
    // ReSharper disable InconsistentNaming

    [DllImport("user32.dll")]
    private static extern ChangeResult ChangeDisplaySettingsEx(
        string lpszDeviceName,
        ref DeviceMode lpDevMode,
        IntPtr hwnd,
        DisplayChangeFlags dwflags,
        IntPtr lParam);

    /// <summary>
    /// Same entry point, but it takes the flags as a raw number, so a caller can pass 0.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern ChangeResult ChangeDisplaySettingsEx(
        string lpszDeviceName,
        ref DeviceMode lpDevMode,
        IntPtr hwnd,
        UInt32 dwflags,
        IntPtr lParam);


    /// <summary>
    /// With a null lpDevice, iDevNum indexes the display adapters. With an adapter name, it indexes
    /// the monitors on that adapter. It returns false once the index passes the end.
    /// </summary>
    [DllImport("user32.dll")]
    private static extern bool EnumDisplayDevices(string lpDevice, uint iDevNum,
        ref DisplayDevice lpDisplayDevice, uint dwFlags);

    /// <summary>
    /// A modeNum of -1 returns the current mode rather than a mode from the list.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool EnumDisplaySettings(string deviceName, int modeNum, ref DeviceMode devMode);



    /// <summary>
    /// Explicit offsets let the printer fields and the display fields share bytes 44 to 59, as in
    /// the native DEVMODE union. The name at offset 0 is marshalled as 32 ANSI characters.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi)]
    public struct DeviceMode
    {
        [FieldOffset(0)] [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string DeviceName;
        [FieldOffset(32)] public Int16 SpecVersion;
        [FieldOffset(34)] public Int16 DriverVersion;
        [FieldOffset(36)] public Int16 Size;
        [FieldOffset(38)] public Int16 DriverExtra;
        [FieldOffset(40)] public PrinterFieldSet Fields;

        [FieldOffset(44)] private Int16 Orientation;
        [FieldOffset(46)] private Int16 PaperSize;
        [FieldOffset(48)] private Int16 PaperLength;
        [FieldOffset(50)] private Int16 PaperWidth;
        [FieldOffset(52)] private Int16 Scale;
        [FieldOffset(54)] private Int16 Copies;
        [FieldOffset(56)] private Int16 DefaultSource;
        [FieldOffset(58)] private Int16 PrintQuality;

        /// <summary>
        /// Position is two Int32 values, so it covers the same bytes, 44 to 51, as Orientation
        /// through PaperWidth.
        /// </summary>
        [FieldOffset(44)] public PointL Position;
        /// <summary>
        /// Overlaps Scale and Copies; DisplayFixedOutput likewise overlaps DefaultSource and
        /// PrintQuality.
        /// </summary>
        [FieldOffset(52)] public Int32 DisplayOrientation;
        [FieldOffset(56)] public Int32 DisplayFixedOutput;

        [FieldOffset(60)] public short Color;
        [FieldOffset(62)] public short Duplex;
        [FieldOffset(64)] public short YResolution;
        [FieldOffset(66)] public short TTOption;
        [FieldOffset(68)] public short Collate;
        /// <summary>
        /// Bytes, not a string: a reference field cannot sit at an offset that is not pointer-aligned.
        /// </summary>
        [FieldOffset(70)] public unsafe fixed byte FormName[32];
        [FieldOffset(102)] public Int16 LogPixels;
        [FieldOffset(104)] public Int32 BitsPerPel;
        [FieldOffset(108)] public Int32 PelsWidth;
        [FieldOffset(112)] public Int32 PelsHeight;
        [FieldOffset(116)] public Int32 PanningFlags;
        /// <summary>
        /// PanningFlags and DisplayFlags share one slot and are two views of the same four bytes.
        /// </summary>
        [FieldOffset(116)] public Int32 DisplayFlags;
        /// <summary>
        /// DisplayFrequency is the last field, so the marshalled struct ends at byte 124.
        /// </summary>
        [FieldOffset(120)] public Int32 DisplayFrequency;
    }

    public struct PointL
    {
        public int X;
        public int Y;
    }

    // ReSharper restore InconsistentNaming
    #endregion extern

    #region enums
    /// <summary>
    /// Result of settings the display settings
    /// </summary>
    public enum ChangeResult:int
    {
        /// <summary>
        /// Zero means the change was applied, 1 means it needs a restart, and every negative value
        /// is a failure.
        /// </summary>
        Successful = 0,
        Restart = 1,
        Failed = -1,
        BadMode = -2,
        NotUpdated = -3,
        BadFlags = -4,
        BadParam = -5,
        BadDualView = -6
    }

    [Flags()]
    public enum DisplayChangeFlags : uint
    {
        /// <summary>
        /// UpdateRegistry stores the mode. Combined with NoReset it is stored without being
        /// applied, which lets several displays be changed and then applied together.
        /// </summary>
        UpdateRegistry = 0x1,
        SetPrimary = 0x10,
        Reset = 0x40000000,
        NoReset = 0x10000000
    }

    /// <summary>
    /// Bits that tell the API which DeviceMode fields hold valid values.
    /// </summary>
    [Flags()]
    public enum PrinterFieldSet : int
    {
        Position = 0x20,
        BitsPerPel = 0x40000,
        PelsWidth = 0x80000,
        PelsHeight = 0x100000,
        DisplayFrequency = 0x400000
    }

    /// <summary>
    /// For each adapter attached to the desktop, this prints the adapter's details. It then queries
    /// the adapter's first monitor into the same struct and prints that monitor's name and
    /// description.
    /// </summary>
    public static void ListAttachedDisplays()
    {
        DisplayDevice d = new DisplayDevice();
        d.Size = Marshal.SizeOf(d);
        try
        {
            for (uint id = 0; EnumDisplayDevices(null, id, ref d, 0); id++)
            {
                if ((d.StateFlags & DisplayDeviceStateFlags.AttachedToDesktop) == DisplayDeviceStateFlags.AttachedToDesktop)
                {
                    Console.WriteLine(String.Format("Screen {0}: {1} {2} {3} {4} {5}", id, d.DeviceName, d.DeviceString, d.StateFlags, d.DeviceID, d.DeviceKey));
                    d.Size = Marshal.SizeOf(d);
                    // This overwrites d with monitor data. The loop keeps going because the next
                    // adapter is found by id, not by d.
                    EnumDisplayDevices(d.DeviceName, 0, ref d, 0);
                    Console.WriteLine(  String.Format("Screen Width:{0:d} Height:{1:d}", d.DeviceName, d.DeviceString));
                }
                d.Size = Marshal.SizeOf(d);
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(String.Format("Screen Exception {0}", ex.ToString()));
        }
    }

    /// <summary>
    /// Looks up the adapter name at this index and delegates to the string overload.
    /// </summary>
    public static string ForceNinetyHertz(uint id)
    {
        DisplayDevice d = new DisplayDevice();
        d.Size = Marshal.SizeOf(d);
        EnumDisplayDevices(null, id, ref d, 0);
        return ForceNinetyHertz(d.DeviceName);
    }

    /// <summary>
    /// Forces 90 Hz on the named display (its caller warns before the change) and describes the
    /// outcome: the result code, the current frequency before and the requested one.
    /// </summary>
    public static string ForceNinetyHertz(string screenName)
    {
        DisplayDevice d = new DisplayDevice();
        DeviceMode devScr = new DeviceMode();
        d.Size = Marshal.SizeOf(d);
        d.DeviceName = screenName;
        // Windows reads Size to learn how large the DeviceMode buffer is.
        devScr.Size = (short)Marshal.SizeOf(devScr);
        // Mode -1 is the current mode, so only the frequency changes.
        EnumDisplaySettings(d.DeviceName, -1, ref devScr);
        int oldFrequency = devScr.DisplayFrequency;
        devScr.DisplayFrequency = 90;
        // UpdateRegistry with no NoReset applies the mode at once and also keeps it.
        ChangeResult result = ChangeDisplaySettingsEx(d.DeviceName, ref devScr, IntPtr.Zero, DisplayChangeFlags.UpdateRegistry, IntPtr.Zero);
        // Example: a 60 Hz display that accepts the change returns "Successful  from 60 Hz to 90
        // Hz".
        return String.Concat(result, "  from ", oldFrequency, " Hz to ", devScr.DisplayFrequency, " Hz");

    }

    [Flags()]
    public enum DisplayDeviceStateFlags : int
    {
        /// <summary>The device is part of the desktop.</summary>
        AttachedToDesktop = 0x1,
        MultiDriver = 0x2,
        /// <summary>The device is the primary desktop device.</summary>
        PrimaryDevice = 0x4,
        /// <summary>Represents a pseudo device used to mirror application drawing for remoting or other purposes.</summary>
        MirroringDriver = 0x8,
        /// <summary>The device is VGA compatible.</summary>
        VGACompatible = 0x10,
        /// <summary>The device is removable; it cannot be the primary display.</summary>
        Removable = 0x20,
        /// <summary>The device has more display modes than its output devices support.</summary>
        ModesPruned = 0x8000000,
        Remote = 0x4000000,
        Disconnect = 0x2000000
    }
    #endregion enums

    #region extern structs
    /// <summary>
    /// Sequential ANSI layout of 4 + 32 + 128 + 4 + 128 + 128 = 424 bytes. Size must hold that
    /// value on every call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct DisplayDevice
    {
        [MarshalAs(UnmanagedType.U4)] public int Size;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)] public string DeviceName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceString;
        [MarshalAs(UnmanagedType.U4)] public DisplayDeviceStateFlags StateFlags;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceID;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string DeviceKey;
    }
    #endregion extern structs
}
