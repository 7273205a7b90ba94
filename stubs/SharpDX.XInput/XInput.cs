// Stand-in for SharpDX.XInput (the XInput gamepad API), only the members the program calls.
// Plain device stand-in: no gamepad is present, so IsConnected is false and GetState gives a
// neutral state.
using System;

namespace SharpDX.XInput
{
    public enum UserIndex
    {
        One = 0
    }

    [Flags]
    public enum GamepadButtonFlags : short
    {
        DPadUp = 1,
        DPadDown = 2,
        DPadLeft = 4,
        DPadRight = 8,
        Start = 0x10,
        Back = 0x20,
        LeftThumb = 0x40,
        RightThumb = 0x80,
        LeftShoulder = 0x100,
        RightShoulder = 0x200,
        B = 0x2000,
        X = 0x4000
    }

    public struct Gamepad
    {
        public GamepadButtonFlags Buttons;
        public byte LeftTrigger;
        public byte RightTrigger;
        public short LeftThumbX;
        public short LeftThumbY;
        public short RightThumbX;
        public short RightThumbY;
    }

    public struct State
    {
        public Gamepad Gamepad;
    }

    public class Controller
    {
        public Controller(UserIndex userIndex)
        {
            UserIndex = userIndex;
        }

        public UserIndex UserIndex { get; }

        public bool IsConnected => false;

        public State GetState()
        {
            return default(State);
        }
    }
}
