/*
 * Subclasses a child control's window so that non-client hit tests within 8 pixels of the parent
 * TZForm's edges are passed through to the window beneath. All other messages go to the normal
 * handling.
 */
using BradaNix.WindowsApi;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradaNix.Forms
{
    internal class TZMouseFilter : NativeWindow
    {
        private TZForm parentForm;

        public TZMouseFilter(TZForm form, Control child)
        {
            this.parentForm = form;
            AssignHandle(child.Handle);
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == NativeConsts.WM_NCHITTEST)
            {
                // LParam packs screen X in its low 16 bits and Y in its high 16 bits. The -1
                // result is HTTRANSPARENT, which sends the hit test on to the window underneath.
                Point mousePos = new Point((int)m.LParam.ToInt64());
                if ((mousePos.X < parentForm.Left + 8)
                    || (mousePos.Y < parentForm.Top + 8)
                    || (parentForm.Right - 8 <= mousePos.X)
                    || (parentForm.Bottom - 8 <= mousePos.Y))
                {
                    m.Result = new System.IntPtr(-1);
                    return;
                }

                Point pC = parentForm.PointToClient(Cursor.Position);
                Rectangle recBtn = parentForm.btnMinButton.Bounds;
                recBtn.Contains(pC);
            }
            base.WndProc(ref m);
        }
    }
}
