/*
 * Hosts one AutotuneControl per slave station returned by InteractiveInterface.GetAxisCount. A
 * single slave fills the form directly, and several slaves get one tab each. Load resets the
 * TuningConfiguration status info and then queues ReadAutoStatus on the thread pool, which polls
 * TuningConfiguration.ReadStatue for the slave of the selected tab. The tab events set
 * _currentIndex on the UI thread and closing clears _threadStart; the polling thread shares both.
 * Instance hands out one live form at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Utility;
using WeifenLuo.WinFormsUI.Docking;

namespace ServoGainAdjustment.AutomaticTuning
{
    public partial class AutotuneForm : DockContent
    {
        private static AutotuneForm _mInstance;
        private int _currentIndex;
        private bool _threadStart;
        /// <summary>
        /// 采用单例构造窗口
        /// </summary>
        public static AutotuneForm Instance
        {
            get
            {
                // A closed form is disposed, so the next Instance access builds a new one and Load
                // runs again.
                if (_mInstance == null || _mInstance.IsDisposed)
                {
                    _mInstance = new AutotuneForm();
                }

                return _mInstance;
            }
        }


        /// <summary>
        /// 轴编号
        /// </summary>
        private readonly string[] _axisName = new[] { "X", "Y", "Z" };
        private readonly TabControl _tabControl = new TabControl() { Dock = DockStyle.Fill };
        private List<byte> _slaveAdds = new List<byte>();
        private readonly List<AutotuneControl> _autotuneControls = new List<AutotuneControl>();


        public AutotuneForm()
        {
            InitializeComponent();
        }

     

        private void AutotuneForm_Load(object sender, EventArgs e)
        {
            TuningConfiguration.InitStatusInfo();
            //从机站号列表赋值
            _slaveAdds = InteractiveInterface.GetAxisCount();

            
            if (_slaveAdds.Count == 1)
            {
                var autotuneControl = new AutotuneControl(_slaveAdds[0]) { Dock = DockStyle.Fill };
                autotuneControl.CloseForm += CloseForm;
                Controls.Add(autotuneControl);
                autotuneControl.InitForm();
                _autotuneControls.Add(autotuneControl);
            }
            else
            {
                _tabControl.TabPages.Clear();
                Controls.Add(_tabControl);
                _tabControl.Selecting += tabControl_Selecting;
                _tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
                _slaveAdds.ForEach(slave =>
                {
                    var autotuneControl = new AutotuneControl(slave) { Dock = DockStyle.Fill };
                    autotuneControl.CloseForm += CloseForm;
                    // The tab title uses the slave's position in _slaveAdds: the first slave gets
                    // Axis-X, the second Axis-Y and the third Axis-Z.
                    _tabControl.TabPages.Add(string.Format("Axis-{0}", _axisName[_slaveAdds.IndexOf(slave)]));
                    _tabControl.TabPages[_tabControl.TabCount-1].Controls.Add(autotuneControl);
                    autotuneControl.InitForm();
                    _autotuneControls.Add(autotuneControl);
                });
            }
            _currentIndex = 0;
            _threadStart = true;
            //线程轮询状态
            
            ThreadPool.QueueUserWorkItem(ReadAutoStatus);

        }

        private void CloseForm()
        {
            // With tabs, a control's CloseForm event leaves the form open; only the single-axis
            // layout closes on it.
            if (_slaveAdds.Count == 1)
            {
                Close();
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            _currentIndex = _tabControl.SelectedIndex;
        }

        /// <summary>
        /// The switch is cancelled when any control's CheckState returns true, and it goes through
        /// only when every one returns false.
        /// </summary>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            //满足自整定条件的轴才能切换坐标
            e.Cancel = !_autotuneControls.TrueForAll(tmp => !tmp.CheckState());
        }

        private void AutotuneForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _autotuneControls.ForEach(o=>o.FormClosing());
            // Clearing the flag lets ReadAutoStatus leave its outer loop at its next check.
            _threadStart = false;
        }

        private void ReadAutoStatus(object o)
        {
            while (_threadStart)
            {
                Thread.Sleep(500);
                //自整定过程中不读状态
                while (_autotuneControls.TrueForAll(tmp => tmp.MonitorThread))
                {
                    try
                    {
                        InteractiveInterface.LogPringting("读取更新参数数值\n");
                        // Each pass picks the slave by the current tab index, and errors from a
                        // read are swallowed so polling continues.
                        TuningConfiguration.ReadStatue(_slaveAdds[_currentIndex]);
                    }
                    catch
                    {
                    }
                }
            }
        }
    }
}
