/*
 * Builds one QuickAdjustingControl per slave station and wires the monitor curve control below it.
 * A single slave's control goes directly into the table's first cell, and several slaves get one
 * tab each. Load then queues ReadParams on the thread pool. Every 500 ms, while any control is
 * monitoring and the serial port is open, it reads P2-49 and the four parameters in _vals from the
 * slave of the selected tab and hands them to that tab's control. _currentIndex and _threadFlag
 * are shared with that thread, and closing clears the flag and shuts down each control and the
 * monitor.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;
using ServoWaveformCurve;

namespace ServoGainAdjustment.QuickAdjusting
{
    /// <summary>
    /// 伺服快速调整窗口
    /// </summary>
    public partial class QuickAdjustingForm : Form
    {
        /// <summary>
        /// 轴名称
        /// </summary>
        private readonly string[] _axisName = { "X", "Y", "Z" };
        /// <summary>
        /// tabctrl
        /// </summary>
        private readonly TabControl _tabControl = new TabControl() {Dock = DockStyle.Fill};
        /// <summary>
        /// 从机站号
        /// </summary>
        private List<byte> _slaveAdds = new List<byte>();
        /// <summary>
        /// 快速调整控件
        /// </summary>
        private readonly List<QuickAdjustingControl> _quickAdjustingControls = new List<QuickAdjustingControl>();
        /// <summary>
        /// 当前坐标系
        /// </summary>
        private int _currentIndex;
        /// <summary>
        /// 刷新状态线程开关
        /// </summary>
        private bool _threadFlag;
        /// <summary>
        /// 线程锁
        /// </summary>
        private readonly object _locker = new object();
        /// <summary>
        /// 单例实例
        /// </summary>
        private static QuickAdjustingForm _mInstance;
        /// <summary>
        /// 实时性能数据标志位
        /// </summary>
        private bool MonitorFlag
        {
            get
            {
                // True when at least one control reports IsMonitor; ReadParams skips its read
                // otherwise.
                return _quickAdjustingControls.Exists(tmp => tmp.IsMonitor);
            }
        }

        /// <summary>
        /// _val and _vals serve as the request for each read and are replaced by the values
        /// returned, so the names set here are reused every cycle.
        /// </summary>
        private ServoParaVal _val = new ServoParaVal("P2-49", 0);

        private List<ServoParaVal> _vals = new List<ServoParaVal>
        {
            new ServoParaVal("P1-00", 0),
            new ServoParaVal("P1-01", 0),
            new ServoParaVal("P1-02", 0),
            new ServoParaVal("P2-35", 0)
        };

        /// <summary>
        /// 采用单例设计
        /// </summary>
        public static QuickAdjustingForm Instance
        {
            get
            {
                // A closed form is disposed and rebuilt here, so Load runs again on the next
                // showing.
                if (_mInstance == null || _mInstance.IsDisposed)
                {
                    _mInstance = new QuickAdjustingForm();
                }
                return _mInstance;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public QuickAdjustingForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗口load事件
        /// </summary>
        private void QuickAdjustingForm_Load(object sender, EventArgs e)
        {
            TuningConfiguration.InitStatusInfo();
            // When the delegate is unset, _slaveAdds stays empty and the tab branch below runs
            // with no pages added.
            if (InteractiveInterface.GetAxisCount != null)
            {
                _slaveAdds = InteractiveInterface.GetAxisCount();
            }
            if (_slaveAdds.Count > 1)
            {
                // Only layouts with more than one slave grow the form by 20 and size the tab
                // control to 425.
                Height+=20;
            }
            if (_slaveAdds.Count == 1)
            {
                var quickAdjustingControl = new QuickAdjustingControl(_slaveAdds[0]) { Dock = DockStyle.Fill };
                tableLayoutPanel1.Controls.Add(quickAdjustingControl, 0, 0);
                quickAdjustingControl.InitForm();
                _quickAdjustingControls.Add(quickAdjustingControl);
            }
            else
            {
                _tabControl.TabPages.Clear();
                _tabControl.Height = 425;
                tableLayoutPanel1.Controls.Add(_tabControl, 0, 0);
                _tabControl.Selecting += tabControl_Selecting;
                _tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
                _slaveAdds.ForEach(slave =>
                {
                    var quickAdjustingControl = new QuickAdjustingControl(slave) { Dock = DockStyle.Fill };
                    // Tab titles follow the slave's position in _slaveAdds, so the second slave is
                    // shown as Axis-Y.
                    _tabControl.TabPages.Add(string.Format("Axis-{0}", _axisName[_slaveAdds.IndexOf(slave)]));
                    _tabControl.TabPages[_tabControl.TabCount - 1].Controls.Add(quickAdjustingControl);
                    quickAdjustingControl.InitForm();
                    _quickAdjustingControls.Add(quickAdjustingControl);
                   
                });
                _tabControl.SelectedIndex = 0;
            }
            _threadFlag = true;
            //初始化坐标系选择
            monitorForm1.InitSlaveAdd((byte)_currentIndex);
            // ReadParams is queued only after _threadFlag is set; with the flag still false its
            // loop would exit at once.
            ThreadPool.QueueUserWorkItem(ReadParams);
            //实时数据
            monitorForm1.MonitorFormLoad();
        }
        /// <summary>
        /// 切换坐标系
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentIndex = _tabControl.SelectedIndex;
            // The monitor is given the tab index, not the slave station number from _slaveAdds.
            monitorForm1.InitSlaveAdd((byte)_currentIndex);
            if (_slaveAdds.Count != 1)
            {
                monitorForm1.RefreshChannelAxisNum();
            }
        }

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // A tab switch is refused while any control has IsEnableChange set.
            e.Cancel = _quickAdjustingControls.Exists(o => o.IsEnableChange);
        }

        /// <summary>
        /// 读取伺服参数值
        /// </summary>
        /// <param name="o"></param>
        private void ReadParams(object o)
        {
            while(_threadFlag)
            {
                Thread.Sleep(500);
                // Skipped cycles still sleep 500 ms, so reading resumes within half a second once
                // monitoring starts and the port is open.
                if (!MonitorFlag || !InteractiveInterface.IsSerialPortOpen()) continue;
                // The tab is taken once, so the values read go to the axis they were read from.
                int index = _currentIndex;
                try
                {
                    _val = InteractiveInterface.ReadSingleParam(_slaveAdds[index], _val);
                    _vals = InteractiveInterface.ReadMultParam(_slaveAdds[index], _vals);
                    lock (_locker)
                    {
                        // SetVals runs under _locker on this pool thread, and any exception from
                        // the reads or from SetVals is caught below so the loop goes on.
                        _quickAdjustingControls[index].SetVals(_val, _vals);
                    }

                }
                catch (Exception){}
            }
        }
        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void QuickAdjustingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each axis control is closed first, then the monitor, then the shared form state; the
            // reading thread ends.
            _threadFlag = false;
            // _threadFlag is cleared before this, so ReadParams stops at its next loop check,
            // though a cycle already past the check may still finish.
            _quickAdjustingControls.ForEach(o=>o.FormClosing());
            monitorForm1.FormCloseing();
            ServoGainAdjustmentComm.SetFormState();
        }
    }
}
