/*
 * Shows a dialog that counts down a given number of seconds, then polls until exactly one display
 * is connected, then passes the chosen program path to the caller's callback and closes itself. A
 * worker thread started by the constructor does the waiting. It reaches the form only through
 * InvokeIfActive, and a shared active flag, cleared under a lock when the form starts closing,
 * stops both the wait and any further UI updates. If the path is empty or already holds the Steam
 * launch arguments, it is rebuilt from the Steam folder found in the registry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Microsoft.Win32;
using BelnoTro.ui;
using BelnoTro;

namespace BelnoTro.ui
{
    public class AutoStartForm : Form
    {
        private const int DISPLAY_CHECK_DELAY = 500;
        private const int INITIAL_DELAY = 1000;
        private notifyReadyDelegate notifyReady;
        private Thread displaysChecker;
        private String programPath;
        private int delayedLoopCount;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cancelDelayedStartButton;
        private System.Windows.Forms.Button delayedProgramStartButton;
        private System.Windows.Forms.Label delayedProgramStartLabel;
        private System.Windows.Forms.Label delayedStartLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button defaultDelayedProgramStartButton;
        private System.Windows.Forms.Label delayedStartSecsLabel;
        /// <summary>
        /// Shared with the worker thread as its stop signal; it goes false only in FormClosing, and
        /// every read or write of it in a marshalling path takes the lock on this form.
        /// </summary>
        private bool active = true;

        public delegate void notifyReadyDelegate(String programPath);

        public AutoStartForm(notifyReadyDelegate onReady, String path, int delayedSeconds)
        {
            InitializeComponent();

            notifyReady = onReady;
            programPath = path;
            // Multiplying and then dividing by the same constant gives back delayedSeconds, so the
            // count is the number of one-second passes of the countdown loop, for example 5
            // seconds gives 5 passes.
            delayedLoopCount = (delayedSeconds * INITIAL_DELAY) / INITIAL_DELAY;

            // Both an empty path and an existing Steam command lead to the same result: a freshly
            // built command that uses the current Steam folder, with the label showing SteamVR.
            if (string.IsNullOrWhiteSpace(programPath) || programPath.Contains("-applaunch 250820"))
            {
                delayedProgramStartLabel.Text = "SteamVR";
                programPath = searchSteamPath() + "\\steam.exe -applaunch 250820";
            }
            else
            {
                delayedProgramStartLabel.Text = programPath;
            }

            // The wait runs off the UI thread so the dialog stays responsive. It must only touch
            // controls through InvokeIfActive. The handle is made first, so that even a worker that
            // finishes before the caller shows the form marshals its Close instead of disposing it.
            CreateHandle();
            displaysChecker = new System.Threading.Thread(singleDisplayDetected);
            displaysChecker.Start();
        }

        /// <summary>
        /// Lets the user replace the program path. DereferenceLinks is off, so a chosen shortcut
        /// comes back as its own path rather than its target. Cancelling the dialog keeps the
        /// current path.
        /// </summary>
        private void delayedProgramStartButton_Click(object sender, EventArgs e)
        {
            SystemHelper.WriteLog("Let's ask user for what programg should we run, opening dialog...", null);
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = StringLookup.Lookup("msgChooseProgramPath", true);
            ofd.Filter = "EXE files|*.exe";
            ofd.DereferenceLinks = false;
            ofd.InitialDirectory = "C:\\";
            ofd.SupportMultiDottedExtensions = true;
            ofd.Multiselect = false;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                programPath = ofd.FileName;
                delayedProgramStartLabel.Text = programPath;
            }
        }

        private void cancelDelayedStartButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void singleDisplayDetected()
        {
            // Tracing a count of 3: it drops to 2 and shows "Waiting 2 seconds", drops to 1 and
            // shows it, then drops to 0 with no title change. It sleeps after each of the three
            // passes, about 3 seconds in total. A count of zero or less skips the loop.
            while (delayedLoopCount > 0 && active)
            {
                delayedLoopCount--;
                if (delayedLoopCount > 0)
                {
                    InvokeIfActive(() =>
                    {
                        this.Text = "Waiting " + delayedLoopCount + " seconds";
                    });
                }
                Thread.Sleep(INITIAL_DELAY);
            }

            InvokeIfActive(() =>
            {
                this.Text = "Waiting for single display connected";
            });

            // Checks the screen count every half second until it is exactly one, or until the form
            // is closing.
            while (System.Windows.Forms.Screen.AllScreens.Length != 1 && active)
            {
                Thread.Sleep(DISPLAY_CHECK_DELAY);
            }

            if (active)
            {
                // The callback runs on this worker thread, not on the UI thread.
                notifyReady(programPath);
            }

            InvokeIfActive(() =>
            {
                Close();
            });
        }

        private void AutoStartForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Read by the checker thread as its stop signal, under the lock that InvokeIfActive
            // holds, so no call is marshalled to the form once it is closing.
            lock (this)
            {
                active = false;
            }
        }

        /// <summary>
        /// Holding the lock while calling UiThread.Invoke does not stall the UI thread. From the
        /// worker thread it posts the code with BeginInvoke and returns without waiting, so
        /// FormClosing, which waits on the same lock, can never deadlock with it.
        /// </summary>
        private void InvokeIfActive(Action code)
        {
            lock (this)
            {
                if (active)
                {
                    UiThread.Invoke(this, code);
                }
            }
        }
        private void defaultDelayedProgramStartButton_Click(object sender, EventArgs e)
        {
            delayedProgramStartLabel.Text = "SteamVR";
            // Builds the same Steam command as the constructor's default.
            programPath = searchSteamPath() + "\\steam.exe -applaunch 250820";
        }

        // Steam writes its folder to the registry; without it Steam's default folder is assumed.
        private static string searchSteamPath()
        {
            return (string)Registry.GetValue("HKEY_CURRENT_USER\\Software\\Valve\\Steam", "SteamPath", null) ?? "C:\\Program Files (x86)\\Steam";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Form layout. The program-choice button, the default button and the note label start
        /// hidden. With ControlBox off, the title bar has no close box, so Cancel is the visible
        /// way to close the form.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoStartForm));
            this.cancelDelayedStartButton = new System.Windows.Forms.Button();
            this.delayedProgramStartButton = new System.Windows.Forms.Button();
            this.delayedProgramStartLabel = new System.Windows.Forms.Label();
            this.delayedStartLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.defaultDelayedProgramStartButton = new System.Windows.Forms.Button();
            this.delayedStartSecsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cancelDelayedStartButton
            // 
            this.cancelDelayedStartButton.Location = new System.Drawing.Point(316, 185);
            this.cancelDelayedStartButton.Name = "cancelDelayedStartButton";
            this.cancelDelayedStartButton.Size = new System.Drawing.Size(111, 23);
            this.cancelDelayedStartButton.TabIndex = 7;
            this.cancelDelayedStartButton.Text = "Cancel";
            this.cancelDelayedStartButton.UseVisualStyleBackColor = true;
            this.cancelDelayedStartButton.Click += new System.EventHandler(this.cancelDelayedStartButton_Click);
            // 
            // delayedProgramStartButton
            // 
            this.delayedProgramStartButton.Location = new System.Drawing.Point(12, 185);
            this.delayedProgramStartButton.Name = "delayedProgramStartButton";
            this.delayedProgramStartButton.Size = new System.Drawing.Size(111, 23);
            this.delayedProgramStartButton.TabIndex = 6;
            this.delayedProgramStartButton.Text = "Choose Program";
            this.delayedProgramStartButton.UseVisualStyleBackColor = true;
            this.delayedProgramStartButton.Visible = false;
            this.delayedProgramStartButton.Click += new System.EventHandler(this.delayedProgramStartButton_Click);
            // 
            // delayedProgramStartLabel
            // 
            this.delayedProgramStartLabel.Location = new System.Drawing.Point(9, 69);
            this.delayedProgramStartLabel.Name = "delayedProgramStartLabel";
            this.delayedProgramStartLabel.Size = new System.Drawing.Size(418, 23);
            this.delayedProgramStartLabel.TabIndex = 5;
            this.delayedProgramStartLabel.Text = "Select program...";
            // 
            // delayedStartLabel
            // 
            this.delayedStartLabel.Location = new System.Drawing.Point(12, 9);
            this.delayedStartLabel.Name = "delayedStartLabel";
            this.delayedStartLabel.Size = new System.Drawing.Size(415, 56);
            this.delayedStartLabel.TabIndex = 4;
            this.delayedStartLabel.Text = resources.GetString("delayedStartLabel.Text");
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 109);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(415, 56);
            this.label1.TabIndex = 8;
            this.label1.Text = "Note: To choose a SteamVR game, you will need to go to Steam, right click the game and create a Desktop shortcut.\r\nThen you can select such shortcut.";
            this.label1.Visible = false;
            // 
            // defaultDelayedProgramStartButton
            // 
            this.defaultDelayedProgramStartButton.Location = new System.Drawing.Point(129, 185);
            this.defaultDelayedProgramStartButton.Name = "defaultDelayedProgramStartButton";
            this.defaultDelayedProgramStartButton.Size = new System.Drawing.Size(111, 23);
            this.defaultDelayedProgramStartButton.TabIndex = 9;
            this.defaultDelayedProgramStartButton.Text = "Default (SteamVR)";
            this.defaultDelayedProgramStartButton.UseVisualStyleBackColor = true;
            this.defaultDelayedProgramStartButton.Visible = false;
            this.defaultDelayedProgramStartButton.Click += new System.EventHandler(this.defaultDelayedProgramStartButton_Click);
            // 
            // delayedStartSecsLabel
            // 
            this.delayedStartSecsLabel.AutoSize = true;
            this.delayedStartSecsLabel.Location = new System.Drawing.Point(15, 166);
            this.delayedStartSecsLabel.Name = "delayedStartSecsLabel";
            this.delayedStartSecsLabel.Size = new System.Drawing.Size(0, 13);
            this.delayedStartSecsLabel.TabIndex = 10;
            // 
            // AutoStartForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 208);
            this.ControlBox = false;
            this.Controls.Add(this.delayedStartSecsLabel);
            this.Controls.Add(this.defaultDelayedProgramStartButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelDelayedStartButton);
            this.Controls.Add(this.delayedProgramStartButton);
            this.Controls.Add(this.delayedProgramStartLabel);
            this.Controls.Add(this.delayedStartLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AutoStartForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Automated Single Monitor Start";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AutoStartForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}

/// <summary>
/// Helpers that run code on a control's UI thread. Both Invoke overloads post the code without
/// waiting when called from another thread and run it inline otherwise. UIThreadInvoke waits for
/// the code to finish.
/// </summary>
internal static class UiThread
{
        public static void Invoke(Control control, Action code)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(code);
                return;
            }
            code.Invoke();
        }

        public static void Invoke(ToolStrip control, Action code)
        {
            if (control.InvokeRequired)
            {
                control.BeginInvoke(code);
                return;
            }
            code.Invoke();
        }

        public static void UIThreadInvoke(this Control control, Action code)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(code);
                return;
            }
            code.Invoke();
        }
}
