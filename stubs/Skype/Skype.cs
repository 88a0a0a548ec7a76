// Stand-in for the Skype client program and its COM API (namespace SKYPE4COMLib). Skype is a host
// program, so nothing is rebuilt: the user's handle comes from SKYPE_USER or the login name,
// attaching succeeds, a placed call goes from routing to in progress, Finish ends it, and the
// client's window can be minimised. Each step is printed.
using System;
using System.Threading;

namespace SKYPE4COMLib
{
    /// <summary>
    /// The answer of the client to an attach request.
    /// </summary>
    public enum TAttachmentStatus { apiAttachSuccess, apiAttachRefused }

    /// <summary>
    /// The state of a call.
    /// </summary>
    public enum TCallStatus { clsRouting, clsInProgress, clsFinished }

    /// <summary>
    /// Delegate for Skype.AttachmentStatus.
    /// </summary>
    public delegate void AttachmentStatusHandler(TAttachmentStatus status);

    /// <summary>
    /// Delegate for Skype.CallStatus.
    /// </summary>
    public delegate void CallStatusHandler(Call call, TCallStatus status);

    /// <summary>
    /// The Skype client program.
    /// </summary>
    public class Skype
    {
        private Client client = new Client();

        /// <summary>
        /// Occurs, on the client's thread, when the client answers an attach request.
        /// </summary>
        public event AttachmentStatusHandler AttachmentStatus;

        /// <summary>
        /// Occurs, on the client's thread, when a call changes state.
        /// </summary>
        public event CallStatusHandler CallStatus;

        /// <summary>
        /// Gets the handle of the signed-in user.
        /// </summary>
        public string CurrentUserHandle
        {
            get { return Environment.GetEnvironmentVariable("SKYPE_USER") ?? Environment.UserName; }
        }

        /// <summary>
        /// Gets the client's window.
        /// </summary>
        public Client Client
        {
            get { return this.client; }
        }

        /// <summary>
        /// Asks the client to let this program use it; the answer comes through AttachmentStatus
        /// once the user has allowed it.
        /// </summary>
        public void Attach(int protocol, bool wait)
        {
            Thread thread = new Thread(delegate()
            {
                Thread.Sleep(250);
                Console.WriteLine("Skype stand-in: attached with protocol " + protocol + ".");
                if (this.AttachmentStatus != null) this.AttachmentStatus(TAttachmentStatus.apiAttachSuccess);
            });
            thread.IsBackground = true;
            thread.Start();
            if (wait) thread.Join();
        }

        /// <summary>
        /// Places a call to a user; the client shows its window and the call is answered.
        /// </summary>
        public Call PlaceCall(string target)
        {
            Call call = new Call(this, target);
            this.client.Show();
            this.Change(call, TCallStatus.clsRouting);
            ThreadPool.QueueUserWorkItem(delegate { this.Change(call, TCallStatus.clsInProgress); });
            return call;
        }

        internal void Change(Call call, TCallStatus status)
        {
            lock (call)
            {
                if (call.Status == TCallStatus.clsFinished) return;
                call.Status = status;
            }
            Console.WriteLine("Skype stand-in: call to " + call.PartnerHandle + " " + status + ".");
            if (this.CallStatus != null) this.CallStatus(call, status);
        }
    }

    /// <summary>
    /// A call between two users.
    /// </summary>
    public class Call
    {
        private Skype skype;
        private string partnerhandle;

        internal Call(Skype skype, string partnerhandle)
        {
            this.skype = skype;
            this.partnerhandle = partnerhandle;
        }

        /// <summary>
        /// Gets the state of the call.
        /// </summary>
        public TCallStatus Status { get; internal set; }

        /// <summary>
        /// Gets the handle of the other user.
        /// </summary>
        public string PartnerHandle
        {
            get { return this.partnerhandle; }
        }

        /// <summary>
        /// Ends the call.
        /// </summary>
        public void Finish()
        {
            this.skype.Change(this, TCallStatus.clsFinished);
        }
    }

    /// <summary>
    /// The client's window.
    /// </summary>
    public class Client
    {
        private bool minimized = true;

        /// <summary>
        /// Gets whether the window is folded away.
        /// </summary>
        public bool Minimized
        {
            get { return this.minimized; }
        }

        /// <summary>
        /// Folds the window away.
        /// </summary>
        public void Minimize()
        {
            this.minimized = true;
            Console.WriteLine("Skype stand-in: window minimised.");
        }

        internal void Show()
        {
            this.minimized = false;
        }
    }
}
