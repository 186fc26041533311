/*
 * A base Form holding native-window helpers for a custom-framed window. They extend the DWM frame
 * into the client area, switch the frame to dark mode, and map a screen point to a Win32 hit-test
 * code, so that edges resize and the top strip drags. SetClientAreaAndDarkMode applies the first
 * two in that order. Every helper uses Handle, so it creates the native window if needed.
 */
using BradaNix.WindowsApi;
using System.Drawing;
using System.Windows.Forms;
using static BradaNix.WindowsApi.NativeMethods;
using static BradaNix.WindowsApi.NativeStructures;

namespace BradaNix.Forms
{
    public class TZFormBase : Form
    {
        internal void SetClientAreaAndDarkMode(bool showTitleBar, bool isDarkMode)
        {
            SetClientArea(showTitleBar);
            SetDarkMode(isDarkMode);
        }

        internal void SetClientArea(bool showTitleBar)
        {
            // Either value of showTitleBar yields a one-pixel top margin; the other three sides
            // are zero.
            MARGINS margins = default;

            if (showTitleBar)
            {
                margins.topHeight = 1;
            }
            else
            {
                margins.topHeight = 1;
            }

            margins.bottomHeight = 0;
            margins.leftWidth = 0;
            margins.rightWidth = 0;

            _ = DwmExtendFrameIntoClientArea(Handle, ref margins);
        }

        internal void SetDarkMode(bool isDarkMode)
        {
            // The Before20h1 attribute is tried first. Only when that call returns non-zero, a
            // failure HRESULT, does the code set UseImmersiveDarkMode instead, then set the
            // preferred app mode and refresh the color policy. The value is a single int, hence
            // the size 4.
            if (DwmSetWindowAttribute(Handle, DwmWindowAttribute.UseImmersiveDarkModeBefore20h1, new[] { isDarkMode ? 1 : 0 }, 4) != 0)
            {
                if (isDarkMode)
                {
                    DwmSetWindowAttribute(Handle, DwmWindowAttribute.UseImmersiveDarkMode, new[] { 1 }, 4);
                    SetPreferredAppMode(PreferredAppMode.APPMODE_ALLOWDARK);
                    RefreshImmersiveColorPolicyState();
                }
                else
                {
                    DwmSetWindowAttribute(Handle, DwmWindowAttribute.UseImmersiveDarkMode, new[] { 0 }, 4);
                    SetPreferredAppMode(PreferredAppMode.APPMODE_DEFAULT);
                    RefreshImmersiveColorPolicyState();
                }
            }
        }

        /// <summary>
        /// Rows run top, middle, bottom and columns run left, middle, right; the center cell is
        /// HTCLIENT.
        /// </summary>
        private static readonly HitTests[,] _HitTestBorders = new[,]
        {
            { HitTests.HTTOPLEFT, HitTests.HTTOP, HitTests.HTTOPRIGHT },
            { HitTests.HTLEFT, HitTests.HTCLIENT, HitTests.HTRIGHT },
            { HitTests.HTBOTTOMLEFT, HitTests.HTBOTTOM, HitTests.HTBOTTOMRIGHT },
        };

        /// <summary>
        /// Picks a row and column from 8-pixel edge bands, then adjusts. Take Top=100, a 31-pixel
        /// title height and X mid-window: Y=103 gives row 0 with isTop, so HTTOP, while Y=120 is
        /// row 0 without isTop, so HTTOP turns into HTCAPTION. At Y=120 with X=Left+3 the corner
        /// drops to row 1, giving HTLEFT. A maximized window never reports HTTOP.
        /// </summary>
        internal HitTests GetHitTestResult(Rectangle windowPosition, Point mousePosition)
        {
            int row = 1;
            int column = 1;
            bool isTop = false;

            var titleBarHeight = SystemInformation.CaptionHeight + SystemInformation.FrameBorderSize.Height + NativeMethods.GetPaddingBorder();

            const int BORDER_SHADOW = 8;

            if (windowPosition.Top <= mousePosition.Y && mousePosition.Y < windowPosition.Top + titleBarHeight)
            {
                isTop = mousePosition.Y < windowPosition.Top + BORDER_SHADOW;
                row = 0;
            }
            else if (mousePosition.Y < windowPosition.Bottom && windowPosition.Bottom - BORDER_SHADOW <= mousePosition.Y)
            {
                row = 2;
            }

            if (windowPosition.Left <= mousePosition.X && mousePosition.X < windowPosition.Left + BORDER_SHADOW)
            {
                column = 0;
            }
            else if (mousePosition.X < windowPosition.Right && windowPosition.Right - BORDER_SHADOW <= mousePosition.X)
            {
                column = 2;
            }

            if (row == 0 && column != 1 && !isTop)
            {
                row = 1;
            }

            var result = _HitTestBorders[row, column];

            if (result == HitTests.HTTOP && !isTop)
            {
                result = HitTests.HTCAPTION;
            }
            else if (result == HitTests.HTTOP && WindowState == FormWindowState.Maximized)
            {
                result = HitTests.HTCAPTION;
            }

            return result;
        }

        protected int GetDpi()
        {
            return Others.TZUtils.GetDpiForWindow(Handle);
        }
    }
}
