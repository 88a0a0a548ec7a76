/*
 * Drives the home station against an in-process office through Stations, covering connection,
 * chat, Skype calls, the door, motion, doorbells, settings, video and the connect dialog. Most
 * tests act on one side and then poll the other with Stations.WaitFor, because updates cross the
 * shared dictionary asynchronously. Work that touches controls goes through Stations.OnUi, private
 * handlers are invoked with Stations.Call, and private fields are read through Get. Several tests
 * write to the shared MEdiaSpaceHome settings, and the last test needs no stations at all.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GroupLab.Networking;
using MEdiaSpaceCore;
using MEdiaSpaceHome;
using Xunit;

namespace MEdiaSpace.Tests
{
    public class HomeTests
    {
        /// <summary>
        /// Typed wrapper over Stations.Field; a field of another type throws InvalidCastException.
        /// </summary>
        private static T Get<T>(object target, string field)
        {
            return (T)Stations.Field(target, field);
        }

        [Fact]
        public void ConnectsAndDisconnects()
        {
            using (Stations stations = new Stations())
            {
                // Counting the events checks that one connect and one disconnect raise each event
                // exactly once.
                int connected = 0, disconnected = 0;
                stations.Home.Connected += delegate { connected++; };
                stations.Home.Disconnected += delegate { disconnected++; };
                stations.Connect();
                Assert.True(stations.Home.IsConnected);
                Assert.Equal("127.0.0.1", stations.Home.ConnectedIP);
                Assert.Equal("Connected to 127.0.0.1.", Get<ToolStripStatusLabel>(stations.Window, "lblStatus").Text);

                // Runs synchronously on the UI thread, so the checks that follow see the
                // disconnected state without polling.
                Stations.OnUi(delegate() { stations.Home.Disconnect(); return 0; });
                Assert.False(stations.Home.IsConnected);
                Assert.Equal("", stations.Home.ConnectedIP);
                Assert.Equal(1, connected);
                Assert.Equal(1, disconnected);

                // A lost connection is closed off the UI thread; the shown window is updated on its own.
                MEdiaSpaceHome.Properties.Settings.Default.ConnectOnStart = false;
                Stations.OnUi(delegate() { stations.Window.Show(); return 0; });
                Assert.True(Stations.OnUi(() => stations.Home.Connect("127.0.0.1", 8080)));
                // While this flag is set, any control touched from this test thread throws
                // InvalidOperationException. A Disconnect that succeeds here therefore shows that
                // the window's updates are marshalled. The finally block clears the flag again so
                // that other tests are unaffected.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    stations.Home.Disconnect();
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                // The window's status label changes only after the marshalled update has run, so
                // the test polls for it.
                Assert.True(Stations.WaitFor(() => Get<ToolStripStatusLabel>(stations.Window, "lblStatus").Text == "Disconnected."));
            }
        }

        [Fact]
        public void ConnectWithNoServerReturnsFalse()
        {
            using (Stations stations = new Stations())
            {
                // Nothing listens on 8081, and the result shows that Connect reports the failure
                // by returning false rather than throwing.
                Assert.False(Stations.OnUi(() => stations.Home.Connect("127.0.0.1", 8081)));
                Assert.False(stations.Home.IsConnected);
            }
        }

        [Fact]
        public void ChatCrossesBothWays()
        {
            using (Stations stations = new Stations())
            {
                stations.Connect();
                RichTextBox output = Get<RichTextBox>(stations.Window, "txtChatOutput");
                Stations.OnUi(delegate() { stations.Office.SendChatMessage("hello home"); return 0; });
                Assert.True(Stations.WaitFor(() => output.Text.Contains("hello home")));
                // Once the chat message is delivered, its key leaves the dictionary again.
                Assert.True(Stations.WaitFor(() => !stations.Office.Dictionary.Contains("/chat/Office")));
                // Selecting the first five characters of the message and reading SelectionColor
                // must happen on the UI thread, which owns the RichTextBox.
                Assert.Equal(Color.Purple, Stations.OnUi(delegate() { output.Select(output.Text.IndexOf("hello home"), 5); return output.SelectionColor; }));

                string received = null;
                stations.Office.ChatUpdated += delegate(string origin, string message) { if (origin == "Home") received = message; };
                TextBox input = Get<TextBox>(stations.Window, "txtChatInput");
                Stations.OnUi(delegate() { input.Text = "hi office"; return 0; });
                // Pressing Return in the input box is what sends the chat message.
                Stations.Call(stations.Window, "txtChatInput_KeyDown", input, new KeyEventArgs(Keys.Return));
                Assert.True(Stations.WaitFor(() => received == "hi office" && !stations.Home.Dictionary.Contains("/chat/Home")));
            }
        }

        [Fact]
        public void PhoneButtonCallsTheOfficesSkypeNameAndHangsUp()
        {
            using (Stations stations = new Stations())
            {
                string home = null;
                // Subscribing before Connect means the home's name is not missed if it arrives
                // while the stations connect.
                stations.Office.HomeSkypeUserUpdated += delegate(string name) { home = name; };
                stations.Connect();
                SkypeManager audio = Get<SkypeManager>(stations.Window, "audio");
                Stations.OnUi(delegate() { stations.Office.OfficeSkypeUsername = "officeuser"; return 0; });
                Assert.True(Stations.WaitFor(() => audio.TargetUsername == "officeuser"));
                // The home's own Skype user name must reach the office in turn.
                Assert.True(Stations.WaitFor(() => home == audio.CurrentUsername));

                // The same handler toggles: the first click calls TargetUsername, and the second
                // hangs up.
                Stations.Call(stations.Window, "btnPhone_Click", null, EventArgs.Empty);
                Assert.True(Stations.WaitFor(() => audio.IsTalking));
                Assert.Equal("officeuser", Get<SKYPE4COMLib.Call>(audio, "call").PartnerHandle);
                Stations.Call(stations.Window, "btnPhone_Click", null, EventArgs.Empty);
                Assert.True(Stations.WaitFor(() => !audio.IsTalking));
            }
        }

        [Fact]
        public void DoorFollowsItsAvailabilityAndTriggers()
        {
            using (Stations stations = new Stations())
            {
                stations.Connect();
                Button door = Get<Button>(stations.Window, "btnDoor");
                bool triggered = false;
                stations.Office.DoorTriggered += delegate(bool value) { triggered = value; };
                Stations.OnUi(delegate() { stations.Office.SetDoorAvailable(true); return 0; });
                // The office's availability setting controls whether the home's door button is
                // enabled.
                Assert.True(Stations.WaitFor(() => door.Enabled));

                Stations.Call(stations.Window, "btnDoor_Click", door, EventArgs.Empty);
                // Clicking the home's door button raises DoorTriggered at the office with true.
                Assert.True(Stations.WaitFor(() => triggered));
                Stations.OnUi(delegate() { stations.Office.SetDoorAvailable(false); return 0; });
                Assert.True(Stations.WaitFor(() => !door.Enabled));
            }
        }

        [Fact]
        public void MotionTriggerReachesTheHome()
        {
            using (Stations stations = new Stations())
            {
                stations.Connect();
                bool moved = false;
                stations.Home.MotionTriggered += delegate(bool value) { moved = value; };
                Stations.OnUi(delegate() { stations.Office.MotionTrigger(true); return 0; });
                Assert.True(Stations.WaitFor(() => moved));
            }
        }

        [Fact]
        public void BothDoorbellsRing()
        {
            using (Stations stations = new Stations())
            {
                stations.Connect();
                bool home = false, office = false;
                stations.Home.HomeDoorbellTriggered += delegate(bool value) { home = value; };
                stations.Office.OfficeDoorbellTriggered += delegate(bool value) { office = value; };
                Stations.OnUi(delegate() { stations.Office.RingHomeDoorbell(); return 0; });
                // The office rings the home, and the home's button rings the office. Both must
                // arrive.
                Stations.Call(stations.Window, "btnDoorbell_Click", null, EventArgs.Empty);
                Assert.True(Stations.WaitFor(() => home && office));
                // After ringing, the doorbell key is removed again.
                Assert.True(Stations.WaitFor(() => !stations.Office.Dictionary.Contains("/phidgets/homedoorbell")));
            }
        }

        [Fact]
        public void SettingsReachTheOffice()
        {
            using (Stations stations = new Stations())
            {
                Dictionary<string, object> seen = new Dictionary<string, object>();
                // StateUpdated can run on another thread while WaitFor reads, hence the lock. Keys
                // overwrite, so seen counts distinct settings.
                stations.Office.StateUpdated += delegate(object sender, string key) { lock (seen) seen[key] = ((SubscriptionEventArgs)sender).Value; };
                stations.Connect();
                // Seven distinct settings reach the office once the home connects.
                Assert.True(Stations.WaitFor(() => { lock (seen) return seen.Count == 7; }));

                // A threshold that the store has not held yet, so only the panel's OK can publish it.
                int threshold = MEdiaSpaceHome.Properties.Settings.Default.OfficeMotionThreshold == 700 ? 300 : 700;
                // Set before the panel is built, so its checkbox starts checked, as asserted
                // below.
                MEdiaSpaceHome.Properties.Settings.Default.MotionSensorFocus = true;
                ControlPanel panel = Stations.OnUi(() => new ControlPanel(stations.Home));
                CheckBox focus = Get<CheckBox>(panel, "cbMotionSensorFocus");
                Assert.True(focus.Checked);
                // These edits stay in the panel until its OK handler applies them.
                Stations.OnUi(delegate() { Get<TrackBar>(panel, "slMotionThreshold").Value = threshold; focus.Checked = false; return 0; });

                // A rate that is not a number is refused with a message before anything is applied.
                TextBox rate = Get<TextBox>(panel, "txtOfficeFrameRateSlow");
                string good = rate.Text;
                Stations.OnUi(delegate() { rate.Text = "abc"; return 0; });
                // The handler opens a modal window that blocks until it is closed. Calling it
                // through BeginInvoke keeps the test thread free to find that window and close it.
                IAsyncResult click = stations.Window.BeginInvoke((MethodInvoker)delegate { Stations.Call(panel, "acceptButton_Click", null, EventArgs.Empty); });
                Form message = null;
                Assert.True(Stations.WaitFor(delegate()
                {
                    // The only other open form titled Control Panel is the refusal message.
                    foreach (Form form in Application.OpenForms)
                        if (form != panel && form.Text == "Control Panel") message = form;
                    return message != null;
                }));
                Stations.OnUi(delegate() { message.Close(); return 0; });
                Assert.True(Stations.WaitFor(() => click.IsCompleted));
                // The invalid rate stopped the handler before anything was applied: focus is still
                // on and the panel's DialogResult is not OK.
                Assert.True(MEdiaSpaceHome.Properties.Settings.Default.MotionSensorFocus);
                Assert.NotEqual(DialogResult.OK, panel.DialogResult);

                Stations.OnUi(delegate() { rate.Text = good; return 0; });
                Stations.Call(panel, "acceptButton_Click", null, EventArgs.Empty);
                Assert.False(MEdiaSpaceHome.Properties.Settings.Default.MotionSensorFocus);
                // int.Equals(object) is true only for a boxed int of the same value, so the
                // published threshold must arrive as an int.
                Assert.True(Stations.WaitFor(() => { lock (seen) return threshold.Equals(seen["officemotionthreshold"]); }));
            }
        }

        [Fact]
        public void VideoCrossesBothWays()
        {
            using (Stations stations = new Stations())
            {
                stations.Connect();
                Bitmap atoffice = null;
                int tooffice = 0, tohome = 0;
                VideoManager office = Stations.OnUi(() => new VideoManager(stations.Office, new Size(160, 120), 10, 50));
                office.RemoteFrameReceived += delegate(object sender, Bitmap frame) { atoffice = frame; tooffice++; };
                office.SetTransmitRate(10);
                office.StartVideo();
                office.StartTransmitting();
                VideoManager home = Get<VideoManager>(stations.Window, "video");
                home.RemoteFrameReceived += delegate { tohome++; };
                home.SetTransmitRate(10);
                home.StartTransmitting();

                // Past the first frame each way, every frame waits for the last one's acknowledgement.
                PictureBox incoming = Get<PictureBox>(stations.Window, "pbIncoming");
                Assert.True(Stations.WaitFor(() => incoming.Image != null && tooffice >= 5 && tohome >= 5));
                // The home shows the office's 160 by 120 frames at their own size.
                Assert.Equal(new Size(160, 120), incoming.Image.Size);
                // The office receives frames at the home's configured capture size.
                Assert.Equal(MEdiaSpaceHome.Properties.Settings.Default.HomeCaptureSize, atoffice.Size);
                office.StopTransmitting();
            }
        }

        [Fact]
        public void ConnectDialogOffersEarlierAddressesAndRefusesTextThatIsNotOne()
        {
            // The test expects only the two addresses in the items, so the empty pieces at the
            // ends of the history give no entry.
            MEdiaSpaceHome.Properties.Settings.Default.IPHistory = "|10.0.0.1|127.0.0.1|";
            MEdiaSpaceHome.Properties.Settings.Default.LastIP = "127.0.0.1";
            ConnectDialog dialog = Stations.OnUi(() => new ConnectDialog());
            ComboBox address = Get<ComboBox>(dialog, "cbIP");
            // Items is copied on the UI thread, which owns the combo box.
            Assert.Equal(new object[] { "10.0.0.1", "127.0.0.1" }, Stations.OnUi(() => new System.Collections.ArrayList(address.Items).ToArray()));
            Assert.Equal("127.0.0.1", address.Text);
            Stations.OnUi(delegate() { address.Text = "not an address"; return 0; });
            Stations.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
            // Text that is not an address leaves the dialog open and shows the error in lblError.
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            Assert.Contains("not an IP address", Get<Label>(dialog, "lblError").Text);

            Stations.OnUi(delegate() { address.Text = "127.0.0.1"; return 0; });
            Stations.Call(dialog, "btnOK_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            // A valid address closes the dialog with OK and exposes the parsed address as
            // SelectedIP.
            Assert.Equal("127.0.0.1", dialog.SelectedIP.ToString());
        }
    }
}
