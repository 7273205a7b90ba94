using InTheHand.Net;
using InTheHand.Net.Sockets;
using System;
using System.Collections.Generic;

using BelnoTro.utils;

namespace BelnoTro.tracking
{
    /// <summary>
    /// Base for Bluetooth RFCOMM trackers. Subclasses give the service UUID and decode fixed
    /// 67-byte frames.
    /// </summary>
    abstract class BTControllerAccess : ControllerAccess
    {
        private BluetoothClient client;
        private bool active;
        private String address;

        public abstract String getUUID();
        public abstract void readData(byte[] buffer);

        /// <summary>
        /// Discovery is a blocking call. Any failure is logged and gives an empty list, never an
        /// exception.
        /// </summary>
        public static List<Descriptor> listDevices()
        {
            List<Descriptor> list = new List<Descriptor>();
            try
            {
                using (BluetoothClient bluetoothClient = new BluetoothClient())
                {
                    // Arguments are up to 30 devices, authenticated, remembered, not unknown, so only
                    // paired devices are listed.
                    BluetoothDeviceInfo[] devices = bluetoothClient.DiscoverDevices(30, true, true, false);
                    foreach (BluetoothDeviceInfo device in devices)
                        list.Add(new Descriptor(device.DeviceName, device.DeviceAddress.ToString()));
                }
            }
            catch (Exception e)
            {
                GarvadexUtils.log("Unable to access Bluetooth devices " + e);
            }
            return list;
        }

        /// <summary>
        /// Connect and read run on a new thread so the caller is not blocked while retrying.
        /// active is set here, not on that thread, so it never undoes a later disconnect().
        /// </summary>
        public void startConnect(String address)
        {
            this.address = address;
            active = true;
            new System.Threading.Thread(() =>
            {
                connect(address);
                process();
            }).Start();
        }

        /// <summary>
        /// Retries until connected or until disconnect() clears active. After a failure it waits
        /// about 2 s in total.
        /// </summary>
        private void connect(String address)
        {
            while (active)
            {
                try
                {
                    client = new BluetoothClient();
                    client.Connect(BluetoothAddress.Parse(address), new Guid(getUUID()));
                    if (client.Connected)
                    {
                        MainForm.userMessage("BT device connected");
                        break;
                    }
                }
                catch (Exception e)
                {
                    GarvadexUtils.log("Failed to connect bluetooth " + e);
                    if (client != null)
                        client.Dispose();
                    System.Threading.Thread.Sleep(1750); // if it fails, let it rest for a little while
                }
                System.Threading.Thread.Sleep(250);
            }
        }

        internal void process()
        {
            byte[] buffer = new byte[67];
            int read = 0;
            while (active)
            {
                try
                {
                    // The first read blocks. Zero bytes means the remote side closed the link.
                    read = client.GetStream().Read(buffer, 0, buffer.Length);
                    if (read == 0)
                    {
                        // this is a disconnect
                        MainForm.userMessage("BT device disconnected, attempting to reconnect");
                        client.Close();
                        client.Dispose();
                        // Reconnects on a fresh thread, and the break ends this one, so only one
                        // reader is running at a time. The lock keeps a disconnect() from falling
                        // between the check and startConnect setting active again.
                        lock (this)
                        {
                            if (active)
                                startConnect(address);
                        }
                        break;
                    }
                    else while (read < buffer.Length && active)
                    {
                        int more = client.GetStream().Read(buffer, read, buffer.Length - read);
                        // Zero bytes mid-frame is a close too; the next read above then
                        // reconnects.
                        if (more == 0)
                            break;
                        read += more;
                    }
                    // A partial frame, left when active goes false or the link closes, is dropped
                    // instead of decoded.
                    if (read == buffer.Length)
                        readData(buffer);
                } catch (Exception e)
                {
                    GarvadexUtils.log("Failed to process bluetooth stream " + e);
                    // Any stream error ends the loop for good with no reconnect, unlike a clean
                    // zero-byte close.
                    active = false;
                    client.Dispose();
                }
            }
        }

        internal bool isActive()
        {
            return active;
        }

        /// <summary>
        /// Clearing active first lets the loops stop. Closing the client wakes a blocked Read,
        /// which then throws and exits.
        /// </summary>
        internal void disconnect()
        {
            lock (this)
            {
                active = false;
            }
            try
            {
                if (client != null)
                    client.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
