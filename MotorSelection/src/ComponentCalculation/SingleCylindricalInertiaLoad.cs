/*
 * Adds the inertia of one solid cylinder to the incoming rotating load and copies every other
 * value unchanged. Mass is π·D²/4·H·ρ·10^-3 and inertia is W·D²/8, and both are stored back on the
 * part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    //单圆柱惯量负载
    [Serializable]
    class SingleCylindricalInertiaLoad :IDataProcess
    {

        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData data = (RotatingData)accept;
            RotatingData result = new RotatingData();


            double rho = p.GetVal("密度");
             double H=p.GetVal("厚度");
             double DExternal=p.GetVal("外径");

            double W = Math.PI * Math.Pow(DExternal, 2) * H * rho * Math.Pow(10, -3) / 4;
            // Example: W = 2 and D = 40 give J = 2 × 1600 / 8 = 400.
            double J = (W* Math.Pow(DExternal,2) / 8)  ;
            result.JL = (data.JL + J);
            result.TF = data.TF;
            result.TU = data.TU;
            result.TH = data.TH;
            result.V = data.V;
            result.B = data.B;
            delivery = result;
            p.SetVal("质量", W);
            p.SetVal("惯量", J);

        }
    }
}
