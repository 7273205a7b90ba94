/*
 * Fuses left and right accelerometer and gyroscope samples into a head orientation, which it
 * returns as Euler angles, and it also declares Win32 display bindings and the Windows Forms entry
 * point. Frames enter through UpdateFrame or ProcessFrame. These drop out-of-order or widely
 * spaced samples, scale the raw counts, and hand each sensor's sample to GenAverage. GenAverage
 * drives one shared countdown through warm-up, bias summing, averaging, staged filter settling,
 * reference capture and steady-state tracking, so both sensors advance the same counters.
 * RequestRecenter and RequestResync only set flags, and the next processed frame acts on them.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;

using System.Numerics;

public static class HeadTracker {
    /** Global time/pos vars. These are set in the usb handler */
    private static ulong lastLeftTime;
    private static ulong lastRightTime;
    /// <summary>
    /// Euler result of the last accepted frame, repeated unchanged for frames the timestamp checks
    /// reject.
    /// </summary>
    private static Vector3 lastRotationEuler;
    /// <summary>
    /// Holds the sum of accelerometer readings during calibration, then their mean minus its unit
    /// direction; a mean of (0,0,1.02) leaves (0,0,0.02) to subtract from later readings.
    /// </summary>
    private static Vector3 accelBias;
    /// <summary>
    /// Summed, then averaged, gyro readings that are subtracted from every later gyro sample.
    /// </summary>
    private static Vector3 gyroBias;

    /// <summary>
    /// Both filters are replaced by identity filters on a recenter or a non-headset reset;
    /// UpdateFrame uses only this left filter's output.
    /// </summary>
    private static QuaternionFilter filter;
    private static QuaternionFilter right_filter;

    private static Quaternion lastRotation = Quaternion.Identity;

    /** Waits once before resuming the filter */
    private static bool calibrated;

    /** Drift strength, applied to the pitch */
    private static float breakStrength = 0.0f;

    /* Is the tracker active */
    public static bool IsTracking = true;

    /** Calibration countdown */
    private static int calibrationCountdown = 6000;

    /** Warm-up counter before calibration starts */
    private static int warmUpCounter = 3000;

    /** Has a recenter been requested */
    private static bool recenterRequested = false;

    /* Calibration predicted quaternion */
    private static Quaternion referenceOffset;

    /// <summary>
    /// Accumulated pitch correction subtracted from Euler X; it grows on each frame while
    /// breakStrength is nonzero.
    /// </summary>
    private static float predictedPitchOffset = 0.0f;
    private static ulong prevSampleSpan = 0;

    /// <summary>
    /// Unit direction of the mean calibration acceleration, set once averaging finishes.
    /// </summary>
    private static Vector3 gravityDirection;
    /// <summary>
    /// Euler offset subtracted from ProcessSample's result; it changes only when a positive mask is
    /// passed.
    /// </summary>
    private static Vector3 calRot; // rotation offset

    /* Should the reference orientation be resynced */
    private static bool resyncRequested = false;

    /// <summary>
    /// A non-headset reset jumps the countdown past every calibration phase and installs fresh
    /// identity filters, while a headset reset reruns warm-up and calibration. Neither branch
    /// touches referenceOffset.
    /// </summary>
    public static void Reset(bool use_mag_cal, bool headset) {
        if(!headset) {
            // -6001 is one past the terminal phase, so GenAverage goes straight to steady-state
            // integration and IsRunning reports false.
            calibrationCountdown = -6001;
            calibrated = false;
            accelBias = Vector3.Zero;
            gyroBias = Vector3.Zero;
            recenterRequested = false;
            filter = new QuaternionFilter(Quaternion.Identity);
            right_filter = new QuaternionFilter(Quaternion.Identity);
        } else {
            // A headset reset waits through a longer warm-up and then reruns the full 6000-tick
            // calibration from cleared bias sums. The filters are left as they are.
            warmUpCounter = 10000;
            calibrationCountdown = 6000;
            calibrated = false;
            accelBias = Vector3.Zero;
            gyroBias = Vector3.Zero;
        }
        // With the stored times at zero, the next frame whose timestamp exceeds 1050 fails the gap
        // check and only records its times, so integration resumes on the following frame.
        lastLeftTime = 0;
        lastRightTime = 0;
        predictedPitchOffset = 0.0f;
        calRot = Vector3.Zero;
    }

    /** Sets the break strength parameter */
    public static void SetDrift(float strength) {
        breakStrength = strength;
        // Changing the strength discards the offset built up under the old strength.
        predictedPitchOffset = 0.0f;
    }

    /** Gets the break strength parameter */
    public static float GetDrift() {
        return breakStrength;
    }

    /// <summary>
    /// Only flags the restart. The next UpdateFrame or ProcessSample clears the biases, replaces
    /// both filters and sets the countdown to 6000, without a new warm-up.
    /// </summary>
    public static void RequestRecenter() {
        IsTracking = true;
        recenterRequested = true;
    }

    /** Check if calibration is still running */
    public static bool IsRunning() {
        // Turns false once the countdown reaches -6000, which is before the terminal phase has
        // captured the reference.
        return (calibrationCountdown > -6000);
    }

    /** Get countdown ticks since the start of calibration */
    public static int GetCalibrationPercent() {
        // Uses the absolute value, so it falls from 100 to 0 while readings are summed and climbs
        // back to 100 during settling; 3000 and -3000 both give 50, and -6001 gives 100 after
        // truncation.
        return (int)(Math.Abs(calibrationCountdown / 6000f) * 100f);
    }

    public static void StopTracking() {
        // Setting -6000 makes the next GenAverage call after warm-up run the terminal phase. That
        // phase integrates once, captures a new reference and clears IsTracking.
        calibrationCountdown = -6000;
        IsTracking = false;
        recenterRequested = false;
    }

    /// <summary>
    /// Consumed in GenAverage's steady state, which re-captures referenceOffset from whichever
    /// filter that call is updating.
    /// </summary>
    public static void RequestResync() {
        resyncRequested = true;
    }

    /// <summary>
    /// Left-sensor path: the right filter is still advanced and counts toward calibration, but its
    /// result is discarded and calRot is not applied.
    /// </summary>
    public static void UpdateFrame(ref TrackingFrame packet, float magCalMultiplier, float pitchMultiplier, float yawMultiplier, float rollMultiplier) {
        // Time went backwards: store the earlier time so the next frame measures from it, and
        // repeat the last output.
        if (lastLeftTime > packet.absoluteTime) {
            lastLeftTime = packet.absoluteTime;
            packet.rotationEuler = lastRotationEuler;
            return;
        }

        if (lastRightTime > packet.absoluteTimeRight) {
            lastRightTime = packet.absoluteTimeRight;
            packet.rotationEuler = lastRotationEuler;
            return;
        }

        // Stop updating the orientation if the gap between samples is too large
        if (packet.absoluteTime - lastLeftTime > 1050ul || packet.absoluteTimeRight - lastRightTime > 1050ul) {
            // The rewind checks above guarantee the stored times are not ahead of the packet, so
            // the unsigned subtractions in the gap test cannot wrap.
            lastLeftTime = packet.absoluteTime;
            lastRightTime = packet.absoluteTimeRight;
            packet.rotationEuler = lastRotationEuler;
            return;
        }

        // Raw accelerometer counts are scaled by 1/1024, so a reading of 1024 becomes 1.0.
        packet.gravVector = new Vector3(
            packet.leftAccelX * (1f / 1024f),
            packet.leftAccelY * (1f / 1024f),
            packet.leftAccelZ * (1f / 1024f)
        );

        // Raw gyro counts are scaled by a fixed factor, so a count of 1000 becomes about 1.064.
        packet.rawGyroVecLeft = new Vector3(
            packet.leftGyroX * 0.0010641273f,
            packet.leftGyroY * 0.0010641273f,
            packet.leftGyroZ * 0.0010641273f
        );

        packet.gravVectorRight = new Vector3(
            packet.rightAccelX * (1f / 1024f),
            packet.rightAccelY * (1f / 1024f),
            packet.rightAccelZ * (1f / 1024f)
        );

        packet.rawGyroVecRight = new Vector3(
            packet.rightGyroX * 0.0010641273f,
            packet.rightGyroY * 0.0010641273f,
            packet.rightGyroZ * 0.0010641273f
        );

        // Restart the calibration
        if (recenterRequested) {
            calibrationCountdown = 6000;
            accelBias = Vector3.Zero;
            gyroBias = Vector3.Zero;
            recenterRequested = false;
            filter = new QuaternionFilter(Quaternion.Identity);
            right_filter = new QuaternionFilter(Quaternion.Identity);
        }

        // Each GenAverage call advances the shared warm-up and calibration counters, so one frame
        // consumes two ticks and the 3000-tick warm-up lasts 1500 frames.
        Quaternion filt_left = GenAverage(
            packet.gravVector,
            packet.rawGyroVecLeft,
            lastLeftTime,
            packet.absoluteTime,
            filter
        );

        GenAverage(
            packet.gravVectorRight,
            packet.rawGyroVecRight,
            lastRightTime,
            packet.absoluteTimeRight,
            right_filter
        );

        filt_left = Quaternion.Normalize(filt_left);

        // lastRotation holds the previous frame's output. A multiplier of 0 skips this blend, and 1
        // returns the previous output unchanged.
        if (magCalMultiplier > 0f) {
            filt_left = Quaternion.Slerp(filt_left, lastRotation, magCalMultiplier);
        }

        // 0.017453292 is π/180, so each angle is its multiplier divided by 4, in degrees; a pitch
        // multiplier of 4 adds 1 degree (0.01745 rad).
        filt_left = filt_left * Quaternion.CreateFromYawPitchRoll(yawMultiplier * 0.017453292f / 4f, pitchMultiplier * 0.017453292f / 4f, rollMultiplier * 0.017453292f / 4f);
        // Stores the output after the fixed offset, so the next frame's blend pulls toward an
        // already offset rotation.
        lastRotation.X = filt_left.X;
        lastRotation.Y = filt_left.Y;
        lastRotation.Z = filt_left.Z;
        lastRotation.W = filt_left.W;

        packet.rotationEuler = SystemHelper.QuaternionToPitchYawRoll(filt_left);

        // Drift our view (healing the pitch)
        if (breakStrength != 0.0f) {
            // The pitch offset accumulates every frame that advances the clock and is never
            // decayed, except by SetDrift or Reset.
            if (packet.absoluteTime != lastLeftTime)
                predictedPitchOffset += breakStrength / (float) (10ul * (packet.absoluteTime - lastLeftTime));
            // The time check above prevents a zero divisor. Strength 0.5 over a 1000-tick step
            // adds 0.5/10000 = 0.00005 per frame, and shorter steps add more.
            packet.rotationEuler.X -= predictedPitchOffset;
        }

        // Update timers
        lastLeftTime = packet.absoluteTime;
        lastRightTime = packet.absoluteTimeRight;
        lastRotationEuler = packet.rotationEuler;
    }

    /// <summary>
    /// Applies the same timestamp guards as UpdateFrame, then runs the fused path with compat set
    /// and passes mask through for calRot capture.
    /// </summary>
    public static void ProcessFrame(
        ref TrackingFrame packet,
        int mask,
        float magCalMultiplier,
        float pitchMultiplier,
        float yawMultiplier,
        float rollMultiplier
    ) {
        // Rewind time
        if (lastLeftTime > packet.absoluteTime) {
            lastLeftTime = packet.absoluteTime;
            packet.rotationEuler = lastRotationEuler;
            return;
        }

        // Rewind time
        if (lastRightTime > packet.absoluteTimeRight) {
            lastRightTime = packet.absoluteTimeRight;
            packet.rotationEuler = lastRotationEuler;
            return;
        }

        // Stop updating the orientation if the gap between samples is too large
        if (packet.absoluteTime - lastLeftTime > 1050ul || packet.absoluteTimeRight - lastRightTime > 1050ul) {
            lastLeftTime = packet.absoluteTime;
            lastRightTime = packet.absoluteTimeRight;
            packet.rotationEuler = lastRotationEuler;
            return;
        }

        ProcessFrameInternal(ref packet, mask, magCalMultiplier, true, pitchMultiplier, yawMultiplier, rollMultiplier);
        // Only frames that pass the guards update lastRotationEuler, because ProcessSample never
        // writes it.
        lastRotationEuler = packet.rotationEuler;
    }

    /// <summary>
    /// Repeats UpdateFrame's raw-count scaling for both sensors and writes ProcessSample's Euler
    /// result back into the packet.
    /// </summary>
    private static void ProcessFrameInternal(
        ref TrackingFrame packet,
        int mask,
        float magCalMultiplier,
        bool compat,
        float pitchMultiplier,
        float yawMultiplier,
        float rollMultiplier
    ) {
        packet.gravVector = new Vector3(
            packet.leftAccelX * (1f / 1024f),
            packet.leftAccelY * (1f / 1024f),
            packet.leftAccelZ * (1f / 1024f)
        );

        packet.rawGyroVecLeft = new Vector3(
            packet.leftGyroX * 0.0010641273f,
            packet.leftGyroY * 0.0010641273f,
            packet.leftGyroZ * 0.0010641273f
        );

        packet.gravVectorRight = new Vector3(
            packet.rightAccelX * (1f / 1024f),
            packet.rightAccelY * (1f / 1024f),
            packet.rightAccelZ * (1f / 1024f)
        );

        packet.rawGyroVecRight = new Vector3(
            packet.rightGyroX * 0.0010641273f,
            packet.rightGyroY * 0.0010641273f,
            packet.rightGyroZ * 0.0010641273f
        );

        packet.rotationEuler = ProcessSample(packet.gravVector, packet.rawGyroVecLeft, packet.gravVectorRight, packet.rawGyroVecRight, packet.absoluteTime, packet.absoluteTimeRight, mask, magCalMultiplier, compat, pitchMultiplier, yawMultiplier, rollMultiplier);
    }

    /// <summary>
    /// Public entry that bypasses the rewind and gap checks; a time lower than the stored one
    /// reaches GenAverage's wraparound branch instead.
    /// </summary>
    public static Vector3 ProcessSample(
        Vector3 leftAccel,
        Vector3 leftGyro,
        Vector3 rightAccel,
        Vector3 rightGyro,
        ulong leftTime,
        ulong rightTime,
        int mask,
        float magCalMultiplier,
        bool compat,
        float pitchMultiplier,
        float yawMultiplier,
        float rollMultiplier
    ) {
        Vector3 result = default(Vector3);

        // Restart the calibration
        if (recenterRequested) {
            // Same restart as in UpdateFrame. The warm-up counter is not reset, so summing begins
            // on this frame's GenAverage calls if warm-up has ended.
            calibrationCountdown = 6000;
            accelBias = Vector3.Zero;
            gyroBias = Vector3.Zero;
            recenterRequested = false;
            filter = new QuaternionFilter(Quaternion.Identity);
            right_filter = new QuaternionFilter(Quaternion.Identity);
        }

        Quaternion filt_left = GenAverage(
            leftAccel,
            leftGyro,
            lastLeftTime,
            leftTime,
            filter
        );

        Quaternion filt_right = GenAverage(
            rightAccel,
            rightGyro,
            lastRightTime,
            rightTime,
            right_filter
        );

        // With compat set, the two sensors are blended halfway; otherwise only the left result is
        // used, though the right filter is still advanced.
        Quaternion fin_quat = filt_left;
        if(compat)
            fin_quat = Quaternion.Slerp(fin_quat, filt_right, 0.5f);
        fin_quat = Quaternion.Normalize(fin_quat);

        // lastRotation is set to this frame's rotation first, so the magCal blend below has no
        // effect on a capture frame.
        if(mask > 0) {
            lastRotation.X = fin_quat.X;
            lastRotation.Y = fin_quat.Y;
            lastRotation.Z = fin_quat.Z;
            lastRotation.W = fin_quat.W;
            if(mask == 1) {
                // Mask 1 keeps only the X angle and mask 2 keeps all three. Other positive masks
                // keep the earlier calRot but still add π to X, so each such frame shifts X by
                // another π.
                calRot = new Vector3(SystemHelper.QuaternionToPitchYawRoll(fin_quat).X, 0f, 0f);
            }
            if(mask == 2) {
                calRot = SystemHelper.QuaternionToPitchYawRoll(fin_quat);
            }
            calRot.X += (float)(Math.PI);
        }

        if(magCalMultiplier > 0f) {
            fin_quat = Quaternion.Slerp(fin_quat, lastRotation, magCalMultiplier);
        }

        fin_quat = fin_quat * Quaternion.CreateFromYawPitchRoll(yawMultiplier * 0.017453292f / 4f, pitchMultiplier * 0.017453292f / 4f, rollMultiplier * 0.017453292f / 4f);
        lastRotation.X = fin_quat.X;
        lastRotation.Y = fin_quat.Y;
        lastRotation.Z = fin_quat.Z;
        lastRotation.W = fin_quat.W;
        // Subtracting calRot removes the captured angles, with X also shifted by the added π.
        result = SystemHelper.QuaternionToPitchYawRoll(fin_quat) - calRot;

        // Drift our view (healing the pitch)
        if (breakStrength != 0.0f) {
            // Same drift accumulation as UpdateFrame, keyed to the left timestamp.
            if (leftTime != lastLeftTime)
                predictedPitchOffset += breakStrength / (float) (10ul * (leftTime - lastLeftTime));
            result.X -= predictedPitchOffset;
        }

        // Update timers
        lastLeftTime = leftTime;
        lastRightTime = rightTime;

        return result;
    }

    /// <summary>
    /// Runs one sensor sample through the state machine on calibrationCountdown and returns
    /// Identity until steady state. The phases are warm-up, then summing (6000 to 1) and averaging
    /// (0). Settling follows at argument 1.5 (-1 to -4499) and 1.0 (-4500 to -5999), then capture
    /// (-6000), then steady state at 0.1, reported relative to referenceOffset.
    /// </summary>
    private static Quaternion GenAverage(Vector3 vec_accel, Vector3 vec_gyro, ulong prev_time, ulong curr_time, QuaternionFilter filter) {
        // Warm-up before calibration
        if (warmUpCounter-- > 0)
            return Quaternion.Identity;

        // First Set: sum the readings
        if (calibrationCountdown > 0) {
            prevSampleSpan = curr_time;
            calibrationCountdown--;

            // Both sensors add into the same sums, so when calls alternate, the 6000 ticks hold
            // 3000 samples from each.
            accelBias += vec_accel;
            gyroBias += vec_gyro;
            return Quaternion.Identity;
        }

        // Second set: average the readings into the bias
        if (calibrationCountdown == 0) {
            calibrationCountdown--;

            // Dividing by 6000 gives the mean over all summed samples from both sensors.
            accelBias /= 6000.0f;
            gyroBias /= 6000.0f;

            // Removing the unit gravity direction from the mean leaves only the offset beyond a
            // unit-length reading.
            gravityDirection = Vector3.Normalize(accelBias);
            accelBias -= gravityDirection;

            prev_time = curr_time;

            return Quaternion.Identity;
        }

        // Third Set
        if (calibrationCountdown > -4500) {
            // Runs for 4499 ticks, from -1 down to -4499.
            calibrationCountdown--;

            // Apply the offset to our current imu reading
            vec_accel = Vector3.Normalize(vec_accel - accelBias);
            vec_gyro = vec_gyro - gyroBias;

            // Get time delta
            float delta = 0f;
            if(prev_time > curr_time) {
                // The timer is treated as rolling over at 16777215. With prev 16777000 and curr
                // 100, the step is 100 + 215 = 315 ticks, which /1,000,000 gives 0.000315.
                delta = (curr_time + (16777215ul - prev_time)) / 1000000f;
            } else {
                delta = (curr_time - prev_time) / 1000000f;
            }

            // The seventh argument steps down across the phases: 1.5 here, then 1.0, then 0.5 at
            // capture, and 0.1 in steady state.
            filter.Integrate(vec_gyro.X, vec_gyro.Y, vec_gyro.Z, vec_accel.X, vec_accel.Y, vec_accel.Z, 1.5f, delta);
            prev_time = curr_time;
            return Quaternion.Identity;
        }

        // Fourth Set
        if (calibrationCountdown > -6000) {
            calibrationCountdown--;

            // Apply the offset to our current imu reading
            vec_accel = Vector3.Normalize(vec_accel - accelBias);
            vec_gyro = vec_gyro - gyroBias;

            // Get time delta
            float delta = 0f;
            if(prev_time > curr_time) {
                delta = (curr_time + (16777215ul - prev_time)) / 1000000f;
            } else {
                delta = (curr_time - prev_time) / 1000000f;
            }

            filter.Integrate(vec_gyro.X, vec_gyro.Y, vec_gyro.Z, vec_accel.X, vec_accel.Y, vec_accel.Z, 1.0f, delta);
            prev_time = curr_time;
            return Quaternion.Identity;
        }

        // Terminal Set
        if (calibrationCountdown == -6000) {
            // Runs once: integrates, sets referenceOffset to the inverse of this filter's
            // rotation, and clears IsTracking.
            calibrationCountdown--;

            // Apply the offset to our current imu reading
            vec_accel = Vector3.Normalize(vec_accel - accelBias);
            vec_gyro = vec_gyro - gyroBias;

            // Get time delta
            float delta = 0f;
            if(prev_time > curr_time) {
                delta = (curr_time + (16777215ul - prev_time)) / 1000000f;
            } else {
                delta = (curr_time - prev_time) / 1000000f;
            }

            filter.Integrate(vec_gyro.X, vec_gyro.Y, vec_gyro.Z, vec_accel.X, vec_accel.Y, vec_accel.Z, 0.5f, delta);
            prev_time = curr_time;

            // Set the reference offset to our current quat
            referenceOffset = (Quaternion.Identity * Quaternion.Inverse(filter.rotation));

            IsTracking = false;

            return Quaternion.Identity;
        }

        // When set, blocks the calling thread for 200 ms and skips this sample, clearing the flag
        // so the wait happens once.
        if(calibrated) {
            Thread.Sleep(200);
            calibrated = false; // immediately set to false so it doesn't repeatedly wait
            return Quaternion.Identity;
        }

        // Else
        vec_accel = Vector3.Normalize(vec_accel - accelBias); // fix offset bias and normalize accel vector
        // Steady state uses the same bias correction and time step as the settling phases.
        vec_gyro = vec_gyro - gyroBias; // fix offset bias

        float _delta = 0f;
        if(prev_time > curr_time) {
            _delta = (curr_time + (16777215ul - prev_time)) / 1000000f;
        } else {
            _delta = (curr_time - prev_time) / 1000000f;
        }

        filter.Integrate(vec_gyro.X, vec_gyro.Y, vec_gyro.Z, vec_accel.X, vec_accel.Y, vec_accel.Z, 0.1f, _delta);

        prev_time = curr_time;

        if(resyncRequested) {
            referenceOffset = (Quaternion.Identity * Quaternion.Inverse(filter.rotation));
            resyncRequested = false;
        }

        // referenceOffset is the inverse of the rotation at capture, so the result is Identity at
        // that moment and then tracks rotation relative to it. Both filters are measured against
        // the one offset, which was captured from a single filter.
        return Quaternion.Inverse(referenceOffset * filter.rotation);
    }
}

/// <summary>
/// Win32 user32 entry points for listing display devices and their modes and for applying a mode.
/// </summary>
public sealed class DisplayNative {
    // Used to apply a display mode
	[DllImport("user32.dll", EntryPoint = "ChangeDisplaySettingsEx")]
	public static extern DisplayManager.ChangeResult ChangeDisplaySettingsEx(string lpDeviceName, ref DisplayRefreshRates.DisplayDeviceMode lpDevMode, IntPtr hwnd, DisplayManager.DisplayChangeFlags dwflags, IntPtr lParam);
    
    // Overload used to apply the registry settings
    [DllImport("user32.dll", EntryPoint = "ChangeDisplaySettingsEx")]
	public static extern DisplayManager.ChangeResult ChangeDisplaySettingsEx(string lpszDeviceName, IntPtr lpDevMode, IntPtr hwnd, DisplayManager.DisplayChangeFlags dwflags, IntPtr lParam);

	/// <summary>
	/// Enumerates display devices by index; it returns false once the index passes the last device.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "EnumDisplayDevices")]
	public static extern bool EnumDisplayDevices(string lpDevice, uint iDevNum, ref DisplayManager.DisplayDevice lpDisplayDevice, uint dwFlags);

    // Used to get the display mode at an index
	[DllImport("user32.dll", EntryPoint = "EnumDisplaySettings")]
	public static extern bool EnumDisplaySettings(string deviceName, int modeNum, ref DisplayRefreshRates.DisplayDeviceMode devMode);

    public DisplayNative() {
    }
}

static class Program {
    /// <summary>
    /// Windows Forms needs a single-threaded COM apartment on the UI thread.
    /// </summary>
    [STAThread]
    static void Main() {
        // Both settings must be applied before the first form is created.
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        // Blocks on the message loop until MainForm closes.
        System.Windows.Forms.Application.Run(new MainForm());
    }
}
