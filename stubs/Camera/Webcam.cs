// Stand-in for the webcam device: draws frames of the capture size at the capture rate, with a
// moving bar so that motion shows and the frame count written on each.
using System;
using System.Drawing;
using System.Threading;

namespace Camera
{
    /// <summary>
    /// Delegate for Webcam.FrameCaptured.
    /// </summary>
    public delegate void FrameCapturedHandler(Bitmap frame);

    /// <summary>
    /// A camera that delivers frames on a thread of its own.
    /// </summary>
    public class Webcam
    {
        private Size size;
        private float rate;

        /// <summary>
        /// Occurs for each frame; the frame belongs to the handler.
        /// </summary>
        public event FrameCapturedHandler FrameCaptured;

        /// <summary>
        /// Creates a camera for frames of the given size at the given rate (frames a second).
        /// </summary>
        public Webcam(Size size, float rate)
        {
            this.size = size;
            this.rate = rate;
        }

        /// <summary>
        /// Starts capturing.
        /// </summary>
        public void Start()
        {
            Thread thread = new Thread(this.Capture);
            thread.IsBackground = true;
            thread.Start();
        }

        private void Capture()
        {
            using (Font font = new Font(FontFamily.GenericSansSerif, 12))
                for (int count = 0; ; count++)
                {
                    Bitmap frame = new Bitmap(this.size.Width, this.size.Height);
                    using (Graphics g = Graphics.FromImage(frame))
                    {
                        g.Clear(Color.DarkSlateGray);
                        g.FillRectangle(Brushes.Orange, count * 4 % this.size.Width, 0, this.size.Width / 10, this.size.Height);
                        g.DrawString("frame " + count, font, Brushes.White, 4, 4);
                    }
                    if (this.FrameCaptured != null) this.FrameCaptured(frame);
                    Thread.Sleep((int)(1000 / this.rate));
                }
        }
    }
}
