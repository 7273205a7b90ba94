// Stand-in for the HidApiAdapter library (a hidapi wrapper, not on NuGet): only the members
// the program calls, handed on to HidSharp 2.6.4 (NuGet).
using System.Collections.Generic;
using System.Linq;
using HidSharp;

namespace HidApiAdapter
{
    public class HidDeviceManager
    {
        private static readonly HidDeviceManager manager = new HidDeviceManager();

        public static HidDeviceManager GetManager()
        {
            return manager;
        }

        // 0 matches any vendor / product id, as in hidapi.
        public List<HidDevice> SearchDevices(int vendorId, int productId)
        {
            return DeviceList.Local.GetHidDevices(vendorId == 0 ? (int?)null : vendorId, productId == 0 ? (int?)null : productId)
                .Select(d => new HidDevice(d)).ToList();
        }
    }

    public class HidDevice
    {
        private readonly HidSharp.HidDevice device;
        private HidStream stream;

        public HidDevice(HidSharp.HidDevice device)
        {
            this.device = device;
        }

        public bool IsConnected
        {
            get { return stream != null; }
        }

        public bool Connect()
        {
            if (stream == null && !device.TryOpen(out stream))
                stream = null;
            return stream != null;
        }

        public void Disconnect()
        {
            if (stream != null)
                stream.Dispose();
            stream = null;
        }

        public string Path()
        {
            return device.DevicePath;
        }

        public string Manufacturer()
        {
            return device.GetManufacturer();
        }

        public string Product()
        {
            return device.GetProductName();
        }

        public string SerialNumber()
        {
            return device.GetSerialNumber();
        }

        public int Read(byte[] buffer, int length)
        {
            return stream.Read(buffer, 0, length);
        }

        public int Write(byte[] bytes)
        {
            // Always returns bytes.Length. A failed write throws here, where hidapi returns -1.
            stream.Write(bytes);
            return bytes.Length;
        }
    }
}
