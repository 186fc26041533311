/*
 * Implements a scrolling list view from child controls: a column header, one GmLvRow control per
 * row, and vertical and horizontal GmScrollBar instances. UpdateControls runs on load, on resize
 * and on vertical scroll. It places the scroll bars, works out how many rows fit, and moves every
 * row to a Y offset taken from its index minus the scrolled row index, rewiring each row's
 * handlers as it goes. Horizontal scrolling only shifts the header and rows left by the scrolled
 * pixel count. A row's selection flows into RowSelected, which recolours rows and passes the index
 * on to the parent's SelectChangedEventHandler; row double-clicks reach the parent's
 * OnDoubleClick. Rows added with AddRow get their position and Index only on the next
 * UpdateControls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin.GuiControls
{
    /// <summary>
    /// カラムのヘッダに表示する見出しアイテム
    /// </summary>
    public class GmColHederItem
    {
        /// <summary>
        /// カラムの幅。
        /// </summary>
        public int Width { get; set; }

        /// <summary>アイコン
        /// なし : null
        /// </summary>
        public Image Icon { get; set; }

        /// <summary>
        /// カラムのテキスト
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Text の アライメント
        /// </summary>
        public System.Windows.Forms.HorizontalAlignment TextAlign { get; set; }

        /// <summary>
        /// どのカラムのデータを使うかは、DB_Column_nameで管理する。
        /// </summary>
        public string DbColName { get; set; }
        /// <summary>
        /// Command run when the column header is clicked, with the column's DbColName.
        /// </summary>
        public CommunityToolkit.Mvvm.Input.RelayCommand<string> ClickedCommand { get; set; }

        /// <summary>
        /// Icon and TextAlign are not set here, so they keep their defaults: null and
        /// HorizontalAlignment.Left.
        /// </summary>
        public GmColHederItem(
            string text,
            int width,
            string db_col_name,
            CommunityToolkit.Mvvm.Input.RelayCommand<string> clickedCommand
        )
        {
            Text = text;
            Width = width;
            DbColName = db_col_name;
            ClickedCommand = clickedCommand;
        }
    }

    public partial class GmLv : UserControl
    {
        // EventHandler
        public delegate void SelectChanged(int value);
        /// <summary>
        /// A public delegate field rather than an event, so assigning it replaces any handler set
        /// before.
        /// </summary>
        public SelectChanged SelectChangedEventHandler;

        // 親からイベントハンドラを設定して使う
        public EventHandler OnDoubleClick = null;

        /// <summary>
        /// Recomputed by UpdateControls from the control height and the row height.
        /// </summary>
        private int max_view_rows = 0;  // 画面上、表示される最大行数
        /// <summary>
        /// Index of the first visible row, taken from the vertical scroll bar's value.
        /// </summary>
        private int v_scroll_row_idx = 0;
        /// <summary>
        /// Horizontal scroll in pixels; the header and the rows are placed at X = -h_scroll_px.
        /// </summary>
        private int h_scroll_px = 0;
        private GmLvColumnHeader hed = new GmLvColumnHeader();
        private List<GmLvRow> rows = new List<GmLvRow>();
        private GmScrollBar scrollBarV = new GmScrollBar(false);
        private GmScrollBar scrollBarH = new GmScrollBar(true);

        public List<GmColHederItem> Columns { get { return hed.Colmuns; } }

        public GmLvRow SelectedRow { get; set; } = null;

        /// <summary>
        /// Inside this class the name means this private property; UpdateControls hands the rows
        /// base.ContextMenuStrip, the inherited one.
        /// </summary>
        private ContextMenuStrip ContextMenuStrip { get; set; }


        /// <summary>
        /// 水平スクロールバーの追加と、Scroll イベントハンドラの設定
        /// </summary>
        public GmLv()
        {
            // Runs first so the Load, SizeChanged and input handlers are attached before the child
            // controls are added.
            this.InitializeComponent();

            scrollBarV.ScrollEventHandler += this.ScrollEventHandlerV;
            scrollBarH.ScrollEventHandler += this.ScrollEventHandlerH;

            this.Controls.Add(scrollBarV);
            this.Controls.Add(scrollBarH);
            this.Controls.Add(hed);
        }
        /// <summary>
        /// Maps null to an empty string; the long? overload below uses ToString for non-null
        /// values.
        /// </summary>
        private string NullOrStr(string val)
        {
            if (val != null)
            {
                return val;
            }
            return "";
        }
        private string NullOrStr(long? val)
        {
            if (val != null)
            {
                return val.ToString();
            }
            return "";
        }

        /// <summary>
        /// 全ての行を削除する。
        /// </summary>
        public void ClearRows()
        {
            // Scrolls back to the top, so the next layout starts with row 0.
            scrollBarV.Value = 0;
            v_scroll_row_idx = 0;

            if (rows != null)
            {
                foreach (GmLvRow item in rows)
                {
                    // Each row is detached from the control and disposed; the list itself is
                    // cleared at the end.
                    this.Controls.Remove(item);
                    item.Dispose();
                }
            }
            // Cleared so that the selection does not keep pointing at a disposed row.
            SelectedRow = null;

            // 何故か、リストから外しただけでは Controls から消えない。
            foreach (Control item in this.Controls)
            {
                if (item.GetType() == typeof(GmLvRow))
                {
                    this.Controls.Remove(item);
                }
            }

            rows.Clear();
        }

        public void AddRow(GmLvRow row)
        {
            this.rows.Add(row);
            this.Controls.Add(row);
            // Routes the row's double-clicks through GmLv_DoubleClick to the parent's
            // OnDoubleClick.
            row.OnDoubleClick = GmLv_DoubleClick;
        }

        /// <summary>
        /// Horizontal-only relayout: rows keep their Y and only their X changes, so a full
        /// UpdateControls is not needed.
        /// </summary>
        public void UpdateControlsLayoutH()
        {
            scrollBarH.Location = new Point(0, this.Height - scrollBarH.BandWidth);
            scrollBarH.Size = new Size(this.Width - scrollBarV.BandWidth, scrollBarH.Height);
            hed.Location = new Point(-h_scroll_px, 0);

            if (rows != null)
            {
                foreach (GmLvRow item in rows)
                {
                    item.Location = new Point(-h_scroll_px, item.Location.Y);
                }
            }
        }

        public void UpdateControls()
        {
            long time = Environment.TickCount;

            this.SuspendLayout();

            // The vertical bar sits on the right edge and leaves room for the horizontal band at
            // the bottom. The horizontal bar is narrowed by the vertical band width so the two do
            // not overlap.
            scrollBarV.Location = new Point(this.Width - scrollBarV.BandWidth, 0);
            scrollBarV.Size = new Size(scrollBarV.Width, this.Height - scrollBarH.BandWidth);

            scrollBarH.Location = new Point(0, this.Height - scrollBarH.BandWidth);
            scrollBarH.Size = new Size(this.Width - scrollBarV.BandWidth, scrollBarH.Height);

            hed.Location = new Point(-h_scroll_px, 0);
            // The header height of 16 matches the 16-pixel row pitch used when placing rows below.
            hed.Size = new Size(hed.AllColumnsWidthPx, 16);
            
            hed.RedrawAll();

            // 垂直スクロールバー
            {
                // A throwaway row supplies the row height. Example: 268 px left after the header
                // and the horizontal bar, with 16-px rows, gives max_view_rows = 16.
                GmLvRow tmp = new GmLvRow();
                max_view_rows = (this.Height - hed.Height - scrollBarH.Height) / tmp.Height;
                scrollBarV.Minimum = 0;
                if (rows.Count < max_view_rows)
                {
                    scrollBarV.Maximum = rows.Count;
                    scrollBarV.Visible = false;
                }
                else
                {
                    // Example: 40 rows with 16 visible gives Maximum = 40 - 15 = 25. With fewer
                    // rows than fit, the bar is hidden.
                    scrollBarV.Maximum = rows.Count - (max_view_rows - 1);
                    scrollBarV.Visible = true;
                }
            }

            // 水平スクロールバー
            {
                // The horizontal bar is shown only when there is at least one row.
                if (rows.Count == 0)
                {
                    scrollBarH.Visible = false;
                }
                else
                {
                    scrollBarH.Visible = true;
                }
                scrollBarH.Minimum = 0;
                scrollBarH.Maximum = hed.AllColumnsWidthPx - 100; 
            }

            int row_idx_orign = v_scroll_row_idx;

            int row_idx_view = 0;
            int i = 0;
            foreach (GmLvRow item in rows)
            {
                // Y = 16*(1+i) - 16*offset. With offset 0, row 0 sits just under the header; with
                // offset 3, row 3 lands at Y 16 and rows 0–2 move above the visible area. Every
                // row stays a child control; scrolling only moves them.
                item.Location = new Point(-h_scroll_px, 16 * (1 + row_idx_view) - 16 * row_idx_orign);
                item.Size = new Size(hed.AllColumnsWidthPx, 16);
                // Index is reassigned in list order on every layout, and RowSelected and FocusNext
                // compare against it.
                item.Index = i;
                item.SelectChangedEventHandler = this.RowSelected;
                // Removing first keeps repeated layouts from stacking duplicate KeyDown handlers;
                // removing a handler that is not attached does nothing.
                item.KeyDown -= GmLv_KeyDown;
                item.KeyDown += GmLv_KeyDown;
                item.ContextMenuStrip = base.ContextMenuStrip;
                item.UpdateControls();
                
                item.Invalidate();

                i += 1;
                row_idx_view += 1;
            }

            this.ResumeLayout();

            // Logs the layout time in milliseconds to the console.
            System.Console.WriteLine(string.Format("GmLv::UpdateControls --  {0} ms" ,  Environment.TickCount - time));
        }

        /// <summary>
        /// Finds the row with the given index, highlights and focuses it, and clears the selection
        /// colour on all other rows. The selection event is raised even when no row matches.
        /// </summary>
        public void RowSelected(int value)
        {
            SelectedRow = null;

            foreach (GmLvRow item in rows)
            {
                if (item.Index == value)
                {
                    SelectedRow = item;
                    item.UpdateSelectedColor(true);
                    // Focus moves keyboard input to the row, whose KeyDown is wired to
                    // GmLv_KeyDown, so arrow keys keep working after a click.
                    item.Focus();
                }
            }

            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].Index != value)
                {
                    rows[i].UpdateSelectedColor(false);
                }
            }

            if (this.SelectChangedEventHandler != null)
            {
                SelectChangedEventHandler(value);
            }
        }

        private void GmLv_Load(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void GmLv_SizeChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        /// <summary>
        /// Needs a full relayout, because every row's Y depends on the first-row index.
        /// </summary>
        public void ScrollEventHandlerV(int value)
        {
            this.v_scroll_row_idx = value;
            System.Console.WriteLine(string.Format("scroll v idx : {0}",this.v_scroll_row_idx));

            UpdateControls();
        }
        /// <summary>
        /// Only X positions depend on this value, so the lighter horizontal relayout is enough.
        /// </summary>
        public void ScrollEventHandlerH(int value)
        {
            this.h_scroll_px = value;
            System.Console.WriteLine(string.Format("scroll h px : {0}", this.h_scroll_px));
            UpdateControlsLayoutH();
        }

        public void ScrollTo(int delta_lines)
        {
            // Example: Value 5 with delta_lines 2 becomes 3.
            scrollBarV.Value = scrollBarV.Value - delta_lines; // 数値の変化方向が逆なので、符号反転した
        }

        private void FocusPrev()
        {
        }
        private void FocusNext()
        {
            if (this.SelectedRow == null)
            {
                return;
            }

            // The last row has no next row.
            if (this.SelectedRow.Index >= this.rows.Count - 1)
            {
                return;
            }

            RowSelected(this.SelectedRow.Index + 1);
        }

        private void GmLv_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Up:
                    FocusPrev();
                    return;
                // Keys other than Up and Down fall through the switch and are ignored.
                case System.Windows.Forms.Keys.Down:
                    FocusNext();
                    return;
            }
        }

        private void GmLv_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void GmLv_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void GmLv_DoubleClick(object sender, EventArgs e)
        {
            // Does nothing unless the parent has set OnDoubleClick.
            if (this.OnDoubleClick != null)
            {
                this.OnDoubleClick(sender, e);
            }
        }
    }
}
