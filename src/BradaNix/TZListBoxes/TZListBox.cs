/*
 * A list box that stores a theme value and, when it is set, applies the matching native dark or
 * light visual style to its window.
 */
using System.ComponentModel;
using BradaNix.WindowsApi;

namespace BradaNix.TZListBoxes
{
    public class TZListBox : System.Windows.Forms.ListBox
    {
        private Themes.ThemeType theme;



        public TZListBox()
        {
            DoubleBuffered = true;
        }



        [Category("テーマ")]
        [Description("テーマを取得または設定します。")]
        public Themes.ThemeType Theme
        {
            get
            {
                return theme;
            }
            set
            {
                theme = value;
                // Reading Handle creates the window if it doesn't exist yet. Invalidate then
                // repaints with the new style.
                NativeMethods.SetWindowTheme(Handle, Themes.ThemeUtils.IsDarkTheme(theme) ? "darkmode_explorer" : "explorer", null);
                Invalidate();
            }
        }



        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }
    }
}
