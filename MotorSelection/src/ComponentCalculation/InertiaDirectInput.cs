/*
 * Adds an inertia value entered directly in the Part onto JL and passes every other RotatingData
 * field through unchanged. Nothing is written back into the Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class InertiaDirectInput : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double inertia = p.GetVal("惯量");
            
            rOut.JL = rIn.JL + inertia;
            rOut.TF = rIn.TF;
            rOut.TU = rIn.TU;
            rOut.TH = rIn.TH;
            rOut.V = rIn.V;
            rOut.B = rIn.B;

            delivery = rOut;
        }
    }
}
