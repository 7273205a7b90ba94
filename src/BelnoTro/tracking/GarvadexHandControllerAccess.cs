using System;
using System.Numerics;
using System.IO.Ports;

namespace BelnoTro.tracking
{
    class GarvadexHandControllerAccess : BTControllerAccess
    {
        public static string UUID = "0e0a30d7-3b7b-417b-83ea-d2cd2b04ccf5";

        /// <summary>
        /// readData writes btData without taking the lock that getData holds, so a copy can mix
        /// values from two packets.
        /// </summary>
        private ControllerData btData = new ControllerData();
        private ControllerData btDataCopy = new ControllerData();

        public string address;

        public override string getUUID()
        {
            return UUID;
        }

        public override ControllerAccess.Outputs getOutputs()
        {
            return Outputs.ROT_POS;
        }

        public override void init(string address)
        {
            this.address = address;

                btData.positionRelativeToHeadset = true;
                btData.optionalSecond = new ControllerData();
            btData.optionalSecond.positionRelativeToHeadset = true;
        }

        public override void start()
        {
                startConnect(address);
        }

        public override void stop()
        {
            disconnect();
        }

        /// <summary>
        /// Any device whose name starts with GarvadexHand is handled by this class; a null descriptor
        /// is rejected.
        /// </summary>
        public static bool belongs(Descriptor descriptor)
        {
            return descriptor != null && descriptor.name.StartsWith("GarvadexHand");
        }

        // runs in separate thread
        public override void readData(byte[] buffer)
        {
            btData.version = buffer[0];
            btData.optionalSecond.version = btData.version;
            btData.yaw = BitConverter.ToSingle(buffer, 1);
            btData.optionalSecond.yaw = btData.yaw;
            btData.pitch = BitConverter.ToSingle(buffer, 5);
            btData.optionalSecond.pitch = btData.pitch;
            btData.roll = BitConverter.ToSingle(buffer, 9);
            btData.optionalSecond.roll = btData.roll;

            btData.rx = BitConverter.ToSingle(buffer, 13);
            btData.optionalSecond.rx = btData.rx;
            btData.ry = BitConverter.ToSingle(buffer, 17);
            btData.optionalSecond.ry = btData.ry;
            btData.rz = BitConverter.ToSingle(buffer, 21);
            btData.optionalSecond.rz = btData.rz;
            btData.rw = BitConverter.ToSingle(buffer, 25);
            btData.optionalSecond.rw = btData.rw;
            
            btData.px = BitConverter.ToSingle(buffer, 29);
            btData.optionalSecond.px = btData.px;
            btData.py = BitConverter.ToSingle(buffer, 33);
            btData.optionalSecond.py = btData.py;


            // Z arrives as an unsigned 16-bit value in units of 1/100000, so it is always zero or
            // negative. For example, 50000 becomes -0.5.
            btData.pz = -BitConverter.ToUInt16(buffer, 37) / 100000.0f;
            btData.optionalSecond.pz = -BitConverter.ToUInt16(buffer, 39) / 100000.0f;


            btData.touchX = BitConverter.ToSingle(buffer, 41);
            btData.touchY = BitConverter.ToSingle(buffer, 45);

            btData.trigger = BitConverter.ToSingle(buffer, 49);

            btData.buttonsMask = buffer[53];

            // second controller
            btData.optionalSecond.touchX = BitConverter.ToSingle(buffer, 54);
            btData.optionalSecond.touchY = BitConverter.ToSingle(buffer, 58);

            btData.optionalSecond.trigger = BitConverter.ToSingle(buffer, 62);

            btData.optionalSecond.buttonsMask = buffer[66];
        }

        public override ControllerAccess.ControllerData getData()
        {

            lock (btData)
            {
                // Returns the shared btDataCopy, so the caller's result is overwritten by the next
                // getData call.
                return btData.copy(btDataCopy);
            }
        }



    }
}
