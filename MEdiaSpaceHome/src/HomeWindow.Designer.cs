namespace MEdiaSpaceHome {
    partial class HomeWindow {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeWindow));
            this.btnPhone = new System.Windows.Forms.Button();
            this.btnConnect = new System.Windows.Forms.Button();
            this.txtChatInput = new System.Windows.Forms.TextBox();
            this.btnTools = new System.Windows.Forms.Button();
            this.btnDocument = new System.Windows.Forms.Button();
            this.btnDoor = new System.Windows.Forms.Button();
            this.pbIncoming = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pbOutgoing = new System.Windows.Forms.PictureBox();
            this.txtChatOutput = new System.Windows.Forms.RichTextBox();
            this.btnDoorbell = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbIncoming)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOutgoing)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPhone
            // 
            this.btnPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPhone.Enabled = false;
            this.btnPhone.Image = ((System.Drawing.Image)(resources.GetObject("btnPhone.Image")));
            this.btnPhone.Location = new System.Drawing.Point(619, 520);
            this.btnPhone.Name = "btnPhone";
            this.btnPhone.Size = new System.Drawing.Size(64, 64);
            this.btnPhone.TabIndex = 13;
            this.btnPhone.UseVisualStyleBackColor = true;
            this.btnPhone.Click += new System.EventHandler(this.btnPhone_Click);
            // 
            // btnConnect
            // 
            this.btnConnect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnConnect.Image")));
            this.btnConnect.Location = new System.Drawing.Point(479, 520);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(64, 64);
            this.btnConnect.TabIndex = 9;
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // txtChatInput
            // 
            this.txtChatInput.AcceptsReturn = true;
            this.txtChatInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChatInput.Location = new System.Drawing.Point(12, 641);
            this.txtChatInput.Name = "txtChatInput";
            this.txtChatInput.Size = new System.Drawing.Size(461, 20);
            this.txtChatInput.TabIndex = 11;
            this.txtChatInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtChatInput_KeyDown);
            // 
            // btnTools
            // 
            this.btnTools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTools.Image = ((System.Drawing.Image)(resources.GetObject("btnTools.Image")));
            this.btnTools.Location = new System.Drawing.Point(619, 590);
            this.btnTools.Name = "btnTools";
            this.btnTools.Size = new System.Drawing.Size(64, 64);
            this.btnTools.TabIndex = 14;
            this.btnTools.UseVisualStyleBackColor = true;
            this.btnTools.Click += new System.EventHandler(this.btnTools_Click);
            // 
            // btnDocument
            // 
            this.btnDocument.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDocument.Enabled = false;
            this.btnDocument.Image = ((System.Drawing.Image)(resources.GetObject("btnDocument.Image")));
            this.btnDocument.Location = new System.Drawing.Point(549, 590);
            this.btnDocument.Name = "btnDocument";
            this.btnDocument.Size = new System.Drawing.Size(64, 64);
            this.btnDocument.TabIndex = 12;
            this.btnDocument.UseVisualStyleBackColor = true;
            this.btnDocument.Click += new System.EventHandler(this.btnDocument_Click);
            // 
            // btnDoor
            // 
            this.btnDoor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoor.Enabled = false;
            this.btnDoor.Image = ((System.Drawing.Image)(resources.GetObject("btnDoor.Image")));
            this.btnDoor.Location = new System.Drawing.Point(549, 520);
            this.btnDoor.Name = "btnDoor";
            this.btnDoor.Size = new System.Drawing.Size(64, 64);
            this.btnDoor.TabIndex = 10;
            this.btnDoor.UseVisualStyleBackColor = true;
            this.btnDoor.Click += new System.EventHandler(this.btnDoor_Click);
            // 
            // pbIncoming
            // 
            this.pbIncoming.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbIncoming.BackColor = System.Drawing.Color.Black;
            this.pbIncoming.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbIncoming.Location = new System.Drawing.Point(12, 12);
            this.pbIncoming.Name = "pbIncoming";
            this.pbIncoming.Size = new System.Drawing.Size(671, 502);
            this.pbIncoming.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbIncoming.TabIndex = 8;
            this.pbIncoming.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 664);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(695, 22);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(680, 17);
            this.lblStatus.Spring = true;
            this.lblStatus.Text = "Not connected.";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbOutgoing
            // 
            this.pbOutgoing.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pbOutgoing.BackColor = System.Drawing.Color.Black;
            this.pbOutgoing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pbOutgoing.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.pbOutgoing.Location = new System.Drawing.Point(427, 33);
            this.pbOutgoing.Name = "pbOutgoing";
            this.pbOutgoing.Size = new System.Drawing.Size(240, 180);
            this.pbOutgoing.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbOutgoing.TabIndex = 17;
            this.pbOutgoing.TabStop = false;
            // 
            // txtChatOutput
            // 
            this.txtChatOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChatOutput.Location = new System.Drawing.Point(12, 520);
            this.txtChatOutput.Name = "txtChatOutput";
            this.txtChatOutput.ReadOnly = true;
            this.txtChatOutput.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.txtChatOutput.Size = new System.Drawing.Size(461, 115);
            this.txtChatOutput.TabIndex = 22;
            this.txtChatOutput.Text = "";
            // 
            // btnDoorbell
            // 
            this.btnDoorbell.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDoorbell.Enabled = false;
            this.btnDoorbell.Location = new System.Drawing.Point(479, 590);
            this.btnDoorbell.Name = "btnDoorbell";
            this.btnDoorbell.Size = new System.Drawing.Size(64, 64);
            this.btnDoorbell.TabIndex = 9;
            this.btnDoorbell.Text = "Doorbell";
            this.btnDoorbell.UseVisualStyleBackColor = true;
            this.btnDoorbell.Click += new System.EventHandler(this.btnDoorbell_Click);
            // 
            // HomeWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 686);
            this.Controls.Add(this.txtChatOutput);
            this.Controls.Add(this.pbOutgoing);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnPhone);
            this.Controls.Add(this.btnDoorbell);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.txtChatInput);
            this.Controls.Add(this.btnTools);
            this.Controls.Add(this.btnDocument);
            this.Controls.Add(this.btnDoor);
            this.Controls.Add(this.pbIncoming);
            this.Name = "HomeWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HomeWindow";
            this.Load += new System.EventHandler(this.HomeWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbIncoming)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbOutgoing)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnPhone;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.TextBox txtChatInput;
        private System.Windows.Forms.Button btnTools;
        private System.Windows.Forms.Button btnDocument;
        private System.Windows.Forms.Button btnDoor;
        private System.Windows.Forms.PictureBox pbIncoming;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.PictureBox pbOutgoing;
        private System.Windows.Forms.RichTextBox txtChatOutput;
        private System.Windows.Forms.Button btnDoorbell;
    }
}
