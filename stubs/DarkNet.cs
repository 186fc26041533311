// Stand-in for the Dark.Net package (dark Windows title bars), which is not served here.
// Only what DaldaLin calls; there is no Windows title bar to theme, so each call does nothing.
using System.Windows.Forms;

namespace Dark.Net
{
    public enum Theme
    {
        Auto,
        Light,
        Dark
    }

    public class DarkNet
    {
        public static DarkNet Instance { get; } = new DarkNet();

        public void SetCurrentProcessTheme(Theme theme)
        {
        }

        public void SetWindowThemeForms(Form window, Theme theme)
        {
        }
    }
}
