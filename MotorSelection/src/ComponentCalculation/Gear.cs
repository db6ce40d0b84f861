/*
 * Reflects incoming RotatingData through a pair of gears using the ratio of input-side to
 * load-side diameter. JL is scaled by the squared ratio, TF, TU and TH by the ratio with
 * efficiency applied, and V by the inverse ratio. The masses and inertias of both gears are
 * written back into the Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class Gear : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData rIn = (RotatingData) accept;
            RotatingData rOut = new RotatingData();

            double density = p.GetVal("齿轮密度");
            double inputThickness = p.GetVal("输入侧齿轮厚度");
            double inputDiameter = p.GetVal("输入侧齿轮直径");
            double outputThickness = p.GetVal("负载侧齿轮厚度");
            double outputDiameter = p.GetVal("负载侧齿轮直径");
            double efficiency = p.GetVal("传输效率");
            double backLashCoefficient = p.GetVal("反向间隙系数");
            // J1 and J2 hold disc masses, not inertias, and are stored under the mass keys below.
            double J1 = Math.PI * Math.Pow(inputDiameter, 2)*inputThickness*density*Math.Pow(10,-3)/4;
            double J2 = Math.PI*Math.Pow(outputDiameter, 2)*outputThickness*density*Math.Pow(10,-3)/4;

            double I1 = J1 * Math.Pow(inputDiameter, 2)/8;
            // The load-side gear's inertia is reflected by the squared diameter ratio, just as
            // rIn.JL is below.
            double I2 = J2 * Math.Pow(outputDiameter, 2)/8*Math.Pow(inputDiameter/outputDiameter, 2);

            rOut.JL = rIn.JL* Math.Pow(inputDiameter/outputDiameter, 2)+I1+ I2;
            rOut.TF = rIn.TF*(inputDiameter/(outputDiameter*efficiency));
            rOut.TU = rIn.TU * (inputDiameter / (outputDiameter * efficiency));
            // Efficiency divides TF and TU but multiplies TH. With diameters 20 and 40 and
            // efficiency 0.9, TF scales by 0.556 and TH by 0.45.
            rOut.TH = rIn.TH*(inputDiameter*efficiency/ outputDiameter);
            rOut.V = rIn.V*(outputDiameter / inputDiameter);
            // This divides by rIn.V, so a zero incoming V gives an infinite B rather than an
            // exception.
            rOut.B = backLashCoefficient/rIn.V+ rIn.B;
            delivery = rOut;

            p.SetVal("输入侧齿轮质量", J1);
            p.SetVal("输入侧齿轮惯量", I1);
            p.SetVal("负载侧齿轮质量", J2);
            p.SetVal("负载侧齿轮惯量", I2);
        }
    }
}
