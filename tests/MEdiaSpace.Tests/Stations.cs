/*
 * Runs each test's home window and office connection on one shared STA thread with a message loop,
 * so WinForms objects are created and used on the thread that owns them. OnUi sends every call to
 * that thread through a hidden control and blocks until it returns; the constructor, Connect, Call
 * and WaitFor all go through it. The thread and the server on port 8080 start once per test
 * process, when the static control is first needed. Construct, then Connect, then Dispose to
 * disconnect both sides and close the window.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MEdiaSpaceHome;
using MEdiaSpaceOffice;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MEdiaSpace.Tests
{
    /// <summary>
    /// A home window and an office connection, both on one UI thread, connected through the office
    /// stand-in's servers on loopback.
    /// </summary>
    public sealed class Stations : IDisposable
    {
        /// <summary>
        /// Static, so every Stations instance shares this thread and server; tests run one at a
        /// time, so they never invoke it concurrently.
        /// </summary>
        private static readonly Control ui = StartUi();

        public HomeWindow Window;
        public HomeConnection Home;
        public OfficeConnection Office;

        public Stations()
        {
            OnUi(delegate()
            {
                this.Window = new HomeWindow();
                // Reading Handle creates the window's handle now, on the UI thread.
                this.Window.Handle.ToString();
                this.Office = new OfficeConnection(this.Window);
                return 0;
            });
            this.Home = (HomeConnection)Field(this.Window, "conn");
        }

        public void Connect()
        {
            // Because of &&, the office side is not connected if the home side fails.
            Assert.True(OnUi(() => this.Home.Connect("127.0.0.1", 8080) && this.Office.Connect("127.0.0.1", 8080)));
        }

        public void Dispose()
        {
            OnUi(delegate() { this.Home.Disconnect(); this.Office.Disconnect(); this.Window.Dispose(); return 0; });
        }

        public static T OnUi<T>(Func<T> call)
        {
            // Invoke waits for the call to finish on the UI thread, and an exception it throws
            // surfaces here.
            return (T)ui.Invoke(call);
        }

        /// <summary>
        /// Calls a method of the program's own by name on the UI thread.
        /// </summary>
        public static object Call(object target, string method, params object[] arguments)
        {
            return OnUi(() => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, arguments));
        }

        public static object Field(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        public static bool WaitFor(Func<bool> condition)
        {
            // Checks every 20 ms for up to 15 s and returns false on timeout.
            for (DateTime end = DateTime.Now.AddSeconds(15); DateTime.Now < end; Thread.Sleep(20))
                if (OnUi(condition)) return true;
            return false;
        }

        private static Control StartUi()
        {
            Control root = null;
            Exception failure = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(delegate()
            {
                try
                {
                    root = new Control();
                    root.CreateControl();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    // This runs in finally so the waiting caller is released even when creating
                    // the control fails.
                    ready.Set();
                }
                if (failure == null) Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread, so the endless Application.Run does not keep the process alive.
            thread.IsBackground = true;
            thread.Start();
            if (!ready.WaitOne(30000)) throw new TimeoutException("The UI thread did not start in 30 s.");
            if (failure != null) throw new InvalidOperationException("The UI thread did not start: " + failure, failure);
            // Started only once, after the UI thread is ready.
            new MediaSpaceServer(8080, 6969).Start();
            return root;
        }
    }
}
