/*
 * Shows one drive's current alarm above the full alarm table. InitForm stores the table and binds
 * it to the grid. SetTimer starts or stops a 500 ms Windows Forms timer whose ticks call ShowAlarm
 * on the UI thread. ShowAlarm reads one holding register at this control's slave address and looks
 * the code up in the stored table.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using ServoDataStructure = Utility.ServoDataStructure;

namespace ServoAlarm
{
    /// <summary>
    /// One axis's alarm panel: polls the drive's alarm code while its timer runs and shows the
    /// matching AlarmInfo.xml entry (code, description, reason, remedy) above the alarm list.
    /// </summary>
    public class AlarmControl : UserControl
    {
        /// <summary>
        /// The Modbus slave address used for the alarm parameter lookup and for every register
        /// read.
        /// </summary>
        private readonly byte _slaveAdd;
        private readonly Timer _timer = new Timer { Interval = 500 };
        private readonly Label _code = new Label { AutoSize = true };
        private readonly Label _description = new Label { AutoSize = true };
        private readonly Label _reason = new Label { AutoSize = true };
        private readonly Label _remedy = new Label { AutoSize = true };
        private readonly DataGridView _list = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false, AllowUserToAddRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private ServoDataStructure.AllServoAlarm _alarms = new ServoDataStructure.AllServoAlarm();

        public AlarmControl(byte slaveAdd)
        {
            _slaveAdd = slaveAdd;
            var current = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(8) };
            string[] captions = { "Alarm code", "Description", "Reason", "Remedy" };
            Label[] values = { _code, _description, _reason, _remedy };
            // Captions and value labels pair by index. The two-column table fills row by row,
            // caption first, then value.
            for (var i = 0; i < values.Length; i++)
            {
                current.Controls.Add(new Label { Text = captions[i], AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
                current.Controls.Add(values[i]);
            }
            // The grid is added before the top panel so that docking lays out the top panel first
            // and the grid fills the space that is left.
            Controls.Add(_list);
            Controls.Add(current);
            _timer.Tick += (s, e) => ShowAlarm();
        }

        public void InitForm(ServoDataStructure.AllServoAlarm alarms)
        {
            _alarms = alarms;
            var english = ServoDataStructure.Lang.Nation != ServoDataStructure.Lang.N_ZH;
            // The anonymous type's properties become the grid columns. Any language other than
            // N_ZH picks the English texts.
            _list.DataSource = alarms.AlarmLists.Select(a => new
            {
                Code = a.ErrorCode,
                Description = english ? a.ErrorDescription_En : a.ErrorDescription,
                Reason = english ? a.ErrorReason_En : a.ErrorReason,
                Remedy = english ? a.ErrorResolvent_En : a.ErrorResolvent
            }).ToList();
        }

        /// <summary>
        /// Starts or stops polling this axis.
        /// </summary>
        public void SetTimer(bool on)
        {
            _timer.Enabled = on;
            // Reads at once so the panel is current without waiting for the first tick.
            if (on)
                ShowAlarm();
        }

        /// <summary>
        /// Reads the alarm code parameter and shows its entry; code 0 is no alarm, and a code the
        /// list lacks is shown as unknown.
        /// </summary>
        public void ShowAlarm()
        {
            var item = ServoAlarmComm.GetAlarmParamInfos(_slaveAdd)[0];
            var code = InteractiveInterface.ReadHoldingRegisters(_slaveAdd, item.ModbusAddress, 1)[0];
            // The cast keeps the hex unsigned, and X3 pads it to at least three uppercase digits,
            // so 0x21 gives "021". An entry is found only when its ErrorCode is written in that
            // same form.
            var text = ((ushort)code).ToString("X3");
            var alarm = _alarms.AlarmLists.Find(a => a.ErrorCode == text);
            var english = ServoDataStructure.Lang.Nation != ServoDataStructure.Lang.N_ZH;
            // Code 0 shows a green dash and "No alarm". Any other code is red, and its description
            // falls back to "Unknown alarm", with blank reason and remedy, when no entry matches.
            _code.Text = code == 0 ? "-" : text;
            _description.Text = code == 0 ? "No alarm" : alarm == null ? "Unknown alarm" : english ? alarm.ErrorDescription_En : alarm.ErrorDescription;
            _reason.Text = alarm == null ? "" : english ? alarm.ErrorReason_En : alarm.ErrorReason;
            _remedy.Text = alarm == null ? "" : english ? alarm.ErrorResolvent_En : alarm.ErrorResolvent;
            _code.ForeColor = code == 0 ? Color.Green : Color.Red;
        }

        protected override void Dispose(bool disposing)
        {
            // The timer belongs to no components container, so it is disposed here to stop its
            // ticks.
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
