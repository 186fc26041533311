/*
 * A ToolStrip used as a custom title bar. At run time it answers WM_MOUSEACTIVATE itself and
 * re-raises each mouse-down through TitleBarMouseDown for subscribers.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace BradaNix.Forms
{
    public class TZTitleBar : ToolStrip
    {
        public event MouseEventHandler TitleBarMouseDown;

        public TZTitleBar()
        {
            this.DoubleBuffered = true;
        }

        protected bool IsDesignMode
        {
            get
            {
                // DesignMode alone can be false during construction or inside nested designers, so
                // the license usage mode is checked too.
                return DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (IsDesignMode)
            {
                base.WndProc(ref m);
                return;
            }

            const uint WM_MOUSEACTIVATE = 0x0021;

            if (m.Msg == WM_MOUSEACTIVATE)
            {
                // Returns 1 (MA_ACTIVATE) without calling base, so the ToolStrip's own handling of
                // this message is skipped.
                m.Result = new System.IntPtr(1);
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void OnMouseDown(MouseEventArgs mea)
        {
            base.OnMouseDown(mea);

            if (TitleBarMouseDown != null)
            {
                TitleBarMouseDown(this, mea);
            }
        }
    }
}
