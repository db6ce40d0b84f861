/*
 * Holds the computed figures for one candidate motor and checks them against limits the user sets.
 * Each limit is a LevelSet found by its translated name. IsShow checks all five figures, while
 * IsShowStepDrive checks only average load, friction torque and maximum torque. The load and
 * torque figures are ratios, so they are multiplied by 100 before being compared with percentage
 * limits.
 */
using System.Collections.Generic;

namespace MotorSelection.Definition.Class
{
    class JudgementResult
    {
        public string MotorName;
        public int Voltage;
        public StepDriverInfo StepDrive;
        /// <summary>
        /// 功率
        /// </summary>
        public double Power;
        /// <summary>
        /// 惯量比
        /// </summary>
        public double InertiaRatio;
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed;
        /// <summary>
        /// 平均负载
        /// </summary>
        public double AverageLoad;
        /// <summary>
        /// 摩擦转矩
        /// </summary>
        public double FrictionTorque;
        /// <summary>
        /// 最大转矩
        /// </summary>
        public double MaximumTorque;

        /// <summary>
        /// The checks run in order, and the first figure above its limit returns false. A figure
        /// equal to its limit passes. Each named LevelSet must be present, or Find returns null and
        /// reading Val throws.
        /// </summary>
        public bool IsShow(List<LevelSet> levelSets)
        {
            if(this.InertiaRatio <= levelSets.Find(item => item.Name == Lang.Tr("惯量（倍）")).Val)
            {
                if(this.Speed <= levelSets.Find(item => item.Name == Lang.Tr("最大转速（r/min）")).Val)
                {
                    // For example, an AverageLoad of 0.85 becomes 85 and passes a limit of 90.
                    if(this.AverageLoad * 100 <= levelSets.Find(item => item.Name == Lang.Tr("平均负载（%）")).Val)
                    {
                        if (this.FrictionTorque * 100 <= levelSets.Find(item => item.Name == Lang.Tr("摩擦转矩（%）")).Val)
                        {
                            if (this.MaximumTorque * 100 <= levelSets.Find(item => item.Name == Lang.Tr("最大转矩（%）")).Val)
                            {
                                return true;
                            }
                            return false;
                        }
                        return false;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Leaves out the inertia and speed checks, so only the inertia and speed LevelSets may be
        /// absent here.
        /// </summary>
        public bool IsShowStepDrive(List<LevelSet> levelSets)
        {
            if (this.AverageLoad * 100 <= levelSets.Find(item => item.Name == Lang.Tr("平均负载（%）")).Val)
            {
                if (this.FrictionTorque * 100 <= levelSets.Find(item => item.Name == Lang.Tr("摩擦转矩（%）")).Val)
                {
                    if (this.MaximumTorque * 100 <= levelSets.Find(item => item.Name == Lang.Tr("最大转矩（%）")).Val)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }
    }
}
