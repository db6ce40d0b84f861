/*
 * Reflects incoming RotatingData through a reduction ratio. JL is divided by the ratio squared,
 * and TF and TU by ratio times efficiency, while TH is scaled by efficiency over the ratio. V is
 * multiplied by the ratio, and the input shaft's own inertia and friction torque are added.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class Reducer : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double J2 = p.GetVal("输入轴惯量");
            double T1 = p.GetVal("输入轴摩擦转矩");
            double velocityRatio = p.GetVal("减速比");
            double efficiency = p.GetVal("传输效率");
            double backLashCoefficient = p.GetVal("反向间隙系数");

            // With ratio 10 and efficiency 0.9, JL is multiplied by 0.01, TF by 0.111 (plus T1),
            // TH by 0.09, and V by 10. A zero ratio yields infinities rather than an exception.
            rOut.JL = rIn.JL*Math.Pow(1/velocityRatio,2) + J2;
            rOut.TF = rIn.TF*(1/(velocityRatio*efficiency))+T1;
            rOut.TU = rIn.TU*(1/(velocityRatio*efficiency));
            rOut.TH = rIn.TH*(efficiency/velocityRatio);
            rOut.V = rIn.V*velocityRatio;
            rOut.B = backLashCoefficient/rIn.V+ rIn.B;
            delivery = rOut;
        }
    }
}
