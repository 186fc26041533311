/*
 * Draws the header strip as one GmLvLabel for each entry in Colmuns, placed left to right when the
 * control loads, and sums their widths into AllColumnsWidthPx. GmDbLv fills Colmuns through its
 * Columns property and reads AllColumnsWidthPx to size the header and every row. The labels are
 * built only in the Load handler, so the columns must be in the list before the header loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin.GuiControls
{
    public class GmLvColumnHeader : System.Windows.Forms.UserControl
    {
        System.ComponentModel.Container? components = null;

        /// <summary>
        /// Stays zero until Load runs, which resets it and rebuilds the total.
        /// </summary>
        public int AllColumnsWidthPx { get; set; }
        public List<GmColHederItem> Colmuns = new List<GmColHederItem>();
        List<Control> cols = new List<Control>();

        public GmLvColumnHeader()
        {
            InitializeComponent();
        }

        //----------------------------------------------------------------
        private void GmLvColumnHeader_Load(object sender, EventArgs e)
        {
            AllColumnsWidthPx = 0;
            int x = 0;
            for (int i = 0; i < Colmuns.Count; i++)
            {
                var col = Colmuns[i];

                GmLvLabel new_ctrl = new GmLvLabel(col.Text);
                new_ctrl.Width = col.Width;
                // x holds the previous label's left edge, and each new label starts one previous
                // width further on. With widths 100 and 80, the second label starts at 100 and the
                // third at 180.
                if (i == 0)
                {
                    new_ctrl.Location = new System.Drawing.Point(0, 0);
                }
                else
                {
                    new_ctrl.Location = new System.Drawing.Point(x + Colmuns[i - 1].Width );

                }

                x = new_ctrl.Location.X;
                // The label copies the column's DbColName and ClickedCommand, so a click on it
                // acts for that column.
                new_ctrl.DbColName = col.DbColName;
                new_ctrl.ClickedCommand = col.ClickedCommand;

                AllColumnsWidthPx +=  col.Width;

                Controls.Add(new_ctrl);
                cols.Add(new_ctrl);

            }
        }

        //----------------------------------------------------------------
        public void RedrawAll()
        {
            // Only invalidates the existing labels; it does not rebuild them if Colmuns has
            // changed.
            foreach (var col in Controls)
            {
                ((Control)col).Invalidate();
            }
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
            // GmLvColumnHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(32, 32, 32);
            this.Name = "GmLvColumnHeader";
            this.Size = new System.Drawing.Size(582, 36);
            this.Load += new System.EventHandler(this.GmLvColumnHeader_Load);
            this.ResumeLayout(false);

        }
    }
}
