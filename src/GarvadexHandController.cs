/*
 * Receives packets from a Bluetooth hand controller and unpacks each one into two controller
 * states, btData for one hand and its Next for the other. Packets arrive on a separate thread
 * through OnDataReceived, while GetState copies the latest values out under the same lock.
 * Initialize stores the address and creates the second state, Start connects to that address, and
 * Stop disconnects.
 */
using System;

    class GarvadexHandController : BluetoothPeripheral
    {
        public static string UUID = "0e0a30d7-3b7b-417b-83ea-d2cd2b04ccf5";

        /// <summary>
        /// OnDataReceived writes btData under the lock that GetState holds, so a copy never mixes
        /// values from two packets.
        /// </summary>
        private ControllerState btData = new ControllerState();
        private ControllerState btDataCopy = new ControllerState();

        public string address;

        public override string GetGUID()
        {
            return UUID;
        }

        public override ControllerStatus GetStatus()
        {
            return ControllerStatus.RotationPosition;
        }

        /// <summary>
        /// Both states are marked as relative to the headset, and Next is created here to be filled
        /// by every packet.
        /// </summary>
        public override void Initialize(string address)
        {
            this.address = address;

                btData.RelativeToHeadset = true;
                btData.Next = new ControllerState();
            btData.Next.RelativeToHeadset = true;
        }

        public override void Start()
        {
                Connect(address);
        }

        public override void Stop()
        {
            Disconnect();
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
        public override void OnDataReceived(byte[] buffer)
        {
            // Expects at least 67 bytes: byte 0 is the id, floats from offset 1 are yaw, pitch and
            // roll, offsets 13 to 25 are a rotation quaternion, and 29 and 33 are X and Y, all
            // copied to both hands. BitConverter reads in the machine's byte order.
            lock (btData)
            {
                btData.Id = buffer[0];
                btData.Next.Id = btData.Id;
                btData.Yaw = BitConverter.ToSingle(buffer, 1);
                btData.Next.Yaw = btData.Yaw;
                btData.Pitch = BitConverter.ToSingle(buffer, 5);
                btData.Next.Pitch = btData.Pitch;
                btData.Roll = BitConverter.ToSingle(buffer, 9);
                btData.Next.Roll = btData.Roll;

                btData.RotX = BitConverter.ToSingle(buffer, 13);
                btData.Next.RotX = btData.RotX;
                btData.RotY = BitConverter.ToSingle(buffer, 17);
                btData.Next.RotY = btData.RotY;
                btData.RotZ = BitConverter.ToSingle(buffer, 21);
                btData.Next.RotZ = btData.RotZ;
                btData.RotW = BitConverter.ToSingle(buffer, 25);
                btData.Next.RotW = btData.RotW;
            
                btData.X = BitConverter.ToSingle(buffer, 29);
                btData.Next.X = btData.X;
                btData.Y = BitConverter.ToSingle(buffer, 33);
                btData.Next.Y = btData.Y;


                // Z is a separate unsigned 16-bit value per hand, negated and divided by 100000,
                // so it runs from 0 down to about -0.655; a raw 50000 gives -0.5.
                btData.Z = -BitConverter.ToUInt16(buffer, 37) / 100000.0f;
                btData.Next.Z = -BitConverter.ToUInt16(buffer, 39) / 100000.0f;


                // Touch, trigger and the button byte are per hand, at offsets 41 to 53 for this
                // state and 54 to 66 for Next.
                btData.TouchX = BitConverter.ToSingle(buffer, 41);
                btData.TouchY = BitConverter.ToSingle(buffer, 45);

                btData.Trigger = BitConverter.ToSingle(buffer, 49);

                btData.Buttons = buffer[53];

                // second controller
                btData.Next.TouchX = BitConverter.ToSingle(buffer, 54);
                btData.Next.TouchY = BitConverter.ToSingle(buffer, 58);

                btData.Next.Trigger = BitConverter.ToSingle(buffer, 62);

                btData.Next.Buttons = buffer[66];
            }
        }

        public override ControllerState GetState()
        {

            lock (btData)
            {
                // Returns the shared btDataCopy, so the caller's result is overwritten by the next
                // GetState call.
                return btData.CopyTo(btDataCopy);
            }
        }



    }
