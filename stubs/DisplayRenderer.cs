// Stand-in for the renderer that draws the captured game image onto the headset display
// (or the SBS window). The renderer itself is not rebuilt: it takes the settings the form
// hands it and draws nothing.
using System;

public class DisplayRenderer
{
    public DisplayRenderer(string targetName, int screenIndex, bool isVr)
    {
    }

    public void SetIpd(float ipd) { }

    public void SetZoom(float zoom) { }

    public void SetHighQualityScaling(bool on) { }

    public void SetSbsSize(int width, int height) { }

    public void RenderFrame(IntPtr window) { }
}
