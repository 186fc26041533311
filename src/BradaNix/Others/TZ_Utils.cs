/*
 * Keeps fixed title-bar sizes and static helpers: a version label read from the running assembly,
 * scaling of integers, points and sizes by a ratio with rounding, and a pass-through to the native
 * per-window DPI query.
 */
using System;
using System.Drawing;
using System.Reflection;
using static BradaNix.WindowsApi.NativeConstants;
using static BradaNix.WindowsApi.NativeMethods;

namespace BradaNix.Others
{
    public class TZConstraints
    {
        public const int LOGICAL_DPI = 96;

        /// <summary>
        /// Private, so the class can't be instantiated; every member is const or static.
        /// </summary>
        private TZConstraints()
        {
            // no-op
        }

        internal static readonly int TitleBarHeight = 30;
        /// <summary>
        /// Evaluates to 45 by 29. It reads TitleBarHeight, which must stay declared above it
        /// because static field initializers run in textual order.
        /// </summary>
        internal static readonly Size TitleBarButtonSize = new Size(45, TitleBarHeight - 1);
    }




    public class TZUtils
    {
        public static string VersionText
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;

                // If the assembly has no version, null-conditional access leaves each part empty.
                // The revision number is not included.
                return $"Dark Mode Form - V{version?.Major}.{version?.Minor}.{version?.Build}";
            }
        }



        public static int MulDiv(int number, int numerator, int denominator)
        {
            // Multiplies in long so the product can't overflow int, then adds half the denominator
            // so a non-negative result rounds to nearest. Example: 5 * 144 / 96 is 7.5 and returns
            // 8. A zero denominator throws, and the final cast wraps if the result exceeds the int
            // range.
            return (int)(((long)number * numerator + (denominator >> 1)) / denominator);
        }



        public static Point MulDiv(Point point, int numerator, int denominator)
        {
            int x = MulDiv(point.X, numerator, denominator);
            int y = MulDiv(point.Y, numerator, denominator);

            return new Point(x, y);
        }



        public static Size MulDiv(Size size, int numerator, int denominator)
        {
            int width = MulDiv(size.Width, numerator, denominator);
            int height = MulDiv(size.Height, numerator, denominator);

            return new Size(width, height);
        }



        public static int GetDpiForWindow(IntPtr hWnd)
        {
            return WindowsApi.NativeMethods.GetDpiForWindow(hWnd);
        }
    }
}
