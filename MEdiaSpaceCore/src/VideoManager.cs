using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Timers;

using Camera;

namespace MEdiaSpaceCore
{
    /// <summary>
    /// Delegate for the frame events of a VideoManager.
    /// </summary>
    public delegate void FrameReceivedHandler(object sender, Bitmap frame);

    /// <summary>
    /// Captures the local video, sends it through a media space connection and shows the video
    /// that arrives from the other media space.
    /// </summary>
    public class VideoManager
    {
        #region Variables
        private MediaSpaceConnection conn = null;           // The connection frames go through.
        private Webcam camera = null;                       // The local camera.
        private int compression = 0;                        // 0 sends raw frames, above 0 JPEG at that level.
        private Bitmap newest = null;                       // The newest local frame, sent at the transmit rate.
        private Timer transmitter = new Timer();            // Sends the newest frame while transmitting.
        #endregion

        #region Constructor
        /// <summary>
        /// Creates a video manager for the given connection and camera settings.
        /// </summary>
        /// <param name="conn">The connection used to send and receive frames.</param>
        /// <param name="captureSize">The size of the local frames.</param>
        /// <param name="captureRate">The local frames a second.</param>
        /// <param name="compression">0 for raw frames, above 0 for JPEG at that level.</param>
        public VideoManager(MediaSpaceConnection conn, Size captureSize, float captureRate, int compression)
        {
            this.conn = conn;
            this.compression = compression;
            this.camera = new Webcam(captureSize, captureRate);
            this.camera.FrameCaptured += new FrameCapturedHandler(this.camera_FrameCaptured);
            this.transmitter.Elapsed += new ElapsedEventHandler(this.transmitter_Elapsed);
            this.conn.VideoPacketReceived += new MediaSpaceConnection.ObjectReceivedHandler(this.conn_VideoPacketReceived);
        }
        #endregion

        #region Types
        /// <summary>
        /// How a frame is encoded.
        /// </summary>
        public enum Protocol { Raw, JPEG }

        /// <summary>
        /// A frame on its way to the other media space.
        /// </summary>
        [Serializable]
        public class VideoPacket
        {
            private byte[] data;

            /// <summary>
            /// Encodes a frame: raw, or JPEG at the given compression level.
            /// </summary>
            public VideoPacket(Bitmap frame, Protocol protocol, int compression)
            {
                MemoryStream stream = new MemoryStream();
                if (protocol == Protocol.Raw)
                    frame.Save(stream, ImageFormat.Bmp);
                else
                {
                    EncoderParameters parameters = new EncoderParameters(1);
                    parameters.Param[0] = new EncoderParameter(Encoder.Quality, 100 - compression);
                    frame.Save(stream, Array.Find(ImageCodecInfo.GetImageEncoders(), delegate(ImageCodecInfo codec) { return codec.FormatID == ImageFormat.Jpeg.Guid; }), parameters);
                }
                this.data = stream.ToArray();
            }

            /// <summary>
            /// Decodes the frame.
            /// </summary>
            public Bitmap Frame
            {
                get
                {
                    using (Image image = Image.FromStream(new MemoryStream(this.data)))
                        return new Bitmap(image);
                }
            }
        }

        /// <summary>
        /// Tells the server that a frame has been shown and the next may come.
        /// </summary>
        [Serializable]
        public class VideoACKPacket { }
        #endregion

        #region Events
        /// <summary>
        /// Occurs on the UI thread for each local frame.
        /// </summary>
        public event FrameReceivedHandler LocalFrameReceived;

        /// <summary>
        /// Occurs on the UI thread for each frame from the other media space.
        /// </summary>
        public event FrameReceivedHandler RemoteFrameReceived;
        #endregion

        #region Methods
        /// <summary>
        /// Starts the local camera.
        /// </summary>
        public void StartVideo()
        {
            this.camera.Start();
        }

        /// <summary>
        /// Starts sending the newest local frame at the transmit rate whenever connected.
        /// </summary>
        public void StartTransmitting()
        {
            this.transmitter.Start();
        }

        /// <summary>
        /// Stops sending frames.
        /// </summary>
        public void StopTransmitting()
        {
            this.transmitter.Stop();
        }

        /// <summary>
        /// Sets how many frames a second are sent.
        /// </summary>
        public void SetTransmitRate(float rate)
        {
            this.transmitter.Interval = 1000 / rate;
        }

        private void RaiseOnUIThread(FrameReceivedHandler handler, Bitmap frame)
        {
            // A window that has no handle yet cannot be invoked on, so it gets no frame.
            if (handler != null && this.conn.SynchRoot.IsHandleCreated)
                this.conn.SynchRoot.BeginInvoke(handler, new object[] { this, frame });
        }
        #endregion

        #region Video Events
        private void camera_FrameCaptured(Bitmap frame)
        {
            // The UI gets a copy, so the frame kept for sending is never drawn on another thread.
            Bitmap shown = new Bitmap(frame);
            lock (this)
            {
                if (this.newest != null) this.newest.Dispose();
                this.newest = frame;
            }
            this.RaiseOnUIThread(this.LocalFrameReceived, shown);
        }

        private void transmitter_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!this.conn.IsConnected) return;
            try
            {
                lock (this)
                    if (this.newest != null)
                        this.conn.TransmitVideoFrame(this.newest, this.compression == 0 ? Protocol.Raw : Protocol.JPEG, this.compression);
            }
            catch (NullReferenceException) { }
        }

        private void conn_VideoPacketReceived(object packet)
        {
            if (!(packet is VideoPacket)) return;
            this.RaiseOnUIThread(this.RemoteFrameReceived, ((VideoPacket)packet).Frame);
            this.conn.AcknowledgeVideoFrameReceived();
        }
        #endregion
    }
}
