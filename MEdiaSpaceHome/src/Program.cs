using System;
using System.Windows.Forms;

namespace MEdiaSpaceHome
{
    /// <summary>
    /// Entry point; the home window owns all settings and networking for the session.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new HomeWindow());
        }
    }
}
