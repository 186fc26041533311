namespace BradaNix.Themes.ColorTables
{
    /// <summary>
    /// Light scheme of Visual Studio 2010: blue-grey strips (207, 214, 229) with pale yellow hover and
    /// pressed fills.
    /// </summary>
    public class VS2010ColorTable : ColorTableBase
    {
        public VS2010ColorTable()
        {
            // no-op
        }

        public override System.Drawing.Color ButtonCheckedGradientBegin => System.Drawing.Color.FromArgb(255, 239, 187);
        public override System.Drawing.Color ButtonCheckedGradientEnd => System.Drawing.Color.FromArgb(255, 239, 187);
        public override System.Drawing.Color ButtonCheckedGradientMiddle => System.Drawing.Color.FromArgb(255, 239, 187);
        public override System.Drawing.Color ButtonCheckedHighlight => System.Drawing.Color.FromArgb(255, 239, 187);
        public override System.Drawing.Color ButtonCheckedHighlightBorder => System.Drawing.Color.FromArgb(229, 195, 101);
        public override System.Drawing.Color ButtonPressedBorder => System.Drawing.Color.FromArgb(229, 195, 101);
        public override System.Drawing.Color ButtonPressedGradientBegin => System.Drawing.Color.FromArgb(255, 232, 166);
        public override System.Drawing.Color ButtonPressedGradientEnd => System.Drawing.Color.FromArgb(255, 232, 166);
        public override System.Drawing.Color ButtonPressedGradientMiddle => System.Drawing.Color.FromArgb(255, 232, 166);
        public override System.Drawing.Color ButtonPressedHighlight => System.Drawing.Color.FromArgb(255, 232, 166);
        public override System.Drawing.Color ButtonPressedHighlightBorder => System.Drawing.Color.FromArgb(229, 195, 101);
        public override System.Drawing.Color ButtonSelectedBorder => System.Drawing.Color.FromArgb(229, 195, 101);
        public override System.Drawing.Color ButtonSelectedGradientBegin => System.Drawing.Color.FromArgb(255, 252, 244);
        public override System.Drawing.Color ButtonSelectedGradientEnd => System.Drawing.Color.FromArgb(255, 236, 181);
        public override System.Drawing.Color ButtonSelectedGradientMiddle => System.Drawing.Color.FromArgb(255, 243, 205);
        public override System.Drawing.Color ButtonSelectedHighlight => System.Drawing.Color.FromArgb(255, 243, 205);
        public override System.Drawing.Color ButtonSelectedHighlightBorder => System.Drawing.Color.FromArgb(229, 195, 101);
        public override System.Drawing.Color CheckBackground => System.Drawing.Color.FromArgb(255, 239, 187);
        public override System.Drawing.Color CheckPressedBackground => System.Drawing.Color.FromArgb(255, 232, 166);
        public override System.Drawing.Color CheckSelectedBackground => System.Drawing.Color.FromArgb(255, 232, 166);
        public override System.Drawing.Color GripDark => System.Drawing.Color.FromArgb(96, 114, 140);
        public override System.Drawing.Color GripLight => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color ImageMarginGradientBegin => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color ImageMarginGradientEnd => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color ImageMarginGradientMiddle => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color ImageMarginRevealedGradientBegin => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color ImageMarginRevealedGradientEnd => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color ImageMarginRevealedGradientMiddle => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color MenuBorder => System.Drawing.Color.FromArgb(155, 167, 183);
        public override System.Drawing.Color MenuItemBorder => System.Drawing.Color.FromArgb(229, 195, 101);
        public override System.Drawing.Color MenuItemPressedGradientBegin => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color MenuItemPressedGradientEnd => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color MenuItemPressedGradientMiddle => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color MenuItemSelected => System.Drawing.Color.FromArgb(255, 243, 205);
        public override System.Drawing.Color MenuItemSelectedGradientBegin => System.Drawing.Color.FromArgb(255, 252, 244);
        public override System.Drawing.Color MenuItemSelectedGradientEnd => System.Drawing.Color.FromArgb(255, 236, 181);
        public override System.Drawing.Color MenuStripGradientBegin => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color MenuStripGradientEnd => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color OverflowButtonGradientBegin => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color OverflowButtonGradientEnd => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color OverflowButtonGradientMiddle => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color RaftingContainerGradientBegin => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color RaftingContainerGradientEnd => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color SeparatorDark => System.Drawing.Color.FromArgb(133, 145, 162);
        public override System.Drawing.Color SeparatorLight => System.Drawing.Color.FromArgb(255, 255, 255);
        public override System.Drawing.Color StatusStripGradientBegin => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color StatusStripGradientEnd => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color ToolStripBorder => System.Drawing.Color.FromArgb(188, 199, 216);
        public override System.Drawing.Color ToolStripContentPanelGradientBegin => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color ToolStripContentPanelGradientEnd => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color ToolStripDropDownBackground => System.Drawing.Color.FromArgb(233, 236, 238);
        public override System.Drawing.Color ToolStripGradientBegin => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color ToolStripGradientEnd => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color ToolStripGradientMiddle => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color ToolStripPanelGradientBegin => System.Drawing.Color.FromArgb(207, 214, 229);
        public override System.Drawing.Color ToolStripPanelGradientEnd => System.Drawing.Color.FromArgb(207, 214, 229);
    }
}
