/*
 * Runs whole file transfers between the office and home stations that Stations provides. Write
 * creates a random temporary file and records its path in sent for the later byte comparison.
 * Offer sends that file from the office and starts at once. The home side is driven by waiting for
 * its window's frmTransfer field and then calling the dialog's click handlers directly. The tests
 * check that the bytes arrive intact in both directions, that a decline message reaches the
 * sender, and that a second offer is refused while the transfer window is still open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MEdiaSpaceCore;
using Xunit;

namespace MEdiaSpace.Tests
{
    public class FileTransferTests
    {
        /// <summary>
        /// Shared static state: each test must call Write before it reads this, and xUnit runs the
        /// tests of one class one after another, not in parallel.
        /// </summary>
        private static string sent;

        private static FileInfo Write(int size)
        {
            sent = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bin");
            byte[] data = new byte[size];
            // Seeding with the size makes equal sizes produce equal bytes; the Guid name keeps
            // each file separate.
            new Random(size).NextBytes(data);
            File.WriteAllBytes(sent, data);
            return new FileInfo(sent);
        }

        private static FileTransfer Offer(Stations stations, int size)
        {
            FileTransfer transfer = new FileTransfer(stations.Office, "/filetransfer/", Write(size));
            transfer.Start();
            return transfer;
        }

        [Fact]
        public void FileSentArrivesWholeInTheReceiversFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // The test expects the home's received file under this new, empty folder.
            MEdiaSpaceHome.Properties.Settings.Default.FileTransferFolder = folder;
            using (Stations stations = new Stations())
            {
                stations.Connect();
                bool done = false;
                Offer(stations, 200000).Completed += delegate { done = true; };

                // The home opens its transfer window only when the office's offer arrives, so the
                // test polls for that window.
                Assert.True(Stations.WaitFor(() => Stations.Field(stations.Window, "frmTransfer") != null));
                Stations.Call(Stations.Field(stations.Window, "frmTransfer"), "btnAccept_Click", null, EventArgs.Empty);
                // It waits both for the sender's Completed event and for the file to exist before
                // comparing the bytes.
                Assert.True(Stations.WaitFor(() => done && File.Exists(Path.Combine(folder, Path.GetFileName(sent)))));
                Assert.Equal(File.ReadAllBytes(sent), File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(sent))));
            }
        }

        [Fact]
        public void FileSentFromTheHomeArrivesWholeAtTheOffice()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            using (Stations stations = new Stations())
            {
                stations.Connect();
                // The office accepts every request at once into the test folder, so no window is
                // involved on that side.
                stations.Office.FileTransferRequested += delegate(string path) { new FileTransfer(stations.Office, path, new DirectoryInfo(folder)).Accept(); };
                // The dialog is built, given its Transfer and shown on the UI thread. Because it
                // is a sending dialog, its Load handler starts the transfer.
                FileTransferDialog dialog = Stations.OnUi(delegate()
                {
                    FileTransferDialog shown = new FileTransferDialog(false);
                    shown.Transfer = new FileTransfer(stations.Home, "/filetransfer/", Write(200000));
                    shown.Show();
                    return shown;
                });

                Label status = (Label)Stations.Field(dialog, "lblStatus");
                // Finish writes Done. only after the transfer's Completed event has come back
                // through BeginInvoke.
                Assert.True(Stations.WaitFor(() => status.Text == "Done."));
                Assert.Equal(File.ReadAllBytes(sent), File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(sent))));
                Stations.OnUi(delegate() { dialog.Dispose(); return 0; });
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
                // Declining from the receiver's window sends the receiver's fixed message back to
                // the office.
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
                // This first offer is never answered, so the home's transfer window stays open for
                // the second offer.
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
