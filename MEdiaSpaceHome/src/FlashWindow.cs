using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MEdiaSpaceHome {
    /// <summary>
    /// Flashes a window's caption and taskbar button to draw the user's attention.
    /// </summary>
    public static class FlashWindow {
        private const uint FLASHW_ALL = 3;

        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flashes the form's caption and taskbar button count times.
        /// </summary>
        public static bool Flash(Form form, uint count) {
            FLASHWINFO info = new FLASHWINFO();
            info.cbSize = (uint)Marshal.SizeOf(info);
            info.hwnd = form.Handle;
            info.dwFlags = FLASHW_ALL;
            info.uCount = count;
            return FlashWindowEx(ref info);
        }
    }
}
