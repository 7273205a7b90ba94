/*
 * Moves the desktop origin to one display and makes it primary, then shifts every other attached
 * display by the same offset so that their layout relative to it is unchanged. Each change is
 * written to the registry with NoReset, so none of them takes effect until the final
 * ChangeDisplaySettingsEx call with a null device applies them all together.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Makes one display the primary display and moves the others relative to it
/// </summary>
public sealed class DisplayIsolator
{
    /// <summary>
    /// Example: if the chosen display sits at (1920, 0) and another at (0, 0), the chosen one moves
    /// to (0, 0) and the other to (-1920, 0).
    /// </summary>
    public static void IsolateDisplay(uint displayIndex)
    {
        DisplayManager.DisplayDevice device = new DisplayManager.DisplayDevice();
        device.Size = Marshal.SizeOf(device);
        DisplayNative.EnumDisplayDevices(null, displayIndex, ref device, 0);
        DisplayRefreshRates.DisplayDeviceMode config = new DisplayRefreshRates.DisplayDeviceMode();
        // Mode -1 reads the display's current settings, including its desktop position.
        DisplayNative.EnumDisplaySettings(device.DeviceName, -1, ref config);
        int offsetX = config.position.X;
        int offsetY = config.position.Y;
        config.position.X = 0;
        config.position.Y = 0;
        DisplayNative.ChangeDisplaySettingsEx(device.DeviceName, ref config, IntPtr.Zero, DisplayManager.DisplayChangeFlags.UpdateRegistry | DisplayManager.DisplayChangeFlags.SetPrimary | DisplayManager.DisplayChangeFlags.NoReset, IntPtr.Zero);

        device = new DisplayManager.DisplayDevice();
        device.Size = Marshal.SizeOf(device);
        // The loop ends when EnumDisplayDevices returns false, that is, past the last adapter
        // index.
        for (uint id = 0; DisplayNative.EnumDisplayDevices(null, id, ref device, 0); id++)
        {
            if ((device.StateFlags & DisplayManager.DisplayDeviceStateFlags.AttachedToDesktop) == DisplayManager.DisplayDeviceStateFlags.AttachedToDesktop && id != displayIndex)
            {
                device.Size = Marshal.SizeOf(device);
                DisplayRefreshRates.DisplayDeviceMode other = new DisplayRefreshRates.DisplayDeviceMode();
                DisplayNative.EnumDisplaySettings(device.DeviceName, -1, ref other);
                // Subtracting the primary's old position keeps each display's offset from it the
                // same.
                other.position.X -= offsetX;
                other.position.Y -= offsetY;
                DisplayNative.ChangeDisplaySettingsEx(device.DeviceName, ref other, IntPtr.Zero, DisplayManager.DisplayChangeFlags.UpdateRegistry | DisplayManager.DisplayChangeFlags.NoReset, IntPtr.Zero);
            }
            device.Size = Marshal.SizeOf(device);
        }

        // Apply all pending changes at once
        DisplayNative.ChangeDisplaySettingsEx((string)null, IntPtr.Zero, IntPtr.Zero, 0, IntPtr.Zero);
    }
}
