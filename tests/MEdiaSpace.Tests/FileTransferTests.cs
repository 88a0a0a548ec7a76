using System;
using System.IO;
using System.Windows.Forms;
using MEdiaSpaceCore;
using Xunit;

namespace MEdiaSpace.Tests
{
    public class FileTransferTests
    {
        private static string sent;

        private static FileTransfer Offer(Stations stations, int size)
        {
            sent = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin");
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            File.WriteAllBytes(sent, data);
            FileTransfer transfer = new FileTransfer(stations.Office, "/filetransfer/", new FileInfo(sent));
            transfer.Start();
            return transfer;
        }

        [Fact]
        public void FileSentArrivesWholeInTheReceiversFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            MEdiaSpaceHome.Properties.Settings.Default.FileTransferFolder = folder;
            using (Stations stations = new Stations())
            {
                stations.Connect();
                bool done = false;
                Offer(stations, 200000).Completed += delegate { done = true; };

                Assert.True(Stations.WaitFor(() => Stations.Field(stations.Window, "frmTransfer") != null));
                Stations.Call(Stations.Field(stations.Window, "frmTransfer"), "btnAccept_Click", null, EventArgs.Empty);
                Assert.True(Stations.WaitFor(() => done && File.Exists(Path.Combine(folder, Path.GetFileName(sent)))));
                Assert.Equal(File.ReadAllBytes(sent), File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(sent))));
            }
        }

        [Fact]
        public void DeclinedOfferReachesTheSenderWithItsMessage()
        {
            using (Stations stations = new Stations())
            {
                stations.Connect();
                string refused = null;
                Offer(stations, 10).Refused += delegate(object sender, string message) { refused = message; };

                Assert.True(Stations.WaitFor(() => Stations.Field(stations.Window, "frmTransfer") != null));
                Stations.Call(Stations.Field(stations.Window, "frmTransfer"), "btnCancel_Click", null, EventArgs.Empty);
                Assert.True(Stations.WaitFor(() => refused != null));
                Assert.Equal("The receiver declined the file.", refused);
            }
        }

        [Fact]
        public void OfferWhileTheTransferWindowIsOpenIsRefused()
        {
            using (Stations stations = new Stations())
            {
                stations.Connect();
                Offer(stations, 10);
                Assert.True(Stations.WaitFor(() => Stations.Field(stations.Window, "frmTransfer") != null));

                string refused = null;
                Offer(stations, 10).Refused += delegate(object sender, string message) { refused = message; };
                Assert.True(Stations.WaitFor(() => refused != null));
                Assert.Equal("Receiver not ready for more files.", refused);
            }
        }
    }
}
