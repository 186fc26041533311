/*
 * A CheckBox with a Theme property: assigning it records the value, hands the control's handle to
 * SetWindowTheme with darkmode_explorer for a dark theme or explorer otherwise, then invalidates
 * so the new style is painted.
 */
using BradaNix.Themes;
using BradaNix.WindowsApi;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace BradaNix.CheckBoxes
{
    public class TZCheckBox : CheckBox
    {
        private ThemeType theme;

        public TZCheckBox()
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

                // Reading Handle here creates the native window if it does not exist yet.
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
