/*
 * Reports whether a control currently shows its vertical or horizontal scroll bar. A control
 * without a handle reports false, and a ScrollableControl answers from its scroll properties. Any
 * other control has its GWL_STYLE bits read through GetWindowLong and tested against WS_VSCROLL or
 * WS_HSCROLL.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Utility
{
  

    public class NativeMethods
    {
        [DllImport(
            "user32.dll",
            SetLastError = true,
            CharSet = CharSet.Auto)]
        internal static extern uint GetWindowLong(IntPtr hwnd, int nIndex);

        const int WS_HSCROLL = 0x00100000;
        const int WS_VSCROLL = 0x00200000;
        const int GWL_STYLE = -16;

        public static bool IsVerticalScrollBarVisible(Control ctrl)
        {
            // Checking IsHandleCreated first avoids reading Handle, which would force the window
            // to be created.
            if (!ctrl.IsHandleCreated) return false;
            // A scrollable control knows its own bars; the window style is read on Windows only.
            if (ctrl is ScrollableControl) return ((ScrollableControl)ctrl).VerticalScroll.Visible;
            return ((GetWindowLong(ctrl.Handle, GWL_STYLE) & WS_VSCROLL) != 0);
        }

        public static bool IsHorizontalScrollBarVisible(Control ctrl)
        {
            if (!ctrl.IsHandleCreated) return false;
            if (ctrl is ScrollableControl) return ((ScrollableControl)ctrl).HorizontalScroll.Visible;
            return ((GetWindowLong(ctrl.Handle, GWL_STYLE) & WS_HSCROLL) != 0);
        }
    }
}
