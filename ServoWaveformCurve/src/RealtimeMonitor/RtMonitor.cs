using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;
using ZedGraph;

namespace ServoWaveformCurve.RealtimeMonitor
{
    /// <summary>
    /// The real-time monitor's engine: the drive samples the four channels continuously (P8-00
    /// to P8-03, sampling mode 7); ReadData collects what the drive buffered on a worker thread,
    /// Refresh hands the points to the window on its timer.
    /// </summary>
    public static class RtMonitor
    {
        /// <summary>
        /// Sampling mode of the continuous real-time sampling.
        /// </summary>
        private const int ContinuousMode = 7;

        private static readonly ConcurrentQueue<List<List<double>>> Received = new ConcurrentQueue<List<List<double>>>();
        private static int _freq = 100;
        private static int _times = 100;
        private static long _index;

        /// <summary>
        /// True while monitoring: ReadData collects samples.
        /// </summary>
        public static bool MonitorFlag;

        /// <summary>
        /// True while the window is open: ReadData keeps running.
        /// </summary>
        public static bool ThreadFlag;

        /// <summary>
        /// Colours each shown Y axis like the curve on it.
        /// </summary>
        public static bool IsChangeYAxisColor;

        public static byte SlaveAdd;

        public static RTMonitorFreq RtFreq = new RTMonitorFreq();

        static RtMonitor()
        {
            // The channels saved when the window last closed, in place before its boxes are filled.
            ReadHistoryConfig();
        }

        /// <summary>
        /// The monitored channel codes, in channel order (the configuration's list).
        /// </summary>
        public static List<short> RtSampleChannel
        {
            get { return RTMonitorConfig.RtSampleChannel; }
        }

        /// <summary>
        /// Each channel gets freq / channel-count points a second: the span of the points shown.
        /// </summary>
        public static double ScaleMax
        {
            get { return (double)_times * Math.Max(1, RtSampleChannel.Count) / _freq; }
        }

        public static double ScaleMin
        {
            get { return 0; }
        }

        private static string HistoryPath
        {
            get { return Path.Combine(Application.StartupPath, "RTMonitorConfig.xml"); }
        }

        /// <summary>
        /// Loads the sampling frequency limits per baud rate.
        /// </summary>
        public static void InitHistoryConfig()
        {
            RtFreq.Read();
        }

        /// <summary>
        /// Takes the channel settings last used (saved when the window closed).
        /// </summary>
        public static void ReadHistoryConfig()
        {
            object o = new History();
            if (!XMLFile.Read(ref o, HistoryPath))
                return;
            var history = (History)o;
            RTMonitorConfig.RtSampleChannel = history.Channels;
            RTMonitorConfig.ChannelColor = history.Colors.ConvertAll(ColorTranslator.FromHtml);
            RTMonitorConfig.ChannelVisible = history.Visible;
            RTMonitorConfig.ChannelDisplayAxis = history.DisplayAxis;
            RTMonitorConfig.ChannelStationNo = history.StationNo;
            RTMonitorConfig.SampFreq = history.SampFreq;
            RTMonitorConfig.SampTimes = history.SampTimes;
        }

        public static void WriteHistoryConfig()
        {
            // The four boxes reopen from this list: unmonitored ones are kept as 0 ("0000").
            while (RTMonitorConfig.RtSampleChannel.Count < 4)
                RTMonitorConfig.RtSampleChannel.Add(0);
            XMLFile.Write(new History
            {
                Channels = RTMonitorConfig.RtSampleChannel,
                Colors = RTMonitorConfig.ChannelColor.ConvertAll(ColorTranslator.ToHtml),
                Visible = RTMonitorConfig.ChannelVisible,
                DisplayAxis = RTMonitorConfig.ChannelDisplayAxis,
                StationNo = RTMonitorConfig.ChannelStationNo,
                SampFreq = RTMonitorConfig.SampFreq,
                SampTimes = RTMonitorConfig.SampTimes
            }, HistoryPath);
        }

        /// <summary>
        /// The channel code a box shows: a listed name's value or typed hex text; none for the
        /// placeholder or 0.
        /// </summary>
        private static short ChannelCode(ComboBox a)
        {
            if (string.IsNullOrEmpty(a.Text) || a.Text == Lang.Tr("不采样"))
                return 0;
            return CurveUtility.GetCombbBoxVal(a);
        }

        /// <summary>
        /// Adds the box's channel to RtSampleChannel when it monitors one.
        /// </summary>
        public static void GetChannelConfigVal(ComboBox a)
        {
            var code = ChannelCode(a);
            if (code != 0)
                RtSampleChannel.Add(code);
        }

        /// <summary>
        /// Writes channel index's code to the drive (P8-00..P8-03; 0 stops it).
        /// </summary>
        public static void SetChannelVal(ComboBox a, int index)
        {
            InteractiveInterface.WriteSingleParam(SlaveAdd, new ServoParaVal(string.Format("P8-{0:D2}", index), ChannelCode(a)));
        }

        /// <summary>
        /// Only the four real-time channels are sampled.
        /// </summary>
        public static void ClearChannel()
        {
            for (var i = 4; i < 16; i++)
                InteractiveInterface.WriteSingleParam(SlaveAdd, new ServoParaVal(string.Format("P8-{0:D2}", i), 0));
        }

        /// <summary>
        /// Samples per second of each channel, and how many of them the window shows.
        /// </summary>
        public static void Sample_TimesAndIntervals(int freq, int times)
        {
            _freq = freq;
            _times = times;
            InteractiveInterface.WriteSingleParam(SlaveAdd, new ServoParaVal("P8-16", ContinuousMode));
            InteractiveInterface.WriteSingleParam(SlaveAdd, new ServoParaVal("P8-17", HostDivider(freq)));
        }

        private static int HostDivider(int freq)
        {
            return Math.Max(1, WaveformCurveComm.GetDeviceInfo().NaturalFrequency / freq);
        }

        /// <summary>
        /// One rolling curve per monitored channel, holding the shown window of points.
        /// </summary>
        public static void Init(ZedGraphControl z, List<RollingPointPairList> lists, CurveAttr attr)
        {
            var pane = z.GraphPane;
            pane.CurveList.Clear();
            lists.Clear();
            for (var i = 0; i < attr.Names.Count; i++)
            {
                var list = new RollingPointPairList(Math.Max(_times, 1));
                lists.Add(list);
                pane.AddCurve(attr.Names[i], list, attr.Colors[i], SymbolType.None).IsVisible = attr.Shown[i];
            }
            pane.XAxis.Title.Text = @"/s";
            pane.XAxis.Title.IsVisible = true;
            RefreshYAxes(pane, attr.Names, attr.DiaplayAxis, attr.Colors);
        }

        public static void InitGlobalParams()
        {
            _index = 0;
            List<List<double>> dropped;
            while (Received.TryDequeue(out dropped))
            {
            }
        }

        /// <summary>
        /// Worker loop: while monitoring, takes what the drive buffered since the last read
        /// (byte count 0x1F16, buffer from 0x4000), rearms the sampler and queues the values.
        /// </summary>
        public static void ReadData(object state)
        {
            while (ThreadFlag)
            {
                try
                {
                    if (MonitorFlag && RtSampleChannel.Count > 0)
                    {
                        var data = CurveData.ReadSamples(SlaveAdd, new List<short>(RtSampleChannel));
                        if (data[0].Count > 0)
                        {
                            CurveUtility.SampleReset(SlaveAdd);
                            Received.Enqueue(data);
                        }
                    }
                }
                catch (Exception)
                {
                    // A failed read is tried again on the next round.
                }
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Adds the queued samples to the curves (x in seconds) and slides the window.
        /// </summary>
        public static void Refresh(List<ZedGraphControl> graphs, Utility.Action<int, double, double> addValue, Utility.Action refreshMath)
        {
            List<List<double>> block;
            var last = double.NaN;
            while (Received.TryDequeue(out block))
            {
                for (var n = 0; n < block[0].Count; n++, _index++)
                {
                    // Each channel gets freq / channel-count points a second.
                    last = (double)_index * block.Count / _freq;
                    for (var k = 0; k < block.Count; k++)
                        addValue(k, last, block[k][n]);
                }
            }
            if (double.IsNaN(last))
                return;
            graphs.ForEach(graph =>
            {
                if (last <= graph.GraphPane.XAxis.Scale.Max)
                    return;
                graph.GraphPane.XAxis.Scale.Max = last;
                graph.GraphPane.XAxis.Scale.Min = last - ScaleMax;
            });
            refreshMath();
        }

        /// <summary>
        /// Zooming and panning are off while the curves move.
        /// </summary>
        public static void EnableControlAttr(bool monitoring, ZedGraphControl z)
        {
            z.IsEnableZoom = !monitoring;
            z.IsEnableHPan = !monitoring;
            z.IsEnableVPan = !monitoring;
        }

        public static void ZedGraphResetScale(ZedGraphControl z, bool isAxisChange)
        {
            if (isAxisChange)
                z.AxisChange();
            z.Invalidate();
        }

        /// <summary>
        /// Puts each curve on its Y axis; an axis is shown when a curve uses it.
        /// </summary>
        public static void RefreshYAxes(GraphPane pane, List<string> names, List<int> displayAxis, List<Color> colors)
        {
            pane.YAxisList.ForEach(y => y.IsVisible = false);
            for (var i = 0; i < pane.CurveList.Count && i < displayAxis.Count; i++)
            {
                var axis = pane.YAxisList[displayAxis[i]];
                pane.CurveList[i].YAxisIndex = displayAxis[i];
                axis.IsVisible = true;
                axis.Title.Text = names[i];
                if (IsChangeYAxisColor)
                    axis.Scale.FontSpec.FontColor = colors[i];
            }
        }

        /// <summary>
        /// The settings kept between runs, as RTMonitorConfig holds them.
        /// </summary>
        public class History
        {
            public List<short> Channels = new List<short>();
            public List<string> Colors = new List<string>();
            public List<bool> Visible = new List<bool>();
            public List<int> DisplayAxis = new List<int>();
            public List<int> StationNo = new List<int>();
            public string SampFreq = "100";
            public string SampTimes = "100";
        }
    }
}
