using System;
using System.Windows.Forms;

using SKYPE4COMLib;

namespace MEdiaSpaceCore
{
    /// <summary>
    /// Places and ends Skype calls through the Skype client on this machine.
    /// </summary>
    public class SkypeManager
    {
        #region Variables
        private const int PROTOCOL = 8;                     // The version of the Skype API asked for.

        private static Skype skype = new Skype();           // The Skype client on this machine.

        private Control synchroot = null;                   // Raises the events on its thread; null raises them on Skype's.
        private string targetusername = null;               // Whom StartCall calls.
        private Call call = null;                           // The call placed last.
        private bool istalking = false;                     // Whether that call is in progress.
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a manager and attaches to the Skype client.
        /// </summary>
        /// <param name="synchroot">The control to raise events through, or null to raise them on Skype's thread.</param>
        public SkypeManager(Control synchroot)
        {
            this.synchroot = synchroot;
            skype.AttachmentStatus += new AttachmentStatusHandler(this.skype_AttachmentStatus);
            skype.CallStatus += new CallStatusHandler(this.skype_CallStatus);
            skype.Attach(PROTOCOL, false);
        }
        #endregion

        #region Events
        /// <summary>
        /// Delegate for the CallConnected event.
        /// </summary>
        public delegate void CallConnectedHandler(bool talking);

        /// <summary>
        /// Occurs when a call starts (true) or ends (false).
        /// </summary>
        public event CallConnectedHandler CallConnected;

        /// <summary>
        /// Delegate for the CallingAvailable event.
        /// </summary>
        public delegate void CallingAvailableHandler(bool available);

        /// <summary>
        /// Occurs when the Skype client has let this program place calls.
        /// </summary>
        public event CallingAvailableHandler CallingAvailable;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the Skype name of the user on this machine.
        /// </summary>
        public string CurrentUsername
        {
            get { return skype.CurrentUserHandle; }
        }

        /// <summary>
        /// Gets or sets the Skype name that StartCall calls.
        /// </summary>
        public string TargetUsername
        {
            get { return this.targetusername; }
            set { this.targetusername = value; }
        }

        /// <summary>
        /// Gets whether a call is in progress.
        /// </summary>
        public bool IsTalking
        {
            get { return this.istalking; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Calls the target user.
        /// </summary>
        public void StartCall()
        {
            // The lock holds back the call's later states until the call is known to be this one.
            lock (this) this.call = skype.PlaceCall(this.targetusername);
        }

        /// <summary>
        /// Ends the call.
        /// </summary>
        public void StopCall()
        {
            if (this.call != null) this.call.Finish();
        }

        /// <summary>
        /// Folds the Skype window away when it is showing.
        /// </summary>
        public static void Minimize()
        {
            if (!skype.Client.Minimized) skype.Client.Minimize();
        }

        private void Raise(Delegate handler, bool value)
        {
            if (handler == null) return;
            if (this.synchroot != null) this.synchroot.BeginInvoke(handler, new object[] { value });
            else handler.DynamicInvoke(value);
        }
        #endregion

        #region Skype Events
        private void skype_AttachmentStatus(TAttachmentStatus status)
        {
            if (status == TAttachmentStatus.apiAttachSuccess) this.Raise(this.CallingAvailable, true);
        }

        private void skype_CallStatus(Call call, TCallStatus status)
        {
            lock (this)
            {
                if (call != this.call || status == TCallStatus.clsRouting) return;
                this.istalking = status == TCallStatus.clsInProgress;
            }
            this.Raise(this.CallConnected, this.istalking);
        }
        #endregion
    }
}
