/*
 * Converts a vertical belt conveyor's linear load data into the rotating data seen at the driving
 * pulley. It reads pulley, belt, table, friction and efficiency values from the part and computes
 * each pulley's disc mass and inertia. It then sets JL, TF, TU, TH, V and B on a new RotatingData
 * returned through delivery. The computed pulley weights and inertias are written back into the
 * part.
 */
namespace MotorSelection.ComponentCalculation
{
    using MotorSelection.Definition.Class;
    using System;

    [Serializable]
    internal class ConveyorBeltVertical : IDataProcess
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
            // Disc mass is π d² / 4 × thickness × density, scaled by 10^-3.
            double drivingWeight = (((Math.PI * Math.Pow(drivingDiameter, 2.0)) * drivingThickness) * drivingDensity) * Math.Pow(10.0, -3.0) / 4.0;
            double drivenWeight = (((Math.PI * Math.Pow(drivenDiameter, 2.0)) * drivenThickness) * drivenDensity) * Math.Pow(10.0, -3.0) / 4.0;
            double drivingInertia = (drivingWeight * Math.Pow(drivingDiameter, 2.0)) / 8.0;
            double drivenInertia = (drivenWeight * Math.Pow(drivenDiameter, 2.0)) / 8.0;
            // Driven-pulley inertia is reflected by (driving / driven diameter)²; e.g. diameters 4
            // and 2 multiply it by 4.
            rotating.JL = ((((linear.WA + beltMass) + tableMass + linear.WJ) * Math.Pow(drivingDiameter, 2.0)) / 4.0) + drivingInertia + (drivenInertia * Math.Pow(drivingDiameter / drivenDiameter, 2.0));
            // Unlike the level conveyor, the friction mass here also counts U, and the result is
            // made positive.
            rotating.TF = Math.Abs((double) ((((linear.F + (friction * (((linear.U + linear.WA) + tableMass) + beltMass))) * DataInteraction.G) * drivingDiameter) * Math.Pow(10.0, -2.0)) / (2.0 * efficiency));
            rotating.TU = ((((linear.U + linear.WA) + tableMass) * DataInteraction.G) * drivingDiameter) * Math.Pow(10.0, -2.0) / (2.0 * efficiency);
            // TH multiplies by efficiency, whereas TU divides by it.
            rotating.TH = (((linear.H + linear.WA) + tableMass) * DataInteraction.G) * drivingDiameter * Math.Pow(10.0, -2.0) * efficiency / 2.0;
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
