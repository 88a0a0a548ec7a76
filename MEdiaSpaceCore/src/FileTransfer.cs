using System;
using System.IO;

using GroupLab.Networking;

namespace MEdiaSpaceCore
{
    /// <summary>
    /// Sends a file to, or receives one from, the other media space through the connection's
    /// store: the receiver asks for each chunk in turn under ID/receiverack and the sender answers
    /// it in ID/data.
    /// </summary>
    public class FileTransfer
    {
        #region Variables
        private const int CHUNK_SIZE = 32768;               // The bytes sent in one answer.
        private const int CANCELLED = -2;                   // The receiver acknowledgement of a refused transfer.

        private MediaSpaceConnection conn = null;
        private string path = null;                         // The transfer's entry, /filetransfer/ID.
        private string filename = null;
        private long size = 0;
        private long transferred = 0;
        private FileInfo file = null;                       // The file sent; null when receiving.
        private DirectoryInfo folder = null;                // The folder received into; null when sending.
        private FileStream stream = null;                   // The file being written once accepted.
        private Subscription subscription = new Subscription();
        #endregion

        #region Constructors
        /// <summary>
        /// Prepares to send a file; Start offers it.
        /// </summary>
        /// <param name="conn">The connection to send through.</param>
        /// <param name="root">The path under which the transfer's entry is made.</param>
        /// <param name="file">The file to send.</param>
        public FileTransfer(MediaSpaceConnection conn, string root, FileInfo file)
        {
            this.conn = conn;
            this.file = file;
            this.path = root + Guid.NewGuid().ToString("N");
            this.filename = file.Name;
            this.size = file.Length;
            this.Subscribe();
        }

        /// <summary>
        /// Prepares to receive the file offered at a path; Accept takes it.
        /// </summary>
        /// <param name="conn">The connection to receive through.</param>
        /// <param name="path">The path of the offer.</param>
        /// <param name="folder">The folder the file is written into; it is made when missing.</param>
        public FileTransfer(MediaSpaceConnection conn, string path, DirectoryInfo folder)
        {
            this.conn = conn;
            this.path = path;
            this.folder = folder;
            this.filename = conn.Dictionary[path].ToString();
            this.size = (long)conn.Dictionary[path + "/size"];
            this.Subscribe();
        }
        #endregion

        #region Events
        /// <summary>
        /// Occurs on the network thread when a chunk has been sent or received.
        /// </summary>
        public event EventHandler ProgressChanged;

        /// <summary>
        /// Occurs on the network thread when the whole file has been sent or received.
        /// </summary>
        public event EventHandler Completed;

        /// <summary>
        /// Delegate for the Refused event.
        /// </summary>
        public delegate void RefusedHandler(object sender, string message);

        /// <summary>
        /// Occurs on the network thread when either side declines or cancels the transfer.
        /// </summary>
        public event RefusedHandler Refused;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the file's name.
        /// </summary>
        public string FileName
        {
            get { return this.filename; }
        }

        /// <summary>
        /// Gets the file's size in bytes.
        /// </summary>
        public long Size
        {
            get { return this.size; }
        }

        /// <summary>
        /// Gets the bytes sent or received so far.
        /// </summary>
        public long Transferred
        {
            get { return this.transferred; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Offers the file to the other media space.
        /// </summary>
        public void Start()
        {
            this.conn.Dictionary.Add(this.path, this.filename);
            this.conn.Dictionary.Add(this.path + "/size", this.size);
            this.conn.Dictionary[this.path + ".transient"] = this.conn.Dictionary.Id;
        }

        /// <summary>
        /// Accepts the offered file and asks for its first chunk.
        /// </summary>
        public void Accept()
        {
            this.folder.Create();
            this.stream = new FileStream(Path.Combine(this.folder.FullName, this.filename), FileMode.Create);
            this.conn.Dictionary.Add(this.path + "/receiverack", 0);
        }

        /// <summary>
        /// Declines or cancels the transfer, telling the other side why.
        /// </summary>
        public void Cancel(string message)
        {
            this.conn.CancelTransferRequest(this.path, message);
        }

        private void Subscribe()
        {
            this.subscription.BeginInit();
            this.subscription.Pattern = this.path + "/*";
            this.subscription.Notified += new SubscriptionEventHandler(this.subscription_Notified);
            this.subscription.EndInit();
            this.subscription.Dictionary = this.conn.Dictionary;
        }

        private void Finish()
        {
            this.subscription.Dispose();
            if (this.stream != null) this.stream.Close();
            // The sender clears the offer, so it is not offered again.
            if (this.file != null) this.conn.Dictionary.Remove(this.path);
        }
        #endregion

        #region SharedDictionary Events
        private void subscription_Notified(object sender, SubscriptionEventArgs e)
        {
            // Notifications already on their way after the transfer has finished are dropped.
            if (e.Reason != SubscriptionNotification.Set || this.subscription.Dictionary == null) return;
            string name = e.Path.Substring(e.Path.LastIndexOf('/') + 1);

            if (name == "receiverack" && (int)e.Value == CANCELLED)
            {
                // The reason is read first: the sender's Finish removes the entry that holds it.
                string message = this.conn.Dictionary[this.path + "/error"] as string;
                this.Finish();
                if (this.Refused != null) this.Refused(this, message);
                return;
            }
            if (name == "receiverack" && this.file != null)
            {
                // Answer the chunk asked for.
                long offset = (long)(int)e.Value * CHUNK_SIZE;
                byte[] chunk = new byte[Math.Min(CHUNK_SIZE, this.size - offset)];
                using (FileStream input = this.file.OpenRead())
                {
                    input.Seek(offset, SeekOrigin.Begin);
                    input.Read(chunk, 0, chunk.Length);
                }
                this.conn.Dictionary.Add(this.path + "/data", chunk);
                this.transferred = offset + chunk.Length;
            }
            else if (name == "data" && this.stream != null)
            {
                byte[] chunk = (byte[])e.Value;
                this.stream.Write(chunk, 0, chunk.Length);
                this.transferred += chunk.Length;
                if (this.transferred < this.size)
                    this.conn.Dictionary.Add(this.path + "/receiverack", (int)(this.transferred / CHUNK_SIZE));
            }
            else return;

            if (this.ProgressChanged != null) this.ProgressChanged(this, EventArgs.Empty);
            if (this.transferred >= this.size)
            {
                this.Finish();
                if (this.Completed != null) this.Completed(this, EventArgs.Empty);
            }
        }
        #endregion
    }
}
