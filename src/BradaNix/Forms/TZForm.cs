/*
 * Draws a themed window with its own title bar and a colored frame of Padding width, while Windows
 * still moves, resizes and maximizes it. The title bar is a ToolStrip holding an icon, a caption
 * label and min/max/close buttons. The Theme setter picks a ToolStrip renderer and border color,
 * shows or hides that title bar, and sets Padding, which OnPaint paints as the frame and
 * WM_NCCALCSIZE adds outside the working area when maximized. WndProc removes the standard
 * non-client area, answers hit tests, sends system commands to the same handlers as the title-bar
 * buttons, and rescales title-bar items on DPI changes. The button handlers and
 * WM_WINDOWPOSCHANGING share isSizing, resizeCnt and firstResizePos, which hold the window at one
 * position and size through a restore.
 */
using BradaNix.Others;
using BradaNix.Themes;
using BradaNix.Themes.Renderers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BradaNix.WindowsApi;

namespace BradaNix.Forms
{
    public class TZForm : TZFormBase
    {
        private int deBugCnt = 0;
        /// <summary>
        /// DPI the title-bar items were last sized for. It starts at the logical DPI, so
        /// CalcTitleBarItemSize does nothing while the window stays at that DPI.
        /// </summary>
        private int deviceDpi = TZConstraints.LOGICAL_DPI;
        private bool initFlg = false;
        /// <summary>
        /// While true, WM_WINDOWPOSCHANGING captures or overwrites incoming positions. It is set by
        /// a restore from the max button, or by a move/size loop that starts while maximized.
        /// </summary>
        private bool isSizing;
        /// <summary>
        /// Starting value of resizeCnt. At this count a position is captured, and the next two
        /// positions are overwritten with it.
        /// </summary>
        private const int MAX_RESIZE_CNT = 3;
        /// <summary>
        /// Window state recorded before the last button-driven change. btnMaxForm_Click reads it to
        /// send a minimized window back to maximized when it was maximized before minimizing.
        /// </summary>
        private FormWindowState oldWindowState;
        private int resizeCnt = 0;
        private ToolStripProfessionalRenderer renderer;
        /// <summary>
        /// Position and size captured from the first non-empty WINDOWPOS of a sizing sequence and
        /// copied into the following ones.
        /// </summary>
        private NativeStructures.WINDOWPOS firstResizePos;
        private Color windowBorderColor = Color.FromArgb(1, 122, 204);
        private ThemeType theme;
        /// <summary>
        /// Caption size measured once in the constructor. CalcTitleBarItemSize rescales the label
        /// from it when the DPI changes.
        /// </summary>
        private Size titleBarTitleSize = Size.Empty;

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.ToolStripLabel TitleBarIcon;
        private TZTitleBarText lblTitleBarText;
        protected TZTitleBar titleBar;
        public TZTitleBarCloseButton btnCloseButton;
        public TZTitleBarMaxButton btnMaxButton;
        public TZTitleBarMinButton btnMinButton;

        public TZForm() : base()
        {
            // Must run first: the label height read below and the Text setter both use items
            // created here.
            InitializeComponent();

            DoubleBuffered = true;
            // With AllPaintingInWmPaint the background is drawn only in OnPaint, and ResizeRedraw
            // repaints the whole client on every resize, so the frame is redrawn along all edges.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);

            // Goes through the new Padding setter while the theme field is still unassigned.
            Padding = new Padding(1);
            // Sets only the field. The renderer, border color and title-bar visibility come only
            // from assigning the Theme property.
            this.theme = ThemeType.VS2022Dark;
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // Measures the current caption with the form font before Text is replaced. Only the
            // width comes from the text; the height is forced to the label's.
            titleBarTitleSize = System.Windows.Forms.TextRenderer.MeasureText(this.Text, Font);
            titleBarTitleSize.Height = this.lblTitleBarText.Height;
            // Uses the new Text setter, so the title-bar label shows the same string as the window
            // caption.
            this.Text = TZUtils.VersionText;
        }


        /// <summary>
        /// ボーダーの幅を取得または設定します。
        /// </summary>
        public new Padding Padding
        {
            get => base.Padding;
            set
            {
                // NoStyle and NormalDark paint no custom frame (OnPaint returns early for them),
                // so any value, zero included, is stored as given.
                if (theme == ThemeType.NoStyle ||
                    theme == ThemeType.NormalDark)
                {
                    base.Padding = value;
                    return;
                }

                // Every other theme keeps at least 1 px on each side. For example, Padding(0, 3,
                // 0, 0) is stored as (1, 3, 1, 1).
                base.Padding = new Padding(Math.Max(1, value.Left),
                                           Math.Max(1, value.Top),
                                           Math.Max(1, value.Right),
                                           Math.Max(1, value.Bottom));
            }
        }

        public new FormBorderStyle FormBorderStyle
        {
            get => base.FormBorderStyle;
            set
            {
                // The base value is stored first, and the checks below read it back.
                base.FormBorderStyle = value;


                // Tool-window styles hide min and max, and the close button takes the system
                // tool-window caption button size. Other styles use TitleBarButtonSize. Both go
                // through MulDiv with deviceDpi and LOGICAL_DPI.
                if (base.FormBorderStyle == FormBorderStyle.FixedToolWindow ||
                       base.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                {
                    btnMinButton.Visible = false;
                    btnMaxButton.Visible = false;
                    this.btnCloseButton.Size = TZUtils.MulDiv(SystemInformation.ToolWindowCaptionButtonSize, deviceDpi, TZConstraints.LOGICAL_DPI);
                }
                else
                {
                    btnMinButton.Visible = true;
                    btnMaxButton.Visible = true;
                    this.btnCloseButton.Size = TZUtils.MulDiv(TZConstraints.TitleBarButtonSize, deviceDpi, TZConstraints.LOGICAL_DPI);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// テーマを取得または設定します。
        /// </summary>
        [Category("ダークモードフォーム")]
        [Description("テーマを取得または設定します。")]
        public ThemeType Theme
        {
            get => theme;
            set
            {
                // Title-bar visibility and Padding depend only on IsNormalTitleBar and are applied
                // before the renderer is chosen.
                theme = value;
                this.titleBar.Visible = !ThemeUtils.IsNormalTitleBar(theme);
                // Sets Padding to 0 for normal-title-bar themes and to MulDiv(1, deviceDpi,
                // LOGICAL_DPI) otherwise. The Padding setter may then raise zero sides to 1.
                this.SetWindowBorder(ThemeUtils.IsNormalTitleBar(theme),false);

                if (theme == ThemeType.NoStyle)
                {
                    this.renderer = new ProfessionalRenderer(Color.Black, new ProfessionalColorTable());
                    this.WindowBorderColor = System.Drawing.Color.Black;
                    // NoStyle hides the custom title bar whatever IsNormalTitleBar returned above.
                    this.titleBar.Visible = false;
                }
                else if (theme == ThemeType.WindowsLight)
                {
                    this.renderer = new VS2010Renderer(Color.Black, new ProfessionalColorTable());
                    this.WindowBorderColor = SystemColors.ControlDarkDark;
                }
                else if (theme == ThemeType.VS2010Light)
                {
                    this.renderer = new VS2010Renderer(Color.Black, new Themes.ColorTables.VS2010ColorTable());
                    this.WindowBorderColor = System.Drawing.Color.Blue;
                }
                else if (theme == ThemeType.NormalDark)
                {
                    // NormalDark and WindowsDark get the same renderer and color. NormalDark
                    // differs elsewhere: it skips frame painting, hit testing and WM_NCCALCSIZE
                    // handling, and it is the only theme that passes true as the second argument
                    // below.
                    this.renderer = new ProfessionalRenderer(Color.FromArgb(241, 241, 241), new Themes.ColorTables.WindowsDarkColorTable());
                    this.WindowBorderColor = System.Drawing.Color.FromArgb(49, 49, 49);
                }
                else if (theme == ThemeType.WindowsDark)
                {
                    this.renderer = new ProfessionalRenderer(Color.FromArgb(241, 241, 241), new Themes.ColorTables.WindowsDarkColorTable());
                    this.WindowBorderColor = System.Drawing.Color.FromArgb(49, 49, 49);
                }
                else if (theme == ThemeType.VS2012Dark)
                {
                    this.renderer = new VS2012Renderer(Color.FromArgb(241, 241, 241), new Themes.ColorTables.VS2012ColorTable());
                    this.WindowBorderColor = System.Drawing.Color.Blue;
                }
                else if (theme == ThemeType.VS2019Dark)
                {
                    this.renderer = new VS2019Renderer(Color.FromArgb(241, 241, 241), new Themes.ColorTables.VS2019ColorTable());
                    this.WindowBorderColor = System.Drawing.Color.Blue;
                }
                else if (theme == ThemeType.VS2022Dark)
                {
                    this.renderer = new VS2022Renderer(Color.FromArgb(241, 241, 241), new Themes.ColorTables.VS2022ColorTable());
                    this.WindowBorderColor = System.Drawing.Color.Red;
                }
                else if (theme == ThemeType.HighContrast)
                {
                    this.renderer = new HighContrastRenderer(Color.White, new Themes.ColorTables.HighContrastColorTable());
                    this.WindowBorderColor = System.Drawing.Color.Gold;
                }
                else if (theme == ThemeType.Office2007)
                {
                    this.renderer = new Office2007Renderer(Color.Black, new Themes.ColorTables.Office2007ColorTable());
                    this.WindowBorderColor = System.Drawing.Color.Black;
                }
                else
                {
                    // Any other value, Custom included, falls back to the plain professional
                    // renderer. Under Custom, a different renderer can then be set through
                    // Renderer.
                    this.renderer = new ProfessionalRenderer(Color.Black, new ProfessionalColorTable());
                    this.WindowBorderColor = System.Drawing.Color.Black;
                }

                SetClientAreaAndDarkMode(ThemeUtils.IsNormalTitleBar(theme), theme == ThemeType.NormalDark);

                this.renderer.RoundedEdges = false;
                // ToolStripManager.Renderer is static, so this sets the look of every ToolStrip in
                // the process that uses the manager renderer, not just this form's title bar.
                ToolStripManager.Renderer = this.renderer;
                ToolStripManager.VisualStylesEnabled = true;

                // initFlg becomes true in Shown. Before that, theme changes are applied without
                // forcing an update or repaint.
                if (initFlg)
                {
                    if (ThemeUtils.IsNormalTitleBar(theme))
                    {
                        // For normal title bars the window is hidden, updated and shown again
                        // before invalidating, so the whole window is repainted rather than only
                        // the client area.
                        this.Visible = false;
                        NativeMethods.UpdateWindow(Handle);
                        this.Visible = true;
                    }
                    else
                    {
                        NativeMethods.UpdateWindow(Handle);
                    }
                    this.Invalidate();
                }
            }
        }


        [Category("ダークモードフォーム")]
        [Browsable(false)]
        public ToolStripProfessionalRenderer Renderer
        {
            get => renderer;
            set
            {
                // Ignored unless Theme is Custom, so the VS2019 renderer assigned in Load takes
                // effect only under that theme.
                if (Theme == ThemeType.Custom)
                {
                    this.renderer = value;
                    this.renderer.RoundedEdges = false;
                    ToolStripManager.Renderer = this.renderer;
                    ToolStripManager.VisualStylesEnabled = true;
                    Invalidate();
                }
            }
        }
        /// <summary>
        /// ウィンドウの枠線の色を取得または設定します。
        /// </summary>
        [Category("ダークモードフォーム")]
        [Description("ウィンドウの枠線の色を取得または設定します。")]
        [Browsable(false)]
        public Color WindowBorderColor
        {
            get => windowBorderColor;
            set
            {
                // Invalidate makes OnPaint refill the frame with the new color.
                windowBorderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// タイトルバーのキャプションテキストを取得または設定します。 
        /// </summary>
        [Category("ダークモードフォーム")]
        [Description("タイトルバーのキャプションテキストを取得または設定します。 ")]
        public new string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                // Mirrors the caption into the custom title-bar label, which is the text shown
                // when the system title bar is hidden.
                lblTitleBarText.Text = value;
            }
        }

        /// <summary>
        /// タイトルバーのキャプションイメージを取得または設定します。 
        /// </summary>
        [Category("ダークモードフォーム")]
        [Description("タイトルバーのキャプションイメージを取得または設定します。 ")]
        public Image CaptionImage
        {
            get => TitleBarIcon.Image;
            // Stored on the title-bar icon label only; Form.Icon is not changed.
            set => TitleBarIcon.Image = value;
        }

        [Category("ダークモードフォーム")]
        [Browsable(false)]
        public TZTitleBar TitleBar { get => titleBar; set => titleBar = value; }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected bool IsDesignMode
        {
            get
            {
                // DesignMode stays false until the control is sited, so the LicenseManager usage
                // mode is checked as well.
                return DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            }
        }
        private void TZForm_Load(object sender, EventArgs e)
        {
            // Walks every control present at load time. Controls added later get no mouse filter.
            SubClassChildren(Controls);
            // reset old WindowState

            oldWindowState = FormWindowState.Normal;
            // Placing the title bar last in z-order makes it dock before any other docked control,
            // so it takes the top edge.
            this.titleBar.SendToBack();
            Renderer = new VS2019Renderer(Color.FromArgb(241, 241, 241), new Themes.ColorTables.VS2019ColorTable());

            int dpi = NativeMethods.GetDpiForWindow(this.Handle);
            // Scales the designer size, authored at LOGICAL_DPI, to the window's actual DPI
            // through MulDiv.
            this.Size = TZUtils.MulDiv(this.Size, dpi, TZConstraints.LOGICAL_DPI);

            // Returns early when dpi equals deviceDpi, so at the logical DPI the items keep their
            // designer sizes. The label width is recalculated either way.
            CalcTitleBarItemSize(dpi);
            CalcTitleBarTextWidth();
        }

        private void TZForm_Shown(object sender, EventArgs e)
        {
            initFlg = true;
        }

        /// <summary>
        /// Fills the whole client with the border color, then the inner rectangle with BackColor,
        /// leaving a Padding-wide frame. For example, a 500x300 client with Padding 1 gets a back
        /// fill at (1, 1, 498, 298).
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // All size: 0 => Never paint borders.
            if (Padding.Top == 0 &&
                Padding.Bottom == 0 &&
                Padding.Left == 0 &&
                Padding.Right == 0)
            {
                return;
            }

            // These themes use the system frame, so nothing is drawn over the client edge.
            if (Theme == ThemeType.NoStyle ||
                Theme == ThemeType.NormalDark)
            {
                return;
            }


            using (SolidBrush sb = new SolidBrush(windowBorderColor))
            using (SolidBrush bb = new SolidBrush(this.BackColor))
            {
                e.Graphics.FillRectangle(sb, 0, 0, ClientSize.Width, ClientSize.Height);
                e.Graphics.FillRectangle(bb, Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            }
        }

        /// <summary>
        /// Clears any pending size pinning and records the current state, which a later max click
        /// uses to return from minimized.
        /// </summary>
        private void btnMinForm_Click(object sender, EventArgs e)
        {
            isSizing = false;
            resizeCnt = 0;
            oldWindowState = WindowState;
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Maximized, or minimized from a non-maximized state, leads to restore with pinning.
        /// Minimized from maximized leads back to maximized. The normal state leads to maximized.
        /// Both the max button and the system maximize/restore commands come here.
        /// </summary>
        private void btnMaxForm_Click(object sender, EventArgs e)
        {
            if (NativeMethods.IsZoomed(Handle) ||
                NativeMethods.IsIconic(Handle))
            {
                if (NativeMethods.IsIconic(Handle) &&
                    oldWindowState == FormWindowState.Maximized)
                {
                    isSizing = false;
                    resizeCnt = 0;
                    oldWindowState = WindowState;
                    WindowState = FormWindowState.Maximized;
                    NativeMethods.UpdateWindow(Handle);
                }
                else
                {
                    // Sets Size from RestoreBounds before changing the state and arms the
                    // three-message counter. The next non-empty WINDOWPOS is captured, and the two
                    // after it are forced to the same position and size.
                    isSizing = true;
                    resizeCnt = MAX_RESIZE_CNT;
                    oldWindowState = WindowState;
                    this.Size = RestoreBounds.Size;
                    this.WindowState = FormWindowState.Normal;
                }

            }
            else
            {
                isSizing = false;
                resizeCnt = 0;
                oldWindowState = WindowState;
                WindowState = FormWindowState.Maximized;
            }
        }

        private void btnCloseForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Scales each newly added item's current size by MulDiv with deviceDpi and LOGICAL_DPI,
        /// then shrinks or widens the caption label to fit the remaining space.
        /// </summary>
        private void TitleBar_ItemAdded(object sender, ToolStripItemEventArgs e)
        {
            int toolDpi = TZConstraints.LOGICAL_DPI;
            e.Item.Size = new Size(TZUtils.MulDiv(e.Item.Width, deviceDpi, toolDpi),
                                   TZUtils.MulDiv(e.Item.Height, deviceDpi, toolDpi));
            CalcTitleBarTextWidth();
        }

        private void TitleBar_TitleBarMouseDown(object sender, MouseEventArgs e)
        {
            // Any button other than Left opens the system menu at the cursor (see the else
            // branch).
            if (e.Button == MouseButtons.Left)
            {
                Rectangle rc = TitleBarIcon.Bounds;
                // A double-click on the icon closes the form before any other handling.
                if (rc.Contains(e.Location.X, e.Location.Y) &&
                    e.Clicks > 1)
                {
                    //何もしていないのに通知を送ってしまうみたいなのでこれ
                    NativeMethods.ReleaseCapture();
                    btnCloseForm_Click(null, EventArgs.Empty);
                    return;
                }

                ToolStripItem item = titleBar.GetItemAt(e.X, e.Y);
                // Clicks on buttons and drop-down buttons are left to the ToolStrip so their own
                // click handling runs.
                if (item is ToolStripButton ||
                    item is ToolStripDropDownButton)
                {
                    return;
                }

                // True only when Clicks is exactly 1.
                if (e.Clicks > 0 && e.Clicks <= 1)
                {
                    //何もしていないのに通知を送ってしまうみたいなのでこれ
                    NativeMethods.ReleaseCapture();

                    rc = TitleBarIcon.Bounds;
                    if (rc.Contains(e.Location.X, e.Location.Y))
                    {
                        // The system menu opens 8 px below the cursor when the icon is clicked.
                        NativeMethods.ShowSystemMenu(Handle, new Point(Cursor.Position.X, Cursor.Position.Y + 8));
                    }
                    else
                    {

                        // ウインド移動操作
                        _ = NativeMethods.SendMessage(Handle, NativeConsts.WM_NCLBUTTONDOWN, (IntPtr)NativeConsts.HTCAPTION, IntPtr.Zero);
                    }
                }
                else if (e.Clicks > 1)
                {
                    //何もしていないのに通知を送ってしまうみたいなのでこれ
                    NativeMethods.ReleaseCapture();
                    // Sent to this window, where WndProc's WM_NCLBUTTONDBLCLK case runs
                    // btnMaxForm_Click when the cursor hit-tests as caption.
                    _ = NativeMethods.SendMessage(Handle, NativeConsts.WM_NCLBUTTONDBLCLK, (IntPtr)NativeConsts.HTCAPTION, IntPtr.Zero);
                }
            }
            else
            {
                NativeMethods.ShowSystemMenu(Handle, new Point(Cursor.Position.X, Cursor.Position.Y));
            }
        }

        private void TZForm_Resize(object sender, EventArgs e)
        {
            // Keeps the caption label filling the space between the icon and the buttons at the
            // new width.
            CalcTitleBarTextWidth();

            if (WindowState == FormWindowState.Maximized)
            {
                btnMaxButton.ToolTipText = "元に戻す";
            }
            else
            {
                btnMaxButton.ToolTipText = "最大化";
            }
        }


        /// <summary>
        /// Recurses through all descendants. A TZMouseFilter is created for each control whose
        /// display rectangle, in form client coordinates, comes within 8 px of any edge. For
        /// example, with a 500-wide client, a control spanning x 4..200 qualifies, while one
        /// spanning 20..480 qualifies only if its top or bottom is near an edge.
        /// </summary>
        private void SubClassChildren(Control.ControlCollection ctls)
        {
            foreach (Control c in ctls)
            {
                Rectangle r = RectangleToClient(c.RectangleToScreen(c.DisplayRectangle));
                if (r.Left <= 8 || r.Right > ClientSize.Width - 8 ||
                    r.Top <= 8 || r.Bottom > ClientSize.Height - 8)
                {
                    // The filter is constructed with this form and the control and is not stored
                    // here.
                    _ = new TZMouseFilter(this, c);
                }

                SubClassChildren(c.Controls);
            }
        }

        private void CalcTitleBarItemSize(int dpi)
        {
            // A repeated DPI value changes nothing, including Padding and MinimumSize.
            if (deviceDpi == dpi) return;

            deviceDpi = dpi;


            for (int i = 0; i < titleBar.Items.Count; i++)
            {
                ToolStripItem item = titleBar.Items[i];

                // Only items with AutoSize off are resized; auto-sized items keep their size.
                if (item.AutoSize == false)
                {
                    if (item is TZTitleBarText)
                    {
                        titleBar.Items[i].Size = TZUtils.MulDiv(titleBarTitleSize, deviceDpi, TZConstraints.LOGICAL_DPI);
                    }
                    else if (item is TZTitleBarMinButton ||
                        item is TZTitleBarMaxButton)
                    {
                        titleBar.Items[i].Size = TZUtils.MulDiv(TZConstraints.TitleBarButtonSize, deviceDpi, TZConstraints.LOGICAL_DPI);
                    }
                    else if (item is TZTitleBarCloseButton)
                    {
                        // Same tool-window rule as the FormBorderStyle setter.
                        if (base.FormBorderStyle == FormBorderStyle.FixedToolWindow ||
                            base.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                        {
                            this.btnCloseButton.Size = TZUtils.MulDiv(SystemInformation.ToolWindowCaptionButtonSize, deviceDpi, TZConstraints.LOGICAL_DPI);
                        }
                        else
                        {
                            this.btnCloseButton.Size = TZUtils.MulDiv(TZConstraints.TitleBarButtonSize, deviceDpi, TZConstraints.LOGICAL_DPI);
                        }
                    }
                    else if (item is ToolStripDropDownButton ddbtn)
                    {
                        for (int j = 0; j < ddbtn.DropDownItems.Count; j++)
                        {
                            ToolStripItem dditem = ddbtn.DropDownItems[j];
                        }
                    }
                }
            }

            // Recomputes the frame width for the new deviceDpi.
            SetWindowBorder(ThemeUtils.IsNormalTitleBar(theme), true);
            MinimumSize = new Size(1, 1);
        }

        /// <summary>
        /// Starts from the title bar width and subtracts each visible, non-overflow item's width
        /// plus horizontal margin plus 1, and only the margin for the label itself. For example, at
        /// the designer sizes: 498 − (16+8+1) − 2 − 3×(45+0+1) = 333.
        /// </summary>
        private void CalcTitleBarTextWidth()
        {
            int w = titleBar.Width;
            foreach (ToolStripItem item in titleBar.Items)
            {
                // Items hidden by setting Visible false are not Available, so hiding min and max
                // for tool windows leaves the label 92 px wider.
                if (item.IsOnOverflow == false && item.Available)
                {
                    if (item is TZTitleBarText ttb)
                    {
                        w -= item.Margin.Horizontal;
                    }
                    else
                    {
                        w -= item.Width + item.Margin.Horizontal + 1;
                    }
                }

            }
            this.lblTitleBarText.Width = w;
        }
        private void SetWindowBorder(bool isNormalTitleBar, bool dpiChanged)
        {
            if (isNormalTitleBar)
            {
                Padding = new Padding(0);
            }
            else
            {
                Padding = new Padding(TZUtils.MulDiv(1, deviceDpi, TZConstraints.LOGICAL_DPI));
            }
        }
        /// <summary>
        /// The maximize button glyph follows the window state here, and TZForm_Resize updates its
        /// tooltip separately.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            if (WindowState == FormWindowState.Maximized)
            {
                btnMaxButton.Text = "\xE923";
            }
            else
            {
                btnMaxButton.Text = "\xE922";
            }
        }
        protected override void WndProc(ref Message m)
        {
            // In the designer all messages take the default path, so the custom frame, hit testing
            // and sizing logic do not run there.
            if (IsDesignMode)
            {
                base.WndProc(ref m);
                return;
            }


            switch (m.Msg)
            {
                case NativeConsts.WM_DPICHANGED:
                    {
                        // The default handling runs first. The new DPI comes from the low word of
                        // wParam, and lParam points to the suggested window rectangle.
                        base.WndProc(ref m);

                        int nDpi = NativeMethods.LOWORD(m.WParam.ToInt32());
                        NativeStructures.RECT rect = Marshal.PtrToStructure<NativeStructures.RECT>(m.LParam);
                        // Items are resized before the label width, because the label width
                        // depends on the other items' widths.
                        this.CalcTitleBarItemSize(nDpi);
                        this.CalcTitleBarTextWidth();
                        // Applies the suggested rectangle after the content is resized.
                        SetBounds(rect.Left,
                                    rect.Top,
                                    rect.Right - rect.Left,
                                    rect.Bottom - rect.Top);
                        return;
                    }
                case NativeConsts.WM_ENTERSIZEMOVE:
                    {
                        // Pinning is armed only when the move/size loop starts from a maximized
                        // window. The counter is reset to three either way.
                        isSizing = (WindowState == FormWindowState.Maximized);
                        resizeCnt = MAX_RESIZE_CNT;
                        base.WndProc(ref m);
                        break;
                    }
                case NativeConsts.WM_EXITSIZEMOVE:
                    {
                        isSizing = false;
                        // Records the state the loop ended in.
                        oldWindowState = WindowState;
                        base.WndProc(ref m);
                        break;
                    }

                case NativeConsts.WM_WINDOWPOSCHANGING:
                    {
                        if (isSizing)
                        {
                            NativeStructures.WINDOWPOS windowpos = Marshal.PtrToStructure<NativeStructures.WINDOWPOS>(m.LParam);

                            // An all-zero WINDOWPOS passes through untouched and does not count.
                            if (windowpos.x != 0 || windowpos.y != 0 ||
                                windowpos.width != 0 || windowpos.height != 0)
                            {
                                // Trace with pinning active: at count 3 the position is captured
                                // and the count drops to 2; at 2 it is overwritten (to 1); at 1 it
                                // is overwritten, pinning ends, and the count reaches 0.
                                if (resizeCnt == MAX_RESIZE_CNT)
                                {
                                    firstResizePos = windowpos;
                                }
                                else if (resizeCnt > 0)
                                {
                                    windowpos.x = firstResizePos.x;
                                    windowpos.y = firstResizePos.y;
                                    windowpos.width = firstResizePos.width;
                                    windowpos.height = firstResizePos.height;

                                    if (resizeCnt == 1)
                                    {
                                        isSizing = false;
                                    }
                                }

                                resizeCnt--;
                                // The changed structure is written back to lParam so the default
                                // handler sees the pinned values.
                                Marshal.StructureToPtr(windowpos, m.LParam, false);
                            }
                        }
                        base.WndProc(ref m);
                        break;
                    }

                case NativeConsts.WM_SYSCOMMAND:
                    {
                        // Maximize and restore both go to btnMaxForm_Click, which acts on the
                        // current state; minimize goes to btnMinForm_Click. These three commands
                        // are not passed to the default handler.
                        if (m.WParam.ToInt32() == NativeConsts.SC_MAXIMIZE)
                        {
                            btnMaxForm_Click(null, EventArgs.Empty);
                        }
                        else if (m.WParam.ToInt32() == NativeConsts.SC_RESTORE)
                        {
                            btnMaxForm_Click(null, EventArgs.Empty);
                        }
                        else if (m.WParam.ToInt32() == NativeConsts.SC_MINIMIZE)
                        {
                            btnMinForm_Click(null, EventArgs.Empty);
                        }
                        else
                        {
                            base.WndProc(ref m);
                        }
                        break;
                    }

                case NativeConsts.WM_ACTIVATE:
                    {
                        // The client-area setup is reapplied and the window updated on every
                        // activation, before the default handling.
                        SetClientArea(ThemeUtils.IsNormalTitleBar(theme));
                        NativeMethods.UpdateWindow(Handle);
                        base.WndProc(ref m);
                        break;
                    }

                case NativeConsts.WM_NCCALCSIZE:
                    {
                        // When wParam is zero, or the theme keeps the system frame, the default
                        // calculation is used.
                        if (Theme == ThemeType.NoStyle ||
                           Theme == ThemeType.NormalDark ||
                           m.WParam == IntPtr.Zero)
                        {
                            base.WndProc(ref m);
                            return;
                        }


                        // When not maximized, the proposed rectangle is left unchanged and 0 is
                        // returned, so the client area covers the whole window and no system frame
                        // is reserved.
                        if (NativeMethods.IsZoomed(Handle) == false)
                        {
                            m.Result = IntPtr.Zero;
                            break;
                        }

                        Screen currentScreen = Screen.FromControl(this);
                        var ncsize = Marshal.PtrToStructure<NativeStructures.NCCALCSIZE_PARAMS>(m.LParam);

                        // When maximized, the client is fitted to the working area of the monitor
                        // the form is on.
                        ncsize.rgrc[0].Top = currentScreen.WorkingArea.Top;
                        ncsize.rgrc[0].Left = currentScreen.WorkingArea.Left;
                        ncsize.rgrc[0].Right = currentScreen.WorkingArea.Right;
                        ncsize.rgrc[0].Bottom = currentScreen.WorkingArea.Bottom;

                        if (Padding.Left != 0 ||
                            Padding.Right != 0 ||
                            Padding.Top != 0 ||
                            Padding.Bottom != 0)
                        {
                            // Grows the rectangle outward by Padding so the painted frame lies
                            // outside the working area. For example, working area (0, 0, 1920,
                            // 1040) with Padding 1 becomes (−1, −1, 1921, 1041).
                            ncsize.rgrc[0].Top -= Padding.Top;
                            ncsize.rgrc[0].Bottom += Padding.Bottom;
                            ncsize.rgrc[0].Left -= Padding.Left;
                            ncsize.rgrc[0].Right += Padding.Right;
                        }

                        // Applies only when the monitor's bounds equal its working area. The
                        // client then gives up 2 px on the side where TZTaskBarInfo reports the
                        // taskbar.
                        if (currentScreen.Bounds == currentScreen.WorkingArea)
                        {
                            _ = TZTaskBarInfo.GetTaskBarScreenRect;
                            _ = TZTaskBarInfo.GetTaskBarRect;
                            TZTaskBarInfo tbInfo = new TZTaskBarInfo();
                            Screen sc = Screen.FromControl(this);
                            var taskBar = tbInfo.GetTaskBarInfo(sc);
                            if (taskBar.Position == TZTaskBarPosition.Top)
                            {
                                ncsize.rgrc[0].Top += 2;
                            }
                            else if (taskBar.Position == TZTaskBarPosition.Bottom)
                            {
                                ncsize.rgrc[0].Bottom -= 2;
                            }
                            else if (taskBar.Position == TZTaskBarPosition.Left)
                            {
                                ncsize.rgrc[0].Left += 2;
                            }
                            else if (taskBar.Position == TZTaskBarPosition.Right)
                            {
                                ncsize.rgrc[0].Right -= 2;
                            }
                        }

                        Marshal.StructureToPtr(ncsize, m.LParam, false);

                        m.Result = IntPtr.Zero;
                        break;
                    }

                case NativeConsts.WM_NCLBUTTONDBLCLK:
                    {
                        if (Theme == ThemeType.NoStyle ||
                            Theme == ThemeType.NormalDark)
                        {
                            base.WndProc(ref m);
                            return;
                        }

                        Point cursorPos = PointToClient(Cursor.Position);
                        // Hit-tests the cursor against the whole window, in client coordinates.
                        HitTests hitResult = GetHitTestResult(new Rectangle(0, 0, Width, Height), cursorPos);

                        m.Result = new IntPtr((int)hitResult);
                        if (hitResult == HitTests.HTTOP ||
                            hitResult == HitTests.HTBOTTOM)
                        {
                            base.WndProc(ref m);
                        }
                        else if (hitResult == HitTests.HTCAPTION)
                        {
                            m.Result = new IntPtr(NativeConsts.HTCAPTION);
                            btnMaxForm_Click(null, EventArgs.Empty);
                        }
                        else
                        {
                            base.WndProc(ref m);
                        }

                        break;
                    }
                case NativeConsts.WM_NCHITTEST:
                    {
                        if (Theme == ThemeType.NoStyle ||
                            Theme == ThemeType.NormalDark)
                        {
                            base.WndProc(ref m);
                            return;
                        }

                        Point cursorPos = PointToClient(Cursor.Position);
                        // The result is returned as the hit-test code, so GetHitTestResult decides
                        // where the window can be dragged or resized.
                        HitTests hitResult = GetHitTestResult(new Rectangle(0, 0, Width, Height), cursorPos);

                        // キャプションのときはメニューを出す。
                        if (hitResult == HitTests.HTCAPTION && Control.MouseButtons == MouseButtons.Right)
                        {
                            // The system menu opens only when the cursor's screen Y is 0 or less,
                            // 8 px below the cursor.
                            if (Cursor.Position.Y <= 0)
                            {
                                NativeMethods.ShowSystemMenu(Handle, new Point(Cursor.Position.X, Cursor.Position.Y + 8));
                            }
                        }

                        m.Result = new IntPtr((int)hitResult);
                        break;
                    }
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// The handlers are attached after AddRange, so ItemAdded does not fire, and no DPI scaling
        /// is applied, for the five designer items. Those items are scaled only through
        /// CalcTitleBarItemSize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TZForm));
            this.titleBar = new TZTitleBar();
            this.TitleBarIcon = new System.Windows.Forms.ToolStripLabel();
            this.lblTitleBarText = new TZTitleBarText();
            this.btnCloseButton = new TZTitleBarCloseButton();
            this.btnMaxButton = new TZTitleBarMaxButton();
            this.btnMinButton = new TZTitleBarMinButton();
            this.titleBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleBar
            // 
            this.titleBar.GripMargin = new System.Windows.Forms.Padding(0);
            this.titleBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.titleBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TitleBarIcon,
            this.lblTitleBarText,
            this.btnCloseButton,
            this.btnMaxButton,
            this.btnMinButton});
            this.titleBar.Location = new System.Drawing.Point(0, 0);
            this.titleBar.Name = "titleBar";
            this.titleBar.Padding = new System.Windows.Forms.Padding(0);
            this.titleBar.Size = new System.Drawing.Size(498, 30);
            this.titleBar.Stretch = true;
            this.titleBar.TabIndex = 0;
            this.titleBar.Text = "toolStrip1";
            this.titleBar.TitleBarMouseDown += new System.Windows.Forms.MouseEventHandler(this.TitleBar_TitleBarMouseDown);
            this.titleBar.ItemAdded += new System.Windows.Forms.ToolStripItemEventHandler(this.TitleBar_ItemAdded);
            // 
            // TitleBarIcon
            // 
            this.TitleBarIcon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TitleBarIcon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TitleBarIcon.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.TitleBarIcon.Name = "TitleBarIcon";
            this.TitleBarIcon.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.TitleBarIcon.Size = new System.Drawing.Size(16, 30);
            this.TitleBarIcon.Click += new System.EventHandler(this.btnCloseForm_Click);
            // 
            // lblTitleBarText
            // 
            this.lblTitleBarText.AutoSize = false;
            this.lblTitleBarText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.lblTitleBarText.Image = ((System.Drawing.Image)(resources.GetObject("lblTitleBarText.Image")));
            this.lblTitleBarText.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.lblTitleBarText.Name = "lblTitleBarText";
            this.lblTitleBarText.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.lblTitleBarText.Size = new System.Drawing.Size(260, 30);
            this.lblTitleBarText.Text = "自動的にFormのTextプロパティが設定される";
            this.lblTitleBarText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCloseButton
            // 
            this.btnCloseButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnCloseButton.AutoSize = false;
            this.btnCloseButton.BackColor = System.Drawing.SystemColors.Control;
            this.btnCloseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnCloseButton.Font = new System.Drawing.Font("Segoe MDL2 Assets", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnCloseButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnCloseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCloseButton.Margin = new System.Windows.Forms.Padding(0);
            this.btnCloseButton.Name = "btnCloseButton";
            this.btnCloseButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnCloseButton.Size = new System.Drawing.Size(45, 29);
            this.btnCloseButton.Text = "\uE8BB";
            this.btnCloseButton.ToolTipText = "閉じる";
            this.btnCloseButton.Click += new System.EventHandler(this.btnCloseForm_Click);
            // 
            // btnMaxButton
            // 
            this.btnMaxButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnMaxButton.AutoSize = false;
            this.btnMaxButton.BackColor = System.Drawing.SystemColors.Control;
            this.btnMaxButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMaxButton.Font = new System.Drawing.Font("Segoe MDL2 Assets", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMaxButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMaxButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMaxButton.Margin = new System.Windows.Forms.Padding(0);
            this.btnMaxButton.Name = "btnMaxButton";
            this.btnMaxButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnMaxButton.Size = new System.Drawing.Size(45, 29);
            this.btnMaxButton.Text = "\uE922";
            this.btnMaxButton.ToolTipText = "最大化/元に戻す";
            this.btnMaxButton.Click += new System.EventHandler(this.btnMaxForm_Click);
            // 
            // btnMinButton
            // 
            this.btnMinButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnMinButton.AutoSize = false;
            this.btnMinButton.BackColor = System.Drawing.SystemColors.Control;
            this.btnMinButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMinButton.Font = new System.Drawing.Font("Segoe MDL2 Assets", 7.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnMinButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnMinButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMinButton.Margin = new System.Windows.Forms.Padding(0);
            this.btnMinButton.Name = "btnMinButton";
            this.btnMinButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.btnMinButton.Size = new System.Drawing.Size(45, 29);
            this.btnMinButton.Text = "\uE921";
            this.btnMinButton.ToolTipText = "最小化";
            this.btnMinButton.Click += new System.EventHandler(this.btnMinForm_Click);
            // 
            // TZForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(498, 105);
            this.Controls.Add(this.titleBar);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TZForm";
            this.Text = "Dark Mode Form - Vx.x.x";
            this.Load += new System.EventHandler(this.TZForm_Load);
            this.Shown += new System.EventHandler(this.TZForm_Shown);
            this.Resize += new System.EventHandler(this.TZForm_Resize);
            this.titleBar.ResumeLayout(false);
            this.titleBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
