/*
 * Exposes a headset and two hand controllers from an external tracking service as ControllerAccess
 * instances that all share one static Processor. The address passed to init picks which device an
 * instance reads and what it reports. Processor.start launches the server executable, registers
 * native callbacks and opens the message connection. OnNewData then stores the latest headset and
 * controller snapshots under a lock. getData copies from those snapshots into the caller's
 * ControllerData, subtracting a position offset that a double click of the system button sets.
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices;
using BelnoTro.utils;
using Valve.VR;

namespace BelnoTro.tracking
{
    class NoloControllerAccess : ControllerAccess
    {
        /// <summary>
        /// Which device and outputs an instance serves; the head values differ only in whether
        /// rotation, position or both are copied.
        /// </summary>
        public enum ADDRESS
        {
            NOLO_HEAD_ROT, NOLO_HEAD_POS, NOLO_HEAD_ROT_POS, NOLO_LEFT, NOLO_RIGHT
        }

        private ADDRESS address;

        public override void init(string address)
        {
            // The name is matched case-insensitively, so "nolo_left" selects NOLO_LEFT; text
            // matching no member makes Enum.Parse throw ArgumentException.
            this.address = (ADDRESS)Enum.Parse(typeof(ADDRESS), address, true);
            // Rotations are written as the four quaternion parts rx, ry, rz and rw.
            controllerData.useQuaternions = true;
        }

        public override void start()
        {
            // Every instance uses the same Processor, so the first start launches the shared
            // connection and later calls do nothing while it stays active.
            processorInstance.start();
        }

        public override ControllerData getData()
        {
            processorInstance.getData(address, ref controllerData);
            return controllerData;
        }

        public override void stop()
        {
            // Closes the shared connection for every instance, not just this one.
            processorInstance.stop();
        }

        public override Outputs getOutputs()
        {
            // Hand addresses keep this initial ROTATION, even though getData also fills their
            // position, buttons and touch.
            Outputs result = Outputs.ROTATION;
            switch (address)
            {
                case ADDRESS.NOLO_HEAD_ROT: result = Outputs.ROTATION;   break;
                case ADDRESS.NOLO_HEAD_POS: result = Outputs.POSITION;   break;
                case ADDRESS.NOLO_HEAD_ROT_POS: result = Outputs.ROT_POS; break;
            }
            return result;
        }

        /// <summary>
        /// One per instance, filled in place by getData; its haptic value is read there to drive
        /// pulses.
        /// </summary>
        private ControllerData controllerData = new ControllerData();

        /// <summary>
        /// Keeps the newest snapshot of every device. The snapshot and offset fields are written by
        /// callbacks and read by getData, and lockObject guards them.
        /// </summary>
        private class Processor
        {
            private bool active;
            /// <summary>
            /// The delegates stay in fields so they remain reachable while native code holds
            /// function pointers made from them; a collected delegate would leave native code
            /// calling into freed memory.
            /// </summary>
            private pfnVoidCallBack _OnNoloZqmStart = null;
            private pfnVoidCallBack _OnNoloZqmFinished = null;
            private pfnDataCallBack _OnNoloData = null;
            private pfnKeyEvent _OnNoloKeyEvent = null;
            private NoloController leftController;
            private NoloController rightController;
            private HMD hmd;
            /// <summary>
            /// Subtracted from every reported position; zero until the system button is
            /// double-clicked.
            /// </summary>
            private NVector3 controllerOffsets;
            private object lockObject = new object();

            public void start()
            {
               
                // Reset to zero on every start call, outside the lock and even when already
                // active.
                controllerOffsets = new NVector3();
                lock (lockObject)
                {
                    if (!active)
                    {
                        InitCallBacks();
                        // Launch and connection happen once per active period, and active becomes
                        // true only after both calls return.
                        NoloClientLib.StartNoloServer("NoloServer\\NoloServer.exe");
                        NoloClientLib.OpenNoloZeroMQ();
                        active = true;
                    }
                }
            }

            public void stop()
            {
                lock (lockObject)
                {
                    if (active)
                    {
                        NoloClientLib.CloseNoloZeroMQ();
                        active = false;
                    }
                }
            }

            private void InitCallBacks()
            {
                _OnNoloZqmStart = new pfnVoidCallBack(OnZmqConnected);
                NoloClientLib.RegisterCallBack(ECallBackTypes.eOnZMQConnected, Marshal.GetFunctionPointerForDelegate(_OnNoloZqmStart));
                _OnNoloZqmFinished = new pfnVoidCallBack(OnZmqDisConnected);
                NoloClientLib.RegisterCallBack(ECallBackTypes.eOnZMQDisConnected, Marshal.GetFunctionPointerForDelegate(_OnNoloZqmFinished));

                _OnNoloData = new pfnDataCallBack(OnNewData);
                NoloClientLib.RegisterCallBack(ECallBackTypes.eOnNewData, Marshal.GetFunctionPointerForDelegate(_OnNoloData));

                _OnNoloKeyEvent = new pfnKeyEvent(OnKeyDbClicked);
                NoloClientLib.RegisterCallBack(ECallBackTypes.eOnButtonDoubleClicked, Marshal.GetFunctionPointerForDelegate(_OnNoloKeyEvent));
            }

            /// <summary>
            /// Re-centres the positions. The offset becomes the current headset position minus its
            /// initial one, so getData then reports the headset at its initial position. With
            /// initial (0,1.6,0) and current (0.5,1.6,-0.2), the offset is (0.5,0,-0.2) and the
            /// reported head is (0,1.6,0). Both hands shift by the same offset.
            /// </summary>
            private void OnKeyDbClicked(EControlerButtonType type)
            {
                if (type == EControlerButtonType.eSystemBtn)
                {
                    lock (lockObject)
                    {
                        this.controllerOffsets = new NVector3
                        {
                            x = hmd.HMDPosition.x - hmd.HMDInitPostion.x,
                            y = hmd.HMDPosition.y - hmd.HMDInitPostion.y,
                            z = hmd.HMDPosition.z - hmd.HMDInitPostion.z,
                        };
                    }

                    Console.WriteLine("init hmd position: " + hmd.HMDInitPostion.x + "," + hmd.HMDInitPostion.y + "," + hmd.HMDInitPostion.z);
                    Console.WriteLine("adjust controller offsets to current hmd position: " + controllerOffsets.x + "," + controllerOffsets.y + "," + controllerOffsets.z);
                }
            }

            /// <summary>
            /// All three snapshots are replaced together under the lock, so getData never mixes the
            /// headset from one update with controllers from another.
            /// </summary>
            private void OnNewData(NOLODataSimple noloData)
            {
                lock (lockObject)
                {
                    hmd = noloData.hmdData;
                    leftController = noloData.leftData;
                    rightController = noloData.rightData;
                }
            }

            private void OnZmqConnected()
            {
                GarvadexUtils.log("OnZmqConnected");
            }

            private void OnZmqDisConnected()
            {
                GarvadexUtils.log("OnZmqDisConnected");
            }

            internal void getData(ADDRESS address, ref ControllerData controllerData)
            {
                // Haptic is scaled to 0..255 with truncation: 0.5 gives 127. A pulse is sent on
                // every getData call while haptic stays positive, because it is not cleared here.
                if (address == ADDRESS.NOLO_LEFT && controllerData.haptic>0)
                {
                    NoloClientLib.TriggerHapticPulse(ENoloDeviceType.eLeftController, (int)(255 * controllerData.haptic));
                }

                if (address == ADDRESS.NOLO_RIGHT && controllerData.haptic > 0)
                {
                    NoloClientLib.TriggerHapticPulse(ENoloDeviceType.eRightController, (int)(255 * controllerData.haptic));
                }

                // Copied inside the lock so one call uses a single offset for every field it
                // writes.
                NVector3 posOffset;
                NVector3 hmdPos;
                lock (lockObject)
                {
                    posOffset = controllerOffsets;
                    // Computed for every address, but used only by the two head cases that report
                    // position.
                    hmdPos = new NVector3
                    {
                        x = hmd.HMDPosition.x - posOffset.x,
                        y = hmd.HMDPosition.y - posOffset.y,
                        z = hmd.HMDPosition.z - posOffset.z,
                    };

                    // Each case writes only its own fields; the others keep whatever the caller's
                    // object already held.
                    switch (address)
                    {

                        case ADDRESS.NOLO_HEAD_ROT_POS:
                            controllerData.rx = hmd.HMDRotation.x;
                            controllerData.ry = hmd.HMDRotation.y;
                            controllerData.rz = hmd.HMDRotation.z;
                            controllerData.rw = hmd.HMDRotation.w;
                            controllerData.px = hmdPos.x;
                            controllerData.py = hmdPos.y;
                            controllerData.pz = hmdPos.z;
                            break;

                        case ADDRESS.NOLO_HEAD_POS:
                            controllerData.px = hmdPos.x;
                            controllerData.py = hmdPos.y;
                            controllerData.pz = hmdPos.z;
                            break;

                        case ADDRESS.NOLO_HEAD_ROT:
                            controllerData.rx = hmd.HMDRotation.x;
                            controllerData.ry = hmd.HMDRotation.y;
                            controllerData.rz = hmd.HMDRotation.z;
                            controllerData.rw = hmd.HMDRotation.w;
                            break;

                        case ADDRESS.NOLO_LEFT:
                            controllerData.rx = leftController.Rotation.x;
                            controllerData.ry = leftController.Rotation.y;
                            controllerData.rz = leftController.Rotation.z;
                            controllerData.rw = leftController.Rotation.w;
                            controllerData.px = leftController.Position.x - posOffset.x;
                            controllerData.py = leftController.Position.y - posOffset.y;
                            controllerData.pz = leftController.Position.z - posOffset.z;
                            // Mapping from the Buttons bits: 0x2 sets the trigger, 0x8 gives mask
                            // 0x1, 0x4 gives 0x2, 0x10 gives 0x4 and 0x20 gives 0x8, and the
                            // trigger adds 0x20. Buttons 0x0A give trigger 1 and mask 0x21.
                            controllerData.trigger = (((leftController.Buttons & 0x2u) > 0) ? 1 : 0);
                            // The mask is rebuilt from zero on each call, so it shows the current
                            // button state, not accumulated presses.
                            controllerData.buttonsMask = (byte)(((leftController.Buttons & 0x8u) > 0) ? 0x1 : 0x0);
                            controllerData.buttonsMask += (byte)(((leftController.Buttons & 0x4u) > 0) ? 0x2 : 0x0);
                            controllerData.buttonsMask += (byte)(((leftController.Buttons & 0x10u) > 0) ? 0x4 : 0x0);
                            controllerData.buttonsMask += (byte)(((leftController.Buttons & 0x20u) > 0) ? 0x8 : 0x0);
                            controllerData.touchX = leftController.TouchAxis.x;
                            controllerData.touchY =  leftController.TouchAxis.y;
                            if (controllerData.trigger > 0)
                            {
                                controllerData.buttonsMask += 0x20;
                            }
                            break;

                        // Same mapping and offset as the left case, applied to the right
                        // controller's snapshot.
                        case ADDRESS.NOLO_RIGHT:
                            controllerData.rx = rightController.Rotation.x;
                            controllerData.ry = rightController.Rotation.y;
                            controllerData.rz = rightController.Rotation.z;
                            controllerData.rw = rightController.Rotation.w;
                            controllerData.px = rightController.Position.x - posOffset.x;
                            controllerData.py = rightController.Position.y - posOffset.y;
                            controllerData.pz = rightController.Position.z - posOffset.z;
                            controllerData.trigger = (((rightController.Buttons & 0x2u) > 0) ? 1 : 0);
                            controllerData.buttonsMask = (byte)(((rightController.Buttons & 0x8u) > 0) ? 0x1 : 0x0);
                            controllerData.buttonsMask += (byte)(((rightController.Buttons & 0x4u) > 0) ? 0x2 : 0x0);
                            controllerData.buttonsMask += (byte)(((rightController.Buttons & 0x10u) > 0) ? 0x4 : 0x0);
                            controllerData.buttonsMask += (byte)(((rightController.Buttons & 0x20u) > 0) ? 0x8 : 0x0);
                            controllerData.touchX = rightController.TouchAxis.x;
                            controllerData.touchY = rightController.TouchAxis.y;
                            if (controllerData.trigger > 0)
                            {
                                controllerData.buttonsMask += 0x20;
                            }
                            break;
                    }
                }
            }

          
        }

        /// <summary>
        /// The single shared Processor, created when the class is first used and shared by every
        /// instance.
        /// </summary>
        private static Processor processorInstance = new Processor();
    }
}
