/*
 * Connects the chosen tracking devices to the PhoneVR host. listDevices builds the per-side
 * choices. registerControllers creates and inits the head and hand ControllerAccess instances and
 * enables the hand devices. start launches them, plus a loop that pushes hand data every few
 * milliseconds. Head data flows the other way: applyHeadTracking overwrites the caller's head pose
 * with the head controller's output and stores the result, which applyControllerEuler then uses to
 * place and turn the hands. The controller fields are shared between the caller's thread and the
 * loop thread, so the apply methods read each field into a local once.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using BelnoTro.steamvr;
using BelnoTro.utils;
using RawInputLib;

namespace BelnoTro.tracking
{
    public class ControllerManager
    {
        /// <summary>
        /// Sleep between loop ticks in process, which allows at most about 125 passes a second, and
        /// fewer when applyControllers itself takes time.
        /// </summary>
        const int CONTROLLER_FREQ_MS = 8;
        public const String DEFAULT_NAME = "Default";
        const float ROT_SMOOTHING_FACTOR = 0.0001f;

        static ControllerManager managerInstance = new ControllerManager();

        public static ControllerManager getManagerInstance()
        {
            return managerInstance;
        }

        /// <summary>
        /// Value passed to the next InterceptMouse.hook call; toggleMouseLock flips it afterwards,
        /// so the first call passes true.
        /// </summary>
        bool mouseLockState = true;

        private PSVR_Comm phoneVR = null;
        private ControllerAccess headController = null;
        private ControllerAccess leftController = null;
        private ControllerAccess rightController = null;
        /// <summary>
        /// Head pose from the latest applyHeadTracking call. applyControllerEuler offsets and
        /// rotates the hands around it, so if head tracking has not run yet this frame, the hands
        /// use the previous pose.
        /// </summary>
        private PhoneVR_host.TSixDof_Euler currentHeadTrackingDataEuler;
        private MainForm.UISettings uiSettings = null;

        private bool active;

        public static List<ControllerAccess.Descriptor> listDevices(ControllerAccess.Side side)
        {
            List<ControllerAccess.Descriptor> ret = new List<ControllerAccess.Descriptor>();
            // The first entry is always the "Default" choice with a null address, which
            // registerControllers skips.
            ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.NONE, ControllerAccess.Side.NONE, DEFAULT_NAME, null));
            // Bluetooth discovery runs for every side, but its devices are kept only for hands,
            // tagged GARVADEX_HAND.
            foreach (ControllerAccess.Descriptor descriptor in BTControllerAccess.listDevices())
            {
                switch (side)
                {
                    case ControllerAccess.Side.LEFT_HAND:
                    case ControllerAccess.Side.RIGHT_HAND:
                        ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.GARVADEX_HAND, side, descriptor.name, descriptor.address));
                        break;
                }
            }
            foreach (ControllerAccess.Descriptor descriptor in MouseControllerAccess.listDevices())
            {
                switch (side)
                {
                    case ControllerAccess.Side.LEFT_HAND:
                    case ControllerAccess.Side.RIGHT_HAND:
                        ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.MOUSE, side, descriptor.name, descriptor.address));
                        break;
                }
            }
            foreach (ControllerAccess.Descriptor descriptor in XInputControllerAccess.listDevices())
            {
                switch (side)
                {
                    case ControllerAccess.Side.LEFT_HAND:
                    case ControllerAccess.Side.RIGHT_HAND:
                        ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.GAMEPAD, side, descriptor.name, descriptor.address));
                        break;
                }
            }
            // FreePie entries appear only when FreePie is installed: the head gets four address
            // variants and each hand gets one.
            if (FreePieControllerAccess.isFreePieInstalled())
            {
                switch (side)
                {
                    case ControllerAccess.Side.HEAD: 
                        ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.FREEPIE, side, "Head Rotation", FreePieControllerAccess.ADDRESS.FP_HEAD_ROT + ""));
                        ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.FREEPIE, side, "Head Position", FreePieControllerAccess.ADDRESS.FP_HEAD_POS + ""));
                        ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.FREEPIE, side, "Head Rot&Pos", FreePieControllerAccess.ADDRESS.FP_HEAD_ROT_POS + ""));
                    ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.FREEPIE, side, "Head Bridge Position", FreePieControllerAccess.ADDRESS.FP_HEAD_FP_BRIDGE_POS + ""));
                        break;
                    case ControllerAccess.Side.LEFT_HAND: ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.FREEPIE, side, "Left", FreePieControllerAccess.ADDRESS.FP_LEFT + "")); break;
                    case ControllerAccess.Side.RIGHT_HAND: ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.FREEPIE, side, "Right", FreePieControllerAccess.ADDRESS.FP_RIGHT + "")); break;
                }
            }
            // NOLO entries are always listed for the head and for each hand, so Side.NONE ends up
            // with only the Default entry.
            switch (side)
            {
                case ControllerAccess.Side.HEAD:
                    ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.NOLO, side, "Head Rotation", NoloControllerAccess.ADDRESS.NOLO_HEAD_ROT + ""));
                    ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.NOLO, side, "Head Position", NoloControllerAccess.ADDRESS.NOLO_HEAD_POS + ""));
                    ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.NOLO, side, "Head Rot&Pos", NoloControllerAccess.ADDRESS.NOLO_HEAD_ROT_POS + ""));
                    break;

                case ControllerAccess.Side.LEFT_HAND: ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.NOLO, side, "Left", NoloControllerAccess.ADDRESS.NOLO_LEFT + "")); break;
                case ControllerAccess.Side.RIGHT_HAND: ret.Add(new ControllerAccess.Descriptor(ControllerAccess.Type.NOLO, side, "Right", NoloControllerAccess.ADDRESS.NOLO_RIGHT + "")); break;
            }
            return ret;
        }

        /// <summary>
        /// Fills only the parts the head controller reports and leaves the rest of the caller's
        /// pose as passed in. With no head controller it returns NONE and the pose stays untouched.
        /// Rotation x and y and position z are negated, so a device pz of 0.3 is written as -0.3.
        /// </summary>
        public ControllerAccess.Outputs applyHeadTracking(ref PhoneVR_host.TSixDof_Euler htEuler, ref PhoneVR_host.TSixDof_Quaternion htQuat, ref bool useQuaternion)
        {
            ControllerAccess.Outputs ret = ControllerAccess.Outputs.NONE;
            // Read once, like applyControllers, so a concurrent stop() cannot null it mid-call.
            ControllerAccess head = headController;
            if (head != null)
            {
                ControllerAccess.ControllerData data = head.getData();
                ret = head.getOutputs();
                if (ret == ControllerAccess.Outputs.ROTATION || ret == ControllerAccess.Outputs.ROT_POS)
                {
                    if (data.useQuaternions)
                    {
                        // This is only ever set to true here, never back to false, so otherwise
                        // the caller's initial value stands.
                        useQuaternion = data.useQuaternions;
                        htQuat.rot_x = -data.rx;
                        htQuat.rot_y = -data.ry;
                        htQuat.rot_z = data.rz;
                        htQuat.rot_w = data.rw;
                    }
                    else
                    {
                        htEuler.yaw = data.yaw;
                        htEuler.pitch = data.pitch;
                        htEuler.roll = data.roll;
                    }
                }

                // Position goes into both structures, so whichever one the caller sends carries
                // it.
                if (ret == ControllerAccess.Outputs.POSITION || ret == ControllerAccess.Outputs.ROT_POS)
                {
                    htEuler.x = data.px;
                    htEuler.y = data.py;
                    htEuler.z = -data.pz;
                    htQuat.x = data.px;
                    htQuat.y = data.py;
                    htQuat.z = -data.pz;
                }
            }
            // Stored even when nothing was applied, so the hands then follow the caller's own head
            // pose.
            currentHeadTrackingDataEuler = htEuler;
            return ret;
        }

        /// <summary>
        /// Returns true when a head controller or any hand controller was created. Descriptors with
        /// a null address, such as the Default entry, are skipped.
        /// </summary>
        public bool registerControllers(MainForm.UISettings uiSettings, PSVR_Comm phoneVR, ControllerAccess.Descriptor headSelected, ControllerAccess.Descriptor leftSelected, ControllerAccess.Descriptor rightSelected)
        {
            bool ret = false;
            this.uiSettings = uiSettings;
            this.phoneVR = phoneVR;
            if (headSelected != null && headSelected.address != null)
            {
                headController = headSelected.getControllerInstance();
                headController.init(headSelected.address);
                ret = true;
                if (headSelected.type == ControllerAccess.Type.NOLO)
                    phoneVR.SetHMDRotationSmoothing(ROT_SMOOTHING_FACTOR);
            }
            // When the same device is chosen for both hands, it is kept only as the right
            // controller. applyControllers then feeds the left role from the right data's
            // optionalSecond, or from the right data itself.
            if (rightSelected != null && leftSelected != null && rightSelected.address == leftSelected.address)
                leftSelected = null;
            if (rightSelected != null && rightSelected.address != null)
            {
                rightController = rightSelected.getControllerInstance();
                rightController.init(rightSelected.address);
            }
            if (leftSelected != null && leftSelected.address != null)
            {
                leftController = leftSelected.getControllerInstance();
                leftController.init(leftSelected.address);
            }

            // Each hand role maps axis 1 to the trigger and axis 0 to the trackpad, which matches
            // the SetControllerAxis calls in the apply methods.
            if (rightController != null)
            {
                phoneVR.EnableDevice(PhoneVR_host.EPVR_Device.eDevice_CTRL_R, true);
                phoneVR.SetControllerAxisType(PhoneVR_host.EPVR_ControllerRole.eController_Right, 1, PhoneVR_host.EPVR_AxisType.eControllerAxis_Trigger);
                phoneVR.SetControllerAxisType(PhoneVR_host.EPVR_ControllerRole.eController_Right, 0, PhoneVR_host.EPVR_AxisType.eControllerAxis_Trackpad);
                // Supported-button mask, kept the same for both hands. It must cover the button
                // ids sent in applyController: bits 0-7, 15 and 16, and 32-33 for axes 0 and 1.
                phoneVR.SetControllerSupportedButton(PhoneVR_host.EPVR_ControllerRole.eController_Right, 12885000447ul);
                ret = true;
            }
            if (leftController != null)
            {
                phoneVR.EnableDevice(PhoneVR_host.EPVR_Device.eDevice_CTRL_L, true);
                phoneVR.SetControllerAxisType(PhoneVR_host.EPVR_ControllerRole.eController_Left, 1, PhoneVR_host.EPVR_AxisType.eControllerAxis_Trigger);
                phoneVR.SetControllerAxisType(PhoneVR_host.EPVR_ControllerRole.eController_Left, 0, PhoneVR_host.EPVR_AxisType.eControllerAxis_Trackpad);
                // Same supported-button mask as the right hand.
                phoneVR.SetControllerSupportedButton(PhoneVR_host.EPVR_ControllerRole.eController_Left, 12885000447ul);
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Quaternion data is passed through with only sign flips; Euler data also gets the UI
        /// offsets and placement relative to the headset.
        /// </summary>
        private void applyController(PhoneVR_host.EPVR_ControllerRole role, ControllerAccess.ControllerData data)
        {
            if (data.useQuaternions)
                applyControllerQuat(role, data);
            else
                applyControllerEuler(role, data);
        }
        private void applyControllerQuat(PhoneVR_host.EPVR_ControllerRole role, ControllerAccess.ControllerData data)
        {
            PhoneVR_host.TSixDof_Quaternion hq = new PhoneVR_host.TSixDof_Quaternion();

            // Same sign flips as the head pose; none of the UI offsets apply in this path.
            hq.rot_x = -data.rx;
            hq.rot_y = -data.ry;
            hq.rot_z = data.rz;
            hq.rot_w = data.rw;
            hq.x = data.px;
            hq.y = data.py;
            hq.z = -data.pz;

            // haptic is passed by reference and cleared right after the call, so the next tick
            // starts from 0 unless something sets it again.
            phoneVR.SetController6DofData_Quaternion(role, hq, ref data.haptic);

            data.haptic = 0;

            // Mask bits 0 to 2 go to button ids 0 to 2, bit 3 to id 15 and bit 4 to id 16. Only
            // the last call, the trigger axis, passes true as its final argument.
            phoneVR.SetControllerButtonPressed(role, 0, data.getButton(0), false);
            phoneVR.SetControllerButtonPressed(role, 1, data.getButton(1), false);
            phoneVR.SetControllerButtonPressed(role, 2, data.getButton(2), false);
            phoneVR.SetControllerButtonPressed(role, 15, data.getButton(3), false);
            phoneVR.SetControllerAxis(role, 0, data.getTouchX(), data.getTouchY(), false);
            phoneVR.SetControllerButtonPressed(role, 16, data.getButton(4), false);
            phoneVR.SetControllerAxis(role, 1, data.getTrigger(), 0f, true);
        }

        private void applyControllerEuler(PhoneVR_host.EPVR_ControllerRole role, ControllerAccess.ControllerData data)
        {
            PhoneVR_host.TSixDof_Euler he = new PhoneVR_host.TSixDof_Euler();

            // Hand yaw stays absolute unless rotateWithHeadset adds the headset yaw; for example,
            // 30 plus a head yaw of 90 gives 120.
            he.yaw = data.yaw;
            if (uiSettings.rotateWithHeadset)
                he.yaw += currentHeadTrackingDataEuler.yaw;


            he.pitch = data.pitch + uiSettings.handPitchOffsetTrackBarValue;
            he.roll = data.roll + uiSettings.handRollOffsetTrackBarValue;

            // Track bar values are divided by 100, so 25 gives 0.25, and the left hand mirrors the
            // sideways offset to -0.25.
            float x_input = uiSettings.handXTrackBarValue / 100f;
            if (role == PhoneVR_host.EPVR_ControllerRole.eController_Left) x_input = -x_input;

            if (uiSettings.followHeadset)
            {
                // Device x and z are treated as local offsets and rotated with the Z offset by
                // head yaw. At yaw 90, cos is 0 and sin is 1, so x becomes head x minus (pz plus
                // the Z offset), and z becomes head z plus px plus x_input. The y line uses head
                // pitch instead.
                if (data.positionRelativeToHeadset)
                {
                    he.x = currentHeadTrackingDataEuler.x + (data.px + x_input) * (float)Math.Cos(currentHeadTrackingDataEuler.yaw * Math.PI / 180.0) - (data.pz + uiSettings.handZTrackBarValue / 100f) * (float)Math.Sin(currentHeadTrackingDataEuler.yaw * Math.PI / 180.0);
                    he.y = currentHeadTrackingDataEuler.y + uiSettings.handYTrackBarValue / 100f - (data.pz + uiSettings.handZTrackBarValue / 100f) * (float)Math.Sin(currentHeadTrackingDataEuler.pitch * Math.PI / 180.0);
                    he.z = currentHeadTrackingDataEuler.z + (data.pz + uiSettings.handZTrackBarValue / 100f) * (float)Math.Cos(currentHeadTrackingDataEuler.yaw * Math.PI / 180.0) + (data.px + x_input) * (float)Math.Sin(currentHeadTrackingDataEuler.yaw * Math.PI / 180.0);
                }
                else
                {
                    // Here only the UI offsets are rotated by head yaw; the device position is
                    // added unrotated.
                    he.x = data.px + currentHeadTrackingDataEuler.x + x_input * (float)Math.Cos(currentHeadTrackingDataEuler.yaw * Math.PI / 180.0) - (uiSettings.handZTrackBarValue / 100f) * (float)Math.Sin(currentHeadTrackingDataEuler.yaw * Math.PI / 180.0);
                    he.y = data.py + currentHeadTrackingDataEuler.y + uiSettings.handYTrackBarValue / 100f;
                    he.z = data.pz + currentHeadTrackingDataEuler.z + (uiSettings.handZTrackBarValue / 100f) * (float)Math.Cos(currentHeadTrackingDataEuler.yaw * Math.PI / 180.0) + x_input * (float)Math.Sin(currentHeadTrackingDataEuler.yaw * Math.PI / 180.0);
                }
            }
            else
            {
                // Without followHeadset nothing is rotated: the device position, head position and
                // UI offsets are simply summed.
                he.x = data.px + currentHeadTrackingDataEuler.x + x_input;
                he.y = data.py + currentHeadTrackingDataEuler.y + uiSettings.handYTrackBarValue / 100f;
                he.z = data.pz + currentHeadTrackingDataEuler.z + uiSettings.handZTrackBarValue / 100f;
            }

            // A virtual arm of the track bar's length is swung by the hand pitch, capped at 85
            // degrees. At pitch 0 it adds nothing to y and moves z by minus the full length. At
            // pitch 30 it adds half the length to y and moves z by about -0.87 times the length.
            he.y += (float)(uiSettings.virtualArmLengthTrackBarValue * Math.Sin(Math.Min(85f, data.pitch) * Math.PI / 180.0));
            he.z += (float)(uiSettings.virtualArmLengthTrackBarValue * -Math.Cos(Math.Min(85f, data.pitch) * Math.PI / 180.0));

            phoneVR.SetController6DofData_Euler(role, he);

            phoneVR.SetControllerButtonPressed(role, 0, data.getButton(0), false);
            phoneVR.SetControllerButtonPressed(role, 1, data.getButton(1), false);
            phoneVR.SetControllerButtonPressed(role, 2, data.getButton(2), false);
            phoneVR.SetControllerButtonPressed(role, 15, data.getButton(3), false);
            phoneVR.SetControllerAxis(role, 0, data.getTouchX(), data.getTouchY(), false);
            phoneVR.SetControllerButtonPressed(role, 16, data.getButton(4), false);
            phoneVR.SetControllerAxis(role, 1, data.getTrigger(), 0f, true);
        }

        /// <summary>
        /// Sets active before starting the thread, so its loop never sees it still false.
        /// </summary>
        public void start(bool threaded = true)
        {
            if (headController != null)
                headController.start();
            if (leftController != null)
                leftController.start();
            if (rightController != null)
                rightController.start();
            active = true;
            // With threaded set to false no loop runs, so the caller must call applyControllers
            // itself.
            if (threaded)
                new Thread(process).Start();
        }

        public void stop()
        {
            // Cleared first so the loop stops starting new ticks; a tick already running keeps the
            // references it copied into locals.
            active = false;
            if (headController != null)
            {
                headController.stop();
                // The fields are nulled, so a later start() without a new registerControllers call
                // starts nothing.
                headController = null;
            }
            if (leftController != null)
            {
                leftController.stop();
                leftController = null;
            }
            if (rightController != null)
            {
                rightController.stop();
                rightController = null;
            }
        }

        private void process()
        {
            while (active)
            {
                applyControllers();
                Thread.Sleep(CONTROLLER_FREQ_MS);
            }
        }

        public void applyControllers()
        {
            ControllerAccess.ControllerData left = null;
            ControllerAccess.ControllerData right = null;
            // Read once, so a stop() on another thread cannot null them between check and call.
            ControllerAccess leftAccess = leftController, rightAccess = rightController;
            if (leftAccess != null)
                left = leftAccess.getData();
            if (rightAccess != null)
                right = rightAccess.getData();
            // A missing hand is filled first from the other hand's second-hand data, then from the
            // other hand itself. With one controller and no second hand, both roles get the same
            // object.
            if (left == null && right != null && right.optionalSecond != null)
                left = right.optionalSecond;
            if (right == null && left != null && left.optionalSecond != null)
                right = left.optionalSecond;
            if (left == null)
                left = right;
            else if (right == null)
                right = left;

            if (left != null)
                applyController(PhoneVR_host.EPVR_ControllerRole.eController_Left, left);
            if (right != null)
                applyController(PhoneVR_host.EPVR_ControllerRole.eController_Right, right);
        }

        /// <summary>
        /// Forwards the raw mouse event to each hand driven by a mouse controller, and returns true
        /// when at least one hand received it.
        /// </summary>
        internal bool setMouseRawInput(IntPtr hDevice, RawInput.RAWMOUSE rawMouse, bool wheelToMove)
        {
            bool inputSet = false;
            if (leftController != null && leftController is MouseControllerAccess)
            {
                ((MouseControllerAccess)leftController).setMouseRawInput(hDevice, rawMouse, wheelToMove);
                inputSet = true;
            }
            if (rightController != null && rightController is MouseControllerAccess)
            {
                ((MouseControllerAccess)rightController).setMouseRawInput(hDevice, rawMouse, wheelToMove);
                inputSet = true;
            }
            return inputSet;
        }

        internal bool usingMouseController()
        {
            return (leftController != null && leftController is MouseControllerAccess) || (rightController != null && rightController is MouseControllerAccess);
        }

        internal void toggleMouseLock()
        {
            InterceptMouse.hook(mouseLockState);
            mouseLockState = !mouseLockState;
        }
    }
}
