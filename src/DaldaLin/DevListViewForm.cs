/*
 * A development form that applies Dark.Net's dark theme, then fills the custom list view gmLv1
 * with sample data: ten header items made from "test" and 100, and ten rows of ten "test" cells
 * each.
 */
using Dark.Net;
using DaldaLin.GuiControls;
using System.Windows.Forms;

namespace DaldaLin
{
    public partial class DevListViewForm : Form
    {
        public DevListViewForm()
        {
            // The theme is applied before InitializeComponent builds the controls.
            var dn = DarkNet.Instance;

            dn.SetWindowThemeForms(this, Theme.Dark);


            InitializeComponent();

            for (int i = 0; i < 10; i++)
            {
                var it = new GmColHederItem("test", 100, "", null);
                this.gmLv1.Columns.Add(it);
            }

            for (int i = 0; i < 10; i++)
            {
                var row = new GmLvRow();

                for (int j = 0; j < 10; j++)
                {
                    GmLvi lvi = new GmLvi("test", 100);
                    row.Items.Add(lvi);
                }

                this.gmLv1.Rows.Add(row);
            }
        }

        private void DevListViewForm_Load(object sender, System.EventArgs e)
        {

        }
    }
}
