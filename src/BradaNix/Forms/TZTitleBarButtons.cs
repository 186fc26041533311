/*
 * Four title-bar item types derived from ToolStripButton and ToolStripLabel, none with behavior of
 * its own. The attribute offers each in the designer's item picker for ToolStrip and StatusStrip
 * hosts. The distinct types let code and the designer tell close, maximize, minimize and caption
 * items apart.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace BradaNix.Forms
{
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
                                       ToolStripItemDesignerAvailability.StatusStrip)]
    public class TZTitleBarCloseButton : ToolStripButton
    {
        public TZTitleBarCloseButton()
        {
        }
    }

    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
                                       ToolStripItemDesignerAvailability.StatusStrip)]
    public class TZTitleBarMaxButton : ToolStripButton
    {
        public TZTitleBarMaxButton()
        {
        }
    }

    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
                                       ToolStripItemDesignerAvailability.StatusStrip)]
    public class TZTitleBarMinButton : ToolStripButton
    {
        public TZTitleBarMinButton()
        {
        }
    }

    /// <summary>
    /// Without an access modifier this class is internal, unlike the three public buttons.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
                                       ToolStripItemDesignerAvailability.StatusStrip)]
    class TZTitleBarText : ToolStripLabel
    {

    }
}
