using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace BelnoTro.tracking
{
     class PCVRFusion
     {

         private const float GRAVITY = 9.82f;

         private const float gravGain = 0.05f;
         // accel mean is allowed to deviate from gravity by this amount
         private  const float gravity_tolerance = 0.4f;
         // gyro ang vel must be below this to allow leveling
         private  const float ang_vel_tolerance = 0.1f;
         // below this angle i.e. close to horizontal no tilt error correction
         private  const float min_tilt_error = 0.05f;
         private  const float max_tilt_error = 0.01f;

         // quaternion for sensor fusion
         Quaternion orient = new Quaternion();

         // state machine for startup - not used...
         private int state = 0;

         //count of sensor samples
         private int iterations = 0;
         // time since sensor start
         private float time = 0f;

         // count of consecutive samples with the device level and still
         private int device_level_count = 0;

         private float grav_error_angle = 0;

         private float grav_gain;

         private Vector3 raw_mag = new Vector3();

         // sensor samples since start
         private List<Vector3> mag_fq = new List<Vector3>(), accel_fq = new List<Vector3>(), ang_vel_fq = new List<Vector3>();

         private Vector3 grav_error_axis = new Vector3();



        public PCVRFusion()
        {

            orient.X = 0.0f;
            orient.Y = 0.0f;
            orient.Z = 0.0f;
            orient.W = 1.0f;

            reset();
            grav_gain = 0.5f;
            MainForm.ShowMessage("New orient " + orient, false);
        }

        public void reset()
        {
            orient = Quaternion.CreateFromAxisAngle(new Vector3(0, 1, 0), (float)(0.5 * Math.PI));
        }

        /**
		* Update Quaternion state estimate from gyro and accel data.
		**/
        public Vector3 update(float deltaTime, Vector3 ang_vel, Vector3 accel, ref Vector3 mag)
        {
            // accel rotated by latest orientation estimate
            Vector3 accel_ss = getRotated(orient, accel);

            ++iterations;
            time += deltaTime;



            mag_fq.Add(mag);
            accel_fq.Add(accel_ss);
            ang_vel_fq.Add(ang_vel);

            // update orientation based on gyro samples

            float ang_speed = ang_vel.Length();

            // if something moves

            if(ang_speed > 0.0001f)
            {

                // gyro axis
                Vector3 axisv = new Vector3(ang_vel.X, ang_vel.Y, ang_vel.Z);
                // Dividing by the length, which is above 0.0001 here, gives a unit rotation axis
                // for initAxis.
                axisv = axisv / ang_speed; // normalize

                // ang vel * time period = amount of rotation
                float angle = ang_speed * deltaTime;
                
                Quaternion q = initAxis(axisv, angle);
                // The gyro step multiplies on the right, so it rotates in the sensor frame; the
                // gravity correction below multiplies on the left, in the world frame.
                orient = Quaternion.Multiply(orient, q);
            }

            // update tilt correction for gyro drift

            // if device flat and still
            if (Math.Abs(accel.Length() - GRAVITY) < 0.8f && ang_speed < ang_vel_tolerance)
            {
                // device is level.
                device_level_count = device_level_count + 1;
            }
            else
            {

                device_level_count = 0;
            }

            // after a period of stability

            if(device_level_count > 50)
            {
                // mean of the rotated accel samples
                Vector3 grav_dir = getMean(accel_fq);

                // The mean's length must be within the tolerance of GRAVITY, above or below.
                if(Math.Abs(grav_dir.Length() - GRAVITY) < gravity_tolerance)
                {

                    // rotation axis between gravity and global up
                    Vector3 norm_axis = new Vector3(grav_dir.Z, 0, -grav_dir.X);
                    norm_axis = Vector3.Normalize(norm_axis);
                    grav_dir = Vector3.Normalize(grav_dir);

                    Vector3 global_down = new Vector3(0, 1, 0);

                    float angle_err = getAngle(global_down, grav_dir);

                    // The level count needs a magnitude within 0.8 of gravity, which is looser
                    // than gravity_tolerance. max_tilt_error is smaller than min_tilt_error, so
                    // errors between the two are stored here but never applied below.
                    if (angle_err > max_tilt_error)
                    {
                        grav_error_angle = angle_err;
                        grav_error_axis = norm_axis;
                    }
                }

            }


            // converge to gravity error
            if(grav_error_angle > min_tilt_error)
            {
                float update_error_angle;

                // startup - snap into position!?
                if(iterations < 2000)
                {
                    update_error_angle = -grav_error_angle;
                    grav_error_angle = 0;
                }
                else
                {
                    // Example: with grav_gain 0.5 and the head still, each sample removes 0.25% of
                    // the error, so 0.1 rad shrinks to about 0.0998. Fast turning speeds this up;
                    // at 1 rad/s it is six times faster.
                    update_error_angle = -grav_gain * grav_error_angle * 0.005f * ((5.0f * ang_speed) + 1);
                    grav_error_angle = grav_error_angle + update_error_angle;
                }


                Quaternion q = initAxis(grav_error_axis, update_error_angle);
                orient = Quaternion.Multiply(q, orient);
            }

            // normalize
            orient = Quaternion.Normalize(orient);
            // The returned Euler angles are in radians, and the caller turns them into degrees.
            return SystemHelper.QuaternionToEulerSafe(orient);
        }






        /// <summary>
        /// Returns the angle in radians between the two vectors, or 0 when either has zero length.
        /// The cosine is not clamped, so rounding above 1 makes Acos return NaN.
        /// </summary>
        private float getAngle(Vector3 axis, Vector3 vec)
        {
            float d = Vector3.Dot(axis,vec);
            float axisLength = axis.Length();
            float vecLength = vec.Length();
            float length  = axisLength * vecLength;
            if (length == 0)
                return 0;
            return (float) Math.Acos(d / length);
        }

        /// <summary>
        /// The mean covers every sample since construction, because the lists are never cleared. An
        /// empty list divides by zero count and gives NaN.
        /// </summary>
        private Vector3 getMean(List<Vector3> list)
        {
            Vector3 mean = new Vector3();

            foreach (Vector3 vec in list) {
                mean = mean + vec;
            }


            return mean/list.Count;
        }

        private float getLength(Vector3 vec)
        {
            return (float)Math.Sqrt(Math.Pow(vec.X, 2) + Math.Pow(vec.Y, 2) + Math.Pow(vec.Z, 2));
        }

        /// <summary>
        /// Rotates vec by quat as q*v*q^-1; this needs quat to be a unit quaternion.
        /// </summary>
        private Vector3 getRotated(Quaternion quat, Vector3 vec)
        {

            Quaternion temp = new Quaternion(vec.X * quat.W + vec.Z * quat.Y - vec.Y * quat.Z, vec.Y * quat.W + vec.X * quat.Z - vec.Z * quat.X,
                           vec.Z * quat.W + vec.Y * quat.X - vec.X * quat.Y,
                           vec.X * quat.X + vec.Y * quat.Y + vec.Z * quat.Z);


            return new Vector3(quat.W * temp.X + quat.X * temp.W + quat.Y * temp.Z - quat.Z * temp.Y,
                                        quat.W * temp.Y + quat.Y * temp.W + quat.Z * temp.X - quat.X * temp.Z,
                                        quat.W * temp.Z + quat.Z * temp.W + quat.X * temp.Y - quat.Y * temp.X);
        }

        /// <summary>
        /// Builds a rotation of angle radians about vec; the axis is normalized here, so any length
        /// other than zero works.
        /// </summary>
        private Quaternion initAxis(Vector3 vec, float angle)
        {
            Quaternion quat = new Quaternion();
            Vector3 axis = Vector3.Normalize(vec);
            quat.X = (float)(axis.X * Math.Sin(angle / 2.0f));
            quat.Y = (float)(axis.Y * Math.Sin(angle / 2.0f));
            quat.Z = (float)(axis.Z * Math.Sin(angle / 2.0f));
            quat.W = (float)Math.Cos(angle / 2.0f);
            return quat;
        }

    }

}
