/*
 * Samples up to four channels of one servo axis into a ZedGraph chart, records the samples, saves
 * and reopens recordings, and plays them back. When the port is open, the Load handler queues
 * RtMonitor.ReadData on the thread pool, and StartMonitor configures RtMonitor and starts timer1.
 * Each timer1 tick hands AddValue to RtMonitor.Refresh, which plots points into _lists and, while
 * recording, copies them into _saveRealTimeData. Opening a file goes through RefreshForm and
 * LoadPlayData into _historyLists; DrawAllCurve shows it at once, and toolStop replays it through
 * timeDraw. Settings come from RTMonitorConfig in the constructor and are written back when the
 * form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;
using WeifenLuo.WinFormsUI.Docking;
using ZedGraph;
using Control = System.Windows.Forms.Control;
using Label = ZedGraph.Label;

namespace ServoWaveformCurve.RealtimeMonitor
{
    public partial class RealTimeMonitor : DockContent
    {
        /// <summary>
        /// One shared window. FormClosed disposes it, and Instance then builds a new one on the
        /// next access.
        /// </summary>
        private static RealTimeMonitor _mInstance;
        
        public static RealTimeMonitor Instance
        {
            get
            {
                // A disposed form cannot be shown again, so a closed window is replaced instead of
                // reused.
                if (_mInstance == null || _mInstance.IsDisposed)
                {
                    _mInstance = new RealTimeMonitor();
                }
                return _mInstance;
            }
        }
        
        /// <summary>
        /// The text last applied to each of the four channels. ChangeChannel compares against it to
        /// skip channels whose text has not changed. Every entry starts as the placeholder, so the
        /// first call for a channel with any other text goes through.
        /// </summary>
        private readonly List<string> _comboBoxConfigName = new List<string>
        {
            Lang.Tr("不采样"),
            Lang.Tr("不采样"),
            Lang.Tr("不采样"),
            Lang.Tr("不采样")
        };

        /// <summary>
        /// These five lists are parallel. Index 0 to 3 is channel 1 to 4, and ChangeChannel and
        /// stationNo_SelectedIndexChange find a control's channel with IndexOf.
        /// </summary>
        private List<ComboBox> _channelSet = new List<ComboBox>();
        private List<ComboBox> _channelDisplayAxis = new List<ComboBox>();
        private List<ComboBox> _channelStationNo = new List<ComboBox>();
        private List<Button> _channelColorBtn = new List<Button>();
        private List<CheckBox> _channelShow = new List<CheckBox>();
        /// <summary>
        /// Handed to RtMonitor.Init with the chart. AddValue writes to it by the channel index that
        /// Refresh reports.
        /// </summary>
        private List<RollingPointPairList> _lists = new List<RollingPointPairList>();
        /// <summary>
        /// Playback samples, one list per active channel of the loaded recording, filled by
        /// LoadPlayData.
        /// </summary>
        private readonly List<List<double>> _historyLists = new List<List<double>>();
        /// <summary>
        /// Gates ChangeCurveColor, ChangeCurveVisible and ChangeCurveDisplayAxis, so style edits
        /// apply only once curves exist. ChangeChannel and toolClose_Click clear it.
        /// </summary>
        private bool _hasChart;
        /// <summary>
        /// Counts timer2 seconds. timer2_Tick saves a recording automatically once this passes 600.
        /// </summary>
        private int _tickStart;
        /// <summary>
        /// Next sample to play back. DrawAllCurve leaves it at the sample count, which makes the
        /// next Play start over.
        /// </summary>
        private int _playIndex;
        private bool _playFlag;
        private bool _recordFlag;
        /// <summary>
        /// Both the recording buffer and the recording loaded from a file. Load also passes it to
        /// WaveformCurveComm.SetRealData.
        /// </summary>
        private RealTimeDatas _saveRealTimeData = new RealTimeDatas();
        /// <summary>
        /// Axis address fixed at construction. All reads and writes of parameters, and the enable
        /// state, use it.
        /// </summary>
        private byte _slaveAdd;

        /// <summary>
        /// Clock shown in the status strip. timer2 advances it by hand, so playback shows the
        /// recording's own time rather than the current time.
        /// </summary>
        private struct DisplayTime
        {
            public string Today;
            public int Hour;
            public int Min;
            public int Sec;
        }

        private DisplayTime _tmpDisplayTime;

        public RealTimeMonitor()
        {
            // The axis is settled before InitAllControls, because the channel lists are filled for
            // _slaveAdd.
            InitializeComponent();
            // The window monitors the axis its host picked (MonitorForm), else the first one.
            var axes = InteractiveInterface.GetAxisCount();
            if (axes.Count > 0 && !axes.Contains(RtMonitor.SlaveAdd))
                RtMonitor.SlaveAdd = axes[0];
            _slaveAdd = RtMonitor.SlaveAdd;
            InitAllControls();
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                // Without an open port, the channel, sampling and start controls stay disabled.
                ChangeControlEnable(false);
            }
        }

        /// <summary>
        /// Exposes Change_RTControlsState as a plain EventHandler so outside code can push
        /// connection changes.
        /// </summary>
        public EventHandler GetHandler()
        {
            return Change_RTControlsState;
        }

        /// <summary>
        /// Any argument that is not a ControlEnableState, including null, disables the controls. On
        /// enable, the channel lists are refilled.
        /// </summary>
        private void Change_RTControlsState(object sender, EventArgs e)
        {
            ControlEnableState o = e as ControlEnableState;
            ChangeControlEnable(o != null && o.EnableState);
            if (o == null || !o.EnableState)
            {
                return;
            }
            InitAllChannelComboBox();
        }

        /// <summary>
        /// The ValueChanged handlers are attached after InitSampleFreqAndTimes, so loading saved
        /// values does not trigger the clamp in nudSample_ValueChanged.
        /// </summary>
        private void InitAllControls()
        {
            InitAllChannelComboBox();
            InitChannelDisplayAxis();
            InitFormShow();
            InitAllChannelColorBtn();
            InitSampleFreqAndTimes();
            nudSampleFre.ValueChanged += nudSample_ValueChanged;
            nudSampleTime.ValueChanged += nudSample_ValueChanged;
            InitZedGraph(zedGraphControl1);
            RtMonitor.InitHistoryConfig();
            StartBtn.Focus();
        }

        /// <summary>
        /// Three clones of the primary Y axis are added, so YAxisList holds four axes: index 0 is
        /// visible and 1 to 3 are hidden. The display-axis values from the combo boxes are used as
        /// indices into this list.
        /// </summary>
        private void InitZedGraph(ZedGraphControl z)
        {
            GraphPane myPane = z.GraphPane;
            myPane.Title.IsVisible = false;
            myPane.XAxis.Title.IsVisible = false;
            myPane.YAxis.Title.IsVisible = false;
            myPane.XAxis.Scale.FontSpec.Size = 7;
            myPane.XAxis.Title.FontSpec.Size = 7;
            myPane.YAxis.Scale.FontSpec.Size = 7;
            myPane.YAxis.Title.FontSpec.Size = 7;
            myPane.Legend.FontSpec.Size = 7;

            for (int i = 0; i < 3; i++)
            {
                myPane.YAxisList.Add(myPane.YAxis.Clone());
                myPane.YAxisList[i + 1].IsVisible = false;
            }
            myPane.YAxisList.ForEach(y =>
            {
                // Tick labels sit inside the plot area, so the stacked axes do not widen the
                // margins.
                y.Scale.Align = AlignP.Inside;
                y.Scale.MinorStepAuto = true;
                y.Scale.MajorStepAuto = true;
                y.MinorTic.IsOpposite = false;
                y.MajorTic.IsOpposite = false;
            });
            z.ContextMenuBuilder += z_ContextMenuBuilder;
            z.IsShowPointValues = true;
            z.GraphPane.CurveList.Clear();
            z.AxisChange();
            z.Refresh();
        }
        
        /// <summary>
        /// Saved channels are shown as four hex digits; an entry of 26 shows as "001A". Only as
        /// many boxes as there are saved entries are set.
        /// </summary>
        private void InitAllChannelComboBox()
        {
            List<ComboBox> controls = new List<ComboBox> { channelOne, channelTwo, channelThree, channelFour };
            InitControl.InitAllComboBox(_slaveAdd, controls);
            for (int i = 0; i < RTMonitorConfig.RtSampleChannel.Count; i++)
            {
                controls[i].Text = RTMonitorConfig.RtSampleChannel[i].ToString("X4");
            }
            _channelSet = controls;
        }

        private void InitChannelDisplayAxis()
        {
            List<ComboBox> controls = new List<ComboBox> { comboBox1, comboBox2, comboBox3, comboBox4 };
            InitControl.InitDisplayAxis(controls);
            for (int i = 0; i < RTMonitorConfig.ChannelDisplayAxis.Count; i++)
            {
                controls[i].SetUIControl(RTMonitorConfig.ChannelDisplayAxis[i]);
            }
            _channelDisplayAxis = controls;
        }

        private void InitAllChannelColorBtn()
        {
            List<Button> btncontrols = new List<Button> { channel1color, channel2color, channel3color, channel4color };
            List<CheckBox> cbcontrols = new List<CheckBox> { checkBox1, checkBox2, checkBox3, checkBox4 };
            for (int i = 0; i < RTMonitorConfig.ChannelColor.Count; i++)
            {
                btncontrols[i].BackColor = RTMonitorConfig.ChannelColor[i];
            }
            for (int i = 0; i < RTMonitorConfig.ChannelVisible.Count; i++)
            {
                cbcontrols[i].Checked = RTMonitorConfig.ChannelVisible[i];
            }
            _channelColorBtn = btncontrols;
            _channelShow = cbcontrols;
        }

        private void InitSampleFreqAndTimes()
        {
            // int.Parse throws on non-numeric config text. NumericUpDown throws if the value falls
            // outside the designer range of 1 to 65535.
            nudSampleFre.Value = int.Parse(RTMonitorConfig.SampFreq);
            nudSampleTime.Value = int.Parse(RTMonitorConfig.SampTimes);
        }

        private void InitFormShow()
        {
            // The software-enable button is shown only when exactly one axis is present.
            btnEnable.Visible = InteractiveInterface.GetAxisCount().Count == 1;
            InitStationNo();
        }

        private void InitStationNo()
        {
            List<ComboBox> controls = new List<ComboBox> { comboBox5, comboBox6, comboBox7, comboBox8 };
            InitControl.InitStationNo(controls);
            for (int i = 0; i < RTMonitorConfig.ChannelStationNo.Count; i++)
            {
                controls[i].SetUIControl(RTMonitorConfig.ChannelStationNo[i]);
            }
            _channelStationNo = controls;
        }

        /// <summary>
        /// Captures the start time and settings of a recording. It adds one empty sample list per
        /// channel box, so SampData index i lines up with the channel index that AddValue receives.
        /// </summary>
        private void InitSaveData()
        {
            _saveRealTimeData = new RealTimeDatas
            {
                hour = _tmpDisplayTime.Hour,
                min = _tmpDisplayTime.Min,
                sec = _tmpDisplayTime.Sec,
                today = _tmpDisplayTime.Today,
                sampFreq = nudSampleFre.Value,
                times = nudSampleTime.Value
            };
            _channelSet.ForEach(item =>
            {
                _saveRealTimeData.SampData.Add(new List<double>());
                // A named item stores its item value. Otherwise the text is read as hex: "001A"
                // gives 26, and "FFFF" gives -1, because the target type is short.
                short channel = CurveUtility.IsExistNameInComboBox(item) ? short.Parse(item.GetUIControl()) : short.Parse(item.Text, NumberStyles.HexNumber);
                _saveRealTimeData.ChannelSet.Add(channel.ToString());
            });
            _channelStationNo.ForEach(item =>
            {
                // Blank station boxes are skipped, so AxisSet can hold fewer than four entries.
                // LoadPlayData checks its count before reading.
                if (!string.IsNullOrEmpty(item.Text))
                {
                    _saveRealTimeData.AxisSet.Add(item.GetCombBoxItemValue(item.Text));
                }
            }
            );
        }
        
        private void UpdateChannelConfig()
        {
            // Each list is cleared and refilled from the controls, so the config always ends with
            // one entry per control, in channel order.
            RTMonitorConfig.ChannelColor.Clear();
            RTMonitorConfig.ChannelVisible.Clear();
            RTMonitorConfig.ChannelDisplayAxis.Clear();
            RTMonitorConfig.ChannelStationNo.Clear();
            _channelColorBtn.ForEach(item => { RTMonitorConfig.ChannelColor.Add(item.BackColor); });
            _channelShow.ForEach(item => { RTMonitorConfig.ChannelVisible.Add(item.Checked); });
            _channelDisplayAxis.ForEach(item =>
            {
                RTMonitorConfig.ChannelDisplayAxis.Add(item.GetCombBoxItemValue(item.Text));
            }
            );
            _channelStationNo.ForEach(item =>
            {
                RTMonitorConfig.ChannelStationNo.Add(item.GetCombBoxItemValue(item.Text));
            }
            );
        }
        
        private void UpdateSampleFreqAndTimesConfig()
        {
            RTMonitorConfig.SampFreq = nudSampleFre.Value.ToString(CultureInfo.InvariantCulture);
            RTMonitorConfig.SampTimes = nudSampleTime.Value.ToString(CultureInfo.InvariantCulture);
        }
        
        private void UpdateRtMonitorConfig()
        {
            // Rebuilt by calling RtMonitor.GetChannelConfigVal on each channel box.
            RTMonitorConfig.RtSampleChannel.Clear();
            _channelSet.ForEach(RtMonitor.GetChannelConfigVal);
            UpdateChannelConfig();
            UpdateSampleFreqAndTimesConfig();
        }

        private void Real_TimeMonitor_Load(object sender, EventArgs e)
        {
            // Registration and buffer sharing run before the port check, so they happen even
            // offline.
            WaveformCurveComm.AddChangeRTControlsState();
            WaveformCurveComm.SetRealData(_saveRealTimeData);
            _playFlag = false;
            _recordFlag = false;
            RtMonitor.IsChangeYAxisColor = false;
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }
            RtMonitor.ReadHistoryConfig();
            // Applies every saved channel, which also sets the sampling limits through
            // SetSampleFreMinAndMax.
            _channelSet.ForEach(ChangeChannel);
            RtMonitor.ClearChannel();
            RtMonitor.MonitorFlag = false;
            // ThreadFlag is set before ReadData is queued. FormClosed clears it. MonitorFlag stays
            // false until StartMonitor.
            RtMonitor.ThreadFlag = true;
            timer3.Start();
            ThreadPool.QueueUserWorkItem(RtMonitor.ReadData);
        }

        private void Real_TimeMonitor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Timers stop and the config is saved before the flags drop. Instance.Dispose then
            // releases the shared form.
            InteractiveInterface.BlankingLabel?.Invoke(sender, e);
            timer1.Stop();
            timer3.Stop();
            UpdateRtMonitorConfig();
            _saveRealTimeData.SampData.Clear();
            RtMonitor.MonitorFlag = false;
            RtMonitor.ThreadFlag = false;
            RtMonitor.WriteHistoryConfig();
            Instance.Dispose();
        }

        private void z_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            ZedGraphEvent.ZedGraphMenuStyle(menuStrip);
        }

        private void zedGraphControl1_ResetScale(object sender, EventArgs e)
        {
            RtMonitor.ZedGraphResetScale(zedGraphControl1, true);
        }

        private bool zedGraphControl1_MouseUpEvent(ZedGraph.ZedGraphControl sender, MouseEventArgs e)
        {
            zedGraphControl1.Refresh();
            return false;
        }

        private void zedGraphControl1_ExportData(object sender, EventArgs e)
        {
            GraphPane myPane = zedGraphControl1.GraphPane;
            // Only the first curve is checked for points before writing.
            if (myPane.CurveList.Count == 0 || myPane.CurveList[0].Points.Count == 0)
            {
                Util.ShowInfoMsg(Lang.Tr("当前无可导出的数据！"));
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "CSV|*.csv",
                FileName = WaveformCurveComm.GetSaveFileName()
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            String filepath = saveFileDialog.FileName;
            WriteCsv(filepath, myPane.CurveList);
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            CurveUtility.SoftEnable(_slaveAdd);
        }

        private void timer3_Tick(object sender, EventArgs e)
        {
            // Polled by timer3. The button turns green while the axis reports it is enabled.
            btnEnable.BackColor = InteractiveInterface.IsEnable(_slaveAdd) ? Color.Green : SystemColors.Control;
        }

        private void StartBtn_Click(object sender, EventArgs e)
        {
            // The branch is chosen by the caption. StopMonitor and ChangeControlEnable(true) set
            // the caption compared here, and StartMonitor replaces it.
            if (StartBtn.Text == Lang.Tr("开始"))
            {
                StartMonitor();
            }
            else
            {
                StopMonitor();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 50 ms while monitoring. AddValue receives each new point and RefreshMath
            // rescales the chart. Setting _hasChart lets later colour and visibility edits reach
            // the curves.
            List<ZedGraphControl> zedGraphControls = new List<ZedGraphControl> { zedGraphControl1 };
            RtMonitor.Refresh(zedGraphControls, AddValue, RefreshMath);
            _hasChart = true;
        }

        /// <summary>
        /// Shared by all four colour buttons. The colour is kept as the button's BackColor, which
        /// GetCurrentCurvesColor reads.
        /// </summary>
        private void ChannelColor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (!colorDialog.ShowDialog().Equals(DialogResult.OK))
            {
                return;
            }
            ((Button) sender).BackColor = colorDialog.Color;
            ChangeCurveColor();
        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            ChangeCurveVisible();
        }

        private void displayAxis_SelectedIndexChange(object sender, EventArgs e)
        {
            ChangeCurveDisplayAxis();
        }

        private void stationNo_SelectedIndexChange(object sender, EventArgs e)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }
            ComboBox stationNoCombobox = (ComboBox)sender;
            // Channel index 0 to 3 picks the parameter: index 0 gives "P8-30" and index 3 gives
            // "P8-33".
            int index = _channelStationNo.IndexOf(stationNoCombobox);
            if (index == -1)
            {
                return;
            }
            int selectVal = stationNoCombobox.GetCombBoxItemValue(stationNoCombobox.Text);
            // Compared with the value in RTMonitorConfig, which UpdateChannelConfig refreshes only
            // on close.
            if (selectVal == RTMonitorConfig.ChannelStationNo[index])
            {
                return;
            }
            string paraName = $"P8-{index + 30:D2}";
            if (InteractiveInterface.IsExistParam == null || !InteractiveInterface.IsExistParam(paraName))
            {
                return;
            }
            ServoParaVal paraVal = new ServoParaVal(paraName, selectVal);
            InteractiveInterface.WriteSingleParam(_slaveAdd, paraVal);
        }

        private void channel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only a-f, A-F and characters passing Char.IsNumber are accepted. Backspace is
            // re-allowed below.
            e.Handled = !(e.KeyChar >= 'a' && e.KeyChar <= 'f' || e.KeyChar >= 'A' && e.KeyChar <= 'F' ||
                          Char.IsNumber(e.KeyChar));
            // KeyChar 8 is backspace.
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
            // Enter moves focus to the chart. That raises Leave on the box, and channel_Leave
            // applies the channel.
            if (e.KeyChar == '\r')
            {
                zedGraphControl1.Focus();
            }
        }

        private void channel_Leave(object sender, EventArgs e)
        {
            ChangeChannel((ComboBox)sender);
        }

        /// <summary>
        /// Keeps the sample count at or above the frequency. With the frequency raised to 200 and
        /// the count at 100, the count becomes 200. The nested ValueChanged that follows does
        /// nothing, because the condition is then false.
        /// </summary>
        private void nudSample_ValueChanged(object sender, EventArgs e)
        {
            if (nudSampleTime.Value < nudSampleFre.Value)
            {
                nudSampleTime.Value = nudSampleFre.Value;
            }
        }

        private void toolOpen_Click(object sender, EventArgs e)
        {
            // Files cannot be opened while timer1, the live monitor, is running.
            if (timer1.Enabled)
            {
                Util.ShowInfoMsg(Lang.Tr("请先关闭实时采集！"));
                return;
            }
            RealTimeDataSave saveData = new RealTimeDataSave();
            OpenFileDialog open = new OpenFileDialog { Filter = "RSVM|*.rsvm", RestoreDirectory = true };
            if (open.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                saveData.ReadSampleData(open.FileName);
                // Only the first recording in the file is shown. Read errors, and out-of-range
                // values applied in LoadPlayData, are reported by the catch.
                RefreshForm(saveData.saveSampData[0], open.FileName);
            }
            catch (Exception ex)
            {
                Util.ShowErrMsg(Lang.Tr("打开文件出错：") + ex.Message);
            }
        }

        /// <summary>
        /// Loads a recording into the form. Live controls are disabled and the play button is
        /// enabled.
        /// </summary>
        public void RefreshForm(RealTimeDatas datas, string fileName)
        {
            InitFormShow();
            _saveRealTimeData = datas;
            LoadPlayData();
            DrawAllCurve();
            toolStop.Enabled = true;
            ChangeControlEnable(false);
            toolStripFilePath.Text = $"{Lang.Tr("文件路径：")}{fileName}";
        }

        private void toolClose_Click(object sender, EventArgs e)
        {
            // A non-empty path label marks a loaded file. Only then are the live controls restored
            // and the buffer replaced.
            if (toolStripFilePath.Text != string.Empty)
            {
                ChangeControlEnable(true);
                toolStop.Enabled = false;
                toolStripTime.Text = string.Empty;
                toolStripFilePath.Text = string.Empty;
                _saveRealTimeData = new RealTimeDatas();
            }
            if (_playFlag)
            {
                timeDraw.Stop();
                timer2.Stop();
                toolStop.Text = Lang.Tr("播放");
                toolStop.Image = imageList1.Images[2];
                _playFlag = !_playFlag;
            }
            _hasChart = false;
            zedGraphControl1.GraphPane.CurveList.Clear();
            RtMonitor.ZedGraphResetScale(zedGraphControl1, true);
            _tickStart = 0;
        }
        
        private void toolStop_Click(object sender, EventArgs e)
        {
            _tickStart = Environment.TickCount;
            _playFlag = !_playFlag;
            if (_playFlag)
            {
                // After opening, DrawAllCurve leaves _playIndex at the sample count. So the first
                // Play clears the chart, resets the clock to the recording's start and replays
                // from sample 0.
                if (_playIndex >= _historyLists[0].Count)
                {
                    _tmpDisplayTime.Today = _saveRealTimeData.today;
                    _tmpDisplayTime.Hour = _saveRealTimeData.hour;
                    _tmpDisplayTime.Min = _saveRealTimeData.min;
                    _tmpDisplayTime.Sec = _saveRealTimeData.sec;
                    _playIndex = 0;
                    zedGraphControl1.GraphPane.CurveList.Clear();
                    RtMonitor.ZedGraphResetScale(zedGraphControl1, true);
                    SetPlaybackSettings();
                }
                // One tick per sample of each channel. With 100 Hz and 3 active channels, 100 / 3
                // = 33 under integer division, so 1000 / 33 = 30 ms.
                timeDraw.Interval =
                    1000 / ((int)_saveRealTimeData.sampFreq / _saveRealTimeData.ChannelSet.FindAll(c => c != "0").Count);
                timeDraw.Start();
                timer2.Start();
                toolStop.Text = Lang.Tr("暂停");
                toolStop.Image = imageList1.Images[1];
            }
            else
            {
                timeDraw.Stop();
                timer2.Stop();
                toolStop.Text = Lang.Tr("播放");
                toolStop.Image = imageList1.Images[2];
            }
        }

        private void toolRecord_Click(object sender, EventArgs e)
        {
            _recordFlag = !_recordFlag;
            if (_recordFlag)
            {
                // Each part is formatted with D2 and parsed back, which yields the same number, so
                // 09 seconds is stored as 9.
                _tmpDisplayTime.Today = DateTime.Today.ToString("yyyy-MM-dd");
                _tmpDisplayTime.Hour = int.Parse(DateTime.Now.Hour.ToString("D2"));
                _tmpDisplayTime.Min = int.Parse(DateTime.Now.Minute.ToString("D2"));
                _tmpDisplayTime.Sec = int.Parse(DateTime.Now.Second.ToString("D2"));
                // Allocates the sample lists. From here, AddValue appends to them until the flag
                // drops.
                InitSaveData();
                // Each recording gets its own ten minutes.
                _tickStart = 0;
                toolRecord.Text = Lang.Tr("停止");
                timer2.Start();
            }
            else
            {
                SaveRecord();
            }
        }

        private void timeDraw_Tick(object sender, EventArgs e)
        {
            // The first _historyLists.Count curves must be LineItems with editable point lists, as
            // SetPlaybackSettings creates. Otherwise the tick draws nothing.
            if (zedGraphControl1.GraphPane.CurveList.Count <= 0) return;
            List<IPointListEdit> lists = new List<IPointListEdit>();
            for (int i = 0; i < _historyLists.Count; i++)
            {
                if ((!(zedGraphControl1.GraphPane.CurveList[i] is LineItem curve)) ||
                    (!(curve.Points is IPointListEdit list)))
                {
                    return;
                }
                lists.Add(list);
            }
            // Time in seconds is the index divided by the per-channel rate. At 100 Hz with 2
            // channels that rate is 50, so index 25 is 0.5 s.
            double x = _playIndex / (double)(nudSampleFre.Value / _historyLists.Count);
            for (int i = 0; i < _historyLists.Count; i++)
            {
                if (_playIndex < _historyLists[i].Count)
                {
                    lists[i].Add(x, _historyLists[i][_playIndex]);
                }
                else
                {
                    // Any channel running out of samples stops playback. The index still advances
                    // once.
                    timeDraw.Stop();
                    timer2.Stop();
                    toolStop.Text = Lang.Tr("播放");
                    toolStop.Image = imageList1.Images[2];
                    _playFlag = false;
                }
            }
            _playIndex++;
            Scale xScale = zedGraphControl1.GraphPane.XAxis.Scale;
            // Scrolls a 5-second window. With a major step of 1 and Max at 5, x = 4.1 moves Max to
            // 5.1 and Min to 0.1.
            if (x > xScale.Max - xScale.MajorStep)
            {
                xScale.Max = x + xScale.MajorStep;
                xScale.Min = xScale.Max - 5;
            }
            _hasChart = true;
            RtMonitor.ZedGraphResetScale(zedGraphControl1, true);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // Runs once a second. Seconds carry into minutes and hours, and 23:59:59 wraps to
            // 0:0:0 without changing the date. The display is not zero-padded, for example 9:5:3.
            _tickStart++;
            _tmpDisplayTime.Sec++;
            if (_tmpDisplayTime.Sec >= 60)
            {
                _tmpDisplayTime.Sec = 0;
                _tmpDisplayTime.Min++;
            }
            if (_tmpDisplayTime.Min >= 60)
            {
                _tmpDisplayTime.Min = 0;
                _tmpDisplayTime.Hour++;
            }
            if (_tmpDisplayTime.Hour >= 24)
            {
                _tmpDisplayTime.Hour = 0;
            }
            toolStripTime.Text = $" {_tmpDisplayTime.Today} {_tmpDisplayTime.Hour}:{_tmpDisplayTime.Min}:{_tmpDisplayTime.Sec}";
            // The recording is saved on the first tick past 600, and the counter restarts.
            if (_tickStart <= 600 || !_recordFlag)
            {
                return;
            }
            _recordFlag = !_recordFlag;
            SaveRecord();
            _tickStart = 0;
        }
        
        private void ChangeChannel(ComboBox a)
        {
            // Only the four channel boxes call this, so the index is 0 to 3.
            int index = _channelSet.IndexOf(a);
            if (_comboBoxConfigName[index] == a.Text)
            {
                return;
            }
            _hasChart = false;
            RtMonitor.SetChannelVal(a, index);
            _comboBoxConfigName[index] = a.Text;
            // The count of active channels selects the allowed frequency range.
            SetSampleFreMinAndMax(GetChannelNum());
            // Selects the item matching the new text, so a typed code is shown as its item.
            if (IsExist(a, out int k))
            {
                a.SelectedIndex = k;
            }
        }

        /// <summary>
        /// Matches by displayed name first. If no name matches, the text is read as hex and
        /// compared with item values. Text that is neither a name nor hex makes Convert.ToInt32
        /// throw.
        /// </summary>
        private bool IsExist(ComboBox a, out int index)
        {
            index = 0;
            foreach (ItemStruct item in a.Items)
            {
                if (item.Name != a.Text)
                {
                    continue;
                }
                index = a.Items.IndexOf(item);
                return true;
            }

            // Keeps the low 16 bits as a signed value, so "FFFF" gives -1, matching values stored
            // as short.
            short t = BitConverter.ToInt16(BitConverter.GetBytes(Convert.ToInt32(a.Text, 16)), 0);
            foreach (ItemStruct item in a.Items)
            {
                if (item.Value.ToString() != t.ToString())
                {
                    continue;
                }
                index = a.Items.IndexOf(item);
                return true;
            }
            return false;
        }

        private void RefreshMath()
        {
            RtMonitor.ZedGraphResetScale(zedGraphControl1, true);
        }
        
        private void AddValue(int index, double x, double data)
        {
            // Every point is plotted. It is added to the recording only while recording, in the
            // SampData list with the same channel index.
            _lists[index].Add(x, data);
            if (!_recordFlag)
            {
                return;
            }
            _saveRealTimeData.SampData[index].Add(data);
        }

        private void StopMonitor()
        {
            StartBtn.Text = Lang.Tr("开始");
            ChangeControlEnable(true);
            RtMonitor.MonitorFlag = false;
            timer1.Stop();
            if (_recordFlag)
            {
                // Stopping while recording first asks to save, and then drops the flag.
                SaveRecord();
                _recordFlag = !_recordFlag;
            }
            RtMonitor.EnableControlAttr(false, zedGraphControl1);
            toolRecord.Enabled = false;
            toolClose.Enabled = true;
        }
        
        private void StartMonitor()
        {
            InteractiveInterface.BlankingLabel?.Invoke(null, null);
            RtMonitor.EnableControlAttr(true, zedGraphControl1);
            ChangeControlEnable(false);
            // ChangeControlEnable(false) disabled the button, so it is re-enabled here to act as
            // stop.
            StartBtn.Enabled = true;
            CurveUtility.SampleReset(_slaveAdd);
            // Rebuilt from the boxes. An empty result means no channel is selected, and start is
            // abandoned.
            RtMonitor.RtSampleChannel.Clear();
            _channelSet.ForEach(RtMonitor.GetChannelConfigVal);
            if (RtMonitor.RtSampleChannel.Count == 0)
            {
                Util.ShowInfoMsg(Lang.Tr("请选择需要监控的通道！"));
                ChangeControlEnable(true);
                return;
            }
            _channelSet.ForEach(ChangeChannel);
            StartBtn.Text = Lang.Tr("停止");
            RtMonitor.Sample_TimesAndIntervals((int)nudSampleFre.Value, (int)nudSampleTime.Value);
            RtMonitor.Init(zedGraphControl1, _lists, GetCurrentCurvesColor());
            RtMonitor.InitGlobalParams();
            zedGraphControl1.GraphPane.XAxis.Scale.Max = RtMonitor.ScaleMax;
            zedGraphControl1.GraphPane.XAxis.Scale.Min = RtMonitor.ScaleMin;
            CurveUtility.SampleReset(_slaveAdd);
            Thread.Sleep(50);
            toolStripTime.Text = string.Empty;
            toolRecord.Enabled = true;
            toolClose.Enabled = false;
            // MonitorFlag is raised only after the sampling parameters, chart and reset are in
            // place, and timer1 starts last.
            RtMonitor.MonitorFlag = true;
            timer1.Start();
        }

        private void SaveRecord()
        {
            DialogResult res = Util.ShowAskMsg(Lang.Tr("确认保存录制?"));
            // timer2 stops and the caption resets even when the save is declined.
            timer2.Stop();
            if (res == DialogResult.OK)
            {
                SaveRecordFile();
            }
            toolRecord.Text = Lang.Tr("录制");
            toolStripTime.Text = string.Empty;
        }

        private void SaveRecordFile()
        {
            RealTimeDataSave saveData = new RealTimeDataSave();
            saveFileDialog1.Filter = "RSVM|*.rsvm";
            saveFileDialog1.FileName = WaveformCurveComm.GetSaveFileName();
            saveFileDialog1.RestoreDirectory = true;
            DialogResult result = saveFileDialog1.ShowDialog();
            // If the dialog is cancelled, the recorded samples stay in the buffer until the next
            // recording starts.
            if (result != DialogResult.OK || saveFileDialog1.FileName.Length <= 0)
                return;
            // The first argument is the axis count minus one.
            saveData.SaveSampleData(InteractiveInterface.GetAxisCount().Count - 1, _saveRealTimeData,
                saveFileDialog1.FileName);
            _saveRealTimeData = new RealTimeDatas();
            Util.ShowInfoMsg(Lang.Tr("存储文件成功！"));
        }

        private void LoadPlayData()
        {
            _tmpDisplayTime.Hour = _saveRealTimeData.hour;
            _tmpDisplayTime.Min = _saveRealTimeData.min;
            _tmpDisplayTime.Sec = _saveRealTimeData.sec;
            _tmpDisplayTime.Today = _saveRealTimeData.today;
            for (int i = 0; i < _channelSet.Count; i++)
            {
                // ChannelSet holds decimal strings, as InitSaveData writes. A value with no named
                // item is shown in hex, so "26" becomes "001A".
                int value = int.Parse(_saveRealTimeData.ChannelSet[i]);
                string showName = _channelSet[i].GetCombBoxItemName(value);
                if (string.IsNullOrEmpty(showName))
                {
                    _channelSet[i].Text = value.ToString("X4");
                    continue;
                }
                _channelSet[i].SetUIControl(value);
                _channelSet[i].Text = showName;
            }

            for (int i = 0; i < _channelStationNo.Count; i++)
            {
                if (_saveRealTimeData.AxisSet.Count <= i)
                {
                    continue;
                }
                _channelStationNo[i].SetUIControl(_saveRealTimeData.AxisSet[i]);
            }
            // Values outside the spinners' current limits throw, and toolOpen_Click reports that
            // as an error.
            nudSampleTime.Value = _saveRealTimeData.times;
            nudSampleFre.Value = _saveRealTimeData.sampFreq;
            _historyLists.Clear();
            // One history list per nonzero channel. Sample list i is then copied into history list
            // i.
            _saveRealTimeData.ChannelSet.FindAll(item => item != "0").ForEach(member =>
            {
                _historyLists.Add(new List<double>());
            });
            for (int i = 0; i < _saveRealTimeData.SampData.Count; i++)
            {
                if (_saveRealTimeData.SampData[i].Count == 0)
                {
                    continue;
                }
                _historyLists[i].AddRange(_saveRealTimeData.SampData[i]);
            }
        }

        /// <summary>
        /// Prepares empty curves for playback: one RollingPointPairList of capacity 100000 per
        /// active channel and a 5-second window. timeDraw_Tick fills them.
        /// </summary>
        private void SetPlaybackSettings()
        {
            zedGraphControl1.GraphPane.CurveList.Clear();
            zedGraphControl1.GraphPane.XAxis.Type = AxisType.Linear;
            zedGraphControl1.GraphPane.XAxis.Title.Text = @"/s";
            zedGraphControl1.GraphPane.XAxis.Title.IsVisible = true;
            CurveAttr curAttr = GetCurrentCurvesColor();
            for (int i = 0; i < curAttr.Names.Count; i++)
            {
                RollingPointPairList list = new RollingPointPairList(100000);
                LineItem curve = zedGraphControl1.GraphPane.AddCurve(curAttr.Names[i], list, curAttr.Colors[i], SymbolType.None);
                curve.IsVisible = curAttr.Shown[i];
            }
            RtMonitor.RefreshYAxes(zedGraphControl1.GraphPane, curAttr.Names, curAttr.DiaplayAxis, curAttr.Colors);
            zedGraphControl1.GraphPane.XAxis.Scale.Max = 5;
            zedGraphControl1.GraphPane.XAxis.Scale.Min = 0;
            zedGraphControl1.GraphPane.XAxis.Scale.MinorStep = 0.1;
            zedGraphControl1.GraphPane.XAxis.Scale.MajorStep = 1;
            zedGraphControl1.AxisChange();
            zedGraphControl1.Refresh();
        }

        /// <summary>
        /// Draws the whole recording at once with the same time formula as timeDraw_Tick. The X
        /// range ends one major step past the last time, or at 5 when there are no samples.
        /// </summary>
        private void DrawAllCurve()
        {
            zedGraphControl1.GraphPane.CurveList.Clear();
            zedGraphControl1.GraphPane.XAxis.Type = AxisType.Linear;
            zedGraphControl1.GraphPane.XAxis.Title.Text = @"/s";
            zedGraphControl1.GraphPane.XAxis.Title.IsVisible = true;
            double maximum = 0;
            CurveAttr curAttr = GetCurrentCurvesColor();
            for (int i = 0; i < curAttr.Names.Count; i++)
            {
                PointPairList list = new PointPairList();
                // History list i and attribute i both follow active-channel order, so they line
                // up.
                for (int j = 0; j < _historyLists[i].Count; j++)
                {
                    double x = j / (double)(nudSampleFre.Value / _historyLists.Count);
                    list.Add(x, _historyLists[i][j]);
                    if (maximum < x)
                    {
                        maximum = x;
                    }
                }
                _playIndex = _historyLists[i].Count;
                LineItem curve = zedGraphControl1.GraphPane.AddCurve(curAttr.Names[i], list, curAttr.Colors[i], SymbolType.None);
                curve.IsVisible = curAttr.Shown[i];
            }
            RtMonitor.RefreshYAxes(zedGraphControl1.GraphPane, curAttr.Names, curAttr.DiaplayAxis, curAttr.Colors);
            zedGraphControl1.GraphPane.XAxis.Scale.Max =
                Math.Abs(maximum) <= 0 ? 5 : maximum + zedGraphControl1.GraphPane.XAxis.Scale.MajorStep;
            zedGraphControl1.GraphPane.XAxis.Scale.Min = 0;
            zedGraphControl1.GraphPane.XAxis.Scale.MinorStep = 0.1;
            zedGraphControl1.GraphPane.XAxis.Scale.MajorStep = 1;
            RtMonitor.ZedGraphResetScale(zedGraphControl1, true);
            _hasChart = zedGraphControl1.GraphPane.CurveList.Count > 0;
        }

        private CurveAttr GetCurrentCurvesColor()
        {
            CurveAttr attr = new CurveAttr();
            for (int i = 0; i < _channelSet.Count; i++)
            {
                // Inactive channels (placeholder text, "0" or "0000", as in GetChannelNum) are
                // skipped, so these lists can be shorter than four and their indices shift. With
                // channels 1 and 3 active, attr index 1 is channel 3.
                if (_channelSet[i].Text == Lang.Tr("不采样") || _channelSet[i].Text == "0" || _channelSet[i].Text == "0000")
                {
                    continue;
                }
                attr.Names.Add(_channelSet[i].Text);
                attr.Colors.Add(_channelColorBtn[i].BackColor);
                attr.Shown.Add(_channelShow[i].Checked);
                attr.DiaplayAxis.Add(_channelDisplayAxis[i].GetCombBoxItemValue(_channelDisplayAxis[i].Text));
            }
            return attr;
        }

        /// <summary>
        /// Curves were added in attribute order, so curve i takes colour i.
        /// </summary>
        private void ChangeCurveColor()
        {
            if (!_hasChart)
            {
                return;
            }
            GraphPane myPane = zedGraphControl1.GraphPane;
            CurveAttr curAttr = GetCurrentCurvesColor();
            for (int i = 0; i < myPane.CurveList.Count; i++)
            {
                myPane.CurveList[i].Color = curAttr.Colors[i];
            }
            RtMonitor.ZedGraphResetScale(zedGraphControl1, false);
        }

        private void ChangeCurveVisible()
        {
            if (!_hasChart)
            {
                return;
            }
            GraphPane myPane = zedGraphControl1.GraphPane;
            CurveAttr curAttr = GetCurrentCurvesColor();
            for (int i = 0; i < myPane.CurveList.Count; i++)
            {
                // After each change, an axis stays visible while any visible curve uses it. Hiding
                // one of two curves on axis 1 keeps axis 1 shown.
                myPane.CurveList[i].IsVisible = curAttr.Shown[i];
                myPane.YAxisList[curAttr.DiaplayAxis[i]].IsVisible = myPane.CurveList.Exists(c =>
                    c.YAxisIndex == curAttr.DiaplayAxis[i] && c.IsVisible);
            }
            RtMonitor.ZedGraphResetScale(zedGraphControl1, false);
        }

        private void ChangeCurveDisplayAxis()
        {
            if (!_hasChart)
            {
                return;
            }
            GraphPane myPane = zedGraphControl1.GraphPane;
            CurveAttr curAttr = GetCurrentCurvesColor();
            RtMonitor.RefreshYAxes(myPane, curAttr.Names, curAttr.DiaplayAxis, curAttr.Colors);
            RtMonitor.ZedGraphResetScale(zedGraphControl1, false);
        }

        private void ChangeControlEnable(bool enable)
        {
            // Enabling is refused while the port is closed. Disabling always applies.
            if (!InteractiveInterface.IsSerialPortOpen() && enable)
            {
                return;
            }
            channelOne.Enabled = enable;
            channelTwo.Enabled = enable;
            channelThree.Enabled = enable;
            channelFour.Enabled = enable;
            nudSampleTime.Enabled = enable;
            nudSampleFre.Enabled = enable;
            StartBtn.Enabled = enable;
            if (!enable)
            {
                return;
            }
            StartBtn.Text = Lang.Tr("开始");
        }

        private int GetChannelNum()
        {
            // Counts channels whose text is not the placeholder, "0" or "0000".
            return _channelSet.FindAll(item => (item.Text != Lang.Tr("不采样")) && (item.Text != "0") && (item.Text != "0000")).Count;
        }

        private void SetSampleFreMinAndMax(int channelNum)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }
            // The value of this parameter chooses the BaudRates entry, and the active channel
            // count chooses the Info within it. With no match the limits stay as they are.
            // NumericUpDown moves Value inside new limits.
            ServoParaVal val =
                InteractiveInterface.ReadSingleParam(_slaveAdd, new ServoParaVal("P7-11.0～1", 0));
            BaundRate bauRate = RtMonitor.RtFreq.BaudRates.Find(item => item.BaundRateNum == val.Value);
            Info info = bauRate?.Infos.Find(item => item.ChannelNum == channelNum);
            if (info == null)
            {
                return;
            }
            nudSampleFre.Minimum = info.FreqMin;
            nudSampleFre.Maximum = info.FreqMax;
            nudSampleTime.Minimum = info.FreqMin;
            nudSampleTime.Maximum = info.FreqMax;
        }
        
        /// <summary>
        /// Writes one row per curve: its point count, then each point as time in ms and value. X in
        /// seconds is multiplied by 1000, so 0.02 s is written as 20.
        /// </summary>
        private void WriteCsv(string path, CurveList data)
        {
            FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);

            List<string> titles = new List<string> { "Count", "Time/ms" };
            for (int i = 0; i < data.Count; i++)
            {
                titles.Add(data[i].Label.Text);
            }
            sw.WriteLine(String.Join(",", titles.ToArray()));
            List<List<string>> list = new List<List<string>>();
            data.ForEach(c =>
            {
                List<string> row = new List<string> { c.Points.Count.ToString() };
                for (int k = 0; k < c.Points.Count; k++)
                {
                    PointPair points = c.Points[k];
                    row.Add(points.X * 1000 + "," + points.Y);
                }
                list.Add(row);
            });
            list.ForEach(row =>
            {
                sw.WriteLine(String.Join(",", row.ToArray()));
            });
            sw.Close();
        }
    }
}
