/*
 * Converts incoming LinearMotionData into RotatingData at a wheeled trolley. WA, WJ and the
 * trolley mass are reflected through the wheel diameter, and wheels and axles add their own disc
 * inertias. TF gets friction from WA plus the trolley mass, and V is divided by π·wheel diameter.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class RunningTrolley : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            LinearMotionData rIn = (LinearMotionData) accept;
            RotatingData rOut = new RotatingData();

            double riding = p.GetVal("台车总质量");
            double wheel = p.GetVal("车轮总质量");
            double wheelDiameter = p.GetVal("车轮外径");
            double carAxle = p.GetVal("车轴总质量");
            double carAxleDiameter = p.GetVal("车轴外径");
            double coefficient = p.GetVal("摩擦系数");
            double efficiency = p.GetVal("传输效率");

            double J1 = wheel * Math.Pow(wheelDiameter, 2) / 8;
            double J2 = carAxle * Math.Pow(carAxleDiameter, 2) / 8;

            // WJ is reflected here but left out of the friction weight on the next line.
            rOut.JL = (rIn.WA + rIn.WJ +riding) * Math.Pow(wheelDiameter, 2) /4 + J1 + J2;
            rOut.TF = (rIn.F + coefficient * (rIn.WA + riding)) * DataInteraction.G * wheelDiameter * Math.Pow(10, -2) / (2 * efficiency);
            rOut.TU = rIn.U * DataInteraction.G * wheelDiameter * Math.Pow(10, -2) / (2 * efficiency);
            rOut.TH = rIn.H * DataInteraction.G * wheelDiameter * Math.Pow(10, -2) * efficiency / 2;
            rOut.V = rIn.V*60/(Math.PI*wheelDiameter*10);
            rOut.B = rIn.A;
            
            delivery = rOut;

            // Stores the full JL, including everything reflected from upstream, not only the
            // trolley's own share.
            p.SetVal("台车惯量", rOut.JL);
            p.SetVal("车轮总惯量", J1);
            p.SetVal("车轴总惯量", J2);
        }
    }
}
