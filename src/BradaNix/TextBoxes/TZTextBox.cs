/*
 * A text box that stores a theme value and applies the matching native dark or light visual style
 * when it is set.
 */
using System.ComponentModel;
using BradaNix.WindowsApi;

namespace BradaNix.TextBoxes
{
    public class TZTextBox : System.Windows.Forms.TextBox
    {
        private Themes.ThemeType theme;



        public TZTextBox()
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
                NativeMethods.SetWindowTheme(Handle, Themes.ThemeUtils.IsDarkTheme(theme) ? "darkmode_explorer" : "explorer", null);
                Invalidate();
                // UpdateWindow paints the region just invalidated right away, instead of waiting
                // for the next paint message from the queue.
                _ = NativeMethods.UpdateWindow(Handle);
            }
        }



        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }
    }
}
