/*
 * Converts a level belt conveyor's linear load data into rotating data at the driving pulley. It
 * uses the same pulley mass and inertia formulas as the vertical conveyor, but with level-specific
 * friction and load torques. The result is returned through delivery, and the pulley weights and
 * inertias are written back into the part.
 */
namespace MotorSelection.ComponentCalculation
{
    using MotorSelection.Definition.Class;
    using System;

    [Serializable]
    internal class ConveyorLevel : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            // accept must be a LinearMotionData; any other type leaves linear null, and its first
            // use throws.
            LinearMotionData linear = accept as LinearMotionData;
            RotatingData rotating = new RotatingData();
            double drivingDensity = p.GetVal("驱动滑轮密度");
            double drivenDensity = p.GetVal("从动滑轮密度");
            double beltMass = p.GetVal("传动带质量");
            double drivingThickness = p.GetVal("驱动滑轮厚度");
            double drivingDiameter = p.GetVal("驱动滑轮直径");
            double drivenThickness = p.GetVal("从动滑轮厚度");
            double drivenDiameter = p.GetVal("从动滑轮直径");
            double tableMass = p.GetVal("工作台质量");
            double friction = p.GetVal("摩擦系数");
            double efficiency = p.GetVal("传输效率");
            double drivingWeight = (((Math.PI * Math.Pow(drivingDiameter, 2.0)) * drivingThickness) * drivingDensity) * Math.Pow(10.0, -3.0) / 4.0;
            double drivenWeight = (((Math.PI * Math.Pow(drivenDiameter, 2.0)) * drivenThickness) * drivenDensity) * Math.Pow(10.0, -3.0) / 4.0;
            double drivingInertia = (drivingWeight * Math.Pow(drivingDiameter, 2.0)) / 8.0;
            double drivenInertia = (drivenWeight * Math.Pow(drivenDiameter, 2.0)) / 8.0;
            rotating.JL = ((((linear.WA + beltMass) + tableMass + linear.WJ) * Math.Pow(drivingDiameter, 2.0)) / 4.0) + drivingInertia + (drivenInertia * Math.Pow(drivingDiameter / drivenDiameter, 2.0));
            // On a level belt only the moving mass (WA, table and belt) enters friction; U and H
            // appear only in TU and TH.
            rotating.TF = (((linear.F + (friction * ((linear.WA + tableMass) + beltMass))) * DataInteraction.G) * drivingDiameter) * Math.Pow(10.0, -2.0) / (2.0 * efficiency);
            rotating.TU = linear.U * DataInteraction.G * drivingDiameter * Math.Pow(10.0, -2.0) / (2.0 * efficiency);
            // TH multiplies by efficiency, whereas TU divides by it.
            rotating.TH = linear.H * DataInteraction.G * drivingDiameter * Math.Pow(10.0, -2.0) * efficiency / 2.0;
            // V is linear speed divided by the pulley circumference π d (scaled by 10), times 60;
            // e.g. linear.V 1 and diameter 2 give 60 / (π × 20) ≈ 0.95.
            rotating.V = linear.V * 60.0 / (Math.PI * drivingDiameter * 10.0);
            rotating.B = linear.A;
            delivery = rotating;
            p.SetVal("驱动滑轮重量", drivingWeight);
            p.SetVal("驱动滑轮惯量", drivingInertia);
            p.SetVal("从动滑轮重量", drivenWeight);
            p.SetVal("从动滑轮惯量", drivenInertia);
        }
    }
}
