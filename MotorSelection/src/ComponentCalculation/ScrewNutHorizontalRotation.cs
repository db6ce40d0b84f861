/*
 * Converts incoming LinearMotionData into RotatingData through a screw whose nut carries the
 * inertia. WA, WJ, screw and table masses are reflected by pitch²/(4π²). TF adds friction on WA,
 * table and screw. V is divided by the pitch, and the incoming A becomes B.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class ScrewNutHorizontalRotation : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            LinearMotionData rIn = (LinearMotionData) accept;
            RotatingData rOut = new RotatingData();

            double density = p.GetVal("螺母密度");
            double screwDensity = p.GetVal("丝杆密度");
            double outDiameter = p.GetVal("螺母外径");
            double screwLength = p.GetVal("螺母长度");
            double pitch = p.GetVal("丝杆螺距");
            double diameter = p.GetVal("丝杆直径");
            double length = p.GetVal("丝杆长度");
            double workMass = p.GetVal("工作台质量");
            double coefficient = p.GetVal("摩擦系数");
            double efficiency = p.GetVal("传输效率");

            double screwMass = Math.PI * Math.Pow(diameter, 2) * length * screwDensity * Math.Pow(10, -3) / 4;

            // Despite its name, nutMass is the hollow cylinder's mass times
            // (outDiameter²+diameter²)/8, which is its inertia. That is why it adds straight onto
            // JL and is stored as the nut inertia.
            double nutMass = Math.PI * (Math.Pow(outDiameter, 2) / 4 - Math.Pow(diameter, 2) / 4) * screwLength * density
                             *((Math.Pow(outDiameter, 2)+Math.Pow(diameter, 2))/8 )*Math.Pow(10, -3);

            // A pitch of 10 gives a reflection factor of 100/(4π²) ≈ 2.533.
            rOut.JL = (rIn.WA + screwMass + workMass + rIn.WJ) * Math.Pow(pitch, 2) / (4*Math.Pow(Math.PI, 2)) +nutMass;
            rOut.TF = (rIn.F + coefficient*(rIn.WA + workMass+screwMass ))*DataInteraction.G*pitch*Math.Pow(10,-2) / (2*Math.PI*efficiency);
            rOut.TU = rIn.U*DataInteraction.G*pitch*Math.Pow(10,-2)/(2*Math.PI*efficiency);
            rOut.TH = rIn.H*DataInteraction.G*pitch*Math.Pow(10, -2) * efficiency / (2 * Math.PI);
            // This inverts Screw's V conversion: pitch 10 with rIn.V 100 gives 60.
            rOut.V = rIn.V*60/(pitch*10);
            rOut.B = rIn.A;

            delivery = rOut;

            p.SetVal("螺母惯量", nutMass);
        }
    }
}
