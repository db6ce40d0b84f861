/*
 * Docking window that shows servo alarm panels, one AlarmControl per slave address supplied by the
 * host. On load it reads the alarm definitions from XML and gets the addresses through the
 * InteractiveInterface.GetAxisCount delegate. It places a single control directly on the form, or
 * one tab per address when there are several. Only the visible control's timer runs: switching
 * tabs moves it and closing the form stops every timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Utility;
using ServoDataStructure = Utility.ServoDataStructure;

namespace ServoAlarm
{
    public class AlarmForm : DockContent
    {
        private readonly ServoDataStructure.AllServoAlarm _alarmInfo = new ServoDataStructure.AllServoAlarm();
        private readonly string[] _axisName = new string[]{"X", "Y", "Z"};

        /// <summary>
        /// Shared instance handed out by Instance; it is replaced whenever it is null or already
        /// disposed.
        /// </summary>
        private static AlarmForm _mInstance;

        private System.ComponentModel.IContainer components;

        public static AlarmForm Instance
        {
            get
            {
                if ((_mInstance == null) || (_mInstance.IsDisposed))
                {
                    _mInstance = new AlarmForm();
                }
                return _mInstance;
            }
        }

        private List<AlarmControl> _alarmControls = new List<AlarmControl>();
        private List<byte> _slaveAdds = new List<byte>();
        private readonly TabControl _tabControl = new TabControl(){Dock = DockStyle.Fill};

        public AlarmForm()
        {
            InitializeComponent();
            // With HideOnClose false, closing disposes the form instead of hiding it, so the
            // IsDisposed check in Instance yields a fresh form.
            HideOnClose = false;
        }

        private void AlarmForm_Load(object sender, EventArgs e)
        {
            _alarmInfo.ReadFromXml();

            _alarmControls = new List<AlarmControl>();
            _tabControl.TabPages.Clear();

            // GetAxisCount is a host-assigned delegate; if it is unset, _slaveAdds keeps its
            // previous list, which starts empty.
            if (InteractiveInterface.GetAxisCount != null)
            {
                _slaveAdds = InteractiveInterface.GetAxisCount();
            }

            // With zero addresses the else branch runs, adding an empty tab control and starting
            // no timer.
            if (_slaveAdds.Count == 1)
            {
                var alarmControl = new AlarmControl(_slaveAdds[0]) {Dock = DockStyle.Fill};
                Controls.Add(alarmControl);
                alarmControl.InitForm(_alarmInfo);
                _alarmControls.Add(alarmControl);
            }
            else
            {
                _tabControl.SelectedIndexChanged += tabControl_SelectedIndexChanged;
                Controls.Add(_tabControl);
                for (var i = 0; i < _slaveAdds.Count; i++)
                {
                    var alarmControl = new AlarmControl(_slaveAdds[i]) {Dock = DockStyle.Fill};
                    // The tab label is taken from _axisName by position, so the second address
                    // gets "Axis-Y".
                    _tabControl.TabPages.Add("Axis-" + _axisName[i]);
                    _tabControl.TabPages[i].Controls.Add(alarmControl);
                    alarmControl.InitForm(_alarmInfo);
                    _alarmControls.Add(alarmControl);
                }
            }
            // Only the first control starts polling, matching the tab that is selected by default.
            if (_alarmControls.Count > 0)
            {
                _alarmControls[0].SetTimer(true);
            }
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < _alarmControls.Count; i++)
            {
                // For example, SelectedIndex 1 turns on control 1's timer and switches off all
                // others.
                _alarmControls[i].SetTimer(i == _tabControl.SelectedIndex);
            }
        }

        private void AlarmForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops every control's timer before the form closes.
            for (int i = 0; i < _alarmControls.Count; i++)
            {
                _alarmControls[i].SetTimer(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmForm));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "AlarmForm";
            FormClosing += AlarmForm_FormClosing;
            Load += AlarmForm_Load;
            ResumeLayout(false);
        }
    }
}
