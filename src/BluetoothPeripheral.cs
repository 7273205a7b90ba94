using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Base for a Bluetooth device that is connected on its own thread and delivers fixed 67-byte
/// packets to OnDataReceived until running is cleared.
/// </summary>
internal abstract class BluetoothPeripheral : ControllerBase
{

    private InTheHand.Net.Sockets.BluetoothClient client;
    private bool running;
    private string hostName;

    /// <summary>
    /// Returns the service GUID of the device
    /// </summary>
    /// <returns></returns>
    public abstract string GetGUID();

    /// <summary>
    /// Implemented by the calling class to handle the processing of the PSVR packets
    /// </summary>
    /// <param name="msg"></param>
    public abstract void OnDataReceived(byte[] msg);

    /// <summary>
    /// Discovers all nearby bluetooth devices.
    /// </summary>
    /// <returns></returns>
    public static List<Descriptor> DiscoverDevices()
    {
        List<Descriptor> descriptors = new List<Descriptor>();

        try
        {
            InTheHand.Net.Sockets.BluetoothClient bluetoothClient = new InTheHand.Net.Sockets.BluetoothClient();
            // Discovery blocks until the inquiry finishes, so call this off the UI thread. Any
            // failure is logged and an empty list is returned rather than thrown.
            var discoveredDevices = bluetoothClient.DiscoverDevices(30, true, true, false);
            bluetoothClient.Dispose();

            for (int i = 0; i < discoveredDevices.Length; i++)
            {
                // The address string stored here is the form Connect later passes to
                // BluetoothAddress.Parse.
                descriptors.Add(new Descriptor(discoveredDevices[i].DeviceName, discoveredDevices[i].DeviceAddress.ToString()));
            }
        }
        catch (Exception e)
        {
            SystemHelper.WriteLog("Cannot get bluetooth device list. Message: " + e.ToString(), null);
        }

        return descriptors;
    }

    /// <summary>
    /// Starts the connection
    /// </summary>
    /// <param name="hostName"></param>
    public void Connect(string hostName)
    {
        // Kept so ReceiveLoop can reconnect to the same host after the stream closes.
        this.hostName = hostName;
        // Set here, before the thread starts, so a Disconnect after this call is not undone.
        running = true;
        // Connecting and reading both block, so they run on a new thread. A reconnect from
        // ReceiveLoop starts another such thread, and the old one then exits.
        new System.Threading.Thread(delegate ()
        {
            ConnectMe(hostName);
            ReceiveLoop();
        }).Start();
    }

    /// <summary>
    /// Connects to the PSVR over bluetooth
    /// </summary>
    private void ConnectMe(string hostName)
    {
        // Wait until we connect, try forever
        // Only Disconnect or a read failure clears the flag, so an unreachable host is retried
        // indefinitely.
        while (running)
        {
            try
            {
                // Bluetooth connection; the client of a failed attempt is released first
                client?.Dispose();
                client = new InTheHand.Net.Sockets.BluetoothClient();
                client.Connect(InTheHand.Net.BluetoothAddress.Parse(hostName), new Guid(this.GetGUID()));

                if (client.Connected == true)
                {
                    MainForm.ShowMessage("Connected to ", false);
                    break;
                }
            }
            catch (Exception ex)
            {
                // Wait 1.75 seconds before retrying to connect 
                SystemHelper.WriteLog("Device Enumeratorc Bluetooth Connect : " + ex.ToString(), null);
                // A failed attempt waits 1750 ms here plus the 250 ms below, so about 2 seconds
                // between attempts.
                System.Threading.Thread.Sleep(1750);
            }
            System.Threading.Thread.Sleep(250);     // Retry every 250ms
        }
    }

    /// <summary>
    /// Read data from the PSVR loop
    /// </summary>
    internal void ReceiveLoop()
    {
        // Packet size is fixed at 67 bytes, and OnDataReceived only ever gets a completely filled
        // buffer.
        byte[] updBuffer = new byte[67];


        // Read forever
        while (running)
        {
            try
            {
                int readLength = client.GetStream().Read(updBuffer, 0, updBuffer.Length);

                // A zero-byte read means the remote end closed the stream, so the client is
                // dropped and a fresh connect thread is started.
                if (readLength == 0)
                {
                    MainForm.ShowMessage("Stream Closed, Reopen", false);
                    // Close stream and open again
                    client.Close();
                    client.Dispose();
                    if (running == true)
                    {
                        this.Connect(hostName); // Reopen until process closes
                    }
                    break;
                }

                // Read may return fewer bytes than asked for, so keep reading until the 67-byte
                // packet is complete, the connection is stopped or the stream closes.
                while (readLength < updBuffer.Length && running == true)
                {
                    int count = client.GetStream().Read(updBuffer, readLength, (updBuffer.Length - readLength));
                    if (count == 0)
                    {
                        break; // closed stream: the next read above sees zero and reconnects
                    }
                    readLength += count;
                }

                // A packet left partial because the loop was stopped or the stream closed is
                // discarded.
                if (readLength == updBuffer.Length)
                {
                    OnDataReceived(updBuffer);
                }
            }
            catch (Exception ex)
            {
                // Cancel connection to the PSVR
                SystemHelper.WriteLog("Device Enumeratorc Bluetooth Read Loop : " + ex.ToString(), null);
                // Any read error ends the loop for good; unlike a closed stream, it does not
                // reconnect.
                running = false;
            }
        }
    }

    /// <summary>
    /// Are we still connected
    /// </summary>
    /// <returns></returns>
    internal bool IsRunning()
    {
        return running;
    }

    /// <summary>
    /// Shutdown connections
    /// </summary>
    internal void Disconnect()
    {
        // Cleared first so the connect and receive loops stop before the client is closed under
        // them.
        running = false;
        try
        {
            if (client != null)
            {
                client.Close();
            }
        }
        catch (Exception)
        {
        }
    }
}
