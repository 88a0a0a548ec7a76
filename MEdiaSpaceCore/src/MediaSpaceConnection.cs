using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Net.Sockets;
using System.IO;
using System.Timers;

using GT.Net;
using GroupLab.Networking;


namespace MEdiaSpaceCore
{
    /// <summary>
    /// Represents the core software of the MEdia Space prototype.
    /// </summary>
    public abstract class MediaSpaceConnection : IDisposable
    {
        #region Variables
        /// <summary>
        /// Frames are sent and read on this one GT channel, so both stations must use the same
        /// channel number or no video arrives.
        /// </summary>
        protected const byte VIDEO_CHANNEL = 0;             // The GT channel used for video frames.
        /// <summary>
        /// The timer interval is in milliseconds, so the GT client is polled about a hundred times
        /// a second while connected.
        /// </summary>
        protected const int NETWORK_CHECK_RATE = 10;        // The interval, in milliseconds, at which the network is polled.
        /// <summary>
        /// The key/value store is always reached on this fixed port of the same host as the video
        /// stream, whatever port Connect is given.
        /// </summary>
        protected const int SD_PORT = 6969;                 // The port of the key/value pairing database.

        protected bool isconnected = false;                 // Whether or not a connection is established to the media space software.
        protected string connectedip = "";                  // The IP that the media space is expecting.
        private bool isdisconnecting = false;               // Used to lock threads in the connection phase.
        private object disconnectlock = new object();       // Guards isdisconnecting and the timer's restart.

        // Pull in the objects necessary to run the core software.
        protected SharedDictionary sd = new SharedDictionary();
        /// <summary>
        /// Each subscription has a fixed index and meaning: 0 settings, 1 chat, 2 skype, 3 file
        /// transfer, 4 phidgets. Adding or reordering entries must keep the constructor's indexes
        /// in step.
        /// </summary>
        protected List<Subscription> subscriptions = new List<Subscription>();
        protected Client gtclient = null;
        IObjectStream videostream = null;
        System.Timers.Timer timer = null;

        // This variable is referenced when invoking events on the user interface thread.
        private Control synchroot = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Instantiates a new media space connection.
        /// </summary>
        /// <param name="synchroot">The control to use when invoking delegates on the UI thread.</param>
        public MediaSpaceConnection(Control synchroot)
        {
            // Save off the WinForms control that we'll use to invoke delegates on the main thread.
            this.synchroot = synchroot;

            // Initialize the connection objects.
            sd.Disconnected += new DisconnectedEventHandler(sd_Disconnected);

            // Create and initialize our subscription objects. There will be one per event handler.
            subscriptions.Add(new Subscription());
            subscriptions.Add(new Subscription());
            subscriptions.Add(new Subscription());
            subscriptions.Add(new Subscription());
            subscriptions.Add(new Subscription());

            // Initialize the settings subscription.
            subscriptions[0].BeginInit();
            subscriptions[0].Pattern = "/settings/*";
            subscriptions[0].Notified += new SubscriptionEventHandler(subSettings_Notified);
            subscriptions[0].EndInit();

            // Initialize the chat subscription.
            subscriptions[1].BeginInit();
            subscriptions[1].Pattern = "/chat/*";
            subscriptions[1].Notified += new SubscriptionEventHandler(subChat_Notified);
            subscriptions[1].EndInit();

            subscriptions[2].BeginInit();
            subscriptions[2].Pattern = "/skype/*";
            subscriptions[2].Notified += new SubscriptionEventHandler(subSkype_Notified);
            subscriptions[2].EndInit();

            subscriptions[3].BeginInit();
            // This pattern ends in "&" where the others end in "*". The file-transfer handler
            // checks for a ".transient" attribute, so the pattern has to deliver attribute
            // notifications for that check to ever match.
            subscriptions[3].Pattern = "/filetransfer/&";
            subscriptions[3].Notified += new SubscriptionEventHandler(subFileTransfer_Notified);
            subscriptions[3].EndInit();

            subscriptions[4].BeginInit();
            subscriptions[4].Pattern = "/phidgets/*";
            subscriptions[4].Notified += new SubscriptionEventHandler(subPhidgets_Notified);
            subscriptions[4].EndInit();
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs when the connection has established communication with the media space software.
        /// </summary>
        public event EventHandler Connected;


        /// <summary>
        /// Occurs when communication with the media space software is closed.
        /// </summary>
        public event EventHandler Disconnected;


        /// <summary>
        /// Delegate for the StateUpdatedEvent.
        /// </summary>
        public delegate void StateUpdatedHandler(object sender, string settingskey);

        /// <summary>
        /// Occurs when the state of a setting in the media space has changed.
        /// </summary>
        public event StateUpdatedHandler StateUpdated;


        /// <summary>
        /// Delegate for the VideoPacketReceivedEvent.
        /// </summary>
        public delegate void ObjectReceivedHandler(object sender);

        /// <summary>
        /// Occurs when the connection has received data from the media space software.
        /// </summary>
        public event ObjectReceivedHandler VideoPacketReceived;


        /// <summary>
        /// Delegate for the ChatUpdatedEvent.
        /// </summary>
        public delegate void ChatUpdatedHandler(string origin, string message);

        /// <summary>
        /// Occurs when the state of a chat setting in the media space has changed.
        /// </summary>
        public event ChatUpdatedHandler ChatUpdated;


        /// <summary>
        /// Delegate for the SkypeUserUpdatedEvent.
        /// </summary>
        public delegate void SkypeUserUpdatedHandler(string newusername);

        /// <summary>
        /// Occurs when the Skype username of the home has been changed.
        /// </summary>
        public event SkypeUserUpdatedHandler HomeSkypeUserUpdated;

        /// <summary>
        /// Occurs when the Skype username of the office has been changed.
        /// </summary>
        public event SkypeUserUpdatedHandler OfficeSkypeUserUpdated;


        /// <summary>
        /// Delegate for the FileTransferRequestedEvent.
        /// </summary>
        public delegate void FileTransferRequestedHandler(string path);

        /// <summary>
        /// Occurs when a file transfer has been requested from the other home.
        /// </summary>
        public event FileTransferRequestedHandler FileTransferRequested;


        /// <summary>
        /// Delegate for the DoorStatusChangedEvent.
        /// </summary>
        public delegate void DoorStatusChangedHandler(bool isavailable);

        /// <summary>
        /// Occurs when the availability of the door trigger has changed.
        /// </summary>
        public event DoorStatusChangedHandler DoorStatusChanged;


        /// <summary>
        /// Delegate for the TriggerEvents.
        /// </summary>
        public delegate void TriggerHandler(bool value);

        /// <summary>
        /// Occurs when the motion sensor has been triggered.
        /// </summary>
        public event TriggerHandler MotionTriggered;

        /// <summary>
        /// Occurs when the door has been triggered for sesame mode.
        /// </summary>
        public event TriggerHandler DoorTriggered;

        /// <summary>
        /// Occurs when the office doorbell is ringing.
        /// </summary>
        public event TriggerHandler OfficeDoorbellTriggered;

        /// <summary>
        /// Occurs when the home doorbell is ringing.
        /// </summary>
        public event TriggerHandler HomeDoorbellTriggered;


        /// <summary>
        /// Occurs when the connection has lost contact with the media space software.
        /// </summary>
        public event EventHandler ConnectionLost;
        #endregion

        #region Properties
        /// <summary>
        /// Gets whether or not the media space is the office.
        /// </summary>
        public virtual bool IsOffice
        {
            get { return false; }
        }

        /// <summary>
        /// Gets whether or not a connection is established to the media space software.
        /// </summary>
        public bool IsConnected
        {
            get { return isconnected; }
        }


        /// <summary>
        /// Gets the SharedDictionary object for the connection.
        /// </summary>
        public SharedDictionary Dictionary
        {
            get { return sd; }
        }


        /// <summary>
        /// Gets or sets an object associated with the specified key.
        /// </summary>
        /// <param name="key">The key of the setting.</param>
        /// <returns>The object associated with the specified key.</returns>
        protected object this[string key]
        {
            get { if (sd.Contains("settings/" + key)) return sd["settings/" + key]; else return null; }
            set { sd.Add("settings/" + key, value); }
        }


        /// <summary>
        /// The WinForms control used when invoking delegates on the UI thread.
        /// </summary>
        public Control SynchRoot
        {
            get { return synchroot; }
        }


        /// <summary>
        /// Gets or sets the Skype username of the office.
        /// </summary>
        public virtual string OfficeSkypeUsername
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the Skype username of the home.
        /// </summary>
        public virtual string HomeSkypeUsername
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the capture rate of the office.
        /// </summary>
        public virtual float OfficeCaptureRate
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the capture size of the office.
        /// </summary>
        public virtual Size OfficeCaptureSize
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the compression level for video compression.
        /// </summary>
        public virtual int OfficeCompression
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the frame rate for when the video is in fast mode.
        /// </summary>
        public virtual float OfficeFrameRateFast
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the frame rate for when the video is in slow (low bandwidth) mode.
        /// </summary>
        public virtual float OfficeFrameRateSlow
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the protocol used by the office to transfer video data.
        /// </summary>
        public virtual int OfficeProtocol
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the threshold value for the office motion sensor.
        /// </summary>
        public virtual int OfficeMotionThreshold
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }

        /// <summary>
        /// Gets or sets the motion trigger timeout for the office.
        /// </summary>
        public virtual int OfficeMotionTriggerTimeout
        {
            get { throw new NotImplementedException("This property is not implemented."); }
            set { throw new NotImplementedException("This property is not implemented."); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Connects to the media space software on the specified IP and port.
        /// </summary>
        /// <param name="ip">The network address.</param>
        /// <param name="port">The port.</param>
        /// <returns>True if the connection was established, false otherwise.</returns>
        public virtual bool Connect(string ip, int port)
        {
            // Create the Lightweight GT Client connection.
            gtclient = new GT.Net.Client(new MEdiaSpaceClientConfiguration());
            gtclient.ErrorEvent += new GT.Net.ErrorEventNotication(gtclient_ErrorEvent);
            gtclient.Start();

            // Establish a connection to receive video frames from the media space.
            try
            {
                // The stream is set up reliable and ordered because frame packets and
                // acknowledgements take turns on one channel. Lost or reordered packets would
                // stall that exchange.
                ChannelDeliveryRequirements channelReqs = new ChannelDeliveryRequirements(Reliability.Reliable, MessageAggregation.Aggregatable, Ordering.Ordered);
                // Any failure here stops and disposes the client and leaves it null, so callers
                // must check the false return before sending frames.
                videostream = gtclient.GetObjectStream(ip, port.ToString(), VIDEO_CHANNEL, channelReqs);
            }
            catch
            {
                // Dispose of the gtclient.
                gtclient.Stop();
                gtclient.Dispose();
                gtclient = null;
                return false;
            }

            // Establish the connect to the key/value pairing database.
            sd.Url = "tcp://" + ip + ":" + SD_PORT;

            // A store that does not reach the Open state is handled like an exception, so both
            // failure paths release the GT client the same way.
            try
            {
                // Attempt to connect to the media space.
                sd.Open();

                // Check that the database successfully opened.
                if (sd.Status == ConnectionStatus.Open)
                {
                    // Attach the subscriptions to the database.
                    foreach (Subscription subscription in subscriptions)
                        subscription.Dictionary = sd;
                }
                else
                    throw new Exception();
            }
            catch
            {
                // Close the key/value pair database.
                sd.Close();

                // Dispose of gtclient.
                gtclient.Stop();
                gtclient.Dispose();
                gtclient = null;

                return false;
            }

            // Instantiate a timer for the main loop.
            timer = new System.Timers.Timer(NETWORK_CHECK_RATE);
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            timer.Start();

            connectedip = ip;
            // The flags are set only after both connections and the timer exist. Connected is
            // raised synchronously on the caller's thread.
            isconnected = true;

            if (Connected != null) Connected(this, new EventArgs());

            return true;
        }


        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Disconnect()
        {
            // Ensure we're not alreadly shutting down. The check and set are one step, so only one
            // thread goes on.
            lock (disconnectlock)
            {
                if (isdisconnecting) return;
                else isdisconnecting = true;
            }

            // Clear the retrieval timer event.
            if (timer != null)
            {
                timer.Stop();
                timer.Dispose();
                timer = null;
            }

            // Dump all references to GT streams.
            videostream = null;

            // Clear the GT client.
            if (gtclient != null)
            {
                gtclient.Stop();
                gtclient.Dispose();
                gtclient = null;
            }

            // Close the key/value pair database.
            while (sd.Status != ConnectionStatus.Closed)
                sd.Close(true);

            // Unsubscribe from the database.
            foreach (Subscription subscription in subscriptions)
                subscription.Dictionary = null;

            // connectedip goes back to an empty string, the same value it has before any
            // connection.
            isconnected = false;
            connectedip = "";

            if (Disconnected != null)
                Disconnected(this, new EventArgs());

            // The flag is cleared only after Disconnected has been raised, so a handler that calls
            // Disconnect again returns at once.
            isdisconnecting = false;
        }


        /// <summary>
        /// Generates the StateUpdated event fo the specified setting.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="settingkey">The key of the setting.</param>
        public void NotifyStateUpdated(object sender, string settingkey)
        {
            if (StateUpdated != null)
                StateUpdated(sender, settingkey);
        }


        /// <summary>
        /// Transmits a video frame to the media space software.
        /// </summary>
        /// <param name="bmp">The image to transmit.</param>
        /// <param name="protocol">The protocol to use when transmitting the frame.</param>
        /// <param name="compression">The level of compression to use when transmitting the frame.</param>
        public virtual void TransmitVideoFrame(Bitmap bmp, VideoManager.Protocol protocol, int compression)
        {
            VideoManager.VideoPacket packet = new VideoManager.VideoPacket(bmp, protocol, compression);

            // Use a guaranteed, ordered, aggregated message.
            MessageDeliveryRequirements messageReqs = new MessageDeliveryRequirements(Reliability.Reliable, MessageAggregation.Aggregatable, Ordering.Ordered);

            // This throws if Connect has not succeeded or Disconnect has cleared the stream,
            // because videostream is then null.
            videostream.Send(packet, messageReqs);
        }


        /// <summary>
        /// Tells the media space that we're reading to receive a video frame over the GT stream.
        /// </summary>
        public virtual void AcknowledgeVideoFrameReceived()
        {
            // This sends with the stream's default delivery requirements, not the per-message
            // requirements used for frames.
            videostream.Send(new VideoManager.VideoACKPacket());
        }


        /// <summary>
        /// Sends a chat message to the other media space.
        /// </summary>
        /// <param name="message"></param>
        public void SendChatMessage(string message)
        {
            string path = "/chat/" + (IsOffice ? "Office" : "Home");

            sd.Add(path, message);
            // The sender's store Id is written as a ".transient" attribute after the value. The
            // file-transfer handler compares this Id to skip its own entries.
            sd[path + ".transient"] = sd.Id;
        }


        /// <summary>
        /// Checks whether or not a connection is active.
        /// </summary>
        /// <returns>True if the connection is active, false otherwise.</returns>
        protected virtual bool GetConnectionActive()
        {
            // Derived classes may override this. The base check needs a live GT client and throws
            // once gtclient is null.
            return gtclient.Connexions.Count > 0;
        }


        /// <summary>
        /// Cancels the file transfer.
        /// </summary>
        /// <param name="path">The path of the file transfer.</param>
        /// <param name="message">The rejection message.</param>
        public void CancelTransferRequest(string path, string message)
        {
            // An empty message writes no error entry. A null message is not equal to String.Empty,
            // so null is still added.
            if (message != String.Empty) sd.Add(path + "/error", message);

            // A receiver acknowledgement of -2 marks the request as cancelled, with or without an
            // error entry.
            sd.Add(path + "/receiverack", -2);
        }


        /// <summary>
        /// Changes the availability status of the door trigger.
        /// </summary>
        /// <param name="isavailable">Whether or not the door is available.</param>
        public void SetDoorAvailable(bool isavailable)
        {
            sd.Add("/phidgets/doorenabled", isavailable);
        }


        /// <summary>
        /// Fires off a door trigger to the media space.
        /// </summary>
        public void TriggerDoor()
        {
            // The trigger is only sent while connected. Its value is the current time, so every
            // trigger writes a new value and raises a change notification.
            if (isconnected) sd.Add("/phidgets/doortrigger", DateTime.Now);
        }


        /// <summary>
        /// Fires off a motion trigger to the media space.
        /// </summary>
        /// <param name="value">The state of the motion sensor.</param>
        public void MotionTrigger(bool value)
        {
            sd.Add("/phidgets/motiontrigger", value);
        }


        /// <summary>
        /// Triggers the office doorbell.
        /// </summary>
        public void RingOfficeDoorbell()
        {
            sd.Add("/phidgets/officedoorbell", true);
        }


        /// <summary>
        /// Triggers the home doorbell.
        /// </summary>
        public void RingHomeDoorbell()
        {
            sd.Add("/phidgets/homedoorbell", true);
        }


        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public virtual void Dispose()
        {
            // Dispose neither stops the timer nor calls Disconnect. Call Disconnect first so
            // timer_Elapsed does not run against a disposed client.
            sd.Close();
            foreach (Subscription subscription in subscriptions)
            {
                subscription.Dictionary = null;
                subscription.Dispose();
            }
            subscriptions.Clear();

            if (gtclient != null)
            {
                gtclient.Dispose();
                gtclient = null;
            }
        }
        #endregion

        #region Connection Events
        /// <summary>
        /// Occurs when the sd connection is lost.
        /// </summary>
        private void sd_Disconnected(object sender, DisconnectedEventArgs e)
        {
            // Disconnect sets its reentry flag, so the Disconnected event raised by its own close
            // loop does not recurse.
            Disconnect();
        }


        /// <summary>
        /// Occurs when an error occurs with the GT connection.
        /// </summary>
        private void gtclient_ErrorEvent(ErrorSummary summary)
        {
            switch (summary.ErrorCode)
            {
                case SummaryErrorCode.Asynch: break;
                // Only general-failure and terminating errors close the connection. The other
                // listed codes are ignored and the link stays up.
                case SummaryErrorCode.GeneralFailure: Disconnect(); break;
                case SummaryErrorCode.MessageSequence: break;
                case SummaryErrorCode.MiscellaneousTerminating: Disconnect(); break;
                case SummaryErrorCode.MiscellaneousContinuing: break;
            }
        }
        #endregion

        #region SharedDictionary Events
        /// <summary>
        /// Occurs when a setting is received from the other media space.
        /// </summary>
        private void subSettings_Notified(object sender, SubscriptionEventArgs e)
        {
            string[] split = e.Path.Split('/');
            // Only the last path segment is passed on. The event args object is the sender, so
            // handlers get e rather than the subscription.
            NotifyStateUpdated(e, split[split.Length - 1]);
        }


        /// <summary>
        /// Occurs when a new chat message is received.
        /// </summary>
        private void subChat_Notified(object sender, SubscriptionEventArgs e)
        {
            // Only Set notifications with a value count as chat messages. Removals and nulls are
            // dropped, and OnChatNotified is skipped too.
            if (e.Reason != SubscriptionNotification.Set || e.Value == null) return;

            string[] split = e.Path.Split('/');
            // Attribute notifications, such as the ".transient" Id written by SendChatMessage,
            // reach OnChatNotified but are not raised as ChatUpdated.
            if (ChatUpdated != null && !e.HasAttribute)
                ChatUpdated(split[split.Length - 1], e.Value.ToString());
            OnChatNotified(sender, e);
        }
        
        /// <summary>
        /// The function bwhere child candidates for this class can get access to the chat event without dealing with the splitting of the string.
        /// </summary>
        protected virtual void OnChatNotified(object sender, SubscriptionEventArgs e)
        {
            // Derived classes must override this. The base version throws on every chat message
            // that gets past the filter.
            throw new NotImplementedException("This method must be implemented.");
        }


        /// <summary>
        /// Occurs when the skype usernames of the office of home media space change.
        /// </summary>
        private void subSkype_Notified(object sender, SubscriptionEventArgs e)
        {
            // Unlike the other handlers, these events are raised on the store's notification
            // thread and are not marshalled to the UI thread.
            if (e.Path.EndsWith("home") && HomeSkypeUserUpdated != null)
            {
                // A Set or Changed notification with a null value throws here, because
                // e.Value.ToString() is called without a null check.
                if (e.Reason == SubscriptionNotification.Set || e.Reason == SubscriptionNotification.Changed)
                    HomeSkypeUserUpdated(e.Value.ToString());
                else if (e.Reason == SubscriptionNotification.Removed)
                    HomeSkypeUserUpdated(null);
            }
            else if (e.Path.EndsWith("office") && OfficeSkypeUserUpdated != null)
            {
                if (e.Reason == SubscriptionNotification.Set || e.Reason == SubscriptionNotification.Changed)
                    OfficeSkypeUserUpdated(e.Value.ToString());
                else if (e.Reason == SubscriptionNotification.Removed)
                    OfficeSkypeUserUpdated(null);
            }
        }
        #endregion

        #region Timer Events
        /// <summary>
        /// Call the GT client to check for new messages in the objectstream.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer is stopped first so polls cannot overlap. It is restarted at the end only
            // if the connection is still alive.
            ((System.Timers.Timer)sender).Stop();
            if (isdisconnecting) return;

            // Minimize Skype if the Skype window is set to its default position.
            SkypeManager.Minimize();

            try
            {
                object msgreceived;

                // Errors from Update and DequeueMessage are swallowed. The connection count check
                // below decides whether to carry on.
                gtclient.Update();
                // Messages stay queued when no VideoPacketReceived handler is attached, and they
                // are read on the next tick once one is.
                while (VideoPacketReceived != null && (msgreceived = videostream.DequeueMessage(0)) != null)
                    VideoPacketReceived(msgreceived);
            }
            catch { }

            // A Disconnect on another thread may have taken this poll's timer meanwhile. It closes
            // the connection itself, so the poll then neither reports a loss nor restarts.
            lock (disconnectlock)
            {
                if (isdisconnecting || sender != timer) return;
                if (gtclient == null || gtclient.Connexions.Count == 0)
                {
                    // Disconnect runs on the timer thread. ConnectionLost is then posted to the UI
                    // thread and fires after the disconnect has finished.
                    Disconnect();
                    if (ConnectionLost != null)
                    {
                        synchroot.BeginInvoke(ConnectionLost, new object[] { this, new EventArgs() });
                    }
                }
                else timer.Start();
            }
        }
        #endregion

        #region File Transfer Event
        /// <summary>
        /// Occurs when a file transfer has been requested by the other media space.
        /// </summary>
        private void subFileTransfer_Notified(object sender, SubscriptionEventArgs e)
        {
            // Ensure we're not receiving our own transfer request.
            if ((e.Reason == SubscriptionNotification.New) && (e.AttributeName.Equals(".transient")) && (!e.Value.ToString().Equals(sd.Id.ToString())))
            {
                // Initialize a new transfer request from the received request.
                if (FileTransferRequested != null)
                    synchroot.BeginInvoke(FileTransferRequested, new object[] { e.Path });
            }
        }
        #endregion

        #region Phidget Events
        /// <summary>
        /// Occurs when a door, motion or doorbell value changes.
        /// </summary>
        private void subPhidgets_Notified(object sender, SubscriptionEventArgs e)
        {
            // Casting e.Value to bool throws if a door-enabled or motion value arrives that is not
            // a boolean.
            if (e.Reason == SubscriptionNotification.Set || e.Reason == SubscriptionNotification.Changed)
            {
                // Check for trigger door state enable/disable events.
                if (e.Path.EndsWith("/doorenabled") && DoorStatusChanged != null)
                    synchroot.BeginInvoke(DoorStatusChanged, new object[] { (bool)e.Value });

                // Check for door trigger events.
                if (e.Path.EndsWith("/doortrigger") && DoorTriggered != null)
                    synchroot.BeginInvoke(DoorTriggered, new object[] { true });

                // Check for motion trigger events.
                if (e.Path.EndsWith("/motiontrigger") && MotionTriggered != null)
                    synchroot.BeginInvoke(MotionTriggered, new object[] { (bool)e.Value });

                // Check for office doorbell events.
                if (e.Path.EndsWith("/officedoorbell") && OfficeDoorbellTriggered != null)
                {
                    // The doorbell entry is removed after it is handled, so a later ring sets it
                    // again and raises another notification.
                    synchroot.BeginInvoke(OfficeDoorbellTriggered, new object[] { true });

                    // Clear the light on the doorbell.
                    sd.Remove(e.Path);
                }
                else if (e.Path.EndsWith("/homedoorbell") && HomeDoorbellTriggered != null)
                {
                    // Home is checked only when the office branch did not run. An unhandled office
                    // ring therefore never clears its entry.
                    synchroot.BeginInvoke(HomeDoorbellTriggered, new object[] { true });

                    // Clear the light on the doorbell.
                    sd.Remove(e.Path);
                }
            }
        }
        #endregion
    }
}
