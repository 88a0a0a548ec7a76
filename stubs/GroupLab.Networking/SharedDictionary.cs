// Stand-in for the GroupLab.Networking shared-dictionary library: a client that keeps a local copy
// of a store held by a SharedDictionaryServer, with only the members the MEdia Space core calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace GroupLab.Networking
{
    /// <summary>
    /// The state of a dictionary's connection.
    /// </summary>
    public enum ConnectionStatus { Closed, Open }

    /// <summary>
    /// Describes the closing of a dictionary.
    /// </summary>
    public class DisconnectedEventArgs : EventArgs { }

    /// <summary>
    /// Delegate for SharedDictionary.Disconnected.
    /// </summary>
    public delegate void DisconnectedEventHandler(object sender, DisconnectedEventArgs e);

    /// <summary>
    /// A client of a shared store of paths and values. Reads come from a local copy; writes go
    /// through the server, which notifies every client, this one included.
    /// </summary>
    public class SharedDictionary
    {
        private const string TRANSIENT = ".transient";

        private string url = "";
        private Guid id = Guid.NewGuid();
        private ConnectionStatus status = ConnectionStatus.Closed;
        private TcpClient tcp = null;
        private Dictionary<string, object> local = new Dictionary<string, object>();
        private List<string> pending = new List<string>();
        private List<Subscription> subscriptions = new List<Subscription>();
        private Queue<ThreadStart> notifications = new Queue<ThreadStart>();
        private BinaryFormatter formatter = new BinaryFormatter();

        /// <summary>
        /// Occurs when an open dictionary closes, asked to or because the server went.
        /// </summary>
        public event DisconnectedEventHandler Disconnected;

        /// <summary>
        /// Creates a closed dictionary.
        /// </summary>
        public SharedDictionary()
        {
            Thread thread = new Thread(this.Notify);
            thread.IsBackground = true;
            thread.Start();
        }

        #region Properties
        /// <summary>
        /// Gets or sets the server's address, "tcp://host:port".
        /// </summary>
        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }

        /// <summary>
        /// Gets this client's identity.
        /// </summary>
        public Guid Id
        {
            get { return this.id; }
        }

        /// <summary>
        /// Gets the state of the connection.
        /// </summary>
        public ConnectionStatus Status
        {
            get { return this.status; }
        }

        /// <summary>
        /// Gets or sets the value at a path; "path.name" addresses an attribute of the entry.
        /// </summary>
        public object this[string key]
        {
            get
            {
                lock (this.local)
                {
                    object value;
                    this.local.TryGetValue(Normalize(key), out value);
                    return value;
                }
            }
            set { this.Write(Normalize(key), value, true); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Connects to the server, fills the local copy with the store, and sends the writes made
        /// while closed and this client's transient entries.
        /// </summary>
        public void Open()
        {
            Uri uri = new Uri(this.url);
            TcpClient client = new TcpClient();
            IAsyncResult result = client.BeginConnect(uri.Host, uri.Port, null, null);
            if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5)))
            {
                client.Close();
                throw new TimeoutException("No dictionary server answered at " + this.url + ".");
            }
            client.EndConnect(result);
            client.NoDelay = true;
            Stream reader = new BufferedStream(client.GetStream());
            this.Send(client, new object[] { "hello", this.id });
            Dictionary<string, object> store = (Dictionary<string, object>)((object[])this.formatter.Deserialize(reader))[1];

            lock (this.local)
            {
                foreach (string key in this.OwnTransientKeys())
                {
                    if (!this.pending.Contains(key)) this.pending.Add(key);
                    store[key] = this.local[key];
                }
                this.local = store;
                this.tcp = client;
                this.status = ConnectionStatus.Open;
                foreach (string key in this.pending)
                    this.Send(client, this.local.ContainsKey(key) ? new object[] { "set", key, this.local[key] } : new object[] { "remove", key });
                this.pending.Clear();
            }

            Thread thread = new Thread(delegate() { this.Read(client, reader); });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Closes the connection and keeps the local copy.
        /// </summary>
        public void Close()
        {
            this.Close(false);
        }

        /// <summary>
        /// Closes the connection; when clear is true the local copy is emptied apart from this
        /// client's own transient entries.
        /// </summary>
        public void Close(bool clear)
        {
            lock (this.local)
            {
                if (clear)
                {
                    Dictionary<string, object> kept = new Dictionary<string, object>();
                    foreach (string key in this.OwnTransientKeys()) kept[key] = this.local[key];
                    this.local = kept;
                }
            }
            this.Closed(this.tcp);
        }

        /// <summary>
        /// Gets whether the local copy holds a value at the path.
        /// </summary>
        public bool Contains(string key)
        {
            lock (this.local) return this.local.ContainsKey(Normalize(key));
        }

        /// <summary>
        /// Sets the value at a path.
        /// </summary>
        public void Add(string key, object value)
        {
            this.Write(Normalize(key), value, true);
        }

        /// <summary>
        /// Removes the entry at a path, its attributes and everything below it.
        /// </summary>
        public void Remove(string key)
        {
            this.Write(Normalize(key), null, false);
        }

        internal static string Normalize(string key)
        {
            return key.StartsWith("/") ? key : "/" + key;
        }

        /// <summary>
        /// Splits a key into the entry's path and the attribute's name ("" for none).
        /// </summary>
        internal static string[] Split(string key)
        {
            int dot = key.IndexOf('.', key.LastIndexOf('/') + 1);
            return dot < 0 ? new string[] { key, "" } : new string[] { key.Substring(0, dot), key.Substring(dot) };
        }

        /// <summary>
        /// Gets whether a key is the entry at a path, one of its attributes, or below it.
        /// </summary>
        internal static bool Under(string key, string path)
        {
            return key == path || key.StartsWith(path + "/") || key.StartsWith(path + ".");
        }

        internal void Attach(Subscription subscription)
        {
            lock (this.local)
            {
                this.subscriptions.Add(subscription);
                List<SubscriptionEventArgs> current = new List<SubscriptionEventArgs>();
                foreach (KeyValuePair<string, object> entry in this.local)
                    if (subscription.Matches(entry.Key))
                        current.Add(new SubscriptionEventArgs(entry.Key, entry.Value, Split(entry.Key)[1] == "" ? SubscriptionNotification.Set : SubscriptionNotification.New));
                this.Enqueue(delegate()
                {
                    foreach (SubscriptionEventArgs e in current)
                        if (subscription.Dictionary == this) subscription.Raise(e);
                });
            }
        }

        internal void Detach(Subscription subscription)
        {
            lock (this.local) this.subscriptions.Remove(subscription);
        }

        private List<string> OwnTransientKeys()
        {
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, object> entry in this.local)
                if (entry.Key.EndsWith(TRANSIENT) && this.id.Equals(entry.Value))
                {
                    string path = entry.Key.Substring(0, entry.Key.Length - TRANSIENT.Length);
                    foreach (string key in this.local.Keys)
                        if (Split(key)[0] == path && !keys.Contains(key)) keys.Insert(key == path ? 0 : keys.Count, key);
                }
            return keys;
        }

        private void Write(string key, object value, bool set)
        {
            lock (this.local)
            {
                if (this.status == ConnectionStatus.Open)
                {
                    try
                    {
                        this.Send(this.tcp, set ? new object[] { "set", key, value } : new object[] { "remove", key });
                        return;
                    }
                    catch (Exception) { }
                }
                if (set) this.local[key] = value;
                else foreach (string under in new List<string>(this.local.Keys))
                        if (Under(under, key)) this.local.Remove(under);
                if (!this.pending.Contains(key)) this.pending.Add(key);
            }
        }

        private void Send(TcpClient client, object[] message)
        {
            MemoryStream buffer = new MemoryStream();
            this.formatter.Serialize(buffer, message);
            client.GetStream().Write(buffer.GetBuffer(), 0, (int)buffer.Length);
        }

        private void Read(TcpClient client, Stream reader)
        {
            try
            {
                while (true)
                {
                    object[] message = (object[])this.formatter.Deserialize(reader);
                    string key = (string)message[1];
                    SubscriptionEventArgs e = new SubscriptionEventArgs(key, message[2], (SubscriptionNotification)message[3]);
                    lock (this.local)
                    {
                        if (client != this.tcp) return;
                        if (e.Reason == SubscriptionNotification.Removed) this.local.Remove(key);
                        else this.local[key] = e.Value;
                        List<Subscription> matching = this.subscriptions.FindAll(delegate(Subscription s) { return s.Matches(key); });
                        this.Enqueue(delegate() { foreach (Subscription s in matching) s.Raise(e); });
                    }
                }
            }
            catch (Exception) { }
            this.Closed(client);
        }

        /// <summary>
        /// Marks the connection closed once and raises Disconnected, without waiting for the
        /// network thread.
        /// </summary>
        private void Closed(TcpClient client)
        {
            lock (this.local)
            {
                if (client == null || client != this.tcp) return;
                this.tcp = null;
                this.status = ConnectionStatus.Closed;
            }
            client.Close();
            if (this.Disconnected != null) this.Disconnected(this, new DisconnectedEventArgs());
        }

        private void Enqueue(ThreadStart notification)
        {
            lock (this.notifications)
            {
                this.notifications.Enqueue(notification);
                Monitor.Pulse(this.notifications);
            }
        }

        private void Notify()
        {
            while (true)
            {
                ThreadStart notification;
                lock (this.notifications)
                {
                    while (this.notifications.Count == 0) Monitor.Wait(this.notifications);
                    notification = this.notifications.Dequeue();
                }
                try
                {
                    notification();
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("A subscription handler failed: " + e);
                }
            }
        }
        #endregion
    }
}
