// The mouse lock: keeps the system cursor still while a raw-input mouse drives a hand controller,
// by clipping it to the point where it stands when the lock is switched on.
using System.Drawing;
using System.Windows.Forms;

internal static class InterceptMouse
{
    public static void hook(bool enable)
    {
        Cursor.Clip = enable ? new Rectangle(Cursor.Position, new Size(1, 1)) : Rectangle.Empty;
    }
}
