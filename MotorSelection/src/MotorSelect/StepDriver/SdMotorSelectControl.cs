/*
 * Lists the stepper motors and their drives that pass the six filter boxes, the limit grid and the
 * torque check for the current project. It keeps the same base contract as the servo search:
 * filter names, items and values all in one order. Search runs after the base has cleared the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;

namespace MotorSelection.MotorSelect.StepDriver
{
    /// <summary>
    /// Stepper motor and drive search: the catalogue motors that match the chosen motor type,
    /// flange, drive type (the drive's serial), voltage, index signal and brake, whose
    /// torque-frequency curve with their drive covers the profile, and whose average load,
    /// friction and peak torque stay within the limits of the holding torque.
    /// </summary>
    internal class SdMotorSelectControl : MotorSearchControl
    {
        public SdMotorSelectControl()
            : base(new[] { "电机类型", "法兰", "驱动类型", "电压", "Z相信号", "刹车" },
                new[] { "电机", "驱动器" },
                new[] { "平均负载（%）", "摩擦转矩（%）", "最大转矩（%）" })
        {
        }

        protected override List<ItemStruct>[] FilterItems()
        {
            // This order follows the six names given to the base. The drive type box is filled
            // from GetStepDriveType and is later matched against the drive's serial.
            return new[]
            {
                MotorInformation.GetStepDriverMotorType(), MotorInformation.GetStepDriverFlange(), MotorInformation.GetStepDriveType(),
                MotorInformation.GetUseTypicalVoltage(), MotorInformation.GetZPhaseSignal(), MotorInformation.GetBrake()
            };
        }

        protected override int[] FilterValues(MotorSearch m)
        {
            return new[] { m.StepDriverMotorType, m.StepDriverFlange, m.DriveType, m.UseTypicalVoltage, m.ZPhaseSignal, m.Brake };
        }

        public override MotorSearch GetSearch()
        {
            var v = Selected();
            return new MotorSearch { StepDriverMotorType = v[0], StepDriverFlange = v[1], DriveType = v[2], UseTypicalVoltage = v[3], ZPhaseSignal = v[4], Brake = v[5] };
        }

        protected override void Search()
        {
            var project = MotorProject.CurProject;
            var s = GetSearch();
            var shaft = project.MotorShaftData;
            var levels = LevelSets;
            // Drive type is matched against m.StepDrive.DriveSerial and voltage against m.Voltage.
            // Z-phase signal and brake need exact equality and have no All value.
            foreach (var motor in MotorInformation.MotorInfos.StepDriveMotorInfos.Where(m =>
                Matches(s.StepDriverMotorType, (int)StepDriverMotorType.All, m.StepDriverMotorType) && Matches(s.StepDriverFlange, (int)StepDriverFlange.All, m.StepDriverFlange) &&
                Matches(s.DriveType, (int)StepDriveType.All, m.StepDrive.DriveSerial) && Matches(s.UseTypicalVoltage, (int)UseTypicalVoltage.All, m.Voltage) &&
                s.ZPhaseSignal == m.ZPhaseSignal && s.Brake == m.Brake))
            {
                // The torques are recomputed for each motor because they take that motor's moment
                // of inertia.
                var torques = Calculation.GetIntervalTorque(motor.MomentInertia, shaft, project.MotionInfos);
                // All three ratios use the holding torque. A peak interval torque of -0.6 against
                // a holding torque of 1.2 gives 0.5, shown later as 50.0. An empty list gives 0
                // because Max would throw.
                var r = new JudgementResult
                {
                    MotorName = motor.MotorName,
                    Voltage = motor.Voltage,
                    StepDrive = motor.StepDrive,
                    AverageLoad = Calculation.GetAverageLoad(torques) / motor.HoldingTorque,
                    FrictionTorque = Math.Abs(shaft.TF) / motor.HoldingTorque,
                    MaximumTorque = torques.Count == 0 ? 0 : torques.Max(t => Math.Abs(t.Torque)) / motor.HoldingTorque
                };
                // A motor is listed only if it stays within the limits and CheckIsSatisfy also
                // accepts its torques for that motor.
                if (!r.IsShowStepDrive(levels) || !Calculation.CheckIsSatisfy(torques, motor))
                    continue;
                var type = MotorSelectionToolType.StepDriver;
                // The cells follow the columns: motor, the drive's StepDriver, then three value
                // and mark pairs. Each value is shown times 100 and marked on its raw fraction.
                Results.Rows.Add(r.MotorName, r.StepDrive.StepDriver,
                    Math.Round(r.AverageLoad * 100, 1), MotorUtility.GetImage(r.AverageLoad, type),
                    Math.Round(r.FrictionTorque * 100, 1), MotorUtility.GetImage(r.FrictionTorque, type),
                    Math.Round(r.MaximumTorque * 100, 1), MotorUtility.GetImage(r.MaximumTorque, type));
            }
        }
    }
}
