/*
 * A custom scroll bar built from picture boxes: jump and step buttons at each end and a track
 * panel holding a slider. Every action goes through the Value setter, which clamps to
 * Minimum..Maximum and calls Move to place the slider and raise ScrollEventHandler. Dragging,
 * track clicks and the four buttons each compute a new Value and assign it. Resizing only re-lays
 * out the track and the forward buttons. The vertical form is made once, at construction, by
 * swapping x and y in the designer's horizontal layout.
 */
using System.Windows.Forms;

namespace DaldaLin.GuiControls
{
    public partial class GmScrollBar : UserControl
    {
        private int value;

        public delegate void Scroll(int value);
        /// <summary>
        /// A public field that Move calls with the clamped Value after every Value assignment,
        /// including programmatic ones and ones that leave Value unchanged. Assigning it with =
        /// replaces any earlier handler.
        /// </summary>
        public Scroll ScrollEventHandler;
        public delegate void SelectChanged(int value);
        public SelectChanged SelectChangedEventHandler;

        /// <summary>
        /// Fixed at 16 pixels, the thickness of the designer's buttons and panels.
        /// </summary>
        public int BandWidth
        {
            get { return 16; }
        }
        /// <summary>
        /// Changing Minimum, Maximum or Step does not re-clamp Value or move the slider; only the
        /// Value setter does that.
        /// </summary>
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public int Step { get; set; }
        public int Value 
        {
            get
            {
                return this.value;
            }
            // Clamps the low end first, then the high end, so if Minimum exceeds Maximum the
            // result is Maximum. Example: with Minimum 10 and Maximum 5, setting 7 gives 10, then
            // 5.
            set
            {
                this.value = value;

                if (this.value < Minimum)
                {
                    this.value = Minimum;
                }
                if (this.value > Maximum)
                {
                    this.value = Maximum;
                }
                Move();
            }
        }



        private bool holizontal = true;
        public GmScrollBar(bool holizontal)
            :base()
        {
            this.holizontal = holizontal;

            InitializeComponent();

            // Read before UpdateHV swaps coordinates, so it holds the slider's designer inset of
            // 4. In vertical mode ResetSlider uses it as the horizontal inset, placing the slider
            // at (4, 0).
            scroll_button_margin = buttonSlider.Location.Y;
            UpdateHV();
            ResetSlider();
        }

        public GmScrollBar()
            :this(true)
        {
        }

        /// <summary>
        /// コントロールの位置とサイズの縦横を入れ替える
        /// </summary>
        private void SwapHV(Control c)
        {
            c.Location = new System.Drawing.Point(c.Location.Y, c.Location.X);
            c.Size = new System.Drawing.Size(c.Height, c.Width);
        }

        /// <summary>
        /// Swaps each control's coordinates and size. For example, the track at (32,0) sized 768x16
        /// becomes (0,32) sized 16x768. In either mode the control then takes panel1's size, 832x16
        /// or 16x832. A second call would swap the layout back.
        /// </summary>
        private void UpdateHV()
        {
            if (!holizontal)
            {
                SwapHV(buttonBBW);
                SwapHV(buttonBW);
                SwapHV(buttonSlider);
                SwapHV(buttonFW);
                SwapHV(buttonFFW);
                SwapHV(panelScrollArea);
                SwapHV(panel1);
            }
            this.Size = panel1.Size;
        }

        private void GmScrollBar_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// スクロールボタンを最初の位置に戻す
        /// </summary>
        public void ResetSlider()
        {
            // Moves the slider to the start without touching Value or raising ScrollEventHandler,
            // so the slider and Value disagree until the next Value set.
            if (holizontal)
            {
                buttonSlider.Location = new System.Drawing.Point(0, scroll_button_margin);

            }
            else
            {
                buttonSlider.Location = new System.Drawing.Point(scroll_button_margin, 0);

            }
        }

        int scroll_button_margin = 0;

        private void GmScrollBar_Layout(object sender, LayoutEventArgs e)
        {
        }
        /// <summary>
        /// The track gets everything but four button widths, and the forward buttons are pushed
        /// after it. At width 832 the track is 832 - 64 = 768, step-forward sits at 32 + 768 = 800
        /// and jump-to-end at 816. The slider is not repositioned, so it keeps its old pixel spot
        /// after a resize.
        /// </summary>
        private void UpdateSize()
        {
            if (holizontal)
            {
                panelScrollArea.Width = this.Width - buttonBBW.Width * 4;
                buttonFW.Location = new System.Drawing.Point(buttonBBW.Width * 2 + panelScrollArea.Width, buttonBBW.Location.Y);
                buttonFFW.Location = new System.Drawing.Point(buttonBBW.Width * 3 + panelScrollArea.Width, buttonBBW.Location.Y);

            }
            else
            {
                panelScrollArea.Height = this.Height - buttonBBW.Height * 4;
                buttonFW.Location = new System.Drawing.Point(buttonBBW.Location.X, buttonBBW.Height * 2 + panelScrollArea.Height);
                buttonFFW.Location = new System.Drawing.Point(buttonBBW.Location.X, buttonBBW.Height * 3 + panelScrollArea.Height);
            }
        }
        /// <summary>
        /// Both Resize and SizeChanged lead to UpdateSize, which gives the same layout on a
        /// repeated call.
        /// </summary>
        private void GmScrollBar_Resize(object sender, System.EventArgs e)
        {
            UpdateSize();
        }

        private void GmScrollBar_SizeChanged(object sender, System.EventArgs e)
        {
            UpdateSize();
        }

        private void GmScrollBar_Paint(object sender, PaintEventArgs e)
        {
        }

        private void buttonSlider_MouseClick(object sender, MouseEventArgs e)
        {
        }
        bool drag = false;
        int start_drag_x;
        int start_drag_y;
        int drag_x;
        int drag_y;

        /// <summary>
        /// Any mouse button starts a drag; the grab point is in slider coordinates.
        /// </summary>
        private void buttonSlider_MouseDown(object sender, MouseEventArgs e)
        {
            drag = true;
            start_drag_x = e.Location.X;
            start_drag_y = e.Location.Y;
        }

        /// <summary>
        /// Maps Value onto the track as (Value - Minimum) / (Maximum - Minimum) * (track - slider).
        /// Example: Value 50 of 0..100 on a 768-pixel track with a 32-pixel slider gives x = 368.
        /// If Maximum equals Minimum the division by zero yields NaN or infinity before the cast.
        /// </summary>
        private void Move()
        {
            if (holizontal)
            {
                int min_left = 0;
                int max_left = panelScrollArea.Width - buttonSlider.Width;

                int new_x = (int)((double)(Value - Minimum) / (Maximum - Minimum) * (panelScrollArea.Width - buttonSlider.Width)) + min_left;
                if (new_x < min_left)
                {
                    new_x = min_left;
                }
                if (new_x > max_left)
                {
                    new_x = max_left;
                }
                buttonSlider.Location = new System.Drawing.Point(new_x, buttonSlider.Location.Y);
            }
            else
            {
                int min_top = 0;
                int max_top = panelScrollArea.Height - buttonSlider.Height;

                int new_y = (int)((double)(Value - Minimum) / (Maximum - Minimum) * (panelScrollArea.Height - buttonSlider.Height)) + min_top;
                if (new_y < min_top)
                {
                    new_y = min_top;
                }
                if (new_y > max_top)
                {
                    new_y = max_top;
                }
                buttonSlider.Location = new System.Drawing.Point(buttonSlider.Location.X, new_y);
            }
            if (ScrollEventHandler != null)
            {
                ScrollEventHandler(Value);
            }
        }

        /// <summary>
        /// e.Location is relative to the slider, which Move shifts on each Value set, so the offset
        /// from the grab point is a step from the slider's current left edge. Example: a 768-pixel
        /// track with a 32-pixel slider gives 736 pixels of travel. With the slider at 100, grabbed
        /// at x 10 and the pointer at 30, the new edge is 120 and p is 120/736. That gives Value 16
        /// of 0..100, and Move then puts the slider at 117 because of truncation.
        /// </summary>
        private void buttonSlider_MouseMove(object sender, MouseEventArgs e)
        {
            if (drag)
            {
                int adjusted_x;
                double p;
                if (holizontal)
                {
                    drag_x = e.Location.X - start_drag_x;
                    adjusted_x = buttonSlider.Location.X + drag_x;

                    if (adjusted_x < 0)
                    {
                        adjusted_x = 0;
                    }
                    if (adjusted_x > (panelScrollArea.Width - buttonSlider.Width))
                    {
                        adjusted_x = panelScrollArea.Width - buttonSlider.Width;
                    }
                    p = (double)adjusted_x / (panelScrollArea.Width - buttonSlider.Width);

                    // Gives a value from Minimum, matching the mapping in Move.
                    Value = Minimum + (int)((Maximum - Minimum) * p);
                }
                else
                {
                    drag_y = e.Location.Y - start_drag_y;

                    int adjusted_y = buttonSlider.Location.Y + drag_y;
                    System.Console.WriteLine("e.Location.y : {0}, start_drag_y : {1}, drag_y : {2}, new_y : {3}"
                        , e.Location.Y
                        , start_drag_y
                        , drag_y
                        , adjusted_y);

                    if (adjusted_y < 0)
                    {
                        adjusted_y = 0;
                    }
                    if (adjusted_y > (panelScrollArea.Height - buttonSlider.Height))
                    {
                        adjusted_y = panelScrollArea.Height - buttonSlider.Height;
                    }
                    p = (double)adjusted_y / (panelScrollArea.Height - buttonSlider.Height);

                    Value = Minimum + (int)((Maximum - Minimum) * p);
                }

            }

        }

        /// <summary>
        /// A drag ends on button release or when MouseLeave is raised for the slider.
        /// </summary>
        private void buttonSlider_MouseUp(object sender, MouseEventArgs e)
        {
            drag = false;
        }

        private void buttonSlider_MouseLeave(object sender, System.EventArgs e)
        {
            drag = false;
        }

        private void buttonSlider_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Maps the click with integer arithmetic over the same travel as Move. Example: with a
        /// range of 100 and 736 pixels of travel, a click at x 368 gives 36800 / 736 = 50. Clicks
        /// past the travel give more than Maximum, which the setter clamps.
        /// </summary>
        private void panelScrollArea_MouseClick(object sender, MouseEventArgs e)
        {
            if (holizontal)
            {
                Value = Minimum + (int)((Maximum - Minimum) * e.Location.X / (panelScrollArea.Width - buttonSlider.Width));
            }
            else
            {
                Value = Minimum + (int)((Maximum - Minimum) * e.Location.Y / (panelScrollArea.Height - buttonSlider.Height));
            }
        }

        private void buttonBBW_Click(object sender, System.EventArgs e)
        {
            Value = Minimum;
        }

        private void buttonFFW_Click(object sender, System.EventArgs e)
        {
            Value = Maximum;
        }

        /// <summary>
        /// With Step 0 the step is a tenth of Maximum, not of the range, by integer division:
        /// Maximum 95 gives 9, and a Maximum under 10 gives 0, which leaves Value unchanged. A step
        /// that would reach or pass Minimum lands on Minimum.
        /// </summary>
        private void buttonBW_Click(object sender, System.EventArgs e)
        {
            int dV = Step;
            if (Step == 0)
            {
                dV = Maximum / 10;
            }
            if (Value - dV > Minimum)
            {
                Value = Value - dV;
            }
            else
            {
                Value = Minimum;
            }
        }

        /// <summary>
        /// Mirrors the back step; a step that would pass Maximum lands on Maximum.
        /// </summary>
        private void buttonFW_Click(object sender, System.EventArgs e)
        {
            int dV = Step;
            if (Step == 0)
            {
                dV = Maximum / 10;
            }
            if (Value + dV > Maximum)
            {
                Value = Maximum;
            }
            else
            {
                Value = Value + dV;
            }
        }
    }
}
