// Stand-in for the office station's connection: the office side of the core's MediaSpaceConnection.
using System.Windows.Forms;

using GroupLab.Networking;
using MEdiaSpaceCore;

namespace MEdiaSpaceOffice
{
    /// <summary>
    /// Office-side view of the shared connection state.
    /// </summary>
    public class OfficeConnection : MediaSpaceConnection
    {
        /// <summary>
        /// Creates the office's connection.
        /// </summary>
        public OfficeConnection(Control synchroot)
            : base(synchroot) { }

        /// <summary>
        /// Gets true: this is the office.
        /// </summary>
        public override bool IsOffice
        {
            get { return true; }
        }

        /// <summary>
        /// Gets or sets the office's Skype name, tied to this connection.
        /// </summary>
        public override string OfficeSkypeUsername
        {
            get { return sd.Contains("skype/office") ? sd["skype/office"].ToString() : null; }
            set
            {
                sd.Add("skype/office", value);
                sd["skype/office.transient"] = sd.Id;
            }
        }

        /// <summary>
        /// Removes the home's chat entries once handled.
        /// </summary>
        protected override void OnChatNotified(object sender, SubscriptionEventArgs e)
        {
            if (e.Path.ToLower().EndsWith("home")) sd.Remove(e.Path);
        }
    }
}
