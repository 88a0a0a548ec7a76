/*
 * Loads the application settings and the office values held by a HomeConnection into a tabbed
 * options form, lets the user edit them, and writes them back only when OK is pressed. The
 * constructor fills the controls through RetrieveSettings. acceptButton_Click checks the six rate
 * boxes and then calls ApplySettings. Preference and home-video values go to Properties.Settings.
 * The motion threshold, the motion timeout and the office capture and encoding values go to the
 * connection. Each chosen sound file is kept as a FileInfo in the Tag of its read-only text box,
 * while the box shows only the file name.
 */
namespace MEdiaSpaceHome {
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ControlPanel : Form {
        /// <summary>
        /// Both the source and the target of the office and motion values. RetrieveSettings reads
        /// it without a null check, so the constructor needs a non-null connection.
        /// </summary>
        private HomeConnection conn = null;

        public ControlPanel(HomeConnection conn)
            : base() {
            // Must run first because it creates the controls. The designer defaults it sets, such
            // as "buzzer.wav" and the 50% labels, are then overwritten with stored values.
            this.InitializeComponent();

            this.conn = conn;
            // Runs after conn is assigned because it reads office values from the connection.
            this.RetrieveSettings();
        }

        private void acceptButton_Click(object sender, EventArgs e) {
            // The rates are checked before anything is applied, so a rate that is not a number
            // changes nothing and the panel stays open.
            float rate;
            // Only these text boxes can hold free text. The up-down controls and sliders are held
            // in range by their Minimum and Maximum. TryParse uses the current culture like the
            // later float.Parse calls, so a box that passes here parses again in ApplySettings.
            foreach (TextBox box in new TextBox[] { this.txtHomeCaptureRate, this.txtHomeFrameRateFast, this.txtHomeFrameRateSlow,
                    this.txtOfficeCaptureRate, this.txtOfficeFrameRateFast, this.txtOfficeFrameRateSlow }) {
                if (!float.TryParse(box.Text, out rate)) {
                    MessageBox.Show(
                        this,
                        "Each capture and frame rate must be a number, and \"" + box.Text + "\" is not one.",
                        "Control Panel",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    // The loop stops at the first bad box, so the user gets one message and the
                    // cursor lands in that box.
                    box.Focus();
                    return;
                }
            }
            // Writes the values back before the dialog result is set, so a caller that sees OK
            // finds the settings and the connection already updated.
            this.ApplySettings();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void RetrieveSettings() {
            this.cbHomeConnectOnStartup.Checked = Properties.Settings.Default.ConnectOnStart;

            // The slider accepts 1 to 1000 and the timeout box 1 to 180. A stored value outside
            // those ranges makes the setter throw ArgumentOutOfRangeException during construction.
            // The flash counts must likewise be 1 to 10.
            this.slMotionThreshold.Value = this.conn.OfficeMotionThreshold;
            this.nudMotionTimeout.Value = this.conn.OfficeMotionTriggerTimeout;
            this.cbMotionSensorFlash.Checked = Properties.Settings.Default.MotionSensorFlash;
            this.nudMotionSensorFlashCount.Value = Properties.Settings.Default.MotionSensorFlashCount;
            this.cbMotionSensorFocus.Checked = Properties.Settings.Default.MotionSensorFocus;
            this.cbMotionSensorSound.Checked = Properties.Settings.Default.MotionSensorSound;
            // An empty stored path means no sound file: Tag is null and the box is blank.
            // ApplySettings turns a null Tag back into an empty string.
            if (Properties.Settings.Default.MotionSensorSoundFile != String.Empty) {
                this.txtMotionSensorSound.Tag = new System.IO.FileInfo(Properties.Settings.Default.MotionSensorSoundFile);
                this.txtMotionSensorSound.Text = ((System.IO.FileInfo)this.txtMotionSensorSound.Tag).Name;
            }
            else {
                this.txtMotionSensorSound.Tag = null;
                this.txtMotionSensorSound.Text = "";
            }

            this.txtFileTransfer.Text = Properties.Settings.Default.FileTransferFolder;

            this.cbHomeDoorbellFlash.Checked = Properties.Settings.Default.DoorbellFlash;
            this.nudHomeDoorbellFlashCount.Value = Properties.Settings.Default.DoorbellFlashCount;
            this.cbHomeDoorbellFocus.Checked = Properties.Settings.Default.DoorbellFocus;
            this.cbHomeDoorbellSound.Checked = Properties.Settings.Default.DoorbellSound;
            if (Properties.Settings.Default.DoorbellSoundFile != String.Empty) {
                this.txtHomeDoorbellSound.Tag = new System.IO.FileInfo(Properties.Settings.Default.DoorbellSoundFile);
                this.txtHomeDoorbellSound.Text = ((System.IO.FileInfo)this.txtHomeDoorbellSound.Tag).Name;
            }
            else {
                this.txtHomeDoorbellSound.Tag = null;
                this.txtHomeDoorbellSound.Text = "";
            }

            // Exactly one comparison is true for a known size. Example: a stored 160x120 checks
            // that button, which unchecks the designer's 320x240, and the next two lines set
            // false. For an unknown size all three end up unchecked.
            this.rbHomeCaptureSize160x120.Checked = Properties.Settings.Default.HomeCaptureSize == new Size(160, 120);
            this.rbHomeCaptureSize320x240.Checked = Properties.Settings.Default.HomeCaptureSize == new Size(320, 240);
            this.rbHomeCaptureSize640x480.Checked = Properties.Settings.Default.HomeCaptureSize == new Size(640, 480);
            this.txtHomeCaptureRate.Text = Properties.Settings.Default.HomeCaptureRate.ToString();
            // A compression of 0 selects Raw, and any positive value selects JPEG at that slider
            // level. The slider accepts only 0 to 100.
            this.rbHomeRaw.Checked = Properties.Settings.Default.HomeCompression == 0;
            this.rbHomeJPEG.Checked = Properties.Settings.Default.HomeCompression > 0;
            this.slHomeCompression.Value = Properties.Settings.Default.HomeCompression;
            this.txtHomeFrameRateFast.Text = Properties.Settings.Default.HomeFrameRateFast.ToString();
            this.txtHomeFrameRateSlow.Text = Properties.Settings.Default.HomeFrameRateSlow.ToString();

            // Office video values come from the connection, not from Properties.Settings.
            this.rbOfficeCaptureSize160x120.Checked = this.conn.OfficeCaptureSize == new Size(160, 120);
            this.rbOfficeCaptureSize320x240.Checked = this.conn.OfficeCaptureSize == new Size(320, 240);
            this.rbOfficeCaptureSize640x480.Checked = this.conn.OfficeCaptureSize == new Size(640, 480);
            this.txtOfficeCaptureRate.Text = this.conn.OfficeCaptureRate.ToString();
            this.rbOfficeRaw.Checked = this.conn.OfficeCompression == 0;
            this.rbOfficeJPEG.Checked = this.conn.OfficeCompression > 0;
            this.slOfficeCompression.Value = this.conn.OfficeCompression;
            this.txtOfficeFrameRateFast.Text = this.conn.OfficeFrameRateFast.ToString();
            this.txtOfficeFrameRateSlow.Text = this.conn.OfficeFrameRateSlow.ToString();
        }

        /// <summary>
        /// Call only after every rate box has been checked, because float.Parse throws
        /// FormatException on text that is not a number. Every value is assigned first and the
        /// settings are saved once at the end.
        /// </summary>
        private void ApplySettings() {
            Properties.Settings.Default.ConnectOnStart = this.cbHomeConnectOnStartup.Checked;

            this.conn.OfficeMotionThreshold = this.slMotionThreshold.Value;
            this.conn.OfficeMotionTriggerTimeout = (int)this.nudMotionTimeout.Value;
            Properties.Settings.Default.MotionSensorFlash = this.cbMotionSensorFlash.Checked;
            Properties.Settings.Default.MotionSensorFlashCount = (int)this.nudMotionSensorFlashCount.Value;
            Properties.Settings.Default.MotionSensorFocus = this.cbMotionSensorFocus.Checked;
            Properties.Settings.Default.MotionSensorSound = this.cbMotionSensorSound.Checked;
            // FullName keeps the whole path, while the text box shows only the name.
            if (this.txtMotionSensorSound.Tag != null) {
                Properties.Settings.Default.MotionSensorSoundFile = ((System.IO.FileInfo)this.txtMotionSensorSound.Tag).FullName;
            }
            else {
                Properties.Settings.Default.MotionSensorSoundFile = String.Empty;
            }

            // The box is read-only, so its text changes only through btnFileTransferBrowse_Click.
            Properties.Settings.Default.FileTransferFolder = this.txtFileTransfer.Text;

            Properties.Settings.Default.DoorbellFlash = this.cbHomeDoorbellFlash.Checked;
            Properties.Settings.Default.DoorbellFlashCount = (int)this.nudHomeDoorbellFlashCount.Value;
            Properties.Settings.Default.DoorbellFocus = this.cbHomeDoorbellFocus.Checked;
            Properties.Settings.Default.DoorbellSound = this.cbHomeDoorbellSound.Checked;
            if (this.txtHomeDoorbellSound.Tag != null) {
                Properties.Settings.Default.DoorbellSoundFile = ((System.IO.FileInfo)this.txtHomeDoorbellSound.Tag).FullName;
            }
            else {
                Properties.Settings.Default.DoorbellSoundFile = String.Empty;
            }

            // If no size button is checked, as after loading an unknown size, no branch runs and
            // HomeCaptureSize keeps its old value.
            if (this.rbHomeCaptureSize160x120.Checked)
                Properties.Settings.Default.HomeCaptureSize = new Size(160, 120);
            else if (this.rbHomeCaptureSize320x240.Checked)
                Properties.Settings.Default.HomeCaptureSize = new Size(320, 240);
            else if (this.rbHomeCaptureSize640x480.Checked)
                Properties.Settings.Default.HomeCaptureSize = new Size(640, 480);
            // float.Parse uses the current culture. acceptButton_Click has checked every rate.
            Properties.Settings.Default.HomeCaptureRate = float.Parse(this.txtHomeCaptureRate.Text);
            // Trace: a user loads Raw, which puts the slider at 0, then picks JPEG without moving
            // it. This stores 0, and the next RetrieveSettings shows Raw again.
            if (this.rbHomeRaw.Checked)
                Properties.Settings.Default.HomeCompression = 0;
            else if (this.rbHomeJPEG.Checked)
                Properties.Settings.Default.HomeCompression = this.slHomeCompression.Value;
            Properties.Settings.Default.HomeFrameRateFast = float.Parse(this.txtHomeFrameRateFast.Text);
            Properties.Settings.Default.HomeFrameRateSlow = float.Parse(this.txtHomeFrameRateSlow.Text);

            if (this.rbOfficeCaptureSize160x120.Checked)
                this.conn.OfficeCaptureSize = new Size(160, 120);
            else if (this.rbOfficeCaptureSize320x240.Checked)
                this.conn.OfficeCaptureSize = new Size(320, 240);
            else if (this.rbOfficeCaptureSize640x480.Checked)
                this.conn.OfficeCaptureSize = new Size(640, 480);
            this.conn.OfficeCaptureRate = float.Parse(this.txtOfficeCaptureRate.Text);
            if (this.rbOfficeRaw.Checked)
                this.conn.OfficeCompression = 0;
            else if (this.rbOfficeJPEG.Checked)
                this.conn.OfficeCompression = this.slOfficeCompression.Value;
            this.conn.OfficeFrameRateFast = float.Parse(this.txtOfficeFrameRateFast.Text);
            this.conn.OfficeFrameRateSlow = float.Parse(this.txtOfficeFrameRateSlow.Text);

            // Persists only Properties.Settings. The values given to conn are not stored by this
            // call.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Integer division. Example: 500 * 100 / 1000 = 50 gives "50%", and a value of 1 gives 100
        /// / 1000 = 0, so "0%".
        /// </summary>
        private void slMotionThreshold_Scroll(object sender, EventArgs e) {
            this.lblMotionThresholdPercent.Text =
                ((this.slMotionThreshold.Value * 100) / this.slMotionThreshold.Maximum) + "%";
        }

        /// <summary>
        /// The Maximum is 100, so the label shows the slider value itself, for example 37 * 100 /
        /// 100 = 37.
        /// </summary>
        private void slHomeCompression_Scroll(object sender, EventArgs e) {
            this.lblHomeCompression.Text =
                ((this.slHomeCompression.Value * 100) / this.slHomeCompression.Maximum) + "%";
        }

        /// <summary>
        /// The office slider uses the same 0 to 100 scale as the home one.
        /// </summary>
        private void slOfficeCompression_Scroll(object sender, EventArgs e) {
            this.lblOfficeCompression.Text =
                ((this.slOfficeCompression.Value * 100) / this.slOfficeCompression.Maximum) + "%";
        }

        /// <summary>
        /// The dialog opens at the current folder. Cancelling leaves the text unchanged.
        /// </summary>
        private void btnFileTransferBrowse_Click(object sender, EventArgs e) {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = this.txtFileTransfer.Text;
            if (DialogResult.OK == fbd.ShowDialog()) {
                this.txtFileTransfer.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// Nothing is applied: all edits live only in the controls, so the settings and the
        /// connection keep their values.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Tag keeps the full path for ApplySettings, and Text shows just the name. Cancelling
        /// keeps the previous choice, and this handler never clears it.
        /// </summary>
        private void btnMotionSensorSound_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Select Motion Sensor Sound...";
            ofd.Filter = "Sound Files (*.wav)|*.wav";

            if (DialogResult.OK == ofd.ShowDialog()) {
                System.IO.FileInfo fi = new System.IO.FileInfo(ofd.FileName);
                this.txtMotionSensorSound.Text = fi.Name;
                this.txtMotionSensorSound.Tag = fi;
            }
        }

        /// <summary>
        /// Same pattern as the motion sound: Tag keeps the FileInfo and the text box shows its
        /// name.
        /// </summary>
        private void btnHomeDoorbellSoundSelect_Click(object sender, EventArgs e) {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Select Doorbell Sound...";
            ofd.Filter = "Sound Files (*.wav)|*.wav";

            if (DialogResult.OK == ofd.ShowDialog()) {
                System.IO.FileInfo fi = new System.IO.FileInfo(ofd.FileName);
                this.txtHomeDoorbellSound.Text = fi.Name;
                this.txtHomeDoorbellSound.Tag = fi;
            }
        }
    }
}
