/*
 * Base colour table that turns UseSystemColors off so derived tables' own colours drive drawing.
 */
using System.Windows.Forms;

namespace BradaNix.Themes.ColorTables
{
    public class ColorTableBase : ProfessionalColorTable
    {
        public ColorTableBase()
        {
			UseSystemColors = false;
        }
	}
}
