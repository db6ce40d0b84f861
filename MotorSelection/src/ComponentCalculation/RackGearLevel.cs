/*
 * Converts incoming RotatingData into LinearMotionData at a pinion, the reverse of RackRackLevel.
 * JL plus the gear's inertia becomes WJ via 4/diameter². TF, TU and TH become F, U and H through
 * DataInteraction.G and half the diameter, V is scaled by π·diameter, and the rack mass is placed
 * in WA.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class RackGearLevel : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            LinearMotionData rOut = new LinearMotionData();
            double density = p.GetVal("齿轮密度");
            double thickness = p.GetVal("齿轮厚度");
            double diameter = p.GetVal("齿轮直径");
            double efficiency = p.GetVal("传输效率");
            double backLashCoefficient = p.GetVal("反向间隙系数");
            double rackMass = p.GetVal("齿条质量");
            double gearMass = Math.PI * Math.Pow(diameter, 2) * thickness * density * Math.Pow(10, -3) / 4;
            double I2 = Math.PI*Math.Pow(diameter, 4)*thickness*density*Math.Pow(10, -3)/32;

            rOut.WJ = (rIn.JL + I2) * 4/ Math.Pow(diameter, 2);
            rOut.WA = rackMass;
            rOut.F = rIn.TF*2/(efficiency*DataInteraction.G*diameter*Math.Pow(10,-2));
            rOut.U = rIn.TU * 2 / (DataInteraction.G * diameter * Math.Pow(10, -2) * efficiency);
            rOut.H = rIn.TH * 2 * efficiency / (DataInteraction.G * diameter * Math.Pow(10, -2));
            // This is the inverse of RackRackLevel's conversion: diameter 5 and rIn.V 600 give
            // 500π ≈ 1570.8, which converts back to 600 there.
            rOut.V = rIn.V * Math.PI * diameter * 10 / 60;
            // Both A and B divide by rIn.V. A carries rIn.B forward, and a later rotary converter
            // adds rIn.A back into its B.
            rOut.A = rIn.B+backLashCoefficient/rIn.V;
            rOut.B = backLashCoefficient * Math.PI * diameter / (rIn.V * 360);
            delivery = rOut;

            p.SetVal("齿轮质量", gearMass);
            p.SetVal("齿轮惯量", I2);
        }
    }
}
