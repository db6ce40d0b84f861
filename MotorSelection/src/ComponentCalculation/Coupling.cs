/*
 * Adds a hollow-cylinder coupling's inertia to the incoming rotating data and passes TF, TU, TH, V
 * and B through unchanged. The coupling's mass and inertia are written back into the part.
 */
namespace MotorSelection.ComponentCalculation
{
    using MotorSelection.Definition.Class;
    using System;

    [Serializable]
    internal class Coupling : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData source = accept as RotatingData;
            RotatingData rotating = new RotatingData();
            double density = p.GetVal("密度");
            double length = p.GetVal("长度");
            double outerDiameter = p.GetVal("外径");
            double innerDiameter = p.GetVal("内径");
            // Mass is the annulus area π(D² − d²) / 4 × length × density × 10^-3; inertia is that
            // mass × (D² + d²) / 8, e.g. D = 2 and d = 0 give mass × 0.5.
            double mass = (((Math.PI * ((Math.Pow(outerDiameter, 2.0) / 4.0) - (Math.Pow(innerDiameter, 2.0) / 4.0))) * length) * density) * Math.Pow(10.0, -3.0);
            double inertia = ((((Math.PI * ((Math.Pow(outerDiameter, 2.0) / 4.0) - (Math.Pow(innerDiameter, 2.0) / 4.0))) * length) * density) * ((Math.Pow(outerDiameter, 2.0) + Math.Pow(innerDiameter, 2.0)) / 8.0)) * Math.Pow(10.0, -3.0);
            rotating.JL = source.JL + inertia;
            rotating.TF = source.TF;
            rotating.TU = source.TU;
            rotating.TH = source.TH;
            rotating.V = source.V;
            rotating.B = source.B;
            delivery = rotating;
            p.SetVal("联轴器质量", mass);
            p.SetVal("联轴器惯量", inertia);
        }
    }
}
