namespace BradaNix.WindowsApi
{
    internal static class NativeConstants
    {
        public const int LVM_GETHEADER = 0x101F;
    }

    /// <summary>
    /// Window messages, system commands and hit-test codes that TZForm handles.
    /// </summary>
    internal static class NativeConsts
    {
        public const int WM_ACTIVATE = 0x0006;
        public const int WM_WINDOWPOSCHANGING = 0x0046;
        public const int WM_NCCALCSIZE = 0x0083;
        public const int WM_NCHITTEST = 0x0084;
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        public const int WM_NCLBUTTONDBLCLK = 0x00A3;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int WM_ENTERSIZEMOVE = 0x0231;
        public const int WM_EXITSIZEMOVE = 0x0232;
        public const int WM_DPICHANGED = 0x02E0;

        public const int SC_MINIMIZE = 0xF020;
        public const int SC_MAXIMIZE = 0xF030;
        public const int SC_RESTORE = 0xF120;

        public const int HTCAPTION = 2;
    }

    /// <summary>
    /// WM_NCHITTEST results.
    /// </summary>
    internal enum HitTests
    {
        HTCLIENT = 1,
        HTCAPTION = 2,
        HTLEFT = 10,
        HTRIGHT = 11,
        HTTOP = 12,
        HTTOPLEFT = 13,
        HTTOPRIGHT = 14,
        HTBOTTOM = 15,
        HTBOTTOMLEFT = 16,
        HTBOTTOMRIGHT = 17,
    }

    /// <summary>
    /// The screen edge a taskbar sits on.
    /// </summary>
    internal enum TZTaskBarPosition
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
    }
}
