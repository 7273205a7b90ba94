using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

/// <summary>
/// Exposes one tracked part of the headset or controllers as a ControllerBase; every instance
/// shares one static TrackingSession, so Begin and End act on the whole native session, not just
/// this address.
/// </summary>
internal sealed class NoloTracker : ControllerBase {

    // Nolo motion controller options
    public enum ADDRESS {
        NOLO_HEAD_ROT = 0,
        NOLO_HEAD_POS = 1,
        NOLO_HEAD_ROT_POS = 2,
        NOLO_LEFT = 3,
        NOLO_RIGHT = 4
    }

    /// <summary>
    /// Owns the native callbacks and the latest head and controller snapshots. Fields read by
    /// ComputePose are written under syncRoot in OnData, so a pose never mixes two packets.
    /// </summary>
    private sealed class TrackingSession {

        private bool started = false;
        /// <summary>
        /// The delegates are kept in fields because native code holds only the function pointers;
        /// if these fields were locals the delegates could be collected while still being called.
        /// </summary>
        private gr connectCallback = null;
        private gr disconnectCallback = null;
        private aw dataCallback = null;
        private gt expandCallback = null;
        private cx leftController;
        private cx rightController;
        private bu headData;
        private cq origin;
        private object syncRoot = new Object();

        /// <summary>
        /// Clears the recentre origin on every call, even when the session is already started, so a
        /// repeated Begin also drops any earlier trigger recentre.
        /// </summary>
        public void Begin() {
            origin = default(cq);

            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);
                // The started flag makes Begin idempotent: callbacks are registered and the native
                // session opened only once until End runs.
                if (!started) {
                    RegisterCallbacks();

                    cy.ads(StringTable.ht(-1425723790));

                    cy.adv();
                    started = true;
                }
            } finally {
                if (lockTaken)
                    System.Threading.Monitor.Exit(syncRoot);
            }
        }

        /// <summary>
        /// Stops the native session only if it was started; a second End is a no-op.
        /// </summary>
        public void End() {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);
                if (started) {
                    cy.adw();
                    started = false;
                }
            } finally {
                if (lockTaken)
                    System.Threading.Monitor.Exit(syncRoot);
            }
        }

        private void RegisterCallbacks() {
            connectCallback = new gr(() => {
                SystemHelper.WriteLog(StringTable.ht(-1425723890), null);
            });
            cy.adt(ap.Connected, Marshal.GetFunctionPointerForDelegate(connectCallback));

            disconnectCallback = new gr(this.OnDisconnected);
            cy.adt(ap.Disconnected, Marshal.GetFunctionPointerForDelegate(disconnectCallback));

            dataCallback = new aw(this.OnData);
            cy.adt(ap.Data, Marshal.GetFunctionPointerForDelegate(dataCallback));

            expandCallback = new gt(this.OnExpandEvent);
            cy.adt(ap.Expand, Marshal.GetFunctionPointerForDelegate(expandCallback));
        }

        /// <summary>
        /// On the trigger action the origin becomes current head position minus the packet's qx
        /// vector. This runs on the native callback without taking syncRoot, so it can read
        /// headData while OnData is replacing it.
        /// </summary>
        private void OnExpandEvent(dj action) {

            if (action == dj.JY_ACTION_BUTTON_TRIGGER) {
                cq offset = default(cq);
                offset.abo = headData.qw.abo - headData.qx.abo;
                offset.abp = headData.qw.abp - headData.qx.abp;
                offset.abq = headData.qw.abq - headData.qx.abq;

                this.origin = offset;

                Console.WriteLine("Orig X: " + headData.qx.abo + ", Y: " + headData.qx.abp + ", Z: " + headData.qx.abq);
                Console.WriteLine("Cur  X: " + origin.abo + ", Y: " + origin.abp + ", Z: " + origin.abq);
            }
        }

        private void OnData(ed data) {
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);

                headData = data.ame;
                leftController = data.amc;
                rightController = data.amd;

            } finally {
                if (lockTaken)
                    System.Threading.Monitor.Exit(syncRoot);
            }
        }

        private void OnDisconnected() {
            SystemHelper.WriteLog("[_blz] OK", null);
        }

        /// <summary>
        /// Sends a vibration pulse scaled from Confidence, e.g. 0.5 gives (int)127.5 = 127, and
        /// only for the hand addresses with Confidence above zero; the value is not clamped, so
        /// Confidence above 1 exceeds 255.
        /// </summary>
        internal void ComputePose(NoloTracker.ADDRESS target, ref ControllerState state) {

            if (target == NoloTracker.ADDRESS.NOLO_LEFT) {
                if (state.Confidence > 0.0f) {
                    cy.adx(dt.LeftHand, (int)(255.0f * state.Confidence));
                }
            }

            if (target == NoloTracker.ADDRESS.NOLO_RIGHT) {
                if (state.Confidence > 0.0f) {
                    cy.adx(dt.RightHand, (int)(255.0f * state.Confidence));
                }
            }


            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(syncRoot, ref lockTaken);

                NoloTracker.ADDRESS address;

                // Head position is made relative to the recentre origin; with head X 1.2 and
                // origin X 0.2 the result is 1.0. The same origin is also subtracted from both
                // hand positions below.
                cq headPosition = default(cq);
                headPosition.abo = headData.qw.abo - this.origin.abo;
                headPosition.abp = headData.qw.abp - this.origin.abp;
                headPosition.abq = headData.qw.abq - this.origin.abq;

                address = target;
                if (address == NoloTracker.ADDRESS.NOLO_HEAD_ROT_POS) {
                    state.Pitch = this.headData.qz.ari;
                    state.Roll = this.headData.qz.arj;
                    state.Yaw = this.headData.qz.ark;
                    state.Scale = this.headData.qz.arl;

                    // Positions are carried in the Velocity fields of ControllerState.
                    state.VelocityX = headPosition.abo; state.VelocityY = headPosition.abp; state.VelocityZ = headPosition.abq;

                } else if (address == NoloTracker.ADDRESS.NOLO_HEAD_POS) {
                    state.VelocityX = headPosition.abo; state.VelocityY = headPosition.abp; state.VelocityZ = headPosition.abq;

                } else if (address == NoloTracker.ADDRESS.NOLO_HEAD_ROT) {
                    state.Pitch = this.headData.qz.ari;
                    state.Roll = this.headData.qz.arj;
                    state.Yaw = this.headData.qz.ark;
                    state.Scale = this.headData.qz.arl;

                } else if (address == NoloTracker.ADDRESS.NOLO_LEFT) {

                    state.Pitch = leftController.adm.ari;
                    state.Roll = leftController.adm.arj;
                    state.Yaw = leftController.adm.ark;
                    state.Scale = leftController.adm.arl;


                    state.VelocityX = leftController.adl.abo - this.origin.abo;
                    state.VelocityY = leftController.adl.abp - this.origin.abp;
                    state.VelocityZ = leftController.adl.abq - this.origin.abq;

                    // Bit 0x02 of the button byte sets Axis; when set, 0x20 is added to Buttons
                    // further down.
                    state.Axis = (int)((((leftController.adn & (byte)0x02) > 0) ? 1 : 0));
                    // Remaps hardware bits to output bits: 0x08 to 1, 0x04 to 2, 0x10 to 4, 0x20
                    // to 8. Buttons is assigned first, so earlier bits are reset every call.
                    state.Buttons = (((leftController.adn & (byte)0x08) > 0) ? (byte)1 : (byte)0);
                    state.Buttons += (byte)(((leftController.adn & (byte)0x04) > 0) ? (byte)0x02 : (byte)0);
                    state.Buttons += (byte)(((leftController.adn & (byte)0x10) > 0) ? (byte)0x04 : (byte)0);
                    state.Buttons += (byte)(((leftController.adn & (byte)0x20) > 0) ? (byte)0x08 : (byte)0);


                    state.Trigger = leftController.adp.abx;
                    state.Grip = leftController.adp.aby;

                    if (state.Axis > 0.0f) {
                        state.Buttons += (0x20);
                    }

                } else if (address == NoloTracker.ADDRESS.NOLO_RIGHT) {

                    state.Pitch = rightController.adm.ari;
                    state.Roll = rightController.adm.arj;
                    state.Yaw = rightController.adm.ark;
                    state.Scale = rightController.adm.arl;

                    state.VelocityX = rightController.adl.abo - this.origin.abo;
                    state.VelocityY = rightController.adl.abp - this.origin.abp;
                    state.VelocityZ = rightController.adl.abq - this.origin.abq;

                    state.Axis = (int)((((rightController.adn & (byte)0x02) > 0) ? 1 : 0));
                    state.Buttons = (((rightController.adn & (byte)0x08) > 0) ? (byte)1 : (byte)0);
                    state.Buttons += (byte)(((rightController.adn & (byte)0x04) > 0) ? (byte)0x02 : (byte)0);
                    state.Buttons += (byte)(((rightController.adn & (byte)0x10) > 0) ? (byte)0x04 : (byte)0);
                    state.Buttons += (byte)(((rightController.adn & (byte)0x20) > 0) ? (byte)0x08 : (byte)0);

                    state.Trigger = rightController.adp.abx;
                    state.Grip = rightController.adp.aby;

                    if (state.Axis > 0.0f) {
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
    private static NoloTracker.TrackingSession session = new NoloTracker.TrackingSession();

    public NoloTracker() {
    }

    /// <summary>
    /// The argument is parsed case-insensitively as an ADDRESS name, e.g. "nolo_left"; an unknown
    /// name throws from Enum.Parse.
    /// </summary>
    public override void Initialize(string arg) {
        address = (NoloTracker.ADDRESS)Enum.Parse(typeof(NoloTracker.ADDRESS), arg, true);
        state.IsActive = true;
    }


    /// <summary>
    /// Disconnect starts the shared session and Update ends it; these overrides are wired in that
    /// order.
    /// </summary>
    public override void Disconnect() {
        session.Begin();
    }

    public override ControllerState GetState() {
        session.ComputePose(address, ref state);
        return state;
    }

    public override void Update() {
        session.End();
    }

    /// <summary>
    /// Only the head addresses are mapped; the hand addresses fall through to Rotation.
    /// </summary>
    public override ControllerStatus GetStatus() {
        const ControllerStatus status = ControllerStatus.Rotation;
        switch (address) {
            case ADDRESS.NOLO_HEAD_ROT: return ControllerStatus.Rotation;
            case ADDRESS.NOLO_HEAD_POS: return ControllerStatus.Position;
            case ADDRESS.NOLO_HEAD_ROT_POS: return ControllerStatus.RotationPosition;
        }
        return status;
    }
}
