using System.Drawing;
using System.Threading;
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
            Bitmap frame = new Bitmap(160, 120);
            Assert.Equal(frame.Size, new VideoManager.VideoPacket(frame, protocol, compression).Frame.Size);
        }

        [Fact]
        public void SkypeCallConnectsAndEnds()
        {
            SkypeManager audio = new SkypeManager(null);
            audio.TargetUsername = "office";
            AutoResetEvent changed = new AutoResetEvent(false);
            bool talking = false;
            audio.CallConnected += delegate(bool value) { talking = value; changed.Set(); };

            audio.StartCall();
            Assert.True(changed.WaitOne(5000));
            Assert.True(talking && audio.IsTalking);
            audio.StopCall();
            Assert.True(changed.WaitOne(5000));
            Assert.False(talking || audio.IsTalking);
        }
    }
}
