using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;

namespace ServoGainAdjustment.QuickAdjusting
{
    /// <summary>
    /// One axis of the quick adjusting window: the stroke configuration and the safe return,
    /// wired to each other, and the inertia identification whose gain values the window reads
    /// every 500 ms while it runs.
    /// </summary>
    public class QuickAdjustingControl : UserControl
    {
        /// <summary>
        /// True while the inertia identification runs: the window then reads the gain values.
        /// </summary>
        public bool IsMonitor { get; private set; }

        /// <summary>
        /// True while this axis's servo is enabled: the window then keeps the axis selected.
        /// </summary>
        public bool IsEnableChange
        {
            get { return InteractiveInterface.IsEnable(_slaveAdd); }
        }

        private readonly byte _slaveAdd;
        private readonly StrokeConfigurationForm _stroke = new StrokeConfigurationForm { Dock = DockStyle.Fill };
        private readonly SafePositionReturnForm _return = new SafePositionReturnForm { Dock = DockStyle.Fill };
        private readonly GroupBox _inertia = new GroupBox { Text = Lang.Tr("惯量辨识"), Dock = DockStyle.Fill, Enabled = false };
        private readonly Label _values = new Label { Dock = DockStyle.Fill };
        private readonly Label _itinerary = new Label { Dock = DockStyle.Top, Height = 40 };
        private readonly Button _start = new Button { Text = Lang.Tr("开始"), AutoSize = true };
        private readonly Button _stop = new Button { Text = Lang.Tr("停止"), AutoSize = true, Enabled = false };

        public QuickAdjustingControl(byte slaveAdd)
        {
            _slaveAdd = slaveAdd;
            Size = new Size(980, 430);
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            for (var i = 0; i < 3; i++)
                layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3f));
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { _start, _stop });
            _inertia.Controls.Add(_values);
            _inertia.Controls.Add(_itinerary);
            _inertia.Controls.Add(buttons);
            layout.Controls.Add(_stroke, 0, 0);
            layout.Controls.Add(_return, 1, 0);
            layout.Controls.Add(_inertia, 2, 0);
            Controls.Add(layout);

            _stroke.ChangeEnabledState += _return.ChangeEnableState;
            // Where no safe return is needed (newer firmware writes the inertia stroke itself),
            // the inertia identification can start at once.
            _stroke.ChangeEnabledState += needed => _inertia.Enabled = !needed;
            _stroke.SetItinerary += _return.GetItinerary;
            _stroke.InitManualConfig += _return.InitManualConfig;
            _stroke.SetTurnsDirection += _return.GetTurnsDirection;
            _return.ChangeStrokeConfigEnableState += _stroke.ChangeEnableStatus;
            _return.InitStrokeConfig += _stroke.InitFormShow;
            _return.ChangeInertiaEnableState += enabled => _inertia.Enabled = enabled;
            _return.SetItinerary += (reverse, forward) => _itinerary.Text = string.Format("{0}{1} .. {2}", Lang.Tr("行程："), reverse, forward);
            _start.Click += (s, e) => StartInertia();
            _stop.Click += (s, e) => StopInertia();
        }

        public void InitForm()
        {
            _stroke.InitForm(_slaveAdd);
            _return.InitForm(_slaveAdd);
        }

        /// <summary>
        /// Shows the values the window read (P2-49 and the list) and the tuning state; runs on
        /// the window's reading thread.
        /// </summary>
        public void SetVals(ServoParaVal val, List<ServoParaVal> vals)
        {
            var state = TuningConfiguration.Text(TuningConfiguration.ReadStatue(_slaveAdd)[TuningConfiguration.StateRegister]);
            var text = string.Join("\r\n", vals.Concat(new[] { val }).Select(v => InteractiveInterface.GetParamInfo(v.SerialNumber).Name + " (" + v.SerialNumber + "): " + v.Value));
            if (IsHandleCreated)
                BeginInvoke((MethodInvoker)(() => _values.Text = state + "\r\n\r\n" + text));
        }

        /// <summary>
        /// Enables the servo through test mode if it is off, and starts the identification
        /// motion within the configured stroke.
        /// </summary>
        private void StartInertia()
        {
            if (!InteractiveInterface.IsEnable(_slaveAdd))
            {
                TuningConfiguration.InchMotion(_slaveAdd, (int)Val.CleanupStatus);
                if (!ServoGainAdjustmentComm.IsManualAdjust(_slaveAdd)) return;
                TuningConfiguration.EnableMode(_slaveAdd, 1);
                if (!ServoGainAdjustmentComm.IsRun(_slaveAdd)) return;
            }
            TuningConfiguration.InchMotion(_slaveAdd, TuningConfiguration.StartTuning);
            IsMonitor = true;
            _start.Enabled = false;
            _stop.Enabled = true;
        }

        private void StopInertia()
        {
            IsMonitor = false;
            TuningConfiguration.InchMotion(_slaveAdd, (int)Val.CleanupStatus);
            TuningConfiguration.EnableMode(_slaveAdd, 0);
            TuningConfiguration.OldInchModel(_slaveAdd, 0);
            _start.Enabled = true;
            _stop.Enabled = false;
        }

        public void FormClosing()
        {
            if (IsMonitor)
                StopInertia();
        }
    }
}
