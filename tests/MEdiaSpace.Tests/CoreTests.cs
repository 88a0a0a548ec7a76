/*
 * Checks that a VideoManager.VideoPacket built from a frame gives back a frame of the same size,
 * both raw and as JPEG with compression 50.
 */
using System.Drawing;
using MEdiaSpaceCore;
using Xunit;

namespace MEdiaSpace.Tests
{
    public class CoreTests
    {
        [Theory]
        [InlineData(VideoManager.Protocol.Raw, 0)]
        [InlineData(VideoManager.Protocol.JPEG, 50)]
        public void VideoPacketGivesBackAFrameOfTheSameSize(VideoManager.Protocol protocol, int compression)
        {
            // A new Bitmap is blank, so the test compares only sizes and not pixels.
            Bitmap frame = new Bitmap(160, 120);
            Assert.Equal(frame.Size, new VideoManager.VideoPacket(frame, protocol, compression).Frame.Size);
        }
    }
}
