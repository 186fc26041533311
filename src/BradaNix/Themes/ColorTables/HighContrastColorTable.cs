/*
 * High-contrast palette for the professional ToolStrip renderers. Nearly every surface, gradient,
 * grip and separator colour is (0, 0, 0). Check-box backgrounds and menu borders use (111, 195,
 * 223), and the selected-button border uses (243, 133, 24). Each property is a fixed read-only
 * override. The constructor adds nothing to ColorTableBase, which turns UseSystemColors off; that
 * sends RendererBase's check and button fills down their colour-table branches.
 */
using System.Drawing;

namespace BradaNix.Themes.ColorTables
{
    public class HighContrastColorTable : ColorTableBase
    {
        public HighContrastColorTable()
            : base()
        {
        }

        /// <summary>
        /// Checked, pressed and selected button colours use one value at begin, middle and end, so
        /// the vertical gradient fills RendererBase builds from them come out flat.
        /// </summary>
        public override Color ButtonCheckedGradientBegin
        {
            get { return Color.FromArgb(0, 0, 0); }
        }

        public override Color ButtonCheckedGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color ButtonCheckedGradientMiddle => Color.FromArgb(0, 0, 0);

        public override Color ButtonCheckedHighlight => Color.FromArgb(0, 0, 0);

        public override Color ButtonCheckedHighlightBorder => Color.FromArgb(0, 0, 0);

        public override Color ButtonPressedBorder => Color.FromArgb(0, 0, 0);

        /// <summary>
        /// RendererBase.RenderPressedButtonFill builds its vertical gradient from this and
        /// ButtonPressedGradientEnd while UseSystemColors is false.
        /// </summary>
        public override Color ButtonPressedGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color ButtonPressedGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color ButtonPressedGradientMiddle => Color.FromArgb(0, 0, 0);

        /// <summary>
        /// RendererBase uses this solid pressed fill only when ColorTable.UseSystemColors is true.
        /// </summary>
        public override Color ButtonPressedHighlight => Color.FromArgb(0, 0, 0);

        public override Color ButtonPressedHighlightBorder => Color.FromArgb(0, 0, 0);

        /// <summary>
        /// This is the one button colour that is not (0, 0, 0). RendererBase outlines hovered min
        /// and max title bar buttons with it, and every check-box frame whenever system colours are
        /// off.
        /// </summary>
        public override Color ButtonSelectedBorder => Color.FromArgb(243, 133, 24);

        public override Color ButtonSelectedGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color ButtonSelectedGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color ButtonSelectedGradientMiddle => Color.FromArgb(0, 0, 0);

        public override Color ButtonSelectedHighlight => Color.FromArgb(0, 0, 0);

        public override Color ButtonSelectedHighlightBorder => Color.FromArgb(0, 0, 0);

        /// <summary>
        /// OnRenderItemCheck takes CheckPressedBackground over CheckSelectedBackground over
        /// CheckBackground. All three share one value, so the check box keeps its colour in every
        /// item state.
        /// </summary>
        public override Color CheckBackground => Color.FromArgb(111, 195, 223);

        public override Color CheckPressedBackground => Color.FromArgb(111, 195, 223);

        public override Color CheckSelectedBackground => Color.FromArgb(111, 195, 223);

        public override Color GripDark => Color.FromArgb(0, 0, 0);

        public override Color GripLight => Color.FromArgb(0, 0, 0);

        public override Color ImageMarginGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color ImageMarginGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color ImageMarginGradientMiddle => Color.FromArgb(0, 0, 0);

        public override Color ImageMarginRevealedGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color ImageMarginRevealedGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color ImageMarginRevealedGradientMiddle => Color.FromArgb(0, 0, 0);

        /// <summary>
        /// The menu and menu-item borders share the check-box colour, so the only lines that stand
        /// out against the (0, 0, 0) surfaces are in that colour.
        /// </summary>
        public override Color MenuBorder => Color.FromArgb(111, 195, 223);

        public override Color MenuItemBorder => Color.FromArgb(111, 195, 223);

        public override Color MenuItemPressedGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color MenuItemPressedGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color MenuItemPressedGradientMiddle => Color.FromArgb(0, 0, 0);

        /// <summary>
        /// Hovered menu items stay (0, 0, 0); HighContrastRenderer makes arrows on enabled items
        /// white.
        /// </summary>
        public override Color MenuItemSelected => Color.FromArgb(0, 0, 0);

        public override Color MenuItemSelectedGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color MenuItemSelectedGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color MenuStripGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color MenuStripGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color OverflowButtonGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color OverflowButtonGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color OverflowButtonGradientMiddle => Color.FromArgb(0, 0, 0);

        public override Color RaftingContainerGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color RaftingContainerGradientEnd => Color.FromArgb(0, 0, 0);

        /// <summary>
        /// Separators drawn by the base renderer use these, and HighContrastRenderer then adds its
        /// own line over horizontal ones.
        /// </summary>
        public override Color SeparatorDark => Color.FromArgb(0, 0, 0);

        public override Color SeparatorLight => Color.FromArgb(0, 0, 0);

        public override Color StatusStripGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color StatusStripGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color ToolStripBorder => Color.FromArgb(0, 0, 0);

        public override Color ToolStripContentPanelGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color ToolStripContentPanelGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color ToolStripDropDownBackground => Color.FromArgb(0, 0, 0);

        public override Color ToolStripGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color ToolStripGradientEnd => Color.FromArgb(0, 0, 0);

        public override Color ToolStripGradientMiddle => Color.FromArgb(0, 0, 0);

        public override Color ToolStripPanelGradientBegin => Color.FromArgb(0, 0, 0);

        public override Color ToolStripPanelGradientEnd => Color.FromArgb(0, 0, 0);
    }
}
