/*
 * Declares managed copies of Win32 structures for P/Invoke, with sequential layout so each field
 * sits at the offset the native API expects. Only field order and marshalling attributes matter
 * here; renaming a field is harmless, but reordering one or changing its type breaks every native
 * call that uses the structure.
 */
using System;
using System.Runtime.InteropServices;

namespace BradaNix.WindowsApi
{
    /// <summary>
    /// Win32 structures in their native field order.
    /// </summary>
    internal static class NativeStructures
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            /// <summary>
            /// By the Win32 convention Right and Bottom are exclusive, so width is Right - Left:
            /// Left 10 and Right 110 is 100 pixels.
            /// </summary>
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPOS
        {
            public IntPtr hwnd;
            public IntPtr hwndInsertAfter;
            public int x;
            public int y;
            public int width;
            public int height;
            public int flags;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MARGINS
        {
            public int leftWidth;
            public int rightWidth;
            public int topHeight;
            public int bottomHeight;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NCCALCSIZE_PARAMS
        {
            /// <summary>
            /// ByValArray inlines the three RECTs into the structure instead of passing a pointer,
            /// matching the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public RECT[] rgrc;
            /// <summary>
            /// Per Win32, this holds the address of a native WINDOWPOS, which the WINDOWPOS above
            /// mirrors.
            /// </summary>
            public IntPtr lppos;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct COMBOBOXINFO
        {
            /// <summary>
            /// Win32 requires cbSize to hold the structure size before GetComboBoxInfo is called.
            /// </summary>
            public int cbSize;
            public RECT rcItem;
            public RECT rcButton;
            public int stateButton;
            public IntPtr hwndCombo;
            public IntPtr hwndEdit;
            public IntPtr hwndList;
        }

        /// <summary>
        /// A class, so GetMonitorInfo fills the instance passed in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public class MONITORINFOEX
        {
            /// <summary>
            /// The marshalled size is 4 + 16 + 16 + 4 + 32 UTF-16 chars (64 bytes) = 104.
            /// </summary>
            public int cbSize = Marshal.SizeOf(typeof(MONITORINFOEX));
            public RECT rcMonitor;
            public RECT rcWork;
            public int dwFlags;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szDevice;
        }
    }
}
