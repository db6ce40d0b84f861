/*
 * Two limit directions: Reverse is 0, Forward is 1.
 */
using System.Windows.Forms;
using ServoWaveformCurve;
using Utility;
using WeifenLuo.WinFormsUI.Docking;

namespace ServoGainAdjustment
{
    enum Limitbtn
    {
        Reverse, Forward
    }
}
