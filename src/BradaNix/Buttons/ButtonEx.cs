/*
 * Two standard WinForms controls, a button and a numeric up-down, each gain a designer-visible
 * Theme property. Setting Theme stores the value and asks ThemeUtils whether it is dark. It then
 * passes the matching visual-style class name to SetWindowTheme for the control's handle and
 * repaints. The getter only returns the stored value.
 */
using BradaNix.Themes;
using BradaNix.WindowsApi;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace BradaNix.Buttons
{
    [SuppressMessage("Naming", "CA1708:識別子は大文字と小文字のみが異なるだけではなく、異なる必要があります", Justification = "<保留中>")]
    public class TZButton : Button
    {
        private ThemeType theme;

        public TZButton()
        {
            this.DoubleBuffered = true;
        }

        [Category("テーマ")]
        [Description("テーマを取得または設定します。")]
        public ThemeType Theme
        {
            get
            {
                return theme;
            }
            set
            {
                this.theme = value;

                // Reading Handle creates the native window if it does not exist yet, so assigning
                // Theme before the control is shown forces handle creation. Dark themes get
                // darkmode_explorer and all others get explorer.
                NativeMethods.SetWindowTheme(this.Handle, ThemeUtils.IsDarkTheme(theme) ? "darkmode_explorer" : "explorer", null);

                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }
    }

    public class TZNumericUpDown : NumericUpDown
    {
        private ThemeType theme;

        public TZNumericUpDown()
        {
            this.DoubleBuffered = true;
        }

        [Category("テーマ")]
        [Description("テーマを取得または設定します。")]
        public ThemeType Theme
        {
            get
            {
                return theme;
            }
            set
            {
                this.theme = value;

                NativeMethods.SetWindowTheme(this.Handle, ThemeUtils.IsDarkTheme(theme) ? "darkmode_explorer" : "explorer", null);

                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }
    }

}
