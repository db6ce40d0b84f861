/*
 * Turns a project's motion segments into speed and torque curves, and checks them against a
 * motor-and-drive pairing's torque-frequency data. GetIntervalTorque expands each motion segment
 * into time slices through ConvertMotionInfo and GetTime. Each slice holds a speed change and a
 * direction, and GetIntervalTorque adds acceleration, friction and load torque for each slice.
 * GetAverageLoad reduces those slices to a time-weighted RMS torque, and GetSpeedList and
 * GetTorqueList draw curves as ZedGraph point lists. CheckIsSatisfy pairs the scaled speed curve
 * with the torque curve by position and asks the matching voltage entry whether the pairs pass.
 * Curve shape and the check both read the shared MotorProject.CurProject.
 */
namespace MotorSelection
{
    using MotorSelection.Definition.Class;
    using System;
    using System.Collections.Generic;
    using ZedGraph;

    internal class Calculation
    {
        /// <summary>
        /// 获取平均负载
        /// </summary>
        /// <returns></returns>
        public static double GetAverageLoad(List<TimeTorque> timeTorques)
        {
            // Sums total time and the time-weighted squared torque to give the root-mean-square
            // torque; e.g. torque 2 for 1 s and torque 4 for 3 s gives sqrt((4 + 48) / 4) ≈ 3.61.
            double time = 0;
            double torque = 0;
            timeTorques.ForEach(item =>
            {
                time += item.Time;
                torque += Math.Pow(item.Torque, 2) * item.Time;
            });
            // An empty list gives 0 / 0 here, so the result is NaN.
            return Math.Sqrt(torque / time);
        }

        /// <summary>
        /// 速度列表
        /// </summary>
        /// <param name="motionInfos"></param>
        public static PointPairList GetSpeedList(List<MotionInfo> motionInfos)
        {
            PointPairList list = new PointPairList();
            double lastTime = 0;
            double lastSpeed = 0;
            for (int i = 0; i < motionInfos.Count; i++)
            {
                // In the speed model each segment ramps linearly from the previous segment's speed
                // to its own LoadSpeed over the whole interval, so consecutive segments join
                // without returning to zero.
                if (MotorProject.CurProject.IsSpeedModel)//判断是匀速还是加减速
                {
                    list.Add(new PointPair(lastTime, lastSpeed));
                    list.Add(new PointPair(lastTime + motionInfos[i].TimeInterval, motionInfos[i].LoadSpeed));
                    lastSpeed = motionInfos[i].LoadSpeed;
                }
                else
                {
                    // Otherwise each segment is a trapezoid that starts and ends at zero; e.g.
                    // interval 10, acceleration 2, deceleration 3 and speed 100 give (t,0),
                    // (t+2,100), (t+7,100), (t+10,0).
                    list.Add(new PointPair(lastTime, 0));
                    list.Add(new PointPair(lastTime + motionInfos[i].AccelerationTime, motionInfos[i].LoadSpeed));
                    list.Add(new PointPair(lastTime + motionInfos[i].TimeInterval - motionInfos[i].DecelerationTime, motionInfos[i].LoadSpeed));
                    list.Add(new PointPair(lastTime + motionInfos[i].TimeInterval, 0));
                }
                // X values are cumulative, so each segment begins where the previous interval
                // ended.
                lastTime += motionInfos[i].TimeInterval;
            }
            return list;
        }
        /// <summary>
        /// 负载转矩曲线
        /// </summary>
        /// <param name="timeTorques"></param>
        /// <returns></returns>
        public static PointPairList GetTorqueList(List<TimeTorque> timeTorques)
        {
            double time = 0;
            PointPairList list = new PointPairList();
            for (int i = 0; i < timeTorques.Count; i++)
            {
                // Two points per slice draw a step; slices (2 s, 5) and (3 s, 1) give (0,5),
                // (2,5), (2,1), (5,1).
                list.Add(new PointPair(time, timeTorques[i].Torque));
                list.Add(new PointPair(timeTorques[i].Time + time, timeTorques[i].Torque));
                time += timeTorques[i].Time;
            }
            return list;
        }

        /// <summary>
        /// 求得转矩关于速度的变化曲线
        /// </summary>
        /// <param name="rotorInertia"></param>
        /// <param name="deliveryData"></param>
        /// <param name="motionInfos"></param>
        /// <returns></returns>
        public static List<TimeTorque> GetIntervalTorque(double rotorInertia, RotatingData deliveryData, List<MotionInfo> motionInfos)
        {
            double t1, t2, t3;
            List<TimeTorque> torque = new List<TimeTorque>();
            // Each motion segment is first split into slices that never cross zero speed, each
            // carrying a speed change, a duration and a direction.
            List<TimeDirection> curTimeInfoList = ConvertMotionInfo(motionInfos);
            curTimeInfoList.ForEach(o =>
            {
                // Zero-length slices are skipped, which also keeps the division below from
                // dividing by zero.
                if (Math.Abs(o.Time) <= 0)
                {
                    return;
                }

                // Acceleration torque is (rotor inertia + JL) × 10^-4 × 2π × speed change / (60 ×
                // duration); a constant-speed slice has zero change and so gets zero here.
                double value = (rotorInertia + deliveryData.JL) * Math.Pow(10, -4.0) * 2 * Math.PI * o.Speed;
                t1 = Math.Abs(value) <= 0 ? 0 : value / (60 * o.Time);
                // Friction is signed by direction, so it vanishes for direction 0 and turns
                // negative for -1.
                t2 = deliveryData.TF * o.Direction;
                // Only direction 1 uses TU; every other direction, 0 included, uses TH.
                t3 = o.Direction == 1 ? deliveryData.TU : deliveryData.TH;
                torque.Add(new TimeTorque() { Time = o.Time, Torque = t1 + t2 + t3 });
            });
            return torque;
        }
        /// <summary>
        /// 转化为D值和T值
        /// </summary>
        /// <param name="motoInfos"></param>
        /// <returns></returns>
        private static List<TimeDirection> ConvertMotionInfo(List<MotionInfo> motoInfos)
        {
            List<TimeDirection> curTimeInfoList = new List<TimeDirection>();
            // Each segment's MotorSpeed is carried forward as the next segment's start speed; the
            // first segment starts from 0.
            double speed = 0;
            motoInfos.ForEach(o =>
            {
                curTimeInfoList.AddRange(ConvertMotionInfo(o, speed));
                speed = o.MotorSpeed;
            });
            return curTimeInfoList;
        }

        /// <summary>
        /// 转化为D值和T值
        /// </summary>
        /// <param name="motorInfo"></param>
        /// <param name="beforeSpeed"></param>
        /// <returns></returns>
        private static List<TimeDirection> ConvertMotionInfo(MotionInfo motorInfo, double beforeSpeed)
        {
            List<TimeDirection> returnList = new List<TimeDirection>();
            // With neither acceleration nor deceleration time, the segment is one ramp from the
            // carried start speed to MotorSpeed over the whole interval.
            if (motorInfo.AccelerationTime == 0 && motorInfo.DecelerationTime == 0)
            {
                returnList.AddRange(GetTime(motorInfo.TimeInterval, beforeSpeed, motorInfo.MotorSpeed));
            }
            else
            {
                // Otherwise the segment is split into three phases that ignore the carried speed:
                // accelerate from 0, hold MotorSpeed for the remaining time, then decelerate to 0.
                returnList.AddRange(GetTime(motorInfo.AccelerationTime, 0, motorInfo.MotorSpeed));
                returnList.AddRange(GetTime(motorInfo.TimeInterval - motorInfo.DecelerationTime - motorInfo.AccelerationTime, motorInfo.MotorSpeed, motorInfo.MotorSpeed));
                returnList.AddRange(GetTime(motorInfo.DecelerationTime, motorInfo.MotorSpeed, 0));
            }
            return returnList;
        }

        /// <summary>
        /// 将速度转化为D值
        /// </summary>
        /// <param name="time"></param>
        /// <param name="beforeSpeed"></param>
        /// <param name="curSpeed"></param>
        /// <returns></returns>
        private static List<TimeDirection> GetTime(double time, double beforeSpeed, double curSpeed)
        {
            List<TimeDirection> list = new List<TimeDirection>();
            // Each slice stores the speed change, not the speed itself; slices built with two
            // arguments take the TimeDirection constructor's default direction.
            if (beforeSpeed > 0)
            {
                if (curSpeed >= 0)
                {
                    list.Add(new TimeDirection(curSpeed - beforeSpeed, time));
                }
                else
                {
                    // Time is split at the zero crossing in proportion to the two magnitudes; from
                    // 100 to -50 over 3 s, t = 3 / 150 = 0.02, giving a 2 s slice down to zero and
                    // a 1 s slice in direction -1.
                    double t = time / (beforeSpeed - curSpeed);
                    list.Add(new TimeDirection(0 - beforeSpeed, t * (beforeSpeed)));
                    list.Add(new TimeDirection(curSpeed - 0, Math.Abs(t * curSpeed), -1));
                }
            }
            if (beforeSpeed == 0)
            {
                if (curSpeed > 0)
                {
                    list.Add(new TimeDirection(curSpeed - beforeSpeed, time));
                }
                else if (curSpeed == 0)
                {
                    list.Add(new TimeDirection(curSpeed - beforeSpeed, time, 0));
                }
                else
                {
                    list.Add(new TimeDirection(curSpeed - beforeSpeed, time, -1));
                }
            }
            if (beforeSpeed < 0)
            {
                if (curSpeed > 0)
                {
                    // Mirrors the positive-to-negative split: the leg back up to zero keeps
                    // direction -1, and the leg above zero takes the default direction.
                    double t = (time) / (curSpeed - beforeSpeed);
                    list.Add(new TimeDirection(0 - beforeSpeed, Math.Abs(t * beforeSpeed), -1));
                    list.Add(new TimeDirection(curSpeed - 0, Math.Abs(t * curSpeed)));
                }
                else
                {
                    // A negative start that stays at or below zero becomes a single slice in
                    // direction -1.
                    list.Add(new TimeDirection(curSpeed - beforeSpeed, time, -1));
                }
            }
            return list;
        }

        /// <summary>
        /// 求得负载速度与负载转矩合成后的列表
        /// </summary>
        /// <param name="speedList"></param>
        /// <param name="torquesList"></param>
        public static PointPairList GetIntervalTorqueSpeedList(PointPairList speedList, PointPairList torquesList)
        {
            PointPairList list = new PointPairList();
            // Points are paired by position, so the result is as long as the shorter list; both
            // coordinates are made positive, with speed on X and torque on Y.
            for (int i = 0; i < torquesList.Count && i < speedList.Count; i++)
            {
                list.Add(new PointPair(Math.Abs(speedList[i].Y), Math.Abs(torquesList[i].Y)));
            }
            return list;
        }

        /// <summary>
        /// 检查是否可以满足
        /// </summary>
        /// <param name="t"></param>
        /// <param name="m"></param>
        /// <returns></returns>
        public static bool CheckIsSatisfy(List<TimeTorque> t, StepDriveMotorInfo m)
        {
            //求得速度列表
            PointPairList speedPoints = Calculation.GetSpeedList(MotorProject.CurProject.MotionInfos);
            //速度与丝杆螺距的换算系数
            double speedFactor = MotorProject.CurProject.MotorShaftData.V;
            //将负载速度乘以换算系数得到转换后的速度
            speedPoints.ForEach(item =>
            {
                // The freshly built speed points are scaled in place by the shaft's V factor
                // before pairing.
                item.Y *= speedFactor;
            });
            //得到转矩列表
            PointPairList torquePoints = Calculation.GetTorqueList(t);
            //得到转矩与速度的关系
            PointPairList sample = Calculation.GetIntervalTorqueSpeedList(speedPoints, torquePoints);
            int index = -1;

            // Finds the moment-frequency entry that lists this motor and has an adapted drive with
            // the same series and driver.
            index = MotorInformation.MotorInfos.MomentFrequencies.FindIndex(delegate (MotorMomentFrequency item)
            {
                return (item.MotorList.Contains(m.MotorName) && item.AdaptationModel.Exists(tmp => tmp.StepDriver.DriveSerial == m.StepDrive.DriveSerial && tmp.StepDriver.StepDriver == m.StepDrive.StepDriver));
            });
            if (index == -1)
            {
                return false;
            }
            MotorMomentFrequency mf = MotorInformation.MotorInfos.MomentFrequencies[index];

            // Within that entry, the same drive match picks the model whose per-voltage data is
            // checked.
            index = mf.AdaptationModel.FindIndex(item => item.StepDriver.DriveSerial == m.StepDrive.DriveSerial && item.StepDriver.StepDriver == m.StepDrive.StepDriver);
            if (index == -1)
            {
                return false;
            }
            StepDriveModel sdm = mf.AdaptationModel[index];

            // Voltage must equal TypicalVoltage exactly; a miss at any lookup step returns false.
            index = sdm.Info.FindIndex(item => item.TypicalVoltage == m.Voltage);
            if (index == -1)
            {
                return false;
            }
            // The verdict comes from IsSatisfied, applied to the sampled speed-torque pairs and
            // the motor's holding torque.
            if (!sdm.Info[index].IsSatisfied(sample, m.HoldingTorque))
            {
                return false;
            }
            return true;
        }

    }
}
