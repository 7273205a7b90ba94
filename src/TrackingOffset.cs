/*
 * Holds a sequentially laid out block of scale, position and rotation floats, plus weight, bias
 * and gain values and an active flag.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 16)]
public struct TrackingOffset
{
    public float ScaleX;

    public float ScaleY;

    public float ScaleZ;

    public float PositionX;

    public float PositionY;

    public float PositionZ;

    public float RotationX;

    public float RotationY;

    public float RotationZ;

    public float RotationOffset;

    public float Weight;

    public float Bias;

    public float Gain;

    public bool IsActive;

    /// <summary>
    /// The argument is ignored, and the result is unit scale, weight and gain, a RotationZ of 1,
    /// zero for the other values, and IsActive set to false.
    /// </summary>
    public TrackingOffset(bool defaults)
    {
        ScaleX = 1f;
        ScaleY = 1f;
        ScaleZ = 1f;
        PositionX = 0f;
        PositionY = 0f;
        PositionZ = 0f;
        RotationX = 0f;
        RotationY = 0f;
        RotationZ = 1f;
        RotationOffset = 0f;
        Weight = 1f;
        Bias = 0f;
        Gain = 1f;
        IsActive = false;
    }
}
