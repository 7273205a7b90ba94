using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OpenCvSharp;
using Xunit;

// The camera stand-in (BELNOTRO_CAMERA_FILE) is process-wide, so these run one at a time with the UI tests.
[Collection("UI")]
public class WebcamTests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test writes its frames to its own
    /// directory.
    /// </summary>
    private readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "webcam-test-" + Guid.NewGuid().ToString("N"))).FullName;

    static WebcamTests()
    {
        // Mono's WinForms starts GTK+ 2 for its colours and aborts if OpenCV's GTK+ 3 is loaded
        // first; in the program the window is up before the tracker starts, so do the same here.
        using (Control control = new Control())
        {
            IntPtr handle = control.Handle;
        }
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("BELNOTRO_CAMERA_FILE", null);
        Directory.Delete(this.dir, true);
    }

    // A 640x480 black frame with a filled green (HSV 60,255,255) circle at the given centre.
    private static Mat Frame(int x, int y, int radius)
    {
        // 480 rows by 640 columns of 3-channel BGR, so Scalar(0, 255, 0) is pure green, and
        // thickness -1 fills the circle.
        Mat frame = new Mat(480, 640, MatType.CV_8UC3, Scalar.All(0));
        Cv2.Circle(frame, x, y, radius, new Scalar(0, 255, 0), -1);
        return frame;
    }

    // Points the camera stand-in at the file and returns the tracker's name for it.
    private static string UseCamera(string file)
    {
        Environment.SetEnvironmentVariable("BELNOTRO_CAMERA_FILE", file);
        string[] names = new ColorBlobTracker().LoadDeviceNames();
        Assert.Equal(Path.GetFileName(file), names[0]);
        return names[0];
    }

    private static void WaitFor(Func<bool> condition)
    {
        Stopwatch watch = Stopwatch.StartNew();
        while (!condition())
        {
            // Fails with "timed out" once 10 s pass without the condition holding.
            Assert.True(watch.ElapsedMilliseconds < 10000, "timed out");
            System.Threading.Thread.Sleep(20);
        }
    }

    private static bool At(ColorBlobTracker tracker, double x, double y)
    {
        double[] output = tracker.GetOutput();
        // Both coordinates must be within 0.02 of the target.
        return Math.Abs(output[0] - x) < 0.02 && Math.Abs(output[1] - y) < 0.02;
    }

    [Fact]
    public void PositionFollowsBlobInVideo()
    {
        string video = Path.Combine(this.dir, "blob.avi");
        using (VideoWriter writer = new VideoWriter(video, FourCC.MJPG, 30, new Size(640, 480)))
        {
            // The first 10 frames put the blob at upper right (0.5, 0.5) and the last 10 at lower
            // left (-0.5, -0.5), so the tracker must follow a move.
            for (int i = 0; i < 20; i++)
            {
                using (Mat frame = i < 10 ? Frame(480, 120, 20) : Frame(160, 360, 20))
                    writer.Write(frame);
            }
        }
        ColorBlobTracker tracker = new ColorBlobTracker();
        // Hue 55–65 with saturation and value 200–255 brackets the disc's colour.
        tracker.AddSampleColors(55, 200, 200, 65, 255, 255);
        tracker.Start(UseCamera(video), string.Empty, false, 20, 0, false, 0f);
        try
        {
            WaitFor(() => At(tracker, 0.5, 0.5));
            WaitFor(() => At(tracker, -0.5, -0.5));
            Assert.Equal(0, tracker.GetOutput()[2]);
        }
        finally
        {
            tracker.Stop();
        }
    }

    [Fact]
    public void AltDetectFindsBlobInImage()
    {
        string image = Path.Combine(this.dir, "blob.png");
        using (Mat frame = Frame(480, 360, 30))
            frame.SaveImage(image);
        ColorBlobTracker tracker = new ColorBlobTracker();
        tracker.AddSampleColors(55, 200, 200, 65, 255, 255);
        // Same as the plain start except that the sixth argument is true; the blob at (480, 360)
        // reads (0.5, -0.5).
        tracker.Start(UseCamera(image), string.Empty, false, 20, 0, true, 0f);
        try
        {
            WaitFor(() => At(tracker, 0.5, -0.5));
        }
        finally
        {
            tracker.Stop();
        }
    }

    [Fact]
    public void DepthFromASteadyBlobIsZeroNotInfinite()
    {
        string image = Path.Combine(this.dir, "blob.png");
        using (Mat frame = Frame(480, 360, 30))
            frame.SaveImage(image);
        ColorBlobTracker tracker = new ColorBlobTracker();
        tracker.AddSampleColors(55, 200, 200, 65, 255, 255);
        // The fifth argument is 1 here and 0 in the other tests.
        tracker.Start(UseCamera(image), string.Empty, false, 20, 1, false, 0f);
        try
        {
            WaitFor(() => At(tracker, 0.5, -0.5));
            // A blob that never changes size must give a depth of exactly 0.
            Assert.Equal(0, tracker.GetOutput()[2]);
        }
        finally
        {
            tracker.Stop();
        }
    }

    [Fact]
    public void LostCameraEndsTracking()
    {
        string image = Path.Combine(this.dir, "gone.png");
        using (Mat frame = Frame(320, 240, 20))
            frame.SaveImage(image);
        string camera = UseCamera(image);
        // The file is deleted after its name is listed but before Start, so capture fails;
        // IsActive must drop to false within WaitFor's 10 s, with no Stop.
        File.Delete(image);
        ColorBlobTracker tracker = new ColorBlobTracker();
        tracker.Start(camera, string.Empty, false, 20, 0, false, 0f);
        WaitFor(() => !tracker.IsActive());
    }

    [Fact]
    public void CameraSettingsTextKeepsOnlyKnownNumericProperties()
    {
        string image = Path.Combine(this.dir, "blob.png");
        using (Mat frame = Frame(320, 240, 20))
            frame.SaveImage(image);
        ColorBlobTracker tracker = new ColorBlobTracker();
        // Mixes comma and newline separators and both = and : forms; Exposure -5 and Brightness 40
        // are kept, while the unknown Bogus and the non-numeric Gain:x are dropped, leaving 2
        // entries.
        tracker.Start(UseCamera(image), "Exposure=-5,Bogus=3,Gain:x\nBrightness: 40", false, 20, 0, false, 0f);
        try
        {
            WaitFor(() => Field<string>(tracker, "calibrationTable") == null);
            Dictionary<Emgu.CV.CvEnum.CapProp, double> props = Field<Dictionary<Emgu.CV.CvEnum.CapProp, double>>(tracker, "loadedProps");
            Assert.Equal(2, props.Count);
            Assert.Equal(-5, props[Emgu.CV.CvEnum.CapProp.Exposure]);
            Assert.Equal(40, props[Emgu.CV.CvEnum.CapProp.Brightness]);
        }
        finally
        {
            tracker.Stop();
        }
    }

    private static object Call(MainForm form, string name, params object[] args)
    {
        // Also matches public methods, unlike the helper in the SteamVR tests.
        return typeof(MainForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
    }

    private static void Click(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
    }

    private static T Field<T>(object owner, string name)
    {
        // Looks up the field on the owner's runtime type and casts the value, so a wrong T throws.
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
    }

    [Fact]
    public void StartShowsPreviewAndPickedColourIsSaved()
    {
        string image = Path.Combine(this.dir, "centre.png");
        using (Mat frame = Frame(320, 240, 60))
            frame.SaveImage(image);
        UseCamera(image);
        using (MainForm form = new MainForm())
        {
            form.Show();
            // The webcam tab is shown in VR mode; the test puts it up directly.
            TabControl tabs = Field<TabControl>(form, "mainTabControl");
            TabPage webcamTab = Field<TabPage>(form, "trackingTabPage");
            // Adds the tab only if it is missing, so it is never added twice.
            if (!tabs.TabPages.Contains(webcamTab))
                tabs.TabPages.Add(webcamTab);
            tabs.SelectedTab = webcamTab;
            ComboBox cameras = Field<ComboBox>(form, "cameraCombo");
            Click(cameras);
            cameras.SelectedIndex = 0;
            // The same handler turns tracking on here and off in finally.
            Call(form, "OnToggleTrackingClick", null, EventArgs.Empty);
            ColorBlobTracker tracker = Field<ColorBlobTracker>(form, "positionTracker");
            try
            {
                Emgu.CV.UI.ImageBox preview = Field<Emgu.CV.UI.ImageBox>(form, "trackingPreview");
                WaitFor(() =>
                {
                    // The preview is refreshed by hand on each poll rather than waiting for
                    // anything else to refresh it.
                    Call(form, "RefreshPreview", null, EventArgs.Empty);
                    return preview.Image != null;
                });
                Assert.Equal(640, preview.Image.Bitmap.Width);

                // Two clicks in the middle of the preview sample the blob's colour twice.
                for (int i = 0; i < 2; i++)
                {
                    // The disc has radius 60 at the frame centre (320, 240), so the middle of the
                    // preview lands on green.
                    Call(form, "OnPreviewMouseDown", preview, new MouseEventArgs(MouseButtons.Left, 1, preview.Width / 2, preview.Height / 2, 0));
                    // samplePointX returning to -1 shows the tracker has taken the sample, so the
                    // second click does not overwrite a pending one.
                    WaitFor(() => Field<float>(tracker, "samplePointX") == -1);
                }
                Call(form, "SaveSettings");
                // Every sample hit the same pure-green pixel, so the low and high triples are both
                // 60,255,255.
                Assert.Equal("60,255,255,60,255,255", BelnoTro.Properties.Settings.Default.lowHighHsv);
            }
            finally
            {
                Call(form, "OnToggleTrackingClick", null, EventArgs.Empty);
                Assert.False(tracker.IsActive());
            }
        }
    }
}
