// Stand-in for the GT networking library (GT.Net) server: accepts clients over TCP and passes on
// the objects they send, for the office and server stand-in.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GT.Net
{
    /// <summary>
    /// A GT server listening on one port.
    /// </summary>
    public class Server : IDisposable
    {
        private TcpListener listener;

        /// <summary>
        /// Occurs when a client joins.
        /// </summary>
        public event ConnexionHandler ConnexionAdded;

        /// <summary>
        /// Occurs when a client leaves.
        /// </summary>
        public event ConnexionHandler ConnexionRemoved;

        /// <summary>
        /// Occurs, on the client's reading thread, for each message a client sends.
        /// </summary>
        public event MessageHandler MessageReceived;

        /// <summary>
        /// Creates a server for the given port on every address.
        /// </summary>
        public Server(int port)
        {
            this.listener = new TcpListener(IPAddress.Any, port);
        }

        /// <summary>
        /// Starts listening and accepting clients.
        /// </summary>
        public void Start()
        {
            this.listener.Start();
            Thread thread = new Thread(this.Accept);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Sends a message to a client; a client that is gone is dropped.
        /// </summary>
        public void Send(Connexion connexion, byte channel, object message)
        {
            try
            {
                connexion.Send(channel, message);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Stops listening.
        /// </summary>
        public void Dispose()
        {
            this.listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Connexion connexion = new Connexion(this.listener.AcceptTcpClient());
                    connexion.MessageReceived += delegate(Connexion c, byte channel, object message) { if (this.MessageReceived != null) this.MessageReceived(c, channel, message); };
                    connexion.Closed += delegate(Connexion c) { if (this.ConnexionRemoved != null) this.ConnexionRemoved(c); };
                    if (this.ConnexionAdded != null) this.ConnexionAdded(connexion);
                    connexion.Start();
                }
            }
            catch (SocketException) { }
        }
    }
}
