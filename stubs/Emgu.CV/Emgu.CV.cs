// Stand-in for Emgu CV (assembly Emgu.CV), which NuGet does not serve here: only the members this
// program calls, with the image work and camera capture handed on to OpenCvSharp4.
// Camera stand-in: when BELNOTRO_CAMERA_FILE names a video or image file, VideoCapture serves its
// frames (looped, at the file's frame rate) as camera 0; real cameras then follow from index 1.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Emgu.CV.CvEnum;
using Emgu.CV.Structure;
using Emgu.CV.Util;
using Cv = OpenCvSharp;

namespace Emgu.CV
{
    public interface IImage : IDisposable
    {
        Bitmap Bitmap { get; }
    }

    public class Mat : IImage
    {
        internal Cv.Mat M;
        public Mat() { M = new Cv.Mat(); }
        internal Mat(Cv.Mat m) { M = m; }
        public int Width { get { return M.Width; } }
        public int Height { get { return M.Height; } }

        public byte[] GetData(params int[] indices)
        {
            byte[] data = new byte[(int)M.ElemSize()];
            Marshal.Copy(M.Ptr(indices[0], indices[1]), data, 0, data.Length);
            return data;
        }

        public Mat Clone() { return new Mat(M.Clone()); }
        public Bitmap Bitmap { get { return new Bitmap(new MemoryStream(M.ToBytes(".bmp"))); } }
        public void Dispose() { M.Dispose(); }
    }

    public class ScalarArray
    {
        internal Cv.Scalar S;
        public ScalarArray(MCvScalar scalar) { S = scalar.S; }
    }

    public class Moments
    {
        /// <summary>
        /// Only these three moments exist in this stub; Emgu's Moments carries the full set of
        /// spatial and central moments.
        /// </summary>
        public double M00, M10, M01;
    }

    public class VideoCapture : IDisposable
    {
        public const string CameraFileVariable = "BELNOTRO_CAMERA_FILE";
        private Cv.VideoCapture cap;
        private Cv.Mat still;
        private double frameMs;
        private Stopwatch frameTimer = Stopwatch.StartNew();

        public VideoCapture(int camIndex = 0)
        {
            string file = Environment.GetEnvironmentVariable(CameraFileVariable);
            if (!string.IsNullOrEmpty(file))
            {
                if (camIndex == 0)
                {
                    still = Cv.Cv2.ImRead(file);
                    if (still.Empty())
                    {
                        still = null;
                        cap = new Cv.VideoCapture(file);
                    }
                    double fps = cap != null ? cap.Fps : 0;
                    frameMs = 1000.0 / (fps > 0 ? fps : 30);
                    return;
                }
                camIndex--;
            }
            // Index i is the i-th /dev/video* device in number order, as DirectShowLib lists them.
            int[] devices = VideoDevices();
            cap = new Cv.VideoCapture(camIndex < devices.Length ? devices[camIndex] : camIndex);
        }

        private static int[] VideoDevices()
        {
            if (!Directory.Exists("/dev"))
                return new int[0];
            return Directory.GetFiles("/dev", "video*").Select(p => p.Substring("/dev/video".Length))
                .Where(n => n.Length > 0 && n.All(char.IsDigit)).Select(int.Parse).OrderBy(n => n).ToArray();
        }

        public bool SetCaptureProperty(CapProp property, double value)
        {
            return cap != null && cap.Set((Cv.VideoCaptureProperties)(int)property, value);
        }

        public Mat QueryFrame()
        {
            if (frameMs > 0)
            {
                // The file plays at its own rate, as a camera delivers frames.
                int wait = (int)(frameMs - frameTimer.Elapsed.TotalMilliseconds);
                if (wait > 0)
                    System.Threading.Thread.Sleep(wait);
                frameTimer.Restart();
            }
            if (still != null)
                return new Mat(still.Clone());
            Cv.Mat frame = new Cv.Mat();
            if (!cap.Read(frame) && frameMs > 0)
            {
                cap.Set(Cv.VideoCaptureProperties.PosFrames, 0);
                cap.Read(frame);
            }
            if (frame.Empty())
            {
                frame.Dispose();
                return null;
            }
            return new Mat(frame);
        }

        public void Dispose()
        {
            if (cap != null) cap.Dispose();
            if (still != null) still.Dispose();
        }
    }

    public static class CvInvoke
    {
        public static void CvtColor(Mat src, Mat dst, ColorConversion code, int dstCn = 0)
        {
            Cv.Cv2.CvtColor(src.M, dst.M, (Cv.ColorConversionCodes)(int)code, dstCn);
        }

        public static void InRange(Mat src, ScalarArray lower, ScalarArray upper, Mat dst)
        {
            Cv.Cv2.InRange(src.M, lower.S, upper.S, dst.M);
        }

        public static void Dilate(Mat src, Mat dst, Mat element, Point anchor, int iterations, BorderType borderType, MCvScalar borderValue)
        {
            Cv.Cv2.Dilate(src.M, dst.M, element.M, new Cv.Point(anchor.X, anchor.Y), iterations, (Cv.BorderTypes)(int)borderType, borderValue.S);
        }

        public static void FindContours(Mat image, VectorOfVectorOfPoint contours, Mat hierarchy, RetrType mode, ChainApproxMethod method)
        {
            Cv.Point[][] found;
            Cv.HierarchyIndex[] links;
            Cv.Cv2.FindContours(image.M, out found, out links, (Cv.RetrievalModes)(int)mode, (Cv.ContourApproximationModes)(int)method);
            // The hierarchy Mat is never written in this stub, unlike Emgu, which fills it with
            // the contour links.
            contours.Contours = found;
        }

        public static Moments Moments(VectorOfPoint points, bool binaryImage = false)
        {
            Cv.Moments m = Cv.Cv2.Moments(points.Points, binaryImage);
            return new Moments { M00 = m.M00, M10 = m.M10, M01 = m.M01 };
        }

        public static double ContourArea(VectorOfPoint contour, bool oriented = false)
        {
            return Cv.Cv2.ContourArea(contour.Points, oriented);
        }

        public static void Circle(Mat img, Point center, int radius, MCvScalar color, int thickness = 1)
        {
            Cv.Cv2.Circle(img.M, center.X, center.Y, radius, color.S, thickness);
        }
    }
}

namespace Emgu.CV.Cuda
{
    /// <summary>
    /// HasCuda is always false in this stub, so callers never take a CUDA path; Emgu reports
    /// whether a CUDA device is usable.
    /// </summary>
    public static class CudaInvoke
    {
        // The OpenCvSharp runtime used here is built without CUDA.
        public static bool HasCuda { get { return false; } }
    }
}

namespace Emgu.CV.Structure
{
    public struct MCvScalar
    {
        public double V0, V1, V2, V3;
        public MCvScalar(double v0, double v1 = 0, double v2 = 0, double v3 = 0) { V0 = v0; V1 = v1; V2 = v2; V3 = v3; }
        internal Cv.Scalar S { get { return new Cv.Scalar(V0, V1, V2, V3); } }
    }

    public struct MKeyPoint
    {
        /// <summary>
        /// Only Point and Size exist here; Emgu's key point also has angle, response, octave and
        /// class id.
        /// </summary>
        public PointF Point;
        public float Size;
    }
}

namespace Emgu.CV.Util
{
    public class VectorOfPoint : IDisposable
    {
        internal Cv.Point[] Points;
        /// <summary>
        /// A VectorOfPoint built with new has null Points in this stub, so Size throws, whereas
        /// Emgu's empty vector gives 0.
        /// </summary>
        public int Size { get { return Points.Length; } }
        /// <summary>
        /// Empty here, as the points are a managed array; Emgu's Dispose frees a native vector.
        /// </summary>
        public void Dispose() { }
    }

    public class VectorOfVectorOfPoint : IDisposable
    {
        internal Cv.Point[][] Contours = new Cv.Point[0][];
        public int Size { get { return Contours.Length; } }
        public VectorOfPoint this[int index] { get { return new VectorOfPoint { Points = Contours[index] }; } }
        public void Dispose() { }
    }
}

namespace Emgu.CV.Features2D
{
    public class SimpleBlobDetectorParams
    {
        internal Cv.SimpleBlobDetector.Params P = new Cv.SimpleBlobDetector.Params();
        public bool FilterByArea { get { return P.FilterByArea; } set { P.FilterByArea = value; } }
        public float MinArea { get { return P.MinArea; } set { P.MinArea = value; } }
        public float MaxArea { get { return P.MaxArea; } set { P.MaxArea = value; } }
        public bool FilterByInertia { get { return P.FilterByInertia; } set { P.FilterByInertia = value; } }
        public float MinInertiaRatio { get { return P.MinInertiaRatio; } set { P.MinInertiaRatio = value; } }
        public float MaxInertiaRatio { get { return P.MaxInertiaRatio; } set { P.MaxInertiaRatio = value; } }
        public bool FilterByColor { get { return P.FilterByColor; } set { P.FilterByColor = value; } }
        public byte blobColor { get { return P.BlobColor; } set { P.BlobColor = value; } }
        public bool FilterByCircularity { get { return P.FilterByCircularity; } set { P.FilterByCircularity = value; } }
        public float MinCircularity { get { return P.MinCircularity; } set { P.MinCircularity = value; } }
        public float MaxCircularity { get { return P.MaxCircularity; } set { P.MaxCircularity = value; } }
        public bool FilterByConvexity { get { return P.FilterByConvexity; } set { P.FilterByConvexity = value; } }
        public float MinConvexity { get { return P.MinConvexity; } set { P.MinConvexity = value; } }
        public float MaxConvexity { get { return P.MaxConvexity; } set { P.MaxConvexity = value; } }
        public float MinDistBetweenBlobs { get { return P.MinDistBetweenBlobs; } set { P.MinDistBetweenBlobs = value; } }
    }

    public class SimpleBlobDetector : IDisposable
    {
        private Cv.SimpleBlobDetector detector;
        public SimpleBlobDetector(SimpleBlobDetectorParams parameters = null)
        {
            detector = Cv.SimpleBlobDetector.Create((parameters ?? new SimpleBlobDetectorParams()).P);
        }

        public MKeyPoint[] Detect(Mat image)
        {
            return detector.Detect(image.M).Select(k => new MKeyPoint { Point = new PointF(k.Pt.X, k.Pt.Y), Size = k.Size }).ToArray();
        }

        public void Dispose() { detector.Dispose(); }
    }
}

namespace Emgu.CV.CvEnum
{
    // Emgu's member names with OpenCV's values (user text is parsed into CapProp by name).
    public enum CapProp
    {
        PosMsec = 0, PosFrames = 1, PosAviRatio = 2, FrameWidth = 3, FrameHeight = 4, Fps = 5, FourCC = 6,
        FrameCount = 7, Format = 8, Mode = 9, Brightness = 10, Contrast = 11, Saturation = 12, Hue = 13,
        Gain = 14, Exposure = 15, ConvertRgb = 16, WhiteBalanceBlueU = 17, Rectification = 18, Monochrome = 19,
        Sharpness = 20, AutoExposure = 21, Gamma = 22, Temperature = 23, Trigger = 24, TriggerDelay = 25,
        WhiteBalanceRedV = 26, Zoom = 27, Focus = 28, Guid = 29, IsoSpeed = 30, Backlight = 32, Pan = 33,
        Tilt = 34, Roll = 35, Iris = 36, Settings = 37, Buffersize = 38, Autofocus = 39
    }

    /// <summary>
    /// Only Bgr2Hsv is defined in this stub; Emgu's enum lists every OpenCV colour conversion code.
    /// </summary>
    public enum ColorConversion { Bgr2Hsv = 40 }

    public enum BorderType { Constant = 0, Replicate = 1, Reflect = 2, Wrap = 3, Reflect101 = 4, Default = 4, Transparent = 5, Isolated = 16 }

    public enum RetrType { External = 0, List = 1, Ccomp = 2, Tree = 3 }

    public enum ChainApproxMethod { ChainCode = 0, ChainApproxNone = 1, ChainApproxSimple = 2, ChainApproxTc89L1 = 3, ChainApproxTc89Kcos = 4 }
}

namespace Emgu.CV.UI
{
    public class ImageBox : System.Windows.Forms.PictureBox
    {
        public enum FunctionalModeOption { Minimum = 0, RightClickMenu = 1, PanAndZoom = 2, Everything = 3 }

        /// <summary>
        /// Only stored in this stub: the box never pans, zooms or shows a menu, unlike Emgu's
        /// ImageBox.
        /// </summary>
        public FunctionalModeOption FunctionalMode { get; set; }

        private IImage image;
        public new IImage Image
        {
            get { return image; }
            set
            {
                image = value;
                base.Image = value == null ? null : value.Bitmap;
            }
        }
    }
}
