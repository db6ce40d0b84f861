/*
 * Tests every point of a speed and torque list against a limit curve by linear interpolation. The
 * limit curve is MomentFrequencyList with a point at speed 0 prepended, carrying the given torque.
 */
using System;
using System.Collections.Generic;
using ZedGraph;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class MomentFrequencyInfo
    {
        public int TypicalVoltage;
        public List<MomentFrequencyData> MomentFrequencyList;
        public bool IsSatisfied(PointPairList list,double torque)
        {
            // Works on an XML deep copy so the prepended point never alters MomentFrequencyList.
            // Speeds are expected to be in ascending order.
            List<MomentFrequencyData> tmpList = MotorUtility.DeepCopyByXml(MomentFrequencyList);
            tmpList.Insert(0, new MomentFrequencyData(){Speed = 0,Torque = torque});
            return list.TrueForAll(item =>
            {
                int begin = -1;
                double x = item.X;
                double torqueInfo = 0;
                // The loop keeps the last bracketing segment. An x below 0 or beyond the last
                // Speed, or an empty MomentFrequencyList, leaves begin at -1 and fails.
                for (int i = 0; i < tmpList.Count-1; i++)
                {
                    if (tmpList[i].Speed <= x && tmpList[i + 1].Speed >= x)
                    {
                        begin = i;
                    }
                }
                if (begin == -1)
                    return false;
                if (tmpList[begin].Speed == item.X)
                {
                    torqueInfo = tmpList[begin].Torque;
                }
                else if (tmpList[begin+1].Speed==item.X)
                {
                    torqueInfo = tmpList[begin + 1].Torque;
                }
                else
                {
                    double torqueNum = tmpList[begin + 1].Torque - tmpList[begin].Torque;
                    double speedNum = tmpList[begin + 1].Speed - tmpList[begin].Speed;
                    double rateNum = item.X - tmpList[begin].Speed;
                    // Between (0, 2.0) and (1000, 1.5), x=400 gives 2.0 + 400·(−0.5/1000) = 1.8.
                    // speedNum cannot be zero here, since equal endpoints are caught above.
                    torqueInfo = tmpList[begin].Torque + rateNum*(torqueNum/speedNum);
                }
               // The comparison is strict, so a point exactly on the limit fails; an empty input
               // list passes.
               return  item.Y < torqueInfo;
            });
        }
    }
}
