using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;

namespace MotorSelection.MotorSelect.StepDriver
{
    /// <summary>
    /// Stepper motor and drive search: the catalogue motors that match the chosen motor type,
    /// flange, drive type, voltage, index signal and brake, whose torque-frequency curve with
    /// their drive covers the profile, and whose average load, friction and peak torque stay
    /// within the limits of the holding torque.
    /// </summary>
    internal class SdMotorSelectControl : UserControl, IMotorSelect
    {
        private readonly ComboBox[] _filters = new ComboBox[6];
        private readonly DataGridView _levels = new DataGridView { Dock = DockStyle.Top, Height = 140, RowHeadersVisible = false, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly DataGridView _results = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button _search = new Button { Text = "Search", AutoSize = true };

        public SdMotorSelectControl()
        {
            string[] names = { "电机类型", "法兰", "驱动类型", "电压", "Z相信号", "刹车" };
            var filters = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            for (var i = 0; i < _filters.Length; i++)
            {
                _filters[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
                filters.Controls.Add(new Label { Text = Lang.Tr(names[i]), AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
                filters.Controls.Add(_filters[i]);
            }
            filters.Controls.Add(_search);
            _levels.Columns.Add("Name", Lang.Tr("指标"));
            _levels.Columns.Add("Val", Lang.Tr("值"));
            _levels.Columns[0].ReadOnly = true;
            _results.Columns.Add("Motor", Lang.Tr("电机"));
            _results.Columns.Add("Drive", Lang.Tr("驱动器"));
            foreach (var column in new[] { "平均负载（%）", "摩擦转矩（%）", "最大转矩（%）" })
            {
                _results.Columns.Add(column, Lang.Tr(column));
                _results.Columns.Add(new DataGridViewImageColumn { HeaderText = "" });
            }
            Controls.Add(_results);
            Controls.Add(_levels);
            Controls.Add(filters);
            _search.Click += (s, e) => Search();
        }

        public List<LevelSet> LevelSets
        {
            get
            {
                return _levels.Rows.Cast<DataGridViewRow>().Select(r => new LevelSet { Name = (string)r.Cells[0].Value, Val = Convert.ToDouble(r.Cells[1].Value) }).ToList();
            }
        }

        public void InitForm(List<LevelSet> levelSets)
        {
            List<ItemStruct>[] items =
            {
                MotorInformation.GetStepDriverMotorType(), MotorInformation.GetStepDriverFlange(), MotorInformation.GetStepDriveType(),
                MotorInformation.GetUseTypicalVoltage(), MotorInformation.GetZPhaseSignal(), MotorInformation.GetBrake()
            };
            for (var i = 0; i < _filters.Length; i++)
            {
                _filters[i].InitCombox(items[i]);
                _filters[i].SelectedIndex = 0;
            }
            ShowLevels(levelSets);
        }

        public MotorSearch GetSearch()
        {
            var v = _filters.Select(f => ((ItemStruct)f.SelectedItem).IntValue).ToArray();
            return new MotorSearch { StepDriverMotorType = v[0], StepDriverFlange = v[1], DriveType = v[2], UseTypicalVoltage = v[3], ZPhaseSignal = v[4], Brake = v[5] };
        }

        public void RefreshForm(MotorSearch m, List<LevelSet> levelSet)
        {
            int[] v = { m.StepDriverMotorType, m.StepDriverFlange, m.DriveType, m.UseTypicalVoltage, m.ZPhaseSignal, m.Brake };
            for (var i = 0; i < _filters.Length; i++)
                MotorUtility.SetCombBoxIndex<ItemStruct>(_filters[i], item => item.IntValue == v[i]);
            ShowLevels(levelSet);
            _results.Rows.Clear();
        }

        private void ShowLevels(List<LevelSet> levelSets)
        {
            _levels.Rows.Clear();
            levelSets.ForEach(l => _levels.Rows.Add(l.Name, l.Val));
        }

        /// <summary>
        /// A filter matches its "all" entry (0) or the motor's own value; the drive type is the
        /// drive's serial.
        /// </summary>
        private static bool Matches(int search, int value)
        {
            return search == 0 || search == value;
        }

        private void Search()
        {
            _results.Rows.Clear();
            var project = MotorProject.CurProject;
            var s = GetSearch();
            var shaft = project.MotorShaftData;
            var levels = LevelSets;
            foreach (var motor in MotorInformation.MotorInfos.StepDriveMotorInfos.Where(m =>
                Matches(s.StepDriverMotorType, m.StepDriverMotorType) && Matches(s.StepDriverFlange, m.StepDriverFlange) &&
                Matches(s.DriveType, m.StepDrive.DriveSerial) && Matches(s.UseTypicalVoltage, m.Voltage) &&
                s.ZPhaseSignal == m.ZPhaseSignal && s.Brake == m.Brake))
            {
                var torques = Calculation.GetIntervalTorque(motor.MomentInertia, shaft, project.MotionInfos);
                var r = new JudgementResult
                {
                    MotorName = motor.MotorName,
                    Voltage = motor.Voltage,
                    StepDrive = motor.StepDrive,
                    AverageLoad = Calculation.GetAverageLoad(torques) / motor.HoldingTorque,
                    FrictionTorque = Math.Abs(shaft.TF) / motor.HoldingTorque,
                    MaximumTorque = torques.Count == 0 ? 0 : torques.Max(t => Math.Abs(t.Torque)) / motor.HoldingTorque
                };
                if (!r.IsShowStepDrive(levels) || !Calculation.CheckIsSatisfy(torques, motor))
                    continue;
                var type = MotorSelectionToolType.StepDriver;
                _results.Rows.Add(r.MotorName, r.StepDrive.StepDriver,
                    Math.Round(r.AverageLoad * 100, 1), MotorUtility.GetImage(r.AverageLoad, type),
                    Math.Round(r.FrictionTorque * 100, 1), MotorUtility.GetImage(r.FrictionTorque, type),
                    Math.Round(r.MaximumTorque * 100, 1), MotorUtility.GetImage(r.MaximumTorque, type));
            }
        }
    }
}
