/*
 * Adds the inertia of three coaxial solid discs, all sharing one density, onto JL of the incoming
 * RotatingData. The other fields pass through unchanged, and the total mass and inertia are
 * recorded in the Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class MultiectionCylindricalInertiaLoad : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData)accept;
            RotatingData rOut = new RotatingData();

            double density = p.GetVal("密度");
            double firstThickness = p.GetVal("第一段厚度");
            double firstDiameter = p.GetVal("第一段外径");
            double secondThickness = p.GetVal("第二段厚度");
            double secondDiameter = p.GetVal("第二段外径");
            double thirdThickness = p.GetVal("第三段厚度");
            double thirdDiameter = p.GetVal("第三段外径");

            // A section with zero thickness or diameter contributes zero mass and inertia, so
            // fewer sections are expressed by zeroing the rest.
            double firstmass = Math.PI * Math.Pow(firstDiameter, 2) * firstThickness * density * Math.Pow(10, -3) / 4;
            double secondmass = Math.PI * Math.Pow(secondDiameter, 2) * secondThickness * density * Math.Pow(10, -3) / 4;
            double thirdmass = Math.PI * Math.Pow(thirdDiameter, 2) * thirdThickness * density * Math.Pow(10, -3) / 4;


            // Sums m·d²/8 over the sections. Sections of 10×2 and 5×4 at density 7.9 have masses
            // 1.241 and 0.620, giving inertia 15.51 + 1.94 ≈ 17.45.
            double I = firstmass * Math.Pow(firstDiameter, 2) / 8+ secondmass * Math.Pow(secondDiameter, 2) / 8+ thirdmass * Math.Pow(thirdDiameter, 2) / 8;

            rOut.JL = rIn.JL + I;
            rOut.TF = rIn.TF;
            rOut.TU = rIn.TU;
            rOut.TH = rIn.TH;
            rOut.V = rIn.V;
            rOut.B = rIn.B;

            delivery = rOut;

            p.SetVal("质量", firstmass+ secondmass+ thirdmass);
            p.SetVal("惯量", I);
        }
    }
}
