using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;

namespace MotorSelection.MotorSelect.Servo
{
    /// <summary>
    /// Servo motor search: the catalogue motors that match the chosen series, inertia, flange,
    /// voltage, encoder, brake, oil seal and cable, and whose inertia ratio, speed, average load,
    /// friction and peak torque for the project's mechanism and profile stay within the limits.
    /// </summary>
    internal class MotorSelectControl : UserControl, IMotorSelect
    {
        private readonly ComboBox[] _filters = new ComboBox[8];
        private readonly DataGridView _levels = new DataGridView { Dock = DockStyle.Top, Height = 140, RowHeadersVisible = false, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly DataGridView _results = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button _search = new Button { Text = "Search", AutoSize = true };

        public MotorSelectControl()
        {
            string[] names = { "系列", "惯量", "法兰", "电压", "编码器", "刹车", "油封", "线缆接口" };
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
            _results.Columns.Add("Power", Lang.Tr("功率（W）"));
            foreach (var column in new[] { "惯量比", "转速（r/min）", "平均负载（%）", "摩擦转矩（%）", "最大转矩（%）" })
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
                MotorInformation.GetMotorSerial(), MotorInformation.GetInertiaType(), MotorInformation.GetFlange(), MotorInformation.GetUseVoltage(),
                MotorInformation.GetEncoderType(), MotorInformation.GetBrake(), MotorInformation.GetOilSeal(), MotorInformation.GetCableInterfaceType()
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
            return new MotorSearch { MotorSerial = v[0], InertiaType = v[1], Flange = v[2], UseVoltage = v[3], EncoderType = v[4], Brake = v[5], OilSeal = v[6], CableInterfaceType = v[7] };
        }

        public void RefreshForm(MotorSearch m, List<LevelSet> levelSet)
        {
            int[] v = { m.MotorSerial, m.InertiaType, m.Flange, m.UseVoltage, m.EncoderType, m.Brake, m.OilSeal, m.CableInterfaceType };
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
        /// A filter matches its "all" entry or the motor's own value.
        /// </summary>
        private static bool Matches(int search, int all, int value)
        {
            return search == all || search == value;
        }

        private void Search()
        {
            _results.Rows.Clear();
            var project = MotorProject.CurProject;
            var s = GetSearch();
            var shaft = project.MotorShaftData;
            var levels = LevelSets;
            foreach (var motor in MotorInformation.MotorInfos.Motors.Where(m =>
                Matches(s.MotorSerial, (int)MotorSerial.All, m.MotorSerial) && Matches(s.InertiaType, (int)InertiaType.All, m.InertiaType) &&
                Matches(s.Flange, (int)Flange.All, m.Flange) && Matches(s.UseVoltage, (int)UseVoltage.All, m.UseVoltage) &&
                Matches(s.EncoderType, (int)EncoderType.All, m.EncoderType) && s.Brake == m.Brake && s.OilSeal == m.OilSeal &&
                Matches(s.CableInterfaceType, (int)CableInterfaceType.All, m.CableInterfaceType)))
            {
                var torques = Calculation.GetIntervalTorque(motor.RotorInertia, shaft, project.MotionInfos);
                var r = new JudgementResult
                {
                    MotorName = motor.MotorName,
                    Power = motor.Power,
                    InertiaRatio = shaft.JL / motor.RotorInertia,
                    Speed = project.GetMaxSpped(),
                    AverageLoad = Calculation.GetAverageLoad(torques) / motor.RatedTorque,
                    FrictionTorque = Math.Abs(shaft.TF) / motor.RatedTorque,
                    MaximumTorque = torques.Count == 0 ? 0 : torques.Max(t => Math.Abs(t.Torque)) / motor.MaximumTorque
                };
                if (!r.IsShow(levels))
                    continue;
                var type = MotorSelectionToolType.Servo;
                _results.Rows.Add(r.MotorName, r.Power,
                    Math.Round(r.InertiaRatio, 2), MotorUtility.GetImage(r.InertiaRatio, motor.InertiaMultiple),
                    Math.Round(r.Speed, 1), MotorUtility.GetImage(r.Speed, motor.RatedSpeed, motor.MaximumSpeed),
                    Math.Round(r.AverageLoad * 100, 1), MotorUtility.GetImage(r.AverageLoad, type),
                    Math.Round(r.FrictionTorque * 100, 1), MotorUtility.GetImage(r.FrictionTorque, type),
                    Math.Round(r.MaximumTorque * 100, 1), MotorUtility.GetImage(r.MaximumTorque, type));
            }
        }
    }
}
