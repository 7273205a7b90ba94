/*
 * Estimates a sensor's orientation as a quaternion by integrating gyro rates on each Update call,
 * then pulling tilt back toward +Y using accelerometer readings. Each call rotates the raw
 * acceleration by the current estimate and keeps a short window of samples. After a long still
 * stretch, the angle and axis between the averaged acceleration and +Y become a pending tilt
 * error. Later calls work that error off, all at once early on and in small gain-scaled steps
 * afterwards, and the normalized result goes to SystemHelper.QuaternionToEulerSafe.
 */
using System.Numerics;
using System;
using System.Collections.Generic;



internal sealed class OrientationTracker
{
    Quaternion q = new Quaternion();
    Vector3 tiltErrorAxis = new Vector3();
    /// <summary>
    /// angVelZeroCount counts consecutive still calls and drops to zero on any moving one; n counts
    /// every Update call and decides between immediate and gradual tilt correction.
    /// </summary>
    int angVelZeroCount, n;
    float sumTime;
    float tiltErrorAngle;
    float tiltGain;
    List<Vector3> angVelSamples = new List<Vector3>();
    List<Vector3> magSamples = new List<Vector3>();
    List<Vector3> accelSamples = new List<Vector3>();

    public OrientationTracker()
    {
        q.X = 0;
        q.Y = 0;
        q.Z = 0;
        q.W = 1;

      
        // Replaces the identity just assigned with a quarter turn (π/2) about +Y, so the identity
        // never survives construction.
        ResetOrientation();
        tiltGain = 0.5f;
        MainForm.ShowMessage(StringTable.ht(-1425723695) + q, false);
    }

    public void ResetOrientation()
    {
        q = Quaternion.CreateFromAxisAngle(new Vector3(0.0f, 1.0f, 0.0f), (float)(Math.PI / 2.0f));
    }

     public Vector3 Update(float dt, Vector3 angVel, Vector3 accel, ref Vector3 mag)
    {
        float len;
        Vector3 majorAxis;
        float rotation;
        Quaternion deltaQ;

        // The lists keep the last 50 calls, the stretch the rest check below waits for.
        Vector3 resultingGrav = quatRotate(q, accel);
        n += 1;
        sumTime += dt;
        magSamples.Add(mag);
        accelSamples.Add(resultingGrav);
        angVelSamples.Add(angVel);
        if (accelSamples.Count > 50)
        {
            magSamples.RemoveAt(0);
            accelSamples.RemoveAt(0);
            angVelSamples.RemoveAt(0);
        }

        len = angVel.Length();
        if (len > 0.0001f)
        {
            // The axis is the unit rate vector and the angle is rate times dt: angVel (0,0,2) with
            // dt 0.01 gives axis (0,0,1) and 0.02 rad. Rates at or below 0.0001 leave q unchanged.
            majorAxis = new Vector3(angVel.X, angVel.Y, angVel.Z) / len;
            rotation = len * dt;

            deltaQ = quatFromAxisAngle(majorAxis, rotation);

            // Right-multiplying applies the step in the sensor's own frame, while the tilt
            // correction below multiplies on the left.
            q = Quaternion.Multiply(q, deltaQ);
        }
        // Stillness needs the raw accelerometer magnitude within 0.8 of 9.82 and a rate below 0.1.
        // A count above 50 means at least 51 still calls in a row, so all 50 stored samples come
        // from that still stretch.
        angVelZeroCount = Math.Abs(accel.Length() - 9.82f) < 0.8f && len < 0.1f ? angVelZeroCount + 1 : 0;
        if (angVelZeroCount > 50)
        {
            // sensor is at rest
            Vector3 ag = average(accelSamples);
            // The average must lie within 0.4 of 9.82.
            if (Math.Abs(ag.Length() - 9.82f) < 0.4f)
            {
                // reasonably believable reading
                // cross with North pole, to find the direction we should be heading in
                Vector3 northPole = new Vector3( ag.Z ,0.0f,-ag.X);
                // (ag.Z, 0, -ag.X) is (0,1,0) × ag, perpendicular to both +Y and the averaged
                // acceleration; normalizing gives the unit axis for quatFromAxisAngle.
                northPole=Vector3.Normalize(northPole);
                 ag=Vector3.Normalize(ag);

                Vector3 north = new Vector3( 0.0f,1.0f,0.0f) ;
                
                // only update rotation if there is a notable difference
                float requiredRot = angleBetween(north, ag);

                // Differences of 0.01 rad or less keep the previous error, though the correction
                // below only acts on errors above 0.05.
                if (requiredRot > 0.01f)
                {
                    tiltErrorAngle = requiredRot;
                    tiltErrorAxis = northPole;
                }

            }
        }


        if (tiltErrorAngle > 0.05f)
        {
            Quaternion headingQTest;

            // During the first 1999 calls the whole error is removed in one step and cleared.
            if (n < 2000)
            {
                rotation = -tiltErrorAngle;
                tiltErrorAngle = 0.0f;
            }
            else
            {
                // Afterwards each call removes a small share: error 0.2 at rate 0 gives
                // -0.5·0.2·0.005 = -0.0005, leaving 0.1995; at rate 1 the factor 5·1+1 = 6 makes
                // it -0.003. Correction stops once the error is 0.05 or less.
                rotation = -tiltGain * tiltErrorAngle * 0.005f * (5.0f * len + 1.0f);   // Dynamic...
                tiltErrorAngle += rotation;

            }
            headingQTest = quatFromAxisAngle(tiltErrorAxis, rotation);
            q = headingQTest * q;
        }
        // Renormalizing on every call keeps accumulated float error from drifting q off unit
        // length.
        q = Quaternion.Normalize(q);
        return SystemHelper.QuaternionToEulerSafe(q);
    }


    float angleBetween(Vector3 a, Vector3 b)
    {
        float dp = Vector3.Dot(a, b);
        float total = a.Length() * b.Length();
        if (total == 0.0f)
            return 0;
        // Dividing by both lengths gives an angle in radians between 0 and π; a zero-length input
        // returns 0 before the division.
        double ang = Math.Acos(dp / total);
        return (float)ang;
    }

    Vector3 average(List<Vector3> vect)
    {
        Vector3 average = new Vector3();

        // Calculate Sum 
        foreach (Vector3 vv in vect)
        {
            average += vv;
        }

        // Count is at least 1 here, because Update adds a sample before calling this.
        average /= (float)vect.Count;
        return average;
    }

    float vecMag(Vector3 v)
    {
        return (float)(Math.Sqrt((Math.Pow(v.X, 2) +
               Math.Pow(v.Y, 2) +
               Math.Pow(v.Z, 2))));
    }

    Vector3 quatRotate(Quaternion q, Vector3 v)
    {
        // Applies rotation q to v through two quaternion products expanded by hand; only the
        // vector part of the second product is returned.
        Quaternion temp = new Quaternion(v.X * q.W + v.Z * q.Y - v.Y * q.Z, v.Y * q.W + v.X * q.Z - v.Z * q.X, v.Z * q.W + v.Y * q.X - v.X * q.Y, v.X * q.X + v.Y * q.Y + v.Z * q.Z);
        return new Vector3(q.W * temp.X + q.X * temp.W + q.Y * temp.Z - q.Z * temp.Y, q.W * temp.Y + q.Y * temp.W + q.Z * temp.X - q.X * temp.Z, q.W * temp.Z + q.Z * temp.W + q.X * temp.Y - q.Y * temp.X);
    }

    Quaternion quatFromAxisAngle(Vector3 dir, float rotation)
    {

        Quaternion deltaQ = new Quaternion();
        var majorAxisNorm = Vector3.Normalize(dir);

        // Components use the half angle: axis (0,0,1) with rotation π gives (0,0,1,0). Because the
        // axis is normalized first, any nonzero length works.
        deltaQ.X = (float)(majorAxisNorm.X * Math.Sin(rotation / 2));
        deltaQ.Y = (float)(majorAxisNorm.Y * Math.Sin(rotation / 2));
        deltaQ.Z = (float)(majorAxisNorm.Z * Math.Sin(rotation / 2));
        deltaQ.W = (float)(Math.Cos(rotation / 2));

        return deltaQ;
    }


}
