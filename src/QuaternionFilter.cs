using System;
using System.Numerics;

/// <summary>
/// Gyro/accelerometer orientation filter (Madgwick's IMU update): the gyro rate in rad/s is
/// integrated and corrected by a gradient step toward the measured gravity direction, with gain
/// beta; dt is in seconds.
/// </summary>
public sealed class QuaternionFilter {
    public Quaternion rotation;

    public QuaternionFilter(Quaternion initial) {
        rotation = initial;
    }

    public void Integrate(float gx, float gy, float gz, float ax, float ay, float az, float beta, float dt) {
        float q0 = rotation.W, q1 = rotation.X, q2 = rotation.Y, q3 = rotation.Z;

        // Rate of change of the quaternion from the gyroscope
        float qDot1 = 0.5f * (-q1 * gx - q2 * gy - q3 * gz);
        float qDot2 = 0.5f * (q0 * gx + q2 * gz - q3 * gy);
        float qDot3 = 0.5f * (q0 * gy - q1 * gz + q3 * gx);
        float qDot4 = 0.5f * (q0 * gz + q1 * gy - q2 * gx);

        float norm = (float)Math.Sqrt(ax * ax + ay * ay + az * az);
        if (norm > 0f) {
            ax /= norm;
            ay /= norm;
            az /= norm;

            // Gradient of the error between the estimated and the measured gravity direction
            float s0 = 4f * q0 * q2 * q2 + 2f * q2 * ax + 4f * q0 * q1 * q1 - 2f * q1 * ay;
            float s1 = 4f * q1 * q3 * q3 - 2f * q3 * ax + 4f * q0 * q0 * q1 - 2f * q0 * ay - 4f * q1 + 8f * q1 * q1 * q1 + 8f * q1 * q2 * q2 + 4f * q1 * az;
            float s2 = 4f * q0 * q0 * q2 + 2f * q0 * ax + 4f * q2 * q3 * q3 - 2f * q3 * ay - 4f * q2 + 8f * q2 * q1 * q1 + 8f * q2 * q2 * q2 + 4f * q2 * az;
            float s3 = 4f * q1 * q1 * q3 - 2f * q1 * ax + 4f * q2 * q2 * q3 - 2f * q2 * ay;
            float sn = (float)Math.Sqrt(s0 * s0 + s1 * s1 + s2 * s2 + s3 * s3);
            if (sn > 0f) {
                qDot1 -= beta * s0 / sn;
                qDot2 -= beta * s1 / sn;
                qDot3 -= beta * s2 / sn;
                qDot4 -= beta * s3 / sn;
            }
        }

        q0 += qDot1 * dt;
        q1 += qDot2 * dt;
        q2 += qDot3 * dt;
        q3 += qDot4 * dt;

        rotation = Quaternion.Normalize(new Quaternion(q1, q2, q3, q0));
    }
}
