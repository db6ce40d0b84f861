/*
 * Adds DataInteraction.G times an external force times its distance from the axis, scaled by
 * 10^-2, to both TU and TH of the incoming RotatingData. Other fields pass through unchanged.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class RotatingExternalForceComponent : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double distance = p.GetVal("作用点距离");
            double exteranlForce = p.GetVal("外力");

            rOut.JL = rIn.JL;
            rOut.TF = rIn.TF;
            // A force of 5 at distance 10 adds DataInteraction.G·5·10·0.01, that is
            // 0.5·DataInteraction.G, to each of TU and TH.
            rOut.TU = rIn.TU+DataInteraction.G*exteranlForce*distance*Math.Pow(10,-2);
            rOut.TH = rIn.TH + DataInteraction.G * exteranlForce * distance * Math.Pow(10, -2);
            rOut.V = rIn.V;
            rOut.B = rIn.B;
            delivery = rOut;
        }
    }
}
