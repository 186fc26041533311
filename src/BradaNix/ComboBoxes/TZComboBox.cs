/*
 * A ComboBox whose Theme property styles both the combo itself and its drop-down list. The combo
 * handle gets darkmode_cfd or cfd, and the list window found through GetComboBoxInfo gets
 * darkmode_explorer or explorer.
 */
using BradaNix.Themes;
using BradaNix.WindowsApi;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BradaNix.ComboBoxes
{
    public class TZComboBox : ComboBox
    {
        private ThemeType theme;

        public TZComboBox()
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

                NativeMethods.SetWindowTheme(this.Handle, ThemeUtils.IsDarkTheme(theme) ? "darkmode_cfd" : "cfd", null);
                NativeStructures.COMBOBOXINFO info = default;
                // cbSize must hold the struct's marshalled size before GetComboBoxInfo is called.
                // info.hwndList is the drop-down list's own window, so it is themed separately
                // from the combo handle.
                info.cbSize = Marshal.SizeOf(info);
                NativeMethods.GetComboBoxInfo(this.Handle, ref info);
                NativeMethods.SetWindowTheme(info.hwndList, ThemeUtils.IsDarkTheme(theme) ? "darkmode_explorer" : "explorer", null);

                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }
    }
}
