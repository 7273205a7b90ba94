/*
 * Lets the user edit a text file in a resizable form. The constructor loads the file into a
 * multiline box when the file exists, and Save writes the box's text back to the same path and
 * closes the dialog with OK. Cancel, or the Escape key through CancelButton, closes it as Cancel
 * without writing.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Shows a text file for editing; Save writes it back, Cancel leaves it unchanged.
/// </summary>
public class ConfigEditorDialog : Form
{
    private readonly string path;
    private readonly TextBox editor = new TextBox();

    public ConfigEditorDialog(string path)
    {
        this.path = path;
        this.Text = Path.GetFileName(path);
        this.ClientSize = new Size(600, 450);
        this.StartPosition = FormStartPosition.CenterParent;

        this.editor.Multiline = true;
        this.editor.ScrollBars = ScrollBars.Both;
        this.editor.WordWrap = false;
        this.editor.AcceptsReturn = true;
        this.editor.AcceptsTab = true;
        this.editor.SetBounds(12, 12, 576, 390);
        this.editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        // A missing file opens as an empty box, and Save then creates it at path.
        if (File.Exists(path))
        {
            this.editor.Text = File.ReadAllText(path);
        }

        Button save = new Button();
        save.Text = "Save";
        save.SetBounds(412, 412, 85, 26);
        save.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        save.Click += (sender, e) => this.Save();
        Button cancel = new Button();
        cancel.Text = "Cancel";
        cancel.DialogResult = DialogResult.Cancel;
        cancel.SetBounds(503, 412, 85, 26);
        cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        this.Controls.AddRange(new Control[] { this.editor, save, cancel });
        this.CancelButton = cancel;
    }

    /// <summary>
    /// Writes the text to the file and closes with OK.
    /// </summary>
    public void Save()
    {
        File.WriteAllText(this.path, this.editor.Text);
        // Setting DialogResult closes a modal form; if WriteAllText throws, this line is not
        // reached and the dialog stays open.
        this.DialogResult = DialogResult.OK;
    }
}
