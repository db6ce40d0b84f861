/*
 * Lets the user edit a servo's waveform sampling setup: mode, frequency, sample count, ratio,
 * trigger channel, threshold and condition, plus sixteen channel slots, each with a curve colour,
 * a show checkbox and a station number. Load builds four parallel sixteen-entry control lists and
 * starts a polling timer. The host then calls InitParaConfig with a slave address and a shared
 * SampleConfig, which fills the controls from the device or from the cached SaveConfig. Edits are
 * written to the device through CurveUtility and SampleConfig calls, and SaveConfig serves as the
 * last known state so that unchanged values are not rewritten. Reading data, recolouring and
 * hiding curves are passed to the host through the public events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Utility;
using Utility.ServoDataStructure;
using System.Linq;
using ZedGraph;
#pragma warning disable 1591

namespace ServoWaveformCurve.CurveAcquisition
{
    public partial class ParaConfig : UserControl
    {
        #region 事件

        /// <summary>
        /// 获取采样配置和采样数据
        /// </summary>
        public event EventHandler GetSampleConfigAndData;

        /// <summary>
        /// 读取采样数据
        /// </summary>
        public event EventHandler ReadSampleData;

        /// <summary>
        /// 改变曲线颜色
        /// </summary>
        public event EventHandler ChangeCurveColor;

        /// <summary>
        /// 改变曲线的显示或者隐藏
        /// </summary>
        public event EventHandler ChangeCurveVisible;

        /// <summary>
        /// Raised with a TabIndex argument carrying the newly selected tab index.
        /// </summary>
        public event EventHandler ChangeTabPage;
        #endregion

        #region 字段&属性

        /// <summary>
        /// The four lists below are parallel: index i is channel slot i (0–15), and i / 4 picks the
        /// group of four shown on one tab and one graph pane.
        /// </summary>
        private List<ComboBox> _channelSet;          // 通道复选框
        private List<Button> _colorBtn;               // 通道颜色复选框
        private List<CheckBox> _showchb;             // 通道曲线是否显示复选框
        /// <summary>
        /// Station-number combo for each channel slot.
        /// </summary>
        private List<ComboBox> _stationNo;   
        /// <summary>
        /// Scratch list that GetChangeChannelInedx refills on each colour or visibility change. It
        /// holds one flag per slot up to the changed one, and the last flag tells whether that slot
        /// has a channel set.
        /// </summary>
        private readonly List<bool> _isNeedChange = new List<bool>();
        readonly ColorDialog _colorDialog = new ColorDialog();
        /// <summary>
        /// Static, so every ParaConfig instance shares these sixteen colours. They are overwritten
        /// when a colour is picked or a config is loaded, and they are handed to InitColor when the
        /// buttons are filled.
        /// </summary>
        private static readonly List<Color> _btnColors = new List<Color>() { Color.Red, Color.Black, Color.Blue, Color.Green, Color.Red, Color.Black, Color.Blue, Color.Green, Color.Red, Color.Black, Color.Blue, Color.Green, Color.Red, Color.Black, Color.Blue, Color.Green };

        /// <summary>
        /// Alias of freqFrame, assigned in InitControl, so it is null before Load.
        /// </summary>
        private ComboBox _fre;  // 采样频率复选框
        /// <summary>
        /// Counts timer re-initialisations in the current open-port session; the tick handler
        /// resets it to 0 while the port is closed.
        /// </summary>
        private int _initCount;

        /// <summary>
        /// Device address used by every read and write; set by InitParaConfig.
        /// </summary>
        private byte _slaveAdd;
        /// <summary>
        /// Decides which keys the threshold box accepts. It is set only through
        /// RefreshTriggerValType, which ModbusRead_OnEvent calls.
        /// </summary>
        private CurveData.TriggerValType _triggerValType;
        /// <summary>
        /// Shared with the host. Its SaveConfig is the cache that handlers compare against before
        /// writing to the device.
        /// </summary>
        private SampleConfig _sampleConfig;
        #endregion

        #region 构造函数

        /// <summary>
        /// Only builds the designer controls; the parallel lists stay null until the Load handler
        /// runs InitControl.
        /// </summary>
        public ParaConfig()
        {
            InitializeComponent();
        }

        #endregion

        #region 初始化采样配置界面
        /// <summary>
        /// 初始化采样配置界面(本地采样配置)
        /// </summary>
        /// <param name="data"></param>
        private void InitSampleConfig(Config data)
        {
            // Bails out with no data or with the port closed, because the sample-count check below
            // talks to the device.
            if (data == null || !InteractiveInterface.IsSerialPortOpen()) return;
            // Copies the device-read config into the cache. ChannelConfig and ChannelStationNo are
            // list references, so the cache shares them with data afterwards.
            _sampleConfig.SaveConfig.SamplingMode = data.SamplingMode;
            _sampleConfig.SaveConfig.SamplingNum = data.SamplingNum;
            _sampleConfig.SaveConfig.SamplingRatio = data.SamplingRatio;
            _sampleConfig.SaveConfig.SamplingFre = data.SamplingFre;
            _sampleConfig.SaveConfig.TriggerChannel = data.TriggerChannel;
            _sampleConfig.SaveConfig.TriggerThreshold = data.TriggerThreshold;
            _sampleConfig.SaveConfig.TriggerCondition = data.TriggerCondition;
            _sampleConfig.SaveConfig.ChannelConfig = data.ChannelConfig;

            // 显示采样通道
            for (int i = 0; i < _channelSet.Count; i++)
                _sampleConfig.RefreshChannelInfo(_channelSet[i], _sampleConfig.SaveConfig.ChannelConfig[i], i);

            // Needs at least sixteen station entries in data; ReadSampleInfo always supplies
            // sixteen.
            for (int i = 0; i < _stationNo.Count; i++)
                _stationNo[i].SetUIControl((int)data.ChannelStationNo[i]);
            _sampleConfig.SaveConfig.ChannelStationNo = data.ChannelStationNo;


            // 最大采样次数
            var val = CurveUtility.MaxTimesByChannel(_slaveAdd, data.SamplingNum);
            // val is the largest sample count allowed for the given count. When it differs, only
            // the clamped count is written to the device; the UI is refreshed from the cache only
            // when the saved count already matches.
            if (val != _sampleConfig.SaveConfig.SamplingNum)
            {
                CurveUtility.SamplingNumber(_slaveAdd, Convert.ToInt32(val));
            }
            else
            {
                DataToUi(_sampleConfig.SaveConfig);
            }
        }
        /// <summary>
        /// 获取文件配置的采样配置信息
        /// </summary>
        public void InitAllConfigWithFile(SampConfigAndData data)
        {
            // Refills the channel combos first so the texts set below can match their items.
            ServoWaveformCurve.InitControl.InitAllComboBox(_slaveAdd, _channelSet);
            var channelval = new List<short>();
            // Flattens the grouped channel values into one list, e.g. [[1,2],[3]] becomes [1,2,3].
            data.ChannelConfig.ForEach(item => item.ForEach(v => channelval.Add((short)v)));
            CurveUtility.ResetChannel(_channelSet, channelval);

            // The file's values are merged into the cache, but they reach the device only while
            // the port is open; otherwise only the controls change.
            _sampleConfig.SaveConfig = data.TranToConfig(_sampleConfig.SaveConfig);
            if (InteractiveInterface.IsSerialPortOpen())
                _sampleConfig.WriteSample(_slaveAdd, _sampleConfig.SaveConfig);

            CurveUtility.SetComboBoxText(modeFrame, (short)data.SampMode, null);
            freqFrame.Text = data.SampFreq;
            txtBoxNum.Text = data.SampTimes;
            txtBoxRadio.Text = data.SampRatio;

            CurveUtility.SetComboBoxText(cbxTriggerChannel, data.TrigChannel, null);
            tbxTriggerThreshold.Text = data.TrigThreshold;
            cbxTriggerCondition.Text = cbxTriggerCondition.GetCombBoxItemName(data.TrigCondition);

            // Slot i is entry i % 4 of group i / 4; for example, slot 6 is group 1, entry 2. A
            // group shorter than that entry gives channel 0, keeps the button's colour and sets
            // station 0.
            for (var i = 0; i < 16; i++)
            {
                var val = data.ChannelConfig[i / 4].Count > i % 4 ? data.ChannelConfig[i / 4][i % 4] : 0;

                CurveUtility.SetComboBoxText(_channelSet[i], (short)val,
                                             () => data.ChannelConfig[i / 4][i % 4] = 0);
                
                // The file stores colours as HTML strings, which ColorTranslator parses.
                _colorBtn[i].BackColor = data.ChannelColor[i / 4].Count > i % 4
                                             ? ColorTranslator.FromHtml(data.ChannelColor[i / 4][i % 4])
                                             : _colorBtn[i].BackColor;
                // Keeps the shared static colour list in step with the button.
                _btnColors[i] = _colorBtn[i].BackColor;

                // A file with no station-number groups sets every station combo to 0.
                if (data.StationNo.Count != 0)
                {
                    var id = data.StationNo[i / 4].Count <= i % 4 ? 0 : data.StationNo[i / 4][i % 4];
                    _stationNo[i].SetUIControl(id);
                }
                else
                {
                    _stationNo[i].SetUIControl(0);
                }
            }
        }

        /// <summary>
        /// 更新数据到界面
        /// </summary>
        /// <param name="config"></param>
        private void DataToUi(Config config)
        {
            // Pushes the cached Config into the controls; used when returning to the page and
            // after a device read.
            CurveUtility.SetComboBoxText(modeFrame, (short)config.SamplingMode, null);
            freqFrame.Text = config.SamplingFre;
            txtBoxRadio.Text = config.SamplingRatio;
            txtBoxNum.Text = config.SamplingNum;

            CurveUtility.SetComboBoxText(cbxTriggerChannel, config.TriggerChannel, null);
            tbxTriggerThreshold.Text = config.TriggerThreshold;
            // An unknown condition value gives an empty name. The selection is cleared first so no
            // stale item stays selected under the empty text.
            var conditionName = cbxTriggerCondition.GetCombBoxItemName(config.TriggerCondition);
            if (String.IsNullOrEmpty(conditionName))
            {
                cbxTriggerCondition.SelectedIndex = -1;
            }
            cbxTriggerCondition.Text = conditionName;

            // Resets the channel combos before setting each slot's text.
            CurveUtility.ResetChannel(_channelSet, config.ChannelConfig);

            // Expects at least sixteen entries in both ChannelConfig and ChannelColor.
            for (var i = 0; i < 16; i++)
            {
                CurveUtility.SetComboBoxText(_channelSet[i], config.ChannelConfig[i], () => config.ChannelConfig[i] = 0);
                _colorBtn[i].BackColor = ColorTranslator.FromHtml(config.ChannelColor[i]);
                _btnColors[i] = _colorBtn[i].BackColor;
            }
            // Only as many station combos as the cache has entries are updated; any others keep
            // their current value.
            for (int i = 0; i < config.ChannelStationNo.Count; i++)
                _stationNo[i].SetUIControl((int)config.ChannelStationNo[i]);
        }

        #endregion

        #region 初始化采参数配置界面

        /// <summary>
        /// 初始化采参数配置界面
        /// </summary>
        /// <param name="slaveAdd"></param>
        /// <param name="sampleConfig"></param>
        public void InitParaConfig(byte slaveAdd, SampleConfig sampleConfig)
        {
            // Every later handler reads these two fields, so this call must come before any edit
            // reaches the device.
            _slaveAdd = slaveAdd;
            _sampleConfig = sampleConfig;


            #region 初始化界面控件

            // Fills the mode, channel, trigger, station, preset, frequency, colour and condition
            // controls for this device.
            ServoWaveformCurve.InitControl.InitSampMode(_slaveAdd, modeFrame);
            ServoWaveformCurve.InitControl.InitAllComboBox(_slaveAdd, _channelSet);
            ServoWaveformCurve.InitControl.InitAllComboBox(_slaveAdd, new List<ComboBox>() { cbxTriggerChannel });
            ServoWaveformCurve.InitControl.InitStationNo(_stationNo);
            ServoWaveformCurve.InitControl.InitSaveConfig(_slaveAdd, saveFrame);
            ServoWaveformCurve.InitControl.InitSampleFre(_slaveAdd, freqFrame);
            ServoWaveformCurve.InitControl.InitColor(_colorBtn, _btnColors);
            ServoWaveformCurve.InitControl.InitTriggerConditions(cbxTriggerCondition);
            // When this version check passes, the ratio label and box are hidden, and WriteRadio
            // returns early under the same check, so the ratio is never written.
            if (InteractiveInterface.IsLaterVersion("3220"))
            {
                label4.Visible = false;
                txtBoxRadio.Visible = false;
            }
            #endregion

            #region 初始化采样配置
            // On the first entry, or when the cache is empty, the cache is seeded from the
            // controls and then the device config is read. With the port closed an empty Config
            // comes back, which InitSampleConfig ignores.
            if (_sampleConfig.InitSampConfig || _sampleConfig.SaveConfig.SamplingChannal.Count == 0 ||
                _sampleConfig.SaveConfig.ChannelConfig.Count == 0)
            {
                // 第一次进入采样配置界面
                UiToData(_sampleConfig.SaveConfig);

                InitSampleConfig(SampleConfigInfo());
            }
            else // 进入采样配置界面获取上次的配置信息
            {
                // Later entries restore the cached state without reading the device.
                DataToUi(_sampleConfig.SaveConfig);
            }
            #endregion

            // Runs after loading so trigger visibility matches the mode just loaded.
            SetTriggerShow();
            // Cleared so the next call restores from the cache; the timer checks the same flag.
            _sampleConfig.InitSampConfig = false;
        }

        private void SetTriggerShow()
        {
            // Trigger channel, condition and threshold are shown only for mode value 3.
            var isConditionTrigger = _sampleConfig.SaveConfig.SamplingMode == 3;
            lblTriggerChannel.Visible = isConditionTrigger;
            lblTriggerCondition.Visible = isConditionTrigger;
            lblTriggerThreshold.Visible = isConditionTrigger;

            cbxTriggerChannel.Visible = isConditionTrigger;
            cbxTriggerCondition.Visible = isConditionTrigger;
            tbxTriggerThreshold.Visible = isConditionTrigger;
            // Select(0, 0) clears the text highlight; the guard avoids touching a disposed combo.
            if (!cbxTriggerChannel.IsDisposed)
            {
                cbxTriggerChannel.Select(0, 0);
            }
        }

        /// <summary>
        /// 初始化界面控件
        /// </summary>
        private void InitControl()
        {
            // Order matters: slot i of each list must be the designer's i+1 control, and groups of
            // four match the channel tabs.
            _channelSet = new List<ComboBox>
                              {
                                  channelOne,
                                  channelTwo,
                                  channelThree,
                                  channelFour,
                                  channelFive,
                                  channelSix,
                                  channelSeven,
                                  channelEight,
                                  channelNine,
                                  channelTen,
                                  channelEleven,
                                  channelTwelve,
                                  channelThirteen,
                                  channelFourteen,
                                  channelFifteen,
                                  channelSixteen
                              };
            _colorBtn = new List<Button>
                                {
                                    ch1Color,
                                    ch2Color,
                                    ch3Color,
                                    ch4Color,
                                    ch5Color,
                                    ch6Color,
                                    ch7Color,
                                    ch8Color,
                                    ch9Color,
                                    ch10Color,
                                    ch11Color,
                                    ch12Color,
                                    ch13Color,
                                    ch14Color,
                                    ch15Color,
                                    ch16Color
                                };
            _showchb = new List<CheckBox>
                                   {
                                       checkBox1,
                                       checkBox2,
                                       checkBox3,
                                       checkBox4,
                                       checkBox5,
                                       checkBox6,
                                       checkBox7,
                                       checkBox8,
                                       checkBox9,
                                       checkBox10,
                                       checkBox11,
                                       checkBox12,
                                       checkBox13,
                                       checkBox14,
                                       checkBox15,
                                       checkBox16
                                   };
            _stationNo = new List<ComboBox>
                             {
                                 comboBox1,
                                 comboBox2,
                                 comboBox3,
                                 comboBox4,
                                 comboBox5,
                                 comboBox6,
                                 comboBox7,
                                 comboBox8,
                                 comboBox9,
                                 comboBox10,
                                 comboBox11,
                                 comboBox12,
                                 comboBox13,
                                 comboBox14,
                                 comboBox15,
                                 comboBox16
                             };

            _fre = freqFrame;
            // The last Focus call wins, so focus ends on btnEnable.
            txtBoxNum.Focus();
            btnEnable.Focus();
        }

        #endregion

        #region 事件

        private void ParaConfig_Load(object sender, EventArgs e)
        {
            // The lists are created here, which is why ChangeComboboxSelectionLength checks for
            // null: Resize can fire before Load.
            InitControl();
            // The notify hook is optional and called only when set.
            if (WaveformCurveComm.AddNotifyManager != null)
                WaveformCurveComm.AddNotifyManager();
            // Starts the polling that enables buttons and re-initialises after a reconnect.
            timer1.Start();
        }

        private void ParaConfig_Resize(object sender, EventArgs e)
        {
            ChangeComboboxSelectionLength();
        }

        #region 采样和保存

        // 校验通道组合框数字输入值
        private void channel_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts hex letters a–f and A–F, Char.IsNumber characters and backspace (8); every
            // other key is swallowed.
            e.Handled = ((e.KeyChar < 'a' || e.KeyChar > 'f') && (e.KeyChar < 'A' || e.KeyChar > 'F') &&
                         !Char.IsNumber(e.KeyChar) && e.KeyChar != 8);// 忽略非数字字符串
        }

        // 保存当前设置为已有的配置文件
        private void button1_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves the preset file untouched.
            var saveDialog = new SaveConfiguration();
            if (saveDialog.ShowDialog() != DialogResult.OK)
                return;
            var val = saveDialog.TextBoxVal;

            // The name is stored before the overwrite check, so it stays in the cache even if the
            // user declines.
            _sampleConfig.SaveConfig.Name = val;
            // The preset file is keyed by servo type and firmware version, with two fixed
            // Servoseries/SerialNo pairs mapped to fixed names.
            var devInfo = WaveformCurveComm.GetDeviceInfo();
            var servoName = devInfo.Servotype;
            if (devInfo.Servoseries == 31 && devInfo.SerialNo == 49)
            {
                servoName = "DS3E_L";
            }
            else if (devInfo.Servoseries == 30 && devInfo.SerialNo == 49)
            {
                servoName = "DS3";
            }
            // For example, "<startup folder>/DS3_<firmware>_Config.xml".
            var path = String.Format("{0}/{1}_{2}_Config.xml", Application.StartupPath, servoName,
                                     devInfo.Firmversion);
            // An existing preset of that name is overwritten only when the user agrees.
            if (!CurveUtility.IsSameName(saveFrame, new ItemStruct() { Name = val }))
                return;
            _sampleConfig.SaveToFile(path);

            // Keeps the preset list at 20 entries: a save that leaves 21 removes the last one.
            if (saveFrame.Items.Count <= 20)
                return;
            saveFrame.Items.RemoveAt(saveFrame.Items.Count - 1);
        }

        //启动采样使能按钮
        private void button2_Click(object sender, EventArgs e)
        {
            // The timer later paints this button green while the device reports sampling enabled.
            CurveUtility.SoftEnable(_slaveAdd);
        }
        //触发采样使能
        private void button3_Click(object sender, EventArgs e)
        {
            CurveUtility.TrigManualMode(_slaveAdd);
        }
        // 复位采样
        private void button4_Click(object sender, EventArgs e)
        {
            CurveUtility.SampleReset(_slaveAdd);
        }

        // 读取数据
        private void button5_Click(object sender, EventArgs e)
        {
            // 停止定时更新
            timer1.Stop();

            //停止更新状态栏标签信息
            if (InteractiveInterface.BlankingLabel != null)
                InteractiveInterface.BlankingLabel(sender, e);

            //关闭全局定时器
            InteractiveInterface.CloseTimer();
            // Log entry for this read.
            InteractiveInterface.LogReset("Read the waveform curve sampling data\r\n");

            //初始化变量标记为false
            CurveCollection.Instance.CoordinateChang = false;

            // 读取数据
            btnRead.Enabled = false;
            // Both buttons stay disabled while reading. finally re-enables Manual only in mode 1,
            // and the timer re-enables Read once the status is DONE.
            btnManual.Enabled = false;
            // The finally block restarts both timers on every exit, including the early return
            // when no channel is set.
            try
            {
                // Before the host reads, the nonzero channel slots are sent as the sample
                // channels; an empty set shows a message and stops.
                if (ReadSampleData != null)
                {
                    ChannelAssignment();

                    if (WaveformCurveComm.GetSampleChannel().Count == 0)
                    {
                        Util.ShowInfoMsg(Lang.Tr("没有配置通道！请配置通道."));
                        return;
                    }

                    ReadSampleData(sender, e);

                    // Resets sampling on the device once the host has read the data.
                    CurveUtility.SampleReset(_slaveAdd);
                }

                //获取配置信息 及  采样信息
                if (GetSampleConfigAndData == null) return;
                // SampFreq is recomputed from the device, natural frequency divided by P8-17 (e.g.
                // 10000 / 20 = "500"), rather than taken from freqFrame. An empty condition text
                // falls back to the device's P8-22 value.
                var data = new SampConfigAndData()
                                {
                                    SampMode = modeFrame.GetCombBoxItemValue(modeFrame.Text),
                                    SampFreq =
                                        (WaveformCurveComm.GetDeviceInfo().NaturalFrequency /
                                         InteractiveInterface.GetParamVal(_slaveAdd, "P8-17").Value).ToString(),
                                    SampTimes = txtBoxNum.Text,
                                    SampRatio = txtBoxRadio.Text,
                                    // 若只存在采样模式1和2的时候cbxTriggerChannel和cbxTriggerCondition均不可见，所以此处仅保存此时版本中设置的值
                                    TrigChannel = SampleConfig.GetChannelVal(cbxTriggerChannel),
                                    TrigThreshold = tbxTriggerThreshold.Text,
                                    TrigCondition = String.IsNullOrEmpty(cbxTriggerCondition.Text) ?
                                            InteractiveInterface.GetParamVal(_slaveAdd, "P8-22").Value :
                                            (ushort)SampleConfig.GetChannelVal(cbxTriggerCondition)
                                };
                // JudgeSave adds each slot's channel, show state, colour, axis and station entries
                // to the grouped lists of data.
                for (var i = 0; i < 16; i++)
                {
                    CheckUtility.JudgeSave(data.ChannelConfig, data.ChannelState, data.ChannelColor,
                                                       data.DisplayAxis, data.StationNo, i, _channelSet[i],
                                                       _colorBtn[i], _showchb[i], _stationNo[i]);
                }

                // Attaches the samples held by the shared config before the snapshot is raised.
                data.SampData = _sampleConfig.DataSampled;
                GetSampleConfigAndData(this, data);
            }
            finally
            {
                timer1.Start();
                InteractiveInterface.OpenTimer();
                if (modeFrame.GetCombBoxItemValue(modeFrame.Text) == 1)
                    btnManual.Enabled = true;
            }
        }

        // 下载下拉菜单改变效果
        private void saveFrame_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Uses the same preset file naming as the save button.
            var devInfo = WaveformCurveComm.GetDeviceInfo();
            var servoName = devInfo.Servotype;
            if (devInfo.Servoseries == 31 && devInfo.SerialNo == 49)
            {
                servoName = "DS3E_L";
            }
            if (devInfo.Servoseries == 30 && devInfo.SerialNo == 49)
            {
                servoName = "DS3";
            }
            var path = String.Format("{0}/{1}_{2}_Config.xml", Application.StartupPath, servoName,
                                     devInfo.Firmversion);
            object config = new SaveParaConfig();
            // The file is read into an object by reference; anything that does not come back as a
            // SaveParaConfig ends the handler.
            XMLFile.Read(ref config, path);
            var result = config as SaveParaConfig;
            if (result == null) return;

            // 选择的采样配置参数的序列号
            var index = result.SaveConfig.FindIndex(item => item.Name == saveFrame.Text);
            // No preset with the selected name: nothing is written.
            if (index == -1) return;

            // Splits the preset's flat channel list into four groups of four, so it needs at least
            // sixteen entries.
            var channelList = new List<List<int>>();
            for (var i = 0; i < 4; i++)
                channelList.Add(result.SaveConfig[index].ChannelConfig.GetRange(i * 4, 4).ConvertAll(item => (int)item));

            var channelVal = CurveUtility.ChannelConfig_Name(channelList, null);
            var channelName = new List<string>();
            channelVal.ForEach(channelName.AddRange);

            // The chosen preset's channels go to the combos and then the whole preset is written
            // to the device.
            CurveUtility.ResetChannel(_channelSet, result.SaveConfig[index].ChannelConfig);
            _sampleConfig.WriteSample(_slaveAdd, result.SaveConfig[index]);
        }


        /// <summary>
        /// 采样模式下拉菜单改变效果
        /// </summary>
        private void modeFrame_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Manual triggering applies only to mode value 1.
            btnManual.Enabled = (modeFrame.GetCombBoxItemValue(modeFrame.Text) == 1);
            // Nothing is written when the chosen mode equals the cached one.
            if (_sampleConfig.SaveConfig.SamplingMode == modeFrame.GetCombBoxItemValue(modeFrame.Text))
                return;

            CurveUtility.SamplingMode(_slaveAdd, modeFrame);
        }

        #endregion

        #region 修改通道颜色

        private void btnColor_Click(object sender, EventArgs e)
        {
            // The button's position in the list is its slot; the pane is slot / 4 + 1, e.g.
            // ch6Color is slot 5 and pane 2.
            var button = (Button)sender;
            var selectIndex = _colorBtn.IndexOf(button);
            SetColor(button, selectIndex, selectIndex / 4 + 1);

            // Runs even when the dialog was cancelled, in which case the unchanged colour is
            // stored again.
            _sampleConfig.SaveConfig.ChannelColor[selectIndex] = ColorTranslator.ToHtml(button.BackColor);
            _btnColors[selectIndex] = button.BackColor;
        }
        #endregion

        #region 修改通道曲线显示状态

        /// <summary>
        /// 修改通道曲线显示状态
        /// </summary>
        private void checkBox_CheckStateChanged(object sender, EventArgs e)
        {
            // Same slot and pane mapping as the colour buttons.
            var selectIndex = _showchb.IndexOf((CheckBox)sender);
            SetShowState((CheckBox)sender, selectIndex, selectIndex / 4 + 1);
        }
        #endregion

        #region 标准站号

        private void comboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores combos outside the list, slots the cache has no entry for, and values equal
            // to the cached one.
            var cbx = (ComboBox)sender;
            var index = _stationNo.IndexOf(cbx);
            if (index == -1) return;
            if (_sampleConfig.SaveConfig.ChannelStationNo.Count - 1 < index)
                return;
            if (Int32.Parse(cbx.GetUIControl()) == _sampleConfig.SaveConfig.ChannelStationNo[index])
                return;
            // Writes the new station number, then moves focus off the combo.
            CurveUtility.StationNoConfig(_slaveAdd, cbx, index);
            tabControl1.Focus();
        }

        #endregion

        #region 窗体定时更新

        private void txtBox_KeyEnter(object sender, KeyEventArgs e)
        {
            // Only Enter commits. Moving focus to the tab control afterwards also takes focus off
            // the box.
            if (e.KeyCode != Keys.Return) return;
            var box = (TextBox)sender;
            ChecknumValue(box);
            tabControl1.Focus();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any exception ends the tick quietly, so a failed device call is skipped until the
            // next tick.
            try
            {
                // Resizes to the scrollbar state on every tick, even when curves are disabled.
                SetSize();

                // Everything below runs only while the curve collection is enabled.
                if (!CurveCollection.Instance.Enabled) return;

                // Device commands are usable only with the port open.
                groupBox2.Enabled = InteractiveInterface.IsSerialPortOpen();
                
                ServoWaveformCurve.InitControl.InitSampMode(_slaveAdd, modeFrame);
                if (InteractiveInterface.IsSerialPortOpen())
                {
                    // Re-initialises the controls only once per open-port session. _initCount returns to 0
                    // when the port closes, so a later reconnect with InitSampConfig set
                    // re-initialises again.
                    if (_sampleConfig.InitSampConfig && _initCount == 0)
                    {
                        ServoWaveformCurve.InitControl.InitAllComboBox(_slaveAdd, _channelSet);
                        ServoWaveformCurve.InitControl.InitSampleFre(_slaveAdd, freqFrame);
                        ServoWaveformCurve.InitControl.InitAllComboBox(_slaveAdd, new List<ComboBox>() { cbxTriggerChannel });
                        ServoWaveformCurve.InitControl.InitStationNo(_stationNo);
                        ServoWaveformCurve.InitControl.InitSaveConfig(_slaveAdd, saveFrame);
                        ServoWaveformCurve.InitControl.InitColor(_colorBtn, _btnColors);
                        ServoWaveformCurve.InitControl.InitTriggerConditions(cbxTriggerCondition);
                        InitSampleConfig(SampleConfigInfo());
                        // Cleared only once the controls are filled, so a failed read is tried
                        // again on the next tick.
                        _sampleConfig.InitSampConfig = false;
                        _initCount++;
                    }

                    // Green while the device reports sampling enabled.
                    btnEnable.BackColor = InteractiveInterface.IsEnable(_slaveAdd) ? Color.Green : SystemColors.Control;
                    // Reading is possible only once sampling status is DONE.
                    btnRead.Enabled = CurveData.GetStat(_slaveAdd) == SampleStat.DONE;
                    // Refills the preset list if it is still empty, e.g. when the earlier fill
                    // found nothing.
                    if (saveFrame.Items.Count == 0)
                    {
                        ServoWaveformCurve.InitControl.InitSaveConfig(_slaveAdd, saveFrame);
                    }
                }
                else
                {
                    // A closed port resets the counter so the next connection can re-initialise.
                    _initCount = 0;
                }
            }
            catch 
            {
                return;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tells the host which tab is now shown, then resets the combo selections.
            if (ChangeTabPage != null)
                ChangeTabPage(this, new Utility.ServoDataStructure.TabIndex { Tabindex = tabControl1.SelectedIndex });
            ChangeComboboxSelectionLength();
        }

        /// <summary>
        /// 屏蔽控件把滚轮事件
        /// </summary>
        private void channel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Moving focus away raises the combo's Leave, which makes channel_Leave write the
            // chosen channel.
            tabControl1.Focus();
        }

        /// <summary>
        /// 通道控件按回车时设置通道
        /// </summary>
        private void channel_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter commits through the same focus change and Leave path.
            if (e.KeyCode != Keys.Return) return;
            tabControl1.Focus();
        }

        /// <summary>
        /// 通道控件失去焦点时设置通道
        /// </summary>
        private void channel_Leave(object sender, EventArgs e)
        {
            // Every way of leaving a channel combo writes its channel and recomputes the sample
            // count.
            ManualConfiguration((ComboBox)sender);
        }

        #endregion

        #region 采样速率&采样时间

        private void txtBoxRadio_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared by both boxes: keys are refused when the text already has five characters or
            // the key is not numeric, but backspace always passes. The length check ignores any
            // selection, so a fully selected five-digit text cannot be typed over.
            e.Handled = ((((TextBox)sender).TextLength >= 5 || !Char.IsNumber(e.KeyChar)) && e.KeyChar != 8);
        }

        private void txtBoxRadio_KeyDown(object sender, KeyEventArgs e)
        {
            txtBox_KeyEnter(sender, e);
        }

        private void txtBoxRadio_Validating(object sender, CancelEventArgs e)
        {
            // Committing the ratio when focus leaves covers edits not ended by Enter.
            WriteRadio();
        }

        private void txtBoxNum_Validating(object sender, CancelEventArgs e)
        {
            // false clamps the count only when it reaches the maximum.
            WriteSampTime(false);
        }

        private void txtBoxNum_KeyDown(object sender, KeyEventArgs e)
        {
            txtBox_KeyEnter(sender, e);
        }

        #endregion

        #region 采样频率

        #region 采样频率下拉框

        /// <summary>
        /// 修改采样频率
        /// </summary>
        private void freqFrame_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A frequency equal to the cached one is not rewritten.
            if (_sampleConfig.SaveConfig.SamplingFre == freqFrame.Text)
                return;
            // With the port open, CheckFre may replace the text before it is written.
            if (InteractiveInterface.IsSerialPortOpen())
                freqFrame.Text = CurveUtility.CheckFre(_slaveAdd, freqFrame.Text);
            CurveUtility.SamplingFrequency(_slaveAdd, freqFrame.Text);
        }
        /// <summary>
        /// 解决下拉框不能输入大于100的限制值
        /// </summary>
        private void freqFrame_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are allowed.
            e.Handled = !Char.IsNumber(e.KeyChar);
            if (e.KeyChar == 8)
                e.Handled = false;
        }

        private void freqFrame_Leave(object sender, EventArgs e)
        {
            // With the port closed the typed text is left unchecked.
            if (!InteractiveInterface.IsSerialPortOpen()) return;

            var val = InteractiveInterface.GetParamVal(_slaveAdd, "P8-17");
            var item = InteractiveInterface.GetParamInfo("P8-17");

            // An empty entry restores the current frequency, natural frequency divided by the
            // current P8-17 value.
            if (String.IsNullOrEmpty(freqFrame.Text))
            {
                Util.ShowInfoMsg(Lang.Tr("采样频率不能为空"));
                freqFrame.Text = (WaveformCurveComm.GetDeviceInfo().NaturalFrequency / val.Value).ToString();
                return;
            }

            // Turns the typed frequency back into a P8-17 divisor and checks it against that
            // parameter's range. For example, 10000 natural and 500 typed gives 20. A frequency of
            // 0 or one too long for an int gives divisor 0, which is out of range.
            int freq;
            var value = int.TryParse(freqFrame.Text, out freq) && freq > 0 ? WaveformCurveComm.GetDeviceInfo().NaturalFrequency / freq : 0;
            // Out-of-range entries show an error and restore the current frequency without
            // writing.
            if (value > item.Max || value < item.Min)
            {
                Util.ShowErrMsg(Lang.Tr("设置值超出范围！！！"));
                freqFrame.Text = (WaveformCurveComm.GetDeviceInfo().NaturalFrequency / val.Value).ToString();
                return;
            }
            // Reuses the list-selection path to write the typed value; both arguments are passed
            // as null.
            freqFrame_SelectedIndexChanged(null, null);
        }

        private void freqFrame_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus away, so freqFrame_Leave checks and commits the entry.
            if (e.KeyCode != Keys.Return) return;
            tabControl1.Focus();
        }

        #endregion
        #endregion

        #region 触发界面

        private void cbxTriggerChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Trigger channel changes are ignored with the port closed or when unchanged.
            if (!InteractiveInterface.IsSerialPortOpen())
                return;
            var channelVal = SampleConfig.GetChannelVal(cbxTriggerChannel);
            if (channelVal == _sampleConfig.SaveConfig.TriggerChannel)
                return;

            // SamplingChannel writes the channel and returns a value through val; the threshold is
            // then rewritten for that channel using the current text.
            var item = InteractiveInterface.GetParamInfo("P8-19");
            short val;
            _sampleConfig.SamplingChannel(_slaveAdd, channelVal, item, out val);
            CurveUtility.TriggerThreshold(_slaveAdd, val, tbxTriggerThreshold.Text);
        }

        private void cbxTriggerChannel_Leave(object sender, EventArgs e)
        {
            // An empty trigger channel text is reset to the cached channel instead of being
            // written.
            if (String.IsNullOrEmpty(cbxTriggerChannel.Text))
            {
                CurveUtility.SetComboBoxText(cbxTriggerChannel, _sampleConfig.SaveConfig.TriggerChannel,
                                             null);
                return;
            }
            _sampleConfig.SetChannel(_slaveAdd, cbxTriggerChannel);
        }

        private void cbxTriggerCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A negative index (e.g. after DataToUi cleared it) is not written.
            if (!InteractiveInterface.IsSerialPortOpen() || cbxTriggerCondition.SelectedIndex < 0)
                return;
            var conditionStr = cbxTriggerCondition.Text;
            var conditionVal = cbxTriggerCondition.GetCombBoxItemValue(conditionStr);
            if (conditionVal == _sampleConfig.SaveConfig.TriggerCondition)
                return;
            CurveUtility.TriggeringConditions(_slaveAdd, conditionVal);
        }

        private void tbxTriggerThreshold_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The checks below run in order, and each can only set Handled, never clear it.
            var box = (TextBox)sender;
            // Apart from digits, only backspace, '.' and '-' can get through.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 8 && e.KeyChar != '.' && e.KeyChar != '-') e.Handled = true;
            }

            // Integer types take no decimal point.
            if (_triggerValType == CurveData.TriggerValType.Int || _triggerValType == CurveData.TriggerValType.Uint)
            {
                if (e.KeyChar == '.') e.Handled = true;
            }

            // Unsigned values take no sign, and a '-' is allowed only as the first character of an
            // empty box.
            if (_triggerValType == CurveData.TriggerValType.Uint && e.KeyChar == '-') e.Handled = true;
            if (e.KeyChar == '-' && box.Text != "") e.Handled = true;
            if (box.Text == "-" && e.KeyChar == '.') e.Handled = true;
            if (e.KeyChar == '-')
            {
                if (box.SelectionStart != 0 || box.Text.IndexOf("-", StringComparison.Ordinal) >= 0)
                    e.Handled = true;
            }
            // A decimal point cannot come first or appear twice.
            if (e.KeyChar == '.' && box.Text == "") e.Handled = true;
            if (e.KeyChar == '.' && box.Text.IndexOf('.') != -1) e.Handled = true;
            // Together with the next check, this allows at most three decimals; for example, in
            // "1.234" no digit can be added after the point.
            if (e.KeyChar != 8 && box.SelectionStart > box.Text.LastIndexOf('.') + 3 && box.Text.IndexOf(".", StringComparison.Ordinal) >= 0) e.Handled = true;
            if (e.KeyChar != 8 && box.SelectionStart >= box.Text.LastIndexOf('.') && box.Text.IndexOf(".", StringComparison.Ordinal) >= 0)
            {
                if (box.SelectionStart == box.Text.LastIndexOf('.') + 1 || box.SelectionStart == box.Text.LastIndexOf('.') + 2 || box.SelectionStart == box.Text.LastIndexOf('.') + 3)
                {
                    if (box.Text.Length == box.Text.IndexOf(".", StringComparison.Ordinal) + 4 && box.SelectionLength == 0)
                    {
                        e.Handled = true;
                    }
                }
            }
            // For float types a lone "0" can only be followed by '.' or backspace unless the whole
            // text is selected, so "05" cannot be typed.
            if (_triggerValType == CurveData.TriggerValType.Float && e.KeyChar != '.' &&
                e.KeyChar != 8 && box.Text == "0" && box.SelectionLength != box.TextLength)
            {
                e.Handled = true;
            }
        }

        private void tbxTriggerThreshold_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus away, which commits through Validating.
            if (e.KeyCode != Keys.Return) return;
            tabControl1.Focus();
        }

        private void tbxTriggerThreshold_Validating(object sender, CancelEventArgs e)
        {
            // An empty threshold is not written.
            if (String.IsNullOrEmpty(tbxTriggerThreshold.Text))
                return;
            // Written with the cached trigger channel, not the combo's current text.
            CurveUtility.TriggerThreshold(_slaveAdd, _sampleConfig.SaveConfig.TriggerChannel, tbxTriggerThreshold.Text);
        }

        #endregion

        #endregion

        #region 方法
        /// <summary>
        /// 通道配置
        /// </summary>
        public void ChannelAssignment()
        {
            // Sends only positive channel values, in slot order; e.g. [3, 0, 7, 0, …] becomes [3,
            // 7].
            var channelconfig = _channelSet.ConvertAll<short>(CurveUtility.GetCombbBoxVal);
            WaveformCurveComm.SetSampleConfig(channelconfig.FindAll(item => item > 0));
        }
        /// <summary>
        /// 手动配置
        /// </summary>
        private void ManualConfiguration(ComboBox c)
        {
            int index = _channelSet.IndexOf(c);
            // Writes the slot's channel, then true forces the sample count to the recomputed
            // maximum for the new channel set.
            _sampleConfig.SetChannel(_slaveAdd, c, index);
            WriteSampTime(true);
        }

        #region UI转换数据

        private void UiToData(Config config)
        {
            // Channel texts and colours are cleared and rebuilt; station numbers are appended to
            // the list.
            config.SamplingChannal.Clear();
            config.ChannelColor.Clear();
            _channelSet.ForEach(item => config.SamplingChannal.Add(item.Text));
            _colorBtn.ForEach(item => config.ChannelColor.Add(ColorTranslator.ToHtml(item.BackColor)));
            _stationNo.ForEach(item => config.ChannelStationNo.Add((short)item.GetCombBoxItemValue(item.Text)));
            // Trigger channel, condition and mode start at 0 here; on first entry the device read
            // that follows overwrites them when the port is open.
            config.TriggerChannel = 0;
            config.TriggerThreshold = tbxTriggerThreshold.Text;
            config.TriggerCondition = 0;
            config.SamplingFre = freqFrame.Text;
            config.SamplingMode = 0;
            config.SamplingRatio = txtBoxRadio.Text;
            config.SamplingNum = txtBoxNum.Text;
        }
        #endregion

        #region 控制采样曲线显示和颜色

        private void SetColor(Control a, int cruveindex, int paneindex)
        {
            // A cancelled dialog leaves the colour and the curves unchanged.
            if (!_colorDialog.ShowDialog().Equals(DialogResult.OK)) return;
            a.BackColor = _colorDialog.Color;
            _isNeedChange.Clear();

            // CruveIndex counts configured slots up to and including this one; e.g. slots 0 and 2
            // set, slot 1 empty, slot 2 changed gives 2. It therefore counts only curves that
            // exist.
            var cruveAttribute = new CruveAttribute()
                         {
                             CruveIndex = GetChangeChannelInedx(_channelSet.GetRange(0, cruveindex + 1)),
                             PaneIndex = paneindex
                         };
            // The last flag is the changed slot; with no channel there, the button keeps its new
            // colour but no event is raised.
            if (!_isNeedChange[_isNeedChange.Count - 1]) return;
            cruveAttribute.CruveColor = a.BackColor;
            if (ChangeCurveColor != null)
                ChangeCurveColor(this, cruveAttribute);
        }

        /// <summary>
        /// 设置曲线显示状态
        /// </summary>
        /// <param name="a"></param>
        /// <param name="cruveindex"></param>
        /// <param name="paneindex"></param>
        private void SetShowState(CheckBox a, int cruveindex, int paneindex)
        {
            // The same counting as SetColor picks the curve whose visibility changes.
            _isNeedChange.Clear();
            var cruveAttribute = new CruveAttribute()
            {
                CruveIndex = GetChangeChannelInedx(_channelSet.GetRange(0, cruveindex + 1)),
                PaneIndex = paneindex
            };

            if (!_isNeedChange[_isNeedChange.Count - 1]) return;
            cruveAttribute.ShowState = a.Checked;
            if (ChangeCurveVisible != null)
                ChangeCurveVisible(this, cruveAttribute);
        }

        private int GetChangeChannelInedx(List<ComboBox> a)
        {
            // A slot counts as set when its text names a listed item with a nonzero value, or when
            // free text is neither "0" nor empty.
            a.ForEach(item =>
            {
                var isListed = CurveUtility.IsExistNameInComboBox(item);
                var isSet = (isListed && item.GetCombBoxItemValue(item.Text) != 0) ||
                            (!isListed && item.Text != "0" && item.Text != "");
                _isNeedChange.Add(isSet);
            });
            // Returns how many flags are true.
            return _isNeedChange.FindAll(obj => obj).Count;
        }

        /// <summary>
        /// 获取显示通道号
        /// </summary>
        public List<List<int>> GetDisplayAxis()
        {
            // Always four groups of [0, 1, 2, 3], whatever the controls hold; slot i maps to group
            // i / 4, entry i % 4.
            var displayAxis = new List<List<int>>();
            for (int i = 0; i < 4; i++)
                displayAxis.Add(new List<int>());
            for (var i = 0; i < 16; i++)
            {
                var index = i / 4;
                displayAxis[index].Add(i % 4);
            }
            return displayAxis;
        }

        /// <summary>
        /// 获取显示状态
        /// </summary>
        public List<List<bool>> GetShowStatus()
        {
            // Four groups of four checkbox states, in slot order.
            var cruveShowList = new List<List<bool>>();
            for (int i = 0; i < 4; i++)
                cruveShowList.Add(new List<bool>());
            for (var i = 0; i < _showchb.Count; i++)
            {
                var index = i / 4;
                cruveShowList[index].Add(_showchb[i].Checked);
            }
            return cruveShowList;
        }

        #endregion
        #region 修改故障复位模式


        /// <summary>
        /// 伺服读取后采样配置解析
        /// </summary>
        public void ModbusRead_OnEvent(object sender, EventArgs e)
        {
            // Station numbers are rebuilt from scratch: slot i reads "P8-30" + i (e.g. slot 3
            // reads P8-33), and 0 where that parameter does not exist.
            _sampleConfig.SaveConfig.ChannelStationNo.Clear();
            for (var i = 0; i < 16; i++)
            {
                // A slot's channel is refreshed from P8-00 to P8-15 only while its cached value is
                // not negative.
                if (_sampleConfig.SaveConfig.ChannelConfig[i] >= 0)
                    _sampleConfig.SaveConfig.ChannelConfig[i] = (short)InteractiveInterface.GetParamVal(_slaveAdd, String.Format("P8-{0:D2}", i)).Value;

                if (InteractiveInterface.IsExistParam(String.Format("P8-{0:D2}", 30 + i)))
                {
                    _sampleConfig.SaveConfig.ChannelStationNo.Add((short)InteractiveInterface.GetParamVal(_slaveAdd, String.Format("P8-{0:D2}", 30 + i)).Value);
                }
                else
                {
                    _sampleConfig.SaveConfig.ChannelStationNo.Add(0);
                }
            }
            
            _sampleConfig.RefreshSaveCongif(_slaveAdd, _channelSet);
            // Each station combo takes the cached entry at its own position.
            _stationNo.ForEach(item => item.SetUIControl(_sampleConfig.SaveConfig.ChannelStationNo[_stationNo.IndexOf(item)]));
            // Sets which keys the threshold box accepts for the cached trigger channel before the
            // UI refresh.
            RefreshTriggerValType(_sampleConfig.SaveConfig.TriggerChannel);
            DataToUi(_sampleConfig.SaveConfig);

            SetTriggerShow();
            // Repaints after the bulk update.
            Invalidate();
        }

        /// <summary>
        /// 改变下拉框长度，根据下拉框内容的长度而变化
        /// </summary>
        private void ChangeComboboxSelectionLength()
        {
            // Null until Load builds the lists.
            if (_channelSet == null || _stationNo == null)
                return;
            if (_fre.IsDisposed || _channelSet.Exists(item => item.IsDisposed) || _stationNo.Exists(item => item.IsDisposed)) return;
            // Only resets each combo's text selection to the start, with no highlight; nothing is
            // resized.
            _channelSet.ForEach(item => item.Select(0, 0));
            _stationNo.ForEach(item => item.Select(0, 0));
            _fre.Select(0, 0);

        }

        private void RefreshTriggerValType(short val)
        {
            // Float and IQ types allow decimals, INT32 allows a sign, UINT32 allows neither; any
            // other type leaves the previous setting in place.
            var dataType = CurveData.GetDataTypeByChannelType(val);
            switch (dataType)
            {
                case SampleDataType.FLOAT:
                case SampleDataType.IQ16:
                case SampleDataType.IQ24:
                case SampleDataType.IQ31:
                    _triggerValType = CurveData.TriggerValType.Float;
                    break;
                case SampleDataType.INT32:
                    _triggerValType = CurveData.TriggerValType.Int;
                    break;
                case SampleDataType.UINT32:
                    _triggerValType = CurveData.TriggerValType.Uint;
                    break;
            }
        }

        #endregion



        private void ChecknumValue(Control tb)
        {
            // Chooses the write by control name.
            if (tb.Name == txtBoxRadio.Name)
                WriteRadio();
            if (tb.Name == txtBoxNum.Name)
                WriteSampTime(false);
        }

        private void WriteRadio()
        {
            if (InteractiveInterface.IsLaterVersion("3220"))
            { return; }
            // Empty, above 100 or unchanged ratios restore the cached text and write nothing.
            // KeyPress limits the box to five digits, so Convert.ToInt32 stays in range.
            if (txtBoxRadio.Text.Trim() == "" || Convert.ToInt32(txtBoxRadio.Text) > 100 || txtBoxRadio.Text == _sampleConfig.SaveConfig.SamplingRatio)
            {
                txtBoxRadio.Text = _sampleConfig.SaveConfig.SamplingRatio;
                return;
            }

            CurveUtility.SamplingRatio(_slaveAdd, Convert.ToInt32(txtBoxRadio.Text));
        }

        /// <summary>
        /// 计算采样频率
        /// </summary>
        private void ReCalFreqMax(bool isNeedMax)
        {
            // With isNeedMax the count becomes the maximum. Otherwise it is clamped only when at
            // or above it; e.g. with a maximum of 4000, "5000" becomes "4000" and "3000" stays.
            var newMaxVal = CurveUtility.MaxTimesByChannel(_slaveAdd, txtBoxNum.Text);
            if (isNeedMax)
            {
                txtBoxNum.Text = newMaxVal;
                return;
            }

            if (Convert.ToInt32(txtBoxNum.Text) < Convert.ToInt32(newMaxVal)) return;
            txtBoxNum.Text = newMaxVal;
        }

        private void WriteSampTime(bool isNeedMax)
        {
            // An empty count restores the cached value without writing.
            if (String.IsNullOrEmpty(txtBoxNum.Text.Trim()))
            {
                txtBoxNum.Text = _sampleConfig.SaveConfig.SamplingNum;
                return;
            }

            ReCalFreqMax(isNeedMax);

            // A count that equals the cached value after clamping is not written.
            if (_sampleConfig.SaveConfig.SamplingNum == txtBoxNum.Text)
                return;

            CurveUtility.SamplingNumber(_slaveAdd, Convert.ToInt32(txtBoxNum.Text));
        }

        /// <summary>
        /// 采样配置信息从界面获取
        /// </summary>
        private Config SampleConfigInfo()
        {
            // With the port closed, an empty Config is returned, which InitSampleConfig ignores.
            var config = new Config();
            if (!InteractiveInterface.IsSerialPortOpen())
                return config;
            return ReadSampleInfo();
        }

        /// <summary>
        /// 采样配置信息从伺服中获取
        /// </summary>
        private Config ReadSampleInfo()
        {
            // Sixteen zero slots are filled before the registers are read.
            var config = new Config
            {
                SamplingMode = 0,
                SamplingNum = "",
                SamplingRatio = "",
                SamplingFre = ""
            };

            for (int i = 0; i < 16; i++)
            {
                config.ChannelConfig.Add(0);
                config.ChannelStationNo.Add(0);
            }

            var devInfo = WaveformCurveComm.GetDeviceInfo();
            // Reads 24 registers from 0x800: 0–15 are slot channels, 16 mode, 17 frequency
            // divisor, 18 count, 19 trigger channel, 20–21 threshold, 22 condition, 23 ratio.
            var buffer = InteractiveInterface.ReadHoldingRegisters(_slaveAdd, 0x800, 24);
            config.SamplingMode = buffer[16];
            config.SamplingNum = buffer[18].ToString();
            config.SamplingRatio = buffer[23].ToString();
            // Frequency is natural frequency divided by the divisor, e.g. 10000 / 20 = 500.
            config.SamplingFre = (devInfo.NaturalFrequency / buffer[17]).ToString();
            config.TriggerChannel = buffer[19];
            config.TriggerThreshold = CurveUtility.GetTriggerThreshold(buffer[19], buffer[20], buffer[21]);
            config.TriggerCondition = (ushort)buffer[22];

            for (var i = 0; i < 16; i++)
            {
                // Zero registers leave a slot empty; every configured slot gets the device's own
                // address as its station number.
                if (buffer[i] == 0 || config.ChannelConfig[i] != 0) continue;
                config.ChannelConfig[i] = buffer[i];
                config.ChannelStationNo[i] = _slaveAdd;
            }

            return config;
        }

        private void SetSize()
        {
            // Height is 95 px at 96 DPI when panel1 shows a horizontal scrollbar and 77 px
            // otherwise, scaled by DpiY / 96 and truncated; e.g. 144 DPI gives 142 or 115.
            using (var graphics = CreateGraphics())
            {
                if (Utility.NativeMethods.IsHorizontalScrollBarVisible(panel1))
                {
                    Height = (int)(95 * graphics.DpiY / 96);
                }
                if (!Utility.NativeMethods.IsHorizontalScrollBarVisible(panel1))
                {
                    Height = (int)(77 * graphics.DpiY / 96);
                }
            }
        }

        #endregion
    }
}
