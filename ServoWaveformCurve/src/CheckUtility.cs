using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utility;

namespace ServoWaveformCurve
{
    /// <summary>
    /// Checks of the sampling panel's channel rows.
    /// </summary>
    public static class CheckUtility
    {
        /// <summary>
        /// Adds channel index's settings to the capture's lists (group index / 4, one entry per
        /// set channel) when the channel is set; an unset channel ("0" or empty) adds nothing.
        /// </summary>
        public static void JudgeSave(List<List<int>> channelConfig, List<List<bool>> channelState,
            List<List<string>> channelColor, List<List<int>> displayAxis, List<List<short>> stationNo, int index,
            ComboBox channel, Button color, CheckBox show, ComboBox station)
        {
            while (channelConfig.Count < 4)
            {
                channelConfig.Add(new List<int>());
                channelState.Add(new List<bool>());
                channelColor.Add(new List<string>());
                displayAxis.Add(new List<int>());
                stationNo.Add(new List<short>());
            }
            if (string.IsNullOrEmpty(channel.Text) || channel.Text == "0")
                return;
            var code = CurveUtility.GetCombbBoxVal(channel);
            if (code == 0)
                return;
            var group = index / 4;
            channelConfig[group].Add(code);
            channelState[group].Add(show.Checked);
            channelColor[group].Add(ColorTranslator.ToHtml(color.BackColor));
            displayAxis[group].Add(index % 4);
            stationNo[group].Add((short)station.GetCombBoxItemValue(station.Text));
        }
    }
}
