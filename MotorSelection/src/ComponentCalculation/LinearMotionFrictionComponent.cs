/*
 * Adds a friction force read from the Part onto F of the incoming LinearMotionData and copies
 * every other field unchanged.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class LinearMotionFrictionComponent : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            LinearMotionData rIn = (LinearMotionData) accept;
            LinearMotionData rOut = new LinearMotionData();

            double frictionalForce = p.GetVal("摩擦力");

            rOut.WA = rIn.WA;
            rOut.WJ = rIn.WJ;
            rOut.U = rIn.U;
            rOut.H = rIn.H;
            // Only F changes, so rotary converters such as ScrewNutHorizontalRotation fold it into
            // TF alone.
            rOut.F = rIn.F + frictionalForce;
            rOut.V = rIn.V;
            rOut.A = rIn.A;
            rOut.B = rIn.B;
            delivery = rOut;
        }
    }
}
