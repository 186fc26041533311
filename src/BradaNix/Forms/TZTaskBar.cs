/*
 * Finds Windows taskbar windows and works out which screen edge a taskbar sits on. TZTaskBarInfo
 * finds taskbars by their shell window class names through FindWindowEx or EnumWindows.
 * GetTaskBarInfo fills a TZTaskBar with the handle, bounds, edge, screen and the screen area the
 * taskbar leaves free. A TZTaskBar with Position None and no Screen means no match.
 */
using BradaNix.WindowsApi;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BradaNix.Forms
{
    class TZTaskBar
    {
        /// <summary>
        /// Plain data filled in by GetTaskBarInfo; WorkingArea is the screen bounds minus the
        /// taskbar's strip.
        /// </summary>
        public IntPtr HWnd;
        public Rectangle Rect;
        public Rectangle WorkingArea;
        public Screen Screen;
        public TZTaskBarPosition Position;

        public TZTaskBar()
        {
            this.Position = TZTaskBarPosition.None;
        }

        /// <summary>
        /// Gives the working-area edges, the position and a Primary marker, separated by tabs. It
        /// is empty for the unmatched result, whose Screen is null.
        /// </summary>
        public override string ToString()
        {
            if (this.Screen == null)
            {
                return "";
            }
            return this.WorkingArea.Left.ToString() + "\t"
                    + this.WorkingArea.Top.ToString() + "\t"
                    + this.WorkingArea.Right.ToString() + "\t"
                    + this.WorkingArea.Bottom.ToString() + "\t"
                    + this.Position.ToString() + "\t"
                    + (this.Screen.Primary ? "Primary" : "");
        }

    }

    class TZTaskBarInfo
    {
        public static Rectangle GetTaskBarRect 
        { 
            get 
            {
                // Only the primary taskbar class is looked up; the RECT's right and bottom edges
                // are turned into a width and height.
                IntPtr hwnd = NativeMethods.FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", "");
                NativeStructures.RECT rect;
                NativeMethods.GetWindowRect(hwnd, out rect);
                return new Rectangle(rect.Left, rect.Top, rect.Right - rect.Left, rect.Bottom - rect.Top);
            } 
        }

        public static Rectangle GetTaskBarScreenRect
        {
            get
            {
                nint hwnd = NativeMethods.FindWindowEx(IntPtr.Zero, IntPtr.Zero, "Shell_TrayWnd", "");
                // Takes the monitor nearest the tray window and returns its full bounds, not its
                // work area.
                IntPtr monitor = NativeMethods.MonitorFromWindow(hwnd, NativeMethods.MonitorDefaultTo.Nearest);
                NativeStructures.MONITORINFOEX info = new NativeStructures.MONITORINFOEX();
                NativeMethods.GetMonitorInfo(monitor, info);
                return new Rectangle(info.rcMonitor.Left, info.rcMonitor.Top, info.rcMonitor.Right - info.rcMonitor.Left, info.rcMonitor.Bottom - info.rcMonitor.Top);            }
        }

        public TZTaskBar GetTaskBarInfo(Screen targetScreen)
        {
            // Select is deferred, so each TZTaskBar is built only when the loop below reaches it.
            var tbs = NativeMethods.EnumWindows(h =>
            {
                var c = NativeMethods.GetClassName(h);
                return (c == "Shell_TrayWnd" || c == "Shell_SecondaryTrayWnd");

            }).Select(h =>
            {
                return new TZTaskBar()
                { HWnd = h, Rect = NativeMethods.GetWindowRect(h) };

            });

            foreach (var tb in tbs)
            {
                foreach (var s in Screen.AllScreens)
                {
                    if (targetScreen.DeviceName != s.DeviceName)
                    {
                        continue;
                    }

                    var rect = s.Bounds;

                    // A taskbar exactly as tall as the screen is vertical: Left if it covers the
                    // left edge, otherwise Right if it covers the right edge. For a 1920x1080
                    // screen at 0,0 and a taskbar from 0,0 to 48,1080, the result is Left with
                    // working area (48,0,1872,1080).
                    if (tb.Rect.Top == rect.Top && tb.Rect.Bottom == rect.Bottom)
                    {
                        if ((tb.Rect.Left <= rect.Left) && (rect.Left <= tb.Rect.Right))
                        {
                            tb.WorkingArea = new Rectangle(rect.Left + tb.Rect.Width, rect.Top, rect.Width - tb.Rect.Width, rect.Height);
                            tb.Position = TZTaskBarPosition.Left;
                            tb.Screen = s;
                            return tb;

                        }
                        else if ((tb.Rect.Left <= rect.Right)  && (rect.Right <= tb.Rect.Right))
                        {

                            tb.WorkingArea = new Rectangle(rect.Left, rect.Top, rect.Width - tb.Rect.Width, rect.Height);
                            tb.Position = TZTaskBarPosition.Right;
                            tb.Screen = s;
                            return tb;
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else if (tb.Rect.Left == rect.Left && tb.Rect.Right == rect.Right)
                    {
                        if ((tb.Rect.Top <= rect.Top) && (rect.Top <= tb.Rect.Bottom))
                        {
                            tb.WorkingArea = new Rectangle(rect.Left, rect.Top + tb.Rect.Height, rect.Width, rect.Height - tb.Rect.Height);
                            tb.Position = TZTaskBarPosition.Top;
                            tb.Screen = s;
                            return tb;
                        }
                        else if ((tb.Rect.Top <= rect.Bottom) && (rect.Bottom <= tb.Rect.Bottom))
                        {
                            tb.WorkingArea = new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height - tb.Rect.Height);
                            tb.Position = TZTaskBarPosition.Bottom;
                            tb.Screen = s;
                            return tb;

                        }
                        else
                        {
                            continue;
                        }
                    }
                }

            }
            // No taskbar lined up with an edge of the target screen.
            return new TZTaskBar();
        }

    }

}
