/*
 * Lists the servo catalogue motors that pass the filter boxes and the limit grid for the current
 * project. The constructor gives the base eight filter names, two plain columns and five judged
 * columns. FilterItems, FilterValues and GetSearch must keep that same filter order, because the
 * base pairs boxes, items and values by index. The base clears the result grid and then calls
 * Search on each click of its button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;

namespace MotorSelection.MotorSelect.Servo
{
    /// <summary>
    /// Servo motor search: the catalogue motors that match the chosen series, inertia, flange,
    /// voltage, encoder, brake, oil seal and cable, and whose inertia ratio, speed, average load,
    /// friction and peak torque for the project's mechanism and profile stay within the limits.
    /// </summary>
    internal class MotorSelectControl : MotorSearchControl
    {
        public MotorSelectControl()
            : base(new[] { "系列", "惯量", "法兰", "电压", "编码器", "刹车", "油封", "线缆接口" },
                new[] { "电机", "功率（W）" },
                new[] { "惯量比", "转速（r/min）", "平均负载（%）", "摩擦转矩（%）", "最大转矩（%）" })
        {
        }

        protected override List<ItemStruct>[] FilterItems()
        {
            // Entry i fills filter box i, so this order has to follow the names passed to the base
            // constructor.
            return new[]
            {
                MotorInformation.GetMotorSerial(), MotorInformation.GetInertiaType(), MotorInformation.GetFlange(), MotorInformation.GetUseVoltage(),
                MotorInformation.GetEncoderType(), MotorInformation.GetBrake(), MotorInformation.GetOilSeal(), MotorInformation.GetCableInterfaceType()
            };
        }

        protected override int[] FilterValues(MotorSearch m)
        {
            return new[] { m.MotorSerial, m.InertiaType, m.Flange, m.UseVoltage, m.EncoderType, m.Brake, m.OilSeal, m.CableInterfaceType };
        }

        public override MotorSearch GetSearch()
        {
            var v = Selected();
            return new MotorSearch { MotorSerial = v[0], InertiaType = v[1], Flange = v[2], UseVoltage = v[3], EncoderType = v[4], Brake = v[5], OilSeal = v[6], CableInterfaceType = v[7] };
        }

        protected override void Search()
        {
            var project = MotorProject.CurProject;
            var s = GetSearch();
            var shaft = project.MotorShaftData;
            var levels = LevelSets;
            // Brake and OilSeal use plain equality rather than Matches, so these two filters have
            // no value that lets every motor through. The others pass all motors on their All
            // value.
            foreach (var motor in MotorInformation.MotorInfos.Motors.Where(m =>
                Matches(s.MotorSerial, (int)MotorSerial.All, m.MotorSerial) && Matches(s.InertiaType, (int)InertiaType.All, m.InertiaType) &&
                Matches(s.Flange, (int)Flange.All, m.Flange) && Matches(s.UseVoltage, (int)UseVoltage.All, m.UseVoltage) &&
                Matches(s.EncoderType, (int)EncoderType.All, m.EncoderType) && s.Brake == m.Brake && s.OilSeal == m.OilSeal &&
                Matches(s.CableInterfaceType, (int)CableInterfaceType.All, m.CableInterfaceType)))
            {
                // The interval torques take this motor's rotor inertia, so they are worked out
                // again for each motor rather than once per search.
                var torques = Calculation.GetIntervalTorque(motor.RotorInertia, shaft, project.MotionInfos);
                // The ratios stay as fractions. A JL of 3 on a rotor inertia of 1.5 gives 2, and a
                // peak torque of 0.9 against a maximum torque of 3 gives 0.3. An empty torque list
                // gives 0 because Max throws on an empty sequence.
                var r = new JudgementResult
                {
                    MotorName = motor.MotorName,
                    Power = motor.Power,
                    InertiaRatio = shaft.JL / motor.RotorInertia,
                    Speed = project.GetMaxSpeed(),
                    AverageLoad = Calculation.GetAverageLoad(torques) / motor.RatedTorque,
                    FrictionTorque = Math.Abs(shaft.TF) / motor.RatedTorque,
                    MaximumTorque = torques.Count == 0 ? 0 : torques.Max(t => Math.Abs(t.Torque)) / motor.MaximumTorque
                };
                if (!r.IsShow(levels))
                    continue;
                var type = MotorSelectionToolType.Servo;
                // The cells follow the column order: motor and power, then each judged value
                // followed by its mark image. Percent figures are shown times 100 but marked on
                // the raw fraction, so 0.3 shows as 30.0.
                Results.Rows.Add(r.MotorName, r.Power,
                    Math.Round(r.InertiaRatio, 2), MotorUtility.GetImage(r.InertiaRatio, motor.InertiaMultiple),
                    Math.Round(r.Speed, 1), MotorUtility.GetImage(r.Speed, motor.RatedSpeed, motor.MaximumSpeed),
                    Math.Round(r.AverageLoad * 100, 1), MotorUtility.GetImage(r.AverageLoad, type),
                    Math.Round(r.FrictionTorque * 100, 1), MotorUtility.GetImage(r.FrictionTorque, type),
                    Math.Round(r.MaximumTorque * 100, 1), MotorUtility.GetImage(r.MaximumTorque, type));
            }
        }
    }
}
