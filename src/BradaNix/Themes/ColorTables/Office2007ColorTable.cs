namespace BradaNix.Themes.ColorTables
{
    /// <summary>
    /// Light blue scheme of Office 2007: blue strip gradients with orange hover, pressed and checked
    /// fills.
    /// </summary>
    public class Office2007ColorTable : ColorTableBase
    {
        public Office2007ColorTable()
        {
            // no-op
        }

        public override System.Drawing.Color ButtonCheckedGradientBegin => System.Drawing.Color.FromArgb(255, 223, 154);
        public override System.Drawing.Color ButtonCheckedGradientEnd => System.Drawing.Color.FromArgb(255, 166, 76);
        public override System.Drawing.Color ButtonCheckedGradientMiddle => System.Drawing.Color.FromArgb(255, 195, 116);
        public override System.Drawing.Color ButtonCheckedHighlight => System.Drawing.Color.FromArgb(255, 195, 116);
        public override System.Drawing.Color ButtonCheckedHighlightBorder => System.Drawing.Color.FromArgb(255, 171, 63);
        public override System.Drawing.Color ButtonPressedBorder => System.Drawing.Color.FromArgb(251, 140, 60);
        public override System.Drawing.Color ButtonPressedGradientBegin => System.Drawing.Color.FromArgb(248, 181, 106);
        public override System.Drawing.Color ButtonPressedGradientEnd => System.Drawing.Color.FromArgb(255, 208, 134);
        public override System.Drawing.Color ButtonPressedGradientMiddle => System.Drawing.Color.FromArgb(251, 140, 60);
        public override System.Drawing.Color ButtonPressedHighlight => System.Drawing.Color.FromArgb(251, 140, 60);
        public override System.Drawing.Color ButtonPressedHighlightBorder => System.Drawing.Color.FromArgb(251, 140, 60);
        public override System.Drawing.Color ButtonSelectedBorder => System.Drawing.Color.FromArgb(255, 189, 105);
        public override System.Drawing.Color ButtonSelectedGradientBegin => System.Drawing.Color.FromArgb(255, 245, 204);
        public override System.Drawing.Color ButtonSelectedGradientEnd => System.Drawing.Color.FromArgb(255, 219, 117);
        public override System.Drawing.Color ButtonSelectedGradientMiddle => System.Drawing.Color.FromArgb(255, 232, 166);
        public override System.Drawing.Color ButtonSelectedHighlight => System.Drawing.Color.FromArgb(255, 232, 166);
        public override System.Drawing.Color ButtonSelectedHighlightBorder => System.Drawing.Color.FromArgb(255, 189, 105);
        public override System.Drawing.Color CheckBackground => System.Drawing.Color.FromArgb(255, 227, 149);
        public override System.Drawing.Color CheckPressedBackground => System.Drawing.Color.FromArgb(254, 128, 62);
        public override System.Drawing.Color CheckSelectedBackground => System.Drawing.Color.FromArgb(255, 189, 105);
        public override System.Drawing.Color GripDark => System.Drawing.Color.FromArgb(111, 157, 217);
        public override System.Drawing.Color GripLight => System.Drawing.Color.FromArgb(255, 255, 255);
        public override System.Drawing.Color ImageMarginGradientBegin => System.Drawing.Color.FromArgb(233, 238, 238);
        public override System.Drawing.Color ImageMarginGradientEnd => System.Drawing.Color.FromArgb(233, 238, 238);
        public override System.Drawing.Color ImageMarginGradientMiddle => System.Drawing.Color.FromArgb(233, 238, 238);
        public override System.Drawing.Color ImageMarginRevealedGradientBegin => System.Drawing.Color.FromArgb(233, 238, 238);
        public override System.Drawing.Color ImageMarginRevealedGradientEnd => System.Drawing.Color.FromArgb(233, 238, 238);
        public override System.Drawing.Color ImageMarginRevealedGradientMiddle => System.Drawing.Color.FromArgb(233, 238, 238);
        public override System.Drawing.Color MenuBorder => System.Drawing.Color.FromArgb(101, 147, 207);
        public override System.Drawing.Color MenuItemBorder => System.Drawing.Color.FromArgb(255, 189, 105);
        public override System.Drawing.Color MenuItemPressedGradientBegin => System.Drawing.Color.FromArgb(227, 239, 255);
        public override System.Drawing.Color MenuItemPressedGradientEnd => System.Drawing.Color.FromArgb(152, 186, 230);
        public override System.Drawing.Color MenuItemPressedGradientMiddle => System.Drawing.Color.FromArgb(184, 210, 243);
        public override System.Drawing.Color MenuItemSelected => System.Drawing.Color.FromArgb(255, 238, 194);
        public override System.Drawing.Color MenuItemSelectedGradientBegin => System.Drawing.Color.FromArgb(255, 245, 204);
        public override System.Drawing.Color MenuItemSelectedGradientEnd => System.Drawing.Color.FromArgb(255, 219, 117);
        public override System.Drawing.Color MenuStripGradientBegin => System.Drawing.Color.FromArgb(191, 219, 255);
        public override System.Drawing.Color MenuStripGradientEnd => System.Drawing.Color.FromArgb(191, 219, 255);
        public override System.Drawing.Color OverflowButtonGradientBegin => System.Drawing.Color.FromArgb(127, 177, 250);
        public override System.Drawing.Color OverflowButtonGradientEnd => System.Drawing.Color.FromArgb(0, 53, 145);
        public override System.Drawing.Color OverflowButtonGradientMiddle => System.Drawing.Color.FromArgb(82, 127, 208);
        public override System.Drawing.Color RaftingContainerGradientBegin => System.Drawing.Color.FromArgb(191, 219, 255);
        public override System.Drawing.Color RaftingContainerGradientEnd => System.Drawing.Color.FromArgb(191, 219, 255);
        public override System.Drawing.Color SeparatorDark => System.Drawing.Color.FromArgb(154, 198, 255);
        public override System.Drawing.Color SeparatorLight => System.Drawing.Color.FromArgb(255, 255, 255);
        public override System.Drawing.Color StatusStripGradientBegin => System.Drawing.Color.FromArgb(215, 229, 247);
        public override System.Drawing.Color StatusStripGradientEnd => System.Drawing.Color.FromArgb(215, 229, 247);
        public override System.Drawing.Color ToolStripBorder => System.Drawing.Color.FromArgb(111, 157, 217);
        public override System.Drawing.Color ToolStripContentPanelGradientBegin => System.Drawing.Color.FromArgb(191, 219, 255);
        public override System.Drawing.Color ToolStripContentPanelGradientEnd => System.Drawing.Color.FromArgb(191, 219, 255);
        public override System.Drawing.Color ToolStripDropDownBackground => System.Drawing.Color.FromArgb(250, 250, 250);
        public override System.Drawing.Color ToolStripGradientBegin => System.Drawing.Color.FromArgb(227, 239, 255);
        public override System.Drawing.Color ToolStripGradientEnd => System.Drawing.Color.FromArgb(177, 211, 255);
        public override System.Drawing.Color ToolStripGradientMiddle => System.Drawing.Color.FromArgb(203, 225, 252);
        public override System.Drawing.Color ToolStripPanelGradientBegin => System.Drawing.Color.FromArgb(191, 219, 255);
        public override System.Drawing.Color ToolStripPanelGradientEnd => System.Drawing.Color.FromArgb(191, 219, 255);
    }
}
