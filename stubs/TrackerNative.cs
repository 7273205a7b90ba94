// Stand-in for the headset's native control library (open/configure/close the headset, cinema
// settings, licence check), which can't be had here. No headset is present: Open and Close
// succeed and remember the mode; Configure and SetCinemaSettings have no headset to set;
// CheckLicense always refuses with an error text.
internal static class TrackerNative
{
    internal static bool IsOpen;
    internal static bool VrMode;
    internal static int LedsOn;

    internal static bool Open(bool vrMode, int ledsOn, ref string err)
    {
        IsOpen = true;
        VrMode = vrMode;
        LedsOn = ledsOn;
        err = string.Empty;
        return true;
    }

    internal static void Configure(float smoothing, byte ledLevel)
    {
    }

    internal static bool Close(ref string err)
    {
        IsOpen = false;
        err = string.Empty;
        return true;
    }

    internal static bool CheckLicense(ref string err)
    {
        err = "Licence check refused (headset control library not present)";
        return false;
    }

    internal static void SetCinemaSettings(float size, byte brightness)
    {
    }
}
