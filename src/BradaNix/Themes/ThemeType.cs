namespace BradaNix.Themes
{
    /// <summary>
    /// Themes of TZForm and the TZ controls. NoStyle and NormalDark keep the system frame; the
    /// others draw their own title bar.
    /// </summary>
    public enum ThemeType
    {
        NoStyle,
        NormalDark,
        WindowsLight,
        WindowsDark,
        VS2010Light,
        VS2012Dark,
        VS2019Dark,
        VS2022Dark,
        HighContrast,
        Office2007,
        Custom,
    }

    public static class ThemeUtils
    {
        /// <summary>
        /// True for the themes that TZForm gives light text, so the controls take the dark system
        /// style.
        /// </summary>
        public static bool IsDarkTheme(ThemeType theme)
        {
            switch (theme)
            {
                case ThemeType.NormalDark:
                case ThemeType.WindowsDark:
                case ThemeType.VS2012Dark:
                case ThemeType.VS2019Dark:
                case ThemeType.VS2022Dark:
                case ThemeType.HighContrast:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True for the themes that keep the system title bar and frame.
        /// </summary>
        public static bool IsNormalTitleBar(ThemeType theme)
        {
            return theme == ThemeType.NoStyle || theme == ThemeType.NormalDark;
        }
    }
}
