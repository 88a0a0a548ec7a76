// Stand-in for the GroupLab.Networking shared-dictionary server: holds the store, applies the
// clients' writes in arrival order and notifies every client, for the office and server stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace GroupLab.Networking
{
    /// <summary>
    /// The server that SharedDictionary clients connect to.
    /// </summary>
    public class SharedDictionaryServer
    {
        private TcpListener listener;
        private Dictionary<string, object> store = new Dictionary<string, object>();
        private Dictionary<TcpClient, Guid> clients = new Dictionary<TcpClient, Guid>();
        private BinaryFormatter formatter = new BinaryFormatter();

        /// <summary>
        /// Creates a server for the given port on every address.
        /// </summary>
        public SharedDictionaryServer(int port)
        {
            this.listener = new TcpListener(IPAddress.Any, port);
        }

        /// <summary>
        /// Starts listening and serving clients.
        /// </summary>
        public void Start()
        {
            this.listener.Start();
            Thread thread = new Thread(this.Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client = this.listener.AcceptTcpClient();
                client.NoDelay = true;
                Thread thread = new Thread(delegate() { this.Serve(client); });
                thread.IsBackground = true;
                thread.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                Stream reader = new BufferedStream(client.GetStream());
                object[] hello = (object[])this.formatter.Deserialize(reader);
                lock (this.store)
                {
                    this.clients[client] = (Guid)hello[1];
                    this.Send(client, new object[] { "store", new Dictionary<string, object>(this.store) });
                }
                while (true)
                {
                    object[] message = (object[])this.formatter.Deserialize(reader);
                    lock (this.store)
                    {
                        if ((string)message[0] == "set") this.Set((string)message[1], message[2]);
                        else this.Remove((string)message[1]);
                    }
                }
            }
            catch (Exception) { }
            lock (this.store)
            {
                Guid id;
                if (this.clients.TryGetValue(client, out id))
                {
                    this.clients.Remove(client);
                    foreach (KeyValuePair<string, object> entry in new Dictionary<string, object>(this.store))
                        if (SharedDictionary.Split(entry.Key)[1] == ".transient" && id.Equals(entry.Value))
                            this.Remove(SharedDictionary.Split(entry.Key)[0]);
                }
            }
            client.Close();
        }

        private void Set(string key, object value)
        {
            SubscriptionNotification reason = SharedDictionary.Split(key)[1] == "" ? SubscriptionNotification.Set
                : this.store.ContainsKey(key) ? SubscriptionNotification.Changed : SubscriptionNotification.New;
            this.store[key] = value;
            this.Broadcast(key, value, reason);
        }

        private void Remove(string path)
        {
            foreach (string key in new List<string>(this.store.Keys))
                if (SharedDictionary.Under(key, path))
                {
                    this.store.Remove(key);
                    this.Broadcast(key, null, SubscriptionNotification.Removed);
                }
        }

        private void Broadcast(string key, object value, SubscriptionNotification reason)
        {
            foreach (TcpClient client in new List<TcpClient>(this.clients.Keys))
            {
                try
                {
                    this.Send(client, new object[] { "notify", key, value, reason });
                }
                catch (Exception)
                {
                    client.Close();
                }
            }
        }

        private void Send(TcpClient client, object[] message)
        {
            MemoryStream buffer = new MemoryStream();
            this.formatter.Serialize(buffer, message);
            client.GetStream().Write(buffer.GetBuffer(), 0, (int)buffer.Length);
        }
    }
}
