/*
 * Finds a colored blob in camera frames on a background thread and turns its averaged center and
 * size into three output values. Start records the settings and launches TrackLoop, which runs
 * until Stop clears Active or a frame grab fails; the setters only write fields that the loop
 * reads on its next pass. The color window comes either from AddSampleColors or from two pixels
 * picked through SetSamplePoint, and becomes HSV InRange bounds widened by trackingPointRange. A
 * calibration table handed to SetPendingSettings is parsed into capture properties on the loop
 * thread, and GetFrame exchanges a preview image with the loop under a lock on the instance.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Threading;
using Emgu.CV;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.UI;
using DirectShowLib;
using Emgu.CV.Util;
using System.Diagnostics;
using Emgu.CV.Features2D;
using Emgu.CV.Cuda;

public sealed class ColorBlobTracker 
{
    /// <summary>
    /// Device list shared by all instances; TrackLoop fills it only while it is still null, so
    /// cameras attached later appear only after LoadDeviceNames is called again.
    /// </summary>
    protected static string[] DeviceNames = null;
    /// <summary>
    /// Names keep DirectShow's enumeration order, and TrackLoop passes a name's position in this
    /// array to VideoCapture as the camera index.
    /// </summary>
    public string[] LoadDeviceNames()
    {
        DsDevice[] _SystemCameras = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);

        DeviceNames = new string[_SystemCameras.Length];
        for (int _CameraIndex = 0; _CameraIndex < _SystemCameras.Length; _CameraIndex++)
            DeviceNames[_CameraIndex] = _SystemCameras[_CameraIndex].Name;

        return DeviceNames;
    }

    protected string DeviceName;
    /// <summary>
    /// Last preview image; the loop writes it and GetFrame reads it, both inside lock (this).
    /// </summary>
    protected Mat Frame = null;
    protected bool Active;
    /// <summary>
    /// Set by GetFrame and cleared by the loop once it has stored a new preview, so a preview is
    /// only cloned when one was asked for.
    /// </summary>
    protected bool FrameRequested = false;
    protected float[] LastAxes = new float[3];
    protected bool Enabled = true;

    private  System.Threading.Thread thread;
    private double[] trackingValues = new double[3] { 0, 0, 0 };
    private double[] trackingValuesReal = new double[3] { 0, 0, 0 };

    private float trackedScale = 0.285f;
    private Dictionary<string, object> properties = new Dictionary<string, object>();
    private float[] origRotation = new float[3];
    private float[] radiusRange = new float[2];

    /// <summary>
    /// Fractions of the frame width and height; -1 in X means no sample is waiting.
    /// </summary>
    private float samplePointX = -1, samplePointY = -1;

    private bool showMaskPreview = false;
    private string calibrationTable = null;
    private int sizeMethod;
    private bool dilationEnabled;
    private float smoothTracking;

    /// <summary>
    /// Holds HSV pixels sampled in the loop until two have been collected.
    /// </summary>
    private List<byte[]> trackingColorPoints = new List<byte[]>();
    /// <summary>
    /// Entry 0 holds the per-channel low values and entry 1 the high values; only these two entries
    /// feed the bounds.
    /// </summary>
    private List<byte[]> trackingColorRange = new List<byte[]>();
    /// <summary>
    /// Pixel taken from the raw BGR frame at the last sample point.
    /// </summary>
    private byte[] trackedColor = new byte[3];

    /// <summary>
    /// InRange bounds; they keep this fixed starting window until a color range is set.
    /// </summary>
    private ScalarArray trackerL = new ScalarArray(new Emgu.CV.Structure.MCvScalar(110, 0, 250));
    private ScalarArray trackerH = new ScalarArray(new Emgu.CV.Structure.MCvScalar(130, 10, 255));
  
    private Dictionary<CapProp, double> loadedProps = new Dictionary<CapProp, double>();

    /// <summary>
    /// Widening applied to each channel on both sides of the color range.
    /// </summary>
    private int trackingPointRange = 5;

    /// <summary>
    /// Any running loop is stopped and joined first, so only one TrackLoop thread runs per
    /// instance, and the new loop starts with fresh smoothing and radius history.
    /// </summary>
    public void Start(string camName, string calibTable, bool showMask, int blobSize, int trackSize, bool handleOccluded, float smooth)
    {
        showMaskPreview = showMask;
        calibrationTable = calibTable;
        sizeMethod = trackSize;
        dilationEnabled = handleOccluded;
        smoothTracking = smooth;

        if (thread != null)
        {
            Stop();
            thread.Join();
        }

        SystemHelper.WriteLog("OpenCV version: ", null);
        SystemHelper.WriteLog($"Cuda enabled: {Emgu.CV.Cuda.CudaInvoke.HasCuda}", null);

        DeviceName = camName;
        Active = true;
        thread = new System.Threading.Thread(TrackLoop);
        thread.Start();
    }

    public void Stop()
    {
        Active = false;
    }

    /// <summary>
    /// Returns the preview stored on an earlier pass and asks the loop for a new one, so the first
    /// call gets null and later calls get the image made after the previous request, or the same
    /// one again if the loop has not run since.
    /// </summary>
    public Mat GetFrame()
    {
        Mat returnImag;
        lock (this)
        {
            FrameRequested = true;
            returnImag = Frame;
        }
        return returnImag;
    }


    /// <summary>
    /// trackedColor is in the camera's BGR order, so the bytes are reversed into red, green, blue.
    /// </summary>
    public Color GetSampleColor()
    {
        return Color.FromArgb(trackedColor[2], trackedColor[1], trackedColor[0]);
    }

    /// <summary>
    /// Index 0 is horizontal and 1 vertical, both in -1..1, and 2 the size value; the loop
    /// overwrites this same array in place.
    /// </summary>
    public double[] GetOutput()
    {
        return trackingValues;
    }

    public bool IsActive()
    {
        return Active;
    }

    public void SetBaseOffset(float[] originalRotation, float multiplier)
    {
        origRotation[0] = originalRotation[0];
        origRotation[1] = originalRotation[1];
        origRotation[2] = originalRotation[2];
        trackedScale = multiplier;
    }

    public void SetPendingSettings(string props)
    {
        calibrationTable = props;
    }

    internal void SetUseDilation(bool useDilation)
    {
        dilationEnabled = useDilation;
    }

    public void SetShowMask(bool _showMask)
    {
        showMaskPreview = _showMask;
    }
    /// <summary>
    /// Rebuilds the bounds from the stored range with the new widening; with a tolerance of 5 and a
    /// low entry of (100, 50, 200) the lower bound becomes (95, 45, 195). Until two entries exist
    /// only the widening is stored.
    /// </summary>
    public void SetColorTolerance(int range)
    {
        trackingPointRange = range;

        if (trackingColorRange.Count > 1)
        {
            SetL(trackingColorRange[0][0], trackingColorRange[0][1], trackingColorRange[0][2]);
            SetH(trackingColorRange[1][0], trackingColorRange[1][1], trackingColorRange[1][2]);
        }
    }
    private void SetL(int aR, int aG, int aB)
    {
        trackerL = new ScalarArray(new Emgu.CV.Structure.MCvScalar(aR - trackingPointRange, aG - trackingPointRange, aB - trackingPointRange));
    }
    private void SetH(int aR, int aG, int aB)
    {
        trackerH = new ScalarArray(new Emgu.CV.Structure.MCvScalar(aR + trackingPointRange, aG + trackingPointRange, aB + trackingPointRange));
    }

    /// <summary>
    /// Arguments are cast to byte, so only values 0..255 keep their meaning; a later call appends
    /// entries 2 and 3, and the bounds stay built from entries 0 and 1.
    /// </summary>
    public void AddSampleColors(int r, int g, int b, int tr, int tg, int tb)
    {
        trackingColorRange.Add(new byte[3] { (byte)r, (byte)g, (byte)b });
        trackingColorRange.Add(new byte[3] { (byte)tr, (byte)tg, (byte)tb });
        SetL(trackingColorRange[0][0], trackingColorRange[0][1], trackingColorRange[0][2]);
        SetH(trackingColorRange[1][0], trackingColorRange[1][1], trackingColorRange[1][2]);
    }

    /// <summary>
    /// Returns the low and high entries as six ints, or null unless exactly two entries are stored.
    /// </summary>
    public int[] GetSampleColors()
    {
        int[] trackData = null;
        if (trackingColorRange.Count == 2)
        {
            trackData = new int[6];
            trackData[0] = trackingColorRange[0][0];
            trackData[1] = trackingColorRange[0][1];
            trackData[2] = trackingColorRange[0][2];
            trackData[3] = trackingColorRange[1][0];
            trackData[4] = trackingColorRange[1][1];
            trackData[5] = trackingColorRange[1][2];
        }
        return trackData;
    }

    internal void SetSamplePoint(float x, float y)
    {
        // y is set first: the loop starts on a new x and must not pair it with an old y.
        samplePointY = y;
        samplePointX = x;
    }

    internal void SetSmoothingFactor(float val)
    {
        smoothTracking = val;
    }

    /// <summary>
    /// Runs on the thread made by Start: picks the camera, sets up the blob detector and a 640x480
    /// capture, then for each frame converts to HSV, takes any pending sample, masks with InRange,
    /// finds blobs, updates the outputs and the preview, and sleeps so that a pass takes about 10
    /// ms.
    /// </summary>
    protected void TrackLoop()
    {
            int camID = 0;
            if (DeviceNames == null)
                LoadDeviceNames();
            if (DeviceNames == null || DeviceNames.Length == 0)
            {
                SystemHelper.WriteLog("Could not find any cameras", null);
                Active = false;
                return;
            }

            // The loop leaves camID at the first index whose name matches exactly, or one past the
            // end when none does.
            for (; camID < DeviceNames.Length; camID++)
            {
                if (DeviceNames[camID].Equals(DeviceName))
                    break;
            }

            if (camID >= DeviceNames.Length)
            {
                SystemHelper.WriteLog("Could not find PSVR camera, defaulting to first camera", null);
                camID = 0; // default to first camera
            }

        // An empty Mat as the dilation kernel makes OpenCV use its default 3x3 rectangle.
        Mat element = new Mat();
            VideoCapture cap = new VideoCapture(camID);

        Stopwatch cameraTimer = new Stopwatch();

            float prevRad = -1;

            // Reset on every loop start, so the radius range is learned again for each run.
            radiusRange[0] = 1000000000000.0f;
            radiusRange[1] = 0;

        // Areas are in pixels; with FilterByColor and FilterByCircularity off, blobColor and the
        // circularity bounds have no effect.
        SimpleBlobDetectorParams blobSettings = new SimpleBlobDetectorParams();
        blobSettings.FilterByArea = true;
        blobSettings.MinArea = 20;
        blobSettings.MaxArea = 100000;
        blobSettings.FilterByInertia = true;
        blobSettings.MinInertiaRatio = 0.01f;
        // OpenCV's upper bounds are exclusive, so the maxima are left open (its defaults); a bound
        // of 1 would drop every round or convex blob.
        blobSettings.MaxInertiaRatio = float.MaxValue;
        blobSettings.FilterByColor = false;
        blobSettings.blobColor = 255;
        blobSettings.FilterByCircularity = false;
        blobSettings.MinCircularity = 0.49f;
        blobSettings.MaxCircularity = 1;
        blobSettings.FilterByConvexity = true;
        blobSettings.MinConvexity = 0.3f;
        blobSettings.MaxConvexity = float.MaxValue;
        blobSettings.MinDistBetweenBlobs = 1;

        // Point.Empty marks that no earlier center exists, so the first detected center is not
        // smoothed.
        Point lastPoint = Point.Empty;

        SimpleBlobDetector blobDetector = new SimpleBlobDetector(blobSettings);

        cap.SetCaptureProperty(CapProp.FrameWidth, 640);
        cap.SetCaptureProperty(CapProp.FrameHeight, 480);

            Mat hsv = new Mat();

        try
        {
            while (Active)
            {

                // Settings passed through SetPendingSettings are applied on this thread, so the
                // capture object is only touched here; taking the table and clearing it in one step
                // makes them apply once without losing a table set meanwhile.
                if (!string.IsNullOrWhiteSpace(calibrationTable))
                {
                    ConfigureCaptureProperties(loadedProps, Interlocked.Exchange(ref calibrationTable, null), cap);
                }

                Point currentLoc = Point.Empty;
                List<Point> currentPoints = new List<Point>();
                float currentRadius = 0;

                Mat raw = cap.QueryFrame();
                // No frame means the camera is gone or the grab failed: the loop ends and reports it.
                if (raw == null)
                {
                    Active = false;
                    break;
                }
                cameraTimer.Restart();

                CvInvoke.CvtColor(raw, hsv, ColorConversion.Bgr2Hsv, 0);


                if (samplePointX != -1)
                {
                    // samplePointX and samplePointY are fractions of the frame (0..1), so 0.5, 0.5 on a
                    // 640x480 frame samples row 240, column 320.
                    byte[] tracking = hsv.GetData(new int[] { (int)(hsv.Height * samplePointY), (int)(hsv.Width * samplePointX) });
                    trackedColor = raw.GetData(new int[] { (int)(hsv.Height * samplePointY), (int)(hsv.Width * samplePointX) });
                    trackingColorPoints.Add(tracking);
                    // After the second sample the bounds become the per-channel min and max of
                    // both pixels, widened by trackingPointRange; samples with H 100 and 110 and a
                    // tolerance of 5 give H 95..115.
                    if (trackingColorPoints.Count == 2)
                    {
                        var c1 = trackingColorPoints[0];
                        var c2 = trackingColorPoints[1];
                        SetL(Math.Min(c1[0],c2[0]), Math.Min(c1[1], c2[1]), Math.Min(c1[2], c2[2]));
                        SetH(Math.Max(c1[0], c2[0]), Math.Max(c1[1], c2[1]), Math.Max(c1[2], c2[2]));

                        // A new list is swapped in, so the UI thread never sees one being refilled.
                        trackingColorRange = new List<byte[]> {
                            new byte[3] { Math.Min(c1[0], c2[0]), Math.Min(c1[1], c2[1]), Math.Min(c1[2], c2[2]) },
                            new byte[3] { Math.Max(c1[0], c2[0]), Math.Max(c1[1], c2[1]), Math.Max(c1[2], c2[2]) } };
                        trackingColorPoints.Clear();
                    }
                    // Clearing X marks the sample as taken, so each sample point is read once.
                    samplePointX = -1;
                }

                // The mask overwrites hsv in place: from here on hsv holds 255 where all three
                // channels fall inside the bounds and 0 elsewhere.
                CvInvoke.InRange(hsv, trackerL, trackerH, hsv);

            

            if(dilationEnabled)
            {
         
                // One dilation pass grows the mask so that pieces of a partly covered blob can
                // join before detection.
                CvInvoke.Dilate(hsv, hsv, element, new Point(-1, -1), 1, BorderType.Isolated, new MCvScalar(1000));
              
                MKeyPoint[] keypoints = blobDetector.Detect(hsv);
                foreach (MKeyPoint keyp in keypoints)
                {
                    // Keypoints are kept when Size exceeds 0.00005 of the frame's pixel count,
                    // 15.36 at 640x480, and their sizes are summed into currentRadius.
                    if (keyp.Size > hsv.Width * hsv.Height * 0.00005f)
                    {
                        var tPoint = new Point((int)keyp.Point.X, (int)keyp.Point.Y);
                        currentLoc.X += tPoint.X;
                        currentLoc.Y += tPoint.Y;
                        currentPoints.Add(tPoint);
                        currentRadius += keyp.Size;
                    }
                }
            }
            else
            {
                using (Mat hierarchy = new Mat())
                {
                    using (VectorOfVectorOfPoint cnts = new VectorOfVectorOfPoint())
                    {
                        // Only outer contours are found; each one's centroid is (M10/M00,
                        // M01/M00).
                        CvInvoke.FindContours(hsv, cnts, hierarchy, Emgu.CV.CvEnum.RetrType.External, Emgu.CV.CvEnum.ChainApproxMethod.ChainApproxSimple);

                        for (int i = 0; i < cnts.Size; i++)
                        {
                            var moments = CvInvoke.Moments(cnts[i], true);
                            // Contours where any of M00, M10 or M01 is zero are skipped, which
                            // also keeps the centroid division from dividing by zero.
                            if (moments.M10 != 0 && moments.M00 != 0 && moments.M01 != 0)
                            {
                                var tPoint = new Point((int)(moments.M10 / moments.M00), (int)(moments.M01 / moments.M00));

                                float area = (float)CvInvoke.ContourArea(cnts[i]);
                                // Contours under 0.00005 of the frame, 15.36 square pixels at
                                // 640x480, are dropped; kept areas are summed into currentRadius.
                                if (area < hsv.Width * hsv.Height * 0.00005f)
                                    continue;

                                currentLoc.X += tPoint.X;
                                currentLoc.Y += tPoint.Y;
                                currentPoints.Add(tPoint);
                                currentRadius += area;
                            }
                        }
                    }
                }
            }

            // When no blob is found, the outputs keep their last values.
            if (currentPoints.Count > 0)
            {
                // The center is the integer mean of all kept centers.
                currentLoc.X /= currentPoints.Count;
                currentLoc.Y /= currentPoints.Count;

                if (lastPoint != Point.Empty)
                {
                    // smoothTracking is the weight of the previous center: with 0.25, a new X of
                    // 100 and a previous X of 80 give 100*0.75 + 80*0.25 = 95.
                    currentLoc.X = (int)(currentLoc.X * (1f - smoothTracking) + lastPoint.X * smoothTracking);
                    currentLoc.Y = (int)(currentLoc.Y * (1f - smoothTracking) + lastPoint.Y * smoothTracking);
                }
                lastPoint = currentLoc;

                // sizeMethod 0 skips size; 1 uses the square root of the mean area or keypoint
                // size; 2 uses the largest distance from the center to any kept point.
                if (sizeMethod > 0)
                {
                    if (sizeMethod == 1)
                    {
                        // Example: areas of 100 and 300 average 200, giving a radius of about
                        // 14.1.
                        currentRadius /= currentPoints.Count;
                        currentRadius = (float)Math.Sqrt(currentRadius);
                    }

                    if (sizeMethod == 2)
                    {

                        float maxDist = 0;
                        foreach (var x in currentPoints)
                        {
                            float curDist = (float)(Math.Pow(currentLoc.X - x.X, 2) + Math.Pow(currentLoc.Y - x.Y, 2));
                            if (curDist > maxDist)
                                maxDist = curDist;
                        }
                        maxDist = (int)Math.Sqrt(maxDist);
                        currentRadius = maxDist;
                    }
                    if (prevRad != -1)
                    {
                        // The radius is smoothed with the same weight as the center.
                        currentRadius = currentRadius * (1f - smoothTracking) + prevRad * smoothTracking;
                    }
                    prevRad = currentRadius;
                    // radiusRange holds the smallest and largest radius seen so far; it
                    // starts at a huge minimum and a zero maximum, so the first frame sets both.
                    if (currentRadius < radiusRange[0])
                        radiusRange[0] = currentRadius;
                    if (currentRadius > radiusRange[1])
                        radiusRange[1] = currentRadius;
                }

                // Pixel coordinates map to -1..1 with up positive: on 640x480, X 480 gives 0.5 and
                // Y 120 gives 0.5. The size value below is 1 minus the radius over the width of
                // the learned range, so with a range of 10..30 a radius of 10 gives 0.5.
                trackingValues[0] = ((float)currentLoc.X / (float)hsv.Width - 0.5f) * 2;
                trackingValues[1] = -((float)currentLoc.Y / (float)hsv.Height - 0.5f) * 2;

                // Until the smallest and largest radius differ there is no range to scale by.
                if (sizeMethod > 0 && radiusRange[1] > radiusRange[0])
                    trackingValues[2] = 1 - ((currentRadius) / (radiusRange[1] - radiusRange[0]));
                else
                    trackingValues[2] = 0;
            }

            // Under the same lock as GetFrame, a requested preview is cloned so it outlives raw,
            // which is disposed below; the mask view shows the binary mask, and otherwise the kept
            // centers are drawn in blue and the averaged center in green on the camera image.
            lock (this)
            {
                if (FrameRequested)
                {
                    if (showMaskPreview)
                    {
                        Frame = hsv.Clone();
                    }
                    else
                    {
                        Frame = raw.Clone();
                        foreach (Point p in currentPoints)
                        {
                            CvInvoke.Circle(Frame, p, 20, new MCvScalar(200, 0, 0), 4);
                        }
                        CvInvoke.Circle(Frame, currentLoc, 20, new MCvScalar(0, 200, 0), 4);
                    }

                    FrameRequested = false;
                }
            }

            if (raw != null)
                raw.Dispose();

            // cameraTimer was restarted right after the grab, so only processing time counts: 3 ms
            // of work gives a 7 ms sleep, and 9 ms or more gives the 1 ms minimum.
            if (10 - cameraTimer.ElapsedMilliseconds > 1)
                System.Threading.Thread.Sleep((int)(10 - cameraTimer.ElapsedMilliseconds));
            else
                System.Threading.Thread.Sleep(1);

        }

        // Writes back the last value loaded for each property before the capture is released; this
        // runs only when the loop ends without an exception.
        ResetCaptureProperties(loadedProps, cap);
        }
        finally
        {
            // Released even when the loop throws.
            element.Dispose();
            cap.Dispose();
            blobDetector.Dispose();
            hsv.Dispose();
        }

    }

    /// <summary>
    /// Entries are split on line breaks and commas, then each one on '=' or ':'; those with exactly
    /// two parts, a CapProp name and a number parsed in the current culture, are applied and
    /// recorded. For example "FrameWidth=800, Gain:10" sets both properties, and a later entry for
    /// the same property replaces the recorded value.
    /// </summary>
    private static void ConfigureCaptureProperties(Dictionary<CapProp, double> props, string cameraCalibrationTable, VideoCapture cap)
    {
        string[] lines = cameraCalibrationTable.Split(new char[] { '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
        foreach (string line in lines)
        {
            string[] kvp = line.Split(new char[] { '=', ':' }, StringSplitOptions.RemoveEmptyEntries);
            if (kvp.Length == 2)
            {
                CapProp prop;
                double value;
                if (Enum.TryParse(kvp[0].Trim(), out prop) && double.TryParse(kvp[1].Trim(), out value))
                {
                    if (props.ContainsKey(prop))
                    {
                        props[prop] = value;
                    }
                    else
                    {
                        props.Add(prop, value);
                    }

                    cap.SetCaptureProperty(prop, value);
                }
            }
        }
    }

    /// <summary>
    /// Writes every recorded property back to the capture; the dictionary lives as long as the
    /// tracker, so values recorded in earlier runs are written too.
    /// </summary>
    private static void ResetCaptureProperties(Dictionary<CapProp, double> props, VideoCapture cap)
    {
        foreach (CapProp prop in props.Keys)
        {
            cap.SetCaptureProperty(prop, props[prop]);
        }
    }


}
