// Stand-in for the GT networking library (GT.Net): a TCP link that carries serialized objects,
// each tagged with the channel it was sent on. Used by both the stand-in client and server.
using System;
using System.IO;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;

namespace GT.Net
{
    /// <summary>
    /// Delegate for messages that arrive on a connexion.
    /// </summary>
    public delegate void MessageHandler(Connexion connexion, byte channel, object message);

    /// <summary>
    /// Delegate for connexions that open or close.
    /// </summary>
    public delegate void ConnexionHandler(Connexion connexion);

    /// <summary>
    /// One TCP link to the other end, read on a thread of its own.
    /// </summary>
    public class Connexion
    {
        private TcpClient tcp;
        private Stream reader;
        private BinaryFormatter formatter = new BinaryFormatter();
        private object sendlock = new object();
        private bool alive = true;

        /// <summary>
        /// Occurs on the reading thread for each message that arrives.
        /// </summary>
        public event MessageHandler MessageReceived;

        /// <summary>
        /// Occurs once when the link closes, from either end.
        /// </summary>
        public event ConnexionHandler Closed;

        internal Connexion(TcpClient tcp)
        {
            this.tcp = tcp;
            this.tcp.NoDelay = true;
            this.reader = new BufferedStream(tcp.GetStream());
        }

        /// <summary>
        /// Gets whether the link is still open.
        /// </summary>
        public bool Alive
        {
            get { return this.alive; }
        }

        internal void Start()
        {
            Thread thread = new Thread(this.Read);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Sends a serializable object on the given channel; throws when the link is closed.
        /// </summary>
        public void Send(byte channel, object message)
        {
            MemoryStream buffer = new MemoryStream();
            this.formatter.Serialize(buffer, new object[] { channel, message });
            try
            {
                lock (this.sendlock)
                    this.tcp.GetStream().Write(buffer.GetBuffer(), 0, (int)buffer.Length);
            }
            catch
            {
                this.Close();
                throw;
            }
        }

        /// <summary>
        /// Closes the link.
        /// </summary>
        public void Close()
        {
            lock (this.sendlock)
            {
                if (!this.alive) return;
                this.alive = false;
            }
            this.tcp.Close();
            if (this.Closed != null) this.Closed(this);
        }

        private void Read()
        {
            try
            {
                while (this.alive)
                {
                    object[] message = (object[])this.formatter.Deserialize(this.reader);
                    if (this.MessageReceived != null) this.MessageReceived(this, (byte)message[0], message[1]);
                }
            }
            catch (Exception) { }
            this.Close();
        }
    }
}
