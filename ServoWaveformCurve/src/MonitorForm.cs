using System.Windows.Forms;
using Utility;
using ServoWaveformCurve.RealtimeMonitor;
using Monitor = ServoWaveformCurve.RealtimeMonitor.RealTimeMonitor;

namespace ServoWaveformCurve
{
    /// <summary>
    /// The real-time monitor embedded in another window (quick gain adjusting), for the axis
    /// that window shows.
    /// </summary>
    public class MonitorForm : UserControl
    {
        private Monitor _monitor;

        /// <summary>
        /// Monitors the axis at this index of the connected axes.
        /// </summary>
        public void InitSlaveAdd(byte axisIndex)
        {
            RtMonitor.SlaveAdd = InteractiveInterface.GetAxisCount()[axisIndex];
        }

        public void MonitorFormLoad()
        {
            _monitor = new Monitor { TopLevel = false, FormBorderStyle = FormBorderStyle.None, Dock = DockStyle.Fill };
            Controls.Add(_monitor);
            _monitor.Show();
        }

        /// <summary>
        /// Shows the monitor again for the axis picked since.
        /// </summary>
        public void RefreshChannelAxisNum()
        {
            FormCloseing();
            MonitorFormLoad();
        }

        public void FormCloseing()
        {
            if (_monitor == null || _monitor.IsDisposed)
                return;
            _monitor.Close();
            Controls.Remove(_monitor);
        }
    }
}
