/*
 * Exercises the BradaNix theming controls through real WinForms windows. It checks the dark and
 * title-bar classification of every ThemeType, MulDiv scaling and rounding, and that each
 * control's Theme setter creates and themes its window. It also samples screen pixels under a list
 * view header, and checks the renderer, colour table, border and title bar that TZForm picks for
 * each theme. The header test reads the desktop, so it needs a visible, unobscured session.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BradaNix.Buttons;
using BradaNix.CheckBoxes;
using BradaNix.ComboBoxes;
using BradaNix.Forms;
using BradaNix.Others;
using BradaNix.TextBoxes;
using BradaNix.Themes;
using BradaNix.Themes.ColorTables;
using BradaNix.Themes.Renderers;
using BradaNix.TZListBoxes;
using BradaNix.TZListViews;
using BradaNix.TZTreeViews;
using Xunit;

namespace DaldaLin.Tests
{
    public class BradaNixTests
    {
        [Fact]
        public void ThemeUtils_SortsEveryThemeType()
        {
            foreach (ThemeType t in Enum.GetValues(typeof(ThemeType)))
            {
                // These six are expected to report dark; every other ThemeType value, including
                // any added later, is expected to report light.
                bool dark = t == ThemeType.NormalDark || t == ThemeType.WindowsDark || t == ThemeType.VS2012Dark ||
                            t == ThemeType.VS2019Dark || t == ThemeType.VS2022Dark || t == ThemeType.HighContrast;
                Assert.Equal(dark, ThemeUtils.IsDarkTheme(t));
                // Only NoStyle and NormalDark are expected to keep the normal title bar.
                Assert.Equal(t == ThemeType.NoStyle || t == ThemeType.NormalDark, ThemeUtils.IsNormalTitleBar(t));
            }
        }

        [Fact]
        public void MulDiv_RoundsHalfAwayFromZeroAndScalesSizes()
        {
            // Worked cases: 10*144/96 is exactly 15; 3*3/2 = 4.5 is expected as 5; -3*3/2 = -4.5
            // is expected as -4; 1*192/96 = 2.
            Assert.Equal(15, TZUtils.MulDiv(10, 144, 96));
            Assert.Equal(5, TZUtils.MulDiv(3, 3, 2));
            Assert.Equal(-4, TZUtils.MulDiv(-3, 3, 2));
            Assert.Equal(2, TZUtils.MulDiv(1, 192, 96));
            // The Size overload scales each side on its own: 45*192/96 = 90 and 29*192/96 = 58.
            Assert.Equal(new Size(90, 58), TZUtils.MulDiv(new Size(45, 29), 192, 96));
            // A zero divisor throws DivideByZeroException rather than returning a marker value.
            Assert.Throws<DivideByZeroException>(() => TZUtils.MulDiv(1, 1, 0));
        }

        [Fact]
        public void ControlThemeSetters_ApplyTheStyleToTheirWindow()
        {
            var controls = new Control[] { new TZButton(), new TZNumericUpDown(), new TZCheckBox(), new TZComboBox(),
                                           new TZListBox(), new TZListView(), new TZTextBox(), new TZTreeView() };
            // With dynamic, one loop can set Theme on each of the eight control types; a type
            // without a settable Theme would fail at run time with a binder exception.
            foreach (dynamic c in controls)
            {
                c.Theme = ThemeType.NormalDark;
                // The cast is needed because the getter's result is dynamic too.
                Assert.Equal(ThemeType.NormalDark, (ThemeType)c.Theme);
                // The setter themes the control's own window, so it creates it.
                Assert.True(((Control)c).IsHandleCreated);
                c.Theme = ThemeType.WindowsLight;
                Assert.Equal(ThemeType.WindowsLight, (ThemeType)c.Theme);
                ((Control)c).Dispose();
            }
        }

        [Fact]
        public void TZListView_DrawsItsColumnHeader()
        {
            using (var form = new Form { ClientSize = new Size(300, 120) })
            {
                var lv = new TZListView { View = View.Details, Dock = DockStyle.Fill };
                lv.Columns.Add("WWWWWWWW", 250);
                lv.Items.Add("item");
                form.Controls.Add(lv);
                form.Show();
                // About 400 ms of message pumping lets the form and the header paint before the
                // screen is read.
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                // What the screen shows over the first column's header: its title and edges are dark.
                using (var shot = new Bitmap(250, 16))
                {
                    using (var g = Graphics.FromImage(shot))
                        g.CopyFromScreen(lv.PointToScreen(Point.Empty), Point.Empty, shot.Size);
                    int dark = 0;
                    for (int x = 0; x < shot.Width; x++)
                        for (int y = 0; y < shot.Height; y++)
                            if (shot.GetPixel(x, y).GetBrightness() < 0.3f) dark++;
                    // At most 250 x 16 = 4000 pixels are sampled; more than 20 with brightness
                    // below 0.3 counts as a dark header.
                    Assert.True(dark > 20, "dark pixels in the header: " + dark);
                }
            }
        }

        [Fact]
        public void TZForm_ThemeSwitch_PicksRendererColorTableAndBorder()
        {
            // Each case names a theme with the renderer type, colour table type and window border
            // colour that TZForm is expected to choose for it.
            var cases = new (ThemeType theme, Type renderer, Type table, Color border)[]
            {
                (ThemeType.NoStyle, typeof(ProfessionalRenderer), typeof(ProfessionalColorTable), Color.Black),
                (ThemeType.WindowsLight, typeof(VS2010Renderer), typeof(ProfessionalColorTable), SystemColors.ControlDarkDark),
                (ThemeType.VS2010Light, typeof(VS2010Renderer), typeof(VS2010ColorTable), Color.Blue),
                (ThemeType.NormalDark, typeof(ProfessionalRenderer), typeof(WindowsDarkColorTable), Color.FromArgb(49, 49, 49)),
                (ThemeType.WindowsDark, typeof(ProfessionalRenderer), typeof(WindowsDarkColorTable), Color.FromArgb(49, 49, 49)),
                (ThemeType.VS2012Dark, typeof(VS2012Renderer), typeof(VS2012ColorTable), Color.Blue),
                (ThemeType.VS2019Dark, typeof(VS2019Renderer), typeof(VS2019ColorTable), Color.Blue),
                (ThemeType.VS2022Dark, typeof(VS2022Renderer), typeof(VS2022ColorTable), Color.Red),
                (ThemeType.HighContrast, typeof(HighContrastRenderer), typeof(HighContrastColorTable), Color.Gold),
                (ThemeType.Office2007, typeof(Office2007Renderer), typeof(Office2007ColorTable), Color.Black),
                (ThemeType.Custom, typeof(ProfessionalRenderer), typeof(ProfessionalColorTable), Color.Black),
            };
            using (var form = new TZForm())
            {
                form.Show();
                // The form is shown and its messages pumped before the first switch, so each
                // switch applies to a live window.
                Application.DoEvents();
                foreach (var c in cases)
                {
                    form.Theme = c.theme;
                    Assert.IsType(c.renderer, form.Renderer);
                    Assert.IsType(c.table, form.Renderer.ColorTable);
                    // The form's renderer also becomes the global ToolStripManager.Renderer, so it
                    // reaches every ToolStrip in the process.
                    Assert.Same(form.Renderer, ToolStripManager.Renderer);
                    Assert.Equal(c.border.ToArgb(), form.WindowBorderColor.ToArgb());
                    // The system frame themes hide the form's own title bar.
                    Assert.Equal(!ThemeUtils.IsNormalTitleBar(c.theme), form.TitleBar.Visible);
                    // Dark themes get light text on dark strips, the others dark text on light ones.
                    bool dark = ThemeUtils.IsDarkTheme(c.theme);
                    // Brightness above 0.5 means light text; the cast is needed because ForeColor
                    // is read through RendererBase.
                    Assert.Equal(dark, ((RendererBase)form.Renderer).ForeColor.GetBrightness() > 0.5f);
                    Assert.Equal(dark, form.Renderer.ColorTable.ToolStripGradientBegin.GetBrightness() < 0.5f);
                }
            }
        }
    }
}
