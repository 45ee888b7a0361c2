using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace GalmeVan
{
    /// <summary>
    /// Flashes a window's taskbar button (user32 FlashWindowEx); does nothing where user32 is absent.
    /// </summary>
    public static class FlashWindow
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        private const uint FLASHW_STOP = 0;
        private const uint FLASHW_ALL = 3;
        private const uint FLASHW_TIMERNOFG = 12;

        /// <summary>Flashes until the window comes to the foreground.</summary>
        public static bool Flash(Form form)
        {
            // With the flag that flashes until the window is in the foreground, the count never
            // ends it first.
            return Flash(form, FLASHW_ALL | FLASHW_TIMERNOFG, uint.MaxValue);
        }

        public static bool Flash(Form form, uint count)
        {
            return Flash(form, FLASHW_ALL, count);
        }

        public static bool Stop(Form form)
        {
            // Stops flashing and returns the window to its normal state.
            return Flash(form, FLASHW_STOP, 0);
        }

        private static bool Flash(Form form, uint flags, uint count)
        {
            try
            {
                FLASHWINFO fi = new FLASHWINFO { hwnd = form.Handle, dwFlags = flags, uCount = count, dwTimeout = 0 };
                // FlashWindowEx needs cbSize to hold the marshalled size of the struct.
                fi.cbSize = (uint)Marshal.SizeOf(fi);
                return FlashWindowEx(ref fi);
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
