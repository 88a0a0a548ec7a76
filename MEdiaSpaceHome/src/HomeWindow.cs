/*
 * Main window of the home node. It owns one HomeConnection, one VideoManager and one SkypeManager,
 * wires their events to UI updates, and turns button clicks into connect, call, door, doorbell and
 * file-transfer actions. Video starts in the constructor, but frames are transmitted only after a
 * successful connect. The transmit rate switches between the saved fast and slow home rates as
 * connection and call state change. Handlers that may run off the UI thread go through
 * ThreadSafeCall, Invoke or BeginInvoke, and frmTransfer limits the window to one open transfer
 * dialog at a time.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using MEdiaSpaceCore;
using static MEdiaSpaceCore.MediaSpaceConnection;

namespace MEdiaSpaceHome {
    public partial class HomeWindow : Form {
        /// <summary>
        /// Created in the constructor, with this form passed as the synchronizing control.
        /// </summary>
        private HomeConnection conn = null;
        private VideoManager video = null;
        private SkypeManager audio = null;
        /// <summary>
        /// Non-null while a send or receive dialog is open; it is the only check that blocks a
        /// second transfer, and frmTransfer_FormClosed clears it.
        /// </summary>
        private FileTransferDialog frmTransfer = null;

        public HomeWindow() {
            InitializeComponent();
            conn = new HomeConnection(this);
            conn.Connected += new EventHandler(conn_Connected);
            conn.Disconnected += new EventHandler(conn_Disconnected);
            conn.ChatUpdated += new ChatUpdatedHandler(conn_ChatUpdated);
            conn.OfficeSkypeUserUpdated += new SkypeUserUpdatedHandler(conn_OfficeSkypeUserUpdated);
            conn.FileTransferRequested += new FileTransferRequestedHandler(conn_FileTransferRequested);
            conn.DoorStatusChanged += new DoorStatusChangedHandler(conn_DoorStatusChanged);
            conn.MotionTriggered += new TriggerHandler(conn_MotionTriggered);
            conn.HomeDoorbellTriggered += new TriggerHandler(conn_DoorbellTriggered);
            conn.ConnectionLost += new EventHandler(conn_ConnectionLost);

            // The video uses the saved home capture size, rate and compression. StartVideo is
            // called here, before any connection exists; transmission starts separately in
            // btnConnect_Click.
            video = new VideoManager(
                conn,
                Properties.Settings.Default.HomeCaptureSize,
                Properties.Settings.Default.HomeCaptureRate,
                Properties.Settings.Default.HomeCompression);
            video.LocalFrameReceived += new FrameReceivedHandler(video_LocalFrameReceived);
            video.RemoteFrameReceived += new FrameReceivedHandler(video_RemoteFrameReceived);
            video.StartVideo();

            audio = new SkypeManager(null);
            // Publishes the local Skype username to the shared store through HomeSkypeUsername as
            // soon as the window is built.
            conn.HomeSkypeUsername = audio.CurrentUsername;
            audio.CallConnected += new SkypeManager.CallConnectedHandler(audio_CallConnected);
            audio.CallingAvailable += new SkypeManager.CallingAvailableHandler(audio_CallingAvailable);
        }

        private void HomeWindow_Load(object sender, EventArgs e) {
            // With ConnectOnStart set, the Connect button is clicked in code, so the usual
            // connect-dialog flow runs.
            if (Properties.Settings.Default.ConnectOnStart) {
                btnConnect.PerformClick();
            }
        }

        protected delegate void ThreadSafeCallDelegate(Control control, string method, object[] parameters);

        /// <summary>
        /// Runs a named member on a control from any thread. Off the control's thread, it re-queues
        /// itself with the form's BeginInvoke and returns at once, so the change happens later. On
        /// the control's thread, it looks first for a public method with that name, and if there is
        /// none, sets the property of that name to parameters[0]. A name that matches neither does
        /// nothing. Example: ThreadSafeCall(btnDoor, "Enabled", {false}) finds no Enabled method
        /// and sets the property.
        /// </summary>
        protected void ThreadSafeCall(Control control, string member, object[] parameters) {
            if (control.InvokeRequired) {
                ThreadSafeCallDelegate d = new ThreadSafeCallDelegate(ThreadSafeCall);
                BeginInvoke(d, new object[] { control, member, parameters });
            } else {
                System.Reflection.MethodInfo m = control.GetType().GetMethod(member);
                if (m != null)
                    m.Invoke(control, parameters);
                else {
                    System.Reflection.PropertyInfo p = control.GetType().GetProperty(member);
                    if (p != null)
                        p.SetValue(control, parameters[0], null);
                }
            }
        }

        private void SaveConnectionSettings(string ip) {
            Properties.Settings.Default.LastIP = ip;
            if (!Properties.Settings.Default.IPHistory.Contains("|" + ip + "|")) {
                if (Properties.Settings.Default.IPHistory == String.Empty)
                    Properties.Settings.Default.IPHistory = "|";
                Properties.Settings.Default.IPHistory = Properties.Settings.Default.IPHistory + ip + "|";
            }
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// The colour is set before appending so the new text takes it: exactly Office gives
        /// purple, exactly home gives blue, anything else red. A non-empty sender gets a bold
        /// header with its first letter upper-cased plus the current time, e.g. home at 3:05 PM
        /// gives "Home [3:05 PM]: ", and the message follows in regular weight. Scrolling to the
        /// caret keeps the newest line in view.
        /// </summary>
        private void AddChatMessage(string sender, string message) {
            if (sender.Equals("Office"))
                txtChatOutput.SelectionColor = Color.Purple;
            else if (sender.Equals("home"))
                txtChatOutput.SelectionColor = Color.Blue;
            else txtChatOutput.SelectionColor = Color.Red;

            if (sender != String.Empty) {
                txtChatOutput.SelectionFont = new Font(txtChatOutput.Font, FontStyle.Bold);
                txtChatOutput.AppendText(sender.Substring(0, 1).ToUpper() + sender.Substring(1, sender.Length - 1) + " [" + DateTime.Now.ToString("h:mm tt") + "]: ");
                txtChatOutput.SelectionFont = new Font(txtChatOutput.Font, FontStyle.Regular);
            }
            txtChatOutput.AppendText(message + "\n");
            txtChatOutput.ScrollToCaret();

        }

        #region MediaSpaceConnection Events

        private void conn_ConnectionLost(object sender, EventArgs e) {
            MessageBox.Show(
                this,
                "The connection was terminated.  This may be due to network problems, or the MEdiaSpace server was closed.",
                "Connection Lost",
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Toggles the connection. When connecting, ConnectingDialog is shown and forced to repaint
        /// so it appears before conn.Connect holds this thread, and the port is fixed at 8080. The
        /// address is saved and transmission started only on success. When disconnecting,
        /// transmission stops before the connection closes.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e) {
            if (!conn.IsConnected) {
                ConnectDialog c = new ConnectDialog();
                if (c.ShowDialog() == DialogResult.OK) {
                    ConnectingDialog cdialog = new ConnectingDialog();
                    cdialog.Show();
                    cdialog.Refresh();

                    if (conn.Connect(c.SelectedIP.ToString(), 8080)) {
                        this.SaveConnectionSettings(c.SelectedIP.ToString());
                        video.StartTransmitting();
                    } else {
                        MessageBox.Show(
                            this,
                            "Timed out while attempting to connect to the specified server address.",
                            "Connection Failed",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                    }

                    cdialog.Close();
                }
            } else {
                video.StopTransmitting();
                conn.Disconnect();
            }
        }

        /// <summary>
        /// Once connected, the home video drops to the slow rate, office settings are pushed
        /// through PopulateSettings, and the action buttons are enabled. btnDoor is not touched
        /// here; only conn_DoorStatusChanged enables it.
        /// </summary>
        private void conn_Connected(object sender, EventArgs e) {
            video.SetTransmitRate(Properties.Settings.Default.HomeFrameRateSlow);
            conn.PopulateSettings();
            lblStatus.Text = "Connected to " + conn.ConnectedIP + ".";
            btnConnect.Image = Image.FromStream(GetType().Assembly.GetManifestResourceStream("MEdiaSpaceHome.Images.disconnect.gif"));
            btnPhone.Enabled = true;
            btnDocument.Enabled = true;
            btnDoorbell.Enabled = true;
            txtChatOutput.Enabled = true;
            txtChatInput.Enabled = true;
        }

        private void conn_Disconnected(object sender, EventArgs e) {
            video.SetTransmitRate(Properties.Settings.Default.HomeFrameRateFast);
            // This handler may run off the UI thread, so control updates go through
            // ThreadSafeCall, and the status label's through BeginInvoke.
            ThreadSafeCall(pbIncoming, "Image", new object[] { null });
            ThreadSafeCall(btnConnect, "Image", new object[] { Image.FromStream(GetType().Assembly.GetManifestResourceStream("MEdiaSpaceHome.Images.connect.gif")) });
            ThreadSafeCall(btnDoor, "Enabled", new object[] { false });
            ThreadSafeCall(btnPhone, "Enabled", new object[] { false });
            ThreadSafeCall(btnDoorbell, "Enabled", new object[] { false });
            ThreadSafeCall(btnDocument, "Enabled", new object[] { false });
            ThreadSafeCall(txtChatOutput, "Enabled", new object[] { false });
            ThreadSafeCall(txtChatInput, "Enabled", new object[] { false });
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)delegate { lblStatus.Text = "Disconnected."; });
            else
                lblStatus.Text = "Disconnected.";
        }

        /// <summary>
        /// Frames are assigned directly to the picture boxes, with no marshalling to the UI thread.
        /// </summary>
        private void video_LocalFrameReceived(object sender, Bitmap frame) {
            pbOutgoing.Image = frame;
        }

        private void video_RemoteFrameReceived(object sender, Bitmap frame) {
            pbIncoming.Image = frame;
        }

        /// <summary>
        /// Messages from home are skipped because txtChatInput_KeyDown already shows them locally.
        /// Other messages are appended on the UI thread through a blocking Invoke. This check
        /// ignores case, unlike the exact colour match in AddChatMessage.
        /// </summary>
        private void conn_ChatUpdated(string sender, string message) {
            if (sender.ToLower().Equals("home"))
                return;
            Invoke(new ChatUpdatedHandler(AddChatMessage), new object[] { sender, message });
        }

        private void txtChatInput_KeyDown(object sender, KeyEventArgs e) {
            // Sends only on Return with non-blank text. The text is shown locally, sent, and
            // cleared, and the key is marked handled.
            if (e.KeyCode == Keys.Return && txtChatInput.Text.Trim() != String.Empty) {
                AddChatMessage("home", txtChatInput.Text);
                conn.SendChatMessage(txtChatInput.Text);
                txtChatInput.Text = "";
                e.Handled = true;
            }
        }

        /// <summary>
        /// While talking, the phone icon is red and video uses the fast home rate; when the call
        /// ends, the icon turns green and the slow rate returns.
        /// </summary>
        private void audio_CallConnected(bool talking) {
            if (talking) {
                btnPhone.Image = Image.FromStream(GetType().Assembly.GetManifestResourceStream("MEdiaSpaceHome.Images.redphone.gif"));
                video.SetTransmitRate(Properties.Settings.Default.HomeFrameRateFast);
            } else {
                btnPhone.Image = Image.FromStream(GetType().Assembly.GetManifestResourceStream("MEdiaSpaceHome.Images.greenphone.gif"));
                video.SetTransmitRate(Properties.Settings.Default.HomeFrameRateSlow);
            }
        }

        private void audio_CallingAvailable(bool available) {
            // The button is enabled only while calling is available and the office is connected.
            ThreadSafeCall(btnPhone, "Enabled", new object[] { available && conn.IsConnected });
        }

        /// <summary>
        /// Stores the office's Skype name as the call target; btnPhone_Click will not start a call
        /// until this has run with a non-null name.
        /// </summary>
        private void conn_OfficeSkypeUserUpdated(string username) {
            audio.TargetUsername = username;
        }

        /// <summary>
        /// Starts a call only when not already talking and a target is known. The call runs on a
        /// background thread so StartCall does not block the UI or keep the process alive. Every
        /// other case calls StopCall.
        /// </summary>
        private void btnPhone_Click(object sender, EventArgs e) {
            if (!audio.IsTalking && audio.TargetUsername != null) {
                Thread skypeThread = new Thread(new ThreadStart(audio.StartCall));
                skypeThread.IsBackground = true;
                skypeThread.Start();
            } else
                audio.StopCall();

        }

        #endregion

        /// <summary>
        /// Opens the control panel modally over the same connection.
        /// </summary>
        private void btnTools_Click(object sender, EventArgs e) {
            ControlPanel cp = new ControlPanel(conn);
            cp.ShowDialog();
            cp = null;
        }

        /// <summary>
        /// Only one transfer runs at a time. If a dialog is already open, the incoming request is
        /// cancelled with a reason. Otherwise a receiving dialog saves into the configured
        /// FileTransferFolder, and btnDocument stays disabled until it closes.
        /// </summary>
        private void conn_FileTransferRequested(string path) {
            if (frmTransfer != null) {
                conn.CancelTransferRequest(path, "Receiver not ready for more files.");
            } else {
                ThreadSafeCall(btnDocument, "Enabled", new object[] { false });
                frmTransfer = new FileTransferDialog(true);
                frmTransfer.Transfer = new FileTransfer(conn, path, new DirectoryInfo(Properties.Settings.Default.FileTransferFolder));
                frmTransfer.FormClosed += new FormClosedEventHandler(frmTransfer_FormClosed);
                frmTransfer.Show();
            }
        }

        /// <summary>
        /// Sending follows the same one-dialog rule and targets the /filetransfer/ path. The file
        /// is picked before the busy check, so a busy window shows its message only after the
        /// picker closes.
        /// </summary>
        private void btnDocument_Click(object sender, EventArgs e) {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Title = "Send file...";
            if (fd.ShowDialog() == DialogResult.OK) {
                if (frmTransfer != null) {
                    MessageBox.Show(
                        this,
                        "Cannot start a new file transfer because the file transfer window is in use.",
                        "File Transfer",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                } else {
                    btnDocument.Enabled = false;
                    frmTransfer = new FileTransferDialog(false);
                    frmTransfer.Transfer = new FileTransfer(conn, "/filetransfer/", new FileInfo(fd.FileName));
                    frmTransfer.FormClosed += new FormClosedEventHandler(frmTransfer_FormClosed);
                    frmTransfer.Show();
                }
            }
        }

        /// <summary>
        /// Disposes and clears the dialog so a new transfer can start, then re-enables btnDocument.
        /// </summary>
        private void frmTransfer_FormClosed(object sender, FormClosedEventArgs e) {
            frmTransfer.Dispose();
            frmTransfer = null;
            ThreadSafeCall(btnDocument, "Enabled", new object[] { true });
        }

        /// <summary>
        /// Ignored while disconnected, so a status that arrives late cannot enable the door button
        /// after conn_Disconnected has disabled it.
        /// </summary>
        private void conn_DoorStatusChanged(bool isavailable) {
            if (conn.IsConnected)
                btnDoor.Enabled = isavailable;
        }

        private void btnDoor_Click(object sender, EventArgs e) {
            conn.TriggerDoor();
        }

        /// <summary>
        /// The istriggered value is not checked. Each alert (flash, bring to front, sound) runs
        /// according to its own saved setting, and the sound plays only if its file exists.
        /// </summary>
        private void conn_MotionTriggered(bool istriggered) {
            if (Properties.Settings.Default.MotionSensorFlash)
                FlashWindow.Flash(this, (uint)Properties.Settings.Default.MotionSensorFlashCount);
            if (Properties.Settings.Default.MotionSensorFocus) {
                this.BringToFront();
                this.Focus();
            }
            if (Properties.Settings.Default.MotionSensorSound && File.Exists(Properties.Settings.Default.MotionSensorSoundFile)) {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(Properties.Settings.Default.MotionSensorSoundFile);
                player.Play();
            }
        }

        /// <summary>
        /// Unlike motion, only a true trigger raises an alert. A minimized window is restored
        /// first, because BringToFront alone does not un-minimize it.
        /// </summary>
        private void conn_DoorbellTriggered(bool istriggered) {
            if (!istriggered) return;
            if (Properties.Settings.Default.DoorbellSound && File.Exists(Properties.Settings.Default.DoorbellSoundFile)) {
                System.Media.SoundPlayer player = new System.Media.SoundPlayer(Properties.Settings.Default.DoorbellSoundFile);
                player.Play();
            }
            if (Properties.Settings.Default.DoorbellFlash)
                FlashWindow.Flash(this, (uint)Properties.Settings.Default.DoorbellFlashCount);
            if (Properties.Settings.Default.DoorbellFocus) {
                if (this.WindowState == FormWindowState.Minimized)
                    this.WindowState = FormWindowState.Normal;
                this.BringToFront();
                this.Focus();
            }
        }

        private void btnDoorbell_Click(object sender, EventArgs e) {
            conn.RingOfficeDoorbell();
        }
    }
}
