/*
 * Adds DataInteraction.G times a friction force times its distance from the axis, scaled by 10^-2,
 * to TF of the incoming RotatingData. Every other field passes through unchanged.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class RotatingFrictionComponent : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double distance = p.GetVal("作用点距离");
            double frictionalForce = p.GetVal("摩擦力");

            rOut.JL = rIn.JL;
            // Unlike the external-force variant, only TF changes, so TU and TH are unaffected by
            // this part.
            rOut.TF = rIn.TF + DataInteraction.G * frictionalForce * distance * Math.Pow(10, -2);
            rOut.TU = rIn.TU;
            rOut.TH = rIn.TH;
            rOut.V = rIn.V;
            rOut.B = rIn.B;
            delivery = rOut;
        }
    }
}
