/*
 * Adds a rotary table disc and its workpieces to the incoming RotatingData. JL gains the table's
 * inertia plus, for each workpiece, a disc term and a parallel-axis term. TF gains friction from
 * the combined weight at the support diameter. The table's mass and inertia are stored in the
 * Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class IndexingIndexingTable : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double density = p.GetVal("工作台密度");
            double outDiameter = p.GetVal("工作台外径");
            double thickness = p.GetVal("工作台厚度");
            double bearingDiameter = p.GetVal("工作台支持部直径");
            double coefficient = p.GetVal("摩擦系数");
            double workpieceDiameter = p.GetVal("工件外径");
            double workpieceMass = p.GetVal("工件质量");
            double workpieceEccentricAmount = p.GetVal("工件位置偏心量");
            double workpieceCount = p.GetVal("工件个数");
            double mass =Math.PI*Math.Pow(outDiameter,2)*thickness*density*Math.Pow(10,-3)/4;
            double I1 = mass * Math.Pow(outDiameter, 2) / 8;

            // Workpiece terms scale linearly with workpieceCount, so a count of zero adds only the
            // table's own I1.
            rOut.JL = rIn.JL + I1 + workpieceCount * workpieceMass * Math.Pow(workpieceDiameter, 2) / 8 + workpieceCount * workpieceMass * Math.Pow(workpieceEccentricAmount,2);
            // Computes μ·(table mass + count·workpiece
            // mass)·DataInteraction.G·bearingDiameter·10^-2/2, so the support diameter enters
            // halved.
            rOut.TF = rIn.TF + coefficient * (mass + workpieceCount * workpieceMass) * DataInteraction.G * bearingDiameter * Math.Pow(10, -2)/2;
            rOut.TU = rIn.TU;
            rOut.TH = rIn.TH;
            rOut.V = rIn.V;
            rOut.B = rIn.B;

            delivery = rOut;

            p.SetVal("工作台质量", mass);
            p.SetVal("工作台惯量", I1);
        }
    }
}
