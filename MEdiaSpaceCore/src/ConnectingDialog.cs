/*
 * Shows a small fixed window with a centred "please wait" label and no control box, so the code
 * that opens it must also close it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MEdiaSpaceCore
{
    /// <summary>
    /// A dialog shown while a connection is being attempted.
    /// </summary>
    public class ConnectingDialog : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ConnectingDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container is never created in InitializeComponent, so it stays null here and the
            // check skips it.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            // Runs on every path so the form releases its own resources.
            base.Dispose( disposing );
        }

        // Windows Forms Designer Support.
        private void InitializeComponent()
        {
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(303, 31);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Attempting to connect, please wait...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConnectingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(303, 31);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConnectingDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MEdia Space";
            this.ResumeLayout(false);

        }
    }
}
