/*
 * A list view whose Theme setter applies a native visual style to both the list window and its
 * separate column-header window.
 */
using System.ComponentModel;
using System.Windows.Forms;
using static BradaNix.WindowsApi.NativeConstants;
using static BradaNix.WindowsApi.NativeMethods;

namespace BradaNix.TZListViews
{
    public class TZListView : ListView
    {
        private Themes.ThemeType theme;



        public TZListView()
        {
            DoubleBuffered = true;
            
            // Owner drawing is switched on, but both draw overrides set DrawDefault, so the system
            // still paints headers and items.
            OwnerDraw = true;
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
                // The header is its own window, fetched with LVM_GETHEADER. In dark mode it takes
                // the items-view style rather than the explorer one, and both return values are
                // discarded.
                _ = SetWindowTheme(SendMessage(Handle, LVM_GETHEADER, 0, 0), Themes.ThemeUtils.IsDarkTheme(theme) ? "darkmode_itemsview" : "explorer", null);
                _ = SetWindowTheme(Handle, Themes.ThemeUtils.IsDarkTheme(theme) ? "darkmode_explorer" : "explorer", null);
                Invalidate();
            }
        }



        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
        }



        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            base.OnDrawColumnHeader(e);

            e.DrawDefault = true;
        }



        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            base.OnDrawItem(e);

            e.DrawDefault = true;
        }
    }
}
