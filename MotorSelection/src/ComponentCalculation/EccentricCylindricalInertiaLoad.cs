/*
 * Adds the inertia of a solid disc whose centre sits off the rotation axis onto JL of the incoming
 * RotatingData. Every other field is copied unchanged, and the disc's mass and inertia are written
 * back into the Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class EccentricCylindricalInertiaLoad : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double density = p.GetVal("密度");
            double thickness = p.GetVal("厚度");
            double diameter = p.GetVal("外径");
            double eccentric = p.GetVal("偏心量");

            // With diameter 10, thickness 2 and density 7.9, this gives π·100·2·7.9·0.001/4 ≈
            // 1.241.
            double mass = Math.PI * Math.Pow(diameter, 2) * thickness * density * Math.Pow(10, -3)/4;

            double I1 = mass*diameter*diameter/8;
            // Parallel-axis term, which is zero when the offset is zero.
            double I2 = mass * eccentric * eccentric;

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
