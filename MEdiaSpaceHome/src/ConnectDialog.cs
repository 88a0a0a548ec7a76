namespace MEdiaSpaceHome {
    using System;
    using System.Net;
    using System.Windows.Forms;

    /// <summary>
    /// Asks for the address of the MEdia Space server, offering the addresses used before.
    /// </summary>
    public partial class ConnectDialog : Form {
        private IPAddress selectedip = null;

        public ConnectDialog() {
            this.InitializeComponent();

            // IPHistory holds the earlier addresses as "|a|b|".
            foreach (string ip in Properties.Settings.Default.IPHistory.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries)) {
                this.cbIP.Items.Add(ip);
            }
            this.cbIP.Text = Properties.Settings.Default.LastIP;
        }

        /// <summary>
        /// Gets the address chosen, once the dialog has closed with OK.
        /// </summary>
        public IPAddress SelectedIP {
            get { return this.selectedip; }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // Text that is not an address keeps the dialog open and says so.
            if (IPAddress.TryParse(this.cbIP.Text.Trim(), out this.selectedip)) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else {
                this.lblError.Text = "\"" + this.cbIP.Text + "\" is not an IP address.";
            }
        }
    }
}
