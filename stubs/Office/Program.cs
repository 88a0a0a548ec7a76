// Stand-in for the office station and the MEdia Space server. It hosts the servers (GT on 8080,
// the dictionary on 6969), connects to them on 127.0.0.1 as the office, prints what the home does
// and reads typed commands. Usage: Office.exe [folder for received files]
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using GroupLab.Networking;
using MEdiaSpaceCore;

namespace MEdiaSpaceOffice
{
    /// <summary>
    /// The office station's console.
    /// </summary>
    public static class Program
    {
        private const string COMMANDS = "Commands: chat TEXT | door on|off | motion on|off | ring | send PATH | quit";

        private static OfficeConnection conn;
        private static int frames = 0;

        /// <summary>
        /// Starts the servers and the office, then reads commands until quit.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            new MediaSpaceServer(8080, 6969).Start();

            // Connection and video events are raised on the thread of this control.
            Control root = new Control();
            root.CreateControl();
            conn = new OfficeConnection(root);
            conn.ChatUpdated += delegate(string origin, string message) { if (origin == "Home") Console.WriteLine("Chat from home: " + message); };
            conn.DoorTriggered += delegate(bool value) { Console.WriteLine("Door triggered."); };
            conn.OfficeDoorbellTriggered += delegate(bool value) { Console.WriteLine("Office doorbell rang."); };
            conn.HomeSkypeUserUpdated += delegate(string name) { Console.WriteLine("Home Skype name: " + (name ?? "(none)")); };
            conn.StateUpdated += delegate(object sender, string key) { Console.WriteLine("Setting " + key + " = " + ((SubscriptionEventArgs)sender).Value); };

            string folder = args.Length > 0 ? args[0] : "received";
            conn.FileTransferRequested += delegate(string path) { Watch(new FileTransfer(conn, path, new DirectoryInfo(folder)), "Receiving").Accept(); };

            VideoManager video = new VideoManager(conn, new Size(320, 240), 15, 50);
            video.RemoteFrameReceived += delegate(object sender, Bitmap frame)
            {
                if (frames++ % 10 == 0) Console.WriteLine("Home video frame " + frames + ": " + frame.Width + "x" + frame.Height);
            };
            video.StartVideo();

            if (!conn.Connect("127.0.0.1", 8080))
            {
                Console.WriteLine("The office could not connect to its own server.");
                return;
            }
            conn.OfficeSkypeUsername = new SkypeManager(null).CurrentUsername;
            video.SetTransmitRate(5);
            video.StartTransmitting();
            Console.WriteLine("Office ready. " + COMMANDS);

            Thread input = new Thread(delegate()
            {
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    string command = line.Trim();
                    root.Invoke(new ThreadStart(delegate() { Run(command); }));
                }
                root.Invoke(new ThreadStart(delegate() { conn.Disconnect(); Application.Exit(); }));
            });
            input.IsBackground = true;
            input.Start();
            Application.Run();
        }

        private static FileTransfer Watch(FileTransfer transfer, string doing)
        {
            Console.WriteLine(doing + " " + transfer.FileName + " (" + transfer.Size + " bytes).");
            transfer.Completed += delegate(object sender, EventArgs e) { Console.WriteLine(transfer.FileName + ": done."); };
            transfer.Refused += delegate(object sender, string message) { Console.WriteLine(transfer.FileName + ": refused: " + message); };
            return transfer;
        }

        private static void Run(string command)
        {
            string[] words = command.Split(new char[] { ' ' }, 2);
            string argument = words.Length > 1 ? words[1] : "";
            if (words[0] == "chat" && argument != "") conn.SendChatMessage(argument);
            else if (words[0] == "door" && (argument == "on" || argument == "off")) conn.SetDoorAvailable(argument == "on");
            else if (words[0] == "motion" && (argument == "on" || argument == "off")) conn.MotionTrigger(argument == "on");
            else if (command == "ring") conn.RingHomeDoorbell();
            else if (words[0] == "send" && File.Exists(argument)) Watch(new FileTransfer(conn, "/filetransfer/", new FileInfo(argument)), "Sending").Start();
            else Console.WriteLine(COMMANDS);
        }
    }
}
