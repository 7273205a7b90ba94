/*
 * Turns the first XInput gamepad into two virtual controllers: the left half of the pad feeds
 * controllerData and the right half feeds its optionalSecond. init must run before getData,
 * because it creates the controller handle and the second data object. Each getData call polls the
 * pad once and overwrites the same controllerData object, which it returns, so every caller shares
 * one instance. The D-pad moves a position shared by both halves by a fixed step per poll, so how
 * fast it moves depends on how often getData is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharpDX.DirectInput;
using SharpDX.XInput;

namespace BelnoTro.tracking
{
    class XInputControllerAccess : ControllerAccess
    {
        /// <summary>
        /// Per-poll step and limit of the D-pad position; at 0.02 per call, 30 polls with one
        /// direction held move px from 0 to the 0.6 limit.
        /// </summary>
        private const float DPAD_MOVE_SPEED = 0.02f;
        private const float DPAD_MOVE_RANGE = 0.6f;

        private DirectInput directInput = new DirectInput();
        private SharpDX.XInput.Controller controller;

        private ControllerData controllerData = new ControllerData();

        /// <summary>
        /// Reports at most one descriptor, for user index One, whose name and address are both the
        /// string form of that index; an empty list means no pad is connected there.
        /// </summary>
        public static List<Descriptor> listDevices()
        {
            var result = new List<Descriptor>();
            // only the first controller is checked
            SharpDX.XInput.Controller controller = new SharpDX.XInput.Controller(UserIndex.One);

            //Get some information about the device
            if(controller.IsConnected)
            {
                Descriptor desc = new Descriptor();
                desc.name = "" + controller.UserIndex;
                desc.address = "" + controller.UserIndex;
                result.Add(desc);

            }

            return result;
        }

        public override Outputs getOutputs()
        {
            return Outputs.ROT_POS;
        }

        /// <summary>
        /// The address argument is not used; the pad is always opened at user index One.
        /// </summary>
        public override void init(string address)
        {

            controller = new SharpDX.XInput.Controller(UserIndex.One);
            controllerData.optionalSecond = new ControllerData();
            controllerData.positionRelativeToHeadset = true;
            controllerData.optionalSecond.positionRelativeToHeadset = true;
        }

        public override void start()
        {
        }

        public override ControllerData getData()
        {
            var state = controller.GetState();

            var x = state.Gamepad;

            // The trigger byte, 0 to 255, maps to 0 to 1.
            controllerData.trigger = (float)x.LeftTrigger / 255.0f;


            // While this thumb button is held, with or without others, the stick drives touch
            // instead of orientation.
            if (!x.Buttons.HasFlag(GamepadButtonFlags.LeftThumb)) {
                // Stick axes span -32768 to 32767, so dividing by 32768 and scaling by 90 gives
                // degrees from -90 to just under 90; a raw 16384 maps to 45. Only the branch taken
                // updates its fields, and the other pair keeps its last values because
                // controllerData is reused.
                controllerData.yaw = (float)x.LeftThumbX / 32768.0f * 90;
                controllerData.pitch = (float)x.LeftThumbY / 32768.0f * 90;
            }
            else
            {
                controllerData.touchX = (float)x.LeftThumbX / 32768.0f;
                controllerData.touchY = (float)x.LeftThumbY / 32768.0f;
            }

            // Each bit follows its own button, so buttons held together all set their bits.
            controllerData.buttonsMask = (byte)((x.Buttons.HasFlag(GamepadButtonFlags.Back) ? 1 : 0)/* << 0 */
                    | (x.Buttons.HasFlag(GamepadButtonFlags.X) ? 2 : 0)/* << 1 */
                    | (x.Buttons.HasFlag(GamepadButtonFlags.LeftShoulder) ? 4 : 0)/* << 2 */
                    | (x.Buttons.HasFlag(GamepadButtonFlags.LeftThumb) ? 8 : 0)/* << 3 */ );

            // The mask was just rebuilt with bits 0 to 3 only, so adding 32 sets bit 5 whenever
            // the trigger is pulled at all.
            if (controllerData.trigger > 0.0f)
                controllerData.buttonsMask += 1 << 5;

            controllerData.optionalSecond.trigger = (float)x.RightTrigger / 255.0f;

            if (!x.Buttons.HasFlag(GamepadButtonFlags.RightThumb))
            {
                controllerData.optionalSecond.yaw = (float)x.RightThumbX / 32768.0f * 90;
                controllerData.optionalSecond.pitch = (float)x.RightThumbY / 32768.0f * 90;
            }
            else
            {
                controllerData.optionalSecond.touchX = (float)x.RightThumbX / 32768.0f;
                controllerData.optionalSecond.touchY = (float)x.RightThumbY / 32768.0f;
            }

            controllerData.optionalSecond.buttonsMask = (byte)((x.Buttons.HasFlag(GamepadButtonFlags.Start) ? 1 : 0)/* << 0 */
                        | (x.Buttons.HasFlag(GamepadButtonFlags.B) ? 2 : 0)/* << 1 */
                        | (x.Buttons.HasFlag(GamepadButtonFlags.RightShoulder) ? 4 : 0)/* << 2 */
                        | (x.Buttons.HasFlag(GamepadButtonFlags.RightThumb) ? 8 : 0)/* << 3 */ );
            if (controllerData.optionalSecond.trigger > 0.0f)
                controllerData.optionalSecond.buttonsMask += 1 << 5;



            // Each line clamps only the side it can move toward: px stays within -0.6 to 0.6,
            // while pz is held within -0.6 to 0, so down can only move back toward the start.
            // Holding opposite directions cancels out within one poll.
            controllerData.px = Math.Max(-DPAD_MOVE_RANGE, controllerData.px + (x.Buttons.HasFlag(GamepadButtonFlags.DPadLeft) ? -DPAD_MOVE_SPEED : 0));
            controllerData.px = Math.Min(DPAD_MOVE_RANGE, controllerData.px + (x.Buttons.HasFlag(GamepadButtonFlags.DPadRight) ? DPAD_MOVE_SPEED : 0));
            controllerData.pz = Math.Max(-DPAD_MOVE_RANGE, controllerData.pz + (x.Buttons.HasFlag(GamepadButtonFlags.DPadUp) ? -DPAD_MOVE_SPEED : 0));
            controllerData.pz = Math.Min(0, controllerData.pz + (x.Buttons.HasFlag(GamepadButtonFlags.DPadDown) ? DPAD_MOVE_SPEED : 0));
            // Both hands share the D-pad position.
            controllerData.optionalSecond.px = controllerData.px;
            controllerData.optionalSecond.pz = controllerData.pz;





            return controllerData;
        }

        public override void stop()
        {
            directInput.Dispose();
        }
    }
}
