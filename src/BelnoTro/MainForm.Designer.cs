using System;

namespace BelnoTro
{
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Sets up all user interface stuffs
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabs = new System.Windows.Forms.TabControl();
            this.mainTabPage = new System.Windows.Forms.TabPage();
            this.deadZoneValueLabel = new System.Windows.Forms.Label();
            this.deadZoneLabel = new System.Windows.Forms.Label();
            this.deadZoneTrackBar = new System.Windows.Forms.TrackBar();
            this.displayRefreshButton = new System.Windows.Forms.Button();
            this.displayRefreshComboBox = new System.Windows.Forms.ComboBox();
            this.headsetSelectionComboBox = new System.Windows.Forms.ComboBox();
            this.headsetSelectionLabel = new System.Windows.Forms.Label();
            this.reshadeGamePathDuplicateLabel = new System.Windows.Forms.Label();
            this.forceMainDisplayChangeCheckBox = new System.Windows.Forms.CheckBox();
            this.resetAllAxisCheckBox = new System.Windows.Forms.CheckBox();
            this.headYOffsetValueLabel = new System.Windows.Forms.Label();
            this.headYOffsetLabel = new System.Windows.Forms.Label();
            this.headYOffsetTrackBar = new System.Windows.Forms.TrackBar();
            this.headZOffsetMouseWheelCheckBox = new System.Windows.Forms.CheckBox();
            this.headZOffsetValueLabel = new System.Windows.Forms.Label();
            this.headZOffsetLabel = new System.Windows.Forms.Label();
            this.headZOffsetTrackBar = new System.Windows.Forms.TrackBar();
            this.psvrModeComboBox = new System.Windows.Forms.ComboBox();
            this.psvrModeLabel = new System.Windows.Forms.Label();
            this.rotationSensitivityValueLabel = new System.Windows.Forms.Label();
            this.ipdValueLabel = new System.Windows.Forms.Label();
            this.windowPlacementComboBox = new System.Windows.Forms.ComboBox();
            this.windowPlacementLabel = new System.Windows.Forms.Label();
            this.ipdLabel = new System.Windows.Forms.Label();
            this.assignedResetKeyLabel = new System.Windows.Forms.Label();
            this.resetLabel = new System.Windows.Forms.Label();
            this.resetButton = new System.Windows.Forms.Button();
            this.resetAssignButton = new System.Windows.Forms.Button();
            this.rotationSensitivityLabel = new System.Windows.Forms.Label();
            this.ipdTrackBar = new System.Windows.Forms.TrackBar();
            this.rotationSensitivityTrackBar = new System.Windows.Forms.TrackBar();
            this.nonVRTabPage = new System.Windows.Forms.TabPage();
            this.mouseConversionGroupBox = new System.Windows.Forms.GroupBox();
            this.assignedCursorViewKeyLabel = new System.Windows.Forms.Label();
            this.assignedCursorViewKeyButton = new System.Windows.Forms.Button();
            this.mouseInvertYCheckBox = new System.Windows.Forms.CheckBox();
            this.assignedMouseToggleKeyLabel = new System.Windows.Forms.Label();
            this.disableMouseCheckBox = new System.Windows.Forms.CheckBox();
            this.assignMouseToggleKeyButton = new System.Windows.Forms.Button();
            this.mouseToggleRightRadioButton = new System.Windows.Forms.RadioButton();
            this.mouseToggleLeftRadioButton = new System.Windows.Forms.RadioButton();
            this.mouseToggleDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.imageConversionGroupBox = new System.Windows.Forms.GroupBox();
            this.generateSBSCheckBox = new System.Windows.Forms.CheckBox();
            this.reshadePerformanceCheckBox = new System.Windows.Forms.CheckBox();
            this.moveWindowButton = new System.Windows.Forms.Button();
            this.dynamicVignetteLabel = new System.Windows.Forms.Label();
            this.reshadeCustomPresetCheckBox = new System.Windows.Forms.CheckBox();
            this.reshadeCustomPresetEditButton = new System.Windows.Forms.Button();
            this.assignShaderKeyLabel = new System.Windows.Forms.Label();
            this.assignShaderKeyButton = new System.Windows.Forms.Button();
            this.gamePresetLabel = new System.Windows.Forms.Label();
            this.gamePresetComboBox = new System.Windows.Forms.ComboBox();
            this.reshadeGamePathLabel = new System.Windows.Forms.Label();
            this.reshadeKeepPresetsCheckBox = new System.Windows.Forms.CheckBox();
            this.reshadeSBSTestButton = new System.Windows.Forms.Button();
            this.dynamicVignetteTrackBar = new System.Windows.Forms.TrackBar();
            this.nonVRConversionUsageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.headPositionTrackerTabPage = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.positionColorSelectedPanel = new System.Windows.Forms.Panel();
            this.positionSmoothTrackBar = new System.Windows.Forms.TrackBar();
            this.positionSmoothLabel = new System.Windows.Forms.Label();
            this.positionTrackingLinkLabel = new System.Windows.Forms.LinkLabel();
            this.positionAltDetectCheckBox = new System.Windows.Forms.CheckBox();
            this.positionSensitivityTrackBar = new System.Windows.Forms.TrackBar();
            this.depthGroupBox = new System.Windows.Forms.GroupBox();
            this.positionPointDistanceDepthRadioButton = new System.Windows.Forms.RadioButton();
            this.positionAreaDepthRadioButton = new System.Windows.Forms.RadioButton();
            this.positionNoDepthRadioButton = new System.Windows.Forms.RadioButton();
            this.ledsGroupBox = new System.Windows.Forms.GroupBox();
            this.positionAllLedsRadioButton = new System.Windows.Forms.RadioButton();
            this.positionSingleLedRadioButton = new System.Windows.Forms.RadioButton();
            this.positionNoLedsRadioButton = new System.Windows.Forms.RadioButton();
            this.positionColorMarginTrackBar = new System.Windows.Forms.TrackBar();
            this.positionColorMarginLabel = new System.Windows.Forms.Label();
            this.positionCameraPropertiesDefaultButton = new System.Windows.Forms.Button();
            this.positionCameraPropertiesLabel = new System.Windows.Forms.Label();
            this.positionColorPanel = new System.Windows.Forms.Panel();
            this.maskPreviewCheckbox = new System.Windows.Forms.CheckBox();
            this.invertXPositionTrackerCheckBox = new System.Windows.Forms.CheckBox();
            this.webcamComboBox = new System.Windows.Forms.ComboBox();
            this.testTrackingButton = new System.Windows.Forms.Button();
            this.positionTrackingCheckBox = new System.Windows.Forms.CheckBox();
            this.positionSensitivityLabel = new System.Windows.Forms.Label();
            this.positionCameraPropertiesTextBox = new System.Windows.Forms.TextBox();
            this.trackingPictureBox = new Emgu.CV.UI.ImageBox();
            this.handPositionTabPage = new System.Windows.Forms.TabPage();
            this.assignedMouseLockToggleKeyLabel = new System.Windows.Forms.Label();
            this.mouseLockToggleAssignButton = new System.Windows.Forms.Button();
            this.btControllerHeadLabel = new System.Windows.Forms.Label();
            this.btControllerHeadComboBox = new System.Windows.Forms.ComboBox();
            this.virtualArmLengthLabel = new System.Windows.Forms.Label();
            this.virtualArmLengthTrackBar = new System.Windows.Forms.TrackBar();
            this.handRollOffsetValueLabel = new System.Windows.Forms.Label();
            this.handRollOffsetLabel = new System.Windows.Forms.Label();
            this.handRollOffsetTrackBar = new System.Windows.Forms.TrackBar();
            this.handPitchOffsetValueLabel = new System.Windows.Forms.Label();
            this.handPitchOffsetLabel = new System.Windows.Forms.Label();
            this.handPitchOffsetTrackBar = new System.Windows.Forms.TrackBar();
            this.rotateWithHeadsetCheckBox = new System.Windows.Forms.CheckBox();
            this.followHeadsetCheckBox = new System.Windows.Forms.CheckBox();
            this.handPositionLabel = new System.Windows.Forms.Label();
            this.handZLabel = new System.Windows.Forms.Label();
            this.handYLabel = new System.Windows.Forms.Label();
            this.handXLabel = new System.Windows.Forms.Label();
            this.btControllerLeftLabel = new System.Windows.Forms.Label();
            this.btControllerRightLabel = new System.Windows.Forms.Label();
            this.garvadexHandLinkLabel = new System.Windows.Forms.LinkLabel();
            this.btControllerLeftComboBox = new System.Windows.Forms.ComboBox();
            this.handZTrackBar = new System.Windows.Forms.TrackBar();
            this.btControllerRightComboBox = new System.Windows.Forms.ComboBox();
            this.handYTrackBar = new System.Windows.Forms.TrackBar();
            this.handXTrackBar = new System.Windows.Forms.TrackBar();
            this.advancedTabPage = new System.Windows.Forms.TabPage();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.switchOffButton = new System.Windows.Forms.Button();
            this.freePieOutputComboBox = new System.Windows.Forms.ComboBox();
            this.freePieOutputCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStartProgramCheckBox = new System.Windows.Forms.CheckBox();
            this.sensorSmoothingValueLabel = new System.Windows.Forms.Label();
            this.steamDriverLabel = new System.Windows.Forms.Label();
            this.sensorSmoothingLabel = new System.Windows.Forms.Label();
            this.sensorSmoothingTrackBar = new System.Windows.Forms.TrackBar();
            this.cinemaSizeLabel = new System.Windows.Forms.Label();
            this.cinemaSizeTrackBar = new System.Windows.Forms.TrackBar();
            this.psvrDriverLabel = new System.Windows.Forms.Label();
            this.checkUpdateCheckBox = new System.Windows.Forms.CheckBox();
            this.vsyncTimingTrackBar = new System.Windows.Forms.TrackBar();
            this.psvrInstallButton = new System.Windows.Forms.Button();
            this.steamVRDriverInstallButton = new System.Windows.Forms.Button();
            this.driftCorrectionFactorValueLabel = new System.Windows.Forms.Label();
            this.vsyncTimingLabel = new System.Windows.Forms.Label();
            this.vsyncTimingValueLabel = new System.Windows.Forms.Label();
            this.driftCorrectionFactorLabel = new System.Windows.Forms.Label();
            this.driftCorrectionTrackBar = new System.Windows.Forms.TrackBar();
            this.defaultAutoStartProgramSelectButton = new System.Windows.Forms.Button();
            this.autoStartProgramSelectButton = new System.Windows.Forms.Button();
            this.displayBrightnessLabel = new System.Windows.Forms.Label();
            this.brightnessTrackBar = new System.Windows.Forms.TrackBar();
            this.externalYawOffsetValueLabel = new System.Windows.Forms.Label();
            this.externalYawOffsetLabel = new System.Windows.Forms.Label();
            this.externalYawOffsetTrackBar = new System.Windows.Forms.TrackBar();
            this.lensDistortionLabel = new System.Windows.Forms.Label();
            this.lensDistortionTextBox = new System.Windows.Forms.TextBox();
            this.howTabPage = new System.Windows.Forms.TabPage();
            this.howToTab = new System.Windows.Forms.TabControl();
            this.connectTabPage = new System.Windows.Forms.TabPage();
            this.diagramPictureBox = new System.Windows.Forms.PictureBox();
            this.driverInstallTabPage = new System.Windows.Forms.TabPage();
            this.steamVRDriverLabel = new System.Windows.Forms.Label();
            this.steamVRRemoveButton = new System.Windows.Forms.Button();
            this.steamVRInstallButton = new System.Windows.Forms.Button();
            this.setupTabPage = new System.Windows.Forms.TabPage();
            this.onlineHelpLink2Label = new System.Windows.Forms.LinkLabel();
            this.setupTextBox = new System.Windows.Forms.TextBox();
            this.roomScaleHelpTabPage = new System.Windows.Forms.TabPage();
            this.roomScaleTextBox = new System.Windows.Forms.TextBox();
            this.troubleshootTabPage = new System.Windows.Forms.TabPage();
            this.onlineHelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.troubleshootTextBox = new System.Windows.Forms.TextBox();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.licensesLinkLabel = new System.Windows.Forms.LinkLabel();
            this.aboutGarvadexTextBox = new System.Windows.Forms.TextBox();
            this.garvadexLogoPictureBox = new System.Windows.Forms.PictureBox();
            this.buyTabPage = new System.Windows.Forms.TabPage();
            this.licenseResponseErrorLabel = new System.Windows.Forms.Label();
            this.purchaseLinkLabel = new System.Windows.Forms.LinkLabel();
            this.licenseLabel = new System.Windows.Forms.Label();
            this.activateLicenseButton = new System.Windows.Forms.Button();
            this.licenseTextBox = new System.Windows.Forms.TextBox();
            this.purchaseDescriptionLabel = new System.Windows.Forms.Label();
            this.unusedTabPage = new System.Windows.Forms.TabPage();
            this.safeReShadeCheckBox = new System.Windows.Forms.CheckBox();
            this.internalParamsCheckBox = new System.Windows.Forms.CheckBox();
            this.internalParamsTextBox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sensorPredictionLabel = new System.Windows.Forms.Label();
            this.sensorPredictionTrackBar = new System.Windows.Forms.TrackBar();
            this.sensorPredictionValueLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sbsScaleLabel = new System.Windows.Forms.Label();
            this.sbsWidthTrackBar = new System.Windows.Forms.TrackBar();
            this.sbsHeightTrackBar = new System.Windows.Forms.TrackBar();
            this.highQualityScalingCheckBox = new System.Windows.Forms.CheckBox();
            this.fovTweakLabel = new System.Windows.Forms.Label();
            this.fovTweakTrackBar = new System.Windows.Forms.TrackBar();
            this.freePiePollRateValueLabel = new System.Windows.Forms.Label();
            this.sbsComboBox = new System.Windows.Forms.ComboBox();
            this.vsyncCheckBox = new System.Windows.Forms.CheckBox();
            this.freePiePollRateLabel = new System.Windows.Forms.Label();
            this.noloVRCheckBox = new System.Windows.Forms.CheckBox();
            this.sbsLabel = new System.Windows.Forms.Label();
            this.freePiePollRateTrackBar = new System.Windows.Forms.TrackBar();
            this.fullScreenSteamVRCheckBox = new System.Windows.Forms.CheckBox();
            this.steamVRStartModeGroupBox = new System.Windows.Forms.GroupBox();
            this.ghostingFixRadioButton = new System.Windows.Forms.RadioButton();
            this.singleMonitorStartRadioButton = new System.Windows.Forms.RadioButton();
            this.autoStartRadioButton = new System.Windows.Forms.RadioButton();
            this.manualStartRadioButton = new System.Windows.Forms.RadioButton();
            this.delayedStartTimeTrackBar = new System.Windows.Forms.TrackBar();
            this.freepieIOCheckBox = new System.Windows.Forms.CheckBox();
            this.sensorModeComboBox = new System.Windows.Forms.ComboBox();
            this.sensorModeLabel = new System.Windows.Forms.Label();
            this.freepieLabel = new System.Windows.Forms.Label();
            this.freepieMappingsTextBox = new System.Windows.Forms.TextBox();
            this.altCompositorMoveCheckBox = new System.Windows.Forms.CheckBox();
            this.invertNoloXCheckBox = new System.Windows.Forms.CheckBox();
            this.useNoloOrientationCheckBox = new System.Windows.Forms.CheckBox();
            this.startButton = new System.Windows.Forms.Button();
            this.debugLabel = new System.Windows.Forms.Label();
            this.logTextBox = new System.Windows.Forms.TextBox();
            this.helpGroupBox = new System.Windows.Forms.GroupBox();
            this.helpTextBox = new System.Windows.Forms.TextBox();
            this.sensorDisplaylabel = new System.Windows.Forms.Label();
            this.trackingTimer = new System.Windows.Forms.Timer(this.components);
            this.tabs.SuspendLayout();
            this.mainTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deadZoneTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headYOffsetTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headZOffsetTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipdTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationSensitivityTrackBar)).BeginInit();
            this.nonVRTabPage.SuspendLayout();
            this.mouseConversionGroupBox.SuspendLayout();
            this.imageConversionGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dynamicVignetteTrackBar)).BeginInit();
            this.headPositionTrackerTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionSmoothTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionSensitivityTrackBar)).BeginInit();
            this.depthGroupBox.SuspendLayout();
            this.ledsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionColorMarginTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackingPictureBox)).BeginInit();
            this.handPositionTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualArmLengthTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handRollOffsetTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handPitchOffsetTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handZTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handYTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.handXTrackBar)).BeginInit();
            this.advancedTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensorSmoothingTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cinemaSizeTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vsyncTimingTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driftCorrectionTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalYawOffsetTrackBar)).BeginInit();
            this.howTabPage.SuspendLayout();
            this.howToTab.SuspendLayout();
            this.connectTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diagramPictureBox)).BeginInit();
            this.driverInstallTabPage.SuspendLayout();
            this.setupTabPage.SuspendLayout();
            this.roomScaleHelpTabPage.SuspendLayout();
            this.troubleshootTabPage.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garvadexLogoPictureBox)).BeginInit();
            this.buyTabPage.SuspendLayout();
            this.unusedTabPage.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensorPredictionTrackBar)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbsWidthTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbsHeightTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fovTweakTrackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.freePiePollRateTrackBar)).BeginInit();
            this.steamVRStartModeGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayedStartTimeTrackBar)).BeginInit();
            this.helpGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.mainTabPage);
            this.tabs.Controls.Add(this.nonVRTabPage);
            this.tabs.Controls.Add(this.headPositionTrackerTabPage);
            this.tabs.Controls.Add(this.handPositionTabPage);
            this.tabs.Controls.Add(this.advancedTabPage);
            this.tabs.Controls.Add(this.howTabPage);
            this.tabs.Controls.Add(this.buyTabPage);
            this.tabs.Controls.Add(this.unusedTabPage);
            this.tabs.Location = new System.Drawing.Point(12, 12);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(531, 357);
            this.tabs.TabIndex = 0;
            // 
            // mainTabPage
            // 
            this.mainTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.mainTabPage.Controls.Add(this.deadZoneValueLabel);
            this.mainTabPage.Controls.Add(this.deadZoneLabel);
            this.mainTabPage.Controls.Add(this.deadZoneTrackBar);
            this.mainTabPage.Controls.Add(this.displayRefreshButton);
            this.mainTabPage.Controls.Add(this.displayRefreshComboBox);
            this.mainTabPage.Controls.Add(this.headsetSelectionComboBox);
            this.mainTabPage.Controls.Add(this.headsetSelectionLabel);
            this.mainTabPage.Controls.Add(this.reshadeGamePathDuplicateLabel);
            this.mainTabPage.Controls.Add(this.forceMainDisplayChangeCheckBox);
            this.mainTabPage.Controls.Add(this.resetAllAxisCheckBox);
            this.mainTabPage.Controls.Add(this.headYOffsetValueLabel);
            this.mainTabPage.Controls.Add(this.headYOffsetLabel);
            this.mainTabPage.Controls.Add(this.headYOffsetTrackBar);
            this.mainTabPage.Controls.Add(this.headZOffsetMouseWheelCheckBox);
            this.mainTabPage.Controls.Add(this.headZOffsetValueLabel);
            this.mainTabPage.Controls.Add(this.headZOffsetLabel);
            this.mainTabPage.Controls.Add(this.headZOffsetTrackBar);
            this.mainTabPage.Controls.Add(this.psvrModeComboBox);
            this.mainTabPage.Controls.Add(this.psvrModeLabel);
            this.mainTabPage.Controls.Add(this.rotationSensitivityValueLabel);
            this.mainTabPage.Controls.Add(this.ipdValueLabel);
            this.mainTabPage.Controls.Add(this.windowPlacementComboBox);
            this.mainTabPage.Controls.Add(this.windowPlacementLabel);
            this.mainTabPage.Controls.Add(this.ipdLabel);
            this.mainTabPage.Controls.Add(this.assignedResetKeyLabel);
            this.mainTabPage.Controls.Add(this.resetLabel);
            this.mainTabPage.Controls.Add(this.resetButton);
            this.mainTabPage.Controls.Add(this.resetAssignButton);
            this.mainTabPage.Controls.Add(this.rotationSensitivityLabel);
            this.mainTabPage.Controls.Add(this.ipdTrackBar);
            this.mainTabPage.Controls.Add(this.rotationSensitivityTrackBar);
            this.mainTabPage.Location = new System.Drawing.Point(4, 22);
            this.mainTabPage.Name = "mainTabPage";
            this.mainTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mainTabPage.Size = new System.Drawing.Size(523, 331);
            this.mainTabPage.TabIndex = 0;
            this.mainTabPage.Text = "Main";
            // 
            // deadZoneValueLabel
            // 
            this.deadZoneValueLabel.AutoSize = true;
            this.deadZoneValueLabel.Location = new System.Drawing.Point(476, 53);
            this.deadZoneValueLabel.Name = "deadZoneValueLabel";
            this.deadZoneValueLabel.Size = new System.Drawing.Size(19, 13);
            this.deadZoneValueLabel.TabIndex = 49;
            this.deadZoneValueLabel.Text = "45";
            this.deadZoneValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // deadZoneLabel
            // 
            this.deadZoneLabel.AutoSize = true;
            this.deadZoneLabel.Location = new System.Drawing.Point(242, 53);
            this.deadZoneLabel.Name = "deadZoneLabel";
            this.deadZoneLabel.Size = new System.Drawing.Size(61, 13);
            this.deadZoneLabel.TabIndex = 47;
            this.deadZoneLabel.Text = "Dead Zone";
            // 
            // deadZoneTrackBar
            // 
            this.deadZoneTrackBar.LargeChange = 1;
            this.deadZoneTrackBar.Location = new System.Drawing.Point(325, 50);
            this.deadZoneTrackBar.Maximum = 100;
            this.deadZoneTrackBar.Name = "deadZoneTrackBar";
            this.deadZoneTrackBar.Size = new System.Drawing.Size(147, 45);
            this.deadZoneTrackBar.TabIndex = 48;
            this.deadZoneTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.deadZoneTrackBar.Value = 45;
            this.deadZoneTrackBar.ValueChanged += new System.EventHandler(deadZoneTrackBar_ValueChanged);
            // 
            // displayRefreshButton
            // 
            this.displayRefreshButton.Location = new System.Drawing.Point(6, 124);
            this.displayRefreshButton.Name = "displayRefreshButton";
            this.displayRefreshButton.Size = new System.Drawing.Size(100, 21);
            this.displayRefreshButton.TabIndex = 46;
            this.displayRefreshButton.Text = "Change Refresh";
            this.displayRefreshButton.UseVisualStyleBackColor = true;
            this.displayRefreshButton.Click += new System.EventHandler(displayRefreshButton_Click);
            // 
            // displayRefreshComboBox
            // 
            this.displayRefreshComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.displayRefreshComboBox.Enabled = false;
            this.displayRefreshComboBox.FormattingEnabled = true;
            this.displayRefreshComboBox.Items.AddRange(new object[] {
            "60 hz",
            "90 hz",
            "120 hz"});
            this.displayRefreshComboBox.Location = new System.Drawing.Point(109, 124);
            this.displayRefreshComboBox.Name = "displayRefreshComboBox";
            this.displayRefreshComboBox.Size = new System.Drawing.Size(106, 21);
            this.displayRefreshComboBox.TabIndex = 45;
            // 
            // headsetSelectionComboBox
            // 
            this.headsetSelectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.headsetSelectionComboBox.Enabled = false;
            this.headsetSelectionComboBox.FormattingEnabled = true;
            this.headsetSelectionComboBox.Items.AddRange(new object[] {
            "PSVR"});
            this.headsetSelectionComboBox.Location = new System.Drawing.Point(109, 47);
            this.headsetSelectionComboBox.Name = "headsetSelectionComboBox";
            this.headsetSelectionComboBox.Size = new System.Drawing.Size(106, 21);
            this.headsetSelectionComboBox.TabIndex = 44;
            this.headsetSelectionComboBox.Visible = false;
            // 
            // headsetSelectionLabel
            // 
            this.headsetSelectionLabel.AutoSize = true;
            this.headsetSelectionLabel.Location = new System.Drawing.Point(6, 50);
            this.headsetSelectionLabel.Name = "headsetSelectionLabel";
            this.headsetSelectionLabel.Size = new System.Drawing.Size(47, 13);
            this.headsetSelectionLabel.TabIndex = 43;
            this.headsetSelectionLabel.Text = "Headset";
            this.headsetSelectionLabel.Visible = false;
            // 
            // reshadeGamePathDuplicateLabel
            // 
            this.reshadeGamePathDuplicateLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reshadeGamePathDuplicateLabel.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.reshadeGamePathDuplicateLabel.Location = new System.Drawing.Point(3, 168);
            this.reshadeGamePathDuplicateLabel.Name = "reshadeGamePathDuplicateLabel";
            this.reshadeGamePathDuplicateLabel.Size = new System.Drawing.Size(212, 160);
            this.reshadeGamePathDuplicateLabel.TabIndex = 42;
            this.reshadeGamePathDuplicateLabel.Text = "No Game Selected!";
            this.reshadeGamePathDuplicateLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // forceMainDisplayChangeCheckBox
            // 
            this.forceMainDisplayChangeCheckBox.AutoSize = true;
            this.forceMainDisplayChangeCheckBox.Location = new System.Drawing.Point(109, 101);
            this.forceMainDisplayChangeCheckBox.Name = "forceMainDisplayChangeCheckBox";
            this.forceMainDisplayChangeCheckBox.Size = new System.Drawing.Size(109, 17);
            this.forceMainDisplayChangeCheckBox.TabIndex = 28;
            this.forceMainDisplayChangeCheckBox.Text = "Force Set Display";
            this.forceMainDisplayChangeCheckBox.UseVisualStyleBackColor = true;
            // 
            // resetAllAxisCheckBox
            // 
            this.resetAllAxisCheckBox.AutoSize = true;
            this.resetAllAxisCheckBox.Location = new System.Drawing.Point(309, 170);
            this.resetAllAxisCheckBox.Name = "resetAllAxisCheckBox";
            this.resetAllAxisCheckBox.Size = new System.Drawing.Size(59, 17);
            this.resetAllAxisCheckBox.TabIndex = 27;
            this.resetAllAxisCheckBox.Text = "All Axis";
            this.resetAllAxisCheckBox.UseVisualStyleBackColor = true;
            this.resetAllAxisCheckBox.CheckedChanged += new System.EventHandler(updateUISettings);
            // 
            // headYOffsetValueLabel
            // 
            this.headYOffsetValueLabel.AutoSize = true;
            this.headYOffsetValueLabel.Location = new System.Drawing.Point(476, 264);
            this.headYOffsetValueLabel.Name = "headYOffsetValueLabel";
            this.headYOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
            this.headYOffsetValueLabel.TabIndex = 24;
            this.headYOffsetValueLabel.Text = "0";
            this.headYOffsetValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // headYOffsetLabel
            // 
            this.headYOffsetLabel.AutoSize = true;
            this.headYOffsetLabel.Location = new System.Drawing.Point(242, 264);
            this.headYOffsetLabel.Name = "headYOffsetLabel";
            this.headYOffsetLabel.Size = new System.Drawing.Size(38, 13);
            this.headYOffsetLabel.TabIndex = 22;
            this.headYOffsetLabel.Text = "Height";
            // 
            // headYOffsetTrackBar
            // 
            this.headYOffsetTrackBar.LargeChange = 1;
            this.headYOffsetTrackBar.Location = new System.Drawing.Point(325, 261);
            this.headYOffsetTrackBar.Maximum = 100;
            this.headYOffsetTrackBar.Minimum = -100;
            this.headYOffsetTrackBar.Name = "headYOffsetTrackBar";
            this.headYOffsetTrackBar.Size = new System.Drawing.Size(147, 45);
            this.headYOffsetTrackBar.TabIndex = 23;
            this.headYOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.headYOffsetTrackBar.ValueChanged += new System.EventHandler(headYOffsetTrackBar_ValueChanged);
            // 
            // headZOffsetMouseWheelCheckBox
            // 
            this.headZOffsetMouseWheelCheckBox.AutoSize = true;
            this.headZOffsetMouseWheelCheckBox.Location = new System.Drawing.Point(325, 229);
            this.headZOffsetMouseWheelCheckBox.Name = "headZOffsetMouseWheelCheckBox";
            this.headZOffsetMouseWheelCheckBox.Size = new System.Drawing.Size(114, 17);
            this.headZOffsetMouseWheelCheckBox.TabIndex = 8;
            this.headZOffsetMouseWheelCheckBox.Text = "Use Mouse Wheel";
            this.headZOffsetMouseWheelCheckBox.UseVisualStyleBackColor = true;
            // 
            // headZOffsetValueLabel
            // 
            this.headZOffsetValueLabel.AutoSize = true;
            this.headZOffsetValueLabel.Location = new System.Drawing.Point(476, 204);
            this.headZOffsetValueLabel.Name = "headZOffsetValueLabel";
            this.headZOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
            this.headZOffsetValueLabel.TabIndex = 21;
            this.headZOffsetValueLabel.Text = "0";
            this.headZOffsetValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // headZOffsetLabel
            // 
            this.headZOffsetLabel.AutoSize = true;
            this.headZOffsetLabel.Location = new System.Drawing.Point(242, 204);
            this.headZOffsetLabel.Name = "headZOffsetLabel";
            this.headZOffsetLabel.Size = new System.Drawing.Size(45, 13);
            this.headZOffsetLabel.TabIndex = 19;
            this.headZOffsetLabel.Text = "Forward";
            // 
            // headZOffsetTrackBar
            // 
            this.headZOffsetTrackBar.LargeChange = 1;
            this.headZOffsetTrackBar.Location = new System.Drawing.Point(325, 201);
            this.headZOffsetTrackBar.Maximum = 100;
            this.headZOffsetTrackBar.Minimum = -100;
            this.headZOffsetTrackBar.Name = "headZOffsetTrackBar";
            this.headZOffsetTrackBar.Size = new System.Drawing.Size(147, 45);
            this.headZOffsetTrackBar.TabIndex = 20;
            this.headZOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.headZOffsetTrackBar.ValueChanged += new System.EventHandler(headZOffsetTrackBar_ValueChanged);
            // 
            // psvrModeComboBox
            // 
            this.psvrModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.psvrModeComboBox.FormattingEnabled = true;
            this.psvrModeComboBox.Location = new System.Drawing.Point(109, 19);
            this.psvrModeComboBox.Name = "psvrModeComboBox";
            this.psvrModeComboBox.Size = new System.Drawing.Size(106, 21);
            this.psvrModeComboBox.TabIndex = 18;
            this.psvrModeComboBox.SelectedIndexChanged += new System.EventHandler(psvrModeComboBox_SelectedIndexChanged);
            // 
            // psvrModeLabel
            // 
            this.psvrModeLabel.AutoSize = true;
            this.psvrModeLabel.Location = new System.Drawing.Point(6, 22);
            this.psvrModeLabel.Name = "psvrModeLabel";
            this.psvrModeLabel.Size = new System.Drawing.Size(34, 13);
            this.psvrModeLabel.TabIndex = 17;
            this.psvrModeLabel.Text = "Mode";
            // 
            // rotationSensitivityValueLabel
            // 
            this.rotationSensitivityValueLabel.AutoSize = true;
            this.rotationSensitivityValueLabel.Location = new System.Drawing.Point(476, 20);
            this.rotationSensitivityValueLabel.Name = "rotationSensitivityValueLabel";
            this.rotationSensitivityValueLabel.Size = new System.Drawing.Size(22, 13);
            this.rotationSensitivityValueLabel.TabIndex = 16;
            this.rotationSensitivityValueLabel.Text = "1:1";
            this.rotationSensitivityValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ipdValueLabel
            // 
            this.ipdValueLabel.AutoSize = true;
            this.ipdValueLabel.Location = new System.Drawing.Point(476, 94);
            this.ipdValueLabel.Name = "ipdValueLabel";
            this.ipdValueLabel.Size = new System.Drawing.Size(13, 13);
            this.ipdValueLabel.TabIndex = 15;
            this.ipdValueLabel.Text = "0";
            this.ipdValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // windowPlacementComboBox
            // 
            this.windowPlacementComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.windowPlacementComboBox.FormattingEnabled = true;
            this.windowPlacementComboBox.Location = new System.Drawing.Point(109, 74);
            this.windowPlacementComboBox.Name = "windowPlacementComboBox";
            this.windowPlacementComboBox.Size = new System.Drawing.Size(106, 21);
            this.windowPlacementComboBox.TabIndex = 14;
            this.windowPlacementComboBox.SelectionChangeCommitted += new System.EventHandler(windowPlacementComboBox_SelectedValueChanged);
            this.windowPlacementComboBox.Click += new System.EventHandler(windowPlacementComboBox_Click);
            // 
            // windowPlacementLabel
            // 
            this.windowPlacementLabel.AutoSize = true;
            this.windowPlacementLabel.Location = new System.Drawing.Point(6, 77);
            this.windowPlacementLabel.Name = "windowPlacementLabel";
            this.windowPlacementLabel.Size = new System.Drawing.Size(84, 13);
            this.windowPlacementLabel.TabIndex = 13;
            this.windowPlacementLabel.Text = "Headset Display";
            // 
            // ipdLabel
            // 
            this.ipdLabel.AutoSize = true;
            this.ipdLabel.Location = new System.Drawing.Point(242, 94);
            this.ipdLabel.Name = "ipdLabel";
            this.ipdLabel.Size = new System.Drawing.Size(25, 13);
            this.ipdLabel.TabIndex = 7;
            this.ipdLabel.Text = "IPD";
            // 
            // assignedResetKeyLabel
            // 
            this.assignedResetKeyLabel.AutoSize = true;
            this.assignedResetKeyLabel.Location = new System.Drawing.Point(471, 145);
            this.assignedResetKeyLabel.Name = "assignedResetKeyLabel";
            this.assignedResetKeyLabel.Size = new System.Drawing.Size(33, 13);
            this.assignedResetKeyLabel.TabIndex = 6;
            this.assignedResetKeyLabel.Text = "None";
            this.assignedResetKeyLabel.Click += new System.EventHandler(assignedResetKeyLabel_Click);
            // 
            // resetLabel
            // 
            this.resetLabel.AutoSize = true;
            this.resetLabel.Location = new System.Drawing.Point(242, 145);
            this.resetLabel.Name = "resetLabel";
            this.resetLabel.Size = new System.Drawing.Size(61, 13);
            this.resetLabel.TabIndex = 5;
            this.resetLabel.Text = "Reset View";
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(309, 140);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 2;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(resetButton_Click);
            // 
            // resetAssignButton
            // 
            this.resetAssignButton.Location = new System.Drawing.Point(390, 140);
            this.resetAssignButton.Name = "resetAssignButton";
            this.resetAssignButton.Size = new System.Drawing.Size(75, 23);
            this.resetAssignButton.TabIndex = 3;
            this.resetAssignButton.Text = "Assign Key";
            this.resetAssignButton.UseVisualStyleBackColor = true;
            this.resetAssignButton.Click += new System.EventHandler(resetAssignButton_Click);
            // 
            // rotationSensitivityLabel
            // 
            this.rotationSensitivityLabel.AutoSize = true;
            this.rotationSensitivityLabel.Location = new System.Drawing.Point(242, 20);
            this.rotationSensitivityLabel.Name = "rotationSensitivityLabel";
            this.rotationSensitivityLabel.Size = new System.Drawing.Size(77, 13);
            this.rotationSensitivityLabel.TabIndex = 1;
            this.rotationSensitivityLabel.Text = "Rotation Scale";
            // 
            // ipdTrackBar
            // 
            this.ipdTrackBar.LargeChange = 1;
            this.ipdTrackBar.Location = new System.Drawing.Point(325, 91);
            this.ipdTrackBar.Maximum = 100;
            this.ipdTrackBar.Name = "ipdTrackBar";
            this.ipdTrackBar.Size = new System.Drawing.Size(147, 45);
            this.ipdTrackBar.TabIndex = 8;
            this.ipdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.ipdTrackBar.Value = 63;
            this.ipdTrackBar.ValueChanged += new System.EventHandler(ipdTrackBar_ValueChanged);
            // 
            // rotationSensitivityTrackBar
            // 
            this.rotationSensitivityTrackBar.LargeChange = 1;
            this.rotationSensitivityTrackBar.Location = new System.Drawing.Point(325, 17);
            this.rotationSensitivityTrackBar.Maximum = 2;
            this.rotationSensitivityTrackBar.Name = "rotationSensitivityTrackBar";
            this.rotationSensitivityTrackBar.Size = new System.Drawing.Size(147, 45);
            this.rotationSensitivityTrackBar.TabIndex = 3;
            this.rotationSensitivityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.rotationSensitivityTrackBar.ValueChanged += new System.EventHandler(rotationSensitivityTrackBar_ValueChanged);
            // 
            // nonVRTabPage
            // 
            this.nonVRTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.nonVRTabPage.Controls.Add(this.mouseConversionGroupBox);
            this.nonVRTabPage.Controls.Add(this.imageConversionGroupBox);
            this.nonVRTabPage.Controls.Add(this.nonVRConversionUsageLinkLabel);
            this.nonVRTabPage.Location = new System.Drawing.Point(4, 22);
            this.nonVRTabPage.Name = "nonVRTabPage";
            this.nonVRTabPage.Size = new System.Drawing.Size(523, 331);
            this.nonVRTabPage.TabIndex = 6;
            this.nonVRTabPage.Text = "VR Conversion";
            // 
            // mouseConversionGroupBox
            // 
            this.mouseConversionGroupBox.Controls.Add(this.assignedCursorViewKeyLabel);
            this.mouseConversionGroupBox.Controls.Add(this.assignedCursorViewKeyButton);
            this.mouseConversionGroupBox.Controls.Add(this.mouseInvertYCheckBox);
            this.mouseConversionGroupBox.Controls.Add(this.assignedMouseToggleKeyLabel);
            this.mouseConversionGroupBox.Controls.Add(this.disableMouseCheckBox);
            this.mouseConversionGroupBox.Controls.Add(this.assignMouseToggleKeyButton);
            this.mouseConversionGroupBox.Controls.Add(this.mouseToggleRightRadioButton);
            this.mouseConversionGroupBox.Controls.Add(this.mouseToggleLeftRadioButton);
            this.mouseConversionGroupBox.Controls.Add(this.mouseToggleDisabledRadioButton);
            this.mouseConversionGroupBox.Location = new System.Drawing.Point(6, 191);
            this.mouseConversionGroupBox.Name = "mouseConversionGroupBox";
            this.mouseConversionGroupBox.Size = new System.Drawing.Size(508, 119);
            this.mouseConversionGroupBox.TabIndex = 32;
            this.mouseConversionGroupBox.TabStop = false;
            this.mouseConversionGroupBox.Text = "Mouse Conversion";
            // 
            // assignedCursorViewKeyLabel
            // 
            this.assignedCursorViewKeyLabel.AutoSize = true;
            this.assignedCursorViewKeyLabel.Location = new System.Drawing.Point(175, 86);
            this.assignedCursorViewKeyLabel.Name = "assignedCursorViewKeyLabel";
            this.assignedCursorViewKeyLabel.Size = new System.Drawing.Size(94, 13);
            this.assignedCursorViewKeyLabel.TabIndex = 44;
            this.assignedCursorViewKeyLabel.Text = "Navigation Key [5]";
            // 
            // assignedCursorViewKeyButton
            // 
            this.assignedCursorViewKeyButton.Location = new System.Drawing.Point(178, 59);
            this.assignedCursorViewKeyButton.Name = "assignedCursorViewKeyButton";
            this.assignedCursorViewKeyButton.Size = new System.Drawing.Size(144, 23);
            this.assignedCursorViewKeyButton.TabIndex = 43;
            this.assignedCursorViewKeyButton.Text = "Assign Cursor View Key";
            this.assignedCursorViewKeyButton.UseVisualStyleBackColor = true;
            this.assignedCursorViewKeyButton.Click += new System.EventHandler(assignedZoomKeyButton_Click);
            // 
            // mouseInvertYCheckBox
            // 
            this.mouseInvertYCheckBox.AutoSize = true;
            this.mouseInvertYCheckBox.Location = new System.Drawing.Point(6, 42);
            this.mouseInvertYCheckBox.Name = "mouseInvertYCheckBox";
            this.mouseInvertYCheckBox.Size = new System.Drawing.Size(120, 17);
            this.mouseInvertYCheckBox.TabIndex = 42;
            this.mouseInvertYCheckBox.Text = "Invert Mouse Y-Axis";
            this.mouseInvertYCheckBox.UseVisualStyleBackColor = true;
            this.mouseInvertYCheckBox.CheckedChanged += new System.EventHandler(mouseInvertYCheckBox_CheckedChanged);
            // 
            // assignedMouseToggleKeyLabel
            // 
            this.assignedMouseToggleKeyLabel.AutoSize = true;
            this.assignedMouseToggleKeyLabel.Location = new System.Drawing.Point(175, 40);
            this.assignedMouseToggleKeyLabel.Name = "assignedMouseToggleKeyLabel";
            this.assignedMouseToggleKeyLabel.Size = new System.Drawing.Size(110, 13);
            this.assignedMouseToggleKeyLabel.TabIndex = 38;
            this.assignedMouseToggleKeyLabel.Text = "Button Toggle Key [6]";
            // 
            // disableMouseCheckBox
            // 
            this.disableMouseCheckBox.AutoSize = true;
            this.disableMouseCheckBox.Location = new System.Drawing.Point(6, 19);
            this.disableMouseCheckBox.Name = "disableMouseCheckBox";
            this.disableMouseCheckBox.Size = new System.Drawing.Size(152, 17);
            this.disableMouseCheckBox.TabIndex = 41;
            this.disableMouseCheckBox.Text = "Disable Mouse Conversion";
            this.disableMouseCheckBox.UseVisualStyleBackColor = true;
            this.disableMouseCheckBox.CheckedChanged += new System.EventHandler(disableMouseCheckBox_CheckedChanged);
            // 
            // assignMouseToggleKeyButton
            // 
            this.assignMouseToggleKeyButton.Location = new System.Drawing.Point(178, 13);
            this.assignMouseToggleKeyButton.Name = "assignMouseToggleKeyButton";
            this.assignMouseToggleKeyButton.Size = new System.Drawing.Size(144, 23);
            this.assignMouseToggleKeyButton.TabIndex = 37;
            this.assignMouseToggleKeyButton.Text = "Assign Mouse Button Key";
            this.assignMouseToggleKeyButton.UseVisualStyleBackColor = true;
            this.assignMouseToggleKeyButton.Click += new System.EventHandler(assignMouseToggleKeyButton_Click);
            // 
            // mouseToggleRightRadioButton
            // 
            this.mouseToggleRightRadioButton.AutoSize = true;
            this.mouseToggleRightRadioButton.Location = new System.Drawing.Point(395, 59);
            this.mouseToggleRightRadioButton.Name = "mouseToggleRightRadioButton";
            this.mouseToggleRightRadioButton.Size = new System.Drawing.Size(76, 17);
            this.mouseToggleRightRadioButton.TabIndex = 2;
            this.mouseToggleRightRadioButton.Text = "Right Click";
            this.mouseToggleRightRadioButton.UseVisualStyleBackColor = true;
            // 
            // mouseToggleLeftRadioButton
            // 
            this.mouseToggleLeftRadioButton.AutoSize = true;
            this.mouseToggleLeftRadioButton.Location = new System.Drawing.Point(395, 36);
            this.mouseToggleLeftRadioButton.Name = "mouseToggleLeftRadioButton";
            this.mouseToggleLeftRadioButton.Size = new System.Drawing.Size(69, 17);
            this.mouseToggleLeftRadioButton.TabIndex = 1;
            this.mouseToggleLeftRadioButton.Text = "Left Click";
            this.mouseToggleLeftRadioButton.UseVisualStyleBackColor = true;
            // 
            // mouseToggleDisabledRadioButton
            // 
            this.mouseToggleDisabledRadioButton.AutoSize = true;
            this.mouseToggleDisabledRadioButton.Checked = true;
            this.mouseToggleDisabledRadioButton.Location = new System.Drawing.Point(395, 13);
            this.mouseToggleDisabledRadioButton.Name = "mouseToggleDisabledRadioButton";
            this.mouseToggleDisabledRadioButton.Size = new System.Drawing.Size(102, 17);
            this.mouseToggleDisabledRadioButton.TabIndex = 0;
            this.mouseToggleDisabledRadioButton.TabStop = true;
            this.mouseToggleDisabledRadioButton.Text = "Toggle Disabled";
            this.mouseToggleDisabledRadioButton.UseVisualStyleBackColor = true;
            // 
            // imageConversionGroupBox
            // 
            this.imageConversionGroupBox.Controls.Add(this.generateSBSCheckBox);
            this.imageConversionGroupBox.Controls.Add(this.reshadePerformanceCheckBox);
            this.imageConversionGroupBox.Controls.Add(this.moveWindowButton);
            this.imageConversionGroupBox.Controls.Add(this.dynamicVignetteLabel);
            this.imageConversionGroupBox.Controls.Add(this.reshadeCustomPresetCheckBox);
            this.imageConversionGroupBox.Controls.Add(this.reshadeCustomPresetEditButton);
            this.imageConversionGroupBox.Controls.Add(this.assignShaderKeyLabel);
            this.imageConversionGroupBox.Controls.Add(this.assignShaderKeyButton);
            this.imageConversionGroupBox.Controls.Add(this.gamePresetLabel);
            this.imageConversionGroupBox.Controls.Add(this.gamePresetComboBox);
            this.imageConversionGroupBox.Controls.Add(this.reshadeGamePathLabel);
            this.imageConversionGroupBox.Controls.Add(this.reshadeKeepPresetsCheckBox);
            this.imageConversionGroupBox.Controls.Add(this.reshadeSBSTestButton);
            this.imageConversionGroupBox.Controls.Add(this.dynamicVignetteTrackBar);
            this.imageConversionGroupBox.Location = new System.Drawing.Point(6, 7);
            this.imageConversionGroupBox.Name = "imageConversionGroupBox";
            this.imageConversionGroupBox.Size = new System.Drawing.Size(508, 178);
            this.imageConversionGroupBox.TabIndex = 31;
            this.imageConversionGroupBox.TabStop = false;
            this.imageConversionGroupBox.Text = "Image Conversion";
            // 
            // generateSBSCheckBox
            // 
            this.generateSBSCheckBox.AutoSize = true;
            this.generateSBSCheckBox.Checked = true;
            this.generateSBSCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.generateSBSCheckBox.Location = new System.Drawing.Point(370, 87);
            this.generateSBSCheckBox.Name = "generateSBSCheckBox";
            this.generateSBSCheckBox.Size = new System.Drawing.Size(94, 17);
            this.generateSBSCheckBox.TabIndex = 42;
            this.generateSBSCheckBox.Text = "Generate SBS";
            this.generateSBSCheckBox.UseVisualStyleBackColor = true;
            // 
            // reshadePerformanceCheckBox
            // 
            this.reshadePerformanceCheckBox.AutoSize = true;
            this.reshadePerformanceCheckBox.Location = new System.Drawing.Point(370, 64);
            this.reshadePerformanceCheckBox.Name = "reshadePerformanceCheckBox";
            this.reshadePerformanceCheckBox.Size = new System.Drawing.Size(109, 17);
            this.reshadePerformanceCheckBox.TabIndex = 35;
            this.reshadePerformanceCheckBox.Text = "Max Performance";
            this.reshadePerformanceCheckBox.UseVisualStyleBackColor = true;
            // 
            // moveWindowButton
            // 
            this.moveWindowButton.Location = new System.Drawing.Point(178, 133);
            this.moveWindowButton.Name = "moveWindowButton";
            this.moveWindowButton.Size = new System.Drawing.Size(91, 23);
            this.moveWindowButton.TabIndex = 41;
            this.moveWindowButton.Text = "Move Window";
            this.moveWindowButton.UseVisualStyleBackColor = true;
            this.moveWindowButton.Click += new System.EventHandler(moveWindowButton_Click);
            // 
            // dynamicVignetteLabel
            // 
            this.dynamicVignetteLabel.AutoSize = true;
            this.dynamicVignetteLabel.Location = new System.Drawing.Point(297, 133);
            this.dynamicVignetteLabel.Name = "dynamicVignetteLabel";
            this.dynamicVignetteLabel.Size = new System.Drawing.Size(90, 13);
            this.dynamicVignetteLabel.TabIndex = 33;
            this.dynamicVignetteLabel.Text = "Dynamic Vignette";
            // 
            // reshadeCustomPresetCheckBox
            // 
            this.reshadeCustomPresetCheckBox.AutoSize = true;
            this.reshadeCustomPresetCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.reshadeCustomPresetCheckBox.Location = new System.Drawing.Point(370, 36);
            this.reshadeCustomPresetCheckBox.Name = "reshadeCustomPresetCheckBox";
            this.reshadeCustomPresetCheckBox.Size = new System.Drawing.Size(94, 17);
            this.reshadeCustomPresetCheckBox.TabIndex = 40;
            this.reshadeCustomPresetCheckBox.Text = "Custom Preset";
            this.reshadeCustomPresetCheckBox.UseVisualStyleBackColor = false;
            // 
            // reshadeCustomPresetEditButton
            // 
            this.reshadeCustomPresetEditButton.Location = new System.Drawing.Point(463, 32);
            this.reshadeCustomPresetEditButton.Name = "reshadeCustomPresetEditButton";
            this.reshadeCustomPresetEditButton.Size = new System.Drawing.Size(39, 23);
            this.reshadeCustomPresetEditButton.TabIndex = 39;
            this.reshadeCustomPresetEditButton.Text = "Edit";
            this.reshadeCustomPresetEditButton.UseVisualStyleBackColor = true;
            this.reshadeCustomPresetEditButton.Click += new System.EventHandler(customPresetEditButton_Click);
            // 
            // assignShaderKeyLabel
            // 
            this.assignShaderKeyLabel.AutoSize = true;
            this.assignShaderKeyLabel.Location = new System.Drawing.Point(9, 159);
            this.assignShaderKeyLabel.Name = "assignShaderKeyLabel";
            this.assignShaderKeyLabel.Size = new System.Drawing.Size(140, 13);
            this.assignShaderKeyLabel.TabIndex = 37;
            this.assignShaderKeyLabel.Text = "UI Toggle Keys [7] [8] [9] [0]";
            // 
            // assignShaderKeyButton
            // 
            this.assignShaderKeyButton.Location = new System.Drawing.Point(12, 133);
            this.assignShaderKeyButton.Name = "assignShaderKeyButton";
            this.assignShaderKeyButton.Size = new System.Drawing.Size(158, 23);
            this.assignShaderKeyButton.TabIndex = 36;
            this.assignShaderKeyButton.Text = "Assign UI Page Toggle Keys";
            this.assignShaderKeyButton.UseVisualStyleBackColor = true;
            this.assignShaderKeyButton.Click += new System.EventHandler(assignShaderKeyButton_Click);
            // 
            // gamePresetLabel
            // 
            this.gamePresetLabel.AutoSize = true;
            this.gamePresetLabel.Location = new System.Drawing.Point(5, 22);
            this.gamePresetLabel.Name = "gamePresetLabel";
            this.gamePresetLabel.Size = new System.Drawing.Size(68, 13);
            this.gamePresetLabel.TabIndex = 34;
            this.gamePresetLabel.Text = "Game Preset";
            // 
            // gamePresetComboBox
            // 
            this.gamePresetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gamePresetComboBox.FormattingEnabled = true;
            this.gamePresetComboBox.Location = new System.Drawing.Point(79, 19);
            this.gamePresetComboBox.Name = "gamePresetComboBox";
            this.gamePresetComboBox.Size = new System.Drawing.Size(180, 21);
            this.gamePresetComboBox.TabIndex = 30;
            this.gamePresetComboBox.SelectedIndexChanged += new System.EventHandler(gamePresetComboBox_SelectedIndexChanged);
            // 
            // reshadeGamePathLabel
            // 
            this.reshadeGamePathLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.reshadeGamePathLabel.Location = new System.Drawing.Point(6, 46);
            this.reshadeGamePathLabel.Name = "reshadeGamePathLabel";
            this.reshadeGamePathLabel.Size = new System.Drawing.Size(354, 68);
            this.reshadeGamePathLabel.TabIndex = 33;
            this.reshadeGamePathLabel.Text = "No Game Selected!";
            this.reshadeGamePathLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // reshadeKeepPresetsCheckBox
            // 
            this.reshadeKeepPresetsCheckBox.AutoSize = true;
            this.reshadeKeepPresetsCheckBox.Checked = true;
            this.reshadeKeepPresetsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.reshadeKeepPresetsCheckBox.Location = new System.Drawing.Point(370, 9);
            this.reshadeKeepPresetsCheckBox.Name = "reshadeKeepPresetsCheckBox";
            this.reshadeKeepPresetsCheckBox.Size = new System.Drawing.Size(89, 17);
            this.reshadeKeepPresetsCheckBox.TabIndex = 32;
            this.reshadeKeepPresetsCheckBox.Text = "Keep Presets";
            this.reshadeKeepPresetsCheckBox.UseVisualStyleBackColor = true;
            // 
            // reshadeSBSTestButton
            // 
            this.reshadeSBSTestButton.Location = new System.Drawing.Point(265, 18);
            this.reshadeSBSTestButton.Name = "reshadeSBSTestButton";
            this.reshadeSBSTestButton.Size = new System.Drawing.Size(95, 23);
            this.reshadeSBSTestButton.TabIndex = 30;
            this.reshadeSBSTestButton.Text = "Install";
            this.reshadeSBSTestButton.UseVisualStyleBackColor = true;
            this.reshadeSBSTestButton.Click += new System.EventHandler(reshadeSBSTestButton_Click);
            // 
            // dynamicVignetteTrackBar
            // 
            this.dynamicVignetteTrackBar.Location = new System.Drawing.Point(393, 127);
            this.dynamicVignetteTrackBar.Maximum = 30;
            this.dynamicVignetteTrackBar.Name = "dynamicVignetteTrackBar";
            this.dynamicVignetteTrackBar.Size = new System.Drawing.Size(104, 45);
            this.dynamicVignetteTrackBar.TabIndex = 32;
            this.dynamicVignetteTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // nonVRConversionUsageLinkLabel
            // 
            this.nonVRConversionUsageLinkLabel.AutoSize = true;
            this.nonVRConversionUsageLinkLabel.Location = new System.Drawing.Point(419, 312);
            this.nonVRConversionUsageLinkLabel.Name = "nonVRConversionUsageLinkLabel";
            this.nonVRConversionUsageLinkLabel.Size = new System.Drawing.Size(95, 13);
            this.nonVRConversionUsageLinkLabel.TabIndex = 38;
            this.nonVRConversionUsageLinkLabel.TabStop = true;
            this.nonVRConversionUsageLinkLabel.Text = "Usage Instructions";
            this.nonVRConversionUsageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(nonVRConversionUsageLinkLabel_LinkClicked);
            // 
            // headPositionTrackerTabPage
            // 
            this.headPositionTrackerTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.headPositionTrackerTabPage.Controls.Add(this.label1);
            this.headPositionTrackerTabPage.Controls.Add(this.positionColorSelectedPanel);
            this.headPositionTrackerTabPage.Controls.Add(this.positionSmoothTrackBar);
            this.headPositionTrackerTabPage.Controls.Add(this.positionSmoothLabel);
            this.headPositionTrackerTabPage.Controls.Add(this.positionTrackingLinkLabel);
            this.headPositionTrackerTabPage.Controls.Add(this.positionAltDetectCheckBox);
            this.headPositionTrackerTabPage.Controls.Add(this.positionSensitivityTrackBar);
            this.headPositionTrackerTabPage.Controls.Add(this.depthGroupBox);
            this.headPositionTrackerTabPage.Controls.Add(this.ledsGroupBox);
            this.headPositionTrackerTabPage.Controls.Add(this.positionColorMarginTrackBar);
            this.headPositionTrackerTabPage.Controls.Add(this.positionColorMarginLabel);
            this.headPositionTrackerTabPage.Controls.Add(this.positionCameraPropertiesDefaultButton);
            this.headPositionTrackerTabPage.Controls.Add(this.positionCameraPropertiesLabel);
            this.headPositionTrackerTabPage.Controls.Add(this.positionColorPanel);
            this.headPositionTrackerTabPage.Controls.Add(this.maskPreviewCheckbox);
            this.headPositionTrackerTabPage.Controls.Add(this.invertXPositionTrackerCheckBox);
            this.headPositionTrackerTabPage.Controls.Add(this.webcamComboBox);
            this.headPositionTrackerTabPage.Controls.Add(this.testTrackingButton);
            this.headPositionTrackerTabPage.Controls.Add(this.positionTrackingCheckBox);
            this.headPositionTrackerTabPage.Controls.Add(this.positionSensitivityLabel);
            this.headPositionTrackerTabPage.Controls.Add(this.positionCameraPropertiesTextBox);
            this.headPositionTrackerTabPage.Controls.Add(this.trackingPictureBox);
            this.headPositionTrackerTabPage.Location = new System.Drawing.Point(4, 22);
            this.headPositionTrackerTabPage.Name = "headPositionTrackerTabPage";
            this.headPositionTrackerTabPage.Size = new System.Drawing.Size(523, 331);
            this.headPositionTrackerTabPage.TabIndex = 3;
            this.headPositionTrackerTabPage.Text = "Webcam";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(53, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(220, 15);
            this.label1.TabIndex = 43;
            this.label1.Text = "ALPHA STAGE - EXPERIMENTAL!";
            // 
            // positionColorSelectedPanel
            // 
            this.positionColorSelectedPanel.BackColor = System.Drawing.Color.Black;
            this.positionColorSelectedPanel.Location = new System.Drawing.Point(162, 208);
            this.positionColorSelectedPanel.Name = "positionColorSelectedPanel";
            this.positionColorSelectedPanel.Size = new System.Drawing.Size(158, 10);
            this.positionColorSelectedPanel.TabIndex = 42;
            this.positionColorSelectedPanel.Visible = false;
            // 
            // positionSmoothTrackBar
            // 
            this.positionSmoothTrackBar.LargeChange = 1;
            this.positionSmoothTrackBar.Location = new System.Drawing.Point(202, 255);
            this.positionSmoothTrackBar.Maximum = 90;
            this.positionSmoothTrackBar.Name = "positionSmoothTrackBar";
            this.positionSmoothTrackBar.Size = new System.Drawing.Size(121, 45);
            this.positionSmoothTrackBar.TabIndex = 41;
            this.positionSmoothTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.positionSmoothTrackBar.Value = 65;
            this.positionSmoothTrackBar.ValueChanged += new System.EventHandler(positionSmoothtrackBar_ValueChanged);
            // 
            // positionSmoothLabel
            // 
            this.positionSmoothLabel.AutoSize = true;
            this.positionSmoothLabel.Location = new System.Drawing.Point(130, 255);
            this.positionSmoothLabel.Name = "positionSmoothLabel";
            this.positionSmoothLabel.Size = new System.Drawing.Size(68, 13);
            this.positionSmoothLabel.TabIndex = 40;
            this.positionSmoothLabel.Text = "Smooth Filter";
            // 
            // positionTrackingLinkLabel
            // 
            this.positionTrackingLinkLabel.AutoSize = true;
            this.positionTrackingLinkLabel.Location = new System.Drawing.Point(3, 312);
            this.positionTrackingLinkLabel.Name = "positionTrackingLinkLabel";
            this.positionTrackingLinkLabel.Size = new System.Drawing.Size(95, 13);
            this.positionTrackingLinkLabel.TabIndex = 39;
            this.positionTrackingLinkLabel.TabStop = true;
            this.positionTrackingLinkLabel.Text = "Usage Instructions";
            this.positionTrackingLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(positionTrackingLinkLabel_LinkClicked);
            // 
            // positionAltDetectCheckBox
            // 
            this.positionAltDetectCheckBox.AutoSize = true;
            this.positionAltDetectCheckBox.Location = new System.Drawing.Point(400, 171);
            this.positionAltDetectCheckBox.Name = "positionAltDetectCheckBox";
            this.positionAltDetectCheckBox.Size = new System.Drawing.Size(90, 17);
            this.positionAltDetectCheckBox.TabIndex = 38;
            this.positionAltDetectCheckBox.Text = "Alt. Detection";
            this.positionAltDetectCheckBox.UseVisualStyleBackColor = true;
            this.positionAltDetectCheckBox.CheckedChanged += new System.EventHandler(positionAltDetectCheckBox_CheckedChanged);
            // 
            // positionSensitivityTrackBar
            // 
            this.positionSensitivityTrackBar.LargeChange = 10;
            this.positionSensitivityTrackBar.Location = new System.Drawing.Point(398, 143);
            this.positionSensitivityTrackBar.Maximum = 100;
            this.positionSensitivityTrackBar.Minimum = 10;
            this.positionSensitivityTrackBar.Name = "positionSensitivityTrackBar";
            this.positionSensitivityTrackBar.Size = new System.Drawing.Size(121, 45);
            this.positionSensitivityTrackBar.TabIndex = 5;
            this.positionSensitivityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.positionSensitivityTrackBar.Value = 50;
            this.positionSensitivityTrackBar.ValueChanged += new System.EventHandler(updateUISettings);
            // 
            // depthGroupBox
            // 
            this.depthGroupBox.Controls.Add(this.positionPointDistanceDepthRadioButton);
            this.depthGroupBox.Controls.Add(this.positionAreaDepthRadioButton);
            this.depthGroupBox.Controls.Add(this.positionNoDepthRadioButton);
            this.depthGroupBox.Location = new System.Drawing.Point(329, 212);
            this.depthGroupBox.Name = "depthGroupBox";
            this.depthGroupBox.Size = new System.Drawing.Size(79, 88);
            this.depthGroupBox.TabIndex = 37;
            this.depthGroupBox.TabStop = false;
            this.depthGroupBox.Text = "Depth";
            // 
            // positionPointDistanceDepthRadioButton
            // 
            this.positionPointDistanceDepthRadioButton.AutoSize = true;
            this.positionPointDistanceDepthRadioButton.Location = new System.Drawing.Point(9, 65);
            this.positionPointDistanceDepthRadioButton.Name = "positionPointDistanceDepthRadioButton";
            this.positionPointDistanceDepthRadioButton.Size = new System.Drawing.Size(62, 17);
            this.positionPointDistanceDepthRadioButton.TabIndex = 37;
            this.positionPointDistanceDepthRadioButton.TabStop = true;
            this.positionPointDistanceDepthRadioButton.Text = "Mode B";
            this.positionPointDistanceDepthRadioButton.UseVisualStyleBackColor = true;
            // 
            // positionAreaDepthRadioButton
            // 
            this.positionAreaDepthRadioButton.AutoSize = true;
            this.positionAreaDepthRadioButton.Location = new System.Drawing.Point(9, 42);
            this.positionAreaDepthRadioButton.Name = "positionAreaDepthRadioButton";
            this.positionAreaDepthRadioButton.Size = new System.Drawing.Size(62, 17);
            this.positionAreaDepthRadioButton.TabIndex = 36;
            this.positionAreaDepthRadioButton.TabStop = true;
            this.positionAreaDepthRadioButton.Text = "Mode A";
            this.positionAreaDepthRadioButton.UseVisualStyleBackColor = true;
            // 
            // positionNoDepthRadioButton
            // 
            this.positionNoDepthRadioButton.AutoSize = true;
            this.positionNoDepthRadioButton.Checked = true;
            this.positionNoDepthRadioButton.Location = new System.Drawing.Point(9, 19);
            this.positionNoDepthRadioButton.Name = "positionNoDepthRadioButton";
            this.positionNoDepthRadioButton.Size = new System.Drawing.Size(66, 17);
            this.positionNoDepthRadioButton.TabIndex = 35;
            this.positionNoDepthRadioButton.TabStop = true;
            this.positionNoDepthRadioButton.Text = "Disabled";
            this.positionNoDepthRadioButton.UseVisualStyleBackColor = true;
            // 
            // ledsGroupBox
            // 
            this.ledsGroupBox.Controls.Add(this.positionAllLedsRadioButton);
            this.ledsGroupBox.Controls.Add(this.positionSingleLedRadioButton);
            this.ledsGroupBox.Controls.Add(this.positionNoLedsRadioButton);
            this.ledsGroupBox.Location = new System.Drawing.Point(431, 212);
            this.ledsGroupBox.Name = "ledsGroupBox";
            this.ledsGroupBox.Size = new System.Drawing.Size(79, 88);
            this.ledsGroupBox.TabIndex = 36;
            this.ledsGroupBox.TabStop = false;
            this.ledsGroupBox.Text = "Leds";
            // 
            // positionAllLedsRadioButton
            // 
            this.positionAllLedsRadioButton.AutoSize = true;
            this.positionAllLedsRadioButton.Location = new System.Drawing.Point(9, 65);
            this.positionAllLedsRadioButton.Name = "positionAllLedsRadioButton";
            this.positionAllLedsRadioButton.Size = new System.Drawing.Size(36, 17);
            this.positionAllLedsRadioButton.TabIndex = 37;
            this.positionAllLedsRadioButton.Text = "All";
            this.positionAllLedsRadioButton.UseVisualStyleBackColor = true;
            // 
            // positionSingleLedRadioButton
            // 
            this.positionSingleLedRadioButton.AutoSize = true;
            this.positionSingleLedRadioButton.Location = new System.Drawing.Point(9, 42);
            this.positionSingleLedRadioButton.Name = "positionSingleLedRadioButton";
            this.positionSingleLedRadioButton.Size = new System.Drawing.Size(54, 17);
            this.positionSingleLedRadioButton.TabIndex = 36;
            this.positionSingleLedRadioButton.Text = "Single";
            this.positionSingleLedRadioButton.UseVisualStyleBackColor = true;
            this.positionSingleLedRadioButton.CheckedChanged += new System.EventHandler(positionSingleLedRadioButton_CheckedChanged);
            // 
            // positionNoLedsRadioButton
            // 
            this.positionNoLedsRadioButton.AutoSize = true;
            this.positionNoLedsRadioButton.Checked = true;
            this.positionNoLedsRadioButton.Location = new System.Drawing.Point(9, 19);
            this.positionNoLedsRadioButton.Name = "positionNoLedsRadioButton";
            this.positionNoLedsRadioButton.Size = new System.Drawing.Size(51, 17);
            this.positionNoLedsRadioButton.TabIndex = 35;
            this.positionNoLedsRadioButton.TabStop = true;
            this.positionNoLedsRadioButton.Text = "None";
            this.positionNoLedsRadioButton.UseVisualStyleBackColor = true;
            // 
            // positionColorMarginTrackBar
            // 
            this.positionColorMarginTrackBar.LargeChange = 10;
            this.positionColorMarginTrackBar.Location = new System.Drawing.Point(398, 110);
            this.positionColorMarginTrackBar.Maximum = 50;
            this.positionColorMarginTrackBar.Minimum = 1;
            this.positionColorMarginTrackBar.Name = "positionColorMarginTrackBar";
            this.positionColorMarginTrackBar.Size = new System.Drawing.Size(121, 45);
            this.positionColorMarginTrackBar.TabIndex = 33;
            this.positionColorMarginTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.positionColorMarginTrackBar.Value = 20;
            this.positionColorMarginTrackBar.ValueChanged += new System.EventHandler(positionColorMarginTrackBar_ValueChanged);
            // 
            // positionColorMarginLabel
            // 
            this.positionColorMarginLabel.AutoSize = true;
            this.positionColorMarginLabel.Location = new System.Drawing.Point(326, 110);
            this.positionColorMarginLabel.Name = "positionColorMarginLabel";
            this.positionColorMarginLabel.Size = new System.Drawing.Size(66, 13);
            this.positionColorMarginLabel.TabIndex = 32;
            this.positionColorMarginLabel.Text = "Color Range";
            // 
            // positionCameraPropertiesDefaultButton
            // 
            this.positionCameraPropertiesDefaultButton.Location = new System.Drawing.Point(230, 224);
            this.positionCameraPropertiesDefaultButton.Name = "positionCameraPropertiesDefaultButton";
            this.positionCameraPropertiesDefaultButton.Size = new System.Drawing.Size(90, 23);
            this.positionCameraPropertiesDefaultButton.TabIndex = 31;
            this.positionCameraPropertiesDefaultButton.Text = "Set Properties";
            this.positionCameraPropertiesDefaultButton.UseVisualStyleBackColor = true;
            this.positionCameraPropertiesDefaultButton.Click += new System.EventHandler(positionCameraPropertiesDefaultButton_Click);
            // 
            // positionCameraPropertiesLabel
            // 
            this.positionCameraPropertiesLabel.AutoSize = true;
            this.positionCameraPropertiesLabel.Location = new System.Drawing.Point(131, 229);
            this.positionCameraPropertiesLabel.Name = "positionCameraPropertiesLabel";
            this.positionCameraPropertiesLabel.Size = new System.Drawing.Size(93, 13);
            this.positionCameraPropertiesLabel.TabIndex = 30;
            this.positionCameraPropertiesLabel.Text = "Camera Properties";
            // 
            // positionColorPanel
            // 
            this.positionColorPanel.BackColor = System.Drawing.Color.Black;
            this.positionColorPanel.Location = new System.Drawing.Point(3, 208);
            this.positionColorPanel.Name = "positionColorPanel";
            this.positionColorPanel.Size = new System.Drawing.Size(158, 10);
            this.positionColorPanel.TabIndex = 28;
            this.positionColorPanel.Visible = false;
            // 
            // maskPreviewCheckbox
            // 
            this.maskPreviewCheckbox.AutoSize = true;
            this.maskPreviewCheckbox.Location = new System.Drawing.Point(326, 85);
            this.maskPreviewCheckbox.Name = "maskPreviewCheckbox";
            this.maskPreviewCheckbox.Size = new System.Drawing.Size(105, 17);
            this.maskPreviewCheckbox.TabIndex = 25;
            this.maskPreviewCheckbox.Text = "Masked Preview";
            this.maskPreviewCheckbox.UseVisualStyleBackColor = true;
            this.maskPreviewCheckbox.CheckedChanged += new System.EventHandler(this.maskPreviewCheckbox_CheckedChanged);
            // 
            // invertXPositionTrackerCheckBox
            // 
            this.invertXPositionTrackerCheckBox.AutoSize = true;
            this.invertXPositionTrackerCheckBox.Checked = true;
            this.invertXPositionTrackerCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.invertXPositionTrackerCheckBox.Location = new System.Drawing.Point(326, 171);
            this.invertXPositionTrackerCheckBox.Name = "invertXPositionTrackerCheckBox";
            this.invertXPositionTrackerCheckBox.Size = new System.Drawing.Size(63, 17);
            this.invertXPositionTrackerCheckBox.TabIndex = 17;
            this.invertXPositionTrackerCheckBox.Text = "Invert X";
            this.invertXPositionTrackerCheckBox.UseVisualStyleBackColor = true;
            this.invertXPositionTrackerCheckBox.CheckedChanged += new System.EventHandler(updateUISettings);
            // 
            // webcamComboBox
            // 
            this.webcamComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.webcamComboBox.FormattingEnabled = true;
            this.webcamComboBox.Location = new System.Drawing.Point(326, 29);
            this.webcamComboBox.Name = "webcamComboBox";
            this.webcamComboBox.Size = new System.Drawing.Size(193, 21);
            this.webcamComboBox.TabIndex = 12;
            this.webcamComboBox.Click += new System.EventHandler(webcamComboBox_Click);
            // 
            // testTrackingButton
            // 
            this.testTrackingButton.Location = new System.Drawing.Point(325, 56);
            this.testTrackingButton.Name = "testTrackingButton";
            this.testTrackingButton.Size = new System.Drawing.Size(195, 23);
            this.testTrackingButton.TabIndex = 11;
            this.testTrackingButton.Text = "Test";
            this.testTrackingButton.UseVisualStyleBackColor = true;
            this.testTrackingButton.Click += new System.EventHandler(testTrackingButton_Click);
            // 
            // positionTrackingCheckBox
            // 
            this.positionTrackingCheckBox.AutoSize = true;
            this.positionTrackingCheckBox.Checked = true;
            this.positionTrackingCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.positionTrackingCheckBox.Location = new System.Drawing.Point(326, 7);
            this.positionTrackingCheckBox.Name = "positionTrackingCheckBox";
            this.positionTrackingCheckBox.Size = new System.Drawing.Size(152, 17);
            this.positionTrackingCheckBox.TabIndex = 7;
            this.positionTrackingCheckBox.Text = "Enable Positional Tracking";
            this.positionTrackingCheckBox.UseVisualStyleBackColor = true;
            // 
            // positionSensitivityLabel
            // 
            this.positionSensitivityLabel.AutoSize = true;
            this.positionSensitivityLabel.Location = new System.Drawing.Point(326, 143);
            this.positionSensitivityLabel.Name = "positionSensitivityLabel";
            this.positionSensitivityLabel.Size = new System.Drawing.Size(34, 13);
            this.positionSensitivityLabel.TabIndex = 4;
            this.positionSensitivityLabel.Text = "Scale";
            // 
            // positionCameraPropertiesTextBox
            // 
            this.positionCameraPropertiesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.positionCameraPropertiesTextBox.Location = new System.Drawing.Point(3, 224);
            this.positionCameraPropertiesTextBox.Multiline = true;
            this.positionCameraPropertiesTextBox.Name = "positionCameraPropertiesTextBox";
            this.positionCameraPropertiesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.positionCameraPropertiesTextBox.Size = new System.Drawing.Size(122, 23);
            this.positionCameraPropertiesTextBox.TabIndex = 29;
            this.positionCameraPropertiesTextBox.Text = "AutoExposure=0\r\nBrightness=10\r\nContrast=1\r\nAutofocus=0\r\nGamma=1\r\nSharpness=0\r\nSatu" +
    "ration=50\r\nGain=5\r\nExposure=10";
            this.positionCameraPropertiesTextBox.Visible = false;
            this.positionCameraPropertiesTextBox.TextChanged += new System.EventHandler(this.positionCameraPropertiesTextBox_TextChanged);
            // 
            // trackingPictureBox
            // 
            this.trackingPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.trackingPictureBox.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
            this.trackingPictureBox.Location = new System.Drawing.Point(3, 7);
            this.trackingPictureBox.Name = "trackingPictureBox";
            this.trackingPictureBox.Size = new System.Drawing.Size(317, 202);
            this.trackingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.trackingPictureBox.TabIndex = 2;
            this.trackingPictureBox.TabStop = false;
            this.trackingPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trackingPictureBox_MouseClick);
            this.trackingPictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackingPictureBox_MouseMove);
            // 
            // handPositionTabPage
            // 
            this.handPositionTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.handPositionTabPage.Controls.Add(this.assignedMouseLockToggleKeyLabel);
            this.handPositionTabPage.Controls.Add(this.mouseLockToggleAssignButton);
            this.handPositionTabPage.Controls.Add(this.btControllerHeadLabel);
            this.handPositionTabPage.Controls.Add(this.btControllerHeadComboBox);
            this.handPositionTabPage.Controls.Add(this.virtualArmLengthLabel);
            this.handPositionTabPage.Controls.Add(this.virtualArmLengthTrackBar);
            this.handPositionTabPage.Controls.Add(this.handRollOffsetValueLabel);
            this.handPositionTabPage.Controls.Add(this.handRollOffsetLabel);
            this.handPositionTabPage.Controls.Add(this.handRollOffsetTrackBar);
            this.handPositionTabPage.Controls.Add(this.handPitchOffsetValueLabel);
            this.handPositionTabPage.Controls.Add(this.handPitchOffsetLabel);
            this.handPositionTabPage.Controls.Add(this.handPitchOffsetTrackBar);
            this.handPositionTabPage.Controls.Add(this.rotateWithHeadsetCheckBox);
            this.handPositionTabPage.Controls.Add(this.followHeadsetCheckBox);
            this.handPositionTabPage.Controls.Add(this.handPositionLabel);
            this.handPositionTabPage.Controls.Add(this.handZLabel);
            this.handPositionTabPage.Controls.Add(this.handYLabel);
            this.handPositionTabPage.Controls.Add(this.handXLabel);
            this.handPositionTabPage.Controls.Add(this.btControllerLeftLabel);
            this.handPositionTabPage.Controls.Add(this.btControllerRightLabel);
            this.handPositionTabPage.Controls.Add(this.garvadexHandLinkLabel);
            this.handPositionTabPage.Controls.Add(this.btControllerLeftComboBox);
            this.handPositionTabPage.Controls.Add(this.handZTrackBar);
            this.handPositionTabPage.Controls.Add(this.btControllerRightComboBox);
            this.handPositionTabPage.Controls.Add(this.handYTrackBar);
            this.handPositionTabPage.Controls.Add(this.handXTrackBar);
            this.handPositionTabPage.Location = new System.Drawing.Point(4, 22);
            this.handPositionTabPage.Name = "handPositionTabPage";
            this.handPositionTabPage.Size = new System.Drawing.Size(523, 331);
            this.handPositionTabPage.TabIndex = 7;
            this.handPositionTabPage.Text = "Tracking";
            // 
            // assignedMouseLockToggleKeyLabel
            // 
            this.assignedMouseLockToggleKeyLabel.AutoSize = true;
            this.assignedMouseLockToggleKeyLabel.Location = new System.Drawing.Point(207, 262);
            this.assignedMouseLockToggleKeyLabel.Name = "assignedMouseLockToggleKeyLabel";
            this.assignedMouseLockToggleKeyLabel.Size = new System.Drawing.Size(33, 13);
            this.assignedMouseLockToggleKeyLabel.TabIndex = 50;
            this.assignedMouseLockToggleKeyLabel.Text = "None";
            // 
            // mouseLockToggleAssignButton
            // 
            this.mouseLockToggleAssignButton.Location = new System.Drawing.Point(48, 257);
            this.mouseLockToggleAssignButton.Name = "mouseLockToggleAssignButton";
            this.mouseLockToggleAssignButton.Size = new System.Drawing.Size(153, 23);
            this.mouseLockToggleAssignButton.TabIndex = 49;
            this.mouseLockToggleAssignButton.Text = "Assign Mouse Lock Key";
            this.mouseLockToggleAssignButton.UseVisualStyleBackColor = true;
            this.mouseLockToggleAssignButton.Click += new System.EventHandler(mouseLockToggleAssignButton_Click);
            // 
            // btControllerHeadLabel
            // 
            this.btControllerHeadLabel.AutoSize = true;
            this.btControllerHeadLabel.Location = new System.Drawing.Point(123, 11);
            this.btControllerHeadLabel.Name = "btControllerHeadLabel";
            this.btControllerHeadLabel.Size = new System.Drawing.Size(70, 13);
            this.btControllerHeadLabel.TabIndex = 48;
            this.btControllerHeadLabel.Text = "Head Device";
            // 
            // btControllerHeadComboBox
            // 
            this.btControllerHeadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.btControllerHeadComboBox.DropDownWidth = 250;
            this.btControllerHeadComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btControllerHeadComboBox.FormattingEnabled = true;
            this.btControllerHeadComboBox.Location = new System.Drawing.Point(199, 8);
            this.btControllerHeadComboBox.Name = "btControllerHeadComboBox";
            this.btControllerHeadComboBox.Size = new System.Drawing.Size(150, 21);
            this.btControllerHeadComboBox.TabIndex = 47;
            // 
            // virtualArmLengthLabel
            // 
            this.virtualArmLengthLabel.AutoSize = true;
            this.virtualArmLengthLabel.Location = new System.Drawing.Point(13, 206);
            this.virtualArmLengthLabel.Name = "virtualArmLengthLabel";
            this.virtualArmLengthLabel.Size = new System.Drawing.Size(93, 13);
            this.virtualArmLengthLabel.TabIndex = 46;
            this.virtualArmLengthLabel.Text = "Virtual Arm Length";
            // 
            // virtualArmLengthTrackBar
            // 
            this.virtualArmLengthTrackBar.Location = new System.Drawing.Point(111, 206);
            this.virtualArmLengthTrackBar.Maximum = 50;
            this.virtualArmLengthTrackBar.Name = "virtualArmLengthTrackBar";
            this.virtualArmLengthTrackBar.Size = new System.Drawing.Size(104, 45);
            this.virtualArmLengthTrackBar.TabIndex = 45;
            this.virtualArmLengthTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.virtualArmLengthTrackBar.Value = 20;
            this.virtualArmLengthTrackBar.ValueChanged += new System.EventHandler(updateUISettings);
            // 
            // handRollOffsetValueLabel
            // 
            this.handRollOffsetValueLabel.AutoSize = true;
            this.handRollOffsetValueLabel.Location = new System.Drawing.Point(419, 206);
            this.handRollOffsetValueLabel.Name = "handRollOffsetValueLabel";
            this.handRollOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
            this.handRollOffsetValueLabel.TabIndex = 44;
            this.handRollOffsetValueLabel.Text = "0";
            // 
            // handRollOffsetLabel
            // 
            this.handRollOffsetLabel.AutoSize = true;
            this.handRollOffsetLabel.Location = new System.Drawing.Point(241, 206);
            this.handRollOffsetLabel.Name = "handRollOffsetLabel";
            this.handRollOffsetLabel.Size = new System.Drawing.Size(56, 13);
            this.handRollOffsetLabel.TabIndex = 43;
            this.handRollOffsetLabel.Text = "Roll Offset";
            // 
            // handRollOffsetTrackBar
            // 
            this.handRollOffsetTrackBar.LargeChange = 1;
            this.handRollOffsetTrackBar.Location = new System.Drawing.Point(309, 206);
            this.handRollOffsetTrackBar.Maximum = 100;
            this.handRollOffsetTrackBar.Minimum = -100;
            this.handRollOffsetTrackBar.Name = "handRollOffsetTrackBar";
            this.handRollOffsetTrackBar.Size = new System.Drawing.Size(104, 45);
            this.handRollOffsetTrackBar.TabIndex = 42;
            this.handRollOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.handRollOffsetTrackBar.Value = -30;
            this.handRollOffsetTrackBar.ValueChanged += new System.EventHandler(handRollOffsetTrackBar_ValueChanged);
            // 
            // handPitchOffsetValueLabel
            // 
            this.handPitchOffsetValueLabel.AutoSize = true;
            this.handPitchOffsetValueLabel.Location = new System.Drawing.Point(419, 174);
            this.handPitchOffsetValueLabel.Name = "handPitchOffsetValueLabel";
            this.handPitchOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
            this.handPitchOffsetValueLabel.TabIndex = 41;
            this.handPitchOffsetValueLabel.Text = "0";
            // 
            // handPitchOffsetLabel
            // 
            this.handPitchOffsetLabel.AutoSize = true;
            this.handPitchOffsetLabel.Location = new System.Drawing.Point(241, 174);
            this.handPitchOffsetLabel.Name = "handPitchOffsetLabel";
            this.handPitchOffsetLabel.Size = new System.Drawing.Size(62, 13);
            this.handPitchOffsetLabel.TabIndex = 40;
            this.handPitchOffsetLabel.Text = "Pitch Offset";
            // 
            // handPitchOffsetTrackBar
            // 
            this.handPitchOffsetTrackBar.LargeChange = 1;
            this.handPitchOffsetTrackBar.Location = new System.Drawing.Point(309, 174);
            this.handPitchOffsetTrackBar.Maximum = 100;
            this.handPitchOffsetTrackBar.Minimum = -100;
            this.handPitchOffsetTrackBar.Name = "handPitchOffsetTrackBar";
            this.handPitchOffsetTrackBar.Size = new System.Drawing.Size(104, 45);
            this.handPitchOffsetTrackBar.TabIndex = 39;
            this.handPitchOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.handPitchOffsetTrackBar.Value = -30;
            this.handPitchOffsetTrackBar.ValueChanged += new System.EventHandler(handPitchOffsetTrackBar_ValueChanged);
            // 
            // rotateWithHeadsetCheckBox
            // 
            this.rotateWithHeadsetCheckBox.AutoSize = true;
            this.rotateWithHeadsetCheckBox.Checked = true;
            this.rotateWithHeadsetCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.rotateWithHeadsetCheckBox.Location = new System.Drawing.Point(239, 123);
            this.rotateWithHeadsetCheckBox.Name = "rotateWithHeadsetCheckBox";
            this.rotateWithHeadsetCheckBox.Size = new System.Drawing.Size(126, 17);
            this.rotateWithHeadsetCheckBox.TabIndex = 38;
            this.rotateWithHeadsetCheckBox.Text = "Rotate With Headset";
            this.rotateWithHeadsetCheckBox.UseVisualStyleBackColor = true;
            this.rotateWithHeadsetCheckBox.CheckedChanged += new System.EventHandler(updateUISettings);
            // 
            // followHeadsetCheckBox
            // 
            this.followHeadsetCheckBox.AutoSize = true;
            this.followHeadsetCheckBox.Checked = true;
            this.followHeadsetCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.followHeadsetCheckBox.Location = new System.Drawing.Point(239, 95);
            this.followHeadsetCheckBox.Name = "followHeadsetCheckBox";
            this.followHeadsetCheckBox.Size = new System.Drawing.Size(99, 17);
            this.followHeadsetCheckBox.TabIndex = 37;
            this.followHeadsetCheckBox.Text = "Follow Headset";
            this.followHeadsetCheckBox.UseVisualStyleBackColor = true;
            this.followHeadsetCheckBox.CheckedChanged += new System.EventHandler(updateUISettings);
            // 
            // handPositionLabel
            // 
            this.handPositionLabel.AutoSize = true;
            this.handPositionLabel.Location = new System.Drawing.Point(13, 79);
            this.handPositionLabel.Name = "handPositionLabel";
            this.handPositionLabel.Size = new System.Drawing.Size(96, 13);
            this.handPositionLabel.TabIndex = 36;
            this.handPositionLabel.Text = "Controllers Position";
            // 
            // handZLabel
            // 
            this.handZLabel.AutoSize = true;
            this.handZLabel.Location = new System.Drawing.Point(13, 159);
            this.handZLabel.Name = "handZLabel";
            this.handZLabel.Size = new System.Drawing.Size(14, 13);
            this.handZLabel.TabIndex = 35;
            this.handZLabel.Text = "Z";
            // 
            // handYLabel
            // 
            this.handYLabel.AutoSize = true;
            this.handYLabel.Location = new System.Drawing.Point(13, 127);
            this.handYLabel.Name = "handYLabel";
            this.handYLabel.Size = new System.Drawing.Size(14, 13);
            this.handYLabel.TabIndex = 34;
            this.handYLabel.Text = "Y";
            // 
            // handXLabel
            // 
            this.handXLabel.AutoSize = true;
            this.handXLabel.Location = new System.Drawing.Point(13, 95);
            this.handXLabel.Name = "handXLabel";
            this.handXLabel.Size = new System.Drawing.Size(14, 13);
            this.handXLabel.TabIndex = 33;
            this.handXLabel.Text = "X";
            // 
            // btControllerLeftLabel
            // 
            this.btControllerLeftLabel.AutoSize = true;
            this.btControllerLeftLabel.Location = new System.Drawing.Point(3, 38);
            this.btControllerLeftLabel.Name = "btControllerLeftLabel";
            this.btControllerLeftLabel.Size = new System.Drawing.Size(91, 13);
            this.btControllerLeftLabel.TabIndex = 32;
            this.btControllerLeftLabel.Text = "Left Hand Device";
            // 
            // btControllerRightLabel
            // 
            this.btControllerRightLabel.AutoSize = true;
            this.btControllerRightLabel.Location = new System.Drawing.Point(266, 38);
            this.btControllerRightLabel.Name = "btControllerRightLabel";
            this.btControllerRightLabel.Size = new System.Drawing.Size(98, 13);
            this.btControllerRightLabel.TabIndex = 31;
            this.btControllerRightLabel.Text = "Right Hand Device";
            // 
            // garvadexHandLinkLabel
            // 
            this.garvadexHandLinkLabel.AutoSize = true;
            this.garvadexHandLinkLabel.Location = new System.Drawing.Point(13, 312);
            this.garvadexHandLinkLabel.Name = "garvadexHandLinkLabel";
            this.garvadexHandLinkLabel.Size = new System.Drawing.Size(412, 13);
            this.garvadexHandLinkLabel.TabIndex = 30;
            this.garvadexHandLinkLabel.TabStop = true;
            this.garvadexHandLinkLabel.Text = "Click here for online instructions on how to configure and use Garvadex controller " +
    "devices";
            this.garvadexHandLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(garvadexHandLinkLabel_LinkClicked);
            // 
            // btControllerLeftComboBox
            // 
            this.btControllerLeftComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.btControllerLeftComboBox.DropDownWidth = 250;
            this.btControllerLeftComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btControllerLeftComboBox.FormattingEnabled = true;
            this.btControllerLeftComboBox.Location = new System.Drawing.Point(100, 35);
            this.btControllerLeftComboBox.Name = "btControllerLeftComboBox";
            this.btControllerLeftComboBox.Size = new System.Drawing.Size(150, 21);
            this.btControllerLeftComboBox.TabIndex = 29;
            this.btControllerLeftComboBox.SelectedIndexChanged += new System.EventHandler(controllerComboBox_SelectedIndexChanged);
            this.btControllerLeftComboBox.Click += new System.EventHandler(btControllerLeftComboBox_Click);
            // 
            // handZTrackBar
            // 
            this.handZTrackBar.Location = new System.Drawing.Point(33, 159);
            this.handZTrackBar.Maximum = 100;
            this.handZTrackBar.Minimum = -100;
            this.handZTrackBar.Name = "handZTrackBar";
            this.handZTrackBar.Size = new System.Drawing.Size(104, 45);
            this.handZTrackBar.TabIndex = 2;
            this.handZTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.handZTrackBar.ValueChanged += new System.EventHandler(updateUISettings);
            // 
            // btControllerRightComboBox
            // 
            this.btControllerRightComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.btControllerRightComboBox.DropDownWidth = 250;
            this.btControllerRightComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btControllerRightComboBox.FormattingEnabled = true;
            this.btControllerRightComboBox.Location = new System.Drawing.Point(370, 35);
            this.btControllerRightComboBox.Name = "btControllerRightComboBox";
            this.btControllerRightComboBox.Size = new System.Drawing.Size(150, 21);
            this.btControllerRightComboBox.TabIndex = 28;
            this.btControllerRightComboBox.SelectedIndexChanged += new System.EventHandler(controllerComboBox_SelectedIndexChanged);
            this.btControllerRightComboBox.Click += new System.EventHandler(btControllerRightComboBox_Click);
            // 
            // handYTrackBar
            // 
            this.handYTrackBar.Location = new System.Drawing.Point(33, 127);
            this.handYTrackBar.Maximum = 100;
            this.handYTrackBar.Minimum = -100;
            this.handYTrackBar.Name = "handYTrackBar";
            this.handYTrackBar.Size = new System.Drawing.Size(104, 45);
            this.handYTrackBar.TabIndex = 1;
            this.handYTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.handYTrackBar.ValueChanged += new System.EventHandler(updateUISettings);
            // 
            // handXTrackBar
            // 
            this.handXTrackBar.Location = new System.Drawing.Point(33, 95);
            this.handXTrackBar.Maximum = 100;
            this.handXTrackBar.Minimum = -100;
            this.handXTrackBar.Name = "handXTrackBar";
            this.handXTrackBar.Size = new System.Drawing.Size(104, 45);
            this.handXTrackBar.TabIndex = 0;
            this.handXTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.handXTrackBar.Value = 2;
            this.handXTrackBar.ValueChanged += new System.EventHandler(updateUISettings);
            // 
            // advancedTabPage
            // 
            this.advancedTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.advancedTabPage.Controls.Add(this.autoStartCheckBox);
            this.advancedTabPage.Controls.Add(this.switchOffButton);
            this.advancedTabPage.Controls.Add(this.freePieOutputComboBox);
            this.advancedTabPage.Controls.Add(this.freePieOutputCheckBox);
            this.advancedTabPage.Controls.Add(this.autoStartProgramCheckBox);
            this.advancedTabPage.Controls.Add(this.sensorSmoothingValueLabel);
            this.advancedTabPage.Controls.Add(this.steamDriverLabel);
            this.advancedTabPage.Controls.Add(this.sensorSmoothingLabel);
            this.advancedTabPage.Controls.Add(this.sensorSmoothingTrackBar);
            this.advancedTabPage.Controls.Add(this.cinemaSizeLabel);
            this.advancedTabPage.Controls.Add(this.cinemaSizeTrackBar);
            this.advancedTabPage.Controls.Add(this.psvrDriverLabel);
            this.advancedTabPage.Controls.Add(this.checkUpdateCheckBox);
            this.advancedTabPage.Controls.Add(this.vsyncTimingTrackBar);
            this.advancedTabPage.Controls.Add(this.psvrInstallButton);
            this.advancedTabPage.Controls.Add(this.steamVRDriverInstallButton);
            this.advancedTabPage.Controls.Add(this.driftCorrectionFactorValueLabel);
            this.advancedTabPage.Controls.Add(this.vsyncTimingLabel);
            this.advancedTabPage.Controls.Add(this.vsyncTimingValueLabel);
            this.advancedTabPage.Controls.Add(this.driftCorrectionFactorLabel);
            this.advancedTabPage.Controls.Add(this.driftCorrectionTrackBar);
            this.advancedTabPage.Controls.Add(this.defaultAutoStartProgramSelectButton);
            this.advancedTabPage.Controls.Add(this.autoStartProgramSelectButton);
            this.advancedTabPage.Controls.Add(this.displayBrightnessLabel);
            this.advancedTabPage.Controls.Add(this.brightnessTrackBar);
            this.advancedTabPage.Controls.Add(this.externalYawOffsetValueLabel);
            this.advancedTabPage.Controls.Add(this.externalYawOffsetLabel);
            this.advancedTabPage.Controls.Add(this.externalYawOffsetTrackBar);
            this.advancedTabPage.Controls.Add(this.lensDistortionLabel);
            this.advancedTabPage.Controls.Add(this.lensDistortionTextBox);
            this.advancedTabPage.Location = new System.Drawing.Point(4, 22);
            this.advancedTabPage.Name = "advancedTabPage";
            this.advancedTabPage.Size = new System.Drawing.Size(523, 331);
            this.advancedTabPage.TabIndex = 5;
            this.advancedTabPage.Text = "Advanced";
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.Location = new System.Drawing.Point(191, 180);
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Size = new System.Drawing.Size(147, 17);
            this.autoStartCheckBox.TabIndex = 29;
            this.autoStartCheckBox.Text = "Start On Application Load";
            this.autoStartCheckBox.UseVisualStyleBackColor = true;
            // 
            // switchOffButton
            // 
            this.switchOffButton.Location = new System.Drawing.Point(260, 254);
            this.switchOffButton.Name = "switchOffButton";
            this.switchOffButton.Size = new System.Drawing.Size(127, 23);
            this.switchOffButton.TabIndex = 11;
            this.switchOffButton.Text = "Switch PSVR Off";
            this.switchOffButton.UseVisualStyleBackColor = true;
            this.switchOffButton.Click += new System.EventHandler(switchOffButton_Click);
            // 
            // freePieOutputComboBox
            // 
            this.freePieOutputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.freePieOutputComboBox.FormattingEnabled = true;
            this.freePieOutputComboBox.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.freePieOutputComboBox.Location = new System.Drawing.Point(109, 201);
            this.freePieOutputComboBox.Name = "freePieOutputComboBox";
            this.freePieOutputComboBox.Size = new System.Drawing.Size(66, 21);
            this.freePieOutputComboBox.TabIndex = 52;
            // 
            // freePieOutputCheckBox
            // 
            this.freePieOutputCheckBox.AutoSize = true;
            this.freePieOutputCheckBox.Location = new System.Drawing.Point(6, 203);
            this.freePieOutputCheckBox.Name = "freePieOutputCheckBox";
            this.freePieOutputCheckBox.Size = new System.Drawing.Size(97, 17);
            this.freePieOutputCheckBox.TabIndex = 45;
            this.freePieOutputCheckBox.Text = "FreePie Output";
            this.freePieOutputCheckBox.UseVisualStyleBackColor = true;
            // 
            // autoStartProgramCheckBox
            // 
            this.autoStartProgramCheckBox.AutoSize = true;
            this.autoStartProgramCheckBox.Location = new System.Drawing.Point(6, 308);
            this.autoStartProgramCheckBox.Name = "autoStartProgramCheckBox";
            this.autoStartProgramCheckBox.Size = new System.Drawing.Size(115, 17);
            this.autoStartProgramCheckBox.TabIndex = 50;
            this.autoStartProgramCheckBox.Text = "Auto-Start Program";
            this.autoStartProgramCheckBox.UseVisualStyleBackColor = true;
            // 
            // sensorSmoothingValueLabel
            // 
            this.sensorSmoothingValueLabel.AutoSize = true;
            this.sensorSmoothingValueLabel.Location = new System.Drawing.Point(304, 127);
            this.sensorSmoothingValueLabel.Name = "sensorSmoothingValueLabel";
            this.sensorSmoothingValueLabel.Size = new System.Drawing.Size(13, 13);
            this.sensorSmoothingValueLabel.TabIndex = 31;
            this.sensorSmoothingValueLabel.Text = "0";
            // 
            // steamDriverLabel
            // 
            this.steamDriverLabel.AutoSize = true;
            this.steamDriverLabel.Location = new System.Drawing.Point(3, 284);
            this.steamDriverLabel.Name = "steamDriverLabel";
            this.steamDriverLabel.Size = new System.Drawing.Size(83, 13);
            this.steamDriverLabel.TabIndex = 49;
            this.steamDriverLabel.Text = "SteamVR Driver";
            // 
            // sensorSmoothingLabel
            // 
            this.sensorSmoothingLabel.AutoSize = true;
            this.sensorSmoothingLabel.Location = new System.Drawing.Point(188, 101);
            this.sensorSmoothingLabel.Name = "sensorSmoothingLabel";
            this.sensorSmoothingLabel.Size = new System.Drawing.Size(93, 13);
            this.sensorSmoothingLabel.TabIndex = 30;
            this.sensorSmoothingLabel.Text = "Sensor Smoothing";
            // 
            // sensorSmoothingTrackBar
            // 
            this.sensorSmoothingTrackBar.LargeChange = 1;
            this.sensorSmoothingTrackBar.Location = new System.Drawing.Point(191, 117);
            this.sensorSmoothingTrackBar.Maximum = 999;
            this.sensorSmoothingTrackBar.Name = "sensorSmoothingTrackBar";
            this.sensorSmoothingTrackBar.Size = new System.Drawing.Size(116, 45);
            this.sensorSmoothingTrackBar.TabIndex = 29;
            this.sensorSmoothingTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sensorSmoothingTrackBar.Value = 250;
            this.sensorSmoothingTrackBar.ValueChanged += new System.EventHandler(sensorSmoothingTrackBar_ValueChanged);
            // 
            // cinemaSizeLabel
            // 
            this.cinemaSizeLabel.AutoSize = true;
            this.cinemaSizeLabel.Location = new System.Drawing.Point(367, 101);
            this.cinemaSizeLabel.Name = "cinemaSizeLabel";
            this.cinemaSizeLabel.Size = new System.Drawing.Size(65, 13);
            this.cinemaSizeLabel.TabIndex = 8;
            this.cinemaSizeLabel.Text = "Cinema Size";
            // 
            // cinemaSizeTrackBar
            // 
            this.cinemaSizeTrackBar.LargeChange = 1;
            this.cinemaSizeTrackBar.Location = new System.Drawing.Point(370, 118);
            this.cinemaSizeTrackBar.Maximum = 100;
            this.cinemaSizeTrackBar.Name = "cinemaSizeTrackBar";
            this.cinemaSizeTrackBar.Size = new System.Drawing.Size(115, 45);
            this.cinemaSizeTrackBar.TabIndex = 7;
            this.cinemaSizeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.cinemaSizeTrackBar.Value = 20;
            this.cinemaSizeTrackBar.ValueChanged += new System.EventHandler(displayAttributes_ValueChanged);
            // 
            // psvrDriverLabel
            // 
            this.psvrDriverLabel.AutoSize = true;
            this.psvrDriverLabel.Location = new System.Drawing.Point(3, 259);
            this.psvrDriverLabel.Name = "psvrDriverLabel";
            this.psvrDriverLabel.Size = new System.Drawing.Size(67, 13);
            this.psvrDriverLabel.TabIndex = 7;
            this.psvrDriverLabel.Text = "PSVR Driver";
            // 
            // checkUpdateCheckBox
            // 
            this.checkUpdateCheckBox.AutoSize = true;
            this.checkUpdateCheckBox.Checked = true;
            this.checkUpdateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkUpdateCheckBox.Location = new System.Drawing.Point(191, 203);
            this.checkUpdateCheckBox.Name = "checkUpdateCheckBox";
            this.checkUpdateCheckBox.Size = new System.Drawing.Size(100, 17);
            this.checkUpdateCheckBox.TabIndex = 12;
            this.checkUpdateCheckBox.Text = "Check Updates";
            this.checkUpdateCheckBox.UseVisualStyleBackColor = true;
            this.checkUpdateCheckBox.CheckedChanged += new System.EventHandler(checkUpdateCheckBox_CheckedChanged);
            // 
            // vsyncTimingTrackBar
            // 
            this.vsyncTimingTrackBar.LargeChange = 1;
            this.vsyncTimingTrackBar.Location = new System.Drawing.Point(370, 71);
            this.vsyncTimingTrackBar.Maximum = 100;
            this.vsyncTimingTrackBar.Name = "vsyncTimingTrackBar";
            this.vsyncTimingTrackBar.Size = new System.Drawing.Size(116, 45);
            this.vsyncTimingTrackBar.TabIndex = 21;
            this.vsyncTimingTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.vsyncTimingTrackBar.ValueChanged += new System.EventHandler(vysncTimingTrackBar_ValueChanged);
            // 
            // psvrInstallButton
            // 
            this.psvrInstallButton.Location = new System.Drawing.Point(127, 254);
            this.psvrInstallButton.Name = "psvrInstallButton";
            this.psvrInstallButton.Size = new System.Drawing.Size(127, 23);
            this.psvrInstallButton.TabIndex = 6;
            this.psvrInstallButton.Text = "Install";
            this.psvrInstallButton.UseVisualStyleBackColor = true;
            this.psvrInstallButton.Click += new System.EventHandler(PSVRInstallButton_Click);
            // 
            // steamVRDriverInstallButton
            // 
            this.steamVRDriverInstallButton.Location = new System.Drawing.Point(127, 279);
            this.steamVRDriverInstallButton.Name = "steamVRDriverInstallButton";
            this.steamVRDriverInstallButton.Size = new System.Drawing.Size(127, 23);
            this.steamVRDriverInstallButton.TabIndex = 31;
            this.steamVRDriverInstallButton.Text = "Install";
            this.steamVRDriverInstallButton.UseVisualStyleBackColor = true;
            this.steamVRDriverInstallButton.Click += new System.EventHandler(steamVRDriverInstallButton_Click);
            // 
            // driftCorrectionFactorValueLabel
            // 
            this.driftCorrectionFactorValueLabel.AutoSize = true;
            this.driftCorrectionFactorValueLabel.Location = new System.Drawing.Point(303, 74);
            this.driftCorrectionFactorValueLabel.Name = "driftCorrectionFactorValueLabel";
            this.driftCorrectionFactorValueLabel.Size = new System.Drawing.Size(13, 13);
            this.driftCorrectionFactorValueLabel.TabIndex = 48;
            this.driftCorrectionFactorValueLabel.Text = "0";
            // 
            // vsyncTimingLabel
            // 
            this.vsyncTimingLabel.AutoSize = true;
            this.vsyncTimingLabel.Location = new System.Drawing.Point(367, 55);
            this.vsyncTimingLabel.Name = "vsyncTimingLabel";
            this.vsyncTimingLabel.Size = new System.Drawing.Size(70, 13);
            this.vsyncTimingLabel.TabIndex = 22;
            this.vsyncTimingLabel.Text = "Vsync Timing";
            // 
            // vsyncTimingValueLabel
            // 
            this.vsyncTimingValueLabel.AutoSize = true;
            this.vsyncTimingValueLabel.Location = new System.Drawing.Point(483, 80);
            this.vsyncTimingValueLabel.Name = "vsyncTimingValueLabel";
            this.vsyncTimingValueLabel.Size = new System.Drawing.Size(13, 13);
            this.vsyncTimingValueLabel.TabIndex = 23;
            this.vsyncTimingValueLabel.Text = "0";
            // 
            // driftCorrectionFactorLabel
            // 
            this.driftCorrectionFactorLabel.AutoSize = true;
            this.driftCorrectionFactorLabel.Location = new System.Drawing.Point(188, 53);
            this.driftCorrectionFactorLabel.Name = "driftCorrectionFactorLabel";
            this.driftCorrectionFactorLabel.Size = new System.Drawing.Size(110, 13);
            this.driftCorrectionFactorLabel.TabIndex = 47;
            this.driftCorrectionFactorLabel.Text = "Drift Correction Factor";
            // 
            // driftCorrectionTrackBar
            // 
            this.driftCorrectionTrackBar.LargeChange = 1;
            this.driftCorrectionTrackBar.Location = new System.Drawing.Point(191, 69);
            this.driftCorrectionTrackBar.Maximum = 10000;
            this.driftCorrectionTrackBar.Minimum = -10000;
            this.driftCorrectionTrackBar.Name = "driftCorrectionTrackBar";
            this.driftCorrectionTrackBar.Size = new System.Drawing.Size(116, 45);
            this.driftCorrectionTrackBar.TabIndex = 46;
            this.driftCorrectionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.driftCorrectionTrackBar.ValueChanged += new System.EventHandler(dirftCorrectionTrackBar_ValueChanged);
            // 
            // defaultAutoStartProgramSelectButton
            // 
            this.defaultAutoStartProgramSelectButton.Location = new System.Drawing.Point(260, 304);
            this.defaultAutoStartProgramSelectButton.Name = "defaultAutoStartProgramSelectButton";
            this.defaultAutoStartProgramSelectButton.Size = new System.Drawing.Size(127, 23);
            this.defaultAutoStartProgramSelectButton.TabIndex = 44;
            this.defaultAutoStartProgramSelectButton.Text = "Default (SteamVR)";
            this.defaultAutoStartProgramSelectButton.UseVisualStyleBackColor = true;
            this.defaultAutoStartProgramSelectButton.Click += new System.EventHandler(defaultAutoStartProgramSelectButton_Click);
            // 
            // autoStartProgramSelectButton
            // 
            this.autoStartProgramSelectButton.Location = new System.Drawing.Point(127, 304);
            this.autoStartProgramSelectButton.Name = "autoStartProgramSelectButton";
            this.autoStartProgramSelectButton.Size = new System.Drawing.Size(127, 23);
            this.autoStartProgramSelectButton.TabIndex = 43;
            this.autoStartProgramSelectButton.Text = "Choose VR Program";
            this.autoStartProgramSelectButton.UseVisualStyleBackColor = true;
            this.autoStartProgramSelectButton.Click += new System.EventHandler(autoStartProgramSelectButton_Click);
            // 
            // displayBrightnessLabel
            // 
            this.displayBrightnessLabel.AutoSize = true;
            this.displayBrightnessLabel.Location = new System.Drawing.Point(188, 10);
            this.displayBrightnessLabel.Name = "displayBrightnessLabel";
            this.displayBrightnessLabel.Size = new System.Drawing.Size(93, 13);
            this.displayBrightnessLabel.TabIndex = 36;
            this.displayBrightnessLabel.Text = "Display Brightness";
            // 
            // brightnessTrackBar
            // 
            this.brightnessTrackBar.LargeChange = 1;
            this.brightnessTrackBar.Location = new System.Drawing.Point(191, 26);
            this.brightnessTrackBar.Maximum = 32;
            this.brightnessTrackBar.Name = "brightnessTrackBar";
            this.brightnessTrackBar.Size = new System.Drawing.Size(116, 45);
            this.brightnessTrackBar.TabIndex = 35;
            this.brightnessTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.brightnessTrackBar.Value = 16;
            this.brightnessTrackBar.ValueChanged += new System.EventHandler(displayAttributes_ValueChanged);
            // 
            // externalYawOffsetValueLabel
            // 
            this.externalYawOffsetValueLabel.AutoSize = true;
            this.externalYawOffsetValueLabel.Location = new System.Drawing.Point(485, 31);
            this.externalYawOffsetValueLabel.Name = "externalYawOffsetValueLabel";
            this.externalYawOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
            this.externalYawOffsetValueLabel.TabIndex = 20;
            this.externalYawOffsetValueLabel.Text = "0";
            // 
            // externalYawOffsetLabel
            // 
            this.externalYawOffsetLabel.AutoSize = true;
            this.externalYawOffsetLabel.Location = new System.Drawing.Point(366, 7);
            this.externalYawOffsetLabel.Name = "externalYawOffsetLabel";
            this.externalYawOffsetLabel.Size = new System.Drawing.Size(59, 13);
            this.externalYawOffsetLabel.TabIndex = 19;
            this.externalYawOffsetLabel.Text = "Yaw Offset";
            // 
            // externalYawOffsetTrackBar
            // 
            this.externalYawOffsetTrackBar.LargeChange = 1;
            this.externalYawOffsetTrackBar.Location = new System.Drawing.Point(369, 23);
            this.externalYawOffsetTrackBar.Maximum = 180;
            this.externalYawOffsetTrackBar.Minimum = -180;
            this.externalYawOffsetTrackBar.Name = "externalYawOffsetTrackBar";
            this.externalYawOffsetTrackBar.Size = new System.Drawing.Size(116, 45);
            this.externalYawOffsetTrackBar.TabIndex = 18;
            this.externalYawOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.externalYawOffsetTrackBar.ValueChanged += new System.EventHandler(externalYawOffsetTrackBar_ValueChanged);
            // 
            // lensDistortionLabel
            // 
            this.lensDistortionLabel.AutoSize = true;
            this.lensDistortionLabel.Location = new System.Drawing.Point(3, 7);
            this.lensDistortionLabel.Name = "lensDistortionLabel";
            this.lensDistortionLabel.Size = new System.Drawing.Size(77, 13);
            this.lensDistortionLabel.TabIndex = 1;
            this.lensDistortionLabel.Text = "Lens Distortion";
            // 
            // lensDistortionTextBox
            // 
            this.lensDistortionTextBox.Location = new System.Drawing.Point(6, 23);
            this.lensDistortionTextBox.Multiline = true;
            this.lensDistortionTextBox.Name = "lensDistortionTextBox";
            this.lensDistortionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.lensDistortionTextBox.Size = new System.Drawing.Size(169, 174);
            this.lensDistortionTextBox.TabIndex = 0;
            this.lensDistortionTextBox.Text = resources.GetString("lensDistortionTextBox.Text");
            this.lensDistortionTextBox.TextChanged += new System.EventHandler(this.lensDistortionTextBox_Leave);
            this.lensDistortionTextBox.Leave += new System.EventHandler(lensDistortionTextBox_Leave);
            // 
            // howTabPage
            // 
            this.howTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.howTabPage.Controls.Add(this.howToTab);
            this.howTabPage.Location = new System.Drawing.Point(4, 22);
            this.howTabPage.Name = "howTabPage";
            this.howTabPage.Size = new System.Drawing.Size(523, 331);
            this.howTabPage.TabIndex = 2;
            this.howTabPage.Text = "Help";
            // 
            // howToTab
            // 
            this.howToTab.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.howToTab.Controls.Add(this.connectTabPage);
            this.howToTab.Controls.Add(this.driverInstallTabPage);
            this.howToTab.Controls.Add(this.setupTabPage);
            this.howToTab.Controls.Add(this.roomScaleHelpTabPage);
            this.howToTab.Controls.Add(this.troubleshootTabPage);
            this.howToTab.Controls.Add(this.aboutTabPage);
            this.howToTab.Location = new System.Drawing.Point(0, 0);
            this.howToTab.Name = "howToTab";
            this.howToTab.SelectedIndex = 0;
            this.howToTab.Size = new System.Drawing.Size(523, 328);
            this.howToTab.TabIndex = 0;
            // 
            // connectTabPage
            // 
            this.connectTabPage.Controls.Add(this.diagramPictureBox);
            this.connectTabPage.Location = new System.Drawing.Point(4, 25);
            this.connectTabPage.Name = "connectTabPage";
            this.connectTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.connectTabPage.Size = new System.Drawing.Size(515, 299);
            this.connectTabPage.TabIndex = 0;
            this.connectTabPage.Text = "Connect";
            this.connectTabPage.UseVisualStyleBackColor = true;
            // 
            // diagramPictureBox
            // 
            this.diagramPictureBox.Image = global::BelnoTro.Properties.Resources.psvrDiagramMode2;
            this.diagramPictureBox.Location = new System.Drawing.Point(0, 0);
            this.diagramPictureBox.Name = "diagramPictureBox";
            this.diagramPictureBox.Size = new System.Drawing.Size(515, 293);
            this.diagramPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.diagramPictureBox.TabIndex = 0;
            this.diagramPictureBox.TabStop = false;
            this.diagramPictureBox.VisibleChanged += new System.EventHandler(diagramPictureBox_VisibleChanged);
            // 
            // driverInstallTabPage
            // 
            this.driverInstallTabPage.Controls.Add(this.steamVRDriverLabel);
            this.driverInstallTabPage.Controls.Add(this.steamVRRemoveButton);
            this.driverInstallTabPage.Controls.Add(this.steamVRInstallButton);
            this.driverInstallTabPage.Location = new System.Drawing.Point(4, 25);
            this.driverInstallTabPage.Name = "driverInstallTabPage";
            this.driverInstallTabPage.Size = new System.Drawing.Size(515, 299);
            this.driverInstallTabPage.TabIndex = 3;
            this.driverInstallTabPage.Text = "Install";
            this.driverInstallTabPage.UseVisualStyleBackColor = true;
            // 
            // steamVRDriverLabel
            // 
            this.steamVRDriverLabel.AutoSize = true;
            this.steamVRDriverLabel.Location = new System.Drawing.Point(3, 14);
            this.steamVRDriverLabel.Name = "steamVRDriverLabel";
            this.steamVRDriverLabel.Size = new System.Drawing.Size(83, 13);
            this.steamVRDriverLabel.TabIndex = 5;
            this.steamVRDriverLabel.Text = "SteamVR Driver";
            // 
            // steamVRRemoveButton
            // 
            this.steamVRRemoveButton.Location = new System.Drawing.Point(186, 9);
            this.steamVRRemoveButton.Name = "steamVRRemoveButton";
            this.steamVRRemoveButton.Size = new System.Drawing.Size(75, 23);
            this.steamVRRemoveButton.TabIndex = 4;
            this.steamVRRemoveButton.Text = "Remove";
            this.steamVRRemoveButton.UseVisualStyleBackColor = true;
            this.steamVRRemoveButton.Click += new System.EventHandler(steamVRRemoveButton_Click);
            // 
            // steamVRInstallButton
            // 
            this.steamVRInstallButton.Location = new System.Drawing.Point(105, 9);
            this.steamVRInstallButton.Name = "steamVRInstallButton";
            this.steamVRInstallButton.Size = new System.Drawing.Size(75, 23);
            this.steamVRInstallButton.TabIndex = 3;
            this.steamVRInstallButton.Text = "Install";
            this.steamVRInstallButton.UseVisualStyleBackColor = true;
            this.steamVRInstallButton.Click += new System.EventHandler(steamVRInstallButton_Click);
            // 
            // setupTabPage
            // 
            this.setupTabPage.Controls.Add(this.onlineHelpLink2Label);
            this.setupTabPage.Controls.Add(this.setupTextBox);
            this.setupTabPage.Location = new System.Drawing.Point(4, 25);
            this.setupTabPage.Name = "setupTabPage";
            this.setupTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.setupTabPage.Size = new System.Drawing.Size(515, 299);
            this.setupTabPage.TabIndex = 1;
            this.setupTabPage.Text = "Set Up";
            this.setupTabPage.UseVisualStyleBackColor = true;
            // 
            // onlineHelpLink2Label
            // 
            this.onlineHelpLink2Label.AutoSize = true;
            this.onlineHelpLink2Label.Location = new System.Drawing.Point(6, 272);
            this.onlineHelpLink2Label.Name = "onlineHelpLink2Label";
            this.onlineHelpLink2Label.Size = new System.Drawing.Size(106, 13);
            this.onlineHelpLink2Label.TabIndex = 2;
            this.onlineHelpLink2Label.TabStop = true;
            this.onlineHelpLink2Label.Text = "Online Help && Videos";
            this.onlineHelpLink2Label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(onlineHelpLinkLabel_LinkClicked);
            // 
            // setupTextBox
            // 
            this.setupTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.setupTextBox.Location = new System.Drawing.Point(3, 3);
            this.setupTextBox.Multiline = true;
            this.setupTextBox.Name = "setupTextBox";
            this.setupTextBox.ReadOnly = true;
            this.setupTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.setupTextBox.Size = new System.Drawing.Size(509, 246);
            this.setupTextBox.TabIndex = 0;
            // 
            // roomScaleHelpTabPage
            // 
            this.roomScaleHelpTabPage.Controls.Add(this.roomScaleTextBox);
            this.roomScaleHelpTabPage.Location = new System.Drawing.Point(4, 25);
            this.roomScaleHelpTabPage.Name = "roomScaleHelpTabPage";
            this.roomScaleHelpTabPage.Size = new System.Drawing.Size(515, 299);
            this.roomScaleHelpTabPage.TabIndex = 5;
            this.roomScaleHelpTabPage.Text = "Position Tracker";
            this.roomScaleHelpTabPage.UseVisualStyleBackColor = true;
            // 
            // roomScaleTextBox
            // 
            this.roomScaleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.roomScaleTextBox.Location = new System.Drawing.Point(3, 8);
            this.roomScaleTextBox.Multiline = true;
            this.roomScaleTextBox.Name = "roomScaleTextBox";
            this.roomScaleTextBox.ReadOnly = true;
            this.roomScaleTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.roomScaleTextBox.Size = new System.Drawing.Size(509, 266);
            this.roomScaleTextBox.TabIndex = 1;
            this.roomScaleTextBox.Text = resources.GetString("roomScaleTextBox.Text");
            // 
            // troubleshootTabPage
            // 
            this.troubleshootTabPage.Controls.Add(this.onlineHelpLinkLabel);
            this.troubleshootTabPage.Controls.Add(this.troubleshootTextBox);
            this.troubleshootTabPage.Location = new System.Drawing.Point(4, 25);
            this.troubleshootTabPage.Name = "troubleshootTabPage";
            this.troubleshootTabPage.Size = new System.Drawing.Size(515, 299);
            this.troubleshootTabPage.TabIndex = 4;
            this.troubleshootTabPage.Text = "Troubleshooting";
            this.troubleshootTabPage.UseVisualStyleBackColor = true;
            // 
            // onlineHelpLinkLabel
            // 
            this.onlineHelpLinkLabel.AutoSize = true;
            this.onlineHelpLinkLabel.Location = new System.Drawing.Point(3, 272);
            this.onlineHelpLinkLabel.Name = "onlineHelpLinkLabel";
            this.onlineHelpLinkLabel.Size = new System.Drawing.Size(106, 13);
            this.onlineHelpLinkLabel.TabIndex = 1;
            this.onlineHelpLinkLabel.TabStop = true;
            this.onlineHelpLinkLabel.Text = "Online Help && Videos";
            this.onlineHelpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(onlineHelpLinkLabel_LinkClicked);
            // 
            // troubleshootTextBox
            // 
            this.troubleshootTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.troubleshootTextBox.Location = new System.Drawing.Point(4, 4);
            this.troubleshootTextBox.Multiline = true;
            this.troubleshootTextBox.Name = "troubleshootTextBox";
            this.troubleshootTextBox.ReadOnly = true;
            this.troubleshootTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.troubleshootTextBox.Size = new System.Drawing.Size(508, 243);
            this.troubleshootTextBox.TabIndex = 0;
            this.troubleshootTextBox.Text = resources.GetString("troubleshootTextBox.Text");
            // 
            // aboutTabPage
            // 
            this.aboutTabPage.Controls.Add(this.licensesLinkLabel);
            this.aboutTabPage.Controls.Add(this.aboutGarvadexTextBox);
            this.aboutTabPage.Controls.Add(this.garvadexLogoPictureBox);
            this.aboutTabPage.Location = new System.Drawing.Point(4, 25);
            this.aboutTabPage.Name = "aboutTabPage";
            this.aboutTabPage.Size = new System.Drawing.Size(515, 299);
            this.aboutTabPage.TabIndex = 2;
            this.aboutTabPage.Text = "About";
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // licensesLinkLabel
            // 
            this.licensesLinkLabel.AutoSize = true;
            this.licensesLinkLabel.Location = new System.Drawing.Point(140, 142);
            this.licensesLinkLabel.Name = "licensesLinkLabel";
            this.licensesLinkLabel.Size = new System.Drawing.Size(49, 13);
            this.licensesLinkLabel.TabIndex = 2;
            this.licensesLinkLabel.TabStop = true;
            this.licensesLinkLabel.Text = "Licenses";
            this.licensesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(licensesLinkLabel_LinkClicked);
            // 
            // aboutGarvadexTextBox
            // 
            this.aboutGarvadexTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.aboutGarvadexTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.aboutGarvadexTextBox.Location = new System.Drawing.Point(143, 55);
            this.aboutGarvadexTextBox.Multiline = true;
            this.aboutGarvadexTextBox.Name = "aboutGarvadexTextBox";
            this.aboutGarvadexTextBox.Size = new System.Drawing.Size(351, 100);
            this.aboutGarvadexTextBox.TabIndex = 1;
            this.aboutGarvadexTextBox.Text = resources.GetString("aboutGarvadexTextBox.Text");
            // 
            // garvadexLogoPictureBox
            // 
            this.garvadexLogoPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.garvadexLogoPictureBox.Image = global::BelnoTro.Properties.Resources.garvadexSmall;
            this.garvadexLogoPictureBox.Location = new System.Drawing.Point(28, 55);
            this.garvadexLogoPictureBox.Name = "garvadexLogoPictureBox";
            this.garvadexLogoPictureBox.Size = new System.Drawing.Size(100, 100);
            this.garvadexLogoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.garvadexLogoPictureBox.TabIndex = 0;
            this.garvadexLogoPictureBox.TabStop = false;
            // 
            // buyTabPage
            // 
            this.buyTabPage.BackColor = System.Drawing.SystemColors.Control;
            this.buyTabPage.Controls.Add(this.licenseResponseErrorLabel);
            this.buyTabPage.Controls.Add(this.purchaseLinkLabel);
            this.buyTabPage.Controls.Add(this.licenseLabel);
            this.buyTabPage.Controls.Add(this.activateLicenseButton);
            this.buyTabPage.Controls.Add(this.licenseTextBox);
            this.buyTabPage.Controls.Add(this.purchaseDescriptionLabel);
            this.buyTabPage.Location = new System.Drawing.Point(4, 22);
            this.buyTabPage.Name = "buyTabPage";
            this.buyTabPage.Size = new System.Drawing.Size(523, 331);
            this.buyTabPage.TabIndex = 4;
            this.buyTabPage.Text = "Purchase";
            // 
            // licenseResponseErrorLabel
            // 
            this.licenseResponseErrorLabel.ForeColor = System.Drawing.Color.Red;
            this.licenseResponseErrorLabel.Location = new System.Drawing.Point(6, 118);
            this.licenseResponseErrorLabel.Name = "licenseResponseErrorLabel";
            this.licenseResponseErrorLabel.Size = new System.Drawing.Size(514, 192);
            this.licenseResponseErrorLabel.TabIndex = 20;
            this.licenseResponseErrorLabel.Text = "License error";
            this.licenseResponseErrorLabel.Visible = false;
            // 
            // purchaseLinkLabel
            // 
            this.purchaseLinkLabel.AutoSize = true;
            this.purchaseLinkLabel.Location = new System.Drawing.Point(3, 51);
            this.purchaseLinkLabel.Name = "purchaseLinkLabel";
            this.purchaseLinkLabel.Size = new System.Drawing.Size(216, 13);
            this.purchaseLinkLabel.TabIndex = 5;
            this.purchaseLinkLabel.TabStop = true;
            this.purchaseLinkLabel.Text = "shop.example/downloads/psvr";
            this.purchaseLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(purchaseLinkLabel_LinkClicked);
            // 
            // licenseLabel
            // 
            this.licenseLabel.AutoSize = true;
            this.licenseLabel.Location = new System.Drawing.Point(3, 85);
            this.licenseLabel.Name = "licenseLabel";
            this.licenseLabel.Size = new System.Drawing.Size(65, 13);
            this.licenseLabel.TabIndex = 4;
            this.licenseLabel.Text = "License Key";
            // 
            // activateLicenseButton
            // 
            this.activateLicenseButton.Location = new System.Drawing.Point(293, 80);
            this.activateLicenseButton.Name = "activateLicenseButton";
            this.activateLicenseButton.Size = new System.Drawing.Size(75, 23);
            this.activateLicenseButton.TabIndex = 2;
            this.activateLicenseButton.Text = "Activate";
            this.activateLicenseButton.UseVisualStyleBackColor = true;
            this.activateLicenseButton.Click += new System.EventHandler(activateLicenseButton_Click);
            // 
            // licenseTextBox
            // 
            this.licenseTextBox.Location = new System.Drawing.Point(74, 82);
            this.licenseTextBox.Name = "licenseTextBox";
            this.licenseTextBox.Size = new System.Drawing.Size(213, 20);
            this.licenseTextBox.TabIndex = 1;
            // 
            // purchaseDescriptionLabel
            // 
            this.purchaseDescriptionLabel.Location = new System.Drawing.Point(3, 10);
            this.purchaseDescriptionLabel.Name = "purchaseDescriptionLabel";
            this.purchaseDescriptionLabel.Size = new System.Drawing.Size(517, 54);
            this.purchaseDescriptionLabel.TabIndex = 6;
            this.purchaseDescriptionLabel.Text = "To remove the trial time restriction, you can purchase a license key from the link" +
    " below. Please make sure the trial works well on your system before buying.";
            // 
            // unusedTabPage
            // 
            this.unusedTabPage.Controls.Add(this.safeReShadeCheckBox);
            this.unusedTabPage.Controls.Add(this.internalParamsCheckBox);
            this.unusedTabPage.Controls.Add(this.internalParamsTextBox);
            this.unusedTabPage.Controls.Add(this.groupBox2);
            this.unusedTabPage.Controls.Add(this.groupBox1);
            this.unusedTabPage.Controls.Add(this.fovTweakLabel);
            this.unusedTabPage.Controls.Add(this.fovTweakTrackBar);
            this.unusedTabPage.Controls.Add(this.freePiePollRateValueLabel);
            this.unusedTabPage.Controls.Add(this.sbsComboBox);
            this.unusedTabPage.Controls.Add(this.vsyncCheckBox);
            this.unusedTabPage.Controls.Add(this.freePiePollRateLabel);
            this.unusedTabPage.Controls.Add(this.noloVRCheckBox);
            this.unusedTabPage.Controls.Add(this.sbsLabel);
            this.unusedTabPage.Controls.Add(this.freePiePollRateTrackBar);
            this.unusedTabPage.Controls.Add(this.fullScreenSteamVRCheckBox);
            this.unusedTabPage.Controls.Add(this.steamVRStartModeGroupBox);
            this.unusedTabPage.Controls.Add(this.freepieIOCheckBox);
            this.unusedTabPage.Controls.Add(this.sensorModeComboBox);
            this.unusedTabPage.Controls.Add(this.sensorModeLabel);
            this.unusedTabPage.Controls.Add(this.freepieLabel);
            this.unusedTabPage.Controls.Add(this.freepieMappingsTextBox);
            this.unusedTabPage.Controls.Add(this.altCompositorMoveCheckBox);
            this.unusedTabPage.Controls.Add(this.invertNoloXCheckBox);
            this.unusedTabPage.Controls.Add(this.useNoloOrientationCheckBox);
            this.unusedTabPage.Location = new System.Drawing.Point(4, 22);
            this.unusedTabPage.Name = "unusedTabPage";
            this.unusedTabPage.Size = new System.Drawing.Size(523, 331);
            this.unusedTabPage.TabIndex = 8;
            this.unusedTabPage.Text = "unusedTabPage";
            this.unusedTabPage.UseVisualStyleBackColor = true;
            // 
            // safeReShadeCheckBox
            // 
            this.safeReShadeCheckBox.AutoSize = true;
            this.safeReShadeCheckBox.Checked = true;
            this.safeReShadeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.safeReShadeCheckBox.Location = new System.Drawing.Point(300, 310);
            this.safeReShadeCheckBox.Name = "safeReShadeCheckBox";
            this.safeReShadeCheckBox.Size = new System.Drawing.Size(157, 17);
            this.safeReShadeCheckBox.TabIndex = 43;
            this.safeReShadeCheckBox.Text = "Safe Mode ReShade TEST";
            this.safeReShadeCheckBox.UseVisualStyleBackColor = true;
            this.safeReShadeCheckBox.Visible = false;
            // 
            // internalParamsCheckBox
            // 
            this.internalParamsCheckBox.AutoSize = true;
            this.internalParamsCheckBox.Location = new System.Drawing.Point(16, 290);
            this.internalParamsCheckBox.Name = "internalParamsCheckBox";
            this.internalParamsCheckBox.Size = new System.Drawing.Size(125, 17);
            this.internalParamsCheckBox.TabIndex = 42;
            this.internalParamsCheckBox.Text = "Use Test Parameters";
            this.internalParamsCheckBox.UseVisualStyleBackColor = true;
            this.internalParamsCheckBox.Visible = false;
            // 
            // internalParamsTextBox
            // 
            this.internalParamsTextBox.Location = new System.Drawing.Point(16, 307);
            this.internalParamsTextBox.Name = "internalParamsTextBox";
            this.internalParamsTextBox.Size = new System.Drawing.Size(116, 20);
            this.internalParamsTextBox.TabIndex = 41;
            this.internalParamsTextBox.Text = "{\"w\":1280,\"h\":720,\"scale\":false,\"hookMethod\":false,\"showCompositor\":false,\"stream\"" +
    ":false,\"ignoreVSync\":true,\"pixelFormat\":\"BGR\",\"distort\":true,\"project\":true,\"m" +
    "oveWindow\":true}";
            this.internalParamsTextBox.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.sensorPredictionLabel);
            this.groupBox2.Controls.Add(this.sensorPredictionTrackBar);
            this.groupBox2.Controls.Add(this.sensorPredictionValueLabel);
            this.groupBox2.Location = new System.Drawing.Point(135, 95);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(161, 87);
            this.groupBox2.TabIndex = 50;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "groupBox2";
            // 
            // sensorPredictionLabel
            // 
            this.sensorPredictionLabel.AutoSize = true;
            this.sensorPredictionLabel.Location = new System.Drawing.Point(17, 30);
            this.sensorPredictionLabel.Name = "sensorPredictionLabel";
            this.sensorPredictionLabel.Size = new System.Drawing.Size(90, 13);
            this.sensorPredictionLabel.TabIndex = 27;
            this.sensorPredictionLabel.Text = "Sensor Prediction";
            // 
            // sensorPredictionTrackBar
            // 
            this.sensorPredictionTrackBar.LargeChange = 1;
            this.sensorPredictionTrackBar.Location = new System.Drawing.Point(45, 21);
            this.sensorPredictionTrackBar.Maximum = 20;
            this.sensorPredictionTrackBar.Name = "sensorPredictionTrackBar";
            this.sensorPredictionTrackBar.Size = new System.Drawing.Size(116, 45);
            this.sensorPredictionTrackBar.TabIndex = 26;
            this.sensorPredictionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sensorPredictionTrackBar.ValueChanged += new System.EventHandler(this.sensorPredictionTrackBar_ValueChanged);
            // 
            // sensorPredictionValueLabel
            // 
            this.sensorPredictionValueLabel.AutoSize = true;
            this.sensorPredictionValueLabel.Location = new System.Drawing.Point(133, 56);
            this.sensorPredictionValueLabel.Name = "sensorPredictionValueLabel";
            this.sensorPredictionValueLabel.Size = new System.Drawing.Size(13, 13);
            this.sensorPredictionValueLabel.TabIndex = 28;
            this.sensorPredictionValueLabel.Text = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sbsScaleLabel);
            this.groupBox1.Controls.Add(this.sbsWidthTrackBar);
            this.groupBox1.Controls.Add(this.sbsHeightTrackBar);
            this.groupBox1.Controls.Add(this.highQualityScalingCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(204, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(189, 100);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "oldnonvrgroupBox";
            // 
            // sbsScaleLabel
            // 
            this.sbsScaleLabel.AutoSize = true;
            this.sbsScaleLabel.Location = new System.Drawing.Point(25, 31);
            this.sbsScaleLabel.Name = "sbsScaleLabel";
            this.sbsScaleLabel.Size = new System.Drawing.Size(34, 13);
            this.sbsScaleLabel.TabIndex = 2;
            this.sbsScaleLabel.Text = "Scale";
            // 
            // sbsWidthTrackBar
            // 
            this.sbsWidthTrackBar.Location = new System.Drawing.Point(76, 28);
            this.sbsWidthTrackBar.Maximum = 100;
            this.sbsWidthTrackBar.Minimum = 25;
            this.sbsWidthTrackBar.Name = "sbsWidthTrackBar";
            this.sbsWidthTrackBar.Size = new System.Drawing.Size(104, 45);
            this.sbsWidthTrackBar.TabIndex = 0;
            this.sbsWidthTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sbsWidthTrackBar.Value = 99;
            this.sbsWidthTrackBar.ValueChanged += new System.EventHandler(this.sbsScaleTrackBar_ValueChanged);
            // 
            // sbsHeightTrackBar
            // 
            this.sbsHeightTrackBar.Location = new System.Drawing.Point(28, 47);
            this.sbsHeightTrackBar.Maximum = 100;
            this.sbsHeightTrackBar.Minimum = 25;
            this.sbsHeightTrackBar.Name = "sbsHeightTrackBar";
            this.sbsHeightTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.sbsHeightTrackBar.Size = new System.Drawing.Size(45, 104);
            this.sbsHeightTrackBar.TabIndex = 1;
            this.sbsHeightTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.sbsHeightTrackBar.Value = 92;
            this.sbsHeightTrackBar.ValueChanged += new System.EventHandler(this.sbsScaleTrackBar_ValueChanged);
            // 
            // highQualityScalingCheckBox
            // 
            this.highQualityScalingCheckBox.AutoSize = true;
            this.highQualityScalingCheckBox.Location = new System.Drawing.Point(28, 157);
            this.highQualityScalingCheckBox.Name = "highQualityScalingCheckBox";
            this.highQualityScalingCheckBox.Size = new System.Drawing.Size(121, 17);
            this.highQualityScalingCheckBox.TabIndex = 3;
            this.highQualityScalingCheckBox.Text = "High Quality Scaling";
            this.highQualityScalingCheckBox.UseVisualStyleBackColor = true;
            this.highQualityScalingCheckBox.CheckedChanged += new System.EventHandler(this.highQualityScalingCheckBox_CheckedChanged);
            // 
            // fovTweakLabel
            // 
            this.fovTweakLabel.AutoSize = true;
            this.fovTweakLabel.Location = new System.Drawing.Point(164, 259);
            this.fovTweakLabel.Name = "fovTweakLabel";
            this.fovTweakLabel.Size = new System.Drawing.Size(64, 13);
            this.fovTweakLabel.TabIndex = 50;
            this.fovTweakLabel.Text = "FOV Tweak";
            // 
            // fovTweakTrackBar
            // 
            this.fovTweakTrackBar.LargeChange = 1;
            this.fovTweakTrackBar.Location = new System.Drawing.Point(167, 275);
            this.fovTweakTrackBar.Maximum = 1000;
            this.fovTweakTrackBar.Minimum = -1000;
            this.fovTweakTrackBar.Name = "fovTweakTrackBar";
            this.fovTweakTrackBar.Size = new System.Drawing.Size(116, 45);
            this.fovTweakTrackBar.TabIndex = 49;
            this.fovTweakTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.fovTweakTrackBar.ValueChanged += new System.EventHandler(this.fovTweakTrackBar_ValueChanged);
            // 
            // freePiePollRateValueLabel
            // 
            this.freePiePollRateValueLabel.AutoSize = true;
            this.freePiePollRateValueLabel.Location = new System.Drawing.Point(132, 258);
            this.freePiePollRateValueLabel.Name = "freePiePollRateValueLabel";
            this.freePiePollRateValueLabel.Size = new System.Drawing.Size(26, 13);
            this.freePiePollRateValueLabel.TabIndex = 39;
            this.freePiePollRateValueLabel.Text = "4ms";
            // 
            // sbsComboBox
            // 
            this.sbsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sbsComboBox.FormattingEnabled = true;
            this.sbsComboBox.Location = new System.Drawing.Point(392, 287);
            this.sbsComboBox.Name = "sbsComboBox";
            this.sbsComboBox.Size = new System.Drawing.Size(106, 21);
            this.sbsComboBox.TabIndex = 10;
            // 
            // vsyncCheckBox
            // 
            this.vsyncCheckBox.AutoSize = true;
            this.vsyncCheckBox.Location = new System.Drawing.Point(376, 188);
            this.vsyncCheckBox.Name = "vsyncCheckBox";
            this.vsyncCheckBox.Size = new System.Drawing.Size(55, 17);
            this.vsyncCheckBox.TabIndex = 25;
            this.vsyncCheckBox.Text = "Vsync";
            this.vsyncCheckBox.UseVisualStyleBackColor = true;
            // 
            // freePiePollRateLabel
            // 
            this.freePiePollRateLabel.AutoSize = true;
            this.freePiePollRateLabel.Location = new System.Drawing.Point(16, 232);
            this.freePiePollRateLabel.Name = "freePiePollRateLabel";
            this.freePiePollRateLabel.Size = new System.Drawing.Size(50, 13);
            this.freePiePollRateLabel.TabIndex = 38;
            this.freePiePollRateLabel.Text = "Poll Rate";
            // 
            // noloVRCheckBox
            // 
            this.noloVRCheckBox.AutoSize = true;
            this.noloVRCheckBox.Location = new System.Drawing.Point(376, 211);
            this.noloVRCheckBox.Name = "noloVRCheckBox";
            this.noloVRCheckBox.Size = new System.Drawing.Size(63, 17);
            this.noloVRCheckBox.TabIndex = 25;
            this.noloVRCheckBox.Text = "NoloVR";
            this.noloVRCheckBox.UseVisualStyleBackColor = true;
            this.noloVRCheckBox.CheckedChanged += new System.EventHandler(updateUISettings);
            // 
            // sbsLabel
            // 
            this.sbsLabel.AutoSize = true;
            this.sbsLabel.Location = new System.Drawing.Point(289, 290);
            this.sbsLabel.Name = "sbsLabel";
            this.sbsLabel.Size = new System.Drawing.Size(45, 13);
            this.sbsLabel.TabIndex = 9;
            this.sbsLabel.Text = "Non-VR";
            // 
            // freePiePollRateTrackBar
            // 
            this.freePiePollRateTrackBar.LargeChange = 1;
            this.freePiePollRateTrackBar.Location = new System.Drawing.Point(19, 248);
            this.freePiePollRateTrackBar.Maximum = 32;
            this.freePiePollRateTrackBar.Minimum = 1;
            this.freePiePollRateTrackBar.Name = "freePiePollRateTrackBar";
            this.freePiePollRateTrackBar.Size = new System.Drawing.Size(116, 45);
            this.freePiePollRateTrackBar.TabIndex = 37;
            this.freePiePollRateTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.freePiePollRateTrackBar.Value = 4;
            this.freePiePollRateTrackBar.ValueChanged += new System.EventHandler(this.freePiePollRateTrackBar_ValueChanged);
            // 
            // fullScreenSteamVRCheckBox
            // 
            this.fullScreenSteamVRCheckBox.AutoSize = true;
            this.fullScreenSteamVRCheckBox.Location = new System.Drawing.Point(376, 165);
            this.fullScreenSteamVRCheckBox.Name = "fullScreenSteamVRCheckBox";
            this.fullScreenSteamVRCheckBox.Size = new System.Drawing.Size(122, 17);
            this.fullScreenSteamVRCheckBox.TabIndex = 34;
            this.fullScreenSteamVRCheckBox.Text = "Fullscreen SteamVR";
            this.fullScreenSteamVRCheckBox.UseVisualStyleBackColor = true;
            // 
            // steamVRStartModeGroupBox
            // 
            this.steamVRStartModeGroupBox.Controls.Add(this.ghostingFixRadioButton);
            this.steamVRStartModeGroupBox.Controls.Add(this.singleMonitorStartRadioButton);
            this.steamVRStartModeGroupBox.Controls.Add(this.autoStartRadioButton);
            this.steamVRStartModeGroupBox.Controls.Add(this.manualStartRadioButton);
            this.steamVRStartModeGroupBox.Controls.Add(this.delayedStartTimeTrackBar);
            this.steamVRStartModeGroupBox.Location = new System.Drawing.Point(403, 16);
            this.steamVRStartModeGroupBox.Name = "steamVRStartModeGroupBox";
            this.steamVRStartModeGroupBox.Size = new System.Drawing.Size(84, 120);
            this.steamVRStartModeGroupBox.TabIndex = 30;
            this.steamVRStartModeGroupBox.TabStop = false;
            this.steamVRStartModeGroupBox.Text = "SteamVR Start Mode";
            // 
            // ghostingFixRadioButton
            // 
            this.ghostingFixRadioButton.AutoSize = true;
            this.ghostingFixRadioButton.Location = new System.Drawing.Point(7, 89);
            this.ghostingFixRadioButton.Name = "ghostingFixRadioButton";
            this.ghostingFixRadioButton.Size = new System.Drawing.Size(83, 17);
            this.ghostingFixRadioButton.TabIndex = 3;
            this.ghostingFixRadioButton.Text = "Ghosting Fix";
            this.ghostingFixRadioButton.UseVisualStyleBackColor = true;
            // 
            // singleMonitorStartRadioButton
            // 
            this.singleMonitorStartRadioButton.AutoSize = true;
            this.singleMonitorStartRadioButton.Location = new System.Drawing.Point(7, 66);
            this.singleMonitorStartRadioButton.Name = "singleMonitorStartRadioButton";
            this.singleMonitorStartRadioButton.Size = new System.Drawing.Size(133, 17);
            this.singleMonitorStartRadioButton.TabIndex = 2;
            this.singleMonitorStartRadioButton.Text = "Delayed Single Display";
            this.singleMonitorStartRadioButton.UseVisualStyleBackColor = true;
            // 
            // autoStartRadioButton
            // 
            this.autoStartRadioButton.AutoSize = true;
            this.autoStartRadioButton.Location = new System.Drawing.Point(7, 43);
            this.autoStartRadioButton.Name = "autoStartRadioButton";
            this.autoStartRadioButton.Size = new System.Drawing.Size(47, 17);
            this.autoStartRadioButton.TabIndex = 1;
            this.autoStartRadioButton.Text = "Auto";
            this.autoStartRadioButton.UseVisualStyleBackColor = true;
            // 
            // manualStartRadioButton
            // 
            this.manualStartRadioButton.AutoSize = true;
            this.manualStartRadioButton.Checked = true;
            this.manualStartRadioButton.Location = new System.Drawing.Point(7, 20);
            this.manualStartRadioButton.Name = "manualStartRadioButton";
            this.manualStartRadioButton.Size = new System.Drawing.Size(60, 17);
            this.manualStartRadioButton.TabIndex = 0;
            this.manualStartRadioButton.TabStop = true;
            this.manualStartRadioButton.Text = "Manual";
            this.manualStartRadioButton.UseVisualStyleBackColor = true;
            // 
            // delayedStartTimeTrackBar
            // 
            this.delayedStartTimeTrackBar.LargeChange = 1;
            this.delayedStartTimeTrackBar.Location = new System.Drawing.Point(146, 66);
            this.delayedStartTimeTrackBar.Maximum = 4;
            this.delayedStartTimeTrackBar.Name = "delayedStartTimeTrackBar";
            this.delayedStartTimeTrackBar.Size = new System.Drawing.Size(49, 45);
            this.delayedStartTimeTrackBar.TabIndex = 29;
            this.delayedStartTimeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // freepieIOCheckBox
            // 
            this.freepieIOCheckBox.AutoSize = true;
            this.freepieIOCheckBox.Location = new System.Drawing.Point(19, 212);
            this.freepieIOCheckBox.Name = "freepieIOCheckBox";
            this.freepieIOCheckBox.Size = new System.Drawing.Size(154, 17);
            this.freepieIOCheckBox.TabIndex = 16;
            this.freepieIOCheckBox.Text = "FreePIE Input for SteamVR";
            this.freepieIOCheckBox.UseVisualStyleBackColor = true;
            // 
            // sensorModeComboBox
            // 
            this.sensorModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sensorModeComboBox.FormattingEnabled = true;
            this.sensorModeComboBox.Location = new System.Drawing.Point(392, 251);
            this.sensorModeComboBox.Name = "sensorModeComboBox";
            this.sensorModeComboBox.Size = new System.Drawing.Size(106, 21);
            this.sensorModeComboBox.TabIndex = 2;
            this.sensorModeComboBox.SelectedValueChanged += new System.EventHandler(this.sensorModeComboBox_SelectedValueChanged);
            // 
            // sensorModeLabel
            // 
            this.sensorModeLabel.AutoSize = true;
            this.sensorModeLabel.Location = new System.Drawing.Point(289, 254);
            this.sensorModeLabel.Name = "sensorModeLabel";
            this.sensorModeLabel.Size = new System.Drawing.Size(51, 13);
            this.sensorModeLabel.TabIndex = 0;
            this.sensorModeLabel.Text = "PC Mode";
            // 
            // freepieLabel
            // 
            this.freepieLabel.AutoSize = true;
            this.freepieLabel.Location = new System.Drawing.Point(16, 16);
            this.freepieLabel.Name = "freepieLabel";
            this.freepieLabel.Size = new System.Drawing.Size(89, 13);
            this.freepieLabel.TabIndex = 3;
            this.freepieLabel.Text = "FreePIE Mapping";
            // 
            // freepieMappingsTextBox
            // 
            this.freepieMappingsTextBox.Location = new System.Drawing.Point(19, 32);
            this.freepieMappingsTextBox.Multiline = true;
            this.freepieMappingsTextBox.Name = "freepieMappingsTextBox";
            this.freepieMappingsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.freepieMappingsTextBox.Size = new System.Drawing.Size(169, 174);
            this.freepieMappingsTextBox.TabIndex = 2;
            this.freepieMappingsTextBox.Text = resources.GetString("freepieMappingsTextBox.Text");
            this.freepieMappingsTextBox.TextChanged += new System.EventHandler(this.freepieMappingsTextBox_TextChanged);
            // 
            // altCompositorMoveCheckBox
            // 
            this.altCompositorMoveCheckBox.AutoSize = true;
            this.altCompositorMoveCheckBox.Location = new System.Drawing.Point(376, 142);
            this.altCompositorMoveCheckBox.Name = "altCompositorMoveCheckBox";
            this.altCompositorMoveCheckBox.Size = new System.Drawing.Size(111, 17);
            this.altCompositorMoveCheckBox.TabIndex = 33;
            this.altCompositorMoveCheckBox.Text = "Alt. Display Select";
            this.altCompositorMoveCheckBox.UseVisualStyleBackColor = true;
            // 
            // invertNoloXCheckBox
            // 
            this.invertNoloXCheckBox.AutoSize = true;
            this.invertNoloXCheckBox.Location = new System.Drawing.Point(198, 229);
            this.invertNoloXCheckBox.Name = "invertNoloXCheckBox";
            this.invertNoloXCheckBox.Size = new System.Drawing.Size(110, 17);
            this.invertNoloXCheckBox.TabIndex = 40;
            this.invertNoloXCheckBox.Text = "Invert Nolo X Axis";
            this.invertNoloXCheckBox.UseVisualStyleBackColor = true;
            // 
            // useNoloOrientationCheckBox
            // 
            this.useNoloOrientationCheckBox.AutoSize = true;
            this.useNoloOrientationCheckBox.Location = new System.Drawing.Point(198, 208);
            this.useNoloOrientationCheckBox.Name = "useNoloOrientationCheckBox";
            this.useNoloOrientationCheckBox.Size = new System.Drawing.Size(124, 17);
            this.useNoloOrientationCheckBox.TabIndex = 32;
            this.useNoloOrientationCheckBox.Text = "Use Nolo Orientation";
            this.useNoloOrientationCheckBox.UseVisualStyleBackColor = true;
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(558, 346);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(189, 23);
            this.startButton.TabIndex = 4;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(startButton_Click);
            // 
            // debugLabel
            // 
            this.debugLabel.BackColor = System.Drawing.Color.Salmon;
            this.debugLabel.Location = new System.Drawing.Point(29, 465);
            this.debugLabel.Name = "debugLabel";
            this.debugLabel.Size = new System.Drawing.Size(739, 21);
            this.debugLabel.TabIndex = 26;
            this.debugLabel.Text = "debugLabel";
            // 
            // logTextBox
            // 
            this.logTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.logTextBox.Location = new System.Drawing.Point(2, 376);
            this.logTextBox.Multiline = true;
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.logTextBox.Size = new System.Drawing.Size(766, 110);
            this.logTextBox.TabIndex = 0;
            this.logTextBox.TabStop = false;
            // 
            // helpGroupBox
            // 
            this.helpGroupBox.Controls.Add(this.helpTextBox);
            this.helpGroupBox.Location = new System.Drawing.Point(558, 22);
            this.helpGroupBox.Name = "helpGroupBox";
            this.helpGroupBox.Size = new System.Drawing.Size(189, 322);
            this.helpGroupBox.TabIndex = 1;
            this.helpGroupBox.TabStop = false;
            this.helpGroupBox.Text = "Help";
            // 
            // helpTextBox
            // 
            this.helpTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.helpTextBox.Location = new System.Drawing.Point(6, 19);
            this.helpTextBox.Multiline = true;
            this.helpTextBox.Name = "helpTextBox";
            this.helpTextBox.Size = new System.Drawing.Size(188, 293);
            this.helpTextBox.TabIndex = 5;
            // 
            // sensorDisplaylabel
            // 
            this.sensorDisplaylabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sensorDisplaylabel.Location = new System.Drawing.Point(555, 6);
            this.sensorDisplaylabel.Name = "sensorDisplaylabel";
            this.sensorDisplaylabel.Size = new System.Drawing.Size(203, 13);
            this.sensorDisplaylabel.TabIndex = 7;
            this.sensorDisplaylabel.Text = "---";
            // 
            // trackingTimer
            // 
            this.trackingTimer.Interval = 32;
            this.trackingTimer.Tick += new System.EventHandler(this.trackingTimer_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 487);
            this.Controls.Add(this.sensorDisplaylabel);
            this.Controls.Add(this.helpGroupBox);
            this.Controls.Add(this.debugLabel);
            this.Controls.Add(this.logTextBox);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.startButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "BelnoTro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabs.ResumeLayout(false);
            this.mainTabPage.ResumeLayout(false);
            this.mainTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.deadZoneTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headYOffsetTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headZOffsetTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipdTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationSensitivityTrackBar)).EndInit();
            this.nonVRTabPage.ResumeLayout(false);
            this.nonVRTabPage.PerformLayout();
            this.mouseConversionGroupBox.ResumeLayout(false);
            this.mouseConversionGroupBox.PerformLayout();
            this.imageConversionGroupBox.ResumeLayout(false);
            this.imageConversionGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dynamicVignetteTrackBar)).EndInit();
            this.headPositionTrackerTabPage.ResumeLayout(false);
            this.headPositionTrackerTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionSmoothTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.positionSensitivityTrackBar)).EndInit();
            this.depthGroupBox.ResumeLayout(false);
            this.depthGroupBox.PerformLayout();
            this.ledsGroupBox.ResumeLayout(false);
            this.ledsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.positionColorMarginTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackingPictureBox)).EndInit();
            this.handPositionTabPage.ResumeLayout(false);
            this.handPositionTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.virtualArmLengthTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handRollOffsetTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handPitchOffsetTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handZTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handYTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.handXTrackBar)).EndInit();
            this.advancedTabPage.ResumeLayout(false);
            this.advancedTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensorSmoothingTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cinemaSizeTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vsyncTimingTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driftCorrectionTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.externalYawOffsetTrackBar)).EndInit();
            this.howTabPage.ResumeLayout(false);
            this.howToTab.ResumeLayout(false);
            this.connectTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.diagramPictureBox)).EndInit();
            this.driverInstallTabPage.ResumeLayout(false);
            this.driverInstallTabPage.PerformLayout();
            this.setupTabPage.ResumeLayout(false);
            this.setupTabPage.PerformLayout();
            this.roomScaleHelpTabPage.ResumeLayout(false);
            this.roomScaleHelpTabPage.PerformLayout();
            this.troubleshootTabPage.ResumeLayout(false);
            this.troubleshootTabPage.PerformLayout();
            this.aboutTabPage.ResumeLayout(false);
            this.aboutTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garvadexLogoPictureBox)).EndInit();
            this.buyTabPage.ResumeLayout(false);
            this.buyTabPage.PerformLayout();
            this.unusedTabPage.ResumeLayout(false);
            this.unusedTabPage.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sensorPredictionTrackBar)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sbsWidthTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sbsHeightTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fovTweakTrackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.freePiePollRateTrackBar)).EndInit();
            this.steamVRStartModeGroupBox.ResumeLayout(false);
            this.steamVRStartModeGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.delayedStartTimeTrackBar)).EndInit();
            this.helpGroupBox.ResumeLayout(false);
            this.helpGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
