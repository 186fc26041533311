using CommunityToolkit.Mvvm.Input;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DaldaLin.GuiControls
{
    /// <summary>
    /// One column header of GmLv; a click runs ClickedCommand with the column's DbColName
    /// (FormMain sorts the list by it).
    /// </summary>
    public class GmLvLabel : Label
    {
        public string DbColName { get; set; }
        public RelayCommand<string> ClickedCommand { get; set; }

        public GmLvLabel(string text)
        {
            Text = text;
            Height = 16;
            TextAlign = ContentAlignment.MiddleLeft;
            BackColor = Color.FromArgb(24, 24, 24);
            ForeColor = Color.LightGray;
        }

        /// <summary>
        /// The border is drawn here rather than by BorderStyle: in a 16 px label a border leaves
        /// 14 px, and Mono then draws no Japanese text at all (its fallback font's line is taller).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Black, ButtonBorderStyle.Solid);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickedCommand != null)
            {
                ClickedCommand.Execute(DbColName);
            }
        }
    }
}
