/*
 * Collects the settings for a frequency-sweep test on one servo drive at one slave address, then
 * runs the sweep. The constructor fills the combo boxes and limits, then shows the values already
 * in the passed-in config. On Load the form reads a snapshot of parameters P8-00..P8-19, plus
 * P3-09/P3-10 when IsLaterVersion("3730") holds, and the value of P8-23. The enable button copies
 * the UI into the config, forces P8-23 to 100 and enables the drive. Forward then runs the sweep
 * and sets DialogResult. Closing writes the snapshot and P8-23 back, and resets the config unless
 * the result is OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;
using Action = System.Action;

namespace ServoMechanicalProperties
{
    public partial class MechanicalProConfigForm : Form
    {
        /// <summary>
        /// Config object owned by the caller; the form writes the UI values, sample channels and
        /// names into it, and it holds the sweep results.
        /// </summary>
        readonly MechanicalProConfig _mConfig;
        /// <summary>
        /// P8-23 with a working value of 100; the enable handler writes this to the drive before
        /// each test.
        /// </summary>
        private ServoParaVal _preTriggerRatio = new ServoParaVal("P8-23", 100);
        /// <summary>
        /// The P8-23 value from before the test, which FormClosing writes back.
        /// </summary>
        private int _beforeSampPercent;
        /// <summary>
        /// Static, so every instance shares one address, and each new form overwrites it.
        /// </summary>
        private static byte _slaveAdd;
        /// <summary>
        /// Parameter list that InitHistoryConfig fills with zeros; on Load it is replaced by the
        /// values read from the drive, and on close it is written back.
        /// </summary>
        private List<ServoParaVal> _historyConfig = new List<ServoParaVal>();
        public MechanicalProConfigForm(MechanicalProConfig config,byte slaveAdd)
        {
            InitializeComponent();
            _mConfig = config;
            _slaveAdd = slaveAdd;
            InitAllControls();
            DataToUi();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitAllControls()
        {
            // Setting SelectedIndex in these helpers raises the SelectedIndexChanged handlers
            // already attached by InitializeComponent, so the stop-frequency limit, total time and
            // amplitude control are set here too.
            InitSampleIntervalCombx();
            InitSingnalUnitCombx();
            InitNumericupdown();
            InitHistoryConfig();
            // Starts polling the enable state with the designer's Timer, which has no Interval set
            // and so uses the default.
            timer1.Start();
        }

        /// <summary>
        /// 采样间隔CombBox控件赋值
        /// </summary>
        private void InitSampleIntervalCombx()
        {
            ItemStruct[] itemStructArr =
            {
                new ItemStruct("1",1), new ItemStruct("2",2), new ItemStruct("3",3), new ItemStruct("4",4),
                new ItemStruct("6",6), new ItemStruct("9",9), new ItemStruct("12",12), new ItemStruct("18",18),
                new ItemStruct("24",24), new ItemStruct("36",36)
            };
            Util.InitCombox(sampleIntrevalCombx, itemStructArr);
            // Index 5 selects interval 9, which gives a total time of 1024 (see SetToalTime).
            sampleIntrevalCombx.SelectedIndex = 5;
        }

        /// <summary>
        /// 信号单位CombBox控件赋值
        /// </summary>
        private void InitSingnalUnitCombx()
        {
            ItemStruct[] itemStructArr =
            {
                new ItemStruct(Lang.Tr("电流(%)"),5),new ItemStruct(Lang.Tr("速度(rpm)"),3)
            };
            Util.InitCombox(singnalUnitCombx, itemStructArr);
            // Index 1 is the item with value 3, which GetVal and the change handler treat as
            // speed.
            singnalUnitCombx.SelectedIndex = 1;

        }

        /// <summary>
        /// 初始化NumericUpdon控件赋值
        /// </summary>
        private void InitNumericupdown()
        {
            // int.Parse throws if the returned maximum speed is not an integer string.
            amplitudeNumer1.Maximum = int.Parse(MachPaopertiesComm.GetMaxSpeed(_slaveAdd));

        }

        /// <summary>
        /// 初始化配置寄存器
        /// </summary>
        private void InitHistoryConfig()
        {
            for (int i = 0; i < 20; i++)
            {
                // D2 pads the index, so i = 5 gives "P8-05".
                _historyConfig.Add(new ServoParaVal(string.Format("P8-{0:D2}", i), 0));
            }

            // The two P3 entries are only in the snapshot when the same version check holds that
            // makes the enable handler zero them.
            if (!InteractiveInterface.IsLaterVersion("3730"))
            {
                return;
            }
            _historyConfig.Add(new ServoParaVal("P3-09", 0));
            _historyConfig.Add(new ServoParaVal("P3-10", 0));
        }



        /// <summary>
        /// 数据到UI界面，查看控件是否显示为最新数据
        /// </summary>
        private void DataToUi()
        {
            Util.SetUIControl(sampleIntrevalCombx, _mConfig.SampleInterval);
            Util.SetUIControl(singnalUnitCombx, _mConfig.SignalUnit);
            // Unit 5 is current, where mode 2 selects the first current option; any other unit is
            // treated as speed, where mode 4 selects the first speed option.
            if (_mConfig.SignalUnit == 5)
            {
                currentOrder1Rbtn.Checked = _mConfig.Mode==2;
                currentOrder2Rbtn.Checked = _mConfig.Mode != 2;
            }
            else
            {
                speedOrder1Rbtn.Checked = _mConfig.Mode==4;
                speedOrder2Rbtn.Checked = _mConfig.Mode!=4;
            }
            Util.SetUIControl(stopFreqNumer, _mConfig.StopFreq);
        }




        /// <summary>
        /// UI界面数据存入类
        /// </summary>
        private void UiToData()
        {
            _mConfig.SampleInterval = (short)Util.GetCombBoxItemValue(sampleIntrevalCombx, sampleIntrevalCombx.Text);
            _mConfig.SignalUnit = (short) Util.GetCombBoxItemValue(singnalUnitCombx, singnalUnitCombx.Text);
            // Both text boxes are read-only, so the values parsed here come only from the form's
            // resources and SetToalTime; short.Parse throws on empty or non-numeric text.
            _mConfig.StartFreq = short.Parse(startFreqTbx.Text);
            _mConfig.StopFreq = (short) stopFreqNumer.Value;
            _mConfig.TotalTime = short.Parse(totalTimeTbx.Text);
            GetVal(_mConfig);
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <param name="config">帮助类</param>
        private void GetVal(MechanicalProConfig config)
        {
            int value = Util.GetCombBoxItemValue(singnalUnitCombx,singnalUnitCombx.Text);
            // Mode and channels follow from the radio buttons: speed gives mode 4 or 5 and current
            // gives mode 2 or 3. The first channel is the command, and the second is 0x205 for the
            // first option, otherwise 0x628.
            if (value == 3)//速度指令
            {
                config.Amplitude = (short) amplitudeNumer1.Value;
                config.Mode = speedOrder1Rbtn.Checked ? (short)4 : (short)5;
                config.SamplingData.SampleChannel = speedOrder1Rbtn.Checked
                    ? new List<short> { 0x63B, 0x205 }
                    : new List<short> {0x63B, 0x628};
                // The names are overwritten in place, so SamplingData.Names must already hold at
                // least two entries.
                config.SamplingData.Names[0] = Lang.Tr("速度指令|[rpm]");
                config.SamplingData.Names[1] = speedOrder1Rbtn.Checked ? Lang.Tr("电流反馈|[%]") : Lang.Tr("速度反馈|[rpm]");
            }
            else
            {
                config.Amplitude = (short)amplitudeNumer2.Value;
                config.Mode = currentOrder1Rbtn.Checked ? (short)2 : (short)3;
                config.SamplingData.SampleChannel = currentOrder1Rbtn.Checked
                    ? new List<short> { 0x203, 0x205 }
                    : new List<short> { 0x203, 0x628 };
                config.SamplingData.Names[0] = Lang.Tr("电流指令|[%]");
                config.SamplingData.Names[1] = currentOrder1Rbtn.Checked ? Lang.Tr("电流反馈|[%]") : Lang.Tr("速度反馈|[rpm]");
            }
        }

        /// <summary>
        /// 读取历史配置
        /// </summary>
        private void ReadHistoryConfig()
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }
            // ReadMultParam returns a new list, and that list replaces the zero-filled snapshot.
            _historyConfig = InteractiveInterface.ReadMultParam(_slaveAdd, _historyConfig);
            // Closing writes P8-23 back, also when the servo was never enabled here.
            _beforeSampPercent = InteractiveInterface.ReadSingleParam(_slaveAdd, _preTriggerRatio).Value;

        }



        /// <summary>
        /// 使能按钮的背景颜色刷新
        /// </summary>
        /// <param name="sender">事件发出者</param>
        /// <param name="e">事件参数</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The button turns green while the drive reports itself enabled, so its colour follows
            // changes made on the drive as well as those made by this form.
            btnenable1.BackColor = InteractiveInterface.IsEnable(_slaveAdd) ? Color.Green : SystemColors.Control;
        }



        /// <summary>
        /// 采样间隔参数改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sampleIntrevalCombx_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both derived values are recalculated from the selected interval each time it
            // changes.
            SetMaxStopFreq(Util.GetCombBoxItemValue(sampleIntrevalCombx, sampleIntrevalCombx.Text));
            SetToalTime(Util.GetCombBoxItemValue(sampleIntrevalCombx, sampleIntrevalCombx.Text));
        }

        /// <summary>
        /// 设置截止频率最大值
        /// </summary>
        /// <param name="interval">.采样间隔</param>
        private void SetMaxStopFreq(int interval)
        {
            // Integer division by the interval, then halved and capped at 2000. If the new maximum
            // is below the current value, the NumericUpDown raises its value limit.
            int maxFreq = (int)SampleConfig.NatFrequencu.DS5BAFT_NatFre / interval;
            maxFreq = maxFreq / 2 > 2000 ? 2000 : maxFreq / 2;
            stopFreqNumer.Maximum = maxFreq;
        }

        private void SetToalTime(int interval)
        {
            // Rounds 4096 / (36 / interval) to the nearest integer. For interval 9 that is 4096 /
            // 4 = 1024; for interval 1 it is 113.78 + 0.5, floored to 114.
            totalTimeTbx.Text = ((int)Math.Floor((2 * 2048) / (36 / (double) interval) + 0.5)).ToString();
        }

        /// <summary>
        /// 信号单位改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void singnalUnitCombx_SelectedIndexChanged(object sender, EventArgs e)
        {
            int signalUnit = Util.GetCombBoxItemValue(singnalUnitCombx, singnalUnitCombx.Text);
            if (signalUnit == 3)//速度
            {
                amplitudeNumer1.Visible = true;
                amplitudeNumer2.Visible = false;
                // With the splitter at 0, Panel1 (the current radio buttons) collapses and only
                // the speed radio buttons in Panel2 show.
                splitContainer1.SplitterDistance = 0;
                ChangesignalaAplitudeLabText("(rpm)");
            }
            else//电流
            {
                amplitudeNumer2.Visible = true;
                amplitudeNumer1.Visible = false;
                // With the splitter moved to the full width, Panel1 with the current radio buttons
                // takes the whole space.
                splitContainer1.SplitterDistance = splitContainer1.Width;
                ChangesignalaAplitudeLabText("(%)");
            }
        }

        /// <summary>
        /// 信号幅值指标修改
        /// </summary>
        /// <param name="unit">单位</param>
        private void ChangesignalaAplitudeLabText(string unit)
        {
            // Keeps the text before the first '(' and appends the unit, so "Amplitude(%)" becomes
            // "Amplitude(rpm)". The label text must contain '(', since otherwise IndexOf returns
            // -1 and Substring throws.
            string signalaAplitudeLabStr = signalaAplitudeLab.Text.Substring(0,signalaAplitudeLab.Text.IndexOf('('));
            signalaAplitudeLab.Text = string.Format("{0}{1}", signalaAplitudeLabStr, unit);
        }

        /// <summary>
        /// 窗体加载时，去读历史配置
        /// </summary>
        /// <param name="sender">事件发出者</param>
        /// <param name="e">事件参数</param>
        private void MechanicalProConfigForm_Load(object sender, EventArgs e)
        {
            ReadHistoryConfig();
        }

        /// <summary>
        /// 窗体关闭时事件，用于退出时电机状态复位
        /// </summary>
        /// <param name="sender">事件发出者</param>
        /// <param name="e">事件参数</param>
        private void MechanicalProConfigForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a successful sweep sets OK, so a cancelled or failed run leaves the config
            // reset.
            if (DialogResult != DialogResult.OK)
            {
                _mConfig.Reset();
            }
            // Without an open port, nothing is written back to the drive.
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }
            InteractiveInterface.WriteMultParam(_slaveAdd,_historyConfig);
            _preTriggerRatio.Value = _beforeSampPercent;
            InteractiveInterface.WriteSingleParam(_slaveAdd, _preTriggerRatio);
        }

        /// <summary>
        /// 控制使能
        /// </summary>
        /// <param name="sender">事件发出者</param>
        /// <param name="e">事件参数</param>
        private void btnenable1_Click(object sender, EventArgs e)
        {
            // The same button toggles: it enables the drive when it is disabled, and otherwise
            // unlocks the settings and resets the config.
            if (!InteractiveInterface.IsEnable(_slaveAdd))
            {
                // The checks stop at the first empty control, and both amplitude controls are
                // checked whichever one is visible.
                if (Util.IsNullOrEmpty(stopFreqNumer, Lang.Tr("终止频率不能设置为空！")) ||
                    Util.IsNullOrEmpty(amplitudeNumer1, Lang.Tr("信号幅值不能设置为空！")) ||
                    Util.IsNullOrEmpty(amplitudeNumer2, Lang.Tr("信号幅值不能设置为空！"))) return;
                UiToData();//由UI界面的数据到临时存储类的数据
                InteractiveInterface.BlankingLabel(sender,e);
                _mConfig.ClearData();

                // Saves P8-23 before forcing it to 100, unless an earlier enable here already forced
                // it. FormClosing writes the saved value back.
                _preTriggerRatio = InteractiveInterface.ReadSingleParam(_slaveAdd, _preTriggerRatio);
                // For example, if the drive reads 30, then 30 is saved; if a second enable reads
                // the 100 written by the first, the saved 30 is kept.
                if (_preTriggerRatio.Value != 100) _beforeSampPercent = _preTriggerRatio.Value;
                _preTriggerRatio.Value = 100;
                InteractiveInterface.WriteSingleParam(_slaveAdd, _preTriggerRatio);
                // This zeroes P3-09 and P3-10 for the test; the snapshot taken on Load restores
                // them on close.
                if (InteractiveInterface.IsLaterVersion("3730"))
                {
                    var hisConfig =
                        new List<ServoParaVal>()
                        {
                            new ServoParaVal("P3-09", 0),
                            new ServoParaVal("P3-10", 0)
                        };
                    InteractiveInterface.WriteMultParam(_slaveAdd, hisConfig);
                }

                _mConfig.PbChirpSinnalConfig();

                _mConfig.InitAndEnable();
                // Forward is only usable after a successful enable, and the settings stay locked
                // while the drive runs.
                btnForward.Enabled = true;
                testConditionGb.Enabled = false;
                testModeGb.Enabled = false;
            }
            else
            {
                testConditionGb.Enabled = true;
                testModeGb.Enabled = true;
                btnForward.Enabled = false;
                _mConfig.Reset();
            }
        }

        /// <summary>
        /// 进度条通知
        /// </summary>
        /// <param name="value">值</param>
        private void ProcessbarNotify(int value)
        {
            // The sweep calls this with progress values, which must stay within the bar's Minimum
            // and Maximum or ProgressBar throws.
            pgb.Value = value;
        }

        // 正向扫频测试
        private void ForwardDetermination()
        {
            // The true argument selects the forward sweep, and samples go into the config's own
            // SamplingData.
            _mConfig.StartSweepFreq(_slaveAdd, _mConfig.SamplingData, true, ProcessbarNotify);
        }

        /// <summary>
        /// 测试事件
        /// </summary>
        /// <param name="sender">事件发出者</param>
        /// <param name="e">事件参数</param>
        private void btnForward_Click(object sender, System.EventArgs e)
        {
            // Stops the shared InteractiveInterface timer during the blocking sweep; the finally
            // block always restarts it.
            InteractiveInterface.CloseTimer();
            bool isSuccess = true;
            try
            {
                pgb.Value = 0;
                pgb.Visible = true;
                Cursor = Cursors.WaitCursor;
                ForwardDetermination();
                btnenable1.Enabled = true;
                MachPaopertiesComm.SetRealTimeMoiState(false);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
                isSuccess = false;
                // The exception is rethrown after isSuccess is cleared, so the finally block still
                // sets Cancel.
                throw;
            }
            finally
            {
                btnForward.Enabled = false;
                InteractiveInterface.OpenTimer();
                Cursor = Cursors.Arrow;
                pgb.Visible = false;
                MachPaopertiesComm.SetRealTimeMoiState(true);
                // Setting DialogResult closes a form shown with ShowDialog, which runs FormClosing
                // with this result.
                DialogResult = isSuccess ? DialogResult.OK : DialogResult.Cancel;

            }
        }
    }
}
