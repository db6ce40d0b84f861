/*
 * Converts incoming RotatingData into LinearMotionData through a lead screw. JL plus the screw's
 * inertia becomes WJ via 4π²/lead². TF, TU and TH become F, U and H via 2π/lead with
 * DataInteraction.G and efficiency. V is scaled by the lead, and the table mass goes into WA.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class Screw : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            LinearMotionData rOut = new LinearMotionData();

            double density = p.GetVal("丝杆密度");
            double leadDistance = p.GetVal("丝杆螺距");
            double length = p.GetVal("丝杆长度");
            double diameter = p.GetVal("丝杆直径");
            double workMass = p.GetVal("工作台质量");
            double efficiency =p.GetVal("传输效率");

            double I = Math.PI * Math.Pow(diameter, 4) * length * density*Math.Pow(10,-3) / 32;

            rOut.WJ = (rIn.JL + I)*4*Math.Pow(Math.PI, 2)/ Math.Pow(leadDistance, 2);
            rOut.WA = workMass;
            rOut.F = rIn.TF * 2 * Math.PI/ (efficiency* DataInteraction.G * leadDistance* Math.Pow(10,-2));
            rOut.U = rIn.TU * 2 * Math.PI/( DataInteraction.G * leadDistance * Math.Pow(10, -2) * efficiency);
            rOut.H = rIn.TH *2*efficiency* Math.PI /( DataInteraction.G * leadDistance*Math.Pow(10,-2));
            rOut.V = rIn.V*leadDistance*10/60;
            // B moves into A and is reset to 0; a later rotary converter that reads rIn.A restores
            // it.
            rOut.A = rIn.B;
            rOut.B = 0;
            delivery = rOut;
            p.SetVal("丝杆惯量", I);
        }
    }
}
