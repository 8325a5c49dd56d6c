using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace NumBlock
{
    /// <summary>
    /// Keyboard calls into user32.
    /// </summary>
    internal static class NativeMethods
    {
        private const byte VK_NUMLOCK = 0x90;
        private const byte NUMLOCK_SCANCODE = 0x45;
        private const uint KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const uint KEYEVENTF_KEYUP = 0x0002;

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        /// <summary>
        /// Presses and releases NumLock when its state differs from the one asked for.
        /// </summary>
        public static void SetNumlockState(bool bState)
        {
            if (Control.IsKeyLocked(Keys.NumLock) != bState)
            {
                keybd_event(VK_NUMLOCK, NUMLOCK_SCANCODE, KEYEVENTF_EXTENDEDKEY, UIntPtr.Zero);
                keybd_event(VK_NUMLOCK, NUMLOCK_SCANCODE, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, UIntPtr.Zero);
            }
        }
    }
}
