/*
 * Finds a Windows Mixed Reality headset's HID interface by path, turns on its IMU stream and feeds
 * the samples into an orientation tracker on a background thread. StartTracking connects, sends
 * the start command and launches readSensorData, which loops while active is set; stop clears that
 * flag and disconnects. Each sensor report holds four gyro and accel samples, which decodePacket
 * unpacks and the vec3f helpers reduce to vectors. The tracker's result, minus the offset captured
 * on the first sample after start, is converted to degrees and passed to the callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.IO;
using System.Threading;
using System.Security.Permissions;
using HidApiAdapter;
using System.Numerics;

    public sealed class MixedRealityDetector
    {
        /// <summary>
        /// Matched as a substring of the HID path: vendor, product, interface and collection, but
        /// not the instance segment that differs by machine and USB port.
        /// </summary>
        private const String WMR_HID = "hid#vid_045e&pid_0659&mi_02&col01#";
        /// <summary>
        /// Size of each read buffer; the fields decodePacket reads take up the first 345 bytes.
        /// </summary>
        private const int FEATURE_BUFFER_SIZE = 497;

        /// <summary>
        /// First-byte value that marks a sensor report; buffers with any other first byte are
        /// skipped.
        /// </summary>
        private const int HOLOLENS_IRQ_SENSORS = 1;

        /// <summary>
        /// Gyro timestamp of the last sample fed to the tracker; 0 means none yet, which selects
        /// the default time step. readSensorData and initTest both use it.
        /// </summary>
        private ulong last_sample_tick = 0;

        private HidDevice device;
        private bool active = false;

        /// <summary>
        /// Set by StartTracking so the next tracker result becomes rotationOffset, making the
        /// starting pose read as zero.
        /// </summary>
        private bool reset = false;

        private PoseCallback callback;

        /// <summary>
        /// Command written right after connecting to start the sensor stream.
        /// </summary>
        private byte[] hololens_sensors_imu_on = new byte[] { 2, 7 };

        /// <summary>
        /// Receives the offset-corrected rotation in degrees, with the Y component negated.
        /// </summary>
        public delegate void PoseCallback(Vector32 rot);




        private OrientationTracker fusion = new OrientationTracker();

        // this should be zero - level in all axis..................

        Vector3 rotationOffset = new Vector3();

        /// <summary>
        /// Connects each device in the list from SearchDevices(0, 0) to read its path and optional
        /// log details, then disconnects it again, so a returned device is already disconnected and
        /// must be connected before use. A null path matches nothing, and if several paths contain
        /// it, the last one in the list wins.
        /// </summary>
        public static HidDevice searchDevices(string path = null, bool log = false)
        {
            HidDevice dev = null;

                // search for devices in HidApiAdapter
                List<HidDevice> hd_list = HidDeviceManager.GetManager().SearchDevices(0, 0);

                // all devices
                if (hd_list.Any()) {
                if (log)
                {
                    SystemHelper.WriteLog("Detected devices", null);
                }
                // loop over the list and print some info
                    foreach (HidDevice hd in hd_list) {
                        hd.Connect();
                        if(log)
                            SystemHelper.WriteLog("device: " + hd.Path() + "\nmanufacturer: " + hd.Manufacturer() + "\nproduct: " + hd.Product() + "\nserial number: " + hd.SerialNumber() + "\n", null);

                        if(path != null && hd.Path().Contains(path))
                        {
                            dev = hd;
                        }
                        hd.Disconnect();
                    }
            }

            return dev;
        }

        public static bool isWMRConnected()
        {
            return searchDevices(WMR_HID) != null;
        }


        /// <summary>
        /// Returns false if no matching device is found or it fails to connect; then no thread
        /// starts and active is left unchanged.
        /// </summary>
        public bool StartTracking(PoseCallback callback)
        {
            bool status = false;
            this.callback = callback;
            device = searchDevices(WMR_HID);
            if (device != null)
            {
                device.Connect();
                status = device.IsConnected;
                if (status)
                {
                    active = true;
                    reset = true;

                    device.Write(hololens_sensors_imu_on);
                    // The reader thread runs until stop clears active.
                    new Thread(() =>
                    {
                        readSensorData();
                    }).Start();
                }
            }
          
            return status;
        }

        /// <summary>
        /// Clearing active ends the reader loop at its next check; any exception from Disconnect is
        /// discarded.
        /// </summary>
        public void stop()
        {
            active = false;
            if(device != null)
                    {

                try
                {
                    device.Disconnect();
                }
                catch (Exception) { };
                }

}

        private void readSensorData()
        {
            byte[] buffer = new byte[FEATURE_BUFFER_SIZE];

            while (active)
            {

                if (device != null && device.IsConnected)
                {


                    device.Read(buffer, buffer.Length);

                    if (buffer[0] == HOLOLENS_IRQ_SENSORS)
                    {



                        hololens_sensors_packet sensors_data = new hololens_sensors_packet();
                        bool success = decodePacket(ref sensors_data, buffer);
                        if (success)
                        {



                        Vector3 rot = new Vector3();
                        Vector3 mag = new Vector3();

                        // Each report carries four samples, fed to the tracker in order, so each
                        // time step is the gap to the previous sample, even across reports.
                        for (int i = 0; i < 4; i++)
                        {
                            // Subtract the hardware timestamps to get the delta time measurement
                            ulong delta_time_ns = 1000; // on first run, have a reasonable non-zero value
                            if (last_sample_tick > 0)
                            {
                                delta_time_ns = sensors_data.gyro_timestamp[i] - last_sample_tick;

                            }
                            // The first sample uses 1000 ticks, which is 0.0001 s; two samples
                            // 10000 ticks apart give 0.001 s.
                            float delta_time_s = (float)(delta_time_ns) * 1e-7f; // from 100 ns ticks to seconds

                            // Map the raw sensor measurement into the driver-defined space
                            Vector3 raw_accel_meters;
                            vec3f_from_hololens_accel(sensors_data.accel, i, out raw_accel_meters);

                            Vector3 raw_gyro_rads;
                            vec3f_from_hololens_gyro(sensors_data.gyro, i, out raw_gyro_rads);


                            // mag is a zero vector created once per report and passed by
                            // reference.
                            rot = fusion.Update(delta_time_s, raw_gyro_rads, raw_accel_meters, ref mag);


                            // Only the first sample after StartTracking is captured, so later
                            // results are relative to the pose at start.
                            if (reset)
                            {
                                rotationOffset = rot;
                                reset = false;
                            }
                            rot = rot - rotationOffset;

                            last_sample_tick = sensors_data.gyro_timestamp[i];
                            const int ROT_OFFSET = 0;


                            // 57.29578 converts radians to degrees, and ROT_OFFSET is 0, so its
                            // subtraction changes nothing. The callback runs once per sample, four
                            // times per report, on the reader thread.
                            if (callback != null)
                                callback(new Vector32(rot.X * 57.29578f - ROT_OFFSET, -rot.Y * 57.29578f - ROT_OFFSET, rot.Z * 57.29578f - ROT_OFFSET));

                            }


                        } // end success
                    }
                       
                        

                } else
				{
                        
						// While the device is missing or disconnected, the loop checks again every
						// 5 ms instead of reading.
						Thread.Sleep(5);


				}
            } // end while loop

        }

        /// <summary>
        /// Resets the tracker only; reset is not set, so the offset captured at start is still
        /// subtracted.
        /// </summary>
        public void resetSensorFusion()
        {
            fusion.ResetOrientation();
        }


        /// <summary>
        /// Synchronous loop that reads up to 100000 buffers and feeds the same tracker with no
        /// offset or callback, then disconnects; it shares fusion and last_sample_tick with
        /// readSensorData.
        /// </summary>
        private void initTest()
        {
                device = searchDevices(WMR_HID);
                if (device != null)
                {
                    // attempt to open
                    connect();

                    //  if connected send IMU start command
                    if (device.IsConnected)
                    {
                        device.Write(hololens_sensors_imu_on);

                        byte[] buffer = new byte[FEATURE_BUFFER_SIZE];
                        for (int sample = 0; sample < 100000; sample++)
                        {
                                device.Read(buffer, buffer.Length);
                                if (buffer[0] == HOLOLENS_IRQ_SENSORS)
                                {
                                    hololens_sensors_packet sensors_data = new hololens_sensors_packet();
                                    bool success = decodePacket(ref sensors_data, buffer);
                                    if (success)
                                    {

                                        Vector3 mag = new Vector3();

                                        for (int i = 0; i < 4; i++)
                                        {
                                            // Subtract the hardware timestamps to get the delta time measurement
                                            ulong delta_time_ns = 1000; // on first run, have a reasonable non-zero value
                                            if (last_sample_tick > 0)
                                            {
                                                delta_time_ns = sensors_data.gyro_timestamp[i] - last_sample_tick;

                                            }
                                            float delta_time_s = (float)(delta_time_ns) * 1e-7f; // from 100 ns ticks to seconds

                                            // Map the raw sensor measurement into the driver-defined space
                                            Vector3 raw_accel_meters;
                                            vec3f_from_hololens_accel(sensors_data.accel, i, out raw_accel_meters);

                                            Vector3 raw_gyro_rads;
                                            vec3f_from_hololens_gyro(sensors_data.gyro, i, out raw_gyro_rads);


                                            fusion.Update(delta_time_s, raw_gyro_rads, raw_accel_meters, ref mag);

                                            last_sample_tick = sensors_data.gyro_timestamp[i];
                                        }
                                    }


                                }
                        }
                    }


                    disconnect();


                }
        }

        /// <summary>
        /// Walks the buffer in order: id at 0, four temperatures from 1, four gyro timestamps from
        /// 9, 3 by 32 gyro shorts from 41, four accel timestamps from 233, 3 by 4 accel ints from
        /// 265 and four video timestamps from 313, ending at 345. It checks neither the id nor the
        /// length and returns true in every case.
        /// </summary>
        private bool decodePacket(ref hololens_sensors_packet result, byte[] buff)
        {
            int idx = 0;

            result.id = buff[idx++];

            for (int i = 0; i < 4; i++)
            {
                result.temperature[i] = BitConverter.ToUInt16(buff, idx);
                idx += sizeof(UInt16);
            }
            for (int i = 0; i < 4; i++)
            {
                result.gyro_timestamp[i] = BitConverter.ToUInt64(buff, idx);
                idx += sizeof(UInt64);
            }

            // read shorts
            for (int i = 0; i < 3; i++)
            {
                // Each gyro axis row holds 32 values, eight per sample.
                for (int j = 0; j < 32; j++)
                {
                    result.gyro[i, j] = BitConverter.ToInt16(buff, idx);
                    idx += sizeof(short);
                }


            }

            for (int i = 0; i < 4; i++)
            {
                result.accel_timestamp[i] = BitConverter.ToUInt64(buff, idx);
                idx += sizeof(UInt64);
            }

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    result.accel[i, j] = BitConverter.ToInt32(buff, idx);
                    idx += sizeof(UInt32);
                }


            }

            for (int i = 0; i < 4; i++)
            {
                result.video_timestamp[i] = BitConverter.ToUInt64(buff, idx);
                idx += sizeof(UInt64);
            }



            return true;

        }
        // sensor samples, sample number 
        private static void vec3f_from_hololens_gyro(short[,] smp, int i, out Vector3 result)
        {
            // left
            result.X = (smp[1, (8 * i) + 0] + smp[1, (8 * i) + 1] +
                            smp[1, (8 * i) + 2] + smp[1, (8 * i) + 3] +
                            smp[1, (8 * i) + 4] + smp[1, (8 * i) + 5] +
                            smp[1, (8 * i) + 6] + smp[1, (8 * i) + 7]) * 0.001f * -0.125f;

            // left, right inverted
            result.Y = (smp[0, (8 * i) + 0] + smp[0, (8 * i) + 1] +
                            smp[0, (8 * i) + 2] + smp[0, (8 * i) + 3] +
                            smp[0, (8 * i) + 4] + smp[0, (8 * i) + 5] +
                            smp[0, (8 * i) + 6] + smp[0, (8 * i) + 7]) * 0.001f * -0.125f;// inverted

            // Each axis takes the mean of the sample's eight values, since multiplying the sum by
            // 0.125 divides it by 8, then scales by 0.001 and negates; eight raw 1000s give -1.0.
            // Rows 1 and 0 feed X and Y, and row 2 feeds Z.
            result.Z = (smp[2, (8 * i) + 0] + smp[2, (8 * i) + 1] +
                            smp[2, (8 * i) + 2] + smp[2, (8 * i) + 3] +
                            smp[2, (8 * i) + 4] + smp[2, (8 * i) + 5] +
                            smp[2, (8 * i) + 6] + smp[2, (8 * i) + 7]) * 0.001f * -0.125f;
        }


        /// <summary>
        /// The accel values are signed. The axes are swapped like the gyro's, and the sign is
        /// inverted.
        /// </summary>
        private static void vec3f_from_hololens_accel(int[,] smp, int i, out Vector3 result)
        {
            // Each axis has one accel value per sample: a raw 9820 becomes -9.82.
            result.X = ((float)smp[1, i] * 0.001f) * -1.0f;
            result.Y = ((float)smp[0, i] * 0.001f) * -1.0f;
            result.Z = ((float)smp[2, i] * 0.001f) * -1.0f;
        }

        private void connect()
        {
            device.Connect();
        }

        private void disconnect()
        {
            device.Disconnect();
        }


        /// <summary>
        /// The arrays are sized to the report layout that decodePacket walks; the 4-element arrays
        /// hold one entry per sample.
        /// </summary>
        private class hololens_sensors_packet
        {
            public byte id;

            public ushort[] temperature = new ushort[4];
            public ulong[] gyro_timestamp = new ulong[4];

            public short[,] gyro = new short[3, 32];
            public ulong[] accel_timestamp = new ulong[4];

            public int[,] accel = new int[3, 4];
            public ulong[] video_timestamp = new ulong[4];
            

        }
    }
