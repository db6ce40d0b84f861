/*
 * Holds a design made of parts, motion segments, motor search settings and limit levels. The last
 * part decides whether the project is linear and starts the calculation chain. Shaft data comes
 * from passing each part's output to the part before it, and motion segments are checked before
 * use, with speed mode skipping the acceleration checks.
 */
using MotorSelection.Definition.Enum;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class Project
    {
        public List<PartInfo> PartInfos;
        public List<MotionInfo> MotionInfos;
        public MotorSearch MotorSearchInfo;
        public List<LevelSet> LevelSets;
        public bool IsSpeedModel;

        public void InitLevelSet()
        {
            // Replaces any existing list with five limits at their default values, with names
            // passed through Lang.Tr.
            LevelSets = new List<LevelSet> {
                                      new LevelSet() {Name = Lang.Tr("惯量（倍）"),Val = 30 },
                                      new LevelSet() {Name = Lang.Tr("最大转速（r/min）"),Val = 6000 },
                                      new LevelSet() {Name = Lang.Tr("平均负载（%）"),Val = 100 },
                                      new LevelSet() {Name = Lang.Tr("摩擦转矩（%）"),Val = 100 },
                                      new LevelSet() {Name = Lang.Tr("最大转矩（%）"),Val = 100}
                                    };
        }

        [XmlIgnore]
        public RotatingData MotorShaftData
        {
            get
            {
                // Walks from index Count-1 down to 1, so index 0 is never calculated; with three
                // parts, parts 2 and 1 run. An empty list throws on this index, and the final cast
                // throws if the result is not RotatingData.
                object acceptData = this.PartInfos[PartInfos.Count - 1].Component.IsRotateType() ? (object)new RotatingData() : new LinearMotionData();
                object deliveryData;

                for (int i = PartInfos.Count - 1; i > 0; i--)
                {
                    this.PartInfos[i].CalculationFormula(acceptData, out deliveryData);
                    acceptData = deliveryData;
                }

                return (RotatingData)acceptData;
            }
        }

        public bool IsLinearMotion
        {
            get
            {
                return PartInfos[PartInfos.Count - 1].Component.IsLinearMotion();
            }
        }

        public bool CheckMotionConfig()
        {
            for (int i = 0; i < this.MotionInfos.Count; i++)
            {
                if (MotionInfos[i].TimeInterval == 0)
                {
                    MotorUtility.ShowErrMsg(Lang.Tr("时间间隔不能为0"));
                    return false;
                }

                if (IsSpeedModel)
                {
                    continue;
                }

                // Acceleration and deceleration times are required only when both load and motor
                // speed are nonzero; checking stops at the first bad segment, and an empty list
                // passes.
                bool hasAccDec = this.MotionInfos[i].LoadSpeed != 0 && this.MotionInfos[i].MotorSpeed != 0;
                if (hasAccDec && this.MotionInfos[i].AccelerationTime == 0)
                {
                    MotorUtility.ShowErrMsg(Lang.Tr("加速时间不能为0"));
                    return false;
                }

                if (hasAccDec && System.Math.Abs(this.MotionInfos[i].DecelerationTime) <= 0)
                {
                    MotorUtility.ShowErrMsg(Lang.Tr("减速时间不能为0"));
                    return false;
                }
            }

            return true;
        }

        public double GetMaxSpeed()
        {
            // Because this starts at 0, an empty list or all-negative speeds return 0; for speeds
            // of -3000 and 1500 the result is 1500.
            var max = 0.0;
            this.MotionInfos.ForEach(item =>
            {
                if (item.MotorSpeed > max)
                {
                    max = item.MotorSpeed;
                }
            });

            return max;
        }
    }
}
