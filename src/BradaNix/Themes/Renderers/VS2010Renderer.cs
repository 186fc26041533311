/*
 * Renderer that keeps RendererBase's drawing and only sets the text colour and a white hover
 * colour for the close button's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BradaNix.Themes.Renderers
{
    public class VS2010Renderer : RendererBase
    {
        public VS2010Renderer()
            : this(colorTable: null)
        {
        }

        public VS2010Renderer(ProfessionalColorTable colorTable)
            : this(SystemColors.ControlText, colorTable)
        {
        }

        public VS2010Renderer(Color foreColor, ProfessionalColorTable colorTable)
            : base(colorTable)
        {
            ForeColor = foreColor;
            // White text sits on the red fill RendererBase paints for a hovered close button.
            CloseButtonHoverColor = Color.White;
        }
    }
}
