// Stand-in for the GT networking library (GT.Net) client: object streams over TCP to a GT server,
// with only the members the MEdia Space core calls.
using System;
using System.Collections.Generic;
using System.Net.Sockets;

namespace GT.Net
{
    /// <summary>
    /// How reliably messages must arrive. TCP delivers every message.
    /// </summary>
    public enum Reliability { Unreliable, Reliable }

    /// <summary>
    /// Whether messages may be held back and sent together.
    /// </summary>
    public enum MessageAggregation { Immediate, Aggregatable }

    /// <summary>
    /// Whether messages must arrive in the order they were sent. TCP keeps the order.
    /// </summary>
    public enum Ordering { Unordered, Ordered }

    /// <summary>
    /// Kinds of error reported through Client.ErrorEvent.
    /// </summary>
    public enum SummaryErrorCode { Asynch, GeneralFailure, MessageSequence, MiscellaneousTerminating, MiscellaneousContinuing }

    /// <summary>
    /// Describes an error of the client.
    /// </summary>
    public class ErrorSummary
    {
        private SummaryErrorCode errorcode;

        /// <summary>
        /// Creates a summary for the given kind of error.
        /// </summary>
        public ErrorSummary(SummaryErrorCode errorcode)
        {
            this.errorcode = errorcode;
        }

        /// <summary>
        /// Gets the kind of error.
        /// </summary>
        public SummaryErrorCode ErrorCode
        {
            get { return this.errorcode; }
        }
    }

    /// <summary>
    /// Delegate for Client.ErrorEvent.
    /// </summary>
    public delegate void ErrorEventNotication(ErrorSummary summary);

    /// <summary>
    /// The delivery a channel asks for.
    /// </summary>
    public class ChannelDeliveryRequirements
    {
        /// <summary>
        /// Creates the requirements; TCP meets all of them.
        /// </summary>
        public ChannelDeliveryRequirements(Reliability reliability, MessageAggregation aggregation, Ordering ordering) { }
    }

    /// <summary>
    /// The delivery one message asks for.
    /// </summary>
    public class MessageDeliveryRequirements
    {
        /// <summary>
        /// Creates the requirements; TCP meets all of them.
        /// </summary>
        public MessageDeliveryRequirements(Reliability reliability, MessageAggregation aggregation, Ordering ordering) { }
    }

    /// <summary>
    /// Settings of a client.
    /// </summary>
    public class ClientConfiguration
    {
        private TimeSpan connecttimeout = TimeSpan.FromSeconds(30);

        /// <summary>
        /// Gets or sets how long GetObjectStream waits for the server to answer.
        /// </summary>
        public TimeSpan ConnectTimeout
        {
            get { return this.connecttimeout; }
            set { this.connecttimeout = value; }
        }
    }

    /// <summary>
    /// A stream of objects on one channel of a connexion.
    /// </summary>
    public interface IObjectStream
    {
        /// <summary>
        /// Sends an object.
        /// </summary>
        void Send(object message);

        /// <summary>
        /// Sends an object with the given delivery requirements.
        /// </summary>
        void Send(object message, MessageDeliveryRequirements requirements);

        /// <summary>
        /// Removes and returns the received message at the given index, or null when there is none.
        /// </summary>
        object DequeueMessage(int index);
    }

    /// <summary>
    /// A client that holds connexions to GT servers.
    /// </summary>
    public class Client : IDisposable
    {
        private ClientConfiguration configuration;
        private List<Connexion> connexions = new List<Connexion>();
        private bool started = false;

        /// <summary>
        /// Occurs when a send fails.
        /// </summary>
        public event ErrorEventNotication ErrorEvent;

        /// <summary>
        /// Creates a client with the given configuration.
        /// </summary>
        public Client(ClientConfiguration configuration)
        {
            this.configuration = configuration;
        }

        /// <summary>
        /// Gets the open connexions; Update drops the closed ones.
        /// </summary>
        public ICollection<Connexion> Connexions
        {
            get { return this.connexions; }
        }

        /// <summary>
        /// Starts the client, so that streams can be opened.
        /// </summary>
        public void Start()
        {
            this.started = true;
        }

        /// <summary>
        /// Closes every connexion.
        /// </summary>
        public void Stop()
        {
            this.started = false;
            lock (this.connexions)
            {
                foreach (Connexion connexion in this.connexions) connexion.Close();
                this.connexions.Clear();
            }
        }

        /// <summary>
        /// Releases the client.
        /// </summary>
        public void Dispose()
        {
            this.Stop();
        }

        /// <summary>
        /// Drops the connexions whose link has closed.
        /// </summary>
        public void Update()
        {
            lock (this.connexions)
                this.connexions.RemoveAll(delegate(Connexion connexion) { return !connexion.Alive; });
        }

        /// <summary>
        /// Connects to a server and returns the stream of the given channel. Throws when no
        /// server answers within the configuration's connect time.
        /// </summary>
        public IObjectStream GetObjectStream(string address, string port, byte channel, ChannelDeliveryRequirements requirements)
        {
            if (!this.started) throw new InvalidOperationException("The client is not started.");
            TcpClient tcp = new TcpClient();
            IAsyncResult result = tcp.BeginConnect(address, int.Parse(port), null, null);
            if (!result.AsyncWaitHandle.WaitOne(this.configuration.ConnectTimeout))
            {
                tcp.Close();
                throw new TimeoutException("No GT server answered at " + address + ":" + port + ".");
            }
            tcp.EndConnect(result);

            Connexion connexion = new Connexion(tcp);
            ObjectStream stream = new ObjectStream(this, connexion, channel);
            lock (this.connexions) this.connexions.Add(connexion);
            connexion.Start();
            return stream;
        }

        private void RaiseError(SummaryErrorCode code)
        {
            if (this.ErrorEvent != null) this.ErrorEvent(new ErrorSummary(code));
        }

        private class ObjectStream : IObjectStream
        {
            private Client client;
            private Connexion connexion;
            private byte channel;
            private List<object> received = new List<object>();

            public ObjectStream(Client client, Connexion connexion, byte channel)
            {
                this.client = client;
                this.connexion = connexion;
                this.channel = channel;
                this.connexion.MessageReceived += this.connexion_MessageReceived;
            }

            public void Send(object message)
            {
                try
                {
                    this.connexion.Send(this.channel, message);
                }
                catch (Exception)
                {
                    this.client.RaiseError(SummaryErrorCode.GeneralFailure);
                }
            }

            public void Send(object message, MessageDeliveryRequirements requirements)
            {
                this.Send(message);
            }

            public object DequeueMessage(int index)
            {
                lock (this.received)
                {
                    if (index >= this.received.Count) return null;
                    object message = this.received[index];
                    this.received.RemoveAt(index);
                    return message;
                }
            }

            private void connexion_MessageReceived(Connexion connexion, byte channel, object message)
            {
                if (channel == this.channel)
                    lock (this.received) this.received.Add(message);
            }
        }
    }
}
