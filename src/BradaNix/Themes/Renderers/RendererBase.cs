/*
 * Shared ToolStrip renderer behind the theme renderers. It copies its ForeColor onto each strip it
 * is attached to and paints DPI-scaled sizing-grip dots on status strips. It also draws
 * backgrounds for the title bar min, max and close buttons, and draws check marks as a font glyph
 * in place of the item image. Text on every item is forced to ForeColor, except a hovered close
 * button, which takes CloseButtonHoverColor. Colours come from the ColorTable given to the
 * constructor. In RendererBase itself CloseButtonHoverColor keeps its default value; only
 * subclasses set it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BradaNix.Forms;
using BradaNix.WindowsApi;

namespace BradaNix.Themes.Renderers
{
	public class RendererBase : ToolStripProfessionalRenderer
	{
        #region Fields 

        protected Color CloseButtonHoverColor { get; set; }
        public Color ForeColor { get; set; }
        /// <summary>
        /// Six 2x2 dots in logical pixels. Their X and Y are distances back from the strip's right
        /// and bottom edges, giving columns of three, two and one dots at offsets 5, 8 and 11.
        /// </summary>
        private static Rectangle[] sizeGripRectangles =
            new Rectangle[6] { new Rectangle(11, 5, 2, 2), new Rectangle(8, 8, 2, 2), new Rectangle(8, 5, 2, 2),
                         new Rectangle(5, 11, 2, 2), new Rectangle(5, 8, 2, 2), new Rectangle(5, 5, 2, 2) };

		#endregion Fields 

		#region Constructors 

		public RendererBase()
			: this(colorTable: null)
		{
		}

		public RendererBase(ProfessionalColorTable colorTable)
			: this(SystemColors.ControlText, colorTable)
		{
		}

        public RendererBase(Color foreColor, ProfessionalColorTable colorTable)
            : base(colorTable)
        {
            ForeColor = foreColor;
        }

		#endregion Constructors 

		#region Methods 

        /// <summary>
        /// Runs when the renderer is attached to a strip. The strip's ForeColor set here is later
        /// read by OnRenderItemCheck for the glyph on enabled items.
        /// </summary>
        protected override void Initialize(ToolStrip toolStrip)
        {
            base.Initialize(toolStrip);
            toolStrip.ForeColor = ForeColor;
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBorder(e);
        }

        protected override void OnRenderStatusStripSizingGrip(ToolStripRenderEventArgs e)
        {
            Graphics g = e.Graphics;
            // Non-status strips get no grip at all, not even the base one.
            if (!(e.ToolStrip is StatusStrip))
            {
                return;
            }

            Rectangle[] paintRects = new Rectangle[sizeGripRectangles.Length];
            // Mono's Control has no LogicalToDeviceUnits; the window's DPI scales the same way.
            int dpi = NativeMethods.GetDpiForWindow(e.ToolStrip.Handle);
            for (int i = 0; i < sizeGripRectangles.Length; i++)
            {
                // Rectangle is a struct, so editing scaled leaves the shared static table
                // untouched.
                Rectangle scaled = sizeGripRectangles[i];
                scaled.X = Others.TZUtils.MulDiv(scaled.X, dpi, Others.TZConstraints.LOGICAL_DPI);
                scaled.Y = Others.TZUtils.MulDiv(scaled.Y, dpi, Others.TZConstraints.LOGICAL_DPI);
                scaled.Width = Others.TZUtils.MulDiv(scaled.Width, dpi, Others.TZConstraints.LOGICAL_DPI);
                scaled.Height = Others.TZUtils.MulDiv(scaled.Height, dpi, Others.TZConstraints.LOGICAL_DPI);
                // Turns offsets into positions from the right and bottom edges; a scaled X of 11
                // on a 300-wide strip becomes 289.
                scaled.X = e.ToolStrip.Width - scaled.X;
                scaled.Y = e.ToolStrip.Height - scaled.Y;
                paintRects[i] = scaled;
            }
            
            using (SolidBrush brush = new SolidBrush(SystemColors.ControlDark))
            {
                g.FillRectangles(brush, paintRects);
            }
        }

		protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
		{
            // The three title bar button types are painted entirely here and never reach the base.
            // When not hovered they get no background at all.
            if (e.Item is TZTitleBarMinButton || e.Item is TZTitleBarMaxButton || e.Item is TZTitleBarCloseButton)
            {
                // The fill is one pixel narrower than the item, while the hover border below uses
                // the button's full size.
                Rectangle bounds = new Rectangle(0, 0, e.Item.Width - 1, e.Item.Height);
                ToolStripButton button = e.Item as ToolStripButton;
                Rectangle imageBounds = new Rectangle(Point.Empty, button.Size);

                // A hovered close button gets a solid red fill and no border, unlike the min and
                // max buttons.
                if (e.Item is TZTitleBarCloseButton && e.Item.Selected)
                {
                    e.Graphics.FillRectangle(Brushes.Red, bounds);
	  	        } 
                else if (e.Item.Selected)
                {
                    using (Brush brush = new LinearGradientBrush(bounds, ColorTable.ButtonSelectedGradientBegin, ColorTable.ButtonSelectedGradientEnd, LinearGradientMode.Vertical))
                    {
                        e.Graphics.FillRectangle(brush, bounds);
                        using (Pen pen = new Pen(ColorTable.ButtonSelectedBorder))
                        {
                            e.Graphics.DrawRectangle(pen, imageBounds.X, imageBounds.Y, imageBounds.Width - 1, imageBounds.Height - 1);
                        }
                    }
                }

                return;
            }
            base.OnRenderButtonBackground(e);
		}

		protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
		{
            int dpi = NativeMethods.GetDpiForWindow(e.ToolStrip.Handle);
            // Any DPI other than LOGICAL_DPI counts as scaled, whether higher or lower.
            bool hi = dpi != Others.TZConstraints.LOGICAL_DPI;

            // At logical DPI the box spans the item height minus 2 from y 1. Otherwise it is the
            // image height plus 2, centred. For a 22-high item with a 16x16 image at left 4, that
            // gives (2, 1, 24, 20) or (2, 2, 24, 18).
            Rectangle rectangle = hi ? 
                new Rectangle(e.ImageRectangle.Left - 2, (e.Item.Height - e.ImageRectangle.Height) / 2 - 1, e.ImageRectangle.Width + 4, e.ImageRectangle.Height + 2) :
                new Rectangle(e.ImageRectangle.Left - 2, 1, e.ImageRectangle.Width + 4, e.Item.Height - 2);
            
            Graphics g = e.Graphics;
            
            if (!ColorTable.UseSystemColors)
            {
                // Pressed wins over selected, which wins over the plain background.
                Color color = e.Item.Selected ? ColorTable.CheckSelectedBackground : ColorTable.CheckBackground;
                color = e.Item.Pressed ? ColorTable.CheckPressedBackground : color;
                using (Brush brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, rectangle);
                    using (Pen pen = new Pen(ColorTable.ButtonSelectedBorder))
                    {
                        g.DrawRectangle(pen, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
                    }
                }
            }
            else if (e.Item.Pressed)
            {
                // With system colours on, a pressed item gets the pressed fill.
                RenderPressedButtonFill(g, rectangle);
                g.DrawRectangle(SystemPens.Highlight, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
            }
            else
            {
                // Every other item gets the selected fill, whether or not it is hovered.
                RenderSelectedButtonFill(g, rectangle);
                g.DrawRectangle(SystemPens.Highlight, rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
            }

            // e.Image only decides whether anything is drawn; the mark itself is a single
            // character from the Segoe MDL2 Assets font.
            Image checkImage = e.Image;
            if ((rectangle != Rectangle.Empty) && (checkImage != null))
            {
                // Disabled items use a fixed colour (109, 109, 109) in place of the strip colour.
                Color foreColor = e.Item.Enabled ? e.ToolStrip.ForeColor : Color.FromArgb(109, 109, 109);

                // Converts the image width in pixels to points at the window DPI; 16 px at a DPI
                // of 96 gives 12.
                int fontSize = (int)System.Math.Round(e.ImageRectangle.Width * 72d / dpi);
                using (Font segoeMDL2Assets = new Font("Segoe MDL2 Assets", fontSize, FontStyle.Regular))
                {
                    TextRenderer.DrawText(e.Graphics, '\xE73E'.ToString(), segoeMDL2Assets, rectangle, foreColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

		protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
		{
            // Every item's text uses the renderer's colour, which overrides any per-item
            // ForeColor; a hovered close button takes the hover colour on its red fill.
            e.TextColor = e.Item is TZTitleBarCloseButton && e.Item.Selected ? CloseButtonHoverColor : ForeColor;

            // Title bar text is drawn here with the strip's font inside the item's own bounds,
            // with an ellipsis when it does not fit, and the base is skipped.
            if (e.Item is TZTitleBarText)
            {
                TextRenderer.DrawText(e.Graphics, e.Item.Text, e.ToolStrip.Font, new Rectangle(0, 0, e.Item.Size.Width, e.Item.Size.Height), e.TextColor, TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
                return;
            }

            base.OnRenderItemText(e);
		}

		private void RenderPressedButtonFill(Graphics g, Rectangle bounds)
		{
			// An empty rectangle is skipped, since LinearGradientBrush rejects a zero width or
			// height.
			if (bounds.Width == 0 || bounds.Height == 0)
			{
				return;
			}
			// With system colours off the fill is a vertical gradient. Otherwise the solid
			// highlight colour below is used.
			if (!ColorTable.UseSystemColors)
			{
				using (Brush brush = new LinearGradientBrush(bounds, ColorTable.ButtonPressedGradientBegin, ColorTable.ButtonPressedGradientEnd, LinearGradientMode.Vertical))
				{
					g.FillRectangle(brush, bounds);
					return;
                }
			}

            using (Brush brush = new SolidBrush(ColorTable.ButtonPressedHighlight))
            {
                g.FillRectangle(brush, bounds);
            }
        }

		private void RenderSelectedButtonFill(Graphics g, Rectangle bounds)
		{
			// The same zero-size guard and gradient-or-solid choice as the pressed fill, but using
			// the selected colours.
			if (bounds.Width == 0 || bounds.Height == 0)
			{
				return;
			}
			if (!ColorTable.UseSystemColors)
			{
				using (Brush brush = new LinearGradientBrush(bounds, ColorTable.ButtonSelectedGradientBegin, ColorTable.ButtonSelectedGradientEnd, LinearGradientMode.Vertical))
				{
					g.FillRectangle(brush, bounds);
					return;
				}
			}

            using (Brush brush = new SolidBrush(ColorTable.ButtonSelectedHighlight))
            {
                g.FillRectangle(brush, bounds);
            }
        }

		#endregion Methods 
	}
}
