using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;
using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;

namespace ServoWaveformCurve.CurveAcquisition
{
    /// <summary>
    /// The waveform sampling window: the sampling settings panel (ParaConfig) above four graph
    /// panes, one per group of four channels. It reads a capture from the drive, draws it, saves
    /// and opens it as .svm and shows two of its channels against each other (XyChart).
    /// </summary>
    public class CurveCollection : DockContent
    {
        private static CurveCollection _instance;

        /// <summary>
        /// Which of the four panes holds curves of the current capture.
        /// </summary>
        public bool[] HasChart = new bool[4];

        /// <summary>
        /// Set when the user changed the panes' coordinates since the last read.
        /// </summary>
        public bool CoordinateChang;

        private readonly ParaConfig _paraConfig = new ParaConfig { Dock = DockStyle.Top };
        private readonly ZedGraphControl _graph = new ZedGraphControl { Dock = DockStyle.Fill };
        private readonly SampleConfig _sampleConfig = new SampleConfig { InitSampConfig = true };
        private readonly List<VCInfo> _virtualData = new List<VCInfo>();
        private readonly List<CurveItem> _curves = new List<CurveItem>();
        private XyChart _xyChart;
        private byte _slaveAdd;

        public static CurveCollection Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                    _instance = new CurveCollection();
                return _instance;
            }
        }

        public CurveCollection()
        {
            Text = Lang.Tr("波形采样");
            ClientSize = new Size(1000, 700);
            var tools = new ToolStrip();
            tools.Items.Add(Lang.Tr("保存波形"), null, (s, e) => CurveUtility.Save(_virtualData));
            tools.Items.Add(Lang.Tr("打开波形"), null, (s, e) =>
            {
                if (!CurveUtility.OpenFile()) return;
                _paraConfig.InitAllConfigWithFile(WaveformCurveComm.GetSampData());
                DrawCurves(WaveformCurveComm.GetSampData());
            });
            tools.Items.Add(Lang.Tr("XY图"), null, (s, e) => ShowXyChart());
            Controls.Add(_graph);
            Controls.Add(_paraConfig);
            Controls.Add(tools);
            _graph.ContextMenuBuilder += (sender, menu, point, state) => ZedGraphEvent.ZedGraphMenuStyle(menu);

            // The panel moves its focus from the count box while it loads, before it has its
            // settings: that move validates nothing.
            var count = _paraConfig.Controls.Find("txtBoxNum", true)[0];
            count.CausesValidation = false;
            _paraConfig.Load += (s, e) =>
            {
                _slaveAdd = InteractiveInterface.GetAxisCount()[0];
                _paraConfig.InitParaConfig(_slaveAdd, _sampleConfig);
                count.CausesValidation = true;
            };
            _paraConfig.ReadSampleData += (s, e) => ReadSamples();
            _paraConfig.GetSampleConfigAndData += (s, e) =>
            {
                var data = (SampConfigAndData)e;
                data.VirtualDataList = new List<VCInfo>(_virtualData);
                WaveformCurveComm.SetSampData(data);
                DrawCurves(data);
            };
            _paraConfig.ChangeCurveColor += (s, e) => ChangeCurve((CruveAttribute)e, curve => curve.Color = ((CruveAttribute)e).CruveColor);
            _paraConfig.ChangeCurveVisible += (s, e) => ChangeCurve((CruveAttribute)e, curve => curve.IsVisible = ((CruveAttribute)e).ShowState);
            // The channel tabs 1 to 4 bring their pane's curves to the front of the legend.
            _paraConfig.ChangeTabPage += (s, e) =>
            {
                var tab = ((Utility.ServoDataStructure.TabIndex)e).Tabindex;
                for (var i = 0; i < _graph.MasterPane.PaneList.Count; i++)
                    _graph.MasterPane.PaneList[i].Border.Color = i == tab - 1 ? Color.Blue : Color.Black;
                _graph.Invalidate();
            };
        }

        /// <summary>
        /// Reads the capture of the configured channels; the virtual channels are derived from
        /// their source channels.
        /// </summary>
        private void ReadSamples()
        {
            var channels = WaveformCurveComm.GetSampleChannel();
            var data = CurveData.ReadSamples(_slaveAdd, channels);
            _sampleConfig.DataSampled = data;
            _virtualData.Clear();
            for (var k = 0; k < channels.Count; k++)
                _sampleConfig.JudgeVirtualChannel(_slaveAdd, channels[k], data[k], _virtualData);
        }

        /// <summary>
        /// Draws each set channel of the capture into the pane of its group: sampled channels
        /// from SampData in order, virtual ones from VirtualDataList; x in ms, each curve on the
        /// y axis its DisplayAxis names.
        /// </summary>
        private void DrawCurves(SampConfigAndData data)
        {
            var master = _graph.MasterPane;
            master.PaneList.Clear();
            _curves.Clear();
            HasChart = new bool[4];
            var period = 1000.0 / double.Parse(data.SampFreq);
            var sampled = 0;
            for (var group = 0; group < data.ChannelConfig.Count; group++)
            {
                var pane = new GraphPane { Title = { Text = Lang.Tr("通道") + (group * 4 + 1) + "-" + (group * 4 + 4) } };
                pane.XAxis.Title.Text = Lang.Tr("时间(ms)");
                pane.YAxis.Title.IsVisible = false;
                for (var axis = 1; axis < 4; axis++)
                    pane.YAxisList.Add(pane.YAxis.Clone());
                var names = CurveUtility.ChannelConfig_Name(data.ChannelConfig[group], InitControl.SampRegVal);
                for (var i = 0; i < data.ChannelConfig[group].Count; i++)
                {
                    var code = data.ChannelConfig[group][i];
                    var values = code > 0
                        ? data.SampData[sampled++]
                        : data.VirtualDataList.FirstOrDefault(v => v.vcVal == code).vcData ?? new List<double>();
                    var x = Enumerable.Range(0, values.Count).Select(n => n * period).ToArray();
                    var curve = pane.AddCurve(i < names.Count ? names[i] : code.ToString("X"), x, values.ToArray(),
                        ColorTranslator.FromHtml(data.ChannelColor[group][i]), SymbolType.None);
                    curve.IsVisible = data.ChannelState[group][i];
                    _curves.Add(curve);
                    HasChart[group] = true;
                }
                RealtimeMonitor.RtMonitor.RefreshYAxes(pane, pane.CurveList.Select(c => c.Label.Text).ToList(),
                    data.DisplayAxis[group], pane.CurveList.Select(c => c.Color).ToList());
                if (HasChart[group])
                    master.Add(pane);
            }
            using (var g = _graph.CreateGraphics())
                master.SetLayout(g, PaneLayout.SingleColumn);
            _graph.AxisChange();
            _graph.Invalidate();
            if (_xyChart != null && !_xyChart.IsDisposed)
                _xyChart.RefreshForm(data, SampledItems(data));
        }

        private void ChangeCurve(CruveAttribute attribute, System.Action<CurveItem> change)
        {
            if (attribute.CruveIndex < 1 || attribute.CruveIndex > _curves.Count)
                return;
            change(_curves[attribute.CruveIndex - 1]);
            _graph.Invalidate();
        }

        /// <summary>
        /// The capture's sampled channels by name, valued by their index in SampData.
        /// </summary>
        private static List<ItemStruct> SampledItems(SampConfigAndData data)
        {
            var codes = data.ChannelConfig.SelectMany(group => group).Where(code => code > 0).ToList();
            var names = CurveUtility.ChannelConfig_Name(codes, InitControl.SampRegVal);
            return codes.Select((code, k) => new ItemStruct(k < names.Count ? names[k] : code.ToString("X"), k)).ToList();
        }

        private void ShowXyChart()
        {
            var data = WaveformCurveComm.GetSampData();
            if (data == null || data.SampData.Count == 0)
            {
                Util.ShowInfoMsg(Lang.Tr("没有可显示的波形"));
                return;
            }
            if (_xyChart == null || _xyChart.IsDisposed)
                _xyChart = new XyChart(data, SampledItems(data));
            else
                _xyChart.RefreshForm(data, SampledItems(data));
            _xyChart.Show();
            _xyChart.Activate();
        }
    }
}
