/*
 * Holds only the LayoutType choices, list, card and tile; the class itself has no state.
 */
using System.Collections.Generic;


namespace DaldaLin.GuiControls
{
    public class GmLvDef
    {
        public enum LayoutType
        {
            List,
            Card,
            Tile
        }

        public GmLvDef()
        {

        }
    }
}
