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
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.FromArgb(24, 24, 24);
            ForeColor = Color.LightGray;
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
