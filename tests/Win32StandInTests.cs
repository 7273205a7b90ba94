/*
 * Tests refresh-rate changes in two ways: through MainForm's screen and rate combos and its set
 * button, and through DisplayManager.ForceNinetyHertz directly. Both read the result back with
 * DisplayRefreshRates.GetRefreshRate.
 */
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
    public void ChosenScreenEnablesRatesAndSetChangesTheRate()
    {
        using (MainForm form = new MainForm())
        {
            Type type = typeof(MainForm);
            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            ComboBox screens = (ComboBox)type.GetField("screenCombo", flags).GetValue(form);
            ComboBox rates = (ComboBox)type.GetField("refreshRateCombo", flags).GetValue(form);
            // The dropdown handler fills the screen list before index 1 is chosen.
            type.GetMethod("OnScreenSelectDropDown", flags).Invoke(form, new object[] { screens, EventArgs.Empty });
            screens.SelectedIndex = 1;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the event
            // is raised through the protected method.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", flags).Invoke(screens, new object[] { EventArgs.Empty });
            Assert.True(rates.Enabled);
            rates.SelectedIndex = 1;
            Button set = (Button)type.GetField("setRefreshRateButton", flags).GetValue(form);
            typeof(Button).GetMethod("OnClick", flags).Invoke(set, new object[] { EventArgs.Empty });
            // Screen index 1 and rate index 1 together set the display listed first in AllScreens
            // to 90 Hz.
            Assert.Equal(90, DisplayRefreshRates.GetRefreshRate(Screen.AllScreens[0].DeviceName));
        }
    }

    [Fact]
    public void ForceNinetyHertzChangesTheNamedDisplayFromItsCurrentRate()
    {
        string name = Screen.AllScreens[0].DeviceName;
        // Starting from a known 120 Hz fixes the "from" rate in the message; note the double space
        // before "from".
        DisplayRefreshRates.SetRefreshRate(name, 120);
        Assert.Equal("Successful  from 120 Hz to 90 Hz", DisplayManager.ForceNinetyHertz(name));
        Assert.Equal(90, DisplayRefreshRates.GetRefreshRate(name));
    }
}
