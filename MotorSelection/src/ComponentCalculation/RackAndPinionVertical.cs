/*
 * Converts incoming LinearMotionData into RotatingData at a pinion. WA, WJ and the part's masses
 * are reflected by diameter²/4 plus the gear's inertia. U, H and F become TU, TH and TF through
 * DataInteraction.G and half the diameter, and V is divided by π·diameter. Unlike RackRackLevel,
 * the masses also load TU and TH directly. The gear's mass and inertia go into the Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class RackAndPinionVertical : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            LinearMotionData rIn = (LinearMotionData) accept;
            RotatingData rOut = new RotatingData();

            double density = p.GetVal("齿轮密度");
            double thickness = p.GetVal("齿轮厚度");
            double diameter = p.GetVal("齿轮直径");
            double workMass = p.GetVal("工作台质量");
            double coefficient = p.GetVal("摩擦系数");
            double efficiency = p.GetVal("传输效率");
            double workpieceMass = p.GetVal("工件质量");
            double backLashCoefficient = p.GetVal("反向间隙系数");

            double gearMass = Math.PI * Math.Pow(diameter, 2) * thickness * density * Math.Pow(10, -3) / 4;
            // Equals gearMass·diameter²/8, the solid-disc inertia.
            double I2 = Math.PI*Math.Pow(diameter, 4)*thickness*density*Math.Pow(10, -3)/32;

            rOut.JL = (rIn.WA + workpieceMass + workMass + rIn.WJ) * Math.Pow(diameter, 2) / 4 + I2;
            // Only TF is wrapped in Math.Abs, so a negative sum is reported as positive while TU
            // and TH keep their sign.
            rOut.TF = Math.Abs((rIn.F + coefficient * (rIn.U + rIn.WA + workMass + workpieceMass)) * DataInteraction.G * diameter * Math.Pow(10, -2) / (2 * efficiency));
            rOut.TU = (rIn.U + rIn.WA + workMass + workpieceMass) * DataInteraction.G * diameter * Math.Pow(10, -2) / (2 * efficiency);
            rOut.TH = (rIn.H + rIn.WA + workMass + workpieceMass) * DataInteraction.G * diameter * Math.Pow(10, -2) * efficiency / 2;
            rOut.V = rIn.V*60/(Math.PI*diameter*10);
            // This divides by rIn.V, so a zero V gives an infinite B, and it adds rIn.A, not
            // rIn.B.
            rOut.B = backLashCoefficient*Math.PI*diameter*10/(rIn.V*60)+ rIn.A;
            
            delivery = rOut;

            p.SetVal("齿轮质量", gearMass);
            p.SetVal("齿轮惯量", I2);
        }
    }
}
