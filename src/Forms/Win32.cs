using System;
using System.Runtime.InteropServices;

namespace TALVITOR.ExamClient.Forms
{
    /// <summary>
    /// Window calls of user32/gdi32 used by the self-drawn frames. Off Windows those libraries do
    /// not exist, so the calls do nothing there (no drag by the title bar, no window region).
    /// </summary>
    public static class Win32
    {
        private static readonly bool isWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

        [DllImport("gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr NativeCreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse);

        [DllImport("user32.dll", EntryPoint = "SetWindowRgn")]
        private static extern int NativeSetWindowRgn(IntPtr hWnd, IntPtr hRgn, bool redraw);

        public static void ReleaseCapture()
        {
            if (isWindows)
                NativeReleaseCapture();
        }

        public static void SendMessage(IntPtr handle, int msg, int wParam, int lParam)
        {
            if (isWindows)
                NativeSendMessage(handle, msg, wParam, lParam);
        }

        /// <summary>
        /// Returns the region handle, 0 off Windows.
        /// </summary>
        public static int CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
        {
            return isWindows ? NativeCreateRoundRectRgn(left, top, right, bottom, widthEllipse, heightEllipse).ToInt32() : 0;
        }

        public static void SetWindowRgn(IntPtr handle, int rgn, bool redraw)
        {
            if (isWindows)
                NativeSetWindowRgn(handle, new IntPtr(rgn), redraw);
        }
    }
}
