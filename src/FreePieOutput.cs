/*
 * Sends orientation samples to a freepie_io six-degree-of-freedom slot. Each sample is copied into
 * one report that is reused, and is written one at a time.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed class FreePieOutput
{

    #region Freepie Dll
    /// <summary>
    /// Freepie reader and writer .dll functions
    /// </summary>
    /// <returns></returns>
    [DllImport("freepie_io.dll")]
    private static extern int freepie_io_6dof_slots();
    /// <summary>
    /// Writes count reports from data into the given slot; cdecl convention.
    /// </summary>
    [DllImport("freepie_io.dll", CallingConvention = CallingConvention.Cdecl)]
    private static extern int freepie_io_6dof_write(int slot, int count, FreePieController.SixDofReport[] data);
    #endregion Freepie Dll

    /// <summary>
    /// Reader of freepie .dll
    /// </summary>
    private FreePieController.SixDofReport[] dataEntry = new FreePieController.SixDofReport[1];

    /// <summary>
    /// Checks that the library can be loaded before any write.
    /// </summary>
    public FreePieOutput()
    {
        // Test if the .dll exists
        FreePieController.Test();
        dataEntry[0] = default(FreePieController.SixDofReport);
    }

    /// <summary>
    /// X becomes yaw, Y pitch and Z roll. The other report fields keep their default values.
    /// </summary>
    public void WriteSample(Vector32 data, int slot)
    {
        dataEntry[0].yaw = data.X;
        dataEntry[0].pitch = data.Y;
        dataEntry[0].roll = data.Z;
        freepie_io_6dof_write(slot, 1, dataEntry);
    }
}
