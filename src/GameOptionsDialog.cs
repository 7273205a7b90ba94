using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Asks which preset and render API to use for the picked game. The buttons answer OK for
/// Direct3D 9, Yes for Direct3D 11 and No for OpenGL; Cancel stops. The detected API's button is
/// the default one.
/// </summary>
public class GameOptionsDialog : Form
{
    private readonly PictureBox iconBox = new PictureBox();
    private readonly ComboBox presetBox = new ComboBox();

    public GameOptionsDialog(string lastGame, int presetIndex, string presetLabel, ShaderCache.RenderApi detected)
    {
        this.Text = "Game options";
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.StartPosition = FormStartPosition.CenterParent;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.ClientSize = new Size(400, 150);

        this.iconBox.SetBounds(12, 12, 32, 32);
        this.iconBox.SizeMode = PictureBoxSizeMode.StretchImage;
        Label gameText = new Label();
        gameText.SetBounds(56, 12, 330, 32);
        gameText.Text = "Last game: " + lastGame + Environment.NewLine + "Detected render API: " + detected;
        Label presetText = new Label();
        presetText.SetBounds(12, 56, 100, 21);
        presetText.Text = presetLabel;
        this.presetBox.SetBounds(118, 54, 268, 21);
        this.presetBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.presetBox.Items.AddRange(ShaderCache.GetPresets());
        if (this.presetBox.Items.Count > 0)
        {
            this.presetBox.SelectedIndex = presetIndex >= 0 && presetIndex < this.presetBox.Items.Count ? presetIndex : 0;
        }
        this.Controls.AddRange(new Control[] { this.iconBox, gameText, presetText, this.presetBox });

        Button[] buttons = new Button[]
        {
            AddButton("DirectX 9", DialogResult.OK, 12),
            AddButton("DirectX 11", DialogResult.Yes, 106),
            AddButton("OpenGL", DialogResult.No, 200),
        };
        this.CancelButton = AddButton("Cancel", DialogResult.Cancel, 294);
        this.AcceptButton = buttons[(int)detected];
    }

    private Button AddButton(string text, DialogResult result, int left)
    {
        Button button = new Button();
        button.Text = text;
        button.DialogResult = result;
        button.SetBounds(left, 110, 88, 26);
        this.Controls.Add(button);
        return button;
    }

    public void SetIcon(Icon icon)
    {
        this.iconBox.Image = icon.ToBitmap();
    }

    /// <summary>
    /// The chosen preset's index in the preset list, or -1 when there is none.
    /// </summary>
    public int GetSelectedPresetIndex()
    {
        return this.presetBox.SelectedIndex;
    }
}
