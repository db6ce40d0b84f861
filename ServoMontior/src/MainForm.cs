using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using ServoGainAdjustment;
using ServoWaveformCurve;
using Utility;
using Utility.ServoDataStructure;

namespace ServoMontior
{
    /// <summary>
    /// The suite's main window: an MDI container with the parts' menu, the servo monitor of each
    /// axis refreshed by a timer, and a status line for the log hooks.
    /// </summary>
    public class MainForm : Form
    {
        private readonly List<byte> _slaves = InteractiveInterface.GetAxisCount();
        private readonly List<ServoMonitor> _monitors = new List<ServoMonitor>();
        private readonly List<DataGridView[]> _grids = new List<DataGridView[]>();
        private readonly ToolStripStatusLabel _status = new ToolStripStatusLabel();
        private readonly Timer _timer = new Timer { Interval = 500 };

        private readonly MenuStrip _menu = new MenuStrip();
        private MotorSelection.Definition.Enum.MotorSelectionToolType? _motorType;

        public MainForm()
        {
            Text = "Servo drive configuration suite";
            IsMdiContainer = true;
            StartPosition = FormStartPosition.Manual;
            Bounds = Screen.PrimaryScreen.WorkingArea;
            WindowState = FormWindowState.Maximized;
            ServoMonitorComm.IsAfterDS5 = () => HostConnection.Device.IsNormalDS5();
            ServoMonitorComm.GetFirstSerial = (slave, name) => HostConnection.Parameters.FindFirstSerial(name);
            ServoAlarm.ServoAlarmComm.GetAlarmParamInfos = slave => new List<RealParaItem> { HostConnection.Parameters.FindParam("U0-26") };

            var tabs = new TabControl { Dock = DockStyle.Left, Width = 620 };
            string[] titles = { "Servo status", "Pulse", "Analog input", "Input signals", "Output signals", "Alarms" };
            foreach (var slave in _slaves)
            {
                var monitor = new ServoMonitor();
                monitor.ReadMonitorXml(slave);
                _monitors.Add(monitor);
                var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = 3 };
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                for (var r = 0; r < 3; r++)
                    layout.RowStyles.Add(new RowStyle(SizeType.Percent, 33.3f));
                var grids = new DataGridView[titles.Length];
                for (var i = 0; i < titles.Length; i++)
                {
                    grids[i] = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false, AllowUserToAddRows = false };
                    var box = new GroupBox { Text = titles[i], Dock = DockStyle.Fill };
                    box.Controls.Add(grids[i]);
                    layout.Controls.Add(box);
                }
                _grids.Add(grids);
                var page = new TabPage("Axis " + slave);
                page.Controls.Add(layout);
                tabs.TabPages.Add(page);
            }

            var statusStrip = new StatusStrip();
            statusStrip.Items.Add(_status);
            System.Action<string> showLog = text => BeginInvoke((MethodInvoker)(() => _status.Text = text));
            HostConnection.Logged += showLog;

            Controls.Add(tabs);
            Controls.Add(_menu);
            Controls.Add(statusStrip);
            MainMenuStrip = _menu;

            // The motor selection works offline, from the catalogues shipped with it.
            MotorSelection.Comm.GetInstComponentFunc = MotorSelection.DataInteraction.ReadComponents;
            MotorSelection.Comm.GetMotorInfosFunc = MotorSelection.DataInteraction.ReadMotorInfos;
            MotorSelection.Comm.GetStepDriveMotorInfoFunc = MotorSelection.DataInteraction.ReadStepDriveMotorInfos;
            MotorSelection.Comm.GetMotorMomentFrequencyFunc = MotorSelection.DataInteraction.ReadMomentFrequencies;
            AddPart("Motor selection (servo)", () => OpenMotorSelection(MotorSelection.Definition.Enum.MotorSelectionToolType.Servo));
            AddPart("Motor selection (stepper)", () => OpenMotorSelection(MotorSelection.Definition.Enum.MotorSelectionToolType.StepDriver));
            AddPart("Alarms", () => ServoAlarm.AlarmForm.Instance);
            ServoMechanicalProperties.Program.ConnectHooks();
            ConnectGainAdjustmentHooks();
            AddPart("Auto-tuning", () => ServoGainAdjustment.AutomaticTuning.AutotuneForm.Instance);
            AddPart("Quick adjusting", () => ServoGainAdjustment.QuickAdjusting.QuickAdjustingForm.Instance);
            AddPart("Mechanical properties", () => ServoMechanicalProperties.MechanicalPropertyForm.Instance);
            ConnectWaveformHooks();
            AddPart("Waveform sampling", () => ServoWaveformCurve.CurveAcquisition.CurveCollection.Instance);
            AddPart("Real-time monitor", () => ServoWaveformCurve.RealtimeMonitor.RealTimeMonitor.Instance);

            _timer.Tick += (s, e) => RefreshMonitor();
            Load += (s, e) => { RefreshMonitor(); _timer.Start(); };
            FormClosed += (s, e) => _timer.Stop();
            HandleDestroyed += (s, e) => HostConnection.Logged -= showLog;
        }

        /// <summary>
        /// Reads each axis's monitor registers and shows the converted lists.
        /// </summary>
        public void RefreshMonitor()
        {
            if (HostConnection.PollingPaused)
                return;
            for (var i = 0; i < _monitors.Count; i++)
            {
                var monitor = _monitors[i];
                monitor.ReadMonitorInfo(_slaves[i]);
                monitor.GetMonitorData(_slaves[i]);
                Show(_grids[i][0], monitor.ServoU0GroupInfo);
                Show(_grids[i][1], monitor.PulseInfo);
                Show(_grids[i][2], monitor.AnalogInfo);
                Show(_grids[i][3], monitor.IncomingSignal);
                Show(_grids[i][4], monitor.OutputSignal);
                Show(_grids[i][5], monitor.AlarmInfo);
            }
        }

        /// <summary>
        /// Shows a new list in a grid: row by row while the rows stay the same, so that the rows
        /// and columns the user scrolled to stay in view.
        /// </summary>
        private static void Show<T>(DataGridView grid, List<T> list)
        {
            var shown = grid.DataSource as BindingList<T>;
            if (shown == null || shown.Count != list.Count)
                grid.DataSource = new BindingList<T>(list);
            else
                for (var i = 0; i < list.Count; i++)
                    shown[i] = list[i];
        }

        /// <summary>
        /// The motor selection keeps one window: an open one of the other motor type is closed
        /// first, so that the entry opens the tool it names.
        /// </summary>
        private Form OpenMotorSelection(MotorSelection.Definition.Enum.MotorSelectionToolType type)
        {
            if (_motorType != type)
                Application.OpenForms.OfType<MotorSelection.MotorSelectionForm>().ToList().ForEach(f => f.Close());
            if (!Application.OpenForms.OfType<MotorSelection.MotorSelectionForm>().Any())
                _motorType = type;
            return MotorSelection.MotorSelectionForm.GetInstance(type);
        }

        /// <summary>
        /// The waveform part's hooks: the suite holds the capture and the channels to read.
        /// </summary>
        private static void ConnectWaveformHooks()
        {
            SampConfigAndData capture = null;
            var sampleChannels = new List<short>();
            WaveformCurveComm.GetDeviceInfo = () => HostConnection.Device;
            WaveformCurveComm.GetServoSerialNum = () => HostConnection.Device.Servoseries;
            WaveformCurveComm.GetSampData = () => capture;
            WaveformCurveComm.SetSampData = data => capture = data;
            WaveformCurveComm.SetSampDataVirtualDataList = list => capture.VirtualDataList = list;
            WaveformCurveComm.ShowFilePath = path => InteractiveInterface.LogPringting(path);
            WaveformCurveComm.GetSaveFileName = () => "Capture " + DateTime.Now.ToString("yyyyMMdd-HHmmss");
            WaveformCurveComm.GetSampleChannel = () => sampleChannels;
            WaveformCurveComm.SetSampleConfig = channels => sampleChannels = channels;
            WaveformCurveComm.GetGearRatio = TuningConfiguration.ReadGearRatio;
            // A frequency sweep's test signal (its mode register) holds the servo enabled.
            WaveformCurveComm.IsTestEnable = slave => InteractiveInterface.ReadHoldingRegisters(slave, 0x2120, 1)[0] != 0;
            // The drive stays connected, so the real-time monitor is told once that it is.
            WaveformCurveComm.AddChangeRTControlsState = () => ServoWaveformCurve.RealtimeMonitor.RealTimeMonitor.Instance.GetHandler()(null, new ControlEnableState(InteractiveInterface.IsSerialPortOpen()));
            // The sampling panel takes its settings from the drive again once the host's copy of
            // the parameters has changed (after the panel's own writes too).
            WaveformCurveComm.AddNotifyManager = () =>
            {
                var panel = ServoWaveformCurve.CurveAcquisition.CurveCollection.Instance.Controls.OfType<ServoWaveformCurve.CurveAcquisition.ParaConfig>().Single();
                var pending = false;
                System.Action<byte> notify = null;
                notify = slave =>
                {
                    if (panel.IsDisposed)
                        HostConnection.ParamsUpdated -= notify;
                    else if (!pending && panel.IsHandleCreated)
                    {
                        pending = true;
                        panel.BeginInvoke((MethodInvoker)(() => { pending = false; panel.ModbusRead_OnEvent(panel, EventArgs.Empty); }));
                    }
                };
                HostConnection.ParamsUpdated += notify;
            };
            RealTimeDatas recording = null;
            WaveformCurveComm.SetRealData = data => recording = data;
        }

        /// <summary>
        /// The gain adjustment's hooks: waits for the drive's state as the status XML names it,
        /// the motor's encoder resolution, and a refresh of the monitor when a window closes.
        /// </summary>
        private void ConnectGainAdjustmentHooks()
        {
            ServoGainAdjustmentComm.IsIdle = WaitFor(TuningConfiguration.StateRegister, "Idle", "Done", "Error");
            ServoGainAdjustmentComm.IsBbStatus = WaitFor(TuningConfiguration.ServoStateRegister, "BB", "ManualAdjust");
            ServoGainAdjustmentComm.IsManualAdjust = WaitFor(TuningConfiguration.ServoStateRegister, "ManualAdjust");
            ServoGainAdjustmentComm.IsRun = WaitFor(TuningConfiguration.ServoStateRegister, "Run");
            ServoGainAdjustmentComm.GetMotorFeedprecision = slave => HostConnection.Device.MotorBaiscInfos[slave].Feedprecision;
            ServoGainAdjustmentComm.SetFormState = RefreshMonitor;
        }

        /// <summary>
        /// A wait of up to three seconds for a status register to hold a value of one of the
        /// given classes.
        /// </summary>
        private static Utility.Func<byte, bool> WaitFor(string register, params string[] classes)
        {
            return slave =>
            {
                for (var i = 0; i < 60; i++)
                {
                    var value = InteractiveInterface.ReadSingleParam(slave, new ServoParaVal(register, 0)).Value;
                    if (Array.IndexOf(classes, TuningConfiguration.Meaning(register, value).Classified_En) >= 0)
                        return true;
                    System.Threading.Thread.Sleep(50);
                }
                return false;
            };
        }

        /// <summary>
        /// Adds an entry to the Parts menu that opens a part's window as an MDI child.
        /// </summary>
        private void AddPart(string text, System.Func<Form> open)
        {
            if (_menu.Items.Count == 0)
                _menu.Items.Add(new ToolStripMenuItem("Parts"));
            var parts = (ToolStripMenuItem)_menu.Items[0];
            parts.DropDownItems.Add(text, null, (s, e) =>
            {
                var form = open();
                form.MdiParent = this;
                form.Show();
                form.Activate();
            });
        }
    }
}
