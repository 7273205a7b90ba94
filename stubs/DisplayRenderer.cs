// Stand-in for the renderer that draws the captured game image onto the headset display
// (or the SBS window). The renderer itself is not rebuilt: it only keeps the settings the
// form hands it, and RenderFrame draws nothing.
using System;

public class DisplayRenderer
{
    public string TargetName;
    public int ScreenIndex;
    public bool IsVr;
    public float Ipd;
    public float Zoom = 1f;
    public bool HighQualityScaling;
    public int SbsWidth;
    public int SbsHeight;

    public DisplayRenderer(string targetName, int screenIndex, bool isVr)
    {
        TargetName = targetName;
        ScreenIndex = screenIndex;
        IsVr = isVr;
    }

    public void SetIpd(float ipd) { Ipd = ipd; }

    public void SetZoom(float zoom) { Zoom = zoom; }

    public void SetHighQualityScaling(bool on) { HighQualityScaling = on; }

    public void SetSbsSize(int width, int height)
    {
        SbsWidth = width;
        SbsHeight = height;
    }

    public void RenderFrame(IntPtr window) { }
}
