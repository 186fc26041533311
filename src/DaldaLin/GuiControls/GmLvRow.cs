/*
 * Defines one list row. GmLvi describes a cell's kind, value and width, and GmLvRow turns its
 * Items into labels laid side by side. A click on any cell or on the row highlights it and reports
 * the row's Index through SelectChangedEventHandler, which GmDbLv wires to its RowSelected. Double
 * clicks are passed on through OnDoubleClick. Items are turned into labels only on Load and in
 * UpdateControls, so cells added after loading appear only once UpdateControls is called again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin.GuiControls
{
    public class GmLvi
    {
        /// <summary>
        /// Only Label cells become controls in GmLvRow.UpdateControls; other kinds are skipped.
        /// </summary>
        public enum EControlType
        {
            Label,
            Icon,
            IconAndLabel,
            Picture,
            EditBox
        }
        public EControlType ControlType { get; set; }
        /// <summary>
        /// For Label cells this is the text, which UpdateControls casts to string.
        /// </summary>
        public object Value { get; set; }
        public int Width { get; set; }
        /// <summary>
        /// Every cell built with this constructor is a Label.
        /// </summary>
        public GmLvi(string text, int width)
        {
            ControlType = EControlType.Label;
            Value = text;
            Width = width;
        }

    }
    public class  GmLvRow : System.Windows.Forms.UserControl
	{
        public delegate void SelectChanged(int value);
        public  SelectChanged? SelectChangedEventHandler = null;
        public EventHandler? OnDoubleClick = null;


        System.ComponentModel.Container? components = null;
        public List<GmLvi> Items { get { return items; } }

        List<GmLvi> items = new List<GmLvi>();
        List<Control> cols = new List<Control>();
        private ContextMenuStrip ContextMenuStrip { get; set; } = null!;

        /// <summary>
        /// Absolute record index set by the list, not the position within the page.
        /// </summary>
        public int Index { get; set; }

        public string GUID { get; set; } = null!;

        /// <summary>
        /// Declared on the row itself, so it is separate from the inherited Control.Tag. GmDbLv
        /// stores the record md5 here.
        /// </summary>
        public object? Tag { get; set; }

        public Image? Thumbnail_16x16 { get; set; }
        public Image? Thumbnail_32x32 { get; set; }
        public Image? Thumbnail_64x64 { get; set; }
        public Image? Thumbnail_128x128 { get; set; }
        public Image? Thumbnail_256x256 { get; set; }
        public Image? Thumbnail_512x512 { get; set; }

        public GmLvRow()
		{
            
            InitializeComponent();
		}

        //----------------------------------------------------------------
        public void UpdateControls() 
        {
            // Old labels are disposed and cleared first, so calling this again rebuilds the cells
            // from Items instead of adding duplicates.
            foreach (Control c in cols)
            {
                c.Dispose();
            }
            this.Controls.Clear();
            cols.Clear();



            int x = 0;
            for (var i = 0; i < items.Count; i++)
            {
                GmLvi item = items[i];

                // x moves on by each label's width, so the cells line up with the header when
                // Items follow the header's order and widths.
                if (item.ControlType == GmLvi.EControlType.Label )
                {
                    Label new_ctrl = new Label();
                    new_ctrl.Text = (string)item.Value;
                    new_ctrl.Width = item.Width;
                    new_ctrl.Location = new System.Drawing.Point(x, 0);
                    new_ctrl.BackColor = System.Drawing.Color.FromArgb(48, 48, 48); 
                    new_ctrl.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);                    

                    // Each label is wired to the row's handlers, because a click on a child label
                    // does not raise the row's own mouse events.
                    new_ctrl.MouseClick += GmLvRow_MouseClick;
                    new_ctrl.DoubleClick += GmLvRow_DoubleClick;
					new_ctrl.MouseDoubleClick += GmLvRow_MouseDoubleClick;

					Controls.Add(new_ctrl);
					cols.Add(new_ctrl);
                    new_ctrl.Invalidate();

                    x += new_ctrl.Width;
                }
            }
		}

        //----------------------------------------------------------------
        private void GmLvRow_Load(object sender, EventArgs e)
        {
			UpdateControls();
        }
        /// <summary>
        /// The row highlights itself before reporting. The list's RowSelected then repaints every
        /// row.
        /// </summary>
        private void GmLvRow_MouseClick(object? sender, MouseEventArgs e)
        {
            UpdateSelectedColor(true);

            SelectChangedEventHandler?.Invoke(Index);
        }

        /// <summary>
        /// Recolours the child labels, not the row's own background, so a row with no labels yet
        /// shows no change.
        /// </summary>
        public void UpdateSelectedColor(bool selected)
        {
            foreach (Control c in Controls)
            {
				if (selected)
				{
					c.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
				}
				else
				{
					c.BackColor = System.Drawing.Color.FromArgb(48, 48, 48); ;
				}
                    
			}
        }
        private void GmLvRow_MouseDoubleClick(object? sender, MouseEventArgs e)
        {
		}

		private void GmLvRow_KeyDown(object? sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// sender is whichever label, or the row itself, was double clicked.
		/// </summary>
		private void GmLvRow_DoubleClick(object? sender, EventArgs e)
		{
			OnDoubleClick?.Invoke(sender, e);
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
            // GmLvRow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
			this.ForeColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.Name = "GmLvRow";
            this.Size = new System.Drawing.Size(787, 16);
            this.Load += new System.EventHandler(this.GmLvRow_Load);
			this.DoubleClick += new System.EventHandler(GmLvRow_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GmLvRow_KeyDown);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GmLvRow_MouseClick);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GmLvRow_MouseDoubleClick);
			this.ResumeLayout(false);

        }
    }
}
