namespace MEdiaSpaceHome {
    partial class ControlPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.homePrefs = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.nudHomeDoorbellFlashCount = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.cbHomeDoorbellFlash = new System.Windows.Forms.CheckBox();
            this.btnHomeDoorbellSoundSelect = new System.Windows.Forms.Button();
            this.txtHomeDoorbellSound = new System.Windows.Forms.TextBox();
            this.cbHomeDoorbellSound = new System.Windows.Forms.CheckBox();
            this.cbHomeDoorbellFocus = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnFileTransferBrowse = new System.Windows.Forms.Button();
            this.txtFileTransfer = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbHomeConnectOnStartup = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.nudMotionTimeout = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.lblMotionThresholdPercent = new System.Windows.Forms.Label();
            this.slMotionThreshold = new System.Windows.Forms.TrackBar();
            this.nudMotionSensorFlashCount = new System.Windows.Forms.NumericUpDown();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cbMotionSensorFlash = new System.Windows.Forms.CheckBox();
            this.btnMotionSensorSound = new System.Windows.Forms.Button();
            this.txtMotionSensorSound = new System.Windows.Forms.TextBox();
            this.cbMotionSensorSound = new System.Windows.Forms.CheckBox();
            this.cbMotionSensorFocus = new System.Windows.Forms.CheckBox();
            this.homeVideo = new System.Windows.Forms.TabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbHomeCaptureSize640x480 = new System.Windows.Forms.RadioButton();
            this.rbHomeCaptureSize320x240 = new System.Windows.Forms.RadioButton();
            this.rbHomeCaptureSize160x120 = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtHomeCaptureRate = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtHomeFrameRateSlow = new System.Windows.Forms.TextBox();
            this.rbHomeJPEG = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.rbHomeRaw = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.lblHomeCompression = new System.Windows.Forms.Label();
            this.txtHomeFrameRateFast = new System.Windows.Forms.TextBox();
            this.slHomeCompression = new System.Windows.Forms.TrackBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.officeVideo = new System.Windows.Forms.TabPage();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rbOfficeCaptureSize640x480 = new System.Windows.Forms.RadioButton();
            this.rbOfficeCaptureSize320x240 = new System.Windows.Forms.RadioButton();
            this.rbOfficeCaptureSize160x120 = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.txtOfficeCaptureRate = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbOfficeJPEG = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.rbOfficeRaw = new System.Windows.Forms.RadioButton();
            this.label14 = new System.Windows.Forms.Label();
            this.slOfficeCompression = new System.Windows.Forms.TrackBar();
            this.txtOfficeFrameRateSlow = new System.Windows.Forms.TextBox();
            this.txtOfficeFrameRateFast = new System.Windows.Forms.TextBox();
            this.lblOfficeCompression = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.homePrefs.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHomeDoorbellFlashCount)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMotionTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slMotionThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMotionSensorFlashCount)).BeginInit();
            this.homeVideo.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slHomeCompression)).BeginInit();
            this.officeVideo.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slOfficeCompression)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(305, 437);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(224, 437);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.acceptButton_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.homePrefs);
            this.tabControl1.Controls.Add(this.homeVideo);
            this.tabControl1.Controls.Add(this.officeVideo);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(369, 418);
            this.tabControl1.TabIndex = 5;
            // 
            // homePrefs
            // 
            this.homePrefs.Controls.Add(this.groupBox5);
            this.homePrefs.Controls.Add(this.groupBox4);
            this.homePrefs.Controls.Add(this.groupBox3);
            this.homePrefs.Location = new System.Drawing.Point(4, 22);
            this.homePrefs.Name = "homePrefs";
            this.homePrefs.Padding = new System.Windows.Forms.Padding(3);
            this.homePrefs.Size = new System.Drawing.Size(361, 392);
            this.homePrefs.TabIndex = 0;
            this.homePrefs.Text = "Preferences (Home)";
            this.homePrefs.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.nudHomeDoorbellFlashCount);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.cbHomeDoorbellFlash);
            this.groupBox5.Controls.Add(this.btnHomeDoorbellSoundSelect);
            this.groupBox5.Controls.Add(this.txtHomeDoorbellSound);
            this.groupBox5.Controls.Add(this.cbHomeDoorbellSound);
            this.groupBox5.Controls.Add(this.cbHomeDoorbellFocus);
            this.groupBox5.Location = new System.Drawing.Point(3, 279);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(349, 90);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Doorbell (Explicit)";
            // 
            // nudHomeDoorbellFlashCount
            // 
            this.nudHomeDoorbellFlashCount.Location = new System.Drawing.Point(112, 18);
            this.nudHomeDoorbellFlashCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudHomeDoorbellFlashCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHomeDoorbellFlashCount.Name = "nudHomeDoorbellFlashCount";
            this.nudHomeDoorbellFlashCount.Size = new System.Drawing.Size(50, 20);
            this.nudHomeDoorbellFlashCount.TabIndex = 17;
            this.nudHomeDoorbellFlashCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudHomeDoorbellFlashCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(168, 20);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 13);
            this.label17.TabIndex = 6;
            this.label17.Text = "times";
            // 
            // cbHomeDoorbellFlash
            // 
            this.cbHomeDoorbellFlash.AutoSize = true;
            this.cbHomeDoorbellFlash.Checked = true;
            this.cbHomeDoorbellFlash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHomeDoorbellFlash.Location = new System.Drawing.Point(6, 19);
            this.cbHomeDoorbellFlash.Name = "cbHomeDoorbellFlash";
            this.cbHomeDoorbellFlash.Size = new System.Drawing.Size(100, 17);
            this.cbHomeDoorbellFlash.TabIndex = 11;
            this.cbHomeDoorbellFlash.Text = "Flash in taskbar";
            this.cbHomeDoorbellFlash.UseVisualStyleBackColor = true;
            // 
            // btnHomeDoorbellSoundSelect
            // 
            this.btnHomeDoorbellSoundSelect.Location = new System.Drawing.Point(319, 61);
            this.btnHomeDoorbellSoundSelect.Name = "btnHomeDoorbellSoundSelect";
            this.btnHomeDoorbellSoundSelect.Size = new System.Drawing.Size(24, 23);
            this.btnHomeDoorbellSoundSelect.TabIndex = 16;
            this.btnHomeDoorbellSoundSelect.Text = "...";
            this.btnHomeDoorbellSoundSelect.UseVisualStyleBackColor = true;
            this.btnHomeDoorbellSoundSelect.Click += new System.EventHandler(this.btnHomeDoorbellSoundSelect_Click);
            // 
            // txtHomeDoorbellSound
            // 
            this.txtHomeDoorbellSound.Location = new System.Drawing.Point(90, 63);
            this.txtHomeDoorbellSound.Name = "txtHomeDoorbellSound";
            this.txtHomeDoorbellSound.ReadOnly = true;
            this.txtHomeDoorbellSound.Size = new System.Drawing.Size(223, 20);
            this.txtHomeDoorbellSound.TabIndex = 15;
            this.txtHomeDoorbellSound.Text = "buzzer.wav";
            // 
            // cbHomeDoorbellSound
            // 
            this.cbHomeDoorbellSound.AutoSize = true;
            this.cbHomeDoorbellSound.Checked = true;
            this.cbHomeDoorbellSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHomeDoorbellSound.Location = new System.Drawing.Point(6, 65);
            this.cbHomeDoorbellSound.Name = "cbHomeDoorbellSound";
            this.cbHomeDoorbellSound.Size = new System.Drawing.Size(78, 17);
            this.cbHomeDoorbellSound.TabIndex = 14;
            this.cbHomeDoorbellSound.Text = "Play sound";
            this.cbHomeDoorbellSound.UseVisualStyleBackColor = true;
            // 
            // cbHomeDoorbellFocus
            // 
            this.cbHomeDoorbellFocus.AutoSize = true;
            this.cbHomeDoorbellFocus.Checked = true;
            this.cbHomeDoorbellFocus.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHomeDoorbellFocus.Location = new System.Drawing.Point(6, 42);
            this.cbHomeDoorbellFocus.Name = "cbHomeDoorbellFocus";
            this.cbHomeDoorbellFocus.Size = new System.Drawing.Size(140, 17);
            this.cbHomeDoorbellFocus.TabIndex = 13;
            this.cbHomeDoorbellFocus.Text = "Bring application to front";
            this.cbHomeDoorbellFocus.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnFileTransferBrowse);
            this.groupBox4.Controls.Add(this.txtFileTransfer);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.cbHomeConnectOnStartup);
            this.groupBox4.Location = new System.Drawing.Point(6, 16);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(346, 80);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "General Preferences";
            // 
            // btnFileTransferBrowse
            // 
            this.btnFileTransferBrowse.Location = new System.Drawing.Point(316, 38);
            this.btnFileTransferBrowse.Name = "btnFileTransferBrowse";
            this.btnFileTransferBrowse.Size = new System.Drawing.Size(24, 23);
            this.btnFileTransferBrowse.TabIndex = 6;
            this.btnFileTransferBrowse.Text = "...";
            this.btnFileTransferBrowse.UseVisualStyleBackColor = true;
            this.btnFileTransferBrowse.Click += new System.EventHandler(this.btnFileTransferBrowse_Click);
            // 
            // txtFileTransfer
            // 
            this.txtFileTransfer.Location = new System.Drawing.Point(87, 40);
            this.txtFileTransfer.Name = "txtFileTransfer";
            this.txtFileTransfer.ReadOnly = true;
            this.txtFileTransfer.Size = new System.Drawing.Size(223, 20);
            this.txtFileTransfer.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Incoming Files:";
            // 
            // cbHomeConnectOnStartup
            // 
            this.cbHomeConnectOnStartup.AutoSize = true;
            this.cbHomeConnectOnStartup.Checked = true;
            this.cbHomeConnectOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbHomeConnectOnStartup.Location = new System.Drawing.Point(6, 19);
            this.cbHomeConnectOnStartup.Name = "cbHomeConnectOnStartup";
            this.cbHomeConnectOnStartup.Size = new System.Drawing.Size(166, 17);
            this.cbHomeConnectOnStartup.TabIndex = 3;
            this.cbHomeConnectOnStartup.Text = "Attempt to connect on startup";
            this.cbHomeConnectOnStartup.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.nudMotionTimeout);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.lblMotionThresholdPercent);
            this.groupBox3.Controls.Add(this.slMotionThreshold);
            this.groupBox3.Controls.Add(this.nudMotionSensorFlashCount);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.cbMotionSensorFlash);
            this.groupBox3.Controls.Add(this.btnMotionSensorSound);
            this.groupBox3.Controls.Add(this.txtMotionSensorSound);
            this.groupBox3.Controls.Add(this.cbMotionSensorSound);
            this.groupBox3.Controls.Add(this.cbMotionSensorFocus);
            this.groupBox3.Location = new System.Drawing.Point(3, 102);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(349, 171);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Motion Detection (Implicit)";
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(217, 74);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 13);
            this.label25.TabIndex = 36;
            this.label25.Text = "seconds";
            // 
            // nudMotionTimeout
            // 
            this.nudMotionTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudMotionTimeout.Location = new System.Drawing.Point(161, 70);
            this.nudMotionTimeout.Maximum = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.nudMotionTimeout.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMotionTimeout.Name = "nudMotionTimeout";
            this.nudMotionTimeout.Size = new System.Drawing.Size(50, 20);
            this.nudMotionTimeout.TabIndex = 35;
            this.nudMotionTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMotionTimeout.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(3, 74);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(152, 13);
            this.label24.TabIndex = 34;
            this.label24.Text = "Timeout motion activation after";
            // 
            // lblMotionThresholdPercent
            // 
            this.lblMotionThresholdPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMotionThresholdPercent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMotionThresholdPercent.Location = new System.Drawing.Point(9, 51);
            this.lblMotionThresholdPercent.Name = "lblMotionThresholdPercent";
            this.lblMotionThresholdPercent.Size = new System.Drawing.Size(75, 13);
            this.lblMotionThresholdPercent.TabIndex = 33;
            this.lblMotionThresholdPercent.Text = "50%";
            this.lblMotionThresholdPercent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // slMotionThreshold
            // 
            this.slMotionThreshold.Location = new System.Drawing.Point(90, 19);
            this.slMotionThreshold.Maximum = 1000;
            this.slMotionThreshold.Minimum = 1;
            this.slMotionThreshold.Name = "slMotionThreshold";
            this.slMotionThreshold.Size = new System.Drawing.Size(253, 45);
            this.slMotionThreshold.TabIndex = 32;
            this.slMotionThreshold.TickFrequency = 25;
            this.slMotionThreshold.Value = 500;
            this.slMotionThreshold.Scroll += new System.EventHandler(this.slMotionThreshold_Scroll);
            // 
            // nudMotionSensorFlashCount
            // 
            this.nudMotionSensorFlashCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudMotionSensorFlashCount.Location = new System.Drawing.Point(112, 98);
            this.nudMotionSensorFlashCount.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudMotionSensorFlashCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMotionSensorFlashCount.Name = "nudMotionSensorFlashCount";
            this.nudMotionSensorFlashCount.Size = new System.Drawing.Size(50, 20);
            this.nudMotionSensorFlashCount.TabIndex = 11;
            this.nudMotionSensorFlashCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudMotionSensorFlashCount.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(3, 21);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(85, 13);
            this.label19.TabIndex = 7;
            this.label19.Text = "Motion threshold";
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(168, 100);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(31, 13);
            this.label18.TabIndex = 6;
            this.label18.Text = "times";
            // 
            // cbMotionSensorFlash
            // 
            this.cbMotionSensorFlash.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMotionSensorFlash.AutoSize = true;
            this.cbMotionSensorFlash.Checked = true;
            this.cbMotionSensorFlash.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMotionSensorFlash.Location = new System.Drawing.Point(6, 99);
            this.cbMotionSensorFlash.Name = "cbMotionSensorFlash";
            this.cbMotionSensorFlash.Size = new System.Drawing.Size(100, 17);
            this.cbMotionSensorFlash.TabIndex = 5;
            this.cbMotionSensorFlash.Text = "Flash in taskbar";
            this.cbMotionSensorFlash.UseVisualStyleBackColor = true;
            // 
            // btnMotionSensorSound
            // 
            this.btnMotionSensorSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMotionSensorSound.Location = new System.Drawing.Point(319, 143);
            this.btnMotionSensorSound.Name = "btnMotionSensorSound";
            this.btnMotionSensorSound.Size = new System.Drawing.Size(24, 23);
            this.btnMotionSensorSound.TabIndex = 10;
            this.btnMotionSensorSound.Text = "...";
            this.btnMotionSensorSound.UseVisualStyleBackColor = true;
            this.btnMotionSensorSound.Click += new System.EventHandler(this.btnMotionSensorSound_Click);
            // 
            // txtMotionSensorSound
            // 
            this.txtMotionSensorSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtMotionSensorSound.Location = new System.Drawing.Point(90, 145);
            this.txtMotionSensorSound.Name = "txtMotionSensorSound";
            this.txtMotionSensorSound.ReadOnly = true;
            this.txtMotionSensorSound.Size = new System.Drawing.Size(223, 20);
            this.txtMotionSensorSound.TabIndex = 9;
            this.txtMotionSensorSound.Text = "bubble.wav";
            // 
            // cbMotionSensorSound
            // 
            this.cbMotionSensorSound.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMotionSensorSound.AutoSize = true;
            this.cbMotionSensorSound.Checked = true;
            this.cbMotionSensorSound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMotionSensorSound.Location = new System.Drawing.Point(6, 147);
            this.cbMotionSensorSound.Name = "cbMotionSensorSound";
            this.cbMotionSensorSound.Size = new System.Drawing.Size(78, 17);
            this.cbMotionSensorSound.TabIndex = 8;
            this.cbMotionSensorSound.Text = "Play sound";
            this.cbMotionSensorSound.UseVisualStyleBackColor = true;
            // 
            // cbMotionSensorFocus
            // 
            this.cbMotionSensorFocus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbMotionSensorFocus.AutoSize = true;
            this.cbMotionSensorFocus.Location = new System.Drawing.Point(6, 122);
            this.cbMotionSensorFocus.Name = "cbMotionSensorFocus";
            this.cbMotionSensorFocus.Size = new System.Drawing.Size(140, 17);
            this.cbMotionSensorFocus.TabIndex = 7;
            this.cbMotionSensorFocus.Text = "Bring application to front";
            this.cbMotionSensorFocus.UseVisualStyleBackColor = true;
            // 
            // homeVideo
            // 
            this.homeVideo.Controls.Add(this.groupBox7);
            this.homeVideo.Controls.Add(this.groupBox1);
            this.homeVideo.Location = new System.Drawing.Point(4, 22);
            this.homeVideo.Name = "homeVideo";
            this.homeVideo.Padding = new System.Windows.Forms.Padding(3);
            this.homeVideo.Size = new System.Drawing.Size(361, 392);
            this.homeVideo.TabIndex = 1;
            this.homeVideo.Text = "Video (Home)";
            this.homeVideo.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.rbHomeCaptureSize640x480);
            this.groupBox7.Controls.Add(this.rbHomeCaptureSize320x240);
            this.groupBox7.Controls.Add(this.rbHomeCaptureSize160x120);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.label3);
            this.groupBox7.Controls.Add(this.txtHomeCaptureRate);
            this.groupBox7.Controls.Add(this.label20);
            this.groupBox7.Location = new System.Drawing.Point(6, 16);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(349, 130);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Video Capture";
            // 
            // rbHomeCaptureSize640x480
            // 
            this.rbHomeCaptureSize640x480.AutoSize = true;
            this.rbHomeCaptureSize640x480.Location = new System.Drawing.Point(72, 69);
            this.rbHomeCaptureSize640x480.Name = "rbHomeCaptureSize640x480";
            this.rbHomeCaptureSize640x480.Size = new System.Drawing.Size(72, 17);
            this.rbHomeCaptureSize640x480.TabIndex = 1;
            this.rbHomeCaptureSize640x480.Text = "640 x 480";
            this.rbHomeCaptureSize640x480.UseVisualStyleBackColor = true;
            // 
            // rbHomeCaptureSize320x240
            // 
            this.rbHomeCaptureSize320x240.AutoSize = true;
            this.rbHomeCaptureSize320x240.Checked = true;
            this.rbHomeCaptureSize320x240.Location = new System.Drawing.Point(72, 46);
            this.rbHomeCaptureSize320x240.Name = "rbHomeCaptureSize320x240";
            this.rbHomeCaptureSize320x240.Size = new System.Drawing.Size(72, 17);
            this.rbHomeCaptureSize320x240.TabIndex = 1;
            this.rbHomeCaptureSize320x240.TabStop = true;
            this.rbHomeCaptureSize320x240.Text = "320 x 240";
            this.rbHomeCaptureSize320x240.UseVisualStyleBackColor = true;
            // 
            // rbHomeCaptureSize160x120
            // 
            this.rbHomeCaptureSize160x120.AutoSize = true;
            this.rbHomeCaptureSize160x120.Location = new System.Drawing.Point(72, 23);
            this.rbHomeCaptureSize160x120.Name = "rbHomeCaptureSize160x120";
            this.rbHomeCaptureSize160x120.Size = new System.Drawing.Size(66, 17);
            this.rbHomeCaptureSize160x120.TabIndex = 1;
            this.rbHomeCaptureSize160x120.Text = "160x120";
            this.rbHomeCaptureSize160x120.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 104);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Maximum frame rate";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Frame Size:";
            // 
            // txtHomeCaptureRate
            // 
            this.txtHomeCaptureRate.Location = new System.Drawing.Point(113, 101);
            this.txtHomeCaptureRate.Name = "txtHomeCaptureRate";
            this.txtHomeCaptureRate.Size = new System.Drawing.Size(50, 20);
            this.txtHomeCaptureRate.TabIndex = 27;
            this.txtHomeCaptureRate.Text = "15.0";
            this.txtHomeCaptureRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(169, 104);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(21, 13);
            this.label20.TabIndex = 4;
            this.label20.Text = "fps";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtHomeFrameRateSlow);
            this.groupBox1.Controls.Add(this.rbHomeJPEG);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.rbHomeRaw);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.lblHomeCompression);
            this.groupBox1.Controls.Add(this.txtHomeFrameRateFast);
            this.groupBox1.Controls.Add(this.slHomeCompression);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(6, 152);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 173);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Video Encoding";
            // 
            // txtHomeFrameRateSlow
            // 
            this.txtHomeFrameRateSlow.Location = new System.Drawing.Point(194, 142);
            this.txtHomeFrameRateSlow.Name = "txtHomeFrameRateSlow";
            this.txtHomeFrameRateSlow.Size = new System.Drawing.Size(50, 20);
            this.txtHomeFrameRateSlow.TabIndex = 28;
            this.txtHomeFrameRateSlow.Text = "0.333";
            this.txtHomeFrameRateSlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbHomeJPEG
            // 
            this.rbHomeJPEG.AutoSize = true;
            this.rbHomeJPEG.Checked = true;
            this.rbHomeJPEG.Location = new System.Drawing.Point(6, 42);
            this.rbHomeJPEG.Name = "rbHomeJPEG";
            this.rbHomeJPEG.Size = new System.Drawing.Size(115, 17);
            this.rbHomeJPEG.TabIndex = 25;
            this.rbHomeJPEG.TabStop = true;
            this.rbHomeJPEG.Text = "JPEG Compression";
            this.rbHomeJPEG.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(250, 145);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(21, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "fps";
            // 
            // rbHomeRaw
            // 
            this.rbHomeRaw.AutoSize = true;
            this.rbHomeRaw.Location = new System.Drawing.Point(6, 19);
            this.rbHomeRaw.Name = "rbHomeRaw";
            this.rbHomeRaw.Size = new System.Drawing.Size(221, 17);
            this.rbHomeRaw.TabIndex = 24;
            this.rbHomeRaw.Text = "No Compression (Raw frames transmitted)";
            this.rbHomeRaw.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(93, 145);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Ambient frame rate";
            // 
            // lblHomeCompression
            // 
            this.lblHomeCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHomeCompression.AutoSize = true;
            this.lblHomeCompression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHomeCompression.Location = new System.Drawing.Point(313, 44);
            this.lblHomeCompression.Name = "lblHomeCompression";
            this.lblHomeCompression.Size = new System.Drawing.Size(30, 13);
            this.lblHomeCompression.TabIndex = 6;
            this.lblHomeCompression.Text = "50%";
            this.lblHomeCompression.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtHomeFrameRateFast
            // 
            this.txtHomeFrameRateFast.Location = new System.Drawing.Point(194, 116);
            this.txtHomeFrameRateFast.Name = "txtHomeFrameRateFast";
            this.txtHomeFrameRateFast.Size = new System.Drawing.Size(50, 20);
            this.txtHomeFrameRateFast.TabIndex = 27;
            this.txtHomeFrameRateFast.Text = "15.0";
            this.txtHomeFrameRateFast.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // slHomeCompression
            // 
            this.slHomeCompression.Location = new System.Drawing.Point(24, 65);
            this.slHomeCompression.Maximum = 100;
            this.slHomeCompression.Name = "slHomeCompression";
            this.slHomeCompression.Size = new System.Drawing.Size(319, 45);
            this.slHomeCompression.TabIndex = 26;
            this.slHomeCompression.TickFrequency = 5;
            this.slHomeCompression.Value = 50;
            this.slHomeCompression.Scroll += new System.EventHandler(this.slHomeCompression_Scroll);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(250, 119);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "fps";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Conversation frame rate";
            // 
            // officeVideo
            // 
            this.officeVideo.Controls.Add(this.groupBox8);
            this.officeVideo.Controls.Add(this.label16);
            this.officeVideo.Controls.Add(this.groupBox2);
            this.officeVideo.Location = new System.Drawing.Point(4, 22);
            this.officeVideo.Name = "officeVideo";
            this.officeVideo.Size = new System.Drawing.Size(361, 392);
            this.officeVideo.TabIndex = 3;
            this.officeVideo.Text = "Video (Office)";
            this.officeVideo.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rbOfficeCaptureSize640x480);
            this.groupBox8.Controls.Add(this.rbOfficeCaptureSize320x240);
            this.groupBox8.Controls.Add(this.rbOfficeCaptureSize160x120);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.label22);
            this.groupBox8.Controls.Add(this.txtOfficeCaptureRate);
            this.groupBox8.Controls.Add(this.label23);
            this.groupBox8.Location = new System.Drawing.Point(6, 16);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(349, 130);
            this.groupBox8.TabIndex = 18;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Video Capture";
            // 
            // rbOfficeCaptureSize640x480
            // 
            this.rbOfficeCaptureSize640x480.AutoSize = true;
            this.rbOfficeCaptureSize640x480.Location = new System.Drawing.Point(72, 69);
            this.rbOfficeCaptureSize640x480.Name = "rbOfficeCaptureSize640x480";
            this.rbOfficeCaptureSize640x480.Size = new System.Drawing.Size(72, 17);
            this.rbOfficeCaptureSize640x480.TabIndex = 1;
            this.rbOfficeCaptureSize640x480.Text = "640 x 480";
            this.rbOfficeCaptureSize640x480.UseVisualStyleBackColor = true;
            // 
            // rbOfficeCaptureSize320x240
            // 
            this.rbOfficeCaptureSize320x240.AutoSize = true;
            this.rbOfficeCaptureSize320x240.Checked = true;
            this.rbOfficeCaptureSize320x240.Location = new System.Drawing.Point(72, 46);
            this.rbOfficeCaptureSize320x240.Name = "rbOfficeCaptureSize320x240";
            this.rbOfficeCaptureSize320x240.Size = new System.Drawing.Size(72, 17);
            this.rbOfficeCaptureSize320x240.TabIndex = 1;
            this.rbOfficeCaptureSize320x240.TabStop = true;
            this.rbOfficeCaptureSize320x240.Text = "320 x 240";
            this.rbOfficeCaptureSize320x240.UseVisualStyleBackColor = true;
            // 
            // rbOfficeCaptureSize160x120
            // 
            this.rbOfficeCaptureSize160x120.AutoSize = true;
            this.rbOfficeCaptureSize160x120.Location = new System.Drawing.Point(72, 23);
            this.rbOfficeCaptureSize160x120.Name = "rbOfficeCaptureSize160x120";
            this.rbOfficeCaptureSize160x120.Size = new System.Drawing.Size(66, 17);
            this.rbOfficeCaptureSize160x120.TabIndex = 1;
            this.rbOfficeCaptureSize160x120.Text = "160x120";
            this.rbOfficeCaptureSize160x120.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 104);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(101, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "Maximum frame rate";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 25);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(62, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Frame Size:";
            // 
            // txtOfficeCaptureRate
            // 
            this.txtOfficeCaptureRate.Location = new System.Drawing.Point(113, 101);
            this.txtOfficeCaptureRate.Name = "txtOfficeCaptureRate";
            this.txtOfficeCaptureRate.Size = new System.Drawing.Size(50, 20);
            this.txtOfficeCaptureRate.TabIndex = 27;
            this.txtOfficeCaptureRate.Text = "15.0";
            this.txtOfficeCaptureRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(169, 104);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(21, 13);
            this.label23.TabIndex = 4;
            this.label23.Text = "fps";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(3, 362);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(0, 13);
            this.label16.TabIndex = 17;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbOfficeJPEG);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.rbOfficeRaw);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.slOfficeCompression);
            this.groupBox2.Controls.Add(this.txtOfficeFrameRateSlow);
            this.groupBox2.Controls.Add(this.txtOfficeFrameRateFast);
            this.groupBox2.Controls.Add(this.lblOfficeCompression);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Location = new System.Drawing.Point(6, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(349, 173);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Video Encoding";
            // 
            // rbOfficeJPEG
            // 
            this.rbOfficeJPEG.AutoSize = true;
            this.rbOfficeJPEG.Checked = true;
            this.rbOfficeJPEG.Location = new System.Drawing.Point(6, 42);
            this.rbOfficeJPEG.Name = "rbOfficeJPEG";
            this.rbOfficeJPEG.Size = new System.Drawing.Size(115, 17);
            this.rbOfficeJPEG.TabIndex = 30;
            this.rbOfficeJPEG.TabStop = true;
            this.rbOfficeJPEG.Text = "JPEG Compression";
            this.rbOfficeJPEG.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(93, 145);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(95, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "Ambient frame rate";
            // 
            // rbOfficeRaw
            // 
            this.rbOfficeRaw.AutoSize = true;
            this.rbOfficeRaw.Location = new System.Drawing.Point(6, 19);
            this.rbOfficeRaw.Name = "rbOfficeRaw";
            this.rbOfficeRaw.Size = new System.Drawing.Size(221, 17);
            this.rbOfficeRaw.TabIndex = 29;
            this.rbOfficeRaw.Text = "No Compression (Raw frames transmitted)";
            this.rbOfficeRaw.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(250, 145);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(21, 13);
            this.label14.TabIndex = 15;
            this.label14.Text = "fps";
            // 
            // slOfficeCompression
            // 
            this.slOfficeCompression.Location = new System.Drawing.Point(24, 65);
            this.slOfficeCompression.Maximum = 100;
            this.slOfficeCompression.Name = "slOfficeCompression";
            this.slOfficeCompression.Size = new System.Drawing.Size(319, 45);
            this.slOfficeCompression.TabIndex = 31;
            this.slOfficeCompression.TickFrequency = 5;
            this.slOfficeCompression.Value = 50;
            this.slOfficeCompression.Scroll += new System.EventHandler(this.slOfficeCompression_Scroll);
            // 
            // txtOfficeFrameRateSlow
            // 
            this.txtOfficeFrameRateSlow.Location = new System.Drawing.Point(194, 142);
            this.txtOfficeFrameRateSlow.Name = "txtOfficeFrameRateSlow";
            this.txtOfficeFrameRateSlow.Size = new System.Drawing.Size(50, 20);
            this.txtOfficeFrameRateSlow.TabIndex = 33;
            this.txtOfficeFrameRateSlow.Text = "0.333";
            this.txtOfficeFrameRateSlow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOfficeFrameRateFast
            // 
            this.txtOfficeFrameRateFast.Location = new System.Drawing.Point(194, 116);
            this.txtOfficeFrameRateFast.Name = "txtOfficeFrameRateFast";
            this.txtOfficeFrameRateFast.Size = new System.Drawing.Size(50, 20);
            this.txtOfficeFrameRateFast.TabIndex = 32;
            this.txtOfficeFrameRateFast.Text = "15.0";
            this.txtOfficeFrameRateFast.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOfficeCompression
            // 
            this.lblOfficeCompression.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOfficeCompression.AutoSize = true;
            this.lblOfficeCompression.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOfficeCompression.Location = new System.Drawing.Point(313, 44);
            this.lblOfficeCompression.Name = "lblOfficeCompression";
            this.lblOfficeCompression.Size = new System.Drawing.Size(30, 13);
            this.lblOfficeCompression.TabIndex = 13;
            this.lblOfficeCompression.Text = "50%";
            this.lblOfficeCompression.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(69, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Conversation frame rate";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(250, 119);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "fps";
            // 
            // ControlPanel
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 472);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControlPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Control Panel";
            this.tabControl1.ResumeLayout(false);
            this.homePrefs.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHomeDoorbellFlashCount)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMotionTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slMotionThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMotionSensorFlashCount)).EndInit();
            this.homeVideo.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slHomeCompression)).EndInit();
            this.officeVideo.ResumeLayout(false);
            this.officeVideo.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.slOfficeCompression)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage homePrefs;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.NumericUpDown nudHomeDoorbellFlashCount;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox cbHomeDoorbellFlash;
        private System.Windows.Forms.Button btnHomeDoorbellSoundSelect;
        private System.Windows.Forms.TextBox txtHomeDoorbellSound;
        private System.Windows.Forms.CheckBox cbHomeDoorbellSound;
        private System.Windows.Forms.CheckBox cbHomeDoorbellFocus;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox cbHomeConnectOnStartup;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.NumericUpDown nudMotionTimeout;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblMotionThresholdPercent;
        private System.Windows.Forms.TrackBar slMotionThreshold;
        private System.Windows.Forms.NumericUpDown nudMotionSensorFlashCount;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox cbMotionSensorFlash;
        private System.Windows.Forms.Button btnMotionSensorSound;
        private System.Windows.Forms.TextBox txtMotionSensorSound;
        private System.Windows.Forms.CheckBox cbMotionSensorSound;
        private System.Windows.Forms.CheckBox cbMotionSensorFocus;
        private System.Windows.Forms.TabPage homeVideo;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rbHomeCaptureSize640x480;
        private System.Windows.Forms.RadioButton rbHomeCaptureSize320x240;
        private System.Windows.Forms.RadioButton rbHomeCaptureSize160x120;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtHomeCaptureRate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtHomeFrameRateSlow;
        private System.Windows.Forms.RadioButton rbHomeJPEG;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rbHomeRaw;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblHomeCompression;
        private System.Windows.Forms.TextBox txtHomeFrameRateFast;
        private System.Windows.Forms.TrackBar slHomeCompression;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage officeVideo;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rbOfficeCaptureSize640x480;
        private System.Windows.Forms.RadioButton rbOfficeCaptureSize320x240;
        private System.Windows.Forms.RadioButton rbOfficeCaptureSize160x120;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox txtOfficeCaptureRate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbOfficeJPEG;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton rbOfficeRaw;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TrackBar slOfficeCompression;
        private System.Windows.Forms.TextBox txtOfficeFrameRateSlow;
        private System.Windows.Forms.TextBox txtOfficeFrameRateFast;
        private System.Windows.Forms.Label lblOfficeCompression;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtFileTransfer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnFileTransferBrowse;
    }
}
