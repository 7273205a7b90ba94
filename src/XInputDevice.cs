/*
 * Turns the first XInput gamepad into two controller states, with the left stick, trigger and
 * buttons going to output and the right ones to output.Next. Initialize must run before GetState,
 * since it creates the controller and the Next state. GetState polls the pad on each call and
 * returns the same object every time, with the position kept between calls.
 */
using SharpDX.XInput;
using System.Collections.Generic;
using System;


internal sealed class XInputDevice : ControllerBase
{

    Controller _inputController;
    ControllerBase.ControllerState output = new ControllerBase.ControllerState();

    public XInputDevice()
    {

    }
    /// <summary>
    /// Only UserIndex.One is checked, so the list holds at most one entry, named after that index.
    /// </summary>
    public static List<ControllerBase.Descriptor> ListDevices()
    {
        List<ControllerBase.Descriptor> list = new List<Descriptor>();
        Controller controller0 = new Controller(UserIndex.One);

        if (controller0.IsConnected)
        {
            ControllerBase.Descriptor newDesc = new Descriptor();
            newDesc.name = "" + controller0.UserIndex;
            newDesc.address = controller0.UserIndex.ToString();
            list.Add(newDesc);
        }
        return list;
    }

    public override ControllerBase.ControllerStatus GetStatus()
    {
        return ControllerBase.ControllerStatus.RotationPosition;
    }

    /// <summary>
    /// address is not used; the first gamepad slot is always opened.
    /// </summary>
    public override void Initialize(string address)
    {

        _inputController = new Controller(UserIndex.One);


        output.Next = new ControllerBase.ControllerState();
        output.RelativeToHeadset = true;
        output.Next.RelativeToHeadset = true;
    }

    public override void Start()
    {

    }

    public override ControllerBase.ControllerState GetState()
    {

        var input = _inputController.GetState().Gamepad;
        // Triggers report 0..255, so a full pull gives 1.0.
        output.Trigger = (input.LeftTrigger / 255.0f);

        // Each button is tested on its own flag, so held buttons combine; holding the stick button
        // switches it from setting yaw/pitch to setting the touch axes.
        if (!input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.LeftThumb))
        {
            // Stick values divided by 32768 fall in -1..1 and are scaled to ±90, so X 16384 gives
            // 45. While the stick button is held, yaw and pitch keep their last values, and the
            // touch axes keep theirs otherwise.
            output.Yaw = (input.LeftThumbX / (32768.0f)) * 90;
            output.Pitch = (input.LeftThumbY / (32768.0f)) * 90;
        }
        else
        {
            output.TouchX = input.LeftThumbX / (32768.0f);
            output.TouchY = input.LeftThumbY / (32768.0f);
        }

        // Button bits are 1, 2, 4 and 8, plus 32 while the trigger is above zero.
        output.Buttons = (byte)(input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.Back) ? 1 : 0);
        // With Back and X held and the trigger pressed, the total is 1 + 2 + 32 = 35.
        output.Buttons += (byte)(input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.X) ? 2 : 0);
        output.Buttons += (byte)(input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.LeftShoulder) ? 4 : 0);
        output.Buttons += (byte)(input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.LeftThumb) ? 8 : 0);
        if (output.Trigger > 0) output.Buttons += 32;

        // The right side uses the same scaling, with Start, B, the right shoulder and the right
        // stick button in the bit places of Back, X, the left shoulder and the left stick button.
        output.Next.Trigger = (input.RightTrigger / 255.0f);
        if (!input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.RightThumb))
        {
            output.Next.Yaw = (input.RightThumbX / (32768.0f)) * 90;
            output.Next.Pitch = (input.RightThumbY / (32768.0f)) * 90;
        }
        else
        {
            output.Next.TouchX = input.RightThumbX / (32768.0f);
            output.Next.TouchY = input.RightThumbY / (32768.0f);
        }
        output.Next.Buttons = (byte)(input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.Start) ? 1 : 0);
        output.Next.Buttons += (byte)(input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.B) ? 2 : 0);
        output.Next.Buttons += (byte)(input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.RightShoulder) ? 4 : 0);
        output.Next.Buttons += (byte)(input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.RightThumb) ? 8 : 0);
        if (output.Next.Trigger > 0) output.Next.Buttons += 32;

        // Each D-pad poll nudges the position by 0.02. X is limited to -0.6..0.6, and Z to -0.6..0, so
        // moving backward only brings it back toward zero.
        output.X= Math.Max(-0.6f, output.X + (input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.DPadLeft) ? -0.02f : 0));
        // Left and right are applied in turn, so pressing both leaves X unchanged, and each step
        // is clamped: from 0.59, right gives 0.6, not 0.61.
        output.X = Math.Min(0.6f, output.X + (input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.DPadRight) ? 0.02f : 0));

        // Up moves Z toward -0.6 and down moves it back toward 0.
        output.Z = Math.Max(-0.6f, output.Z + (input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.DPadUp) ? -0.02f : 0));
        output.Z = Math.Min(0.0f, output.Z + (input.Buttons.HasFlag(SharpDX.XInput.GamepadButtonFlags.DPadDown) ? 0.02f : 0));
        
        // Both controllers share one position so they move together.
        output.Next.X = output.X;
        output.Next.Z = output.Z;

        return output;
    }

    public override void Stop()
    {

    }
}
