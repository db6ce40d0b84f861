using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;

namespace ServoGainAdjustment.AutomaticTuning
{
    /// <summary>
    /// One axis of the auto-tuning window: the drive's status (as the status XML names it), the
    /// start and stop of a tuning with its progress, and the tuned parameters read afterwards.
    /// </summary>
    public class AutotuneControl : UserControl
    {
        public event Utility.Action CloseForm;

        /// <summary>
        /// True while the window's thread may read this axis's status: not during a tuning, and
        /// no more once the window closes.
        /// </summary>
        public bool MonitorThread { get; private set; } = true;

        private readonly byte _slaveAdd;
        private readonly Label _status = new Label { Dock = DockStyle.Top, Height = 48 };
        private readonly ProgressBar _progress = new ProgressBar { Dock = DockStyle.Top };
        private readonly Button _start = new Button { Text = Lang.Tr("开始自整定"), AutoSize = true };
        private readonly Button _stop = new Button { Text = Lang.Tr("停止"), AutoSize = true, Enabled = false };
        private readonly Button _close = new Button { Text = Lang.Tr("关闭"), AutoSize = true };
        private readonly DataGridView _paras = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 200 };
        private volatile bool _tuning;
        private volatile bool _stopRequested;
        private volatile int _percent;

        public AutotuneControl(byte slaveAdd)
        {
            _slaveAdd = slaveAdd;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { _start, _stop, _close });
            Controls.Add(_paras);
            Controls.Add(_progress);
            Controls.Add(buttons);
            Controls.Add(_status);
            _start.Click += (s, e) => Start();
            _stop.Click += (s, e) => Stop();
            _close.Click += (s, e) => CloseForm?.Invoke();
            _timer.Tick += (s, e) => ShowStatus();
        }

        public void InitForm()
        {
            ShowParas();
            _timer.Start();
        }

        /// <summary>
        /// True while a tuning runs: the window then keeps this axis selected.
        /// </summary>
        public bool CheckState()
        {
            return _tuning;
        }

        public void FormClosing()
        {
            _timer.Stop();
            if (_tuning)
                Stop();
            MonitorThread = false;
        }

        /// <summary>
        /// Puts the drive in test mode, enables it and starts the tuning, then follows the tuning
        /// state until it is done, fails or is stopped; when done, reads the tuned parameters.
        /// </summary>
        private void Start()
        {
            if (!InteractiveInterface.IsSerialPortOpen())
                return;
            _tuning = true;
            _stopRequested = false;
            MonitorThread = false;
            _start.Enabled = false;
            _stop.Enabled = true;
            _percent = 0;
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    TuningConfiguration.InchMotion(_slaveAdd, (int)Val.CleanupStatus);
                    if (ServoGainAdjustmentComm.IsManualAdjust(_slaveAdd))
                    {
                        TuningConfiguration.EnableMode(_slaveAdd, 1);
                        if (ServoGainAdjustmentComm.IsRun(_slaveAdd))
                            TuningConfiguration.InchMotion(_slaveAdd, TuningConfiguration.StartTuning);
                    }
                    var state = Follow();
                    if (state.Classified_En == "Done")
                    {
                        TuningConfiguration.DefaultParaTune.Remove(_slaveAdd);
                        TurningData.ReadParaTune(new List<byte> { _slaveAdd }, p => _percent = p, 50, 100);
                        _percent = 100;
                    }
                    else
                        _percent = 0;
                    TuningConfiguration.EnableMode(_slaveAdd, 0);
                    TuningConfiguration.OldInchModel(_slaveAdd, 0);
                    TuningConfiguration.ReadStatue(_slaveAdd);
                }
                catch (Exception ex)
                {
                    InteractiveInterface.LogPringting(ex.Message);
                }
                _tuning = false;
                MonitorThread = !IsDisposed && _timer.Enabled;
                if (IsHandleCreated)
                    BeginInvoke((MethodInvoker)(() => { _start.Enabled = true; _stop.Enabled = false; ShowStatus(); ShowParas(); }));
            });
        }

        /// <summary>
        /// Reads the status until the tuning state is no longer busy; the busy states fill the
        /// first half of the progress bar.
        /// </summary>
        private StatusValue Follow()
        {
            while (true)
            {
                var state = TuningConfiguration.ReadStatue(_slaveAdd)[TuningConfiguration.StateRegister];
                if (state.Classified_En != "Busy" || _stopRequested)
                    return state;
                _percent = Math.Max(_percent, state.Value * 50 / 4);
                Thread.Sleep(100);
            }
        }

        private void Stop()
        {
            _stopRequested = true;
            TuningConfiguration.InchMotion(_slaveAdd, (int)Val.CleanupStatus);
        }

        private void ShowStatus()
        {
            Dictionary<string, StatusValue> status;
            lock (TuningConfiguration.Status)
                TuningConfiguration.Status.TryGetValue(_slaveAdd, out status);
            if (status != null)
                _status.Text = string.Join("\r\n", TuningConfiguration.StatusInfo.AllRegisterTypes.Where(r => status.ContainsKey(r.SerialNumber))
                    .Select(r => (Lang.Nation == Lang.N_ZH ? r.NumberInfo : r.NumberInfo_En) + ": " + TuningConfiguration.Text(status[r.SerialNumber])));
            _progress.Value = Math.Min(100, _percent);
        }

        private void ShowParas()
        {
            List<ServoParaVal> paras;
            if (TuningConfiguration.DefaultParaTune.TryGetValue(_slaveAdd, out paras))
                _paras.DataSource = paras.Select(p => new { Parameter = p.SerialNumber, p.Value }).ToList();
        }
    }
}
