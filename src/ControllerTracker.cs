using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// Reads FreePIE's four 6DOF slots (head, left, right, and a fourth carrying the buttons in Y and
/// the trigger in Pitch) through freepie_io.dll on its own thread and hands each batch to the
/// handler. The poll rate is the wait between reads in ms (the FreePIE slider, 1..32).
/// </summary>
internal sealed class ControllerTracker
{
    public struct ControllerPose
    {
        public float X, Y, Z, Yaw, Pitch, Roll;
    }

    public delegate void PoseHandler(ControllerPose[] poses);

    [DllImport("freepie_io.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern int freepie_io_6dof_read(int index, int length, [Out] FreePieController.SixDofReport[] output);

    private const int SLOTS = 4;

    private PoseHandler handler;

    private Thread thread;

    private volatile bool running;

    private int pollRate = 4;

    public void SetHandler(PoseHandler handler)
    {
        this.handler = handler;
    }

    public void SetPollRate(int rate)
    {
        this.pollRate = rate;
    }

    public void Start()
    {
        this.running = true;
        this.thread = new Thread(this.Poll);
        this.thread.IsBackground = true;
        this.thread.Start();
    }

    public void Stop()
    {
        this.running = false;
        if (this.thread != null)
        {
            this.thread.Join();
            this.thread = null;
        }
    }

    private void Poll()
    {
        FreePieController.SixDofReport[] data = new FreePieController.SixDofReport[SLOTS];
        while (this.running)
        {
            if (freepie_io_6dof_read(0, SLOTS, data) == 0 && this.handler != null)
            {
                ControllerPose[] poses = new ControllerPose[SLOTS];
                for (int i = 0; i < SLOTS; i++)
                {
                    poses[i].X = data[i].x;
                    poses[i].Y = data[i].y;
                    poses[i].Z = data[i].z;
                    poses[i].Yaw = data[i].yaw;
                    poses[i].Pitch = data[i].pitch;
                    poses[i].Roll = data[i].roll;
                }
                this.handler(poses);
            }
            Thread.Sleep(this.pollRate);
        }
    }
}
