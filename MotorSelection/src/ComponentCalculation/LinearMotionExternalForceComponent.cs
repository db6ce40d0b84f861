/*
 * Adds an external force read from the Part to the incoming LinearMotionData and copies every
 * other field unchanged.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class LinearMotionExternalForceComponent : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            LinearMotionData rIn = (LinearMotionData) accept;
            LinearMotionData rOut = new LinearMotionData();

            double exteranlForce = p.GetVal("外力");

            rOut.WA = rIn.WA;
            rOut.WJ = rIn.WJ;
            // The same force is added to both U and H, so later rotary converters carry it into
            // both TU and TH.
            rOut.U = rIn.U + exteranlForce;
            rOut.H = rIn.H + exteranlForce;
            rOut.F = rIn.F;
            rOut.V = rIn.V;
            rOut.A = rIn.A;
            rOut.B = rIn.B;
            delivery = rOut;
        }
    }
}
