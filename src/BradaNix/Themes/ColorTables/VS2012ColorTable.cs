namespace BradaNix.Themes.ColorTables
{
    /// <summary>
    /// Dark scheme of Visual Studio 2012: strips at 45, 45, 48, menus at 27, 27, 28, blue (0, 122, 204)
    /// for pressed buttons and the status bar.
    /// </summary>
    public class VS2012ColorTable : ColorTableBase
    {
        public VS2012ColorTable()
        {
            // no-op
        }

        public override System.Drawing.Color ButtonCheckedGradientBegin => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonCheckedGradientEnd => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonCheckedGradientMiddle => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonCheckedHighlight => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonCheckedHighlightBorder => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonPressedBorder => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonPressedGradientBegin => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonPressedGradientEnd => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonPressedGradientMiddle => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonPressedHighlight => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonPressedHighlightBorder => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ButtonSelectedBorder => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedGradientBegin => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedGradientEnd => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedGradientMiddle => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedHighlight => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color ButtonSelectedHighlightBorder => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color CheckBackground => System.Drawing.Color.FromArgb(51, 51, 55);
        public override System.Drawing.Color CheckPressedBackground => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color CheckSelectedBackground => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color GripDark => System.Drawing.Color.FromArgb(70, 70, 74);
        public override System.Drawing.Color GripLight => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ImageMarginGradientBegin => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginGradientEnd => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginGradientMiddle => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginRevealedGradientBegin => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginRevealedGradientEnd => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ImageMarginRevealedGradientMiddle => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuBorder => System.Drawing.Color.FromArgb(51, 51, 55);
        public override System.Drawing.Color MenuItemBorder => System.Drawing.Color.FromArgb(51, 51, 55);
        public override System.Drawing.Color MenuItemPressedGradientBegin => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuItemPressedGradientEnd => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuItemPressedGradientMiddle => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color MenuItemSelected => System.Drawing.Color.FromArgb(51, 51, 52);
        public override System.Drawing.Color MenuItemSelectedGradientBegin => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color MenuItemSelectedGradientEnd => System.Drawing.Color.FromArgb(62, 62, 64);
        public override System.Drawing.Color MenuStripGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color MenuStripGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color OverflowButtonGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color OverflowButtonGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color OverflowButtonGradientMiddle => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color RaftingContainerGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color RaftingContainerGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color SeparatorDark => System.Drawing.Color.FromArgb(51, 51, 55);
        public override System.Drawing.Color SeparatorLight => System.Drawing.Color.FromArgb(63, 63, 70);
        public override System.Drawing.Color StatusStripGradientBegin => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color StatusStripGradientEnd => System.Drawing.Color.FromArgb(0, 122, 204);
        public override System.Drawing.Color ToolStripBorder => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripContentPanelGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripContentPanelGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripDropDownBackground => System.Drawing.Color.FromArgb(27, 27, 28);
        public override System.Drawing.Color ToolStripGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripGradientMiddle => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripPanelGradientBegin => System.Drawing.Color.FromArgb(45, 45, 48);
        public override System.Drawing.Color ToolStripPanelGradientEnd => System.Drawing.Color.FromArgb(45, 45, 48);
    }
}
