// Stand-in for the SteamVR (OpenVR) overlay host. SteamVR's openvr_api is not available here,
// so the overlay can never start: Start() reports failure, as it does on Windows when SteamVR
// is not running.
public static class OverlayHost
{
    public static bool Start()
    {
        return false;
    }
}
