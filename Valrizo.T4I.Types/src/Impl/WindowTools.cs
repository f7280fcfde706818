/*
 * Defines Win32 window-style constants and two helpers that read a window's style with
 * GetWindowLong, change it by a bit mask, and write it back with SetWindowLong. As the code
 * stands, ApplyWindowStyle clears the mask's bits and RemoveWindowStyle sets them.
 * WebDockableWindow uses ApplyWindowStyle to drop a dialog's frame.
 */
using System;
using System.Runtime.InteropServices;

namespace Valrizo.T4I.Types.Impl
{
    public class WindowTools
    {
        public const int WS_BORDER = 8388608;
        public const int WS_CAPTION = 12582912;
        public const int WS_CHILD = 1073741824;
        public const int WS_CHILDWINDOW = 1073741824;
        public const int WS_CLIPCHILDREN = 33554432;
        public const int WS_CLIPSIBLINGS = 67108864;
        public const int WS_DISABLED = 134217728;
        public const int WS_DLGFRAME = 4194304;
        public const int WS_GROUP = 131072;
        public const int WS_HSCROLL = 1048576;
        public const int WS_ICONIC = 536870912;
        public const int WS_MAXIMIZE = 16777216;
        public const int WS_MAXIMIZEBOX = 65536;
        public const int WS_MINIMIZE = 536870912;
        public const int WS_MINIMIZEBOX = 131072;
        public const int WS_OVERLAPPED = 0x00000000;
        /// <summary>
        /// Equals the OR of WS_CAPTION, WS_SYSMENU, WS_THICKFRAME, WS_MINIMIZEBOX and
        /// WS_MAXIMIZEBOX, so it names the standard frame bits as one mask.
        /// </summary>
        public const int WS_OVERLAPPEDWINDOW = 13565952;
        public const int WS_SIZEBOX = 262144;
        public const int WS_SYSMENU = 524288;
        public const int WS_TABSTOP = 65536;
        public const int WS_THICKFRAME = 262144;
        public const int WS_TILED = 0;
        public const int WS_TILEDWINDOW = 13565952;
        public const int WS_VISIBLE = 268435456;
        public const int WS_VSCROLL = 2097152;

        [DllImport("user32.dll", EntryPoint = "GetWindowLong", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        /// <summary>
        /// The index that tells GetWindowLong and SetWindowLong to act on the window style.
        /// </summary>
        private const int GWL_STYLE = -16;

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        public static void ApplyWindowStyle(IntPtr hwnd, int value)
        {
            try
            {
                // For example, with WS_OVERLAPPEDWINDOW as value, & ~value keeps every other style
                // bit and clears only those five frame bits.
                SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) & ~value);
            }
            catch (TypeLoadException)
            {
                // No user32, or not these entries in it, off Windows (Mono): the window keeps its
                // style.
            }
        }

        public static void RemoveWindowStyle(IntPtr hwnd, int value)
        {
            // There is no catch here, so a missing user32 entry throws to the caller.
            SetWindowLong(hwnd, GWL_STYLE, GetWindowLong(hwnd, GWL_STYLE) | value);
        }
    }
}
