// Stand-in for InTheHand.Net (32feet.NET Bluetooth), only the members the program calls.
// Plain device stand-in: no Bluetooth radio or device is present, so discovery finds nothing
// and a connection attempt fails as the real library's does when the device is unreachable.
using System;
using System.IO;
using System.Net.Sockets;

namespace InTheHand.Net
{
    public sealed class BluetoothAddress
    {
        private readonly string text;

        private BluetoothAddress(string text)
        {
            this.text = text;
        }

        public static BluetoothAddress Parse(string bluetoothString)
        {
            return new BluetoothAddress(bluetoothString.Replace(":", "").ToUpperInvariant());
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        public string DeviceName { get; set; }
        public BluetoothAddress DeviceAddress { get; set; }
    }

    public class BluetoothClient : IDisposable
    {
        public bool Connected { get; private set; }

        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown)
        {
            return new BluetoothDeviceInfo[0];
        }

        public void Connect(BluetoothAddress address, Guid service)
        {
            throw new SocketException((int)SocketError.HostUnreachable);
        }

        public Stream GetStream()
        {
            throw new InvalidOperationException("The client is not connected.");
        }

        public void Close()
        {
            Connected = false;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
