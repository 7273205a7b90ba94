/*
 * Lets the user pick a game executable, choose a preset and a render API in an options dialog,
 * then builds an ini line list and a key-to-value replacement map and hands them to the injector
 * for the game's folder. BrowseForGame drives the flow: EnableControls first deals with a game the
 * injector already has cached, the dialog result picks DX9, DX11 or OpenGL, the pick is stored per
 * executable in gameConfigs, and then WriteConfigAndLaunch and RefreshGameInfo run.
 * WriteConfigAndLaunch locks the settings controls, and EnableControls unlocks them.
 * Settings.Default.reshadeLastGamePath ties each pick to the later running-process checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BelnoTro.Properties;
using BelnoTro.ui;

public sealed partial class MainForm : Form
{
    #region events

    private void BrowseForGame(object sender, EventArgs e)
    {
        // EnableControls returns true only when the injector had a cached game path, that game was
        // no longer running or the user chose to go on, and its cache files were deleted.
        bool prevOk = EnableControls();
        // Stops here when an earlier game was handled but the injector no longer reports a valid
        // cache path afterwards.
        if (prevOk && this.injector.GetValidCachePath() == null)
        {
            return;
        }

        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        openFileDialog1.RestoreDirectory = true;
        openFileDialog1.Title = @"Please select a game";

        openFileDialog1.DefaultExt = @"exe";
        openFileDialog1.Filter = @"Game Executables (EXE)|*.exe";
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {
            FileInfo game = new FileInfo(openFileDialog1.FileName);

            int presetIndex = this.presetCombo.SelectedIndex;

            // For an executable picked before, the dialog starts on the preset name stored at
            // element 0 of its gameConfigs entry; otherwise it starts on the current combo
            // selection.
            if (this.gameConfigs.ContainsKey(game.FullName))
            {
                presetIndex = ComboBoxManager.findIndex(this.presetCombo, this.gameConfigs[game.FullName][0]);
            }

            GameOptionsDialog detectGameRenderEngineDialog = new GameOptionsDialog(GetLastGameProcess(),
                presetIndex,
                this.presetLabel.Text,
                this.injector.DetectRenderer(game.FullName));

            // The extracted icon is disposed as soon as SetIcon returns.
            using (Icon gameIcon = Icon.ExtractAssociatedIcon(openFileDialog1.FileName))
            {
                detectGameRenderEngineDialog.SetIcon(gameIcon);
            }
            openFileDialog1.Dispose();
            DialogResult diagResult = detectGameRenderEngineDialog.ShowDialog();
            // OK, Yes and No carry on. Any other result, such as Cancel, disposes the dialog and
            // returns with no settings changed. The default branch also catches No, so the check
            // inside tells the two apart.
            switch (diagResult)
            {
                case DialogResult.OK:
                    break;
                case DialogResult.Yes:
                    break;
                case DialogResult.No:
                default:

                    if (diagResult != DialogResult.No)
                    {
                        detectGameRenderEngineDialog.Dispose();
                        return;
                    }

                    break;
            }

            // A negative index from the dialog leaves the combo's current selection as it is.
            if (detectGameRenderEngineDialog.GetSelectedPresetIndex() >= 0)
            {
                this.presetCombo.SelectedIndex = detectGameRenderEngineDialog.GetSelectedPresetIndex();
            }
            detectGameRenderEngineDialog.Dispose();
            string presetName = this.presetCombo.SelectedItem?.ToString();
            // A negative index empties the preset name. Then no game config is stored, no
            // source.json is read, and the preset folder path leads to the bare "injection" folder.
            if (this.presetCombo.SelectedIndex < 0)
            {
                ShowMessage("Game not found directly in injection- system", false);
                presetName = String.Empty;
            }
            else
            {
                ShowMessage("Found in injection-system : " + presetName + " - Is that correct?", false);
            }

            // The dialog result picks the API: OK gives DX9, Yes gives DX11 and No gives OGL.
            ShaderCache.RenderApi api = ShaderCache.RenderApi.DX9;
            if (diagResult == DialogResult.Yes)
            {
                api = ShaderCache.RenderApi.DX11;
            }
            if (diagResult == DialogResult.No)
            {
                api = ShaderCache.RenderApi.OGL;
            }

            // The entry is stored as {preset name, API name}, for example {"MyPreset", "DX11"}.
            // Its first element is what preselects the preset the next time the same executable is
            // picked.
            if (!string.IsNullOrWhiteSpace(presetName))
            {
                if (this.gameConfigs.ContainsKey(game.FullName))
                {
                    this.gameConfigs[game.FullName] = new string[] { presetName, api.ToString() };
                }
                else
                {
                    this.gameConfigs.Add(game.FullName, new string[] { presetName, api.ToString() });
                }
            }

            var path = game.Directory.ToString();

            // Warning HACK for games that have gameExe files in subfolders
            var dirs = game.Directory.GetDirectories("*Binaries*");
            // Only exactly one matching subfolder moves the path. With none or with several, the
            // executable's own folder is used.
            if (dirs.Length == 1)
            {
                path = Path.Combine(path, dirs[0].ToString());
                ShowMessage("Warning: Found game files in directory : " + path + " , Is that correct?", false);
            }

            // Saved before WriteConfigAndLaunch because PromptRetryUntilReleased also checks this
            // path, so a running copy of the newly picked executable blocks the launch.
            Settings.Default.reshadeLastGamePath = game.FullName;
            WriteConfigAndLaunch(api, presetName, path);
            RefreshGameInfo(game);
        }
    }

    /// <summary>
    /// Sets the game name and icon labels. The text comes from the preset's source.json when there
    /// is a value for it, and otherwise from the executable's path.
    /// </summary>
    private void RefreshGameInfo(FileInfo mGame)
    {
        string presetName = this.presetCombo.SelectedItem?.ToString();
        string presetInfo = null;
        // Presets whose name starts with "Other" are not looked up in source.json.
        if (presetName != null && !presetName.StartsWith("Other"))
        {
            presetInfo = SystemHelper.ReadConfigValue(
                Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "injection\\" + presetName + "\\source.json"),
                StringTable.ht(-1425706481));
        }

        string gameInfoParsed = string.Empty;
        if (presetInfo != null)
        {
            // Turns literal backslash-n pairs in the stored text into real line breaks.
            gameInfoParsed = presetInfo.Replace("\\n", Environment.NewLine);
        }
        // A null or missing file leaves the icon unchanged, and the text can then come only from
        // the preset.
        if (mGame != null && mGame.Exists)
        {
            using (Icon gameIcon = Icon.ExtractAssociatedIcon(mGame.FullName))
            {
                this.gameIconLabel.Image = gameIcon.ToBitmap();
            }

            // With no preset info, the name is taken from the path. For Steam installs it is the
            // game's folder, the one right below "steamapps\common".
            if (string.IsNullOrWhiteSpace(gameInfoParsed))
            {
                string unparsedInfo = mGame.FullName;
                string trim = "steamapps\\common\\";
                int trimlength = trim.Length;
                // Example: for the folder "D:\Lib\steamapps\common\Foo\bin" the next backslash
                // after "common\" ends "Foo", so "Foo" is used. For "D:\Lib\steamapps\common\Foo"
                // there is no later backslash, so the rest of the path, "Foo", is taken. Outside
                // such a folder the full executable path is shown.
                if (mGame.DirectoryName.Contains(trim))
                {
                    string path = mGame.DirectoryName;
                    int pos = path.IndexOf(trim);
                    int posBackslash = path.IndexOf("\\", pos + trimlength);
                    if (posBackslash > 0)
                    {
                        unparsedInfo = path.Substring((pos + trimlength),
                            posBackslash - (pos + trimlength));
                    }
                    else
                    {
                        unparsedInfo = path.Substring((pos + trimlength), path.Length - (pos + trimlength));
                    }
                }

                gameInfoParsed = unparsedInfo;
            }
        }

        // With empty text both labels keep their old values.
        if (!string.IsNullOrWhiteSpace(gameInfoParsed))
        {
            this.gameNameLabel.Text = gameInfoParsed;
            this.gameIconLabel.Text = gameInfoParsed;
        }
    }

    /// <summary>
    /// Returns true at once if neither the given path nor the last picked game is running.
    /// Otherwise it asks again on each Retry while either is still running, and returns false on
    /// Cancel.
    /// </summary>
    private bool PromptRetryUntilReleased(string gamePath, string message)
    {
        bool canContinue = true;
        bool stillRunning = SystemHelper.IsProcessRunning(gamePath) || SystemHelper.IsProcessRunning(Settings.Default.reshadeLastGamePath);
        while (stillRunning)
        {
            DialogResult answer = MessageBox.Show(message, gamePath + StringTable.ht(-1425706287), MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation);
            // Checked again after the box closes, so a Retry pressed after the game has exited
            // ends the loop with true.
            stillRunning = SystemHelper.IsProcessRunning(gamePath) || SystemHelper.IsProcessRunning(Settings.Default.reshadeLastGamePath);
            if (answer == DialogResult.Retry)
            {
                if (stillRunning)
                {
                    continue;
                }
                canContinue = true;
                break;
            }
            if (answer == DialogResult.Cancel)
            {
                canContinue = false;
                break;
            }
        }
        return canContinue;
    }

    /// <summary>
    /// Returns false when the injector has no cached game path or the user cancels the wait. In
    /// that case nothing is deleted and the controls keep their state.
    /// </summary>
    private bool EnableControls()
    {
        bool previousGameSelectedOk = false;
        string previousSelectedGame = this.injector.GetValidCachePath();
        if (previousSelectedGame != null)
        {
            bool cancelled = !PromptRetryUntilReleased(previousSelectedGame,
                "You previously selected a game, lets continue with that: \n\nDo you want to retry?");
            if (cancelled)
            {
                return false;
            }

            // Cache files are deleted only after the earlier game is no longer running or the user
            // has chosen to go on anyway.
            this.injector.DeleteCacheFiles(this.hookCheckBox.Checked);
            ShowMessage("Launch ReShade = " + (this.hookCheckBox.Checked ? "True" : string.Empty) + " - Last selected game path = " + previousSelectedGame, false);
            previousGameSelectedOk = true;
        }

        // These are the same controls that WriteConfigAndLaunch disables, so a rescan can change
        // the settings again.
        if (previousGameSelectedOk)
        {
            this.launchButton.Text = "ReScan Game";

            // Set settings based on what we know
            this.presetCombo.Enabled = true;
            this.customConfigCheck.Enabled = true;
            this.resetButton.Enabled = true;
            this.logCheckBox.Enabled = true;
            this.disableEffectsCheck.Enabled = true;
            this.intensityTrackBar.Enabled = true;
            this.settingsButton.Enabled = true;
            this.editButton.Enabled = true;
            this.openFolderButton.Enabled = true;
        }
        return previousGameSelectedOk;
    }

    private void WriteConfigAndLaunch(ShaderCache.RenderApi api, string presetName, string gameDir)
    {
        // When a game was already cached, an extra table string is added to the retry prompt.
        bool hasPreviousGame = this.injector.GetValidCachePath() != null;
        string retryMessage = StringTable.ht(-1425706071) + gameDir + " , Is that correct?";
        if (hasPreviousGame)
        {
            retryMessage += StringTable.ht(-1425707008);
        }

        // Check First
        bool canContinue = PromptRetryUntilReleased(gameDir, retryMessage);
        if (!canContinue)
        {
            return;
        }

        string presetFolder = System.AppDomain.CurrentDomain.BaseDirectory + "injection\\" + presetName;
        bool effectsEnabled = !this.disableEffectsCheck.Checked;

        // Maps table keys to values that the injector receives together with the ini lines.
        Dictionary<string, string> replacements = new Dictionary<string, string>();
        // A key of 0 is written as fixed text instead of a formatted number. The same rule
        // applies to the next three keys.
        replacements.Add(StringTable.ht(-1425706874), StringTable.ht(-1425706638) + (this.shaderMapKeys[0] == 0 ? StringTable.ht(-1425706655) : this.shaderMapKeys[0].ToString(StringTable.ht(-1425706631))));
        replacements.Add(StringTable.ht(-1425706648), StringTable.ht(-1425706638) + (this.shaderMapKeys[1] == 0 ? StringTable.ht(-1425706684) : this.shaderMapKeys[1].ToString(StringTable.ht(-1425706631))));
        replacements.Add(StringTable.ht(-1425706677), StringTable.ht(-1425706638) + (this.shaderMapKeys[2] == 0 ? StringTable.ht(-1425706713) : this.shaderMapKeys[2].ToString(StringTable.ht(-1425706631))));
        replacements.Add(StringTable.ht(-1425706706), StringTable.ht(-1425706638) + (this.shaderMapKeys[3] == 0 ? StringTable.ht(-1425706726) : this.shaderMapKeys[3].ToString(StringTable.ht(-1425706631))));
        replacements.Add(StringTable.ht(-1425706751), effectsEnabled ? StringTable.ht(-1425706522) : StringTable.ht(-1425706510));
        // The track bar value is scaled down by 10000, so 5000 becomes 0.5.
        replacements.Add(StringTable.ht(-1425706517), (this.intensityTrackBar.Value / 10000f).ToString());
        replacements.Add(StringTable.ht(-1425706557), StringTable.ht(-1425706638) + this.cursorViewKey.ToString(StringTable.ht(-1425706631)));

        // With logging on, the index is -1. That skips the preset profile lookup below and later
        // picks the second header block. Otherwise it starts at 0.
        int profileIndex = this.logCheckBox.Checked ? -1 : 0;
        // Without a preset there is no source.json to read.
        string presetProfile = string.IsNullOrWhiteSpace(presetName) ? null : SystemHelper.ReadConfigValue(
            Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "injection\\" + presetName + "\\source.json"),
            StringTable.ht(-1425706576));
        if (profileIndex >= 0 && !string.IsNullOrWhiteSpace(presetProfile))
        {
            // A value that does not parse leaves the index at 0, and the message still shows it.
            try
            {
                profileIndex = int.Parse(presetProfile);
            }
            catch
            {
            }
            ShowMessage(StringTable.ht(-1425706581) + profileIndex, false);
        }

        // Built either from the custom config file alone, or from a four-line header chosen by the
        // effects and profile state followed by a template file. The preset's source.json lines
        // are appended in both cases.
        List<string> preparedReShadeIni = new List<string>();
        if (this.customConfigCheck.Checked)
        {
            preparedReShadeIni.AddRange(File.ReadAllLines(System.AppDomain.CurrentDomain.BaseDirectory + StringTable.ht(-1425705373)));
        }
        else
        {
            // The VR mode is read only on the template path. A custom config leaves currentVrMode
            // as it was.
            this.currentVrMode = ((ComboBoxManager.VRMode)this.vrModeCombo.SelectedItem).value;
            if (effectsEnabled)
            {
                preparedReShadeIni.AddRange(new string[] { StringTable.ht(-1425705400), StringTable.ht(-1425705246), StringTable.ht(-1425705305), string.Empty });
            }
            else if (profileIndex == -1)
            {
                preparedReShadeIni.AddRange(new string[] { StringTable.ht(-1425705114), StringTable.ht(-1425705158), StringTable.ht(-1425705003), string.Empty });
            }
            else
            {
                preparedReShadeIni.AddRange(new string[] { StringTable.ht(-1425705078), StringTable.ht(-1425705912), StringTable.ht(-1425705736), string.Empty });
            }
            preparedReShadeIni.AddRange(File.ReadAllLines(System.AppDomain.CurrentDomain.BaseDirectory + StringTable.ht(-1425705838)));
            // With a profile index of 0 or more, the matching entry in the template lines is
            // replaced with the table prefix followed by the index, for example the prefix plus
            // "2".
            if (profileIndex >= 0)
            {
                SystemHelper.ReplaceListEntry(preparedReShadeIni, StringTable.ht(-1425705601) + profileIndex);
            }
        }

        string presetSource = System.AppDomain.CurrentDomain.BaseDirectory + "injection\\" + presetName + "\\source.json";
        if (!string.IsNullOrWhiteSpace(presetName) && File.Exists(presetSource))
        {
            preparedReShadeIni.AddRange(File.ReadAllLines(presetSource));
        }

        // The last argument is the inverse of the no-hook checkbox.
        this.injector.Initialize(api, gameDir, preparedReShadeIni, this.hookCheckBox.Checked, replacements, presetFolder, !this.noHookCheck.Checked);
        ShowMessage(StringTable.ht(-1425705618) + api + StringTable.ht(-1425705640) + gameDir, false);

        // The settings controls stay locked until EnableControls finds this game cached on the
        // next browse.
        this.launchButton.Text = "Redo select game!";
        this.presetCombo.Enabled = false;
        this.customConfigCheck.Enabled = false;
        this.resetButton.Enabled = false;
        this.logCheckBox.Enabled = false;
        this.disableEffectsCheck.Enabled = false;
        this.intensityTrackBar.Enabled = false;
        this.settingsButton.Enabled = false;
        this.editButton.Enabled = false;
        this.openFolderButton.Enabled = false;
    }

    /// <summary>
    /// Opens the readme with its shell-associated program. If that throws, the file's text is shown
    /// in the message area instead.
    /// </summary>
    private void OpenReadme(object sender, LinkLabelLinkClickedEventArgs e)
    {
        string readmePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, StringTable.ht(-1425705676));
        try
        {
            Process.Start(readmePath);
        }
        catch
        {
            ShowMessage(File.ReadAllText(readmePath), false);
        }
    }

    private void ShowAbout(object sender, EventArgs e)
    {
        ShowMessage(StringLookup.Lookup(StringTable.ht(-1425705695), true), false);
        // Records the request in pendingAction after the message is shown.
        this.pendingAction = FormAction.ShowAbout;
    }

    private void OpenConfigEditor(object sender, EventArgs e)
    {
        ConfigEditorDialog editor = new ConfigEditorDialog(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, StringTable.ht(-1425705488)));
        editor.ShowDialog();
        // Marks the custom config as checked however the editor was closed, so the next
        // WriteConfigAndLaunch reads the custom file instead of the template.
        this.customConfigCheck.Checked = true;
    }

    private void OnAutoRestartChanged(object sender, EventArgs e)
    {
        // emulatorPaused simply follows the checkbox state.
        this.emulatorPaused = this.autoRestartCheck.Checked;
    }

    private void OnShowLog(object sender, EventArgs e)
    {
        ShowMessage(StringTable.ht(-1425705531), false);
        this.pendingAction = FormAction.ShowLog;
    }

    /// <summary>
    /// Moves the running game's main window to the next screen, starting again at the first one
    /// after the last. With two screens, index 1 becomes 2, which is past the last index 1, so it
    /// wraps to 0.
    /// </summary>
    private void CycleGameScreen(object sender, EventArgs e)
    {
        string gamePath = this.injector.GetValidCachePath();
        if (gamePath != null)
        {
            Process gameProcess = SystemHelper.FindProcessByPath(gamePath);
            if (gameProcess != null)
            {
                this.screenIndex++;
                if (this.screenIndex > Screen.AllScreens.Length - 1)
                {
                    this.screenIndex = 0;
                }
                Rectangle area = Screen.AllScreens[this.screenIndex].WorkingArea;
                // The window is placed at the top-left of the target screen's working area, always
                // sized 1920 by 1080 and without a repaint.
                MoveWindow(gameProcess.MainWindowHandle, area.Left, area.Top, 1920, 1080, false);
                return;
            }
            // A cached path with no matching process shows an error. No cached path at all shows a
            // plain message.
            ShowError(StringTable.ht(-1425705596) + gamePath, false);
            return;
        }
        ShowMessage(StringTable.ht(-1425704364), false);
    }

    /// <summary>
    /// Win32 call that positions and sizes a window by its handle. It is used only with the game's
    /// main window handle.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

    /// <summary>
    /// The process name of the last game picked for the conversion, or null if none was.
    /// </summary>
    private string GetLastGameProcess()
    {
        return Path.GetFileNameWithoutExtension(Settings.Default.reshadeLastGamePath);
    }

    private void OnOpenSupport(object sender, EventArgs e)
    {
        ShowMessage(StringTable.ht(-1425704446), false);
        this.pendingAction = FormAction.OpenSupport;
    }

    #endregion

    /// <summary>
    /// Disposes the designer component container when called from Dispose, then lets the base form
    /// release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
