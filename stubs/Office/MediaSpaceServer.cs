// Stand-in for the MEdia Space server: the dictionary server, and the GT server that passes video
// frames between the stations, one frame to a station at a time.
using System.Collections.Generic;

using GroupLab.Networking;
using GT.Net;
using MEdiaSpaceCore;

namespace MEdiaSpaceOffice
{
    /// <summary>
    /// Hosts the dictionary server and the GT video server.
    /// </summary>
    public class MediaSpaceServer
    {
        #region Variables
        private SharedDictionaryServer dictionary;
        private Server gt;
        private List<Connexion> ready = new List<Connexion>();  // Stations that may be sent a frame.
        #endregion

        #region Constructor
        /// <summary>
        /// Creates the servers for the given ports.
        /// </summary>
        public MediaSpaceServer(int gtport, int sdport)
        {
            this.dictionary = new SharedDictionaryServer(sdport);
            this.gt = new Server(gtport);
            this.gt.ConnexionAdded += delegate(Connexion c) { lock (this.ready) this.ready.Add(c); };
            this.gt.ConnexionRemoved += delegate(Connexion c) { lock (this.ready) this.ready.Remove(c); };
            this.gt.MessageReceived += new MessageHandler(this.gt_MessageReceived);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Starts both servers.
        /// </summary>
        public void Start()
        {
            this.dictionary.Start();
            this.gt.Start();
        }

        private void gt_MessageReceived(Connexion connexion, byte channel, object message)
        {
            lock (this.ready)
            {
                // A station that acknowledges a frame is ready for the next.
                if (message is VideoManager.VideoACKPacket)
                {
                    if (!this.ready.Contains(connexion)) this.ready.Add(connexion);
                }
                else if (message is VideoManager.VideoPacket)
                {
                    foreach (Connexion other in this.ready.ToArray())
                        if (other != connexion)
                        {
                            this.ready.Remove(other);
                            this.gt.Send(other, channel, message);
                        }
                }
            }
        }
        #endregion
    }
}
