/*
 * Exposes headset and hand-controller data from the NOLO client library as controller states.
 * Every NoloTracker shares one static TrackingSession. Start opens that session, and native
 * callbacks then store the newest headset and controller packets under syncRoot. GetState has
 * ComputePose copy the part chosen by the address parsed in Initialize. A system-button double
 * click seen by the expand callback moves the origin that all reported positions are measured
 * from, and Stop closes the connection for every tracker at once because the session is shared.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using NOLO;

internal sealed class NoloTracker : ControllerBase {

    // Nolo motion controller options
    public enum ADDRESS {
        /// <summary>
        /// The three head values select rotation, position or both from the headset; the last two
        /// select a hand controller, which always supplies rotation, position, buttons and touch
        /// axis.
        /// </summary>
        NOLO_HEAD_ROT = 0,
        NOLO_HEAD_POS = 1,
        NOLO_HEAD_ROT_POS = 2,
        NOLO_LEFT = 3,
        NOLO_RIGHT = 4
    }

    /// <summary>
    /// Holds the native connection and the newest packets; the packet fields are written on native
    /// callbacks and read by ComputePose, so every access goes through syncRoot.
    /// </summary>
    private sealed class TrackingSession {

        /// <summary>
        /// Prevents a second registration and server start while running; End clears it, and a
        /// later Begin registers fresh callbacks again.
        /// </summary>
        private bool started = false;
        /// <summary>
        /// Delegates are kept in fields because only their function pointers reach native code;
        /// without these references the garbage collector could reclaim them while the library
        /// still calls them.
        /// </summary>
        private funcCallback connectCallback = null;
        private funcCallback disconnectCallback = null;
        private DataCallback dataCallback = null;
        private expandMsgFunc expandCallback = null;
        private Controller leftController;
        private Controller rightController;
        private HMD headData;
        /// <summary>
        /// Subtracted from every reported head and hand position; zero until a double click sets
        /// it.
        /// </summary>
        private Vector3 origin;
        private object syncRoot = new Object();

        /// <summary>
        /// The origin is reset before the lock on every call, even when already started, so a Begin
        /// from another tracker also clears a double-click origin; on the first call, callbacks are
        /// registered before the server starts and the connection opens.
        /// </summary>
        public void Begin() {
            origin = default(Vector3);

            bool lockTaken = false;
            try {
                // Enter with lockTaken lets the finally block release only a lock that was
                // actually acquired, even if Enter itself throws.
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);
                if (!started) {
                    RegisterCallbacks();

                    NoloClientLib.StartNoloServer(StringTable.ht(-1425723790));

                    NoloClientLib.OpenNoloZeroMQ();
                    started = true;
                }
            } finally {
                if (lockTaken)
                    System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Only the connection is closed; callbacks stay registered and the last packets are kept,
        /// so ComputePose keeps returning the final pose after End.
        /// </summary>
        public void End() {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);
                if (started) {
                    NoloClientLib.CloseNoloZeroMQ();
                    started = false;
                }
            } finally {
                if (lockTaken)
                    System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Connected only logs a fixed message, Disconnected logs through OnDisconnected, Data
        /// stores packets and Expand handles the double click.
        /// </summary>
        private void RegisterCallbacks() {
            connectCallback = new funcCallback(() => {
                SystemHelper.WriteLog(StringTable.ht(-1425723890), null);
            });
            NoloClientLib.RegisterCallBack(CallBackType.Connected, Marshal.GetFunctionPointerForDelegate(connectCallback));

            disconnectCallback = new funcCallback(this.OnDisconnected);
            NoloClientLib.RegisterCallBack(CallBackType.Disconnected, Marshal.GetFunctionPointerForDelegate(disconnectCallback));

            dataCallback = new DataCallback(this.OnData);
            NoloClientLib.RegisterCallBack(CallBackType.Data, Marshal.GetFunctionPointerForDelegate(dataCallback));

            expandCallback = new expandMsgFunc(this.OnExpandEvent);
            NoloClientLib.RegisterCallBack(CallBackType.Expand, Marshal.GetFunctionPointerForDelegate(expandCallback));
        }

        /// <summary>
        /// On a system-button double click the origin becomes current head position minus the
        /// packet's initial head position. This runs on the native callback and takes syncRoot, so
        /// it reads one packet's headData and ComputePose sees the whole new origin.
        /// </summary>
        private void OnExpandEvent(ExpandMsgType action) {

            // Every other expand message is ignored.
            if (action == ExpandMsgType.DoubleClickSystem) {
                lock (syncRoot) {
                    Vector3 offset = default(Vector3);
                    offset.x = headData.HMDPosition.x - headData.HMDInitPosition.x;
                    offset.y = headData.HMDPosition.y - headData.HMDInitPosition.y;
                    offset.z = headData.HMDPosition.z - headData.HMDInitPosition.z;

                    // Example: head at (0.5, 1.6, 0.2) with initial (0.1, 1.5, 0.0) gives origin
                    // (0.4, 0.1, 0.2), so that head position now reads back as (0.1, 1.5, 0.0).
                    this.origin = offset;

                    Console.WriteLine("Orig X: " + headData.HMDInitPosition.x + ", Y: " + headData.HMDInitPosition.y + ", Z: " + headData.HMDInitPosition.z);
                    Console.WriteLine("Cur  X: " + origin.x + ", Y: " + origin.y + ", Z: " + origin.z);
                }
            }
        }

        private void OnData(NoloData data) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);

                // Head and both hands are replaced together under the lock, so ComputePose reads
                // all three from the same packet.
                headData = data.hmdData;
                leftController = data.leftData;
                rightController = data.rightData;

            } finally {
                if (lockTaken)
                    System.Threading.Monitor.Exit(syncRoot);
            }
        }

        private void OnDisconnected() {
            SystemHelper.WriteLog("[_blz] OK", null);
        }

        /// <summary>
        /// Sends a vibration pulse scaled from Haptic, e.g. 0.5 gives (int)127.5 = 127, and
        /// only for the hand addresses with Haptic above zero; the value is not clamped, so
        /// Haptic above 1 exceeds 255.
        /// </summary>
        internal void ComputePose(NoloTracker.ADDRESS target, ref ControllerState state) {

            // The pulse is sent before the lock is taken and repeats on every call while Haptic
            // stays above zero.
            if (target == NoloTracker.ADDRESS.NOLO_LEFT) {
                if (state.Haptic > 0.0f) {
                    NoloClientLib.TriggerHapticPulse(NoloDeviceType.LeftControllerDevice, (int)(255.0f * state.Haptic));
                }
            }

            if (target == NoloTracker.ADDRESS.NOLO_RIGHT) {
                if (state.Haptic > 0.0f) {
                    NoloClientLib.TriggerHapticPulse(NoloDeviceType.RightControllerDevice, (int)(255.0f * state.Haptic));
                }
            }


            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);

                // Computed for every address but used only by the head cases; the hands subtract
                // the origin from their own positions.
                Vector3 headPosition = default(Vector3);
                headPosition.x = headData.HMDPosition.x - this.origin.x;
                headPosition.y = headData.HMDPosition.y - this.origin.y;
                headPosition.z = headData.HMDPosition.z - this.origin.z;

                // Rotation is passed on as a quaternion, matching UsesQuaternion set in
                // Initialize; fields a branch does not assign keep their earlier values.
                if (target == NoloTracker.ADDRESS.NOLO_HEAD_ROT_POS) {
                    state.RotX = this.headData.HMDRotation.x;
                    state.RotY = this.headData.HMDRotation.y;
                    state.RotZ = this.headData.HMDRotation.z;
                    state.RotW = this.headData.HMDRotation.w;

                    state.X = headPosition.x; state.Y = headPosition.y; state.Z = headPosition.z;

                } else if (target == NoloTracker.ADDRESS.NOLO_HEAD_POS) {
                    state.X = headPosition.x; state.Y = headPosition.y; state.Z = headPosition.z;

                } else if (target == NoloTracker.ADDRESS.NOLO_HEAD_ROT) {
                    state.RotX = this.headData.HMDRotation.x;
                    state.RotY = this.headData.HMDRotation.y;
                    state.RotZ = this.headData.HMDRotation.z;
                    state.RotW = this.headData.HMDRotation.w;

                } else if (target == NoloTracker.ADDRESS.NOLO_LEFT) {

                    state.RotX = leftController.ControllerRotation.x;
                    state.RotY = leftController.ControllerRotation.y;
                    state.RotZ = leftController.ControllerRotation.z;
                    state.RotW = leftController.ControllerRotation.w;


                    state.X = leftController.ControllerPosition.x - this.origin.x;
                    state.Y = leftController.ControllerPosition.y - this.origin.y;
                    state.Z = leftController.ControllerPosition.z - this.origin.z;

                    // Bit 0x02 of the button byte sets Trigger; when set, 0x20 is added to Buttons
                    // further down.
                    state.Trigger = (((leftController.Buttons & 0x02) > 0) ? 1 : 0);
                    // Buttons is rebuilt on each call: raw 0x08 maps to 1, 0x04 to 2, 0x10 to 4
                    // and 0x20 to 8, e.g. raw 0x0A gives Trigger 1 and Buttons 1 + 0x20 = 0x21.
                    state.Buttons = (((leftController.Buttons & 0x08) > 0) ? (byte)1 : (byte)0);
                    state.Buttons += (((leftController.Buttons & 0x04) > 0) ? (byte)0x02 : (byte)0);
                    state.Buttons += (((leftController.Buttons & 0x10) > 0) ? (byte)0x04 : (byte)0);
                    state.Buttons += (((leftController.Buttons & 0x20) > 0) ? (byte)0x08 : (byte)0);


                    state.TouchX = leftController.ControllerTouchAxis.x;
                    state.TouchY = leftController.ControllerTouchAxis.y;

                    if (state.Trigger > 0.0f) {
                        state.Buttons += (0x20);
                    }

                } else if (target == NoloTracker.ADDRESS.NOLO_RIGHT) {

                    state.RotX = rightController.ControllerRotation.x;
                    state.RotY = rightController.ControllerRotation.y;
                    state.RotZ = rightController.ControllerRotation.z;
                    state.RotW = rightController.ControllerRotation.w;

                    state.X = rightController.ControllerPosition.x - this.origin.x;
                    state.Y = rightController.ControllerPosition.y - this.origin.y;
                    state.Z = rightController.ControllerPosition.z - this.origin.z;

                    // Same mapping as the left hand, read from the right controller's packet.
                    state.Trigger = (((rightController.Buttons & 0x02) > 0) ? 1 : 0);
                    state.Buttons = (((rightController.Buttons & 0x08) > 0) ? (byte)1 : (byte)0);
                    state.Buttons += (((rightController.Buttons & 0x04) > 0) ? (byte)0x02 : (byte)0);
                    state.Buttons += (((rightController.Buttons & 0x10) > 0) ? (byte)0x04 : (byte)0);
                    state.Buttons += (((rightController.Buttons & 0x20) > 0) ? (byte)0x08 : (byte)0);

                    state.TouchX = rightController.ControllerTouchAxis.x;
                    state.TouchY = rightController.ControllerTouchAxis.y;

                    if (state.Trigger > 0.0f) {
                        state.Buttons += (0x20);
                    }
                }

            } finally {

                if (lockTaken)
                    System.Threading.Monitor.Exit(syncRoot);
            }
        }
    }

    private NoloTracker.ADDRESS address;
    private ControllerState state = new ControllerState();
    /// <summary>
    /// Static, so every NoloTracker shares one connection, one set of packets and one origin.
    /// </summary>
    private static NoloTracker.TrackingSession session = new NoloTracker.TrackingSession();

    public NoloTracker() {
    }

    public override void Initialize(string arg) {
        // Enum.Parse ignores case and also accepts numbers, e.g. "nolo_left" or "3" both select
        // NOLO_LEFT; any other text throws ArgumentException.
        address = (NoloTracker.ADDRESS)Enum.Parse(typeof(NoloTracker.ADDRESS), arg, true);
        state.UsesQuaternion = true;
    }


    /// <summary>
    /// Start starts the shared session and Stop ends it; these overrides are wired in that
    /// order.
    /// </summary>
    public override void Start() {
        session.Begin();
    }

    public override ControllerState GetState() {
        // ComputePose updates the stored state, so fields the address does not touch keep the
        // values from earlier calls.
        session.ComputePose(address, ref state);
        return state;
    }

    public override void Stop() {
        session.End();
    }

    public override ControllerStatus GetStatus() {
        // Hand addresses fall through and report Rotation, the same as head rotation.
        switch (address) {
            case ADDRESS.NOLO_HEAD_ROT: return ControllerStatus.Rotation;
            case ADDRESS.NOLO_HEAD_POS: return ControllerStatus.Position;
            case ADDRESS.NOLO_HEAD_ROT_POS: return ControllerStatus.RotationPosition;
        }
        return ControllerStatus.Rotation;
    }
}
