using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ELLEDEX.Framework.Utils.UI
{
    /// <summary>
    /// Flashes a form's caption and taskbar button (user32 FlashWindowEx) to draw the user's
    /// attention. Windows only: elsewhere the call throws DllNotFoundException or
    /// EntryPointNotFoundException.
    /// </summary>
    public class FlashWindow
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public UInt32 cbSize;
            public IntPtr hwnd;
            public UInt32 dwFlags;
            public UInt32 uCount;
            public UInt32 dwTimeout;
        }

        /// <summary>
        /// Caption and taskbar button, until the window comes to the foreground.
        /// </summary>
        private const UInt32 FLASHW_ALL = 3;
        private const UInt32 FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        /// <summary>
        /// Flashes the form until it is brought to the foreground. Returns whether the window was
        /// active before the call.
        /// </summary>
        public static bool Flash(Form form)
        {
            FLASHWINFO info = new FLASHWINFO();
            info.cbSize = (UInt32)Marshal.SizeOf(info);
            info.hwnd = form.Handle;
            info.dwFlags = FLASHW_ALL | FLASHW_TIMERNOFG;
            info.uCount = UInt32.MaxValue;
            info.dwTimeout = 0;

            return FlashWindowEx(ref info);
        }
    }
}
