using System;

using GT.Net;

namespace MEdiaSpaceCore
{
    /// <summary>
    /// The settings of the GT client used by a media space connection.
    /// </summary>
    public class MEdiaSpaceClientConfiguration : ClientConfiguration
    {
        /// <summary>
        /// Creates the settings: a server that does not answer within five seconds is given up.
        /// </summary>
        public MEdiaSpaceClientConfiguration()
        {
            this.ConnectTimeout = TimeSpan.FromSeconds(5);
        }
    }
}
