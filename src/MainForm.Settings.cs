/*
 * Moves the form's persisted options between the application settings object and its controls, and
 * handles many of the form's control events. LoadSettings copies stored values into fields,
 * sliders, check boxes, radio groups and combo boxes. SaveSettings reads the same controls back
 * and persists them with one Save call, so a setting added to one method needs its counterpart in
 * the other. Change handlers push live values to the renderer, driver link, trackers and native
 * tracker calls, usually after a null check on the target object. Other handlers cover licence
 * activation, update checks, webcam position tracking with a timer-driven preview, and choosing
 * controllers by address.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

public sealed partial class MainForm : Form
{       
    /// <summary>
    /// Reads every stored value into fields and controls in one pass. Assigning a TrackBar.Value
    /// outside that bar's Minimum to Maximum range throws. Setting Checked or Value can raise the
    /// controls' change events, so handlers wired to those controls may run while this method is
    /// still loading.
    /// </summary>
    private void LoadSettings()
    {
        // The explicit cast truncates toward zero if the stored value has a fractional part, so
        // 2.7 would become 2.
        sensitivity = (int)global::BelnoTro.Properties.Settings.Default.sensitivity;
        ipd = global::BelnoTro.Properties.Settings.Default.ipd;
        // A negative stored IPD is treated as unset and replaced by 0.63, which matches the scale
        // of ipdTrackBar.Value / 100 used when the slider moves.
        if (ipd < 0f) ipd = 0.63f;
        // Each combo box is selected by its ComboBoxManager helper from a stored string, so the
        // combo's items must already be populated for a match.
        global::BelnoTro.ui.ComboBoxManager.SensorMode.setSelection(captureCombo, global::BelnoTro.Properties.Settings.Default.sensorMode);
        global::BelnoTro.ui.ComboBoxManager.SBSMode.setSelection(videoModeCombo, global::BelnoTro.Properties.Settings.Default.sbsMode);
        global::BelnoTro.ui.ComboBoxManager.VRMode.setSelection(vrModeCombo, global::BelnoTro.Properties.Settings.Default.psvrMode);
        // These keys are only held in fields here; SaveSettings writes the same fields back, so
        // they round-trip unchanged unless other code reassigns them.
        resetKey = global::BelnoTro.Properties.Settings.Default.resetKey;
        mouseLockToggleKey = global::BelnoTro.Properties.Settings.Default.mouseLockToggleKey;
        checkUpdatesCheck.Checked = global::BelnoTro.Properties.Settings.Default.checkUpdate;
        global::BelnoTro.ui.ComboBoxManager.ScreenSelect.setSelection(screenCombo, global::BelnoTro.Properties.Settings.Default.display);
        lensParamsTextBox.Text = global::BelnoTro.Properties.Settings.Default.lensParams;
        freepieMappingTextBox.Text = global::BelnoTro.Properties.Settings.Default.freepieMapping;
        freepieCheck.Checked = global::BelnoTro.Properties.Settings.Default.freepieIO;
        enableTrackingCheck.Checked = global::BelnoTro.Properties.Settings.Default.positionTracking;
        trackingOptionCheck.Checked = global::BelnoTro.Properties.Settings.Default.invertXPositionTracker;
        // The stored name is first added to Items so the selection can match an entry even before
        // cameras are enumerated; a blank name leaves the combo untouched.
        if (!string.IsNullOrWhiteSpace(global::BelnoTro.Properties.Settings.Default.webcamName))
        {
            cameraCombo.Items.Add(global::BelnoTro.Properties.Settings.Default.webcamName);
            cameraCombo.SelectedItem = global::BelnoTro.Properties.Settings.Default.webcamName;
        }
        // SaveSettings writes these same control-to-key pairs back, so renaming or moving one
        // pairing needs the matching change there.
        sbsWidthTrackBar.Value = global::BelnoTro.Properties.Settings.Default.sbsWidth;
        sbsHeightTrackBar.Value = global::BelnoTro.Properties.Settings.Default.sbsHeight;
        externalYawTrackBar.Value = global::BelnoTro.Properties.Settings.Default.externalYawOffset;
        headZOffsetTrackBar.Value = global::BelnoTro.Properties.Settings.Default.headZOffset;
        offsetOptionCheck.Checked = global::BelnoTro.Properties.Settings.Default.headZOffsetMouseWheel;
        headYOffsetTrackBar.Value = global::BelnoTro.Properties.Settings.Default.headYOffset;
        highQualityScalingCheck.Checked = global::BelnoTro.Properties.Settings.Default.highQualityScaling;
        trackerOptionCheck.Checked = global::BelnoTro.Properties.Settings.Default.noloVREnabled;
        offsetPercentTrackBar.Value = global::BelnoTro.Properties.Settings.Default.vsyncTiming;
        smoothOutputCheck.Checked = global::BelnoTro.Properties.Settings.Default.vsync;
        sensorSmoothingTrackBar.Value = global::BelnoTro.Properties.Settings.Default.sensorSmoothing;
        sensorPredictionTrackBar.Value = global::BelnoTro.Properties.Settings.Default.sensorPrediction;
        armOptionCheck1.Checked = global::BelnoTro.Properties.Settings.Default.noloOrientation;
        // lowHighHsv is a comma-separated list, and only a list of exactly six integers reaches
        // the tracker, in stored order. For example, "1,2,3,4,5,6" passes 1 to 6 as the six
        // arguments.
        if (!string.IsNullOrWhiteSpace(global::BelnoTro.Properties.Settings.Default.lowHighHsv))
        {
            // int.Parse accepts surrounding spaces, so "1, 2" parses. An empty part, as from a
            // trailing comma, or any non-numeric part throws FormatException.
            int[] hsvLimits = Enumerable.Select(global::BelnoTro.Properties.Settings.Default.lowHighHsv.Split(new char[] { ',' }), int.Parse).ToArray();
            if (hsvLimits.Length == 6)
            {
                // Without a tracker the stored limits are not applied here, though the stored
                // string itself stays in the settings.
                if (positionTracker != null) positionTracker.AddSampleColors(hsvLimits[0], hsvLimits[1], hsvLimits[2], hsvLimits[3], hsvLimits[4], hsvLimits[5]);
            }
        }
        exposureTrackBar.Value = global::BelnoTro.Properties.Settings.Default.positionColorRange;
        // Both helpers map stored integers 0, 1 and 2 onto three radio buttons; any other value
        // leaves that group as it was.
        SetLedsOn(global::BelnoTro.Properties.Settings.Default.positionLedsOn);
        SetDepthMode(global::BelnoTro.Properties.Settings.Default.positionDepthMode);
        trackingSpeedTrackBar.Value = global::BelnoTro.Properties.Settings.Default.positionSensitivity;
        altDetectCheck.Checked = global::BelnoTro.Properties.Settings.Default.positionAltDetect;
        thresholdTrackBar.Value = global::BelnoTro.Properties.Settings.Default.positionSmooth;
        rendererOptionCheck.Checked = global::BelnoTro.Properties.Settings.Default.resetAllAxis;
        handOffsetXTrackBar.Value = global::BelnoTro.Properties.Settings.Default.handX;
        handOffsetYTrackBar.Value = global::BelnoTro.Properties.Settings.Default.handY;
        handOffsetZTrackBar.Value = global::BelnoTro.Properties.Settings.Default.handZ;
        handOptionCheck1.Checked = global::BelnoTro.Properties.Settings.Default.followHeadset;
        handOptionCheck2.Checked = global::BelnoTro.Properties.Settings.Default.rotateWithHeadset;
        // SaveSettings stores each of these sliders back under the same key it is read from here,
        // so the pairings must stay identical in both methods.
        cinemaDistanceTrackBar.Value = global::BelnoTro.Properties.Settings.Default.cinemaSize;
        outputOptionCheck.Checked = global::BelnoTro.Properties.Settings.Default.fullScreenSteamVR;
        cinemaSizeTrackBar.Value = global::BelnoTro.Properties.Settings.Default.brightness;
        handPitchTrackBar.Value = global::BelnoTro.Properties.Settings.Default.handPitchOffset;
        handRollTrackBar.Value = global::BelnoTro.Properties.Settings.Default.handRollOffset;
        handDistanceTrackBar.Value = global::BelnoTro.Properties.Settings.Default.virtualArmLength;
        virtualArmLengthTrackBar.Value = global::BelnoTro.Properties.Settings.Default.freePiePollRate;
        armOptionCheck2.Checked = global::BelnoTro.Properties.Settings.Default.invertNoloX;
        outputModeTrackBar.Value = global::BelnoTro.Properties.Settings.Default.singleMonitorStartDelay;
        // Values 0 to 3 each check one of four radio buttons, and any other value checks none of
        // them here. SaveSettings then stores whichever is checked, falling back to 0.
        int s = global::BelnoTro.Properties.Settings.Default.steamVRStartMode;
        switch (s)
        {
            case 0:
                outputModeRadio1.Checked = true;
                break;
            case 1:
                outputModeRadio2.Checked = true;
                break;
            case 2:
                outputModeRadio3.Checked = true;
                break;
            case 3:
                outputModeRadio4.Checked = true;
                break;
        }
        driftCorrectionTrackBar.Value = global::BelnoTro.Properties.Settings.Default.driftCorrection;           
        extendedScreenCheck.Checked = global::BelnoTro.Properties.Settings.Default.forceMainDisplayChange;
        // Each controller combo is rebuilt from the controllers detected for its side and then
        // pointed at the descriptor that fromSerial builds from the saved string.
        BindControllerCombo(controllerSourceCombo, ControllerBase.Side.HEAD, ControllerBase.Descriptor.fromSerial(BelnoTro.Properties.Settings.Default.btControllerHead));
        BindControllerCombo(leftHandCombo, ControllerBase.Side.LEFT_HAND, ControllerBase.Descriptor.fromSerial(BelnoTro.Properties.Settings.Default.btControllerLeft));
        BindControllerCombo(rightHandCombo, ControllerBase.Side.RIGHT_HAND, ControllerBase.Descriptor.fromSerial(BelnoTro.Properties.Settings.Default.btControllerRight));
        advancedOptionCheck.Checked = global::BelnoTro.Properties.Settings.Default.autoStart;
        // The map is emptied first, so a reload replaces entries rather than merging them. The
        // stored format is path=preset|api entries joined by ';', exactly as SaveSettings writes
        // them.
        gameConfigs.Clear();
        string mapping = global::BelnoTro.Properties.Settings.Default.reshadeGamePathToPresetMap;
        // A trailing ';' produces an empty final entry, which the Length == 2 check skips. An
        // entry whose path contains '=' splits into more than two parts and is skipped too.
        string[] gamePathToPresetPairs = mapping.Split(new char[] { ';' });
        foreach (string gamePathToPresetPair in gamePathToPresetPairs)
        {
            string[] pair = gamePathToPresetPair.Split(new char[] { '=' });
            if (pair.Length == 2)
            {
                // Everything after '=' is split on '|', so "p=a|b" stores {"a","b"} under "p".
                // SaveSettings writes back only entries with exactly two values.
                string[] values = pair[1].Split(new char[] { '|' });
                gameConfigs.Add(pair[0], values);
            }
        }
        logCheckBox.Checked = global::BelnoTro.Properties.Settings.Default.reshadeMaxPerformance;
        hookCheckBox.Checked = global::BelnoTro.Properties.Settings.Default.reshadeKeepPresets;
        // Index into shaderMapKeys, capped by its length so extra stored keys are ignored; fewer
        // keys leave the remaining slots unchanged.
        int i = 0;
        // The label is cleared so it can be rebuilt with one fragment per loaded key.
        presetLabel.Text = "";
        string reshadeShaderMapKeys = BelnoTro.Properties.Settings.Default.reshadeShaderMapKeys;
        // Each part must parse as a ushort or ushort.Parse throws; an empty stored string splits
        // into one empty part, which also throws.
        string[] array = reshadeShaderMapKeys.Split(new char[] { ',' });
        foreach (string key in array)
        {
            shaderMapKeys[i] = ushort.Parse(key);
            // Each key's name from KeyName is wrapped between two StringTable entries and appended
            // to the label.
            presetLabel.Text += StringTable.Get(-1425708438) + KeyName(shaderMapKeys[i]) + StringTable.Get(-1425709651);
            // The pre-increment ends the loop when i reaches the array length. With four slots and
            // five stored keys, the fifth key is never parsed.
            if (++i >= shaderMapKeys.Length) break;
        }
        customConfigCheck.Checked = global::BelnoTro.Properties.Settings.Default.reshadeCustomPreset;
        intensityTrackBar.Value = global::BelnoTro.Properties.Settings.Default.dynamicVignette;
        mouseButtonToggleKey = global::BelnoTro.Properties.Settings.Default.mouseButtonToggleKey;
        // The label shows the loaded binding by name, so the user sees the current key without
        // opening a picker.
        logHintLabel.Text = "Left Mouse Button Key [" + KeyName(mouseButtonToggleKey) + "]";
        altModeCheck.Checked = global::BelnoTro.Properties.Settings.Default.mouseInvertY;
        // The field carries the cursor view key; SaveSettings writes it back to cursorViewKey, so
        // both directions must stay paired.
        cursorViewKey = global::BelnoTro.Properties.Settings.Default.cursorViewKey;
        supportHintLabel.Text = "Mouse Cursor View Key [" + KeyName(cursorViewKey) + "]";
        disableEffectsCheck.Checked = global::BelnoTro.Properties.Settings.Default.generateSBS;
        extraOptionCheck.Checked = global::BelnoTro.Properties.Settings.Default.autoStartProgram;
        delayCheck.Checked = global::BelnoTro.Properties.Settings.Default.freePieOutput;
        // SelectedIndex must be -1 or below Items.Count, otherwise the assignment throws
        // ArgumentOutOfRangeException.
        delayCombo.SelectedIndex = global::BelnoTro.Properties.Settings.Default.freePieOutputSlot;
        scaleTrackBar.Value = global::BelnoTro.Properties.Settings.Default.deadZone;
    }

    /// <summary>
    /// Copies fields and control states into the settings object and persists them with the single
    /// Save call at the end; if any step before that throws, nothing is written. Several values are
    /// written only when their source exists, so an empty selection keeps the previously stored
    /// value.
    /// </summary>
    private void SaveSettings()
    {
        global::BelnoTro.Properties.Settings.Default.sensitivity = sensitivity;
        global::BelnoTro.Properties.Settings.Default.ipd = ipd;
        // The cast requires vrModeCombo to hold VRMode items and have a selection.
        // value.ToString() is the form LoadSettings passes back to setSelection.
        global::BelnoTro.Properties.Settings.Default.psvrMode = ((global::BelnoTro.ui.ComboBoxManager.VRMode)vrModeCombo.SelectedItem).value.ToString();
        global::BelnoTro.Properties.Settings.Default.resetKey = resetKey;
        global::BelnoTro.Properties.Settings.Default.mouseLockToggleKey = mouseLockToggleKey;
        global::BelnoTro.Properties.Settings.Default.checkUpdate = checkUpdatesCheck.Checked;
        // With no screen selected, the previously stored display name is kept.
        if (screenCombo.SelectedValue != null)
            global::BelnoTro.Properties.Settings.Default.display = ((global::BelnoTro.ui.ComboBoxManager.ScreenSelect)screenCombo.SelectedItem).label;
        global::BelnoTro.Properties.Settings.Default.lensParams = lensParamsTextBox.Text;
        global::BelnoTro.Properties.Settings.Default.freepieIO = freepieCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.freepieMapping = freepieMappingTextBox.Text;
        global::BelnoTro.Properties.Settings.Default.positionTracking = enableTrackingCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.invertXPositionTracker = trackingOptionCheck.Checked;
        // With no camera selected, the previously stored webcam name is kept.
        if (cameraCombo.SelectedItem != null)
            global::BelnoTro.Properties.Settings.Default.webcamName = cameraCombo.SelectedItem.ToString();

        global::BelnoTro.Properties.Settings.Default.sbsWidth = sbsWidthTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.sbsHeight = sbsHeightTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.externalYawOffset = externalYawTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.headZOffset = headZOffsetTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.headZOffsetMouseWheel = offsetOptionCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.headYOffset = headYOffsetTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.highQualityScaling = highQualityScalingCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.noloVREnabled = trackerOptionCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.vsyncTiming = offsetPercentTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.vsync = smoothOutputCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.sensorSmoothing = sensorSmoothingTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.sensorPrediction = sensorPredictionTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.noloOrientation = armOptionCheck1.Checked;
        // The colours are joined with commas, the format LoadSettings splits back into six
        // integers; a null result leaves the old string in place.
        if (positionTracker != null && positionTracker.GetSampleColors() != null)
            global::BelnoTro.Properties.Settings.Default.lowHighHsv = string.Join(",", positionTracker.GetSampleColors());
        global::BelnoTro.Properties.Settings.Default.positionColorRange = exposureTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.positionLedsOn = GetLedsOn();
        global::BelnoTro.Properties.Settings.Default.positionDepthMode = GetDepthMode();
        global::BelnoTro.Properties.Settings.Default.positionSensitivity = trackingSpeedTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.positionAltDetect = altDetectCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.positionSmooth = thresholdTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.resetAllAxis = rendererOptionCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.handX = handOffsetXTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.handY = handOffsetYTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.handZ = handOffsetZTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.followHeadset = handOptionCheck1.Checked;
        global::BelnoTro.Properties.Settings.Default.rotateWithHeadset = handOptionCheck2.Checked;
        global::BelnoTro.Properties.Settings.Default.cinemaSize = cinemaDistanceTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.fullScreenSteamVR = outputOptionCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.brightness = cinemaSizeTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.handPitchOffset = handPitchTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.handRollOffset = handRollTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.virtualArmLength = handDistanceTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.freePiePollRate = virtualArmLengthTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.invertNoloX = armOptionCheck2.Checked;
        global::BelnoTro.Properties.Settings.Default.singleMonitorStartDelay = outputModeTrackBar.Value;

        // The radio buttons are tested in order, so the last checked one decides. With none of
        // radios 2 to 4 checked, the mode stays 0, which LoadSettings maps to outputModeRadio1.
        int s = 0;
        if (outputModeRadio2.Checked) s = 1;
        if (outputModeRadio3.Checked) s = 2;
        if (outputModeRadio4.Checked) s = 3;
        global::BelnoTro.Properties.Settings.Default.steamVRStartMode = s;
        global::BelnoTro.Properties.Settings.Default.driftCorrection = driftCorrectionTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.forceMainDisplayChange = extendedScreenCheck.Checked;
        // Unlike the webcam and display settings, an empty controller selection overwrites the
        // stored serial with null rather than keeping the old one.
        if (controllerSourceCombo.SelectedValue != null) 
            global::BelnoTro.Properties.Settings.Default.btControllerHead = ControllerBase.Descriptor.toSerial((ControllerBase.Descriptor)controllerSourceCombo.SelectedValue);
        else global::BelnoTro.Properties.Settings.Default.btControllerHead = null;
        if (leftHandCombo.SelectedValue != null) 
            global::BelnoTro.Properties.Settings.Default.btControllerLeft = ControllerBase.Descriptor.toSerial((ControllerBase.Descriptor)leftHandCombo.SelectedValue);
        else global::BelnoTro.Properties.Settings.Default.btControllerLeft = null;
        if (rightHandCombo.SelectedValue != null) 
            global::BelnoTro.Properties.Settings.Default.btControllerRight = ControllerBase.Descriptor.toSerial((ControllerBase.Descriptor)rightHandCombo.SelectedValue);
        else global::BelnoTro.Properties.Settings.Default.btControllerRight = null;
        global::BelnoTro.Properties.Settings.Default.autoStart = advancedOptionCheck.Checked;

        // Rebuilds the game map so each entry ends in ';'. For example, path "g" with {"p","d"}
        // becomes "g=p|d;". The trailing ';' yields an empty entry on load, which LoadSettings
        // skips.
        string mapping = string.Empty;
        foreach (string gamePath in gameConfigs.Keys)
        {
            var values = gameConfigs[gamePath];
            if (values.Length == 2)
            {
                mapping += gamePath + "=" + values[0] + "|" + values[1] + ";";
            }
        }
        global::BelnoTro.Properties.Settings.Default.reshadeGamePathToPresetMap = mapping;
        global::BelnoTro.Properties.Settings.Default.reshadeMaxPerformance = logCheckBox.Checked;
        global::BelnoTro.Properties.Settings.Default.reshadeKeepPresets = hookCheckBox.Checked;
        // Always writes exactly four keys, so shaderMapKeys must hold at least four entries or
        // this throws.
        global::BelnoTro.Properties.Settings.Default.reshadeShaderMapKeys = shaderMapKeys[0] + "," + shaderMapKeys[1] + "," + shaderMapKeys[2] + "," + shaderMapKeys[3];
        global::BelnoTro.Properties.Settings.Default.reshadeCustomPreset = customConfigCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.dynamicVignette = intensityTrackBar.Value;
        global::BelnoTro.Properties.Settings.Default.mouseButtonToggleKey = mouseButtonToggleKey;
        global::BelnoTro.Properties.Settings.Default.mouseInvertY = altModeCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.cursorViewKey = cursorViewKey;
        global::BelnoTro.Properties.Settings.Default.generateSBS = disableEffectsCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.autoStartProgram = extraOptionCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.freePieOutput = delayCheck.Checked;
        global::BelnoTro.Properties.Settings.Default.freePieOutputSlot = delayCombo.SelectedIndex;
        global::BelnoTro.Properties.Settings.Default.deadZone = scaleTrackBar.Value;

        // Every assignment above is only held in memory until this call writes the settings out.
        global::BelnoTro.Properties.Settings.Default.Save();            
    }

    /// <summary>
    /// The slider is in hundredths: a value of 63 sets ipd to 0.63, the driver link gets a gain of
    /// 0.063 and the renderer gets 0.63. The label shows the float's default string.
    /// </summary>
    private void OnIpdScrollChanged(object sender, EventArgs e)
    {
        ipd = ipdTrackBar.Value / 100f;
        if (driverLink != null) driverLink.SetGain(ipd / 10f);
        if (displayRenderer != null) displayRenderer.SetIpd(ipd);
        ipdValueLabel.Text = ipd.ToString();
    }

    private void OnLicenseCheckClick(object sender, EventArgs e)
    {
        ValidateLicense();
    }

    /// <summary>
    /// CheckLicense fills err by reference; err is looked up and shown only when the check returns
    /// false.
    /// </summary>
    private void ValidateLicense()
    {
        string err = string.Empty;
        bool code = TrackerNative.CheckLicense(ref err);
        if (!code)
        {
            ShowError(StringLookup.Lookup(err, true), false);
        }        
    }

    /// <summary>
    /// Hides the previous error and sets machineIdMode to 1 before the machine id is built from it.
    /// The trimmed key goes to Activate along with a callback. The bool Activate returns is applied
    /// at once, while any result delivered to OnLicenseResult is handled separately.
    /// </summary>
    private void OnLicenseActivateClick(object sender, EventArgs e)
    {
        licenseErrorLabel.Visible = false;
        machineIdMode = 1;
        bool r = LicenseService.Activate(licenseKeyTextBox.Text.Trim(), true, SystemHelper.GetMachineId(machineIdMode), new LicenseService.LicenseCallback(OnLicenseResult));
        ApplyLicenseState(r);
    }

    private void ApplyLicenseState(bool valid)
    {
        // Only the licence service's answer reaches here, so it alone decides the trial path.
        isLicensed = valid;
        // A valid result locks the key box and button and saves the trimmed key immediately with
        // its own Save call. An invalid one re-enables both so the user can try again.
        if (valid)
        {
            licenseKeyTextBox.Enabled = false;
            activateButton.Enabled = false;
            global::BelnoTro.Properties.Settings.Default.license = licenseKeyTextBox.Text.Trim();
            global::BelnoTro.Properties.Settings.Default.Save();
        }
        else
        {
            licenseKeyTextBox.Enabled = true;
            activateButton.Enabled = true;
            ShowError(StringLookup.Lookup("License is not valid", true), false);
        }
    }

    /// <summary>
    /// Packs the result and this form into an InvokeState and hands its Run method to
    /// UiThread.Invoke with the form as target, so the callback does not touch controls directly.
    /// </summary>
    public void OnLicenseResult(LicenseService.LicenseResult result)
    {
        InvokeState q = new InvokeState();
        q.result = result;
        q.form = this;
        UiThread.Invoke(this, new Action(q.Run));
    }

    /// <summary>
    /// lastCheck holds when the next check is due, not when the last one ran. A check starts when
    /// that time has passed or force is set, and then moves it three days ahead; for example, a due
    /// time of yesterday triggers a check. The work runs on a new thread, and the new due time is
    /// only persisted by a later Save.
    /// </summary>
    private void CheckForUpdates(bool force)
    {
        if (force || System.DateTime.Compare(global::BelnoTro.Properties.Settings.Default.lastCheck, DateTime.Now) < 0)
        {
            global::BelnoTro.Properties.Settings.Default.lastCheck = DateTime.Now.AddDays(3);
            new System.Threading.Thread(RunUpdateCheck).Start();
        }
    }

    private void OnCheckUpdateClick(object sender, EventArgs e)
    {
        // A manual click forces a check, but only while the update check box is ticked.
        if (checkUpdatesCheck.Checked) CheckForUpdates(true);
    }

    private void OnScreenSelectDropDown(object sender, EventArgs e)
    {
        // The screen list is refreshed only while not running, so the chosen display cannot change
        // under an active output.
        if (!isRunning) global::BelnoTro.ui.ComboBoxManager.ScreenSelect.populateComboBox(screenCombo, Screen.AllScreens);
    }

    private void OnLensParamsLeave(object sender, EventArgs e)
    {
        // Leaving the box blank restores the default parameters; any other text is kept exactly as
        // typed.
        if (string.IsNullOrWhiteSpace(lensParamsTextBox.Text)) ResetLensParams();
    }

    private void ResetLensParams()
    {
        // The default is a single string of twenty comma-separated values; nothing in this method
        // parses it.
        lensParamsTextBox.Text = "1.080, 0.160, 0.000, 0.000, 746.000, 1400.000, 0.300, 1.900, 10.540, 0.891, 0.850, 0.110, 0.070, 0.085, 0.020, 0.142, -0.125, -0.120, 0.048, 0.185";
    }

    private void OnFreepieMappingLeave(object sender, EventArgs e)
    {
        // Blank mapping text is replaced by the default script, whose statements are separated by
        // '\n'.
        if (string.IsNullOrWhiteSpace(freepieMappingTextBox.Text)) freepieMappingTextBox.Text = "if ypr:Z=yprNan else Z=yprThreadNan\nif ypr:Y=yprNan else Y=yprThreadNan\nif ypr:X=yprNan else X=yprThreadNan\npitchedme=Y+Xoffset\nif keyUp :Z-=keystep\nif keyDown :Z+=keystep\nif keyLeft :X+=keystep\nif keyRight :X-=keystep";
    }

    /// <summary>
    /// Tracking starts only when a tracker exists and a non-blank camera name is selected. The
    /// preview text is passed only while its box is visible. The threshold slider is sent in
    /// hundredths, so 50 becomes 0.5. The preview timer starts only after Start has been called.
    /// </summary>
    private void StartTracking()
    {
        if (positionTracker == null) return;
        if (cameraCombo.SelectedItem != null && !string.IsNullOrWhiteSpace(cameraCombo.SelectedItem.ToString()))
        {
            int mode = GetDepthMode();
            positionTracker.Start(cameraCombo.SelectedItem.ToString(), previewTextBox.Visible ? previewTextBox.Text : string.Empty, flipPreviewCheck.Checked, exposureTrackBar.Value, mode, altDetectCheck.Checked, thresholdTrackBar.Value / 100f);
            previewTimer.Start();
        }
    }

    private void StopTracking()
    {
        if (positionTracker == null) return;
        // The timer is stopped first, so preview refreshes stop being scheduled before the tracker
        // itself stops.
        previewTimer.Stop();
        positionTracker.Stop();
    }

    private void OnToggleTrackingClick(object sender, EventArgs e)
    {
        if (positionTracker == null) return;
        // The toggle is decided by the tracker's own IsActive state rather than by the button
        // text.
        if (positionTracker.IsActive())
        {
            StopTracking();
            toggleTrackingButton.Text = "Start";
        }
        else
        {
            StartTracking();
            toggleTrackingButton.Text = "Stop";
        }
    }

    private void RefreshPreview(object sender, EventArgs e)
    {
        // Timer handler: it refreshes only while tracking is active and the preview is visible,
        // and it hands the image update to UiThread.Invoke with the preview as target.
        if (positionTracker != null && positionTracker.IsActive() && trackingPreview.Visible)
        {
            UiThread.Invoke(trackingPreview, new Action(UpdatePreviewImage));
        }
    }

    private void UpdatePreviewImage()
    {
        // positionTracker is read without a null check; RefreshPreview only queues this call after
        // confirming the tracker exists and is active.
        trackingPreview.Image = positionTracker.GetFrame();
    }

    /// <summary>
    /// Windows API imports for capture windows, window messages and window destruction; the two
    /// wrappers below pass their arguments through unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("avicap32.dll")]
    private static extern IntPtr capCreateCaptureWindowA(string lpszWindowName, int dwStyle, int x, int y, int nWidth, int nHeight, int hWndParent, int nID);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern int SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

    [System.Runtime.InteropServices.DllImport("user32.dll")]
    private static extern bool DestroyWindow(IntPtr hWnd);

    private IntPtr CreateCaptureWindow(string name, int style, int x, int y, int width, int height, int parent, int id)
    {
        return capCreateCaptureWindowA(name, style, x, y, width, height, parent, id);
    }

    private int SendCaptureMessage(IntPtr hWnd, uint msg, int wParam, int lParam)
    {
        return SendMessage(hWnd, msg, wParam, lParam);
    }

    private void OnShowScreenInfoClick(object sender, EventArgs e)
    {
        // This box has only an OK button and its result is not read, so the force call below
        // always follows.
        MessageBox.Show(StringLookup.Lookup("Are you sure you want to force the change?\nThis may crash the main SteamVR application", true));
        // screenCombo must have a selection here, because ToString is called on SelectedItem.
        ShowMessage("Displaying active" + DisplayManager.ForceNinetyHertz(screenCombo.SelectedItem.ToString()), false);
    }

    private void OnSbsSizeChanged(object sender, EventArgs e)
    {
        // Both size sliders feed one call, so a change to either one sends the current width and
        // height together.
        if (displayRenderer != null) displayRenderer.SetSbsSize(sbsWidthTrackBar.Value, sbsHeightTrackBar.Value);
    }

    private void OnExternalYawChanged(object sender, EventArgs e)
    {
        yawValueLabel.Text = externalYawTrackBar.Value.ToString();
        // headTracker is used without a null check, so it must exist before this handler fires.
        headTracker.SetExternalYaw(externalYawTrackBar.Value);
    }

    private void OnHeadZOffsetChanged(object sender, EventArgs e)
    {
        headZOffsetValueLabel.Text = headZOffsetTrackBar.Value.ToString();
        // Zoom changes only for positive values: zoom = 1 - (value / Maximum) / 2. With a Maximum
        // of 100, a value of 50 gives 0.75 and the maximum gives 0.5. Zero or a negative value
        // leaves the last zoom in place.
        if (headZOffsetTrackBar.Value > 0) if (displayRenderer != null) displayRenderer.SetZoom(1f - (headZOffsetTrackBar.Value / (float)headZOffsetTrackBar.Maximum) / 2f);
        // Also resends every slider and check box into the shared trackerSettings object.
        PushTrackerSettings(sender, e);
    }

    private void OnHighQualityScalingChanged(object sender, EventArgs e)
    {
        if (displayRenderer != null) displayRenderer.SetHighQualityScaling(highQualityScalingCheck.Checked);
    }

    private void OnHeadYOffsetChanged(object sender, EventArgs e)
    {
        headYOffsetValueLabel.Text = headYOffsetTrackBar.Value.ToString();
        PushTrackerSettings(sender, e);
    }

    private void OnSensorPredictionChanged(object sender, EventArgs e)
    {
        predictionValueLabel.Text = sensorPredictionTrackBar.Value.ToString() + " frames";
    }

    private void OnSensorSmoothingChanged(object sender, EventArgs e)
    {
        // The label shows hundredths, so a slider value of 25 displays 0.25.
        smoothingValueLabel.Text = (sensorSmoothingTrackBar.Value / 100f).ToString();
    }

    private void OnHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // Opens the help address through the shell; any failure shows the address in a message box
        // instead, so the user can navigate there by hand.
        try
        {
            System.Diagnostics.Process.Start(StringLookup.Lookup("https://trinityvr.garvadex.com", true));
        }
        catch
        {
            MessageBox.Show(StringLookup.Lookup("Error opening link in browser, Please navigate in your browser to:", true) + "\n\r" + StringLookup.Lookup("https://trinityvr.garvadex.com", true));
        }
    }

    private void OnPreviewMouseDown(object sender, MouseEventArgs e)
    {
        if (positionTracker == null) return;
        // The click is normalised to 0..1 of the preview size, so x 160 on a 320-wide preview
        // gives 0.5, keeping the sample point independent of the display size. The colour under
        // the click is then shown in the right panel.
        float x = e.X / (float)trackingPreview.Width;
        float y = e.Y / (float)trackingPreview.Height;
        positionTracker.SetSamplePoint(x, y);
        ShowColorSample(rightColorPanel, e);
    }

    private void OnFlipPreviewChanged(object sender, EventArgs e)
    {
        if (positionTracker != null) positionTracker.SetShowMask(flipPreviewCheck.Checked);
    }

    private void OnPreviewLabelChanged(object sender, EventArgs e)
    {
        // Pending text is forwarded only while the box is visible, matching StartTracking, which
        // passes it only in that case.
        if (positionTracker != null && previewTextBox.Visible) positionTracker.SetPendingSettings(previewTextBox.Text);
    }

    private void SetDepthMode(int mode)
    {
        // Maps 0, 1 and 2 onto the three target radios. GetDepthMode reverses this and returns 0
        // when neither the second nor the third radio is checked.
        switch (mode)
        {
            case 0:
                targetRadio1.Checked = true;
                break;
            case 1:
                targetRadio2.Checked = true;
                break;
            case 2:
                targetRadio3.Checked = true;
                break;
        }
    }

    private int GetDepthMode()
    {
        int mode = 0;
        if (targetRadio2.Checked) mode = 1;
        if (targetRadio3.Checked) mode = 2;
        return mode;
    }

    private void SetLedsOn(int leds)
    {
        // Same 0 to 2 mapping for the LED radio group; GetLedsOn reverses it, and LoadSettings and
        // SaveSettings use this pair for positionLedsOn.
        switch (leds)
        {
            case 0:
                depthModeRadio1.Checked = true;
                break;
            case 1:
                depthModeRadio2.Checked = true;
                break;
            case 2:
                depthModeRadio3.Checked = true;
                break;
        }
    }

    private int GetLedsOn()
    {
        int leds = 0;
        if (depthModeRadio2.Checked) leds = 1;
        if (depthModeRadio3.Checked) leds = 2;
        return leds;
    }

    private void OnAltDetectChanged(object sender, EventArgs e)
    {
        if (positionTracker != null) positionTracker.SetUseDilation(altDetectCheck.Checked);
    }

    private void OnSupportLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            System.Diagnostics.Process.Start(StringLookup.Lookup("https://github.com/VALDEFEN/BelnoTro-Configuration/blob/master/LEDPlacement.md", true));
        }
        catch
        {
            MessageBox.Show(StringLookup.Lookup("Error opening link in browser, Please navigate in your browser to:", true) + "\n\r" + StringLookup.Lookup("https://github.com/VALDEFEN/BelnoTro-Configuration/blob/master/LEDPlacement.md", true));
        }
    }

    private void OnPreviewColorPick(object sender, MouseEventArgs e)
    {
        // Shows the colour under the pointer in the left panel, while a click sets the right
        // panel.
        ShowColorSample(leftColorPanel, e);
    }

    private void ShowColorSample(Panel panel, MouseEventArgs e)
    {
        // Scales the pointer position from control pixels to bitmap pixels. For example, x 100 on
        // a 200-wide control over a 640-wide bitmap reads pixel 320. With no image, the panel is
        // left unchanged.
        if (trackingPreview.Image != null)
        {
            panel.Visible = true;
            System.Drawing.Bitmap bmp = trackingPreview.Image.Bitmap;
            int x = (int)(e.X * (bmp.Width / (float)trackingPreview.Width));
            int y = (int)(e.Y * (bmp.Height / (float)trackingPreview.Height));
            System.Drawing.Color col = bmp.GetPixel(x, y);
            panel.BackColor = col;
        }
    }

    private void FixDepthModeSelection(object sender, EventArgs e)
    {
        // Rules out the second LED radio together with the third target radio by moving the target
        // to the second radio.
        if (depthModeRadio2.Checked && targetRadio3.Checked) targetRadio2.Checked = true;
    }

    /// <summary>
    /// Binds the side's descriptors, showing name and using address as the value. When none are
    /// found, the combo is disabled and its existing data source is left in place. A given
    /// descriptor is then selected by address.
    /// </summary>
    private void BindControllerCombo(ComboBox combo, ControllerBase.Side side, ControllerBase.Descriptor selected)
    {
        System.Collections.Generic.List<ControllerBase.Descriptor> btcs = TrackerManager.BuildDescriptors(side);
        if (btcs.Count == 0)
        {
            combo.Enabled = false;
        }
        else
        {
            combo.Enabled = true;
            combo.DisplayMember = "name";
            combo.ValueMember = "address";
            combo.DataSource = btcs;
        }
        if (selected != null)
        {
            SelectControllerItem(combo, side, selected);
        }
    }

    private void SelectControllerItem(ComboBox combo, ControllerBase.Side side, ControllerBase.Descriptor selected)
    {
        int count = 0;
        // Finds the first item whose address matches; count ends at that index, or at Items.Count
        // when nothing matches. Every item must be a descriptor, or the cast throws.
        foreach (object item in combo.Items)
        {
            if (selected.address == ((ControllerBase.Descriptor)item).address)
            {
                break;
            }
            count++;
        }
        // The selection is cleared and then set by index; an unmatched address leaves none selected.
        combo.SelectedIndex = -1;
        if (combo.Items.Count > count) combo.SelectedIndex = count;
    }

    private void OnLeftHandReset(object sender, EventArgs e)
    {
        // Rebinds the left-hand list without restoring any stored selection.
        BindControllerCombo(leftHandCombo, ControllerBase.Side.LEFT_HAND, null);
    }

    private void OnControllerHelpLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            System.Diagnostics.Process.Start(StringLookup.Lookup("https://github.com/VALDEFEN/BelnoTro-Configuration/blob/master/BluetoothControllerTracking.md", true));
        }
        catch
        {
            MessageBox.Show(StringLookup.Lookup("Error opening link in browser, Please navigate in your browser to:", true) + "\n\r" + StringLookup.Lookup("https://github.com/VALDEFEN/BelnoTro-Configuration/blob/master/BluetoothControllerTracking.md", true));
        }
    }

    /// <summary>
    /// Copies hand, head and tracking controls into the shared trackerSettings object. Arm length
    /// is sent in tenths, so 15 becomes 1.5. The head offset and hand angle handlers call this, so
    /// each of their changes resends the full set.
    /// </summary>
    private void PushTrackerSettings(object sender, EventArgs e)
    {
        trackerSettings.handX = handOffsetXTrackBar.Value;
        trackerSettings.handY = handOffsetYTrackBar.Value;
        trackerSettings.handZ = handOffsetZTrackBar.Value;
        trackerSettings.resetAllAxis = rendererOptionCheck.Checked;
        trackerSettings.followHeadset = handOptionCheck1.Checked;
        trackerSettings.rotateWithHeadset = handOptionCheck2.Checked;
        trackerSettings.handPitch = handPitchTrackBar.Value;
        trackerSettings.handRoll = handRollTrackBar.Value;
        trackerSettings.armLength = handDistanceTrackBar.Value / 10f;
        trackerSettings.headYOffset = headYOffsetTrackBar.Value;
        trackerSettings.headZOffset = headZOffsetTrackBar.Value;
        trackerSettings.positionSensitivity = trackingSpeedTrackBar.Value;
        trackerSettings.invertX = trackingOptionCheck.Checked;
        trackerSettings.noloEnabled = trackerOptionCheck.Checked;
    }

    private void ApplyCinemaSettings(object sender, EventArgs e)
    {
        // Distance is sent in hundredths, and the size slider is cast to byte, so any value above
        // 255 wraps; 300 becomes 44.
        TrackerNative.SetCinemaSettings(cinemaDistanceTrackBar.Value / 100f, (byte)cinemaSizeTrackBar.Value);
    }

    private void OnHandPitchChanged(object sender, EventArgs e)
    {
        handPitchValueLabel.Text = handPitchTrackBar.Value.ToString();
        PushTrackerSettings(sender, e);
    }

    private void OnHandRollChanged(object sender, EventArgs e)
    {
        handRollValueLabel.Text = handRollTrackBar.Value.ToString();
        PushTrackerSettings(sender, e);
    }

    private void OnVirtualArmLengthChanged(object sender, EventArgs e)
    {
        // This slider sets the controller tracker's poll rate, and its label shows the value in
        // frames.
        if (controllerTracker != null) controllerTracker.SetPollRate(virtualArmLengthTrackBar.Value);
        armLengthValueLabel.Text = virtualArmLengthTrackBar.Value.ToString() + " frames";
    }

    private void OnAutoStartProgramChanged(object sender, EventArgs e)
    {
        // Any change, ticking or clearing, stores the executable path built from the base
        // directory and saves it immediately.
        global::BelnoTro.Properties.Settings.Default.autoStartProgramPath = AppPaths.GetBaseDirectory() + "\\belnotro.exe";
        global::BelnoTro.Properties.Settings.Default.Save();
    }

    private void OnDriftCorrectionChanged(object sender, EventArgs e)
    {
        // The slider is in ten-thousandths, so 25 sets a drift of 0.0025. The label shows the
        // value HeadTracker reports back.
        HeadTracker.SetDrift(driftCorrectionTrackBar.Value / 10000f);
        driftValueLabel.Text = HeadTracker.GetDrift().ToString();
    }

    private void OnHelpImageVisibleChanged(object sender, EventArgs e)
    {
        if (helpImage.Visible) ShowTooltip("Blue light being used");
    }

    private void LoadReshadePresetForGame(bool launch)
    {
        // Returns early when no game path is stored, or when the injector's cache path already
        // equals that game's directory.
        if (string.IsNullOrWhiteSpace(global::BelnoTro.Properties.Settings.Default.reshadeLastGamePath)) return;
        var finfo = new System.IO.FileInfo(global::BelnoTro.Properties.Settings.Default.reshadeLastGamePath);
        if (injector.GetValidCachePath() == finfo.Directory.ToString()) return;
        // Needs the executable to exist and to have a gameConfigs entry. The renderer is detected
        // from the file, and a stored api name in the second slot is parsed into api.
        if (finfo.Exists && gameConfigs.ContainsKey(global::BelnoTro.Properties.Settings.Default.reshadeLastGamePath))
        {
            ShaderCache.RenderApi api = injector.DetectRenderer(finfo.FullName);
            string[] preset = gameConfigs[global::BelnoTro.Properties.Settings.Default.reshadeLastGamePath];
            string presetName = preset[0];
            if (preset.Length > 1) Enum.TryParse<ShaderCache.RenderApi>(preset[1], out api);
            // Only with launch set is the config written and the game started; the preset combo
            // and game info update either way.
            if (launch)
            {
                WriteConfigAndLaunch(api, presetName, finfo.Directory.ToString());
            }
            presetCombo.SelectedIndex = global::BelnoTro.ui.ComboBoxManager.findIndex(presetCombo, presetName);
            RefreshGameInfo(finfo);
        }
    }

    private void OnTrackingResetClick(object sender, EventArgs e)
    {
        // Only asks the question and records ResetShaders as the pending action; no reset is
        // performed in this handler.
        ShowMessage(StringLookup.Lookup("Are you sure you want to reset all shaders and textures?", true), false);
        pendingAction = FormAction.ResetShaders;
    }

    private void OnHandComboSelectionChanged(object sender, EventArgs e)
    {

    }

    private void OnPollDelayChanged(object sender, EventArgs e)
    {
        // The slider is in thousandths, so 20 passes a poll delay of 0.02, always with 0 as the
        // second argument.
        if(driverLink != null) driverLink.SetPollDelay(pollDelayTrackBar.Value / 1000f, 0);
    }
}
