using System.Numerics;

/// <summary>
/// One headset sensor report: two timestamped gyro/accelerometer sample sets in raw counts, the
/// orientation HeadTracker works out from them, and the report's volume and button/status values.
/// </summary>
public struct TrackingFrame {
    public ulong absoluteTime;
    public ulong absoluteTimeRight;

    public short leftGyroX;
    public short leftGyroY;
    public short leftGyroZ;
    public short leftAccelX;
    public short leftAccelY;
    public short leftAccelZ;

    public short rightGyroX;
    public short rightGyroY;
    public short rightGyroZ;
    public short rightAccelX;
    public short rightAccelY;
    public short rightAccelZ;

    public Vector3 gravVector;
    public Vector3 rawGyroVecLeft;
    public Vector3 gravVectorRight;
    public Vector3 rawGyroVecRight;
    public Vector3 rotationEuler;

    /// <summary>Headset volume (0..50).</summary>
    public int volume;
    /// <summary>Mute button held.</summary>
    public bool muteHeld;
    /// <summary>Headset worn.</summary>
    public bool worn;
}
