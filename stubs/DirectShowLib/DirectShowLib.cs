// Stand-in for DirectShowLib (DirectShow device enumeration), which NuGet does not serve here.
// GetDevicesOfCat(FilterCategory.VideoInputDevice) lists this machine's /dev/video* devices in number
// order, the index order the Emgu.CV stand-in's VideoCapture opens them in. When BELNOTRO_CAMERA_FILE
// names a video or image file (the camera stand-in), that file comes first, as camera 0.
using System;
using System.IO;
using System.Linq;

namespace DirectShowLib
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    public class DsDevice
    {
        public string Name { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid filterCategory)
        {
            if (filterCategory != FilterCategory.VideoInputDevice)
                return new DsDevice[0];
            string file = Environment.GetEnvironmentVariable("BELNOTRO_CAMERA_FILE");
            var devices = Directory.Exists("/dev") ? Directory.GetFiles("/dev", "video*") : new string[0];
            var list = devices.Select(p => p.Substring("/dev/video".Length)).Where(n => n.Length > 0 && n.All(char.IsDigit))
                .Select(int.Parse).OrderBy(n => n).Select(n => new DsDevice { Name = DeviceName(n) }).ToList();
            if (!string.IsNullOrEmpty(file))
                list.Insert(0, new DsDevice { Name = Path.GetFileName(file) });
            return list.ToArray();
        }

        private static string DeviceName(int n)
        {
            string sys = "/sys/class/video4linux/video" + n + "/name";
            return File.Exists(sys) ? File.ReadAllText(sys).Trim() : "video" + n;
        }
    }
}
