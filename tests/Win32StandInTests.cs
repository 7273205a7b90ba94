using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

// The Windows calls here are answered under Mono by the stand-in stubs/win32 (libwin32stand.so).
// The display mode is process-wide, so the display tests share the UI collection with the form's.
[Collection("UI")]
public class Win32StandInTests
{
    [Fact]
    public void IsolatedDisplayBecomesPrimaryAtOrigin()
    {
        DisplayIsolator.IsolateDisplay(0);
        DisplayManager.DisplayDevice device = new DisplayManager.DisplayDevice();
        device.Size = Marshal.SizeOf(device);
        Assert.True(DisplayNative.EnumDisplayDevices(null, 0, ref device, 0));
        Assert.Equal(DisplayManager.DisplayDeviceStateFlags.PrimaryDevice, device.StateFlags & DisplayManager.DisplayDeviceStateFlags.PrimaryDevice);
        DisplayRefreshRates.DisplayDeviceMode mode = new DisplayRefreshRates.DisplayDeviceMode();
        Assert.True(DisplayNative.EnumDisplaySettings(device.DeviceName, -1, ref mode));
        Assert.Equal(0, mode.unionFields.X);
        Assert.Equal(0, mode.unionFields.Y);
        Assert.Equal((uint)Screen.AllScreens[0].Bounds.Width, mode.pelsWidth);
    }
}

[Collection("UI")]
public class FreePieOutputTests
{
    [Fact]
    public void WrittenSampleLandsInItsSlotLine()
    {
        new FreePieOutput().WriteSample(new Vector32(12.5f, -3.25f, 90f), 2);
        string[] lines = File.ReadAllLines(Path.Combine(Path.GetTempPath(), "freepie_io_6dof.txt"));
        Assert.Equal(4, lines.Length);
        Assert.Equal("12.5 -3.25 90 0 0 0", lines[2]);
    }
}

[Collection("UI")]
public class RawInputKeyTests
{
    [Fact]
    public void ChosenScreenEnablesRatesAndSetChangesTheRate()
    {
        using (MainForm form = new MainForm())
        {
            Type type = typeof(MainForm);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            ComboBox screens = (ComboBox)type.GetField("screenCombo", flags).GetValue(form);
            ComboBox rates = (ComboBox)type.GetField("refreshRateCombo", flags).GetValue(form);
            type.GetMethod("OnScreenSelectDropDown", flags).Invoke(form, new object[] { screens, EventArgs.Empty });
            screens.SelectedIndex = 1;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", flags).Invoke(screens, new object[] { EventArgs.Empty });
            Assert.True(rates.Enabled);
            rates.SelectedIndex = 1;
            Button set = (Button)type.GetField("setRefreshRateButton", flags).GetValue(form);
            typeof(Button).GetMethod("OnClick", flags).Invoke(set, new object[] { EventArgs.Empty });
            Assert.Equal(90, DisplayRefreshRates.GetRefreshRate(Screen.AllScreens[0].DeviceName));
        }
    }

    [Fact]
    public void KeyboardInputBindsTheConnectKey()
    {
        using (MainForm form = new MainForm())
        {
            Type type = typeof(MainForm);
            type.GetField("pendingAction", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, MainForm.FormAction.BindConnectKey);
            // RAWINPUT as Windows hands it over: 24-byte header (dwType 1 = keyboard, dwSize), then RAWKEYBOARD.
            int size = Marshal.SizeOf(typeof(RawInputNative.RAWINPUT));
            IntPtr block = Marshal.AllocHGlobal(size);
            Marshal.Copy(new byte[size], 0, block, size);
            Marshal.WriteInt32(block, 0, 1);
            Marshal.WriteInt32(block, 4, size);
            Marshal.WriteInt16(block, 24 + 6, (short)'K');
            Message message = Message.Create(form.Handle, 255, IntPtr.Zero, block);
            type.GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { message });
            Marshal.FreeHGlobal(block);
            Label label = (Label)type.GetField("pendingStatusLabel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            Assert.EndsWith(": K", label.Text);
            Assert.Equal((int)'K', type.GetField("resetKey", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form));
        }
    }
}
