// Stand-in for the GroupLab.Networking shared-dictionary library: subscriptions to the entries of a
// SharedDictionary whose paths match a pattern.
using System;
using System.ComponentModel;

namespace GroupLab.Networking
{
    /// <summary>
    /// Why a subscription was notified.
    /// </summary>
    public enum SubscriptionNotification { New, Set, Changed, Removed }

    /// <summary>
    /// Delegate for Subscription.Notified.
    /// </summary>
    public delegate void SubscriptionEventHandler(object sender, SubscriptionEventArgs e);

    /// <summary>
    /// Describes a write or removal of an entry or of one of its attributes.
    /// </summary>
    public class SubscriptionEventArgs : EventArgs
    {
        private string path;
        private string attributename;
        private object value;
        private SubscriptionNotification reason;

        internal SubscriptionEventArgs(string key, object value, SubscriptionNotification reason)
        {
            string[] split = SharedDictionary.Split(key);
            this.path = split[0];
            this.attributename = split[1];
            this.value = value;
            this.reason = reason;
        }

        /// <summary>
        /// Gets the path of the entry.
        /// </summary>
        public string Path
        {
            get { return this.path; }
        }

        /// <summary>
        /// Gets the attribute's name, such as ".transient", or "" for the entry's value.
        /// </summary>
        public string AttributeName
        {
            get { return this.attributename; }
        }

        /// <summary>
        /// Gets whether the notification is about an attribute.
        /// </summary>
        public bool HasAttribute
        {
            get { return this.attributename != ""; }
        }

        /// <summary>
        /// Gets the value written, or null for a removal.
        /// </summary>
        public object Value
        {
            get { return this.value; }
        }

        /// <summary>
        /// Gets why the subscription was notified.
        /// </summary>
        public SubscriptionNotification Reason
        {
            get { return this.reason; }
        }
    }

    /// <summary>
    /// Notifies of the entries whose path matches a pattern: "/a/*" the values of the direct children
    /// of /a, "/a/&amp;" those values and their attributes.
    /// </summary>
    public class Subscription : IDisposable, ISupportInitialize
    {
        private string pattern = "";
        private string parent = null;
        private bool attributes = false;
        private bool initializing = false;
        private SharedDictionary dictionary = null;

        /// <summary>
        /// Occurs, on the dictionary's network thread, for each matching write or removal.
        /// </summary>
        public event SubscriptionEventHandler Notified;

        /// <summary>
        /// Gets or sets the pattern; while initializing it takes effect at EndInit.
        /// </summary>
        public string Pattern
        {
            get { return this.pattern; }
            set
            {
                this.pattern = value;
                if (!this.initializing) this.Parse();
            }
        }

        /// <summary>
        /// Gets or sets the dictionary watched; attaching delivers its current matching entries,
        /// null detaches.
        /// </summary>
        public SharedDictionary Dictionary
        {
            get { return this.dictionary; }
            set
            {
                if (this.dictionary != null) this.dictionary.Detach(this);
                this.dictionary = value;
                if (value != null) value.Attach(this);
            }
        }

        /// <summary>
        /// Starts setting the subscription up.
        /// </summary>
        public void BeginInit()
        {
            this.initializing = true;
        }

        /// <summary>
        /// Ends setting the subscription up.
        /// </summary>
        public void EndInit()
        {
            this.initializing = false;
            this.Parse();
        }

        /// <summary>
        /// Detaches the subscription.
        /// </summary>
        public void Dispose()
        {
            this.Dictionary = null;
        }

        internal bool Matches(string key)
        {
            string[] split = SharedDictionary.Split(key);
            return this.parent != null && split[0].Substring(0, Math.Max(0, split[0].LastIndexOf('/'))) == this.parent
                && (split[1] == "" || this.attributes);
        }

        internal void Raise(SubscriptionEventArgs e)
        {
            if (this.Notified != null) this.Notified(this, e);
        }

        private void Parse()
        {
            string normal = SharedDictionary.Normalize(this.pattern);
            int slash = normal.LastIndexOf('/');
            this.parent = normal.Substring(0, slash);
            this.attributes = normal.Substring(slash + 1) == "&";
        }
    }
}
