/*
 * Adds the inertia of a rectangular block centred on the rotation axis onto JL of the incoming
 * RotatingData. The other fields pass through, and the block's mass and inertia are stored in the
 * Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class PrismaticInertiaLoad : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double density = p.GetVal("密度");
            double W = p.GetVal("长度（W）");
            double H = p.GetVal("高度（H）");
            double D = p.GetVal("宽度（D）");

            double mass = W*H*D*density * Math.Pow(10, -3);

            // D enters only through the mass. W=2, H=3, D=1 at density 1000 give mass 6 and I =
            // 6·13/12 = 6.5.
            double I = mass*(Math.Pow(W, 2)+Math.Pow(H, 2))/12;

            rOut.JL = rIn.JL + I;
            rOut.TF = rIn.TF;
            rOut.TU = rIn.TU;
            rOut.TH = rIn.TH;
            rOut.V = rIn.V;
            rOut.B = rIn.B;

            delivery = rOut;

            p.SetVal("质量", mass);
            p.SetVal("惯量", I);
        }
    }
}
