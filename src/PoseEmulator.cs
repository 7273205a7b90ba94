using System;
using System.Runtime.InteropServices;

/// <summary>
/// Turns head yaw and pitch (degrees) into mouse movement through user32. Mode 0 (mouse) moves
/// the cursor by the change of angle since the last update; mode 1 (joystick) moves it on every
/// update by the angle away from the centre taken on the first update, like a stick held over.
/// yawScale multiplies the speed. Fractions of a pixel are carried to the next update. Nothing
/// moves until SetMode has chosen a mode.
/// </summary>
internal sealed class PoseEmulator
{
    [DllImport("user32.dll")]
    private static extern void mouse_event(uint dwFlags, int dx, int dy, uint dwData, UIntPtr dwExtraInfo);

    private const uint MOUSEEVENTF_MOVE = 0x0001;
    private const float PixelsPerDegree = 10f;
    private const float JoystickPixelsPerDegree = 0.5f;

    private bool running;
    private int mode = -1;
    private bool hasCentre;
    private float centreYaw, centrePitch;
    private float lastYaw, lastPitch;
    private float restX, restY;

    public void Start()
    {
        running = true;
        hasCentre = false;
    }

    public void Stop()
    {
        running = false;
    }

    public void SetMode(int newMode)
    {
        mode = newMode;
        hasCentre = false;
    }

    public void Update(float yaw, float pitch, int yawScale)
    {
        if (!running || mode < 0)
            return;

        if (!hasCentre)
        {
            centreYaw = lastYaw = yaw;
            centrePitch = lastPitch = pitch;
            restX = restY = 0f;
            hasCentre = true;
        }

        float moveX, moveY;
        if (mode == 0)
        {
            moveX = Wrap(yaw - lastYaw) * PixelsPerDegree;
            moveY = (lastPitch - pitch) * PixelsPerDegree;
        }
        else
        {
            moveX = Wrap(yaw - centreYaw) * JoystickPixelsPerDegree;
            moveY = (centrePitch - pitch) * JoystickPixelsPerDegree;
        }
        lastYaw = yaw;
        lastPitch = pitch;

        // Screen Y grows downward, so looking up (pitch rising) moves the cursor up.
        restX += moveX * yawScale;
        restY += moveY * yawScale;
        int dx = (int)restX;
        int dy = (int)restY;
        restX -= dx;
        restY -= dy;
        if (dx != 0 || dy != 0)
            mouse_event(MOUSEEVENTF_MOVE, dx, dy, 0, UIntPtr.Zero);
    }

    /// <summary>
    /// Wraps an angle difference into -180..180, so crossing the +-180 seam is a small step.
    /// </summary>
    private static float Wrap(float degrees)
    {
        while (degrees > 180f)
            degrees -= 360f;
        while (degrees < -180f)
            degrees += 360f;
        return degrees;
    }
}
