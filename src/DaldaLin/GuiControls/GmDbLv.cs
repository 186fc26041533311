/*
 * Shows a paged, scrollable list of image records taken from a GmLvDataAdaptor, as a column header
 * plus one GmLvRow child for each visible record. UpdateControls rebuilds everything. It lays out
 * both scroll bars and the header, works out how many rows fit, fetches that page starting at the
 * vertical scroll index, and creates fresh rows. The selection carries across by the md5 held in
 * each row's Tag. Vertical scrolling moves the first record and forces a full rebuild, while
 * horizontal scrolling only shifts the existing header and rows by a pixel offset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DaldaLin.DB;
using Microsoft.Data.Sqlite;

namespace DaldaLin.GuiControls
{
	public class  GmDbLv : System.Windows.Forms.UserControl
	{
        public delegate void SelectChanged(int value);

		/// <summary>
		/// Header whose Colmuns list gives the width of every cell and whose AllColumnsWidthPx
		/// sizes the header and each row.
		/// </summary>
		private GmLvColumnHeader hed = new GmLvColumnHeader();
		System.ComponentModel.Container? components = null;

		/// <summary>
		/// While this is null, UpdateControls lays out the header and scroll bars but shows no
		/// rows.
		/// </summary>
		private GmLvDataAdaptor? data_src = null;
		/// <summary>
		/// Setting a source returns to the first record and drops the current rows and the
		/// selection; it does not redraw, so callers must call UpdateControls afterwards.
		/// </summary>
		public GmLvDataAdaptor? DataSource {
			set {
				data_src = value;
                v_scroll_row_idx = 0;
				scrollBarV.ResetSlider();
				scrollBarH.ResetSlider();
				ClearRows();
            }
		}

        public List<GmColHederItem> Columns { get { return hed.Colmuns; } }

		private List<GmLvRow> rows = new List<GmLvRow>();
        public List<GmLvRow> Rows { get { return rows; } }
        public GmLvRow? SelectedRow { get; set; } = null;


        /// <summary>
        /// Number of rows that fit below the header, recomputed on each UpdateControls.
        /// </summary>
        private int max_view_rows;
		/// <summary>
		/// Absolute record index of the first shown row. It is set by the vertical scroll bar and
		/// used both as the page start and as the base of each row's Index.
		/// </summary>
		private int v_scroll_row_idx;

		/// <summary>
		/// Pixel offset subtracted from the X of the header and of every row to scroll them left.
		/// </summary>
		private int h_scroll_px;

		GmScrollBar scrollBarV = new GmScrollBar(false);
		GmScrollBar scrollBarH = new GmScrollBar(true);

        /// <summary>
        /// Called with the absolute record index after RowSelected has updated the highlight.
        /// </summary>
        public SelectChanged? SelectChangedEventHandler = null;

		private ContextMenuStrip ContextMenuStrip { get; set; } = null!;
		public GmDbLv()
		{
			InitializeComponent();

            scrollBarV.ScrollEventHandler += ScrollEventHandlerV;
			scrollBarH.ScrollEventHandler += ScrollEventHandlerH;

			Controls.Add(scrollBarV);
			Controls.Add(scrollBarH);
			Controls.Add(hed);

        }

		/// <summary>
		/// A null value becomes an empty cell text.
		/// </summary>
		private string NullOrStr(string? val)
		{
			return (val != null ? val : "");
		}

        private string NullOrStr(long? val)
        {
            return (val != null ? val.ToString()! : "");
        }

        /// <summary>
        /// Rows are removed both from the tracked list and by a type scan of Controls, so GmLvRow
        /// children added outside the list, such as a row FormMain took out of Rows, are also
        /// dropped. The rows are disposed, and the selection goes with them.
        /// </summary>
        public void ClearRows()
        {
			if (rows != null)
			{
				foreach (var it in rows)
				{
					this.Controls.Remove(it);
					it.Dispose();
				}
			}
			SelectedRow = null;
			// A copy is walked, as each removal shifts Controls.
			foreach (Control c in new System.Collections.ArrayList(Controls))
			{
				if (c.GetType() == typeof(GmLvRow))
				{
					Controls.Remove(c);
					c.Dispose();
				}
			}
			rows.Clear();
        }
        /// <summary>
        /// Only repositions, without rebuilding rows, so a horizontal scroll keeps the current rows
        /// and the selection.
        /// </summary>
        public void UpdateControlsLayoutH()
		{
			scrollBarH.Location = (new Point(0, this.Height - scrollBarH.BandWidth));
			scrollBarH.Size = (new System.Drawing.Size(this.Width - scrollBarV.BandWidth, scrollBarH.Height));
			hed.Location = new System.Drawing.Point(-h_scroll_px, 0);
            if (rows != null)
			{
				foreach (var it in rows)
				{
					it.Location = new System.Drawing.Point(-h_scroll_px, it.Location.Y);
				}
			}
        }

        public void UpdateControls()
		{
			long time_start = System.Environment.TickCount;

			SuspendLayout();
			// The selected record's md5 is read before ClearRows drops SelectedRow, so the
			// selection can be found again on the new rows.
			string? sel_md5 = (string?)SelectedRow?.Tag;
			ClearRows();

            scrollBarV.Location = (new System.Drawing.Point(this.Width - scrollBarV.BandWidth, 0));
			scrollBarV.Size = (new System.Drawing.Size(scrollBarV.Width, this.Height - scrollBarH.BandWidth));

			scrollBarH.Location = (new System.Drawing.Point(0, this.Height - scrollBarH.BandWidth));
			scrollBarH.Size = (new System.Drawing.Size(this.Width - scrollBarV.BandWidth, scrollBarH.Height));

			hed.Location = new Point(-h_scroll_px, 0);
			hed.Size = new Size(hed.AllColumnsWidthPx, 16);

			hed.RedrawAll();

			// A spare row is made only to read the row height. For example, a 302 px control with
			// a 16 px header and a 14 px bar gives (302-16-14)/16 = 17 rows by integer division.
			GmLvRow row_tmp = new GmLvRow();

			max_view_rows = (this.Height - hed.Height - scrollBarH.Height)/row_tmp.Height;

            if (data_src == null)
			{
				scrollBarV.ResetSlider();
				ResumeLayout();
				return;
            }

			int max_count = data_src.GetRecCount();
			scrollBarV.Minimum = 0;
			// When every record fits, the bar is hidden. Otherwise Maximum is set so that the last
			// page ends on the last record: 100 records with 16 visible rows give 100-15 = 85.
			if (max_count < max_view_rows)
			{
				scrollBarV.Maximum = (max_count);
				scrollBarV.Visible = false;
			}
			else
			{
                scrollBarV.Maximum = (max_count - (max_view_rows - 1));
                scrollBarV.Visible = true;
            }
			

			// The horizontal bar is hidden only when there are no records.
			if (max_count == 0)
			{
				scrollBarH.Visible = false;
			}
			else
			{
				scrollBarH.Visible = true;
			}


			scrollBarH.Minimum = (0);
			// The horizontal range is in pixels, the same unit as h_scroll_px, and is the total
			// column width less 100.
			scrollBarH.Maximum = (hed.AllColumnsWidthPx - 100);


            List<ListViewRecord> recs;
			// If the page fetch fails, the list stays empty, because the old rows have already
			// been cleared.
			if (!data_src.GetNextPage(v_scroll_row_idx, max_view_rows, out recs))
			{
				ResumeLayout();
				return;
			}

			// Rows carry absolute record indices that start at the first shown record, so
			// RowSelected and FocusNext work in the same numbering as v_scroll_row_idx.
			int rec_idx = v_scroll_row_idx;

			int vpos = 0;
			foreach (var rec in recs)
			{
				GmLvRow row = new GmLvRow();
				// Row n of the page sits at Y = 16*(n+1), below the 16 px header, and is shifted
				// left by the horizontal offset.
				row.Location = new System.Drawing.Point(-h_scroll_px, 16 * (vpos + 1));
				row.Size = new System.Drawing.Size(hed.AllColumnsWidthPx, 16);

				row.Index = rec_idx++;
				row.SelectChangedEventHandler = new GmLvRow.SelectChanged(RowSelected);
                row.KeyDown += GmLv_KeyDown;
				// The md5 identifies the record across rebuilds, and the selection restore below
				// matches on it.
				row.Tag = rec.img_rec.md5;

				AddRowItems(row, rec);

				// Each row gets this control's context menu, so right-clicking a row opens the
				// same menu.
				row.ContextMenuStrip = base.ContextMenuStrip;



                rows.Add(row);
				this.Controls.Add(row);
				vpos ++;
            }
			// The selection follows its record onto the new rows, so the list menu acts on a row
			// that is shown.
			SelectedRow = rows.Find(r => (string)r.Tag == sel_md5);
			SelectedRow?.UpdateSelectedColor(true);

            ResumeLayout();
			long time_end = System.Environment.TickCount;
			// The rebuild time in milliseconds, taken from TickCount, is written to the console.
			Console.WriteLine($"GmLv::UpdateControls --  {time_end - time_start} ms");
		}

        /// <summary>
        /// Adds the record's cells to the row. FormMain refills a renamed row with it, so the
        /// row keeps the header's column order.
        /// </summary>
        public void AddRowItems(GmLvRow row, ListViewRecord rec)
        {
				// Each cell takes its width from the header column at the running col_idx, so the
				// header needs at least the 15 columns filled here, in this order.
				int col_idx = 0;
                row.Items.Add(new GmLvi(rec.img_rec.name, hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi(NullOrStr(rec.tags), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi(NullOrStr(rec.count_tags), hed.Colmuns[col_idx++].Width));
                // Fail takes priority over Pass: a record with both counts above zero shows Fail,
                // and with neither the cell is empty.
                if (((rec.prop_rec.fail) > 0))
                {
                    row.Items.Add(new GmLvi(NullOrStr("Fail"), hed.Colmuns[col_idx++].Width));
                }else if (((rec.prop_rec.pass) > 0))
                {
                    row.Items.Add(new GmLvi(NullOrStr("Pass"), hed.Colmuns[col_idx++].Width));
                }
                else
                {
                    row.Items.Add(new GmLvi(NullOrStr(""), hed.Colmuns[col_idx++].Width));
                }
                row.Items.Add(new GmLvi(NullOrStr((rec.prop_rec.like)), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi(NullOrStr((rec.prop_rec.dislike)), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi(NullOrStr((rec.prop_rec.good)), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi(NullOrStr((rec.prop_rec.bad)), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi(((rec.img_rec.width)).ToString(), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi(((rec.img_rec.height)).ToString(), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi((rec.img_rec.file_create_date.ToString()), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi((rec.img_rec.file_last_update_date.ToString()), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi((rec.img_rec.reg_date.ToString()), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi((rec.img_rec.upd_date.ToString()), hed.Colmuns[col_idx++].Width));
                row.Items.Add(new GmLvi((rec.img_rec.md5), hed.Colmuns[col_idx++].Width));
        }

        /// <summary>
        /// Finds the row whose absolute Index matches, highlights and focuses it, and clears the
        /// highlight on all other rows. SelectedRow stays null when the index is not on the current
        /// page.
        /// </summary>
        public void RowSelected(int value)
		{
			SelectedRow = null;
			// The first pass highlights and focuses the match, and the second clears every other
			// row, so only the chosen row stays lit.
			foreach (var row in rows)
			{
				if (row.Index == value)
				{
					SelectedRow = row;
					row.UpdateSelectedColor(true);
					row.Focus();
				}	
			}

			for (int i = 0; i < rows.Count; i++)
			{
				if (rows[i].Index != value)
				{
                    rows[i].UpdateSelectedColor(false);

                }
			}

			// The handler is invoked even when no row on the page matched.
			SelectChangedEventHandler?.Invoke(value);
		}

		private void GmLv_Load(object sender, EventArgs e)
		{
            UpdateControls();
		}

		/// <summary>
		/// Resizing rebuilds the page because the number of rows that fit depends on Height.
		/// </summary>
		private void GmLv_SizeChanged(object sender, EventArgs e)
		{
			UpdateControls();
		}

		/// <summary>
		/// Every vertical scroll rebuilds all rows. The selection survives only if its record is
		/// still on the new page.
		/// </summary>
		public void ScrollEventHandlerV(int value)
		{
			v_scroll_row_idx = value;
			Console.WriteLine($"scroll v idx : {v_scroll_row_idx}");
			UpdateControls();
		}
        public void ScrollEventHandlerH(int value)
        {
            h_scroll_px = value;
            Console.WriteLine($"scroll h px : {h_scroll_px}");
            UpdateControlsLayoutH();
        }


		//----------------------------------------------------------------
		public void ScrollTo(int delta_lines)
		{
            scrollBarV.Value = ((scrollBarV.Value - delta_lines));
        }

		//----------------------------------------------------------------
		private void FocusPrev()
        {
		
		}

		//----------------------------------------------------------------
		private void FocusNext()
		{
            if (SelectedRow == null) return;
            // Index is absolute: the next row must still be on the current page.
            if (SelectedRow.Index >= v_scroll_row_idx + rows.Count - 1) return;

			// Moving down goes through RowSelected, so SelectChangedEventHandler fires just as it
			// does for a click.
			RowSelected(SelectedRow.Index + 1);
		}

		//----------------------------------------------------------------
		private void GmLv_KeyDown(object? sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Up:
					FocusPrev();
					break;
				case Keys.Down:
					FocusNext();
					break;
			}
		}

		private void GmLv_MouseClick(object? sender, MouseEventArgs e)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// GmLv
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "GmLv";
			this.Size = new System.Drawing.Size(636, 302);
			this.Load += new System.EventHandler(this.GmLv_Load);
			this.SizeChanged += new System.EventHandler(this.GmLv_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GmLv_KeyDown);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(GmLv_MouseClick);
			this.ResumeLayout(false);

		}
	}
}
