/*
 * Shows one axis's measurement in two stacked plots: the command and feedback over time, and gain
 * and phase over frequency. InitForm must run first, since it hands over the configuration whose
 * SamplingData every redraw reads. SmoothNumer then clears and rebuilds both plots, and changing
 * the smoothing value triggers it again.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZedGraph;
using Utility.ServoDataStructure;
using Label = System.Windows.Forms.Label;

namespace ServoMechanicalProperties
{
    /// <summary>
    /// One axis's measurement view: the sampled command and feedback over time, and the Bode
    /// plot (gain and phase over frequency), smoothed over the chosen number of points.
    /// </summary>
    public class MechanicalPropertyControl : UserControl
    {
        private readonly ZedGraphControl _timePlot = new ZedGraphControl { Dock = DockStyle.Fill };
        private readonly ZedGraphControl _bodePlot = new ZedGraphControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Window of the moving average. 1 leaves the curves unchanged, and an even value acts as
        /// the next odd one because only its half is used.
        /// </summary>
        private readonly NumericUpDown _smoothPoints = new NumericUpDown { Minimum = 1, Maximum = 51, Value = 1, Width = 60 };
        private MechanicalProConfig _config;

        public MechanicalPropertyControl()
        {
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Below the auto-sized toolbar, the time plot gets 40% of the height and the Bode plot
            // 60%.
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 40));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 60));
            var bar = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            bar.Controls.Add(new Label { Text = Lang.Tr("平滑点数"), AutoSize = true, Anchor = AnchorStyles.Left, Padding = new Padding(0, 6, 0, 0) });
            bar.Controls.Add(_smoothPoints);
            layout.Controls.Add(bar, 0, 0);
            layout.Controls.Add(_timePlot, 0, 1);
            layout.Controls.Add(_bodePlot, 0, 2);
            Controls.Add(layout);
            // Each change of the window redraws both plots at once.
            _smoothPoints.ValueChanged += (s, e) => SmoothNumer();
        }

        /// <summary>
        /// Keeps the configuration, titles both plots and axes, and draws a first time.
        /// </summary>
        public void InitForm(MechanicalProConfig config, byte slaveAdd)
        {
            _config = config;
            _timePlot.GraphPane.Title.Text = Lang.Tr("时域信号, 轴") + slaveAdd;
            _timePlot.GraphPane.XAxis.Title.Text = Lang.Tr("采样点");
            _timePlot.GraphPane.YAxis.Title.Text = Lang.Tr("数值");
            var bode = _bodePlot.GraphPane;
            bode.Title.Text = Lang.Tr("频率响应");
            bode.XAxis.Title.Text = Lang.Tr("频率(Hz)");
            // Frequency runs on a log axis, with gain on the left axis and phase on the visible
            // right-hand Y2 axis.
            bode.XAxis.Type = AxisType.Log;
            bode.YAxis.Title.Text = Lang.Tr("增益(dB)");
            bode.Y2Axis.Title.Text = Lang.Tr("相位(deg)");
            bode.Y2Axis.IsVisible = true;
            SmoothNumer();
        }

        /// <summary>
        /// Redraws both plots from the configuration's data, with gain and phase smoothed by a
        /// centred moving average over the chosen number of points.
        /// </summary>
        public void SmoothNumer()
        {
            var data = _config.SamplingData;
            _timePlot.GraphPane.CurveList.Clear();
            _bodePlot.GraphPane.CurveList.Clear();
            Color[] colors = { Color.Blue, Color.Red };
            // Only lists 0 and 1 are time signals, drawn against their sample index. The count
            // check also covers an empty or one-list capture.
            for (var i = 0; i < 2 && i < data.DataSampled.Count; i++)
            {
                var x = Enumerable.Range(0, data.DataSampled[i].Count).Select(n => (double)n).ToArray();
                _timePlot.GraphPane.AddCurve(data.Names[i], x, data.DataSampled[i].ToArray(), colors[i], SymbolType.None);
            }
            // Gain and phase exist only once DataProcess has appended them as lists 2 and 3, so an
            // unprocessed capture leaves the Bode plot empty.
            if (data.DataSampled.Count == 4)
            {
                var frequency = data.Frequence.ToArray();
                _bodePlot.GraphPane.AddCurve(data.Names[2], frequency, Smooth(data.DataSampled[2]), Color.Blue, SymbolType.None);
                _bodePlot.GraphPane.AddCurve(data.Names[3], frequency, Smooth(data.DataSampled[3]), Color.Red, SymbolType.None).IsY2Axis = true;
            }
            foreach (var plot in new[] { _timePlot, _bodePlot })
            {
                // AxisChange rescales the axes to the new curves, and Invalidate repaints.
                plot.AxisChange();
                plot.Invalidate();
            }
        }

        private double[] Smooth(List<double> values)
        {
            // Example: 5 points gives half 2, so value i is averaged over i-2 to i+2.
            var half = (int)_smoothPoints.Value / 2;
            return values.Select((v, i) =>
            {
                var from = System.Math.Max(0, i - half);
                // The window is clipped at both ends, so with half 2 the first point averages only
                // values 0 to 2.
                var to = System.Math.Min(values.Count - 1, i + half);
                return values.Skip(from).Take(to - from + 1).Average();
            }).ToArray();
        }
    }
}
