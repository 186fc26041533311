/*
 * Three palettes each override the same set of ColorTableBase color properties with fixed RGB
 * values for buttons, check backgrounds, grips, image margins, menus, overflow buttons,
 * separators, and tool, status and panel strips. The tables hold no state: every property builds
 * an opaque Color on each read, so instances can be created or shared freely. Most begin, middle
 * and end gradient groups return one color and so give flat fills. The checked-button,
 * revealed-margin and rafting-container entries are pure red (255, 0, 0) in all three tables.
 */
using System.Diagnostics.CodeAnalysis;
using static BradaNix.WindowsApi.NativeMethods;

namespace BradaNix.Themes.ColorTables
{
    /// <summary>
    /// Palette with grey strip surfaces of (45, 45, 48) and darker image margins and drop-downs of
    /// (27, 27, 28). It uses blue (0, 122, 204) for pressed buttons and the selected-button border.
    /// </summary>
    public class VS2019ColorTable : ColorTableBase
    {
        /// <summary>
        /// Nothing to set up: every color comes from a property getter, so a new instance is
        /// identical to any other.
        /// </summary>
        public VS2019ColorTable()
        {
            // no-op
        }

        /// <summary>
        /// All five checked-button properties return pure red, as does ButtonPressedBorder below.
        /// </summary>
        public override System.Drawing.Color ButtonCheckedGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedGradientMiddle => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedHighlightBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonPressedBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// The pressed fill is blue while the selected fill below is grey (62, 62, 64), so hover
        /// and press look different. ButtonSelectedBorder reuses the same blue.
        /// </summary>
        public override System.Drawing.Color ButtonPressedGradientBegin => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonPressedGradientEnd => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonPressedGradientMiddle => System.Drawing.Color.FromArgb(0, 122, 204);
        /// <summary>
        /// The pressed and selected highlight colors are red here too, but
        /// ButtonSelectedHighlightBorder is grey (66, 66, 70).
        /// </summary>
        public override System.Drawing.Color ButtonPressedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonPressedHighlightBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonSelectedBorder => System.Drawing.Color.FromArgb(0, 122, 204);
        /// <summary>
        /// The selected fill (62, 62, 64) equals MenuItemBorder and the selected menu-item
        /// gradient, so hovered buttons and menu items share one tone.
        /// </summary>
        public override System.Drawing.Color ButtonSelectedGradientBegin => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedGradientEnd => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedGradientMiddle => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonSelectedHighlightBorder => System.Drawing.Color.FromArgb(66, 66, 70);
        /// <summary>
        /// Check backgrounds are light blues, far brighter than the (27, 27, 28) image margin
        /// colors below. Pressed and selected share (153, 204, 255).
        /// </summary>
        public override System.Drawing.Color CheckBackground => System.Drawing.Color.FromArgb(196, 225, 255);
        public override System.Drawing.Color CheckPressedBackground => System.Drawing.Color.FromArgb(153, 204, 255);
        public override System.Drawing.Color CheckSelectedBackground => System.Drawing.Color.FromArgb(153, 204, 255);
        /// <summary>
        /// GripDark has the higher channel values and GripLight the lower, the same way round in
        /// all three tables, so the names don't follow brightness.
        /// </summary>
        public override System.Drawing.Color GripDark => System.Drawing.Color.FromArgb(70, 70, 74);
        public override System.Drawing.Color GripLight => System.Drawing.Color.FromArgb(45, 45, 48);
        /// <summary>
        /// The image margin uses one dark color for begin, middle and end, the same as
        /// MenuItemPressed and ToolStripDropDownBackground.
        /// </summary>
        public override System.Drawing.Color ImageMarginGradientBegin => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginGradientEnd => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginGradientMiddle => System.Drawing.Color.FromArgb(27, 27, 28);
        /// <summary>
        /// The revealed image margin is red in all three positions.
        /// </summary>
        public override System.Drawing.Color ImageMarginRevealedGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ImageMarginRevealedGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ImageMarginRevealedGradientMiddle => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// Menu border (51, 51, 55) and item border (62, 62, 64) differ slightly; the item border
        /// matches the selected-item gradient.
        /// </summary>
        public override System.Drawing.Color MenuBorder => System.Drawing.Color.FromArgb(51, 51, 55);
        public override System.Drawing.Color MenuItemBorder => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color MenuItemPressedGradientBegin => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuItemPressedGradientEnd => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuItemPressedGradientMiddle => System.Drawing.Color.FromArgb(27, 27, 28);
        /// <summary>
        /// MenuItemSelected (51, 51, 52) and the two selected-gradient stops (62, 62, 64) are set
        /// independently, so a change to the hover color must be made in both places.
        /// </summary>
        public override System.Drawing.Color MenuItemSelected => System.Drawing.Color.FromArgb(51, 51, 52);
        public override System.Drawing.Color MenuItemSelectedGradientBegin => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color MenuItemSelectedGradientEnd => System.Drawing.Color.FromArgb(62, 62, 64);
        /// <summary>
        /// Menu strip, overflow button, status strip, tool strip border, tool strip gradient, panel
        /// and GripLight all share (45, 45, 48).
        /// </summary>
        public override System.Drawing.Color MenuStripGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color MenuStripGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color OverflowButtonGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color OverflowButtonGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color OverflowButtonGradientMiddle => System.Drawing.Color.FromArgb(45, 45, 48);
        /// <summary>
        /// The rafting container stops are red in every table.
        /// </summary>
        public override System.Drawing.Color RaftingContainerGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color RaftingContainerGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// Here SeparatorDark is the darker of the pair, 34 against 70 per channel.
        /// </summary>
        public override System.Drawing.Color SeparatorDark => System.Drawing.Color.FromArgb(34, 34, 34);
        public override System.Drawing.Color SeparatorLight => System.Drawing.Color.FromArgb(70, 70, 74);
        public override System.Drawing.Color StatusStripGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color StatusStripGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripBorder => System.Drawing.Color.FromArgb(45, 45, 48);
        /// <summary>
        /// Unlike most pairs, the content panel's begin stop is red and its end is the strip grey,
        /// so any gradient drawn between them blends from red to grey.
        /// </summary>
        public override System.Drawing.Color ToolStripContentPanelGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ToolStripContentPanelGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        /// <summary>
        /// The drop-down background is (27, 27, 28) in all three tables, the only property apart
        /// from the red entries whose value is common to all of them.
        /// </summary>
        public override System.Drawing.Color ToolStripDropDownBackground => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ToolStripGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripGradientMiddle => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripPanelGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripPanelGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
    }






    /// <summary>
    /// Palette built from neutral greys with equal values in all three channels, except for the
    /// (27, 27, 28) drop-down background. It uses (31, 31, 31) for most strips, menus and margins.
    /// </summary>
    public class VS2022ColorTable : ColorTableBase
    {
        public VS2022ColorTable()
        {
            // no-op
        }

        /// <summary>
        /// Checked-button colors are red, matching the other two tables.
        /// </summary>
        public override System.Drawing.Color ButtonCheckedGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedGradientMiddle => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedHighlightBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonPressedBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// The pressed fill (66, 66, 66) is a step lighter than the selected fill (61, 61, 61)
        /// below, so a press reads brighter than a hover.
        /// </summary>
        public override System.Drawing.Color ButtonPressedGradientBegin => System.Drawing.Color.FromArgb(66, 66, 66);
        public override System.Drawing.Color ButtonPressedGradientEnd => System.Drawing.Color.FromArgb(66, 66, 66);
        public override System.Drawing.Color ButtonPressedGradientMiddle => System.Drawing.Color.FromArgb(66, 66, 66);
        public override System.Drawing.Color ButtonPressedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonPressedHighlightBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// The selected border and highlight border are light greys, 140 and 158 per channel, well
        /// above the 61-level selected fill.
        /// </summary>
        public override System.Drawing.Color ButtonSelectedBorder => System.Drawing.Color.FromArgb(140, 140, 140);
        public override System.Drawing.Color ButtonSelectedGradientBegin => System.Drawing.Color.FromArgb(61, 61, 61);
        public override System.Drawing.Color ButtonSelectedGradientEnd => System.Drawing.Color.FromArgb(61, 61, 61);
        public override System.Drawing.Color ButtonSelectedGradientMiddle => System.Drawing.Color.FromArgb(61, 61, 61);
        public override System.Drawing.Color ButtonSelectedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonSelectedHighlightBorder => System.Drawing.Color.FromArgb(158, 158, 158);
        /// <summary>
        /// Check backgrounds stay dark here, with pressed and selected at (66, 66, 66), unlike the
        /// light blues in VS2019ColorTable.
        /// </summary>
        public override System.Drawing.Color CheckBackground => System.Drawing.Color.FromArgb(42, 42, 42);
        public override System.Drawing.Color CheckPressedBackground => System.Drawing.Color.FromArgb(66, 66, 66);
        public override System.Drawing.Color CheckSelectedBackground => System.Drawing.Color.FromArgb(66, 66, 66);
        /// <summary>
        /// The grip pair is 84 against 44 per channel.
        /// </summary>
        public override System.Drawing.Color GripDark => System.Drawing.Color.FromArgb(84, 84, 84);
        public override System.Drawing.Color GripLight => System.Drawing.Color.FromArgb(44, 44, 44);
        /// <summary>
        /// Image margin, pressed and selected menu items, menu strip, overflow button, tool strip
        /// border, gradient, panel and content panel end all use (31, 31, 31), so those areas share
        /// one surface color.
        /// </summary>
        public override System.Drawing.Color ImageMarginGradientBegin => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color ImageMarginGradientEnd => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color ImageMarginGradientMiddle => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color ImageMarginRevealedGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ImageMarginRevealedGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ImageMarginRevealedGradientMiddle => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// Menu border (60, 60, 60) and item border (94, 94, 94) are both lighter than the 31-level
        /// menu surface.
        /// </summary>
        public override System.Drawing.Color MenuBorder => System.Drawing.Color.FromArgb(60, 60, 60);
        public override System.Drawing.Color MenuItemBorder => System.Drawing.Color.FromArgb(94, 94, 94);
        public override System.Drawing.Color MenuItemPressedGradientBegin => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color MenuItemPressedGradientEnd => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color MenuItemPressedGradientMiddle => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color MenuItemSelected => System.Drawing.Color.FromArgb(31, 31, 31);
        /// <summary>
        /// The selected-item gradient (61) is lighter than MenuItemSelected (31), which equals the
        /// strip background.
        /// </summary>
        public override System.Drawing.Color MenuItemSelectedGradientBegin => System.Drawing.Color.FromArgb(61, 61, 61);
        public override System.Drawing.Color MenuItemSelectedGradientEnd => System.Drawing.Color.FromArgb(61, 61, 61);
        public override System.Drawing.Color MenuStripGradientBegin => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color MenuStripGradientEnd => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color OverflowButtonGradientBegin => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color OverflowButtonGradientEnd => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color OverflowButtonGradientMiddle => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color RaftingContainerGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color RaftingContainerGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// Both separator colors are (61, 61, 61), so any separator drawn from the pair is one flat
        /// color.
        /// </summary>
        public override System.Drawing.Color SeparatorDark => System.Drawing.Color.FromArgb(61, 61, 61);
        public override System.Drawing.Color SeparatorLight => System.Drawing.Color.FromArgb(61, 61, 61);
        /// <summary>
        /// The status strip is slightly lighter, at 42, than the 31-level tool strip.
        /// </summary>
        public override System.Drawing.Color StatusStripGradientBegin => System.Drawing.Color.FromArgb(42, 42, 42);
        public override System.Drawing.Color StatusStripGradientEnd => System.Drawing.Color.FromArgb(42, 42, 42);
        public override System.Drawing.Color ToolStripBorder => System.Drawing.Color.FromArgb(31, 31, 31);
        /// <summary>
        /// The content panel again runs from red at the begin stop to the strip color at the end
        /// stop.
        /// </summary>
        public override System.Drawing.Color ToolStripContentPanelGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ToolStripContentPanelGradientEnd => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color ToolStripDropDownBackground => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ToolStripGradientBegin => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color ToolStripGradientEnd => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color ToolStripGradientMiddle => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color ToolStripPanelGradientBegin => System.Drawing.Color.FromArgb(31, 31, 31);
        public override System.Drawing.Color ToolStripPanelGradientEnd => System.Drawing.Color.FromArgb(31, 31, 31);
    }






    /// <summary>
    /// Palette that reuses many VS2019ColorTable values, such as the menu borders and selection,
    /// image margin, separators and GripDark. Its strips are (32, 32, 32), and pressed and selected
    /// buttons and check backgrounds are grey instead of blue.
    /// </summary>
    public class WindowsDarkColorTable : ColorTableBase
    {
        public WindowsDarkColorTable()
        {
            // no-op
        }

        /// <summary>
        /// The red checked-button entries match the other two tables, so a checked button looks the
        /// same under any of these palettes.
        /// </summary>
        public override System.Drawing.Color ButtonCheckedGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedGradientMiddle => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonCheckedHighlightBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonPressedBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// Pressed fill, selected fill and selected border are all (62, 62, 64), so hover and press
        /// can't be told apart by color and the selected border merges with the fill.
        /// </summary>
        public override System.Drawing.Color ButtonPressedGradientBegin => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonPressedGradientEnd => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonPressedGradientMiddle => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonPressedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonPressedHighlightBorder => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ButtonSelectedBorder => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedGradientBegin => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedGradientEnd => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedGradientMiddle => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedHighlight => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// The selected highlight border (66, 66, 70) is the only non-red button color here that
        /// differs from the shared (62, 62, 64).
        /// </summary>
        public override System.Drawing.Color ButtonSelectedHighlightBorder => System.Drawing.Color.FromArgb(66, 66, 70);
        /// <summary>
        /// All three check backgrounds use the same (62, 62, 64) as the button fills.
        /// </summary>
        public override System.Drawing.Color CheckBackground => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color CheckPressedBackground => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color CheckSelectedBackground => System.Drawing.Color.FromArgb(62, 62, 64);
        /// <summary>
        /// The grip pair is (70, 70, 74) against (32, 32, 32).
        /// </summary>
        public override System.Drawing.Color GripDark => System.Drawing.Color.FromArgb(70, 70, 74);
        public override System.Drawing.Color GripLight => System.Drawing.Color.FromArgb(32, 32, 32);
        /// <summary>
        /// Image margin and pressed menu item share (27, 27, 28) with the drop-down background, a
        /// shade darker than the (32, 32, 32) strips.
        /// </summary>
        public override System.Drawing.Color ImageMarginGradientBegin => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginGradientEnd => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginGradientMiddle => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginRevealedGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ImageMarginRevealedGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ImageMarginRevealedGradientMiddle => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// Menu border, item border and the selected-item colors are the same values as in
        /// VS2019ColorTable.
        /// </summary>
        public override System.Drawing.Color MenuBorder => System.Drawing.Color.FromArgb(51, 51, 55);
        public override System.Drawing.Color MenuItemBorder => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color MenuItemPressedGradientBegin => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuItemPressedGradientEnd => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuItemPressedGradientMiddle => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuItemSelected => System.Drawing.Color.FromArgb(51, 51, 52);
        public override System.Drawing.Color MenuItemSelectedGradientBegin => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color MenuItemSelectedGradientEnd => System.Drawing.Color.FromArgb(62, 62, 64);
        /// <summary>
        /// Menu strip, overflow button, status strip, tool strip border, tool strip gradient, panel
        /// and the content panel end all use (32, 32, 32).
        /// </summary>
        public override System.Drawing.Color MenuStripGradientBegin => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color MenuStripGradientEnd => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color OverflowButtonGradientBegin => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color OverflowButtonGradientEnd => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color OverflowButtonGradientMiddle => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color RaftingContainerGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color RaftingContainerGradientEnd => System.Drawing.Color.FromArgb(255, 0, 0);
        /// <summary>
        /// The separators keep the VS2019ColorTable pair, 34 for dark against 70 for light.
        /// </summary>
        public override System.Drawing.Color SeparatorDark => System.Drawing.Color.FromArgb(34, 34, 34);
        public override System.Drawing.Color SeparatorLight => System.Drawing.Color.FromArgb(70, 70, 74);
        public override System.Drawing.Color StatusStripGradientBegin => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color StatusStripGradientEnd => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color ToolStripBorder => System.Drawing.Color.FromArgb(32, 32, 32);
        /// <summary>
        /// The content panel's begin stop is red while its end is the strip color, as in the other
        /// tables.
        /// </summary>
        public override System.Drawing.Color ToolStripContentPanelGradientBegin => System.Drawing.Color.FromArgb(255, 0, 0);
        public override System.Drawing.Color ToolStripContentPanelGradientEnd => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color ToolStripDropDownBackground => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ToolStripGradientBegin => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color ToolStripGradientEnd => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color ToolStripGradientMiddle => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color ToolStripPanelGradientBegin => System.Drawing.Color.FromArgb(32, 32, 32);
        public override System.Drawing.Color ToolStripPanelGradientEnd => System.Drawing.Color.FromArgb(32, 32, 32);
    }
}
