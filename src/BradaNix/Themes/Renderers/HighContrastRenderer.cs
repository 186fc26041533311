/*
 * Renderer for the high-contrast theme. On top of RendererBase it draws arrows on enabled items in
 * white and adds a thin line along the top of each horizontal separator. Its constructors chain
 * down to the third, which passes the colour table to RendererBase and sets both the text colour
 * and the white hover colour for the close button's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BradaNix.Themes.Renderers
{
    public class HighContrastRenderer : RendererBase
    {
        public HighContrastRenderer()
            : this(colorTable: null)
        {
        }

        public HighContrastRenderer(ProfessionalColorTable colorTable)
            : this(SystemColors.ControlText, colorTable)
        {
        }

        public HighContrastRenderer(Color foreColor, ProfessionalColorTable colorTable)
            : base(colorTable)
        {
            ForeColor = foreColor;
            CloseButtonHoverColor = Color.White;
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // enabled items get a white arrow
            if (e.Item.Enabled)
            {
                e.ArrowColor = Color.White;
            }
            // Disabled items keep the arrow colour already in the event args.
            base.OnRenderArrow(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            base.OnRenderSeparator(e);
            // Vertical separators keep only the base drawing. Horizontal ones get an extra line on
            // row 0, inset 2 px at each end; on a 100-wide item it runs from x 2 to 98.
            if (!e.Vertical)
            {
                using (Pen pen = new Pen(Color.FromArgb(44, 78, 89)))
                {
                    e.Graphics.DrawLine(pen, 2, 0, e.Item.Width - 2, 0);
                }
            }
        }
    }
}
