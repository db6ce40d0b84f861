/*
 * Adds the inertia of a rectangular block set off the rotation axis onto JL of the incoming
 * RotatingData. The other fields pass through unchanged, and the block's mass and inertia are
 * stored back into the Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class EccentricPrismInertiaLoad : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double density = p.GetVal("密度");
            double W = p.GetVal("长度（W）");
            double H = p.GetVal("高度（H）");
            double D = p.GetVal("宽度（D）");
            double eccentric = p.GetVal("偏心量");

            double mass = W * H * D * density * Math.Pow(10, -3);

            // Only W and H enter the block's own inertia, so D affects it only through the mass.
            // With mass 6 and offset 2, I2 adds 6·4 = 24.
            double I1 = mass * (Math.Pow(W, 2) + Math.Pow(H, 2)) / 12;
            double I2 = mass * Math.Pow(eccentric, 2);
            

            rOut.JL = rIn.JL + I1 + I2;
            rOut.TF = rIn.TF;
            rOut.TU = rIn.TU;
            rOut.TH = rIn.TH;
            rOut.V = rIn.V;
            rOut.B = rIn.B;

            delivery = rOut;

            p.SetVal("质量", mass);
            p.SetVal("惯量", I1 + I2);
        }
    }
}
