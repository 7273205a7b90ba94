/*
 * Turns raw sensor packets into head angles in degrees and a per-frame volume and mute sample.
 * Both read methods parse the bytes, pass the frame to HeadTracker with the offsets negated, and
 * convert its radians to degrees. They then subtract a running drift built from small
 * frame-to-frame changes and update one shared FrameSample. ReadPose hands recentring to
 * HeadTracker as a mode, while ReadPoseWrapped recentres locally through centerOffset and keeps X
 * within -180..180; RequestRecenter arms a flag that the next read of either kind consumes.
 */
using System;
using System.Numerics;

/// <summary>
/// The tracker creates one instance on its first read and updates it on every later read, so a
/// caller holding it sees it change each frame.
/// </summary>
public sealed class FrameSample {
    public int Volume;
    public int VolumeDelta;
    public bool MuteHeld;
    public bool MuteToggled;
    public bool Worn;
}

public sealed class HeadPoseTracker {

    SensorReport lastReport = null;

    /// <summary>
    /// Starts true, so the first read recentres, on yaw only unless RequestRecenter has asked for
    /// all axes.
    /// </summary>
    private bool recenterPending = true;
    private bool recenterAllAxes;
    private PredictiveFilter filter = new PredictiveFilter();
    /// <summary>
    /// Raw degrees from the last read, before drift is removed; each read compares against it and
    /// then overwrites it.
    /// </summary>
    private Vector32 previousAngles = new Vector32();
    /// <summary>
    /// Running sum of the changes that fell under the threshold; subtracting it holds the output
    /// still through slow motion.
    /// </summary>
    private Vector32 driftOffset = new Vector32();

    private float yawOffset;
    private float pitchOffset;
    private float rollOffset;

    Vector32 angles = new Vector32();
    private Vector3 centerOffset = Vector3.Zero;

    FrameSample sample;
    private int externalYaw;

    /// <summary>
    /// Returns true in every case, without checking the result of the recentre request.
    /// </summary>
    internal bool InitializeDevice() {
        HeadTracker.RequestRecenter();
        return true;
    }

    /// <summary>
    /// While this reports true, both read methods stop growing driftOffset, though the drift
    /// gathered so far is still subtracted.
    /// </summary>
    internal bool IsCalibrating() {
        return HeadTracker.IsRunning();
    }

    internal int GetCalibrationPercent() {
        return HeadTracker.GetCalibrationPercent();
    }

    internal void ResetSensor() {
        HeadTracker.StopTracking();
    }

    internal FrameSample ReadPose(byte[] data, ref Vector32 result, int mode, float prediction, float threshold) {
        lastReport = SensorReportParser.Parse(data);

        // Recentre mode passed on is 0 for none, 1 for yaw only, 2 for all axes; the request is
        // consumed after this one frame. The yaw offset also includes externalYaw.
        HeadTracker.ProcessFrame(ref lastReport.frame, this.recenterPending ? (this.recenterAllAxes ? 2 : 1) : 0, prediction, -yawOffset - externalYaw, -pitchOffset, -rollOffset);
        this.recenterPending = false;

        // Radians to degrees, e.g. 0.5 rad gives about 28.65.
        angles.X = (float)(lastReport.frame.rotationEuler.X * 180.0f / Math.PI);
        angles.Z = (float)(lastReport.frame.rotationEuler.Z * 180.0f / Math.PI);
        angles.Y = (float)(lastReport.frame.rotationEuler.Y * 180.0f / Math.PI);

        if (!this.IsCalibrating()) {

            // A change counts as drift when the magnitudes differ by less than threshold, e.g.
            // threshold 0.5 with X going from 10.0 to 10.2 adds 0.2 to driftOffset.X so result.X
            // stays put, while 10.0 to 12.0 passes through.
            if (Math.Abs(Math.Abs(angles.X) - Math.Abs(previousAngles.X)) < threshold)
                driftOffset.X += angles.X - previousAngles.X;

            if (Math.Abs(Math.Abs(angles.Y) - Math.Abs(previousAngles.Y)) < threshold)
                driftOffset.Y += angles.Y - previousAngles.Y;

            if (Math.Abs(Math.Abs(angles.Z) - Math.Abs(previousAngles.Z)) < threshold)
                driftOffset.Z += angles.Z - previousAngles.Z;
        }

        result.X = angles.X - driftOffset.X;
        result.Y = angles.Y - driftOffset.Y;
        result.Z = angles.Z - driftOffset.Z;

        // Stored after the result is formed, so the next read measures the raw change rather than
        // the corrected one.
        previousAngles.X = angles.X;
        previousAngles.Y = angles.Y;
        previousAngles.Z = angles.Z;

        // Seeding from the current frame keeps the first MuteToggled false.
        if (sample == null) {
            sample = new FrameSample();
            sample.Volume = lastReport.frame.volume;
            sample.MuteHeld = lastReport.frame.muteHeld;
        }
        // VolumeDelta is previous volume minus new volume, so it is negative when the volume rises;
        // on the first sample it is zero.
        sample.VolumeDelta = sample.Volume - lastReport.frame.volume;
        sample.Volume = lastReport.frame.volume;
        // MuteToggled is true only on the frame where the mute flag flips.
        sample.MuteToggled = sample.MuteHeld ^ lastReport.frame.muteHeld;
        sample.MuteHeld = lastReport.frame.muteHeld;
        sample.Worn = lastReport.frame.worn;

        return sample;
    }

    /// <summary>
    /// HeadTracker gets no recentre mode here; recentring and wrapping happen below, and with
    /// threshold 0 or less no drift is gathered.
    /// </summary>
    internal FrameSample ReadPoseWrapped(byte[] data, ref Vector32 result, int mode, float prediction, float threshold) {
        lastReport = SensorReportParser.Parse(data);

        HeadTracker.UpdateFrame(ref lastReport.frame, prediction, -yawOffset - externalYaw, -pitchOffset, -rollOffset);

        angles.X = (float)(lastReport.frame.rotationEuler.X * 180.0f / Math.PI);
        angles.Z = (float)(lastReport.frame.rotationEuler.Z * 180.0f / Math.PI);
        angles.Y = (float)(lastReport.frame.rotationEuler.Y * 180.0f / Math.PI);


        // Apply Smoothing Filter
        if (!this.IsCalibrating() && threshold > 0.0f) {

            if (Math.Abs(Math.Abs(angles.X) - Math.Abs(previousAngles.X)) < threshold)
                driftOffset.X += angles.X - previousAngles.X;

            if (Math.Abs(Math.Abs(angles.Y) - Math.Abs(previousAngles.Y)) < threshold)
                driftOffset.Y += angles.Y - previousAngles.Y;

            if (Math.Abs(Math.Abs(angles.Z) - Math.Abs(previousAngles.Z)) < threshold)
                driftOffset.Z += angles.Z - previousAngles.Z;
        }

        result.X = angles.X - driftOffset.X;
        result.Y = angles.Y - driftOffset.Y;
        result.Z = angles.Z - driftOffset.Z;

        // Brings X into -180..180 before centring, e.g. 200 becomes -160; Y and Z are not wrapped.
        while (result.X > 180.0f) {
            result.X = result.X - 360.0f;
        }
        while (result.X < -180.0f) {
            result.X = 360.0f + result.X;
        }

        if (recenterPending) {

            if (recenterAllAxes) {
                // Places the current heading at 180, e.g. result.X 30 gives centerOffset.X 150 and
                // an output of 180, which the wrap below leaves as is; a yaw-only recentre keeps
                // the earlier Y and Z offsets.
                centerOffset.X = (180.0f - result.X);
                centerOffset.Y = (-result.Y);
                centerOffset.Z = (-result.Z);
            } else {
                centerOffset.X = (180.0f - result.X);
            }

            recenterPending = false;
        }

        result.X += centerOffset.X;
        result.Y += centerOffset.Y;
        result.Z += centerOffset.Z;

        // Needed again because the offset can push X out of range, e.g. 100 + 150 = 250 becomes
        // -110.
        while (result.X > 180.0f) {
            result.X = result.X - 360.0f;
        }
        while (result.X < -180.0f) {
            result.X = 360.0f + result.X;
        }

        previousAngles.X = angles.X;
        previousAngles.Y = angles.Y;
        previousAngles.Z = angles.Z;

        if (sample == null) {
            sample = new FrameSample();
            sample.Volume = lastReport.frame.volume;
            sample.MuteHeld = lastReport.frame.muteHeld;
        }
        sample.VolumeDelta = sample.Volume - lastReport.frame.volume;
        sample.Volume = lastReport.frame.volume;
        sample.MuteToggled = sample.MuteHeld ^ lastReport.frame.muteHeld;
        sample.MuteHeld = lastReport.frame.muteHeld;
        sample.Worn = lastReport.frame.worn;

        return sample;
    }

    public int GetExternalYaw() {
        return externalYaw;
    }

    public void SetExternalYaw(int offset) {
        externalYaw = offset;
    }

    /// <summary>
    /// Only the last call before a read decides the axes, since the flag is consumed once.
    /// </summary>
    public void RequestRecenter(bool allAxes) {
        recenterAllAxes = allAxes;

        if (!recenterPending)
            recenterPending = true;
    }

}
