using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The non-VR side-by-side window: a borderless black window covering its screen, with the left
/// and right eye views next to each other (swapped on request).
/// </summary>
public class SbsWindow : Form
{
    private readonly bool swapEyes;
    private readonly PictureBox leftEye = new PictureBox();
    private readonly PictureBox rightEye = new PictureBox();

    public SbsWindow(bool swapEyes)
    {
        this.swapEyes = swapEyes;
    }

    public void Prepare()
    {
        this.FormBorderStyle = FormBorderStyle.None;
        this.StartPosition = FormStartPosition.Manual;
        this.BackColor = Color.Black;
        this.ShowInTaskbar = false;
        this.leftEye.SizeMode = PictureBoxSizeMode.StretchImage;
        this.rightEye.SizeMode = PictureBoxSizeMode.StretchImage;
        this.Controls.Add(this.leftEye);
        this.Controls.Add(this.rightEye);
    }

    /// <summary>
    /// Fills the screen the window is on. Each eye view takes width % of half the window and
    /// height % of its height, centred in its half.
    /// </summary>
    public void SetLayout(int width, int height)
    {
        this.Bounds = Screen.FromControl(this).Bounds;
        int half = this.ClientSize.Width / 2;
        int w = half * width / 100;
        int h = this.ClientSize.Height * height / 100;
        int y = (this.ClientSize.Height - h) / 2;
        PictureBox first = this.swapEyes ? this.rightEye : this.leftEye;
        PictureBox second = this.swapEyes ? this.leftEye : this.rightEye;
        first.SetBounds((half - w) / 2, y, w, h);
        second.SetBounds(half + (half - w) / 2, y, w, h);
    }

    public void Release()
    {
        this.Hide();
        this.leftEye.Image = null;
        this.rightEye.Image = null;
    }
}
