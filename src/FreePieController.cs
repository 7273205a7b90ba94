using System;
using System.Runtime.InteropServices;

/// <summary>
/// Reads a pose from a FreePIE 6DOF slot through freepie_io.dll: the head from slot 0, the left
/// hand from slot 1, the right hand from slot 2 and the bridge position from slot 3.
/// </summary>
internal sealed class FreePieController : ControllerBase {

    public enum ADDRESS {
        FP_HEAD_ROT,
        FP_HEAD_POS,
        FP_HEAD_ROT_POS,
        FP_HEAD_FP_BRIDGE_POS,
        FP_LEFT,
        FP_RIGHT
    }

    /// <summary>
    /// freepie_io_6dof_data: yaw, pitch, roll, x, y, z.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct SixDofReport {
        public float yaw;
        public float pitch;
        public float roll;
        public float x;
        public float y;
        public float z;
    }

    [DllImport("freepie_io.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern int freepie_io_6dof_slots();
    [DllImport("freepie_io.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern int freepie_io_6dof_read(int index, int length, [Out] SixDofReport[] data);

    private ADDRESS address;
    private bool active;
    private ControllerState state = new ControllerState();
    private SixDofReport[] data = new SixDofReport[1];

    /// <summary>
    /// Throws DllNotFoundException when freepie_io.dll is missing.
    /// </summary>
    public static void Test() {
        freepie_io_6dof_slots();
    }

    /// <summary>
    /// True when freepie_io.dll can be loaded and offers 6DOF slots.
    /// </summary>
    public static bool IsInstalled() {
        try {
            return freepie_io_6dof_slots() > 0;
        } catch (DllNotFoundException) {
            return false;
        } catch (EntryPointNotFoundException) {
            return false;
        }
    }

    public override void Initialize(string arg) {
        address = (ADDRESS)Enum.Parse(typeof(ADDRESS), arg, true);
    }

    public override void Start() {
        active = true;
    }

    public override ControllerState GetState() {
        if (active) {
            int slot = 0;
            switch (address) {
                case ADDRESS.FP_LEFT: slot = 1; break;
                case ADDRESS.FP_RIGHT: slot = 2; break;
                case ADDRESS.FP_HEAD_FP_BRIDGE_POS: slot = 3; break;
            }
            // Euler angles go in Yaw/Pitch/Roll and the position in X/Y/Z, as TrackerManager
            // reads a ControllerState whose UsesQuaternion flag is off.
            if (freepie_io_6dof_read(slot, 1, data) == 0) {
                state.Yaw = data[0].yaw;
                state.Pitch = data[0].pitch;
                state.Roll = data[0].roll;
                state.X = data[0].x;
                state.Y = data[0].y;
                state.Z = data[0].z;
            }
        }
        return state;
    }

    public override void Stop() {
        active = false;
    }

    public override ControllerStatus GetStatus() {
        switch (address) {
            case ADDRESS.FP_HEAD_ROT: return ControllerStatus.Rotation;
            case ADDRESS.FP_HEAD_POS:
            case ADDRESS.FP_HEAD_FP_BRIDGE_POS: return ControllerStatus.Position;
        }
        return ControllerStatus.RotationPosition;
    }
}
