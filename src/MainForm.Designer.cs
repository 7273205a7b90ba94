public sealed partial class MainForm
{
    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        this.mainTabControl = new System.Windows.Forms.TabControl();
        this.displayTabPage = new System.Windows.Forms.TabPage();
        this.scaleValueLabel = new System.Windows.Forms.Label();
        this.scaleLabel = new System.Windows.Forms.Label();
        this.scaleTrackBar = new System.Windows.Forms.TrackBar();
        this.setRefreshRateButton = new System.Windows.Forms.Button();
        this.refreshRateCombo = new System.Windows.Forms.ComboBox();
        this.extraModeCombo = new System.Windows.Forms.ComboBox();
        this.extraModeLabel = new System.Windows.Forms.Label();
        this.gameIconLabel = new System.Windows.Forms.Label();
        this.extendedScreenCheck = new System.Windows.Forms.CheckBox();
        this.rendererOptionCheck = new System.Windows.Forms.CheckBox();
        this.headYOffsetValueLabel = new System.Windows.Forms.Label();
        this.headYOffsetLabel = new System.Windows.Forms.Label();
        this.headYOffsetTrackBar = new System.Windows.Forms.TrackBar();
        this.offsetOptionCheck = new System.Windows.Forms.CheckBox();
        this.headZOffsetValueLabel = new System.Windows.Forms.Label();
        this.headZOffsetLabel = new System.Windows.Forms.Label();
        this.headZOffsetTrackBar = new System.Windows.Forms.TrackBar();
        this.vrModeCombo = new System.Windows.Forms.ComboBox();
        this.vrModeLabel = new System.Windows.Forms.Label();
        this.qualityValueLabel = new System.Windows.Forms.Label();
        this.ipdValueLabel = new System.Windows.Forms.Label();
        this.screenCombo = new System.Windows.Forms.ComboBox();
        this.screenLabel = new System.Windows.Forms.Label();
        this.ipdLabel = new System.Windows.Forms.Label();
        this.pendingStatusLabel = new System.Windows.Forms.Label();
        this.pendingLabel = new System.Windows.Forms.Label();
        this.pendingCheckButton = new System.Windows.Forms.Button();
        this.bindKeyButton = new System.Windows.Forms.Button();
        this.qualityLabel = new System.Windows.Forms.Label();
        this.ipdTrackBar = new System.Windows.Forms.TrackBar();
        this.qualityTrackBar = new System.Windows.Forms.TrackBar();
        this.conversionTabPage = new System.Windows.Forms.TabPage();
        this.gameOptionsGroup = new System.Windows.Forms.GroupBox();
        this.supportHintLabel = new System.Windows.Forms.Label();
        this.openFolderButton = new System.Windows.Forms.Button();
        this.altModeCheck = new System.Windows.Forms.CheckBox();
        this.logHintLabel = new System.Windows.Forms.Label();
        this.autoRestartCheck = new System.Windows.Forms.CheckBox();
        this.editButton = new System.Windows.Forms.Button();
        this.launchOptionRadio3 = new System.Windows.Forms.RadioButton();
        this.launchOptionRadio2 = new System.Windows.Forms.RadioButton();
        this.launchOptionRadio1 = new System.Windows.Forms.RadioButton();
        this.gameGroup = new System.Windows.Forms.GroupBox();
        this.disableEffectsCheck = new System.Windows.Forms.CheckBox();
        this.logCheckBox = new System.Windows.Forms.CheckBox();
        this.cycleScreenButton = new System.Windows.Forms.Button();
        this.intensityLabel = new System.Windows.Forms.Label();
        this.customConfigCheck = new System.Windows.Forms.CheckBox();
        this.resetButton = new System.Windows.Forms.Button();
        this.presetLabel = new System.Windows.Forms.Label();
        this.settingsButton = new System.Windows.Forms.Button();
        this.gameLabel = new System.Windows.Forms.Label();
        this.presetCombo = new System.Windows.Forms.ComboBox();
        this.gameNameLabel = new System.Windows.Forms.Label();
        this.hookCheckBox = new System.Windows.Forms.CheckBox();
        this.launchButton = new System.Windows.Forms.Button();
        this.intensityTrackBar = new System.Windows.Forms.TrackBar();
        this.conversionHelpLink = new System.Windows.Forms.LinkLabel();
        this.trackingTabPage = new System.Windows.Forms.TabPage();
        this.trackingTitleLabel = new System.Windows.Forms.Label();
        this.rightColorPanel = new System.Windows.Forms.Panel();
        this.thresholdTrackBar = new System.Windows.Forms.TrackBar();
        this.thresholdLabel = new System.Windows.Forms.Label();
        this.trackingSupportLink = new System.Windows.Forms.LinkLabel();
        this.altDetectCheck = new System.Windows.Forms.CheckBox();
        this.trackingSpeedTrackBar = new System.Windows.Forms.TrackBar();
        this.trackingTargetGroup = new System.Windows.Forms.GroupBox();
        this.targetRadio3 = new System.Windows.Forms.RadioButton();
        this.targetRadio2 = new System.Windows.Forms.RadioButton();
        this.targetRadio1 = new System.Windows.Forms.RadioButton();
        this.depthModeGroup = new System.Windows.Forms.GroupBox();
        this.depthModeRadio3 = new System.Windows.Forms.RadioButton();
        this.depthModeRadio2 = new System.Windows.Forms.RadioButton();
        this.depthModeRadio1 = new System.Windows.Forms.RadioButton();
        this.exposureTrackBar = new System.Windows.Forms.TrackBar();
        this.exposureLabel = new System.Windows.Forms.Label();
        this.cameraSettingsButton = new System.Windows.Forms.Button();
        this.cameraSettingsLabel = new System.Windows.Forms.Label();
        this.leftColorPanel = new System.Windows.Forms.Panel();
        this.flipPreviewCheck = new System.Windows.Forms.CheckBox();
        this.trackingOptionCheck = new System.Windows.Forms.CheckBox();
        this.cameraCombo = new System.Windows.Forms.ComboBox();
        this.toggleTrackingButton = new System.Windows.Forms.Button();
        this.enableTrackingCheck = new System.Windows.Forms.CheckBox();
        this.trackingSpeedLabel = new System.Windows.Forms.Label();
        this.previewTextBox = new System.Windows.Forms.TextBox();
        this.trackingPreview = new Emgu.CV.UI.ImageBox();
        this.controllersTabPage = new System.Windows.Forms.TabPage();
        this.controllerStatusLabel = new System.Windows.Forms.Label();
        this.trackingResetButton = new System.Windows.Forms.Button();
        this.controllerSourceLabel = new System.Windows.Forms.Label();
        this.controllerSourceCombo = new System.Windows.Forms.ComboBox();
        this.handDistanceLabel = new System.Windows.Forms.Label();
        this.handDistanceTrackBar = new System.Windows.Forms.TrackBar();
        this.handRollValueLabel = new System.Windows.Forms.Label();
        this.handRollLabel = new System.Windows.Forms.Label();
        this.handRollTrackBar = new System.Windows.Forms.TrackBar();
        this.handPitchValueLabel = new System.Windows.Forms.Label();
        this.handPitchLabel = new System.Windows.Forms.Label();
        this.handPitchTrackBar = new System.Windows.Forms.TrackBar();
        this.handOptionCheck2 = new System.Windows.Forms.CheckBox();
        this.handOptionCheck1 = new System.Windows.Forms.CheckBox();
        this.handOffsetLabel = new System.Windows.Forms.Label();
        this.offsetZLabel = new System.Windows.Forms.Label();
        this.offsetYLabel = new System.Windows.Forms.Label();
        this.offsetXLabel = new System.Windows.Forms.Label();
        this.leftHandLabel = new System.Windows.Forms.Label();
        this.rightHandLabel = new System.Windows.Forms.Label();
        this.controllerHelpLink = new System.Windows.Forms.LinkLabel();
        this.leftHandCombo = new System.Windows.Forms.ComboBox();
        this.handOffsetZTrackBar = new System.Windows.Forms.TrackBar();
        this.rightHandCombo = new System.Windows.Forms.ComboBox();
        this.handOffsetYTrackBar = new System.Windows.Forms.TrackBar();
        this.handOffsetXTrackBar = new System.Windows.Forms.TrackBar();
        this.advancedTabPage = new System.Windows.Forms.TabPage();
        this.advancedOptionCheck = new System.Windows.Forms.CheckBox();
        this.licenseCheckButton = new System.Windows.Forms.Button();
        this.delayCombo = new System.Windows.Forms.ComboBox();
        this.delayCheck = new System.Windows.Forms.CheckBox();
        this.extraOptionCheck = new System.Windows.Forms.CheckBox();
        this.smoothingValueLabel = new System.Windows.Forms.Label();
        this.steamVrLabel = new System.Windows.Forms.Label();
        this.smoothingLabel = new System.Windows.Forms.Label();
        this.sensorSmoothingTrackBar = new System.Windows.Forms.TrackBar();
        this.cinemaDistanceLabel = new System.Windows.Forms.Label();
        this.cinemaDistanceTrackBar = new System.Windows.Forms.TrackBar();
        this.toolsLabel = new System.Windows.Forms.Label();
        this.checkUpdatesCheck = new System.Windows.Forms.CheckBox();
        this.offsetPercentTrackBar = new System.Windows.Forms.TrackBar();
        this.runToolButton = new System.Windows.Forms.Button();
        this.steamVrButton = new System.Windows.Forms.Button();
        this.driftValueLabel = new System.Windows.Forms.Label();
        this.offsetPercentLabel = new System.Windows.Forms.Label();
        this.offsetPercentValueLabel = new System.Windows.Forms.Label();
        this.driftLabel = new System.Windows.Forms.Label();
        this.driftCorrectionTrackBar = new System.Windows.Forms.TrackBar();
        this.autoStartButton = new System.Windows.Forms.Button();
        this.autoStartBrowseButton = new System.Windows.Forms.Button();
        this.cinemaSizeLabel = new System.Windows.Forms.Label();
        this.cinemaSizeTrackBar = new System.Windows.Forms.TrackBar();
        this.yawValueLabel = new System.Windows.Forms.Label();
        this.yawLabel = new System.Windows.Forms.Label();
        this.externalYawTrackBar = new System.Windows.Forms.TrackBar();
        this.lensParamsLabel = new System.Windows.Forms.Label();
        this.lensParamsTextBox = new System.Windows.Forms.TextBox();
        this.helpTabPage = new System.Windows.Forms.TabPage();
        this.helpTabControl = new System.Windows.Forms.TabControl();
        this.helpIntroPage = new System.Windows.Forms.TabPage();
        this.helpImage = new System.Windows.Forms.PictureBox();
        this.steamVrPage = new System.Windows.Forms.TabPage();
        this.steamVrFolderLabel = new System.Windows.Forms.Label();
        this.browseFolderButton = new System.Windows.Forms.Button();
        this.steamVrBrowseButton = new System.Windows.Forms.Button();
        this.faqPage = new System.Windows.Forms.TabPage();
        this.faqHelpLink = new System.Windows.Forms.LinkLabel();
        this.faqTextBox = new System.Windows.Forms.TextBox();
        this.notesPage = new System.Windows.Forms.TabPage();
        this.notesTextBox = new System.Windows.Forms.TextBox();
        this.changelogPage = new System.Windows.Forms.TabPage();
        this.changelogHelpLink = new System.Windows.Forms.LinkLabel();
        this.changelogTextBox = new System.Windows.Forms.TextBox();
        this.aboutPage = new System.Windows.Forms.TabPage();
        this.readmeLink = new System.Windows.Forms.LinkLabel();
        this.aboutTextBox = new System.Windows.Forms.TextBox();
        this.aboutImage = new System.Windows.Forms.PictureBox();
        this.licenseTabPage = new System.Windows.Forms.TabPage();
        this.licenseErrorLabel = new System.Windows.Forms.Label();
        this.licenseLink = new System.Windows.Forms.LinkLabel();
        this.licenseKeyLabel = new System.Windows.Forms.Label();
        this.activateButton = new System.Windows.Forms.Button();
        this.licenseKeyTextBox = new System.Windows.Forms.TextBox();
        this.licenseInfoLabel = new System.Windows.Forms.Label();
        this.extrasTabPage = new System.Windows.Forms.TabPage();
        this.noHookCheck = new System.Windows.Forms.CheckBox();
        this.debugCheck = new System.Windows.Forms.CheckBox();
        this.debugTextBox = new System.Windows.Forms.TextBox();
        this.predictionGroup = new System.Windows.Forms.GroupBox();
        this.predictionLabel = new System.Windows.Forms.Label();
        this.sensorPredictionTrackBar = new System.Windows.Forms.TrackBar();
        this.predictionValueLabel = new System.Windows.Forms.Label();
        this.sbsGroup = new System.Windows.Forms.GroupBox();
        this.sbsLabel = new System.Windows.Forms.Label();
        this.sbsWidthTrackBar = new System.Windows.Forms.TrackBar();
        this.sbsHeightTrackBar = new System.Windows.Forms.TrackBar();
        this.highQualityScalingCheck = new System.Windows.Forms.CheckBox();
        this.pollDelayLabel = new System.Windows.Forms.Label();
        this.pollDelayTrackBar = new System.Windows.Forms.TrackBar();
        this.armLengthValueLabel = new System.Windows.Forms.Label();
        this.videoModeCombo = new System.Windows.Forms.ComboBox();
        this.smoothOutputCheck = new System.Windows.Forms.CheckBox();
        this.armLengthLabel = new System.Windows.Forms.Label();
        this.trackerOptionCheck = new System.Windows.Forms.CheckBox();
        this.videoModeLabel = new System.Windows.Forms.Label();
        this.virtualArmLengthTrackBar = new System.Windows.Forms.TrackBar();
        this.outputOptionCheck = new System.Windows.Forms.CheckBox();
        this.outputModeGroup = new System.Windows.Forms.GroupBox();
        this.outputModeRadio4 = new System.Windows.Forms.RadioButton();
        this.outputModeRadio3 = new System.Windows.Forms.RadioButton();
        this.outputModeRadio2 = new System.Windows.Forms.RadioButton();
        this.outputModeRadio1 = new System.Windows.Forms.RadioButton();
        this.outputModeTrackBar = new System.Windows.Forms.TrackBar();
        this.freepieCheck = new System.Windows.Forms.CheckBox();
        this.captureCombo = new System.Windows.Forms.ComboBox();
        this.captureLabel = new System.Windows.Forms.Label();
        this.freepieMappingLabel = new System.Windows.Forms.Label();
        this.freepieMappingTextBox = new System.Windows.Forms.TextBox();
        this.extraOutputCheck = new System.Windows.Forms.CheckBox();
        this.armOptionCheck2 = new System.Windows.Forms.CheckBox();
        this.armOptionCheck1 = new System.Windows.Forms.CheckBox();
        this.sideActionButton = new System.Windows.Forms.Button();
        this.statusBarLabel = new System.Windows.Forms.Label();
        this.logTextBox = new System.Windows.Forms.TextBox();
        this.infoGroup = new System.Windows.Forms.GroupBox();
        this.infoTextBox = new System.Windows.Forms.TextBox();
        this.headerLabel = new System.Windows.Forms.Label();
        this.previewTimer = new System.Windows.Forms.Timer(this.components);
        this.mainTabControl.SuspendLayout();
        this.displayTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.scaleTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.headYOffsetTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.headZOffsetTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ipdTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.qualityTrackBar)).BeginInit();
        this.conversionTabPage.SuspendLayout();
        this.gameOptionsGroup.SuspendLayout();
        this.gameGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.intensityTrackBar)).BeginInit();
        this.trackingTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.thresholdTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackingSpeedTrackBar)).BeginInit();
        this.trackingTargetGroup.SuspendLayout();
        this.depthModeGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.exposureTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackingPreview)).BeginInit();
        this.controllersTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.handDistanceTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.handRollTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.handPitchTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.handOffsetZTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.handOffsetYTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.handOffsetXTrackBar)).BeginInit();
        this.advancedTabPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sensorSmoothingTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cinemaDistanceTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.offsetPercentTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.driftCorrectionTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cinemaSizeTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.externalYawTrackBar)).BeginInit();
        this.helpTabPage.SuspendLayout();
        this.helpTabControl.SuspendLayout();
        this.helpIntroPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.helpImage)).BeginInit();
        this.steamVrPage.SuspendLayout();
        this.faqPage.SuspendLayout();
        this.notesPage.SuspendLayout();
        this.changelogPage.SuspendLayout();
        this.aboutPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.aboutImage)).BeginInit();
        this.licenseTabPage.SuspendLayout();
        this.extrasTabPage.SuspendLayout();
        this.predictionGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sensorPredictionTrackBar)).BeginInit();
        this.sbsGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sbsWidthTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbsHeightTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pollDelayTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.virtualArmLengthTrackBar)).BeginInit();
        this.outputModeGroup.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.outputModeTrackBar)).BeginInit();
        this.infoGroup.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainTabControl
        // 
        this.mainTabControl.Controls.Add(this.displayTabPage);
        this.mainTabControl.Controls.Add(this.conversionTabPage);
        this.mainTabControl.Controls.Add(this.trackingTabPage);
        this.mainTabControl.Controls.Add(this.controllersTabPage);
        this.mainTabControl.Controls.Add(this.advancedTabPage);
        this.mainTabControl.Controls.Add(this.helpTabPage);
        this.mainTabControl.Controls.Add(this.licenseTabPage);
        this.mainTabControl.Controls.Add(this.extrasTabPage);
        this.mainTabControl.Location = new System.Drawing.Point(12, 12);
        this.mainTabControl.Name = StringTable.ht(-1425704258);
        this.mainTabControl.SelectedIndex = 0;
        this.mainTabControl.Size = new System.Drawing.Size(531, 357);
        this.mainTabControl.TabIndex = 0;
        // 
        // displayTabPage
        // 
        this.displayTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.displayTabPage.Controls.Add(this.scaleValueLabel);
        this.displayTabPage.Controls.Add(this.scaleLabel);
        this.displayTabPage.Controls.Add(this.scaleTrackBar);
        this.displayTabPage.Controls.Add(this.setRefreshRateButton);
        this.displayTabPage.Controls.Add(this.refreshRateCombo);
        this.displayTabPage.Controls.Add(this.extraModeCombo);
        this.displayTabPage.Controls.Add(this.extraModeLabel);
        this.displayTabPage.Controls.Add(this.gameIconLabel);
        this.displayTabPage.Controls.Add(this.extendedScreenCheck);
        this.displayTabPage.Controls.Add(this.rendererOptionCheck);
        this.displayTabPage.Controls.Add(this.headYOffsetValueLabel);
        this.displayTabPage.Controls.Add(this.headYOffsetLabel);
        this.displayTabPage.Controls.Add(this.headYOffsetTrackBar);
        this.displayTabPage.Controls.Add(this.offsetOptionCheck);
        this.displayTabPage.Controls.Add(this.headZOffsetValueLabel);
        this.displayTabPage.Controls.Add(this.headZOffsetLabel);
        this.displayTabPage.Controls.Add(this.headZOffsetTrackBar);
        this.displayTabPage.Controls.Add(this.vrModeCombo);
        this.displayTabPage.Controls.Add(this.vrModeLabel);
        this.displayTabPage.Controls.Add(this.qualityValueLabel);
        this.displayTabPage.Controls.Add(this.ipdValueLabel);
        this.displayTabPage.Controls.Add(this.screenCombo);
        this.displayTabPage.Controls.Add(this.screenLabel);
        this.displayTabPage.Controls.Add(this.ipdLabel);
        this.displayTabPage.Controls.Add(this.pendingStatusLabel);
        this.displayTabPage.Controls.Add(this.pendingLabel);
        this.displayTabPage.Controls.Add(this.pendingCheckButton);
        this.displayTabPage.Controls.Add(this.bindKeyButton);
        this.displayTabPage.Controls.Add(this.qualityLabel);
        this.displayTabPage.Controls.Add(this.ipdTrackBar);
        this.displayTabPage.Controls.Add(this.qualityTrackBar);
        this.displayTabPage.Location = new System.Drawing.Point(4, 22);
        this.displayTabPage.Name = StringTable.ht(-1425704285);
        this.displayTabPage.Padding = new System.Windows.Forms.Padding(3);
        this.displayTabPage.Size = new System.Drawing.Size(523, 331);
        this.displayTabPage.TabIndex = 0;
        this.displayTabPage.Text = StringTable.ht(-1425704303);
        // 
        // scaleValueLabel
        // 
        this.scaleValueLabel.AutoSize = true;
        this.scaleValueLabel.Location = new System.Drawing.Point(476, 53);
        this.scaleValueLabel.Name = StringTable.ht(-1425704314);
        this.scaleValueLabel.Size = new System.Drawing.Size(19, 13);
        this.scaleValueLabel.TabIndex = 49;
        this.scaleValueLabel.Text = StringTable.ht(-1425704067);
        this.scaleValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // scaleLabel
        // 
        this.scaleLabel.AutoSize = true;
        this.scaleLabel.Location = new System.Drawing.Point(242, 53);
        this.scaleLabel.Name = StringTable.ht(-1425704092);
        this.scaleLabel.Size = new System.Drawing.Size(61, 13);
        this.scaleLabel.TabIndex = 47;
        this.scaleLabel.Text = StringTable.ht(-1425704112);
        // 
        // scaleTrackBar
        // 
        this.scaleTrackBar.LargeChange = 1;
        this.scaleTrackBar.Location = new System.Drawing.Point(325, 50);
        this.scaleTrackBar.Maximum = 100;
        this.scaleTrackBar.Name = StringTable.ht(-1425704128);
        this.scaleTrackBar.Size = new System.Drawing.Size(147, 45);
        this.scaleTrackBar.TabIndex = 48;
        this.scaleTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.scaleTrackBar.Value = 45;
        this.scaleTrackBar.ValueChanged += new System.EventHandler((sender, e) =>
        {
            this.scaleValueLabel.Text = this.scaleTrackBar.Value.ToString();
        });
        // 
        // setRefreshRateButton
        // 
        this.setRefreshRateButton.Location = new System.Drawing.Point(6, 124);
        this.setRefreshRateButton.Name = StringTable.ht(-1425704135);
        this.setRefreshRateButton.Size = new System.Drawing.Size(100, 21);
        this.setRefreshRateButton.TabIndex = 46;
        this.setRefreshRateButton.Text = StringTable.ht(-1425704162);
        this.setRefreshRateButton.UseVisualStyleBackColor = true;
        this.setRefreshRateButton.Click += new System.EventHandler((sender, e) =>
        {
            string screenName = ((BelnoTro.ui.ComboBoxManager.ScreenSelect)this.screenCombo.SelectedItem).label;
            int refreshRate = 60 + this.refreshRateCombo.SelectedIndex * 30;
            DisplayRefreshRates.SetRefreshRate(screenName, refreshRate);
        });
        // 
        // refreshRateCombo
        // 
        this.refreshRateCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.refreshRateCombo.Enabled = false;
        this.refreshRateCombo.FormattingEnabled = true;
        this.refreshRateCombo.Items.AddRange(new object[] {
            StringTable.ht(-1425704183),
            StringTable.ht(-1425703939),
            StringTable.ht(-1425703967)});
        this.refreshRateCombo.Location = new System.Drawing.Point(109, 124);
        this.refreshRateCombo.Name = StringTable.ht(-1425703980);
        this.refreshRateCombo.Size = new System.Drawing.Size(106, 21);
        this.refreshRateCombo.TabIndex = 45;
        // 
        // extraModeCombo
        // 
        this.extraModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.extraModeCombo.Enabled = false;
        this.extraModeCombo.FormattingEnabled = true;
        this.extraModeCombo.Items.AddRange(new object[] {
            StringTable.ht(-1425704009)});
        this.extraModeCombo.Location = new System.Drawing.Point(109, 47);
        this.extraModeCombo.Name = StringTable.ht(-1425704004);
        this.extraModeCombo.Size = new System.Drawing.Size(106, 21);
        this.extraModeCombo.TabIndex = 44;
        this.extraModeCombo.Visible = false;
        // 
        // extraModeLabel
        // 
        this.extraModeLabel.AutoSize = true;
        this.extraModeLabel.Location = new System.Drawing.Point(6, 50);
        this.extraModeLabel.Name = StringTable.ht(-1425704035);
        this.extraModeLabel.Size = new System.Drawing.Size(47, 13);
        this.extraModeLabel.TabIndex = 43;
        this.extraModeLabel.Text = StringTable.ht(-1425704847);
        this.extraModeLabel.Visible = false;
        // 
        // gameIconLabel
        // 
        this.gameIconLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.gameIconLabel.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.gameIconLabel.Location = new System.Drawing.Point(3, 168);
        this.gameIconLabel.Name = StringTable.ht(-1425704861);
        this.gameIconLabel.Size = new System.Drawing.Size(212, 160);
        this.gameIconLabel.TabIndex = 42;
        this.gameIconLabel.Text = StringTable.ht(-1425704881);
        this.gameIconLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        // 
        // extendedScreenCheck
        // 
        this.extendedScreenCheck.AutoSize = true;
        this.extendedScreenCheck.Location = new System.Drawing.Point(109, 101);
        this.extendedScreenCheck.Name = StringTable.ht(-1425704921);
        this.extendedScreenCheck.Size = new System.Drawing.Size(109, 17);
        this.extendedScreenCheck.TabIndex = 28;
        this.extendedScreenCheck.Text = StringTable.ht(-1425704958);
        this.extendedScreenCheck.UseVisualStyleBackColor = true;
        // 
        // rendererOptionCheck
        // 
        this.rendererOptionCheck.AutoSize = true;
        this.rendererOptionCheck.Location = new System.Drawing.Point(309, 170);
        this.rendererOptionCheck.Name = StringTable.ht(-1425704710);
        this.rendererOptionCheck.Size = new System.Drawing.Size(59, 17);
        this.rendererOptionCheck.TabIndex = 27;
        this.rendererOptionCheck.Text = StringTable.ht(-1425704737);
        this.rendererOptionCheck.UseVisualStyleBackColor = true;
        this.rendererOptionCheck.CheckedChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // headYOffsetValueLabel
        // 
        this.headYOffsetValueLabel.AutoSize = true;
        this.headYOffsetValueLabel.Location = new System.Drawing.Point(476, 264);
        this.headYOffsetValueLabel.Name = StringTable.ht(-1425704768);
        this.headYOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
        this.headYOffsetValueLabel.TabIndex = 24;
        this.headYOffsetValueLabel.Text = StringTable.ht(-1425704796);
        this.headYOffsetValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // headYOffsetLabel
        // 
        this.headYOffsetLabel.AutoSize = true;
        this.headYOffsetLabel.Location = new System.Drawing.Point(242, 264);
        this.headYOffsetLabel.Name = StringTable.ht(-1425704788);
        this.headYOffsetLabel.Size = new System.Drawing.Size(38, 13);
        this.headYOffsetLabel.TabIndex = 22;
        this.headYOffsetLabel.Text = StringTable.ht(-1425704827);
        // 
        // headYOffsetTrackBar
        // 
        this.headYOffsetTrackBar.LargeChange = 1;
        this.headYOffsetTrackBar.Location = new System.Drawing.Point(325, 261);
        this.headYOffsetTrackBar.Maximum = 100;
        this.headYOffsetTrackBar.Minimum = -100;
        this.headYOffsetTrackBar.Name = StringTable.ht(-1425704824);
        this.headYOffsetTrackBar.Size = new System.Drawing.Size(147, 45);
        this.headYOffsetTrackBar.TabIndex = 23;
        this.headYOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.headYOffsetTrackBar.ValueChanged += new System.EventHandler(this.OnHeadYOffsetChanged);
        // 
        // offsetOptionCheck
        // 
        this.offsetOptionCheck.AutoSize = true;
        this.offsetOptionCheck.Location = new System.Drawing.Point(325, 229);
        this.offsetOptionCheck.Name = StringTable.ht(-1425704594);
        this.offsetOptionCheck.Size = new System.Drawing.Size(114, 17);
        this.offsetOptionCheck.TabIndex = 8;
        this.offsetOptionCheck.Text = StringTable.ht(-1425704630);
        this.offsetOptionCheck.UseVisualStyleBackColor = true;
        // 
        // headZOffsetValueLabel
        // 
        this.headZOffsetValueLabel.AutoSize = true;
        this.headZOffsetValueLabel.Location = new System.Drawing.Point(476, 204);
        this.headZOffsetValueLabel.Name = StringTable.ht(-1425704668);
        this.headZOffsetValueLabel.Size = new System.Drawing.Size(13, 13);
        this.headZOffsetValueLabel.TabIndex = 21;
        this.headZOffsetValueLabel.Text = StringTable.ht(-1425704796);
        this.headZOffsetValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // headZOffsetLabel
        // 
        this.headZOffsetLabel.AutoSize = true;
        this.headZOffsetLabel.Location = new System.Drawing.Point(242, 204);
        this.headZOffsetLabel.Name = StringTable.ht(-1425704680);
        this.headZOffsetLabel.Size = new System.Drawing.Size(45, 13);
        this.headZOffsetLabel.TabIndex = 19;
        this.headZOffsetLabel.Text = StringTable.ht(-1425704463);
        // 
        // headZOffsetTrackBar
        // 
        this.headZOffsetTrackBar.LargeChange = 1;
        this.headZOffsetTrackBar.Location = new System.Drawing.Point(325, 201);
        this.headZOffsetTrackBar.Maximum = 100;
        this.headZOffsetTrackBar.Minimum = -100;
        this.headZOffsetTrackBar.Name = StringTable.ht(-1425704477);
        this.headZOffsetTrackBar.Size = new System.Drawing.Size(147, 45);
        this.headZOffsetTrackBar.TabIndex = 20;
        this.headZOffsetTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.headZOffsetTrackBar.ValueChanged += new System.EventHandler(this.OnHeadZOffsetChanged);
        // 
        // vrModeCombo
        // 
        this.vrModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.vrModeCombo.FormattingEnabled = true;
        this.vrModeCombo.Location = new System.Drawing.Point(109, 19);
        this.vrModeCombo.Name = StringTable.ht(-1425704487);
        this.vrModeCombo.Size = new System.Drawing.Size(106, 21);
        this.vrModeCombo.TabIndex = 18;
        this.vrModeCombo.SelectedIndexChanged += new System.EventHandler((sender, e) =>
        {
            this.currentVrMode = ((BelnoTro.ui.ComboBoxManager.VRMode)this.vrModeCombo.SelectedItem).value;
            if (this.currentVrMode != default(BelnoTro.ui.ComboBoxManager.VRMode.VrModeType))
            {
                this.extendedScreenCheck.Enabled = false;
                this.screenCombo.Enabled = false;
                this.ipdTrackBar.Enabled = false;
            }
            else
            {
                this.extendedScreenCheck.Enabled = true;
                this.screenCombo.Enabled = true;
                this.ipdTrackBar.Enabled = true;
            }
            this.cinemaDistanceTrackBar.Enabled = this.currentVrMode == BelnoTro.ui.ComboBoxManager.VRMode.VrModeType.CINEMATIC
                || this.currentVrMode == BelnoTro.ui.ComboBoxManager.VRMode.VrModeType.CINEMATIC_TRACK;
            bool isConversion = this.currentVrMode == BelnoTro.ui.ComboBoxManager.VRMode.VrModeType.VR_CONVERSION;
            this.qualityTrackBar.Enabled = isConversion || this.currentVrMode == BelnoTro.ui.ComboBoxManager.VRMode.VrModeType.VR;
            this.gameIconLabel.Visible = isConversion;
            this.mainTabControl.TabPages.Remove(this.conversionTabPage);
            this.mainTabControl.TabPages.Remove(this.trackingTabPage);
            this.mainTabControl.TabPages.Remove(this.controllersTabPage);
            this.mainTabControl.TabPages.Remove(this.advancedTabPage);
            this.mainTabControl.TabPages.Remove(this.helpTabPage);
            bool hadLicenseTab = this.mainTabControl.TabPages.Contains(this.licenseTabPage);
            if (hadLicenseTab)
            {
                this.mainTabControl.TabPages.Remove(this.licenseTabPage);
            }
            switch (this.currentVrMode)
            {
                case BelnoTro.ui.ComboBoxManager.VRMode.VrModeType.VR:
                    this.mainTabControl.TabPages.Add(this.trackingTabPage);
                    this.mainTabControl.TabPages.Add(this.controllersTabPage);
                    break;
                case BelnoTro.ui.ComboBoxManager.VRMode.VrModeType.VR_CONVERSION:
                    this.mainTabControl.TabPages.Add(this.conversionTabPage);
                    break;
            }
            this.mainTabControl.TabPages.Add(this.advancedTabPage);
            this.mainTabControl.TabPages.Add(this.helpTabPage);
            if (hadLicenseTab)
            {
                this.mainTabControl.TabPages.Add(this.licenseTabPage);
            }
        });
        // 
        // vrModeLabel
        // 
        this.vrModeLabel.AutoSize = true;
        this.vrModeLabel.Location = new System.Drawing.Point(6, 22);
        this.vrModeLabel.Name = StringTable.ht(-1425704526);
        this.vrModeLabel.Size = new System.Drawing.Size(34, 13);
        this.vrModeLabel.TabIndex = 17;
        this.vrModeLabel.Text = StringTable.ht(-1425704530);
        // 
        // qualityValueLabel
        // 
        this.qualityValueLabel.AutoSize = true;
        this.qualityValueLabel.Location = new System.Drawing.Point(476, 20);
        this.qualityValueLabel.Name = StringTable.ht(-1425704557);
        this.qualityValueLabel.Size = new System.Drawing.Size(22, 13);
        this.qualityValueLabel.TabIndex = 16;
        this.qualityValueLabel.Text = StringTable.ht(-1425703297);
        this.qualityValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // ipdValueLabel
        // 
        this.ipdValueLabel.AutoSize = true;
        this.ipdValueLabel.Location = new System.Drawing.Point(476, 94);
        this.ipdValueLabel.Name = StringTable.ht(-1425703323);
        this.ipdValueLabel.Size = new System.Drawing.Size(13, 13);
        this.ipdValueLabel.TabIndex = 15;
        this.ipdValueLabel.Text = StringTable.ht(-1425704796);
        this.ipdValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // screenCombo
        // 
        this.screenCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.screenCombo.FormattingEnabled = true;
        this.screenCombo.Location = new System.Drawing.Point(109, 74);
        this.screenCombo.Name = StringTable.ht(-1425703343);
        this.screenCombo.Size = new System.Drawing.Size(106, 21);
        this.screenCombo.TabIndex = 14;
        this.screenCombo.SelectionChangeCommitted += new System.EventHandler((sender, e) =>
        {
            this.NoOp();
            string screenName = ((BelnoTro.ui.ComboBoxManager.ScreenSelect)this.screenCombo.SelectedItem).label;
            this.refreshRateCombo.Enabled = DisplayRefreshRates.SupportsRefreshRates(screenName);
            this.setRefreshRateButton.Enabled = this.refreshRateCombo.Enabled;
        });
        this.screenCombo.Click += new System.EventHandler(this.OnScreenSelectDropDown);
        // 
        // screenLabel
        // 
        this.screenLabel.AutoSize = true;
        this.screenLabel.Location = new System.Drawing.Point(6, 77);
        this.screenLabel.Name = StringTable.ht(-1425703373);
        this.screenLabel.Size = new System.Drawing.Size(84, 13);
        this.screenLabel.TabIndex = 13;
        this.screenLabel.Text = StringTable.ht(-1425703384);
        // 
        // ipdLabel
        // 
        this.ipdLabel.AutoSize = true;
        this.ipdLabel.Location = new System.Drawing.Point(242, 94);
        this.ipdLabel.Name = StringTable.ht(-1425703422);
        this.ipdLabel.Size = new System.Drawing.Size(25, 13);
        this.ipdLabel.TabIndex = 7;
        this.ipdLabel.Text = StringTable.ht(-1425703181);
        // 
        // pendingStatusLabel
        // 
        this.pendingStatusLabel.AutoSize = true;
        this.pendingStatusLabel.Location = new System.Drawing.Point(471, 145);
        this.pendingStatusLabel.Name = StringTable.ht(-1425709089);
        this.pendingStatusLabel.Size = new System.Drawing.Size(33, 13);
        this.pendingStatusLabel.TabIndex = 6;
        this.pendingStatusLabel.Text = StringTable.ht(-1425703175);
        // 
        // pendingLabel
        // 
        this.pendingLabel.AutoSize = true;
        this.pendingLabel.Location = new System.Drawing.Point(242, 145);
        this.pendingLabel.Name = StringTable.ht(-1425703186);
        this.pendingLabel.Size = new System.Drawing.Size(61, 13);
        this.pendingLabel.TabIndex = 5;
        this.pendingLabel.Text = StringTable.ht(-1425703203);
        // 
        // pendingCheckButton
        // 
        this.pendingCheckButton.Location = new System.Drawing.Point(309, 140);
        this.pendingCheckButton.Name = StringTable.ht(-1425703220);
        this.pendingCheckButton.Size = new System.Drawing.Size(75, 23);
        this.pendingCheckButton.TabIndex = 2;
        this.pendingCheckButton.Text = StringTable.ht(-1425703238);
        this.pendingCheckButton.UseVisualStyleBackColor = true;
        this.pendingCheckButton.Click += new System.EventHandler(this.OnPendingCheck);
        // 
        // bindKeyButton
        // 
        this.bindKeyButton.Location = new System.Drawing.Point(390, 140);
        this.bindKeyButton.Name = StringTable.ht(-1425703250);
        this.bindKeyButton.Size = new System.Drawing.Size(75, 23);
        this.bindKeyButton.TabIndex = 3;
        this.bindKeyButton.Text = StringTable.ht(-1425703290);
        this.bindKeyButton.UseVisualStyleBackColor = true;
        this.bindKeyButton.Click += new System.EventHandler(this.OnBindKeyClick);
        // 
        // qualityLabel
        // 
        this.qualityLabel.AutoSize = true;
        this.qualityLabel.Location = new System.Drawing.Point(242, 20);
        this.qualityLabel.Name = StringTable.ht(-1425703051);
        this.qualityLabel.Size = new System.Drawing.Size(77, 13);
        this.qualityLabel.TabIndex = 1;
        this.qualityLabel.Text = StringTable.ht(-1425703082);
        // 
        // ipdTrackBar
        // 
        this.ipdTrackBar.LargeChange = 1;
        this.ipdTrackBar.Location = new System.Drawing.Point(325, 91);
        this.ipdTrackBar.Maximum = 100;
        this.ipdTrackBar.Name = StringTable.ht(-1425703103);
        this.ipdTrackBar.Size = new System.Drawing.Size(147, 45);
        this.ipdTrackBar.TabIndex = 8;
        this.ipdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.ipdTrackBar.Value = 63;
        this.ipdTrackBar.ValueChanged += new System.EventHandler(this.OnIpdScrollChanged);
        // 
        // qualityTrackBar
        // 
        this.qualityTrackBar.LargeChange = 1;
        this.qualityTrackBar.Location = new System.Drawing.Point(325, 17);
        this.qualityTrackBar.Maximum = 2;
        this.qualityTrackBar.Name = StringTable.ht(-1425703105);
        this.qualityTrackBar.Size = new System.Drawing.Size(147, 45);
        this.qualityTrackBar.TabIndex = 3;
        this.qualityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.qualityTrackBar.ValueChanged += new System.EventHandler((sender, e) =>
        {
            if (this.qualityTrackBar.Value == 0)
            {
                this.qualityFactor = 1;
            }
            else
            {
                this.qualityFactor = this.qualityTrackBar.Value * 2;
            }
            this.qualityValueLabel.Text = StringTable.ht(-1425709031) + this.qualityFactor;
            if (this.headTracker != null)
            {
                this.headTracker.RequestRecenter(this.rendererOptionCheck.Checked);
            }
        });
        // 
        // conversionTabPage
        // 
        this.conversionTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.conversionTabPage.Controls.Add(this.gameOptionsGroup);
        this.conversionTabPage.Controls.Add(this.gameGroup);
        this.conversionTabPage.Controls.Add(this.conversionHelpLink);
        this.conversionTabPage.Location = new System.Drawing.Point(4, 22);
        this.conversionTabPage.Name = StringTable.ht(-1425703139);
        this.conversionTabPage.Size = new System.Drawing.Size(523, 331);
        this.conversionTabPage.TabIndex = 6;
        this.conversionTabPage.Text = StringTable.ht(-1425703158);
        // 
        // gameOptionsGroup
        // 
        this.gameOptionsGroup.Controls.Add(this.supportHintLabel);
        this.gameOptionsGroup.Controls.Add(this.openFolderButton);
        this.gameOptionsGroup.Controls.Add(this.altModeCheck);
        this.gameOptionsGroup.Controls.Add(this.logHintLabel);
        this.gameOptionsGroup.Controls.Add(this.autoRestartCheck);
        this.gameOptionsGroup.Controls.Add(this.editButton);
        this.gameOptionsGroup.Controls.Add(this.launchOptionRadio3);
        this.gameOptionsGroup.Controls.Add(this.launchOptionRadio2);
        this.gameOptionsGroup.Controls.Add(this.launchOptionRadio1);
        this.gameOptionsGroup.Location = new System.Drawing.Point(6, 191);
        this.gameOptionsGroup.Name = StringTable.ht(-1425702938);
        this.gameOptionsGroup.Size = new System.Drawing.Size(508, 119);
        this.gameOptionsGroup.TabIndex = 32;
        this.gameOptionsGroup.TabStop = false;
        this.gameOptionsGroup.Text = StringTable.ht(-1425702952);
        // 
        // supportHintLabel
        // 
        this.supportHintLabel.AutoSize = true;
        this.supportHintLabel.Location = new System.Drawing.Point(175, 86);
        this.supportHintLabel.Name = StringTable.ht(-1425702991);
        this.supportHintLabel.Size = new System.Drawing.Size(94, 13);
        this.supportHintLabel.TabIndex = 44;
        this.supportHintLabel.Text = StringTable.ht(-1425703024);
        // 
        // openFolderButton
        // 
        this.openFolderButton.Location = new System.Drawing.Point(178, 59);
        this.openFolderButton.Name = StringTable.ht(-1425703817);
        this.openFolderButton.Size = new System.Drawing.Size(144, 23);
        this.openFolderButton.TabIndex = 43;
        this.openFolderButton.Text = StringTable.ht(-1425703851);
        this.openFolderButton.UseVisualStyleBackColor = true;
        this.openFolderButton.Click += new System.EventHandler(this.OnOpenSupport);
        // 
        // altModeCheck
        // 
        this.altModeCheck.AutoSize = true;
        this.altModeCheck.Location = new System.Drawing.Point(6, 42);
        this.altModeCheck.Name = StringTable.ht(-1425703864);
        this.altModeCheck.Size = new System.Drawing.Size(120, 17);
        this.altModeCheck.TabIndex = 42;
        this.altModeCheck.Text = StringTable.ht(-1425703891);
        this.altModeCheck.UseVisualStyleBackColor = true;
        this.altModeCheck.CheckedChanged += new System.EventHandler((sender, e) =>
        {
            this.altModeEnabled = this.altModeCheck.Checked;
        });
        // 
        // logHintLabel
        // 
        this.logHintLabel.AutoSize = true;
        this.logHintLabel.Location = new System.Drawing.Point(175, 40);
        this.logHintLabel.Name = StringTable.ht(-1425703933);
        this.logHintLabel.Size = new System.Drawing.Size(110, 13);
        this.logHintLabel.TabIndex = 38;
        this.logHintLabel.Text = StringTable.ht(-1425703711);
        // 
        // autoRestartCheck
        // 
        this.autoRestartCheck.AutoSize = true;
        this.autoRestartCheck.Location = new System.Drawing.Point(6, 19);
        this.autoRestartCheck.Name = StringTable.ht(-1425703739);
        this.autoRestartCheck.Size = new System.Drawing.Size(152, 17);
        this.autoRestartCheck.TabIndex = 41;
        this.autoRestartCheck.Text = StringTable.ht(-1425703750);
        this.autoRestartCheck.UseVisualStyleBackColor = true;
        this.autoRestartCheck.CheckedChanged += new System.EventHandler(this.OnAutoRestartChanged);
        // 
        // editButton
        // 
        this.editButton.Location = new System.Drawing.Point(178, 13);
        this.editButton.Name = StringTable.ht(-1425703781);
        this.editButton.Size = new System.Drawing.Size(144, 23);
        this.editButton.TabIndex = 37;
        this.editButton.Text = StringTable.ht(-1425703558);
        this.editButton.UseVisualStyleBackColor = true;
        this.editButton.Click += new System.EventHandler(this.OnShowLog);
        // 
        // launchOptionRadio3
        // 
        this.launchOptionRadio3.AutoSize = true;
        this.launchOptionRadio3.Location = new System.Drawing.Point(395, 59);
        this.launchOptionRadio3.Name = StringTable.ht(-1425703588);
        this.launchOptionRadio3.Size = new System.Drawing.Size(76, 17);
        this.launchOptionRadio3.TabIndex = 2;
        this.launchOptionRadio3.Text = StringTable.ht(-1425703622);
        this.launchOptionRadio3.UseVisualStyleBackColor = true;
        // 
        // launchOptionRadio2
        // 
        this.launchOptionRadio2.AutoSize = true;
        this.launchOptionRadio2.Location = new System.Drawing.Point(395, 36);
        this.launchOptionRadio2.Name = StringTable.ht(-1425703640);
        this.launchOptionRadio2.Size = new System.Drawing.Size(69, 17);
        this.launchOptionRadio2.TabIndex = 1;
        this.launchOptionRadio2.Text = StringTable.ht(-1425703433);
        this.launchOptionRadio2.UseVisualStyleBackColor = true;
        // 
        // launchOptionRadio1
        // 
        this.launchOptionRadio1.AutoSize = true;
        this.launchOptionRadio1.Checked = true;
        this.launchOptionRadio1.Location = new System.Drawing.Point(395, 13);
        this.launchOptionRadio1.Name = StringTable.ht(-1425703450);
        this.launchOptionRadio1.Size = new System.Drawing.Size(102, 17);
        this.launchOptionRadio1.TabIndex = 0;
        this.launchOptionRadio1.TabStop = true;
        this.launchOptionRadio1.Text = StringTable.ht(-1425703487);
        this.launchOptionRadio1.UseVisualStyleBackColor = true;
        // 
        // gameGroup
        // 
        this.gameGroup.Controls.Add(this.disableEffectsCheck);
        this.gameGroup.Controls.Add(this.logCheckBox);
        this.gameGroup.Controls.Add(this.cycleScreenButton);
        this.gameGroup.Controls.Add(this.intensityLabel);
        this.gameGroup.Controls.Add(this.customConfigCheck);
        this.gameGroup.Controls.Add(this.resetButton);
        this.gameGroup.Controls.Add(this.presetLabel);
        this.gameGroup.Controls.Add(this.settingsButton);
        this.gameGroup.Controls.Add(this.gameLabel);
        this.gameGroup.Controls.Add(this.presetCombo);
        this.gameGroup.Controls.Add(this.gameNameLabel);
        this.gameGroup.Controls.Add(this.hookCheckBox);
        this.gameGroup.Controls.Add(this.launchButton);
        this.gameGroup.Controls.Add(this.intensityTrackBar);
        this.gameGroup.Location = new System.Drawing.Point(6, 7);
        this.gameGroup.Name = StringTable.ht(-1425703493);
        this.gameGroup.Size = new System.Drawing.Size(508, 178);
        this.gameGroup.TabIndex = 31;
        this.gameGroup.TabStop = false;
        this.gameGroup.Text = StringTable.ht(-1425703523);
        // 
        // disableEffectsCheck
        // 
        this.disableEffectsCheck.AutoSize = true;
        this.disableEffectsCheck.Checked = true;
        this.disableEffectsCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.disableEffectsCheck.Location = new System.Drawing.Point(370, 87);
        this.disableEffectsCheck.Name = StringTable.ht(-1425718666);
        this.disableEffectsCheck.Size = new System.Drawing.Size(94, 17);
        this.disableEffectsCheck.TabIndex = 42;
        this.disableEffectsCheck.Text = StringTable.ht(-1425718676);
        this.disableEffectsCheck.UseVisualStyleBackColor = true;
        // 
        // logCheckBox
        // 
        this.logCheckBox.AutoSize = true;
        this.logCheckBox.Location = new System.Drawing.Point(370, 64);
        this.logCheckBox.Name = StringTable.ht(-1425718695);
        this.logCheckBox.Size = new System.Drawing.Size(109, 17);
        this.logCheckBox.TabIndex = 35;
        this.logCheckBox.Text = StringTable.ht(-1425718728);
        this.logCheckBox.UseVisualStyleBackColor = true;
        // 
        // cycleScreenButton
        // 
        this.cycleScreenButton.Location = new System.Drawing.Point(178, 133);
        this.cycleScreenButton.Name = StringTable.ht(-1425718766);
        this.cycleScreenButton.Size = new System.Drawing.Size(91, 23);
        this.cycleScreenButton.TabIndex = 41;
        this.cycleScreenButton.Text = StringTable.ht(-1425718773);
        this.cycleScreenButton.UseVisualStyleBackColor = true;
        this.cycleScreenButton.Click += new System.EventHandler(this.CycleGameScreen);
        // 
        // intensityLabel
        // 
        this.intensityLabel.AutoSize = true;
        this.intensityLabel.Location = new System.Drawing.Point(297, 133);
        this.intensityLabel.Name = StringTable.ht(-1425718535);
        this.intensityLabel.Size = new System.Drawing.Size(90, 13);
        this.intensityLabel.TabIndex = 33;
        this.intensityLabel.Text = StringTable.ht(-1425718562);
        // 
        // customConfigCheck
        // 
        this.customConfigCheck.AutoSize = true;
        this.customConfigCheck.BackColor = System.Drawing.Color.Transparent;
        this.customConfigCheck.Location = new System.Drawing.Point(370, 36);
        this.customConfigCheck.Name = StringTable.ht(-1425718601);
        this.customConfigCheck.Size = new System.Drawing.Size(94, 17);
        this.customConfigCheck.TabIndex = 40;
        this.customConfigCheck.Text = StringTable.ht(-1425718635);
        this.customConfigCheck.UseVisualStyleBackColor = false;
        // 
        // resetButton
        // 
        this.resetButton.Location = new System.Drawing.Point(463, 32);
        this.resetButton.Name = StringTable.ht(-1425718655);
        this.resetButton.Size = new System.Drawing.Size(39, 23);
        this.resetButton.TabIndex = 39;
        this.resetButton.Text = StringTable.ht(-1425718419);
        this.resetButton.UseVisualStyleBackColor = true;
        this.resetButton.Click += new System.EventHandler(this.OpenConfigEditor);
        // 
        // presetLabel
        // 
        this.presetLabel.AutoSize = true;
        this.presetLabel.Location = new System.Drawing.Point(9, 159);
        this.presetLabel.Name = StringTable.ht(-1425718446);
        this.presetLabel.Size = new System.Drawing.Size(140, 13);
        this.presetLabel.TabIndex = 37;
        this.presetLabel.Text = StringTable.ht(-1425718473);
        // 
        // settingsButton
        // 
        this.settingsButton.Location = new System.Drawing.Point(12, 133);
        this.settingsButton.Name = StringTable.ht(-1425718510);
        this.settingsButton.Size = new System.Drawing.Size(158, 23);
        this.settingsButton.TabIndex = 36;
        this.settingsButton.Text = StringTable.ht(-1425718282);
        this.settingsButton.UseVisualStyleBackColor = true;
        this.settingsButton.Click += new System.EventHandler(this.ShowAbout);
        // 
        // gameLabel
        // 
        this.gameLabel.AutoSize = true;
        this.gameLabel.Location = new System.Drawing.Point(5, 22);
        this.gameLabel.Name = StringTable.ht(-1425718315);
        this.gameLabel.Size = new System.Drawing.Size(68, 13);
        this.gameLabel.TabIndex = 34;
        this.gameLabel.Text = StringTable.ht(-1425718321);
        // 
        // presetCombo
        // 
        this.presetCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.presetCombo.FormattingEnabled = true;
        this.presetCombo.Location = new System.Drawing.Point(79, 19);
        this.presetCombo.Name = StringTable.ht(-1425718339);
        this.presetCombo.Size = new System.Drawing.Size(180, 21);
        this.presetCombo.TabIndex = 30;
        this.presetCombo.SelectedIndexChanged += new System.EventHandler((sender, e) =>
        {
            this.RefreshGameInfo(null);
        });
        // 
        // gameNameLabel
        // 
        this.gameNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.gameNameLabel.Location = new System.Drawing.Point(6, 46);
        this.gameNameLabel.Name = StringTable.ht(-1425718380);
        this.gameNameLabel.Size = new System.Drawing.Size(354, 68);
        this.gameNameLabel.TabIndex = 33;
        this.gameNameLabel.Text = StringTable.ht(-1425704881);
        this.gameNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // hookCheckBox
        // 
        this.hookCheckBox.AutoSize = true;
        this.hookCheckBox.Checked = true;
        this.hookCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
        this.hookCheckBox.Location = new System.Drawing.Point(370, 9);
        this.hookCheckBox.Name = StringTable.ht(-1425718391);
        this.hookCheckBox.Size = new System.Drawing.Size(89, 17);
        this.hookCheckBox.TabIndex = 32;
        this.hookCheckBox.Text = StringTable.ht(-1425719192);
        this.hookCheckBox.UseVisualStyleBackColor = true;
        // 
        // launchButton
        // 
        this.launchButton.Location = new System.Drawing.Point(265, 18);
        this.launchButton.Name = StringTable.ht(-1425719227);
        this.launchButton.Size = new System.Drawing.Size(95, 23);
        this.launchButton.TabIndex = 30;
        this.launchButton.Text = StringTable.ht(-1425709155);
        this.launchButton.UseVisualStyleBackColor = true;
        this.launchButton.Click += new System.EventHandler(this.BrowseForGame);
        // 
        // intensityTrackBar
        // 
        this.intensityTrackBar.Location = new System.Drawing.Point(393, 127);
        this.intensityTrackBar.Maximum = 30;
        this.intensityTrackBar.Name = StringTable.ht(-1425719238);
        this.intensityTrackBar.Size = new System.Drawing.Size(104, 45);
        this.intensityTrackBar.TabIndex = 32;
        this.intensityTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        // 
        // conversionHelpLink
        // 
        this.conversionHelpLink.AutoSize = true;
        this.conversionHelpLink.Location = new System.Drawing.Point(419, 312);
        this.conversionHelpLink.Name = StringTable.ht(-1425719268);
        this.conversionHelpLink.Size = new System.Drawing.Size(95, 13);
        this.conversionHelpLink.TabIndex = 38;
        this.conversionHelpLink.TabStop = true;
        this.conversionHelpLink.Text = StringTable.ht(-1425719048);
        this.conversionHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler((sender, e) =>
        {
            try
            {
                System.Diagnostics.Process.Start(StringLookup.Lookup(StringTable.ht(-1425705704), true));
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(StringLookup.Lookup(StringTable.ht(-1425708778), true) + StringTable.ht(-1425710505) + StringLookup.Lookup(StringTable.ht(-1425705704), true));
            }
        });
        // 
        // trackingTabPage
        // 
        this.trackingTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.trackingTabPage.Controls.Add(this.trackingTitleLabel);
        this.trackingTabPage.Controls.Add(this.rightColorPanel);
        this.trackingTabPage.Controls.Add(this.thresholdTrackBar);
        this.trackingTabPage.Controls.Add(this.thresholdLabel);
        this.trackingTabPage.Controls.Add(this.trackingSupportLink);
        this.trackingTabPage.Controls.Add(this.altDetectCheck);
        this.trackingTabPage.Controls.Add(this.trackingSpeedTrackBar);
        this.trackingTabPage.Controls.Add(this.trackingTargetGroup);
        this.trackingTabPage.Controls.Add(this.depthModeGroup);
        this.trackingTabPage.Controls.Add(this.exposureTrackBar);
        this.trackingTabPage.Controls.Add(this.exposureLabel);
        this.trackingTabPage.Controls.Add(this.cameraSettingsButton);
        this.trackingTabPage.Controls.Add(this.cameraSettingsLabel);
        this.trackingTabPage.Controls.Add(this.leftColorPanel);
        this.trackingTabPage.Controls.Add(this.flipPreviewCheck);
        this.trackingTabPage.Controls.Add(this.trackingOptionCheck);
        this.trackingTabPage.Controls.Add(this.cameraCombo);
        this.trackingTabPage.Controls.Add(this.toggleTrackingButton);
        this.trackingTabPage.Controls.Add(this.enableTrackingCheck);
        this.trackingTabPage.Controls.Add(this.trackingSpeedLabel);
        this.trackingTabPage.Controls.Add(this.previewTextBox);
        this.trackingTabPage.Controls.Add(this.trackingPreview);
        this.trackingTabPage.Location = new System.Drawing.Point(4, 22);
        this.trackingTabPage.Name = StringTable.ht(-1425719073);
        this.trackingTabPage.Size = new System.Drawing.Size(523, 331);
        this.trackingTabPage.TabIndex = 3;
        this.trackingTabPage.Text = StringTable.ht(-1425719106);
        // 
        // trackingTitleLabel
        // 
        this.trackingTitleLabel.AutoSize = true;
        this.trackingTitleLabel.Font = new System.Drawing.Font(StringTable.ht(-1425719135), 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.trackingTitleLabel.Location = new System.Drawing.Point(53, 9);
        this.trackingTitleLabel.Name = StringTable.ht(-1425719162);
        this.trackingTitleLabel.Size = new System.Drawing.Size(220, 15);
        this.trackingTitleLabel.TabIndex = 43;
        this.trackingTitleLabel.Text = StringTable.ht(-1425719159);
        // 
        // rightColorPanel
        // 
        this.rightColorPanel.BackColor = System.Drawing.Color.Black;
        this.rightColorPanel.Location = new System.Drawing.Point(162, 208);
        this.rightColorPanel.Name = StringTable.ht(-1425718953);
        this.rightColorPanel.Size = new System.Drawing.Size(158, 10);
        this.rightColorPanel.TabIndex = 42;
        this.rightColorPanel.Visible = false;
        // 
        // thresholdTrackBar
        // 
        this.thresholdTrackBar.LargeChange = 1;
        this.thresholdTrackBar.Location = new System.Drawing.Point(202, 255);
        this.thresholdTrackBar.Maximum = 90;
        this.thresholdTrackBar.Name = StringTable.ht(-1425718986);
        this.thresholdTrackBar.Size = new System.Drawing.Size(121, 45);
        this.thresholdTrackBar.TabIndex = 41;
        this.thresholdTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.thresholdTrackBar.Value = 65;
        this.thresholdTrackBar.ValueChanged += new System.EventHandler((sender, e) =>
        {
            if (this.positionTracker != null)
            {
                this.positionTracker.SetSmoothingFactor(this.thresholdTrackBar.Value / 100f);
            }
        });
        // 
        // thresholdLabel
        // 
        this.thresholdLabel.AutoSize = true;
        this.thresholdLabel.Location = new System.Drawing.Point(130, 255);
        this.thresholdLabel.Name = StringTable.ht(-1425718999);
        this.thresholdLabel.Size = new System.Drawing.Size(68, 13);
        this.thresholdLabel.TabIndex = 40;
        this.thresholdLabel.Text = StringTable.ht(-1425719025);
        // 
        // trackingSupportLink
        // 
        this.trackingSupportLink.AutoSize = true;
        this.trackingSupportLink.Location = new System.Drawing.Point(3, 312);
        this.trackingSupportLink.Name = StringTable.ht(-1425718789);
        this.trackingSupportLink.Size = new System.Drawing.Size(95, 13);
        this.trackingSupportLink.TabIndex = 39;
        this.trackingSupportLink.TabStop = true;
        this.trackingSupportLink.Text = StringTable.ht(-1425719048);
        this.trackingSupportLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnSupportLinkClicked);
        // 
        // altDetectCheck
        // 
        this.altDetectCheck.AutoSize = true;
        this.altDetectCheck.Location = new System.Drawing.Point(400, 171);
        this.altDetectCheck.Name = StringTable.ht(-1425718821);
        this.altDetectCheck.Size = new System.Drawing.Size(90, 17);
        this.altDetectCheck.TabIndex = 38;
        this.altDetectCheck.Text = StringTable.ht(-1425718853);
        this.altDetectCheck.UseVisualStyleBackColor = true;
        this.altDetectCheck.CheckedChanged += new System.EventHandler(this.OnAltDetectChanged);
        // 
        // trackingSpeedTrackBar
        // 
        this.trackingSpeedTrackBar.LargeChange = 10;
        this.trackingSpeedTrackBar.Location = new System.Drawing.Point(398, 143);
        this.trackingSpeedTrackBar.Maximum = 100;
        this.trackingSpeedTrackBar.Minimum = 10;
        this.trackingSpeedTrackBar.Name = StringTable.ht(-1425718890);
        this.trackingSpeedTrackBar.Size = new System.Drawing.Size(121, 45);
        this.trackingSpeedTrackBar.TabIndex = 5;
        this.trackingSpeedTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.trackingSpeedTrackBar.Value = 50;
        this.trackingSpeedTrackBar.ValueChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // trackingTargetGroup
        // 
        this.trackingTargetGroup.Controls.Add(this.targetRadio3);
        this.trackingTargetGroup.Controls.Add(this.targetRadio2);
        this.trackingTargetGroup.Controls.Add(this.targetRadio1);
        this.trackingTargetGroup.Location = new System.Drawing.Point(329, 212);
        this.trackingTargetGroup.Name = StringTable.ht(-1425717644);
        this.trackingTargetGroup.Size = new System.Drawing.Size(79, 88);
        this.trackingTargetGroup.TabIndex = 37;
        this.trackingTargetGroup.TabStop = false;
        this.trackingTargetGroup.Text = StringTable.ht(-1425717664);
        // 
        // targetRadio3
        // 
        this.targetRadio3.AutoSize = true;
        this.targetRadio3.Location = new System.Drawing.Point(9, 65);
        this.targetRadio3.Name = StringTable.ht(-1425717676);
        this.targetRadio3.Size = new System.Drawing.Size(62, 17);
        this.targetRadio3.TabIndex = 37;
        this.targetRadio3.TabStop = true;
        this.targetRadio3.Text = StringTable.ht(-1425717704);
        this.targetRadio3.UseVisualStyleBackColor = true;
        // 
        // targetRadio2
        // 
        this.targetRadio2.AutoSize = true;
        this.targetRadio2.Location = new System.Drawing.Point(9, 42);
        this.targetRadio2.Name = StringTable.ht(-1425717717);
        this.targetRadio2.Size = new System.Drawing.Size(62, 17);
        this.targetRadio2.TabIndex = 36;
        this.targetRadio2.TabStop = true;
        this.targetRadio2.Text = StringTable.ht(-1425717752);
        this.targetRadio2.UseVisualStyleBackColor = true;
        // 
        // targetRadio1
        // 
        this.targetRadio1.AutoSize = true;
        this.targetRadio1.Checked = true;
        this.targetRadio1.Location = new System.Drawing.Point(9, 19);
        this.targetRadio1.Name = StringTable.ht(-1425717509);
        this.targetRadio1.Size = new System.Drawing.Size(66, 17);
        this.targetRadio1.TabIndex = 35;
        this.targetRadio1.TabStop = true;
        this.targetRadio1.Text = StringTable.ht(-1425717542);
        this.targetRadio1.UseVisualStyleBackColor = true;
        // 
        // depthModeGroup
        // 
        this.depthModeGroup.Controls.Add(this.depthModeRadio3);
        this.depthModeGroup.Controls.Add(this.depthModeRadio2);
        this.depthModeGroup.Controls.Add(this.depthModeRadio1);
        this.depthModeGroup.Location = new System.Drawing.Point(431, 212);
        this.depthModeGroup.Name = StringTable.ht(-1425717557);
        this.depthModeGroup.Size = new System.Drawing.Size(79, 88);
        this.depthModeGroup.TabIndex = 36;
        this.depthModeGroup.TabStop = false;
        this.depthModeGroup.Text = StringTable.ht(-1425717576);
        // 
        // depthModeRadio3
        // 
        this.depthModeRadio3.AutoSize = true;
        this.depthModeRadio3.Location = new System.Drawing.Point(9, 65);
        this.depthModeRadio3.Name = StringTable.ht(-1425717587);
        this.depthModeRadio3.Size = new System.Drawing.Size(36, 17);
        this.depthModeRadio3.TabIndex = 37;
        this.depthModeRadio3.Text = StringTable.ht(-1425717620);
        this.depthModeRadio3.UseVisualStyleBackColor = true;
        // 
        // depthModeRadio2
        // 
        this.depthModeRadio2.AutoSize = true;
        this.depthModeRadio2.Location = new System.Drawing.Point(9, 42);
        this.depthModeRadio2.Name = StringTable.ht(-1425717390);
        this.depthModeRadio2.Size = new System.Drawing.Size(54, 17);
        this.depthModeRadio2.TabIndex = 36;
        this.depthModeRadio2.Text = StringTable.ht(-1425717409);
        this.depthModeRadio2.UseVisualStyleBackColor = true;
        this.depthModeRadio2.CheckedChanged += new System.EventHandler(this.FixDepthModeSelection);
        // 
        // depthModeRadio1
        // 
        this.depthModeRadio1.AutoSize = true;
        this.depthModeRadio1.Checked = true;
        this.depthModeRadio1.Location = new System.Drawing.Point(9, 19);
        this.depthModeRadio1.Name = StringTable.ht(-1425717438);
        this.depthModeRadio1.Size = new System.Drawing.Size(51, 17);
        this.depthModeRadio1.TabIndex = 35;
        this.depthModeRadio1.TabStop = true;
        this.depthModeRadio1.Text = StringTable.ht(-1425703175);
        this.depthModeRadio1.UseVisualStyleBackColor = true;
        // 
        // exposureTrackBar
        // 
        this.exposureTrackBar.LargeChange = 10;
        this.exposureTrackBar.Location = new System.Drawing.Point(398, 110);
        this.exposureTrackBar.Maximum = 50;
        this.exposureTrackBar.Minimum = 1;
        this.exposureTrackBar.Name = StringTable.ht(-1425717470);
        this.exposureTrackBar.Size = new System.Drawing.Size(121, 45);
        this.exposureTrackBar.TabIndex = 33;
        this.exposureTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.exposureTrackBar.Value = 20;
        this.exposureTrackBar.ValueChanged += new System.EventHandler((sender, e) =>
        {
            if (this.positionTracker != null)
            {
                this.positionTracker.SetColorTolerance(this.exposureTrackBar.Value);
            }
        });
        // 
        // exposureLabel
        // 
        this.exposureLabel.AutoSize = true;
        this.exposureLabel.Location = new System.Drawing.Point(326, 110);
        this.exposureLabel.Name = StringTable.ht(-1425717504);
        this.exposureLabel.Size = new System.Drawing.Size(66, 13);
        this.exposureLabel.TabIndex = 32;
        this.exposureLabel.Text = StringTable.ht(-1425717279);
        // 
        // cameraSettingsButton
        // 
        this.cameraSettingsButton.Location = new System.Drawing.Point(230, 224);
        this.cameraSettingsButton.Name = StringTable.ht(-1425717281);
        this.cameraSettingsButton.Size = new System.Drawing.Size(90, 23);
        this.cameraSettingsButton.TabIndex = 31;
        this.cameraSettingsButton.Text = StringTable.ht(-1425717341);
        this.cameraSettingsButton.UseVisualStyleBackColor = true;
        this.cameraSettingsButton.Click += new System.EventHandler((sender, e) =>
        {
            if (this.previewTextBox.Visible)
            {
                this.previewTextBox.Text = StringTable.ht(-1425707125);
                return;
            }
            try
            {
                this.captureWindow = this.CreateCaptureWindow(StringTable.ht(-1425708028), 0, 0, 0, 0, 0, 0, 0);
                this.SendCaptureMessage(this.captureWindow, 1034u, 0, 0);
                this.SendCaptureMessage(this.captureWindow, 1066u, 0, 0);
                this.SendCaptureMessage(this.captureWindow, 1035u, 0, 0);
                DestroyWindow(this.captureWindow);
            }
            catch (System.Exception)
            {
                MainForm.ShowMessage(StringTable.ht(-1425707785), false);
            }
        });
        // 
        // cameraSettingsLabel
        // 
        this.cameraSettingsLabel.AutoSize = true;
        this.cameraSettingsLabel.Location = new System.Drawing.Point(131, 229);
        this.cameraSettingsLabel.Name = StringTable.ht(-1425717346);
        this.cameraSettingsLabel.Size = new System.Drawing.Size(93, 13);
        this.cameraSettingsLabel.TabIndex = 30;
        this.cameraSettingsLabel.Text = StringTable.ht(-1425718150);
        // 
        // leftColorPanel
        // 
        this.leftColorPanel.BackColor = System.Drawing.Color.Black;
        this.leftColorPanel.Location = new System.Drawing.Point(3, 208);
        this.leftColorPanel.Name = StringTable.ht(-1425718190);
        this.leftColorPanel.Size = new System.Drawing.Size(158, 10);
        this.leftColorPanel.TabIndex = 28;
        this.leftColorPanel.Visible = false;
        // 
        // flipPreviewCheck
        // 
        this.flipPreviewCheck.AutoSize = true;
        this.flipPreviewCheck.Location = new System.Drawing.Point(326, 85);
        this.flipPreviewCheck.Name = StringTable.ht(-1425718199);
        this.flipPreviewCheck.Size = new System.Drawing.Size(105, 17);
        this.flipPreviewCheck.TabIndex = 25;
        this.flipPreviewCheck.Text = StringTable.ht(-1425718225);
        this.flipPreviewCheck.UseVisualStyleBackColor = true;
        this.flipPreviewCheck.CheckedChanged += new System.EventHandler(this.OnFlipPreviewChanged);
        // 
        // trackingOptionCheck
        // 
        this.trackingOptionCheck.AutoSize = true;
        this.trackingOptionCheck.Checked = true;
        this.trackingOptionCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.trackingOptionCheck.Location = new System.Drawing.Point(326, 171);
        this.trackingOptionCheck.Name = StringTable.ht(-1425718246);
        this.trackingOptionCheck.Size = new System.Drawing.Size(63, 17);
        this.trackingOptionCheck.TabIndex = 17;
        this.trackingOptionCheck.Text = StringTable.ht(-1425718043);
        this.trackingOptionCheck.UseVisualStyleBackColor = true;
        this.trackingOptionCheck.CheckedChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // cameraCombo
        // 
        this.cameraCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cameraCombo.FormattingEnabled = true;
        this.cameraCombo.Location = new System.Drawing.Point(326, 29);
        this.cameraCombo.Name = StringTable.ht(-1425718058);
        this.cameraCombo.Size = new System.Drawing.Size(193, 21);
        this.cameraCombo.TabIndex = 12;
        this.cameraCombo.Click += new System.EventHandler((sender, e) =>
        {
            if (this.positionTracker == null)
            {
                return;
            }
            this.cameraCombo.Items.Clear();
            string[] cameras = this.positionTracker.LoadDeviceNames();
            if (cameras != null)
            {
                foreach (string camera in cameras)
                {
                    this.cameraCombo.Items.Add(camera);
                }
            }
        });
        // 
        // toggleTrackingButton
        // 
        this.toggleTrackingButton.Location = new System.Drawing.Point(325, 56);
        this.toggleTrackingButton.Name = StringTable.ht(-1425718079);
        this.toggleTrackingButton.Size = new System.Drawing.Size(195, 23);
        this.toggleTrackingButton.TabIndex = 11;
        this.toggleTrackingButton.Text = StringTable.ht(-1425707040);
        this.toggleTrackingButton.UseVisualStyleBackColor = true;
        this.toggleTrackingButton.Click += new System.EventHandler(this.OnToggleTrackingClick);
        // 
        // enableTrackingCheck
        // 
        this.enableTrackingCheck.AutoSize = true;
        this.enableTrackingCheck.Checked = true;
        this.enableTrackingCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.enableTrackingCheck.Location = new System.Drawing.Point(326, 7);
        this.enableTrackingCheck.Name = StringTable.ht(-1425718088);
        this.enableTrackingCheck.Size = new System.Drawing.Size(152, 17);
        this.enableTrackingCheck.TabIndex = 7;
        this.enableTrackingCheck.Text = StringTable.ht(-1425718119);
        this.enableTrackingCheck.UseVisualStyleBackColor = true;
        // 
        // trackingSpeedLabel
        // 
        this.trackingSpeedLabel.AutoSize = true;
        this.trackingSpeedLabel.Location = new System.Drawing.Point(326, 143);
        this.trackingSpeedLabel.Name = StringTable.ht(-1425717896);
        this.trackingSpeedLabel.Size = new System.Drawing.Size(34, 13);
        this.trackingSpeedLabel.TabIndex = 4;
        this.trackingSpeedLabel.Text = StringTable.ht(-1425717927);
        // 
        // previewTextBox
        // 
        this.previewTextBox.Font = new System.Drawing.Font(StringTable.ht(-1425719135), 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.previewTextBox.Location = new System.Drawing.Point(3, 224);
        this.previewTextBox.Multiline = true;
        this.previewTextBox.Name = StringTable.ht(-1425717939);
        this.previewTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.previewTextBox.Size = new System.Drawing.Size(122, 23);
        this.previewTextBox.TabIndex = 29;
        this.previewTextBox.Text = StringTable.ht(-1425707125);
        this.previewTextBox.Visible = false;
        this.previewTextBox.TextChanged += new System.EventHandler(this.OnPreviewLabelChanged);
        // 
        // trackingPreview
        // 
        this.trackingPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.trackingPreview.FunctionalMode = Emgu.CV.UI.ImageBox.FunctionalModeOption.Minimum;
        this.trackingPreview.Location = new System.Drawing.Point(3, 7);
        this.trackingPreview.Name = StringTable.ht(-1425717993);
        this.trackingPreview.Size = new System.Drawing.Size(317, 202);
        this.trackingPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.trackingPreview.TabIndex = 2;
        this.trackingPreview.TabStop = false;
        this.trackingPreview.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnPreviewMouseDown);
        this.trackingPreview.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnPreviewColorPick);
        // 
        // controllersTabPage
        // 
        this.controllersTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.controllersTabPage.Controls.Add(this.controllerStatusLabel);
        this.controllersTabPage.Controls.Add(this.trackingResetButton);
        this.controllersTabPage.Controls.Add(this.controllerSourceLabel);
        this.controllersTabPage.Controls.Add(this.controllerSourceCombo);
        this.controllersTabPage.Controls.Add(this.handDistanceLabel);
        this.controllersTabPage.Controls.Add(this.handDistanceTrackBar);
        this.controllersTabPage.Controls.Add(this.handRollValueLabel);
        this.controllersTabPage.Controls.Add(this.handRollLabel);
        this.controllersTabPage.Controls.Add(this.handRollTrackBar);
        this.controllersTabPage.Controls.Add(this.handPitchValueLabel);
        this.controllersTabPage.Controls.Add(this.handPitchLabel);
        this.controllersTabPage.Controls.Add(this.handPitchTrackBar);
        this.controllersTabPage.Controls.Add(this.handOptionCheck2);
        this.controllersTabPage.Controls.Add(this.handOptionCheck1);
        this.controllersTabPage.Controls.Add(this.handOffsetLabel);
        this.controllersTabPage.Controls.Add(this.offsetZLabel);
        this.controllersTabPage.Controls.Add(this.offsetYLabel);
        this.controllersTabPage.Controls.Add(this.offsetXLabel);
        this.controllersTabPage.Controls.Add(this.leftHandLabel);
        this.controllersTabPage.Controls.Add(this.rightHandLabel);
        this.controllersTabPage.Controls.Add(this.controllerHelpLink);
        this.controllersTabPage.Controls.Add(this.leftHandCombo);
        this.controllersTabPage.Controls.Add(this.handOffsetZTrackBar);
        this.controllersTabPage.Controls.Add(this.rightHandCombo);
        this.controllersTabPage.Controls.Add(this.handOffsetYTrackBar);
        this.controllersTabPage.Controls.Add(this.handOffsetXTrackBar);
        this.controllersTabPage.Location = new System.Drawing.Point(4, 22);
        this.controllersTabPage.Name = StringTable.ht(-1425718002);
        this.controllersTabPage.Size = new System.Drawing.Size(523, 331);
        this.controllersTabPage.TabIndex = 7;
        this.controllersTabPage.Text = StringTable.ht(-1425717788);
        // 
        // controllerStatusLabel
        // 
        this.controllerStatusLabel.AutoSize = true;
        this.controllerStatusLabel.Location = new System.Drawing.Point(207, 262);
        this.controllerStatusLabel.Name = StringTable.ht(-1425709133);
        this.controllerStatusLabel.Size = new System.Drawing.Size(33, 13);
        this.controllerStatusLabel.TabIndex = 50;
        this.controllerStatusLabel.Text = StringTable.ht(-1425703175);
        // 
        // trackingResetButton
        // 
        this.trackingResetButton.Location = new System.Drawing.Point(48, 257);
        this.trackingResetButton.Name = StringTable.ht(-1425717803);
        this.trackingResetButton.Size = new System.Drawing.Size(153, 23);
        this.trackingResetButton.TabIndex = 49;
        this.trackingResetButton.Text = StringTable.ht(-1425717837);
        this.trackingResetButton.UseVisualStyleBackColor = true;
        this.trackingResetButton.Click += new System.EventHandler(this.OnTrackingResetClick);
        // 
        // controllerSourceLabel
        // 
        this.controllerSourceLabel.AutoSize = true;
        this.controllerSourceLabel.Location = new System.Drawing.Point(123, 11);
        this.controllerSourceLabel.Name = StringTable.ht(-1425717865);
        this.controllerSourceLabel.Size = new System.Drawing.Size(70, 13);
        this.controllerSourceLabel.TabIndex = 48;
        this.controllerSourceLabel.Text = StringTable.ht(-1425717877);
        // 
        // controllerSourceCombo
        // 
        this.controllerSourceCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.controllerSourceCombo.DropDownWidth = 250;
        this.controllerSourceCombo.Font = new System.Drawing.Font(StringTable.ht(-1425719135), 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.controllerSourceCombo.FormattingEnabled = true;
        this.controllerSourceCombo.Location = new System.Drawing.Point(199, 8);
        this.controllerSourceCombo.Name = StringTable.ht(-1425716615);
        this.controllerSourceCombo.Size = new System.Drawing.Size(150, 21);
        this.controllerSourceCombo.TabIndex = 47;
        // 
        // handDistanceLabel
        // 
        this.handDistanceLabel.AutoSize = true;
        this.handDistanceLabel.Location = new System.Drawing.Point(13, 206);
        this.handDistanceLabel.Name = StringTable.ht(-1425716646);
        this.handDistanceLabel.Size = new System.Drawing.Size(93, 13);
        this.handDistanceLabel.TabIndex = 46;
        this.handDistanceLabel.Text = StringTable.ht(-1425716674);
        // 
        // handDistanceTrackBar
        // 
        this.handDistanceTrackBar.Location = new System.Drawing.Point(111, 206);
        this.handDistanceTrackBar.Maximum = 50;
        this.handDistanceTrackBar.Name = StringTable.ht(-1425716715);
        this.handDistanceTrackBar.Size = new System.Drawing.Size(104, 45);
        this.handDistanceTrackBar.TabIndex = 45;
        this.handDistanceTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.handDistanceTrackBar.Value = 20;
        this.handDistanceTrackBar.ValueChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // handRollValueLabel
        // 
        this.handRollValueLabel.AutoSize = true;
        this.handRollValueLabel.Location = new System.Drawing.Point(419, 206);
        this.handRollValueLabel.Name = StringTable.ht(-1425716490);
        this.handRollValueLabel.Size = new System.Drawing.Size(13, 13);
        this.handRollValueLabel.TabIndex = 44;
        this.handRollValueLabel.Text = StringTable.ht(-1425704796);
        // 
        // handRollLabel
        // 
        this.handRollLabel.AutoSize = true;
        this.handRollLabel.Location = new System.Drawing.Point(241, 206);
        this.handRollLabel.Name = StringTable.ht(-1425716521);
        this.handRollLabel.Size = new System.Drawing.Size(56, 13);
        this.handRollLabel.TabIndex = 43;
        this.handRollLabel.Text = StringTable.ht(-1425716531);
        // 
        // handRollTrackBar
        // 
        this.handRollTrackBar.LargeChange = 1;
        this.handRollTrackBar.Location = new System.Drawing.Point(309, 206);
        this.handRollTrackBar.Maximum = 100;
        this.handRollTrackBar.Minimum = -100;
        this.handRollTrackBar.Name = StringTable.ht(-1425716549);
        this.handRollTrackBar.Size = new System.Drawing.Size(104, 45);
        this.handRollTrackBar.TabIndex = 42;
        this.handRollTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.handRollTrackBar.Value = -30;
        this.handRollTrackBar.ValueChanged += new System.EventHandler(this.OnHandRollChanged);
        // 
        // handPitchValueLabel
        // 
        this.handPitchValueLabel.AutoSize = true;
        this.handPitchValueLabel.Location = new System.Drawing.Point(419, 174);
        this.handPitchValueLabel.Name = StringTable.ht(-1425716578);
        this.handPitchValueLabel.Size = new System.Drawing.Size(13, 13);
        this.handPitchValueLabel.TabIndex = 41;
        this.handPitchValueLabel.Text = StringTable.ht(-1425704796);
        // 
        // handPitchLabel
        // 
        this.handPitchLabel.AutoSize = true;
        this.handPitchLabel.Location = new System.Drawing.Point(241, 174);
        this.handPitchLabel.Name = StringTable.ht(-1425716354);
        this.handPitchLabel.Size = new System.Drawing.Size(62, 13);
        this.handPitchLabel.TabIndex = 40;
        this.handPitchLabel.Text = StringTable.ht(-1425716397);
        // 
        // handPitchTrackBar
        // 
        this.handPitchTrackBar.LargeChange = 1;
        this.handPitchTrackBar.Location = new System.Drawing.Point(309, 174);
        this.handPitchTrackBar.Maximum = 100;
        this.handPitchTrackBar.Minimum = -100;
        this.handPitchTrackBar.Name = StringTable.ht(-1425716416);
        this.handPitchTrackBar.Size = new System.Drawing.Size(104, 45);
        this.handPitchTrackBar.TabIndex = 39;
        this.handPitchTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.handPitchTrackBar.Value = -30;
        this.handPitchTrackBar.ValueChanged += new System.EventHandler(this.OnHandPitchChanged);
        // 
        // handOptionCheck2
        // 
        this.handOptionCheck2.AutoSize = true;
        this.handOptionCheck2.Checked = true;
        this.handOptionCheck2.CheckState = System.Windows.Forms.CheckState.Checked;
        this.handOptionCheck2.Location = new System.Drawing.Point(239, 123);
        this.handOptionCheck2.Name = StringTable.ht(-1425716446);
        this.handOptionCheck2.Size = new System.Drawing.Size(126, 17);
        this.handOptionCheck2.TabIndex = 38;
        this.handOptionCheck2.Text = StringTable.ht(-1425716478);
        this.handOptionCheck2.UseVisualStyleBackColor = true;
        this.handOptionCheck2.CheckedChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // handOptionCheck1
        // 
        this.handOptionCheck1.AutoSize = true;
        this.handOptionCheck1.Checked = true;
        this.handOptionCheck1.CheckState = System.Windows.Forms.CheckState.Checked;
        this.handOptionCheck1.Location = new System.Drawing.Point(239, 95);
        this.handOptionCheck1.Name = StringTable.ht(-1425716232);
        this.handOptionCheck1.Size = new System.Drawing.Size(99, 17);
        this.handOptionCheck1.TabIndex = 37;
        this.handOptionCheck1.Text = StringTable.ht(-1425716260);
        this.handOptionCheck1.UseVisualStyleBackColor = true;
        this.handOptionCheck1.CheckedChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // handOffsetLabel
        // 
        this.handOffsetLabel.AutoSize = true;
        this.handOffsetLabel.Location = new System.Drawing.Point(13, 79);
        this.handOffsetLabel.Name = StringTable.ht(-1425716297);
        this.handOffsetLabel.Size = new System.Drawing.Size(96, 13);
        this.handOffsetLabel.TabIndex = 36;
        this.handOffsetLabel.Text = StringTable.ht(-1425716305);
        // 
        // offsetZLabel
        // 
        this.offsetZLabel.AutoSize = true;
        this.offsetZLabel.Location = new System.Drawing.Point(13, 159);
        this.offsetZLabel.Name = StringTable.ht(-1425716348);
        this.offsetZLabel.Size = new System.Drawing.Size(14, 13);
        this.offsetZLabel.TabIndex = 35;
        this.offsetZLabel.Text = StringTable.ht(-1425717133);
        // 
        // offsetYLabel
        // 
        this.offsetYLabel.AutoSize = true;
        this.offsetYLabel.Location = new System.Drawing.Point(13, 127);
        this.offsetYLabel.Name = StringTable.ht(-1425717125);
        this.offsetYLabel.Size = new System.Drawing.Size(14, 13);
        this.offsetYLabel.TabIndex = 34;
        this.offsetYLabel.Text = StringTable.ht(-1425717142);
        // 
        // offsetXLabel
        // 
        this.offsetXLabel.AutoSize = true;
        this.offsetXLabel.Location = new System.Drawing.Point(13, 95);
        this.offsetXLabel.Name = StringTable.ht(-1425717166);
        this.offsetXLabel.Size = new System.Drawing.Size(14, 13);
        this.offsetXLabel.TabIndex = 33;
        this.offsetXLabel.Text = StringTable.ht(-1425706631);
        // 
        // leftHandLabel
        // 
        this.leftHandLabel.AutoSize = true;
        this.leftHandLabel.Location = new System.Drawing.Point(3, 38);
        this.leftHandLabel.Name = StringTable.ht(-1425717183);
        this.leftHandLabel.Size = new System.Drawing.Size(91, 13);
        this.leftHandLabel.TabIndex = 32;
        this.leftHandLabel.Text = StringTable.ht(-1425717211);
        // 
        // rightHandLabel
        // 
        this.rightHandLabel.AutoSize = true;
        this.rightHandLabel.Location = new System.Drawing.Point(266, 38);
        this.rightHandLabel.Name = StringTable.ht(-1425717218);
        this.rightHandLabel.Size = new System.Drawing.Size(98, 13);
        this.rightHandLabel.TabIndex = 31;
        this.rightHandLabel.Text = StringTable.ht(-1425717007);
        // 
        // controllerHelpLink
        // 
        this.controllerHelpLink.AutoSize = true;
        this.controllerHelpLink.Location = new System.Drawing.Point(13, 312);
        this.controllerHelpLink.Name = StringTable.ht(-1425717015);
        this.controllerHelpLink.Size = new System.Drawing.Size(412, 13);
        this.controllerHelpLink.TabIndex = 30;
        this.controllerHelpLink.TabStop = true;
        this.controllerHelpLink.Text = StringTable.ht(-1425717041);
        this.controllerHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnControllerHelpLinkClicked);
        // 
        // leftHandCombo
        // 
        this.leftHandCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.leftHandCombo.DropDownWidth = 250;
        this.leftHandCombo.Font = new System.Drawing.Font(StringTable.ht(-1425719135), 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.leftHandCombo.FormattingEnabled = true;
        this.leftHandCombo.Location = new System.Drawing.Point(100, 35);
        this.leftHandCombo.Name = StringTable.ht(-1425716896);
        this.leftHandCombo.Size = new System.Drawing.Size(150, 21);
        this.leftHandCombo.TabIndex = 29;
        this.leftHandCombo.SelectedIndexChanged += new System.EventHandler(this.OnHandComboSelectionChanged);
        this.leftHandCombo.Click += new System.EventHandler(this.OnLeftHandReset);
        // 
        // handOffsetZTrackBar
        // 
        this.handOffsetZTrackBar.Location = new System.Drawing.Point(33, 159);
        this.handOffsetZTrackBar.Maximum = 100;
        this.handOffsetZTrackBar.Minimum = -100;
        this.handOffsetZTrackBar.Name = StringTable.ht(-1425716927);
        this.handOffsetZTrackBar.Size = new System.Drawing.Size(104, 45);
        this.handOffsetZTrackBar.TabIndex = 2;
        this.handOffsetZTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.handOffsetZTrackBar.ValueChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // rightHandCombo
        // 
        this.rightHandCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.rightHandCombo.DropDownWidth = 250;
        this.rightHandCombo.Font = new System.Drawing.Font(StringTable.ht(-1425719135), 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rightHandCombo.FormattingEnabled = true;
        this.rightHandCombo.Location = new System.Drawing.Point(370, 35);
        this.rightHandCombo.Name = StringTable.ht(-1425716931);
        this.rightHandCombo.Size = new System.Drawing.Size(150, 21);
        this.rightHandCombo.TabIndex = 28;
        this.rightHandCombo.SelectedIndexChanged += new System.EventHandler(this.OnHandComboSelectionChanged);
        this.rightHandCombo.Click += new System.EventHandler((sender, e) =>
        {
            this.BindControllerCombo(this.rightHandCombo, ControllerBase.Side.RIGHT_HAND, null);
        });
        // 
        // handOffsetYTrackBar
        // 
        this.handOffsetYTrackBar.Location = new System.Drawing.Point(33, 127);
        this.handOffsetYTrackBar.Maximum = 100;
        this.handOffsetYTrackBar.Minimum = -100;
        this.handOffsetYTrackBar.Name = StringTable.ht(-1425716963);
        this.handOffsetYTrackBar.Size = new System.Drawing.Size(104, 45);
        this.handOffsetYTrackBar.TabIndex = 1;
        this.handOffsetYTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.handOffsetYTrackBar.ValueChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // handOffsetXTrackBar
        // 
        this.handOffsetXTrackBar.Location = new System.Drawing.Point(33, 95);
        this.handOffsetXTrackBar.Maximum = 100;
        this.handOffsetXTrackBar.Minimum = -100;
        this.handOffsetXTrackBar.Name = StringTable.ht(-1425716983);
        this.handOffsetXTrackBar.Size = new System.Drawing.Size(104, 45);
        this.handOffsetXTrackBar.TabIndex = 0;
        this.handOffsetXTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.handOffsetXTrackBar.Value = 2;
        this.handOffsetXTrackBar.ValueChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // advancedTabPage
        // 
        this.advancedTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.advancedTabPage.Controls.Add(this.advancedOptionCheck);
        this.advancedTabPage.Controls.Add(this.licenseCheckButton);
        this.advancedTabPage.Controls.Add(this.delayCombo);
        this.advancedTabPage.Controls.Add(this.delayCheck);
        this.advancedTabPage.Controls.Add(this.extraOptionCheck);
        this.advancedTabPage.Controls.Add(this.smoothingValueLabel);
        this.advancedTabPage.Controls.Add(this.steamVrLabel);
        this.advancedTabPage.Controls.Add(this.smoothingLabel);
        this.advancedTabPage.Controls.Add(this.sensorSmoothingTrackBar);
        this.advancedTabPage.Controls.Add(this.cinemaDistanceLabel);
        this.advancedTabPage.Controls.Add(this.cinemaDistanceTrackBar);
        this.advancedTabPage.Controls.Add(this.toolsLabel);
        this.advancedTabPage.Controls.Add(this.checkUpdatesCheck);
        this.advancedTabPage.Controls.Add(this.offsetPercentTrackBar);
        this.advancedTabPage.Controls.Add(this.runToolButton);
        this.advancedTabPage.Controls.Add(this.steamVrButton);
        this.advancedTabPage.Controls.Add(this.driftValueLabel);
        this.advancedTabPage.Controls.Add(this.offsetPercentLabel);
        this.advancedTabPage.Controls.Add(this.offsetPercentValueLabel);
        this.advancedTabPage.Controls.Add(this.driftLabel);
        this.advancedTabPage.Controls.Add(this.driftCorrectionTrackBar);
        this.advancedTabPage.Controls.Add(this.autoStartButton);
        this.advancedTabPage.Controls.Add(this.autoStartBrowseButton);
        this.advancedTabPage.Controls.Add(this.cinemaSizeLabel);
        this.advancedTabPage.Controls.Add(this.cinemaSizeTrackBar);
        this.advancedTabPage.Controls.Add(this.yawValueLabel);
        this.advancedTabPage.Controls.Add(this.yawLabel);
        this.advancedTabPage.Controls.Add(this.externalYawTrackBar);
        this.advancedTabPage.Controls.Add(this.lensParamsLabel);
        this.advancedTabPage.Controls.Add(this.lensParamsTextBox);
        this.advancedTabPage.Location = new System.Drawing.Point(4, 22);
        this.advancedTabPage.Name = StringTable.ht(-1425716763);
        this.advancedTabPage.Size = new System.Drawing.Size(523, 331);
        this.advancedTabPage.TabIndex = 5;
        this.advancedTabPage.Text = StringTable.ht(-1425716769);
        // 
        // advancedOptionCheck
        // 
        this.advancedOptionCheck.AutoSize = true;
        this.advancedOptionCheck.Location = new System.Drawing.Point(191, 180);
        this.advancedOptionCheck.Name = StringTable.ht(-1425716800);
        this.advancedOptionCheck.Size = new System.Drawing.Size(147, 17);
        this.advancedOptionCheck.TabIndex = 29;
        this.advancedOptionCheck.Text = StringTable.ht(-1425716808);
        this.advancedOptionCheck.UseVisualStyleBackColor = true;
        // 
        // licenseCheckButton
        // 
        this.licenseCheckButton.Location = new System.Drawing.Point(260, 254);
        this.licenseCheckButton.Name = StringTable.ht(-1425716840);
        this.licenseCheckButton.Size = new System.Drawing.Size(127, 23);
        this.licenseCheckButton.TabIndex = 11;
        this.licenseCheckButton.Text = StringTable.ht(-1425715598);
        this.licenseCheckButton.UseVisualStyleBackColor = true;
        this.licenseCheckButton.Click += new System.EventHandler(this.OnLicenseCheckClick);
        // 
        // delayCombo
        // 
        this.delayCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.delayCombo.FormattingEnabled = true;
        this.delayCombo.Items.AddRange(new object[] {
            StringTable.ht(-1425704796),
            StringTable.ht(-1425710261),
            StringTable.ht(-1425715604),
            StringTable.ht(-1425715628)});
        this.delayCombo.Location = new System.Drawing.Point(109, 201);
        this.delayCombo.Name = StringTable.ht(-1425715620);
        this.delayCombo.Size = new System.Drawing.Size(66, 21);
        this.delayCombo.TabIndex = 52;
        // 
        // delayCheck
        // 
        this.delayCheck.AutoSize = true;
        this.delayCheck.Location = new System.Drawing.Point(6, 203);
        this.delayCheck.Name = StringTable.ht(-1425715664);
        this.delayCheck.Size = new System.Drawing.Size(97, 17);
        this.delayCheck.TabIndex = 45;
        this.delayCheck.Text = StringTable.ht(-1425715692);
        this.delayCheck.UseVisualStyleBackColor = true;
        // 
        // extraOptionCheck
        // 
        this.extraOptionCheck.AutoSize = true;
        this.extraOptionCheck.Location = new System.Drawing.Point(6, 308);
        this.extraOptionCheck.Name = StringTable.ht(-1425715697);
        this.extraOptionCheck.Size = new System.Drawing.Size(115, 17);
        this.extraOptionCheck.TabIndex = 50;
        this.extraOptionCheck.Text = StringTable.ht(-1425715488);
        this.extraOptionCheck.UseVisualStyleBackColor = true;
        // 
        // smoothingValueLabel
        // 
        this.smoothingValueLabel.AutoSize = true;
        this.smoothingValueLabel.Location = new System.Drawing.Point(304, 127);
        this.smoothingValueLabel.Name = StringTable.ht(-1425715513);
        this.smoothingValueLabel.Size = new System.Drawing.Size(13, 13);
        this.smoothingValueLabel.TabIndex = 31;
        this.smoothingValueLabel.Text = StringTable.ht(-1425704796);
        // 
        // steamVrLabel
        // 
        this.steamVrLabel.AutoSize = true;
        this.steamVrLabel.Location = new System.Drawing.Point(3, 284);
        this.steamVrLabel.Name = StringTable.ht(-1425715545);
        this.steamVrLabel.Size = new System.Drawing.Size(83, 13);
        this.steamVrLabel.TabIndex = 49;
        this.steamVrLabel.Text = StringTable.ht(-1425715568);
        // 
        // smoothingLabel
        // 
        this.smoothingLabel.AutoSize = true;
        this.smoothingLabel.Location = new System.Drawing.Point(188, 101);
        this.smoothingLabel.Name = StringTable.ht(-1425715573);
        this.smoothingLabel.Size = new System.Drawing.Size(93, 13);
        this.smoothingLabel.TabIndex = 30;
        this.smoothingLabel.Text = StringTable.ht(-1425715360);
        // 
        // sensorSmoothingTrackBar
        // 
        this.sensorSmoothingTrackBar.LargeChange = 1;
        this.sensorSmoothingTrackBar.Location = new System.Drawing.Point(191, 117);
        this.sensorSmoothingTrackBar.Maximum = 999;
        this.sensorSmoothingTrackBar.Name = StringTable.ht(-1425715367);
        this.sensorSmoothingTrackBar.Size = new System.Drawing.Size(116, 45);
        this.sensorSmoothingTrackBar.TabIndex = 29;
        this.sensorSmoothingTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.sensorSmoothingTrackBar.Value = 250;
        this.sensorSmoothingTrackBar.ValueChanged += new System.EventHandler(this.OnSensorSmoothingChanged);
        // 
        // cinemaDistanceLabel
        // 
        this.cinemaDistanceLabel.AutoSize = true;
        this.cinemaDistanceLabel.Location = new System.Drawing.Point(367, 101);
        this.cinemaDistanceLabel.Name = StringTable.ht(-1425715397);
        this.cinemaDistanceLabel.Size = new System.Drawing.Size(65, 13);
        this.cinemaDistanceLabel.TabIndex = 8;
        this.cinemaDistanceLabel.Text = StringTable.ht(-1425715435);
        // 
        // cinemaDistanceTrackBar
        // 
        this.cinemaDistanceTrackBar.LargeChange = 1;
        this.cinemaDistanceTrackBar.Location = new System.Drawing.Point(370, 118);
        this.cinemaDistanceTrackBar.Maximum = 100;
        this.cinemaDistanceTrackBar.Name = StringTable.ht(-1425715453);
        this.cinemaDistanceTrackBar.Size = new System.Drawing.Size(115, 45);
        this.cinemaDistanceTrackBar.TabIndex = 7;
        this.cinemaDistanceTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.cinemaDistanceTrackBar.Value = 20;
        this.cinemaDistanceTrackBar.ValueChanged += new System.EventHandler(this.ApplyCinemaSettings);
        // 
        // toolsLabel
        // 
        this.toolsLabel.AutoSize = true;
        this.toolsLabel.Location = new System.Drawing.Point(3, 259);
        this.toolsLabel.Name = StringTable.ht(-1425715206);
        this.toolsLabel.Size = new System.Drawing.Size(67, 13);
        this.toolsLabel.TabIndex = 7;
        this.toolsLabel.Text = StringTable.ht(-1425715244);
        // 
        // checkUpdatesCheck
        // 
        this.checkUpdatesCheck.AutoSize = true;
        this.checkUpdatesCheck.Checked = true;
        this.checkUpdatesCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.checkUpdatesCheck.Location = new System.Drawing.Point(191, 203);
        this.checkUpdatesCheck.Name = StringTable.ht(-1425715262);
        this.checkUpdatesCheck.Size = new System.Drawing.Size(100, 17);
        this.checkUpdatesCheck.TabIndex = 12;
        this.checkUpdatesCheck.Text = StringTable.ht(-1425715272);
        this.checkUpdatesCheck.UseVisualStyleBackColor = true;
        this.checkUpdatesCheck.CheckedChanged += new System.EventHandler(this.OnCheckUpdateClick);
        // 
        // offsetPercentTrackBar
        // 
        this.offsetPercentTrackBar.LargeChange = 1;
        this.offsetPercentTrackBar.Location = new System.Drawing.Point(370, 71);
        this.offsetPercentTrackBar.Maximum = 100;
        this.offsetPercentTrackBar.Name = StringTable.ht(-1425715308);
        this.offsetPercentTrackBar.Size = new System.Drawing.Size(116, 45);
        this.offsetPercentTrackBar.TabIndex = 21;
        this.offsetPercentTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.offsetPercentTrackBar.ValueChanged += new System.EventHandler((sender, e) =>
        {
            this.offsetPercentValueLabel.Text = this.offsetPercentTrackBar.Value + StringTable.ht(-1425707092);
        });
        // 
        // runToolButton
        // 
        this.runToolButton.Location = new System.Drawing.Point(127, 254);
        this.runToolButton.Name = StringTable.ht(-1425715318);
        this.runToolButton.Size = new System.Drawing.Size(127, 23);
        this.runToolButton.TabIndex = 6;
        this.runToolButton.Text = StringTable.ht(-1425709155);
        this.runToolButton.UseVisualStyleBackColor = true;
        this.runToolButton.Click += new System.EventHandler((sender, e) =>
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            int exitCode = SystemHelper.RunBundledTool(output);
            if (exitCode != 256 && exitCode != 1)
            {
                MainForm.ShowError(StringLookup.Lookup(StringTable.ht(-1425708925), true)
                    + StringTable.ht(-1425708674)
                    + System.AppDomain.CurrentDomain.BaseDirectory
                    + StringTable.ht(-1425708699)
                    + exitCode
                    + StringTable.ht(-1425710505)
                    + output, false);
            }
        });
        // 
        // steamVrButton
        // 
        this.steamVrButton.Location = new System.Drawing.Point(127, 279);
        this.steamVrButton.Name = StringTable.ht(-1425716126);
        this.steamVrButton.Size = new System.Drawing.Size(127, 23);
        this.steamVrButton.TabIndex = 31;
        this.steamVrButton.Text = StringTable.ht(-1425709155);
        this.steamVrButton.UseVisualStyleBackColor = true;
        this.steamVrButton.Click += new System.EventHandler(this.OnSteamVrClick);
        // 
        // driftValueLabel
        // 
        this.driftValueLabel.AutoSize = true;
        this.driftValueLabel.Location = new System.Drawing.Point(303, 74);
        this.driftValueLabel.Name = StringTable.ht(-1425716159);
        this.driftValueLabel.Size = new System.Drawing.Size(13, 13);
        this.driftValueLabel.TabIndex = 48;
        this.driftValueLabel.Text = StringTable.ht(-1425704796);
        // 
        // offsetPercentLabel
        // 
        this.offsetPercentLabel.AutoSize = true;
        this.offsetPercentLabel.Location = new System.Drawing.Point(367, 55);
        this.offsetPercentLabel.Name = StringTable.ht(-1425716181);
        this.offsetPercentLabel.Size = new System.Drawing.Size(70, 13);
        this.offsetPercentLabel.TabIndex = 22;
        this.offsetPercentLabel.Text = StringTable.ht(-1425716220);
        // 
        // offsetPercentValueLabel
        // 
        this.offsetPercentValueLabel.AutoSize = true;
        this.offsetPercentValueLabel.Location = new System.Drawing.Point(483, 80);
        this.offsetPercentValueLabel.Name = StringTable.ht(-1425715983);
        this.offsetPercentValueLabel.Size = new System.Drawing.Size(13, 13);
        this.offsetPercentValueLabel.TabIndex = 23;
        this.offsetPercentValueLabel.Text = StringTable.ht(-1425704796);
        // 
        // driftLabel
        // 
        this.driftLabel.AutoSize = true;
        this.driftLabel.Location = new System.Drawing.Point(188, 53);
        this.driftLabel.Name = StringTable.ht(-1425716011);
        this.driftLabel.Size = new System.Drawing.Size(110, 13);
        this.driftLabel.TabIndex = 47;
        this.driftLabel.Text = StringTable.ht(-1425716044);
        // 
        // driftCorrectionTrackBar
        // 
        this.driftCorrectionTrackBar.LargeChange = 1;
        this.driftCorrectionTrackBar.Location = new System.Drawing.Point(191, 69);
        this.driftCorrectionTrackBar.Maximum = 10000;
        this.driftCorrectionTrackBar.Minimum = -10000;
        this.driftCorrectionTrackBar.Name = StringTable.ht(-1425716074);
        this.driftCorrectionTrackBar.Size = new System.Drawing.Size(116, 45);
        this.driftCorrectionTrackBar.TabIndex = 46;
        this.driftCorrectionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.driftCorrectionTrackBar.ValueChanged += new System.EventHandler(this.OnDriftCorrectionChanged);
        // 
        // autoStartButton
        // 
        this.autoStartButton.Location = new System.Drawing.Point(260, 304);
        this.autoStartButton.Name = StringTable.ht(-1425716088);
        this.autoStartButton.Size = new System.Drawing.Size(127, 23);
        this.autoStartButton.TabIndex = 44;
        this.autoStartButton.Text = StringTable.ht(-1425715874);
        this.autoStartButton.UseVisualStyleBackColor = true;
        this.autoStartButton.Click += new System.EventHandler(this.OnAutoStartProgramChanged);
        // 
        // autoStartBrowseButton
        // 
        this.autoStartBrowseButton.Location = new System.Drawing.Point(127, 304);
        this.autoStartBrowseButton.Name = StringTable.ht(-1425715914);
        this.autoStartBrowseButton.Size = new System.Drawing.Size(127, 23);
        this.autoStartBrowseButton.TabIndex = 43;
        this.autoStartBrowseButton.Text = StringTable.ht(-1425715949);
        this.autoStartBrowseButton.UseVisualStyleBackColor = true;
        this.autoStartBrowseButton.Click += new System.EventHandler((sender, e) =>
        {
            System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
            dialog.Title = StringLookup.Lookup(StringTable.ht(-1425707892), true);
            dialog.Filter = StringTable.ht(-1425707679);
            dialog.DereferenceLinks = false;
            dialog.InitialDirectory = StringTable.ht(-1425707685);
            dialog.SupportMultiDottedExtensions = true;
            dialog.Multiselect = false;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                BelnoTro.Properties.Settings.Default.autoStartProgramPath = dialog.FileName;
                BelnoTro.Properties.Settings.Default.Save();
            }
            dialog.Dispose();
        });
        // 
        // cinemaSizeLabel
        // 
        this.cinemaSizeLabel.AutoSize = true;
        this.cinemaSizeLabel.Location = new System.Drawing.Point(188, 10);
        this.cinemaSizeLabel.Name = StringTable.ht(-1425715957);
        this.cinemaSizeLabel.Size = new System.Drawing.Size(93, 13);
        this.cinemaSizeLabel.TabIndex = 36;
        this.cinemaSizeLabel.Text = StringTable.ht(-1425715730);
        // 
        // cinemaSizeTrackBar
        // 
        this.cinemaSizeTrackBar.LargeChange = 1;
        this.cinemaSizeTrackBar.Location = new System.Drawing.Point(191, 26);
        this.cinemaSizeTrackBar.Maximum = 32;
        this.cinemaSizeTrackBar.Name = StringTable.ht(-1425715771);
        this.cinemaSizeTrackBar.Size = new System.Drawing.Size(116, 45);
        this.cinemaSizeTrackBar.TabIndex = 35;
        this.cinemaSizeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.cinemaSizeTrackBar.Value = 16;
        this.cinemaSizeTrackBar.ValueChanged += new System.EventHandler(this.ApplyCinemaSettings);
        // 
        // yawValueLabel
        // 
        this.yawValueLabel.AutoSize = true;
        this.yawValueLabel.Location = new System.Drawing.Point(485, 31);
        this.yawValueLabel.Name = StringTable.ht(-1425715780);
        this.yawValueLabel.Size = new System.Drawing.Size(13, 13);
        this.yawValueLabel.TabIndex = 20;
        this.yawValueLabel.Text = StringTable.ht(-1425704796);
        // 
        // yawLabel
        // 
        this.yawLabel.AutoSize = true;
        this.yawLabel.Location = new System.Drawing.Point(366, 7);
        this.yawLabel.Name = StringTable.ht(-1425715814);
        this.yawLabel.Size = new System.Drawing.Size(59, 13);
        this.yawLabel.TabIndex = 19;
        this.yawLabel.Text = StringTable.ht(-1425714563);
        // 
        // externalYawTrackBar
        // 
        this.externalYawTrackBar.LargeChange = 1;
        this.externalYawTrackBar.Location = new System.Drawing.Point(369, 23);
        this.externalYawTrackBar.Maximum = 180;
        this.externalYawTrackBar.Minimum = -180;
        this.externalYawTrackBar.Name = StringTable.ht(-1425714580);
        this.externalYawTrackBar.Size = new System.Drawing.Size(116, 45);
        this.externalYawTrackBar.TabIndex = 18;
        this.externalYawTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.externalYawTrackBar.ValueChanged += new System.EventHandler(this.OnExternalYawChanged);
        // 
        // lensParamsLabel
        // 
        this.lensParamsLabel.AutoSize = true;
        this.lensParamsLabel.Location = new System.Drawing.Point(3, 7);
        this.lensParamsLabel.Name = StringTable.ht(-1425714612);
        this.lensParamsLabel.Size = new System.Drawing.Size(77, 13);
        this.lensParamsLabel.TabIndex = 1;
        this.lensParamsLabel.Text = StringTable.ht(-1425714654);
        // 
        // lensParamsTextBox
        // 
        this.lensParamsTextBox.Location = new System.Drawing.Point(6, 23);
        this.lensParamsTextBox.Multiline = true;
        this.lensParamsTextBox.Name = StringTable.ht(-1425714660);
        this.lensParamsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.lensParamsTextBox.Size = new System.Drawing.Size(169, 174);
        this.lensParamsTextBox.TabIndex = 0;
        this.lensParamsTextBox.Text = resources.GetString(StringTable.ht(-1425714448));
        this.lensParamsTextBox.TextChanged += new System.EventHandler(this.OnLensParamsLeave);
        this.lensParamsTextBox.Leave += new System.EventHandler(this.OnLensParamsLeave);
        // 
        // helpTabPage
        // 
        this.helpTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.helpTabPage.Controls.Add(this.helpTabControl);
        this.helpTabPage.Location = new System.Drawing.Point(4, 22);
        this.helpTabPage.Name = StringTable.ht(-1425714465);
        this.helpTabPage.Size = new System.Drawing.Size(523, 331);
        this.helpTabPage.TabIndex = 2;
        this.helpTabPage.Text = StringTable.ht(-1425714482);
        // 
        // helpTabControl
        // 
        this.helpTabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
        this.helpTabControl.Controls.Add(this.helpIntroPage);
        this.helpTabControl.Controls.Add(this.steamVrPage);
        this.helpTabControl.Controls.Add(this.faqPage);
        this.helpTabControl.Controls.Add(this.notesPage);
        this.helpTabControl.Controls.Add(this.changelogPage);
        this.helpTabControl.Controls.Add(this.aboutPage);
        this.helpTabControl.Location = new System.Drawing.Point(0, 0);
        this.helpTabControl.Name = StringTable.ht(-1425714509);
        this.helpTabControl.SelectedIndex = 0;
        this.helpTabControl.Size = new System.Drawing.Size(523, 328);
        this.helpTabControl.TabIndex = 0;
        // 
        // helpIntroPage
        // 
        this.helpIntroPage.Controls.Add(this.helpImage);
        this.helpIntroPage.Location = new System.Drawing.Point(4, 25);
        this.helpIntroPage.Name = StringTable.ht(-1425714524);
        this.helpIntroPage.Padding = new System.Windows.Forms.Padding(3);
        this.helpIntroPage.Size = new System.Drawing.Size(515, 299);
        this.helpIntroPage.TabIndex = 0;
        this.helpIntroPage.Text = StringTable.ht(-1425714529);
        this.helpIntroPage.UseVisualStyleBackColor = true;
        // 
        // helpImage
        // 
        this.helpImage.Image = AppResources.GetHelpImageBitmap();
        this.helpImage.Location = new System.Drawing.Point(0, 0);
        this.helpImage.Name = StringTable.ht(-1425714559);
        this.helpImage.Size = new System.Drawing.Size(515, 293);
        this.helpImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.helpImage.TabIndex = 0;
        this.helpImage.TabStop = false;
        this.helpImage.VisibleChanged += new System.EventHandler(this.OnHelpImageVisibleChanged);
        // 
        // steamVrPage
        // 
        this.steamVrPage.Controls.Add(this.steamVrFolderLabel);
        this.steamVrPage.Controls.Add(this.browseFolderButton);
        this.steamVrPage.Controls.Add(this.steamVrBrowseButton);
        this.steamVrPage.Location = new System.Drawing.Point(4, 25);
        this.steamVrPage.Name = StringTable.ht(-1425714311);
        this.steamVrPage.Size = new System.Drawing.Size(515, 299);
        this.steamVrPage.TabIndex = 3;
        this.steamVrPage.Text = StringTable.ht(-1425709155);
        this.steamVrPage.UseVisualStyleBackColor = true;
        // 
        // steamVrFolderLabel
        // 
        this.steamVrFolderLabel.AutoSize = true;
        this.steamVrFolderLabel.Location = new System.Drawing.Point(3, 14);
        this.steamVrFolderLabel.Name = StringTable.ht(-1425714338);
        this.steamVrFolderLabel.Size = new System.Drawing.Size(83, 13);
        this.steamVrFolderLabel.TabIndex = 5;
        this.steamVrFolderLabel.Text = StringTable.ht(-1425715568);
        // 
        // browseFolderButton
        // 
        this.browseFolderButton.Location = new System.Drawing.Point(186, 9);
        this.browseFolderButton.Name = StringTable.ht(-1425714379);
        this.browseFolderButton.Size = new System.Drawing.Size(75, 23);
        this.browseFolderButton.TabIndex = 4;
        this.browseFolderButton.Text = StringTable.ht(-1425714389);
        this.browseFolderButton.UseVisualStyleBackColor = true;
        this.browseFolderButton.Click += new System.EventHandler(this.RemoveSteamVrDriver);
        // 
        // steamVrBrowseButton
        // 
        this.steamVrBrowseButton.Location = new System.Drawing.Point(105, 9);
        this.steamVrBrowseButton.Name = StringTable.ht(-1425714402);
        this.steamVrBrowseButton.Size = new System.Drawing.Size(75, 23);
        this.steamVrBrowseButton.TabIndex = 3;
        this.steamVrBrowseButton.Text = StringTable.ht(-1425709155);
        this.steamVrBrowseButton.UseVisualStyleBackColor = true;
        this.steamVrBrowseButton.Click += new System.EventHandler(this.InstallSteamVrDriver);
        // 
        // faqPage
        // 
        this.faqPage.Controls.Add(this.faqHelpLink);
        this.faqPage.Controls.Add(this.faqTextBox);
        this.faqPage.Location = new System.Drawing.Point(4, 25);
        this.faqPage.Name = StringTable.ht(-1425714189);
        this.faqPage.Padding = new System.Windows.Forms.Padding(3);
        this.faqPage.Size = new System.Drawing.Size(515, 299);
        this.faqPage.TabIndex = 1;
        this.faqPage.Text = StringTable.ht(-1425714208);
        this.faqPage.UseVisualStyleBackColor = true;
        // 
        // faqHelpLink
        // 
        this.faqHelpLink.AutoSize = true;
        this.faqHelpLink.Location = new System.Drawing.Point(6, 272);
        this.faqHelpLink.Name = StringTable.ht(-1425714221);
        this.faqHelpLink.Size = new System.Drawing.Size(106, 13);
        this.faqHelpLink.TabIndex = 2;
        this.faqHelpLink.TabStop = true;
        this.faqHelpLink.Text = StringTable.ht(-1425714232);
        this.faqHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
        // 
        // faqTextBox
        // 
        this.faqTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.faqTextBox.Location = new System.Drawing.Point(3, 3);
        this.faqTextBox.Multiline = true;
        this.faqTextBox.Name = StringTable.ht(-1425714260);
        this.faqTextBox.ReadOnly = true;
        this.faqTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.faqTextBox.Size = new System.Drawing.Size(509, 246);
        this.faqTextBox.TabIndex = 0;
        // 
        // notesPage
        // 
        this.notesPage.Controls.Add(this.notesTextBox);
        this.notesPage.Location = new System.Drawing.Point(4, 25);
        this.notesPage.Name = StringTable.ht(-1425714279);
        this.notesPage.Size = new System.Drawing.Size(515, 299);
        this.notesPage.TabIndex = 5;
        this.notesPage.Text = StringTable.ht(-1425715074);
        this.notesPage.UseVisualStyleBackColor = true;
        // 
        // notesTextBox
        // 
        this.notesTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.notesTextBox.Location = new System.Drawing.Point(3, 8);
        this.notesTextBox.Multiline = true;
        this.notesTextBox.Name = StringTable.ht(-1425715113);
        this.notesTextBox.ReadOnly = true;
        this.notesTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.notesTextBox.Size = new System.Drawing.Size(509, 266);
        this.notesTextBox.TabIndex = 1;
        this.notesTextBox.Text = resources.GetString(StringTable.ht(-1425715136));
        // 
        // changelogPage
        // 
        this.changelogPage.Controls.Add(this.changelogHelpLink);
        this.changelogPage.Controls.Add(this.changelogTextBox);
        this.changelogPage.Location = new System.Drawing.Point(4, 25);
        this.changelogPage.Name = StringTable.ht(-1425715164);
        this.changelogPage.Size = new System.Drawing.Size(515, 299);
        this.changelogPage.TabIndex = 4;
        this.changelogPage.Text = StringTable.ht(-1425715174);
        this.changelogPage.UseVisualStyleBackColor = true;
        // 
        // changelogHelpLink
        // 
        this.changelogHelpLink.AutoSize = true;
        this.changelogHelpLink.Location = new System.Drawing.Point(3, 272);
        this.changelogHelpLink.Name = StringTable.ht(-1425714956);
        this.changelogHelpLink.Size = new System.Drawing.Size(106, 13);
        this.changelogHelpLink.TabIndex = 1;
        this.changelogHelpLink.TabStop = true;
        this.changelogHelpLink.Text = StringTable.ht(-1425714232);
        this.changelogHelpLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnHelpLinkClicked);
        // 
        // changelogTextBox
        // 
        this.changelogTextBox.BackColor = System.Drawing.SystemColors.Control;
        this.changelogTextBox.Location = new System.Drawing.Point(4, 4);
        this.changelogTextBox.Multiline = true;
        this.changelogTextBox.Name = StringTable.ht(-1425709063);
        this.changelogTextBox.ReadOnly = true;
        this.changelogTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.changelogTextBox.Size = new System.Drawing.Size(508, 243);
        this.changelogTextBox.TabIndex = 0;
        this.changelogTextBox.Text = resources.GetString(StringTable.ht(-1425714966));
        // 
        // aboutPage
        // 
        this.aboutPage.Controls.Add(this.readmeLink);
        this.aboutPage.Controls.Add(this.aboutTextBox);
        this.aboutPage.Controls.Add(this.aboutImage);
        this.aboutPage.Location = new System.Drawing.Point(4, 25);
        this.aboutPage.Name = StringTable.ht(-1425714997);
        this.aboutPage.Size = new System.Drawing.Size(515, 299);
        this.aboutPage.TabIndex = 2;
        this.aboutPage.Text = StringTable.ht(-1425715016);
        this.aboutPage.UseVisualStyleBackColor = true;
        // 
        // readmeLink
        // 
        this.readmeLink.AutoSize = true;
        this.readmeLink.Location = new System.Drawing.Point(140, 142);
        this.readmeLink.Name = StringTable.ht(-1425715028);
        this.readmeLink.Size = new System.Drawing.Size(49, 13);
        this.readmeLink.TabIndex = 2;
        this.readmeLink.TabStop = true;
        this.readmeLink.Text = StringTable.ht(-1425715068);
        this.readmeLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OpenReadme);
        // 
        // aboutTextBox
        // 
        this.aboutTextBox.BackColor = System.Drawing.SystemColors.Control;
        this.aboutTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
        this.aboutTextBox.Location = new System.Drawing.Point(143, 55);
        this.aboutTextBox.Multiline = true;
        this.aboutTextBox.Name = StringTable.ht(-1425714827);
        this.aboutTextBox.Size = new System.Drawing.Size(351, 100);
        this.aboutTextBox.TabIndex = 1;
        this.aboutTextBox.Text = resources.GetString(StringTable.ht(-1425714836));
        // 
        // aboutImage
        // 
        this.aboutImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.aboutImage.Image = AppResources.GetAboutImageBitmap();
        this.aboutImage.Location = new System.Drawing.Point(28, 55);
        this.aboutImage.Name = StringTable.ht(-1425714866);
        this.aboutImage.Size = new System.Drawing.Size(100, 100);
        this.aboutImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.aboutImage.TabIndex = 0;
        this.aboutImage.TabStop = false;
        // 
        // licenseTabPage
        // 
        this.licenseTabPage.BackColor = System.Drawing.SystemColors.Control;
        this.licenseTabPage.Controls.Add(this.licenseErrorLabel);
        this.licenseTabPage.Controls.Add(this.licenseLink);
        this.licenseTabPage.Controls.Add(this.licenseKeyLabel);
        this.licenseTabPage.Controls.Add(this.activateButton);
        this.licenseTabPage.Controls.Add(this.licenseKeyTextBox);
        this.licenseTabPage.Controls.Add(this.licenseInfoLabel);
        this.licenseTabPage.Location = new System.Drawing.Point(4, 22);
        this.licenseTabPage.Name = StringTable.ht(-1425714909);
        this.licenseTabPage.Size = new System.Drawing.Size(523, 331);
        this.licenseTabPage.TabIndex = 4;
        this.licenseTabPage.Text = StringTable.ht(-1425714926);
        // 
        // licenseErrorLabel
        // 
        this.licenseErrorLabel.ForeColor = System.Drawing.Color.Red;
        this.licenseErrorLabel.Location = new System.Drawing.Point(6, 118);
        this.licenseErrorLabel.Name = StringTable.ht(-1425714941);
        this.licenseErrorLabel.Size = new System.Drawing.Size(514, 192);
        this.licenseErrorLabel.TabIndex = 20;
        this.licenseErrorLabel.Text = StringTable.ht(-1425714717);
        this.licenseErrorLabel.Visible = false;
        // 
        // licenseLink
        // 
        this.licenseLink.AutoSize = true;
        this.licenseLink.Location = new System.Drawing.Point(3, 51);
        this.licenseLink.Name = StringTable.ht(-1425714721);
        this.licenseLink.Size = new System.Drawing.Size(216, 13);
        this.licenseLink.TabIndex = 5;
        this.licenseLink.TabStop = true;
        this.licenseLink.Text = StringTable.ht(-1425714761);
        this.licenseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler((sender, e) =>
        {
            try
            {
                System.Diagnostics.Process.Start(StringLookup.Lookup(StringTable.ht(-1425708740), true));
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(StringLookup.Lookup(StringTable.ht(-1425708778), true) + StringTable.ht(-1425710505) + StringLookup.Lookup(StringTable.ht(-1425708740), true));
            }
        });
        // 
        // licenseKeyLabel
        // 
        this.licenseKeyLabel.AutoSize = true;
        this.licenseKeyLabel.Location = new System.Drawing.Point(3, 85);
        this.licenseKeyLabel.Name = StringTable.ht(-1425714813);
        this.licenseKeyLabel.Size = new System.Drawing.Size(65, 13);
        this.licenseKeyLabel.TabIndex = 4;
        this.licenseKeyLabel.Text = StringTable.ht(-1425713552);
        // 
        // activateButton
        // 
        this.activateButton.Location = new System.Drawing.Point(293, 80);
        this.activateButton.Name = StringTable.ht(-1425713554);
        this.activateButton.Size = new System.Drawing.Size(75, 23);
        this.activateButton.TabIndex = 2;
        this.activateButton.Text = StringTable.ht(-1425713598);
        this.activateButton.UseVisualStyleBackColor = true;
        this.activateButton.Click += new System.EventHandler(this.OnLicenseActivateClick);
        // 
        // licenseKeyTextBox
        // 
        this.licenseKeyTextBox.Location = new System.Drawing.Point(74, 82);
        this.licenseKeyTextBox.Name = StringTable.ht(-1425713613);
        this.licenseKeyTextBox.Size = new System.Drawing.Size(213, 20);
        this.licenseKeyTextBox.TabIndex = 1;
        // 
        // licenseInfoLabel
        // 
        this.licenseInfoLabel.Location = new System.Drawing.Point(3, 10);
        this.licenseInfoLabel.Name = StringTable.ht(-1425713618);
        this.licenseInfoLabel.Size = new System.Drawing.Size(517, 54);
        this.licenseInfoLabel.TabIndex = 6;
        this.licenseInfoLabel.Text = StringTable.ht(-1425713649);
        // 
        // extrasTabPage
        // 
        this.extrasTabPage.Controls.Add(this.noHookCheck);
        this.extrasTabPage.Controls.Add(this.debugCheck);
        this.extrasTabPage.Controls.Add(this.debugTextBox);
        this.extrasTabPage.Controls.Add(this.predictionGroup);
        this.extrasTabPage.Controls.Add(this.sbsGroup);
        this.extrasTabPage.Controls.Add(this.pollDelayLabel);
        this.extrasTabPage.Controls.Add(this.pollDelayTrackBar);
        this.extrasTabPage.Controls.Add(this.armLengthValueLabel);
        this.extrasTabPage.Controls.Add(this.videoModeCombo);
        this.extrasTabPage.Controls.Add(this.smoothOutputCheck);
        this.extrasTabPage.Controls.Add(this.armLengthLabel);
        this.extrasTabPage.Controls.Add(this.trackerOptionCheck);
        this.extrasTabPage.Controls.Add(this.videoModeLabel);
        this.extrasTabPage.Controls.Add(this.virtualArmLengthTrackBar);
        this.extrasTabPage.Controls.Add(this.outputOptionCheck);
        this.extrasTabPage.Controls.Add(this.outputModeGroup);
        this.extrasTabPage.Controls.Add(this.freepieCheck);
        this.extrasTabPage.Controls.Add(this.captureCombo);
        this.extrasTabPage.Controls.Add(this.captureLabel);
        this.extrasTabPage.Controls.Add(this.freepieMappingLabel);
        this.extrasTabPage.Controls.Add(this.freepieMappingTextBox);
        this.extrasTabPage.Controls.Add(this.extraOutputCheck);
        this.extrasTabPage.Controls.Add(this.armOptionCheck2);
        this.extrasTabPage.Controls.Add(this.armOptionCheck1);
        this.extrasTabPage.Location = new System.Drawing.Point(4, 22);
        this.extrasTabPage.Name = StringTable.ht(-1425713301);
        this.extrasTabPage.Size = new System.Drawing.Size(523, 331);
        this.extrasTabPage.TabIndex = 8;
        this.extrasTabPage.Text = StringTable.ht(-1425713301);
        this.extrasTabPage.UseVisualStyleBackColor = true;
        // 
        // noHookCheck
        // 
        this.noHookCheck.AutoSize = true;
        this.noHookCheck.Checked = true;
        this.noHookCheck.CheckState = System.Windows.Forms.CheckState.Checked;
        this.noHookCheck.Location = new System.Drawing.Point(300, 310);
        this.noHookCheck.Name = StringTable.ht(-1425713337);
        this.noHookCheck.Size = new System.Drawing.Size(157, 17);
        this.noHookCheck.TabIndex = 43;
        this.noHookCheck.Text = StringTable.ht(-1425713347);
        this.noHookCheck.UseVisualStyleBackColor = true;
        this.noHookCheck.Visible = false;
        // 
        // debugCheck
        // 
        this.debugCheck.AutoSize = true;
        this.debugCheck.Location = new System.Drawing.Point(16, 290);
        this.debugCheck.Name = StringTable.ht(-1425713392);
        this.debugCheck.Size = new System.Drawing.Size(125, 17);
        this.debugCheck.TabIndex = 42;
        this.debugCheck.Text = StringTable.ht(-1425713165);
        this.debugCheck.UseVisualStyleBackColor = true;
        this.debugCheck.Visible = false;
        // 
        // debugTextBox
        // 
        this.debugTextBox.Location = new System.Drawing.Point(16, 307);
        this.debugTextBox.Name = StringTable.ht(-1425713175);
        this.debugTextBox.Size = new System.Drawing.Size(116, 20);
        this.debugTextBox.TabIndex = 41;
        this.debugTextBox.Text = StringTable.ht(-1425713203);
        this.debugTextBox.Visible = false;
        // 
        // predictionGroup
        // 
        this.predictionGroup.Controls.Add(this.predictionLabel);
        this.predictionGroup.Controls.Add(this.sensorPredictionTrackBar);
        this.predictionGroup.Controls.Add(this.predictionValueLabel);
        this.predictionGroup.Location = new System.Drawing.Point(243, 136);
        this.predictionGroup.Name = StringTable.ht(-1425714170);
        this.predictionGroup.Size = new System.Drawing.Size(161, 137);
        this.predictionGroup.TabIndex = 50;
        this.predictionGroup.TabStop = false;
        this.predictionGroup.Text = StringTable.ht(-1425714170);
        // 
        // predictionLabel
        // 
        this.predictionLabel.AutoSize = true;
        this.predictionLabel.Location = new System.Drawing.Point(17, 30);
        this.predictionLabel.Name = StringTable.ht(-1425713930);
        this.predictionLabel.Size = new System.Drawing.Size(90, 13);
        this.predictionLabel.TabIndex = 27;
        this.predictionLabel.Text = StringTable.ht(-1425713942);
        // 
        // sensorPredictionTrackBar
        // 
        this.sensorPredictionTrackBar.LargeChange = 1;
        this.sensorPredictionTrackBar.Location = new System.Drawing.Point(45, 21);
        this.sensorPredictionTrackBar.Maximum = 20;
        this.sensorPredictionTrackBar.Name = StringTable.ht(-1425713982);
        this.sensorPredictionTrackBar.Size = new System.Drawing.Size(116, 45);
        this.sensorPredictionTrackBar.TabIndex = 26;
        this.sensorPredictionTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.sensorPredictionTrackBar.ValueChanged += new System.EventHandler(this.OnSensorPredictionChanged);
        // 
        // predictionValueLabel
        // 
        this.predictionValueLabel.AutoSize = true;
        this.predictionValueLabel.Location = new System.Drawing.Point(133, 56);
        this.predictionValueLabel.Name = StringTable.ht(-1425714013);
        this.predictionValueLabel.Size = new System.Drawing.Size(13, 13);
        this.predictionValueLabel.TabIndex = 28;
        this.predictionValueLabel.Text = StringTable.ht(-1425704796);
        // 
        // sbsGroup
        // 
        this.sbsGroup.Controls.Add(this.sbsLabel);
        this.sbsGroup.Controls.Add(this.sbsWidthTrackBar);
        this.sbsGroup.Controls.Add(this.sbsHeightTrackBar);
        this.sbsGroup.Controls.Add(this.highQualityScalingCheck);
        this.sbsGroup.Location = new System.Drawing.Point(204, 30);
        this.sbsGroup.Name = StringTable.ht(-1425714046);
        this.sbsGroup.Size = new System.Drawing.Size(200, 100);
        this.sbsGroup.TabIndex = 51;
        this.sbsGroup.TabStop = false;
        this.sbsGroup.Text = StringTable.ht(-1425713806);
        // 
        // sbsLabel
        // 
        this.sbsLabel.AutoSize = true;
        this.sbsLabel.Location = new System.Drawing.Point(25, 31);
        this.sbsLabel.Name = StringTable.ht(-1425713813);
        this.sbsLabel.Size = new System.Drawing.Size(34, 13);
        this.sbsLabel.TabIndex = 2;
        this.sbsLabel.Text = StringTable.ht(-1425717927);
        // 
        // sbsWidthTrackBar
        // 
        this.sbsWidthTrackBar.Location = new System.Drawing.Point(76, 28);
        this.sbsWidthTrackBar.Maximum = 100;
        this.sbsWidthTrackBar.Minimum = 25;
        this.sbsWidthTrackBar.Name = StringTable.ht(-1425713849);
        this.sbsWidthTrackBar.Size = new System.Drawing.Size(104, 45);
        this.sbsWidthTrackBar.TabIndex = 0;
        this.sbsWidthTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.sbsWidthTrackBar.Value = 99;
        this.sbsWidthTrackBar.ValueChanged += new System.EventHandler(this.OnSbsSizeChanged);
        // 
        // sbsHeightTrackBar
        // 
        this.sbsHeightTrackBar.Location = new System.Drawing.Point(28, 47);
        this.sbsHeightTrackBar.Maximum = 100;
        this.sbsHeightTrackBar.Minimum = 25;
        this.sbsHeightTrackBar.Name = StringTable.ht(-1425713872);
        this.sbsHeightTrackBar.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.sbsHeightTrackBar.Size = new System.Drawing.Size(45, 104);
        this.sbsHeightTrackBar.TabIndex = 1;
        this.sbsHeightTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.sbsHeightTrackBar.Value = 92;
        this.sbsHeightTrackBar.ValueChanged += new System.EventHandler(this.OnSbsSizeChanged);
        // 
        // highQualityScalingCheck
        // 
        this.highQualityScalingCheck.AutoSize = true;
        this.highQualityScalingCheck.Location = new System.Drawing.Point(28, 157);
        this.highQualityScalingCheck.Name = StringTable.ht(-1425713880);
        this.highQualityScalingCheck.Size = new System.Drawing.Size(121, 17);
        this.highQualityScalingCheck.TabIndex = 3;
        this.highQualityScalingCheck.Text = StringTable.ht(-1425713673);
        this.highQualityScalingCheck.UseVisualStyleBackColor = true;
        this.highQualityScalingCheck.CheckedChanged += new System.EventHandler(this.OnHighQualityScalingChanged);
        // 
        // pollDelayLabel
        // 
        this.pollDelayLabel.AutoSize = true;
        this.pollDelayLabel.Location = new System.Drawing.Point(164, 259);
        this.pollDelayLabel.Name = StringTable.ht(-1425713684);
        this.pollDelayLabel.Size = new System.Drawing.Size(64, 13);
        this.pollDelayLabel.TabIndex = 50;
        this.pollDelayLabel.Text = StringTable.ht(-1425713704);
        // 
        // pollDelayTrackBar
        // 
        this.pollDelayTrackBar.LargeChange = 1;
        this.pollDelayTrackBar.Location = new System.Drawing.Point(167, 275);
        this.pollDelayTrackBar.Maximum = 1000;
        this.pollDelayTrackBar.Minimum = -1000;
        this.pollDelayTrackBar.Name = StringTable.ht(-1425713720);
        this.pollDelayTrackBar.Size = new System.Drawing.Size(116, 45);
        this.pollDelayTrackBar.TabIndex = 49;
        this.pollDelayTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.pollDelayTrackBar.ValueChanged += new System.EventHandler(this.OnPollDelayChanged);
        // 
        // armLengthValueLabel
        // 
        this.armLengthValueLabel.AutoSize = true;
        this.armLengthValueLabel.Location = new System.Drawing.Point(132, 258);
        this.armLengthValueLabel.Name = StringTable.ht(-1425713759);
        this.armLengthValueLabel.Size = new System.Drawing.Size(26, 13);
        this.armLengthValueLabel.TabIndex = 39;
        this.armLengthValueLabel.Text = StringTable.ht(-1425713791);
        // 
        // videoModeCombo
        // 
        this.videoModeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.videoModeCombo.FormattingEnabled = true;
        this.videoModeCombo.Location = new System.Drawing.Point(392, 287);
        this.videoModeCombo.Name = StringTable.ht(-1425712521);
        this.videoModeCombo.Size = new System.Drawing.Size(106, 21);
        this.videoModeCombo.TabIndex = 10;
        // 
        // smoothOutputCheck
        // 
        this.smoothOutputCheck.AutoSize = true;
        this.smoothOutputCheck.Location = new System.Drawing.Point(376, 188);
        this.smoothOutputCheck.Name = StringTable.ht(-1425712539);
        this.smoothOutputCheck.Size = new System.Drawing.Size(55, 17);
        this.smoothOutputCheck.TabIndex = 25;
        this.smoothOutputCheck.Text = StringTable.ht(-1425712559);
        this.smoothOutputCheck.UseVisualStyleBackColor = true;
        // 
        // armLengthLabel
        // 
        this.armLengthLabel.AutoSize = true;
        this.armLengthLabel.Location = new System.Drawing.Point(16, 232);
        this.armLengthLabel.Name = StringTable.ht(-1425712571);
        this.armLengthLabel.Size = new System.Drawing.Size(50, 13);
        this.armLengthLabel.TabIndex = 38;
        this.armLengthLabel.Text = StringTable.ht(-1425712582);
        // 
        // trackerOptionCheck
        // 
        this.trackerOptionCheck.AutoSize = true;
        this.trackerOptionCheck.Location = new System.Drawing.Point(376, 211);
        this.trackerOptionCheck.Name = StringTable.ht(-1425712598);
        this.trackerOptionCheck.Size = new System.Drawing.Size(63, 17);
        this.trackerOptionCheck.TabIndex = 25;
        this.trackerOptionCheck.Text = StringTable.ht(-1425712635);
        this.trackerOptionCheck.UseVisualStyleBackColor = true;
        this.trackerOptionCheck.CheckedChanged += new System.EventHandler(this.PushTrackerSettings);
        // 
        // videoModeLabel
        // 
        this.videoModeLabel.AutoSize = true;
        this.videoModeLabel.Location = new System.Drawing.Point(289, 290);
        this.videoModeLabel.Name = StringTable.ht(-1425712632);
        this.videoModeLabel.Size = new System.Drawing.Size(45, 13);
        this.videoModeLabel.TabIndex = 9;
        this.videoModeLabel.Text = StringTable.ht(-1425712391);
        // 
        // virtualArmLengthTrackBar
        // 
        this.virtualArmLengthTrackBar.LargeChange = 1;
        this.virtualArmLengthTrackBar.Location = new System.Drawing.Point(19, 248);
        this.virtualArmLengthTrackBar.Maximum = 32;
        this.virtualArmLengthTrackBar.Minimum = 1;
        this.virtualArmLengthTrackBar.Name = StringTable.ht(-1425712404);
        this.virtualArmLengthTrackBar.Size = new System.Drawing.Size(116, 45);
        this.virtualArmLengthTrackBar.TabIndex = 37;
        this.virtualArmLengthTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        this.virtualArmLengthTrackBar.Value = 4;
        this.virtualArmLengthTrackBar.ValueChanged += new System.EventHandler(this.OnVirtualArmLengthChanged);
        // 
        // outputOptionCheck
        // 
        this.outputOptionCheck.AutoSize = true;
        this.outputOptionCheck.Location = new System.Drawing.Point(376, 165);
        this.outputOptionCheck.Name = StringTable.ht(-1425712434);
        this.outputOptionCheck.Size = new System.Drawing.Size(122, 17);
        this.outputOptionCheck.TabIndex = 34;
        this.outputOptionCheck.Text = StringTable.ht(-1425712466);
        this.outputOptionCheck.UseVisualStyleBackColor = true;
        // 
        // outputModeGroup
        // 
        this.outputModeGroup.Controls.Add(this.outputModeRadio4);
        this.outputModeGroup.Controls.Add(this.outputModeRadio3);
        this.outputModeGroup.Controls.Add(this.outputModeRadio2);
        this.outputModeGroup.Controls.Add(this.outputModeRadio1);
        this.outputModeGroup.Controls.Add(this.outputModeTrackBar);
        this.outputModeGroup.Location = new System.Drawing.Point(403, 16);
        this.outputModeGroup.Name = StringTable.ht(-1425712507);
        this.outputModeGroup.Size = new System.Drawing.Size(84, 120);
        this.outputModeGroup.TabIndex = 30;
        this.outputModeGroup.TabStop = false;
        this.outputModeGroup.Text = StringTable.ht(-1425712282);
        // 
        // outputModeRadio4
        // 
        this.outputModeRadio4.AutoSize = true;
        this.outputModeRadio4.Location = new System.Drawing.Point(7, 89);
        this.outputModeRadio4.Name = StringTable.ht(-1425712291);
        this.outputModeRadio4.Size = new System.Drawing.Size(83, 17);
        this.outputModeRadio4.TabIndex = 3;
        this.outputModeRadio4.Text = StringTable.ht(-1425712336);
        this.outputModeRadio4.UseVisualStyleBackColor = true;
        // 
        // outputModeRadio3
        // 
        this.outputModeRadio3.AutoSize = true;
        this.outputModeRadio3.Location = new System.Drawing.Point(7, 66);
        this.outputModeRadio3.Name = StringTable.ht(-1425712339);
        this.outputModeRadio3.Size = new System.Drawing.Size(133, 17);
        this.outputModeRadio3.TabIndex = 2;
        this.outputModeRadio3.Text = StringTable.ht(-1425712375);
        this.outputModeRadio3.UseVisualStyleBackColor = true;
        // 
        // outputModeRadio2
        // 
        this.outputModeRadio2.AutoSize = true;
        this.outputModeRadio2.Location = new System.Drawing.Point(7, 43);
        this.outputModeRadio2.Name = StringTable.ht(-1425712148);
        this.outputModeRadio2.Size = new System.Drawing.Size(47, 17);
        this.outputModeRadio2.TabIndex = 1;
        this.outputModeRadio2.Text = StringTable.ht(-1425712191);
        this.outputModeRadio2.UseVisualStyleBackColor = true;
        // 
        // outputModeRadio1
        // 
        this.outputModeRadio1.AutoSize = true;
        this.outputModeRadio1.Checked = true;
        this.outputModeRadio1.Location = new System.Drawing.Point(7, 20);
        this.outputModeRadio1.Name = StringTable.ht(-1425712202);
        this.outputModeRadio1.Size = new System.Drawing.Size(60, 17);
        this.outputModeRadio1.TabIndex = 0;
        this.outputModeRadio1.TabStop = true;
        this.outputModeRadio1.Text = StringTable.ht(-1425712215);
        this.outputModeRadio1.UseVisualStyleBackColor = true;
        // 
        // outputModeTrackBar
        // 
        this.outputModeTrackBar.LargeChange = 1;
        this.outputModeTrackBar.Location = new System.Drawing.Point(146, 66);
        this.outputModeTrackBar.Maximum = 4;
        this.outputModeTrackBar.Name = StringTable.ht(-1425712228);
        this.outputModeTrackBar.Size = new System.Drawing.Size(49, 45);
        this.outputModeTrackBar.TabIndex = 29;
        this.outputModeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
        // 
        // freepieCheck
        // 
        this.freepieCheck.AutoSize = true;
        this.freepieCheck.Location = new System.Drawing.Point(19, 212);
        this.freepieCheck.Name = StringTable.ht(-1425713027);
        this.freepieCheck.Size = new System.Drawing.Size(154, 17);
        this.freepieCheck.TabIndex = 16;
        this.freepieCheck.Text = StringTable.ht(-1425713067);
        this.freepieCheck.UseVisualStyleBackColor = true;
        // 
        // captureCombo
        // 
        this.captureCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.captureCombo.FormattingEnabled = true;
        this.captureCombo.Location = new System.Drawing.Point(392, 251);
        this.captureCombo.Name = StringTable.ht(-1425713099);
        this.captureCombo.Size = new System.Drawing.Size(106, 21);
        this.captureCombo.TabIndex = 2;
        // 
        // captureLabel
        // 
        this.captureLabel.AutoSize = true;
        this.captureLabel.Location = new System.Drawing.Point(289, 254);
        this.captureLabel.Name = StringTable.ht(-1425713108);
        this.captureLabel.Size = new System.Drawing.Size(51, 13);
        this.captureLabel.TabIndex = 0;
        this.captureLabel.Text = StringTable.ht(-1425713146);
        // 
        // freepieMappingLabel
        // 
        this.freepieMappingLabel.AutoSize = true;
        this.freepieMappingLabel.Location = new System.Drawing.Point(16, 16);
        this.freepieMappingLabel.Name = StringTable.ht(-1425713144);
        this.freepieMappingLabel.Size = new System.Drawing.Size(89, 13);
        this.freepieMappingLabel.TabIndex = 3;
        this.freepieMappingLabel.Text = StringTable.ht(-1425712923);
        // 
        // freepieMappingTextBox
        // 
        this.freepieMappingTextBox.Location = new System.Drawing.Point(19, 32);
        this.freepieMappingTextBox.Multiline = true;
        this.freepieMappingTextBox.Name = StringTable.ht(-1425712929);
        this.freepieMappingTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.freepieMappingTextBox.Size = new System.Drawing.Size(169, 174);
        this.freepieMappingTextBox.TabIndex = 2;
        this.freepieMappingTextBox.Text = resources.GetString(StringTable.ht(-1425712974));
        this.freepieMappingTextBox.TextChanged += new System.EventHandler(this.OnFreepieMappingLeave);
        // 
        // extraOutputCheck
        // 
        this.extraOutputCheck.AutoSize = true;
        this.extraOutputCheck.Location = new System.Drawing.Point(376, 142);
        this.extraOutputCheck.Name = StringTable.ht(-1425713008);
        this.extraOutputCheck.Size = new System.Drawing.Size(111, 17);
        this.extraOutputCheck.TabIndex = 33;
        this.extraOutputCheck.Text = StringTable.ht(-1425712784);
        this.extraOutputCheck.UseVisualStyleBackColor = true;
        // 
        // armOptionCheck2
        // 
        this.armOptionCheck2.AutoSize = true;
        this.armOptionCheck2.Location = new System.Drawing.Point(198, 229);
        this.armOptionCheck2.Name = StringTable.ht(-1425712810);
        this.armOptionCheck2.Size = new System.Drawing.Size(110, 17);
        this.armOptionCheck2.TabIndex = 40;
        this.armOptionCheck2.Text = StringTable.ht(-1425712820);
        this.armOptionCheck2.UseVisualStyleBackColor = true;
        // 
        // armOptionCheck1
        // 
        this.armOptionCheck1.AutoSize = true;
        this.armOptionCheck1.Location = new System.Drawing.Point(198, 208);
        this.armOptionCheck1.Name = StringTable.ht(-1425712861);
        this.armOptionCheck1.Size = new System.Drawing.Size(124, 17);
        this.armOptionCheck1.TabIndex = 32;
        this.armOptionCheck1.Text = StringTable.ht(-1425712894);
        this.armOptionCheck1.UseVisualStyleBackColor = true;
        // 
        // sideActionButton
        // 
        this.sideActionButton.Location = new System.Drawing.Point(558, 346);
        this.sideActionButton.Name = StringTable.ht(-1425712665);
        this.sideActionButton.Size = new System.Drawing.Size(200, 23);
        this.sideActionButton.TabIndex = 4;
        this.sideActionButton.Text = StringTable.ht(-1425712683);
        this.sideActionButton.UseVisualStyleBackColor = true;
        this.sideActionButton.Click += new System.EventHandler(this.OnSideActionClick);
        // 
        // statusBarLabel
        // 
        this.statusBarLabel.BackColor = System.Drawing.Color.Salmon;
        this.statusBarLabel.Location = new System.Drawing.Point(29, 465);
        this.statusBarLabel.Name = StringTable.ht(-1425712679);
        this.statusBarLabel.Size = new System.Drawing.Size(739, 21);
        this.statusBarLabel.TabIndex = 26;
        this.statusBarLabel.Text = StringTable.ht(-1425712679);
        // 
        // logTextBox
        // 
        this.logTextBox.Font = new System.Drawing.Font(StringTable.ht(-1425719135), 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.logTextBox.Location = new System.Drawing.Point(2, 376);
        this.logTextBox.Multiline = true;
        this.logTextBox.Name = StringTable.ht(-1425712696);
        this.logTextBox.ReadOnly = true;
        this.logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.logTextBox.Size = new System.Drawing.Size(766, 110);
        this.logTextBox.TabIndex = 0;
        this.logTextBox.TabStop = false;
        // 
        // infoGroup
        // 
        this.infoGroup.Controls.Add(this.infoTextBox);
        this.infoGroup.Location = new System.Drawing.Point(558, 22);
        this.infoGroup.Name = StringTable.ht(-1425712729);
        this.infoGroup.Size = new System.Drawing.Size(200, 322);
        this.infoGroup.TabIndex = 1;
        this.infoGroup.TabStop = false;
        this.infoGroup.Text = StringTable.ht(-1425714482);
        // 
        // infoTextBox
        // 
        this.infoTextBox.BackColor = System.Drawing.SystemColors.Control;
        this.infoTextBox.Location = new System.Drawing.Point(6, 19);
        this.infoTextBox.Multiline = true;
        this.infoTextBox.Name = StringTable.ht(-1425712748);
        this.infoTextBox.Size = new System.Drawing.Size(188, 293);
        this.infoTextBox.TabIndex = 5;
        // 
        // headerLabel
        // 
        this.headerLabel.Font = new System.Drawing.Font(StringTable.ht(-1425719135), 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.headerLabel.Location = new System.Drawing.Point(555, 6);
        this.headerLabel.Name = StringTable.ht(-1425712766);
        this.headerLabel.Size = new System.Drawing.Size(203, 13);
        this.headerLabel.TabIndex = 7;
        this.headerLabel.Text = StringTable.ht(-1425709702);
        // 
        // previewTimer
        // 
        this.previewTimer.Interval = 32;
        this.previewTimer.Tick += new System.EventHandler(this.RefreshPreview);
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(770, 487);
        this.Controls.Add(this.headerLabel);
        this.Controls.Add(this.infoGroup);
        this.Controls.Add(this.statusBarLabel);
        this.Controls.Add(this.logTextBox);
        this.Controls.Add(this.mainTabControl);
        this.Controls.Add(this.sideActionButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.ht(-1425711495))));
        this.MaximizeBox = false;
        this.Name = StringTable.ht(-1425711512);
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.Text = StringTable.ht(-1425711527);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
        this.Load += new System.EventHandler(this.OnFormLoad);
        this.mainTabControl.ResumeLayout(false);
        this.displayTabPage.ResumeLayout(false);
        this.displayTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.scaleTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.headYOffsetTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.headZOffsetTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ipdTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.qualityTrackBar)).EndInit();
        this.conversionTabPage.ResumeLayout(false);
        this.conversionTabPage.PerformLayout();
        this.gameOptionsGroup.ResumeLayout(false);
        this.gameOptionsGroup.PerformLayout();
        this.gameGroup.ResumeLayout(false);
        this.gameGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.intensityTrackBar)).EndInit();
        this.trackingTabPage.ResumeLayout(false);
        this.trackingTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.thresholdTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackingSpeedTrackBar)).EndInit();
        this.trackingTargetGroup.ResumeLayout(false);
        this.trackingTargetGroup.PerformLayout();
        this.depthModeGroup.ResumeLayout(false);
        this.depthModeGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.exposureTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.trackingPreview)).EndInit();
        this.controllersTabPage.ResumeLayout(false);
        this.controllersTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.handDistanceTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.handRollTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.handPitchTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.handOffsetZTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.handOffsetYTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.handOffsetXTrackBar)).EndInit();
        this.advancedTabPage.ResumeLayout(false);
        this.advancedTabPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sensorSmoothingTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cinemaDistanceTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.offsetPercentTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.driftCorrectionTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cinemaSizeTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.externalYawTrackBar)).EndInit();
        this.helpTabPage.ResumeLayout(false);
        this.helpTabControl.ResumeLayout(false);
        this.helpIntroPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.helpImage)).EndInit();
        this.steamVrPage.ResumeLayout(false);
        this.steamVrPage.PerformLayout();
        this.faqPage.ResumeLayout(false);
        this.faqPage.PerformLayout();
        this.notesPage.ResumeLayout(false);
        this.notesPage.PerformLayout();
        this.changelogPage.ResumeLayout(false);
        this.changelogPage.PerformLayout();
        this.aboutPage.ResumeLayout(false);
        this.aboutPage.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.aboutImage)).EndInit();
        this.licenseTabPage.ResumeLayout(false);
        this.licenseTabPage.PerformLayout();
        this.extrasTabPage.ResumeLayout(false);
        this.extrasTabPage.PerformLayout();
        this.predictionGroup.ResumeLayout(false);
        this.predictionGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sensorPredictionTrackBar)).EndInit();
        this.sbsGroup.ResumeLayout(false);
        this.sbsGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.sbsWidthTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sbsHeightTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pollDelayTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.virtualArmLengthTrackBar)).EndInit();
        this.outputModeGroup.ResumeLayout(false);
        this.outputModeGroup.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.outputModeTrackBar)).EndInit();
        this.infoGroup.ResumeLayout(false);
        this.infoGroup.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #endregion
}
