/*
 * Shows one file transfer in a fixed dialog with no control box, set up by its constructor flag
 * either to receive a file (Accept and Decline) or to send one (Cancel). The Transfer setter
 * labels the file and hooks the transfer's ProgressChanged, Completed and Refused events, and
 * passes each one to the dialog's thread with BeginInvoke, so the transfer may raise them on any
 * thread. A sending dialog starts the transfer when it loads, while a receiving one waits for
 * Accept. Finish locks the Accept and Cancel buttons and enables Close, the only way to dismiss
 * the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MEdiaSpaceCore
{
    /// <summary>
    /// A dialog that shows a file transfer: the file, its progress and its outcome.
    /// </summary>
    public class FileTransferDialog : Form
    {
        /// <summary>
        /// Holds designer components. It is always null here, so Dispose only reaches the base
        /// class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblFile;
        private ProgressBar pbProgress;
        private Label lblStatus;
        private Button btnAccept;
        private Button btnCancel;
        private Button btnClose;

        /// <summary>
        /// Fixed at construction; it decides whether Load starts the transfer and which message
        /// Cancel sends.
        /// </summary>
        private bool receiving;
        /// <summary>
        /// Stays null until Transfer is set, and Load, ShowProgress and every button handler
        /// dereference it, so Transfer must be set before the dialog is shown.
        /// </summary>
        private FileTransfer transfer = null;

        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="receiving">True to receive a file (Accept and Decline), false to send one (Cancel).</param>
        public FileTransferDialog(bool receiving)
        {
            // Like ConnectingDialog the dialog has no control box: Close is enabled once the
            // transfer is done or refused.
            InitializeComponent();
            this.receiving = receiving;
            // Only a receiver can accept; for both roles btnCancel refuses the transfer, labelled
            // Decline or Cancel.
            this.btnAccept.Visible = receiving;
            this.btnCancel.Text = receiving ? "Decline" : "Cancel";
            this.Text = receiving ? "Receiving a file" : "Sending a file";
            this.lblStatus.Text = receiving ? "The other side offers this file." : "Waiting for the other side to accept...";
        }

        /// <summary>
        /// Gets or sets the transfer shown. A transfer being sent is offered when the dialog loads.
        /// </summary>
        public FileTransfer Transfer
        {
            get { return this.transfer; }
            set
            {
                this.transfer = value;
                // A null value is stored in the field and then throws NullReferenceException here.
                this.lblFile.Text = value.FileName + " (" + value.Size + " bytes)";
                // BeginInvoke queues the update without blocking the thread that raised the event.
                // Each set adds these three handlers again, so setting the same transfer twice
                // doubles every update.
                value.ProgressChanged += delegate(object sender, EventArgs e) { this.BeginInvoke(new MethodInvoker(this.ShowProgress)); };
                value.Completed += delegate(object sender, EventArgs e) { this.BeginInvoke(new MethodInvoker(delegate() { this.Finish("Done."); })); };
                value.Refused += delegate(object sender, string message) { this.BeginInvoke(new MethodInvoker(delegate() { this.Finish("Refused: " + message); })); };
            }
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void ShowProgress()
        {
            // The bar keeps its default 0 to 100 range. Size is raised to at least 1 so that an
            // empty file does not divide by zero. For example, 50000 of 200000 bytes gives 5000000
            // / 200000 = 25.
            this.pbProgress.Value = (int)(this.transfer.Transferred * 100 / Math.Max(1, this.transfer.Size));
            this.lblStatus.Text = this.transfer.Transferred + " of " + this.transfer.Size + " bytes.";
        }

        private void Finish(string status)
        {
            // The bar is brought up to date first, and then its byte count in the label is
            // replaced by the outcome.
            this.ShowProgress();
            this.lblStatus.Text = status;
            this.btnAccept.Enabled = false;
            this.btnCancel.Enabled = false;
            this.btnClose.Enabled = true;
        }

        private void FileTransferDialog_Load(object sender, EventArgs e)
        {
            // Only a sender starts. A receiver waits for btnAccept_Click or btnCancel_Click.
            if (!this.receiving) this.transfer.Start();
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            // Disabled before Accept so that a second click cannot accept the same transfer twice.
            this.btnAccept.Enabled = false;
            this.lblStatus.Text = "Receiving...";
            this.transfer.Accept();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel stays enabled until Finish, so a sender can abort even mid-transfer.
            this.transfer.Cancel(this.receiving ? "The receiver declined the file." : "The sender cancelled the transfer.");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Windows Forms Designer Support.
        private void InitializeComponent()
        {
            this.lblFile = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFile
            // 
            this.lblFile.Location = new System.Drawing.Point(12, 9);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(330, 20);
            this.lblFile.TabIndex = 0;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(12, 32);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(330, 20);
            this.pbProgress.TabIndex = 1;
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 58);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(330, 20);
            this.lblStatus.TabIndex = 2;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(105, 84);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 3;
            this.btnAccept.Text = "Accept";
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(186, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnClose
            // 
            this.btnClose.Enabled = false;
            this.btnClose.Location = new System.Drawing.Point(267, 84);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FileTransferDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 130);
            this.ControlBox = false;
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FileTransferDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FileTransferDialog_Load);
            this.ResumeLayout(false);

        }
    }
}
