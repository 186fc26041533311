using System.ComponentModel;
using BradaNix.WindowsApi;

namespace BradaNix.TZTreeViews
{
    /// <summary>
    /// Tree view that applies the system's dark or light visual style through SetWindowTheme.
    /// </summary>
    public class TZTreeView : System.Windows.Forms.TreeView
    {
        private Themes.ThemeType theme;



        public TZTreeView()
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
            // Reading Handle creates the handle if needed.
            set
            {
                theme = value;
                NativeMethods.SetWindowTheme(Handle, Themes.ThemeUtils.IsDarkTheme(theme) ? "darkmode_explorer" : "explorer", null);
                Invalidate();
            }
        }
    }
}
