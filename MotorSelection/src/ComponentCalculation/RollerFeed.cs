/*
 * Converts incoming LinearMotionData into RotatingData at a driving roller paired with a driven
 * roller. WA, WJ and the feed workpiece mass are reflected through the driving roller's diameter,
 * and the driven roller's inertia through the squared diameter ratio. Workpiece tension adds to TU
 * and TH, and V is divided by π·diameter. Both rollers' masses and inertias are stored in the
 * Part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    internal class RollerFeed : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            LinearMotionData rIn = (LinearMotionData) accept;
            RotatingData rOut = new RotatingData();

            double drivingRollerDensity = p.GetVal("驱动滚轮密度");
            double drivenRollerDensity = p.GetVal("从动滚轮密度");
            double drivingRollerThickness = p.GetVal("驱动滚轮厚度");
            double drivingRollerDiameter = p.GetVal("驱动滚轮直径");
            double drivenRollerThickness = p.GetVal("从动滚轮厚度");
            double drivenRollerDiameter = p.GetVal("从动滚轮直径");
            double workpieceTension = p.GetVal("工件张力");
            double workpieceMass = p.GetVal("进给工件质量");
            double efficiency = p.GetVal("传输效率");

            double drivingMass = Math.PI * Math.Pow(drivingRollerDiameter, 2) * drivingRollerThickness * drivingRollerDensity * Math.Pow(10, -3) / 4;
            double drivenMass = Math.PI * Math.Pow(drivenRollerDiameter, 2) * drivenRollerThickness * drivenRollerDensity * Math.Pow(10, -3) / 4;
            double drivingI = drivingMass * Math.Pow(drivingRollerDiameter, 2) / 8;
            double drivenI = drivenMass * Math.Pow(drivenRollerDiameter, 2)/ 8;


            // The upstream masses rIn.WA and rIn.WJ are reflected with this part's workpiece mass.
            rOut.JL = (rIn.WA + rIn.WJ + workpieceMass) * Math.Pow(drivingRollerDiameter, 2) / 4 + drivingI + drivenI*Math.Pow(drivingRollerDiameter/drivenRollerDiameter,2);
            // TF takes only the incoming F; no friction coefficient is read here, so friction
            // enters solely through F.
            rOut.TF = (rIn.F ) * DataInteraction.G * drivingRollerDiameter * Math.Pow(10, -2) / (2 * efficiency);
            // Tension adds to both TU and TH, with efficiency dividing the first and multiplying
            // the second.
            rOut.TU = (rIn.U +workpieceTension) * DataInteraction.G * drivingRollerDiameter * Math.Pow(10, -2) / (2 * efficiency);
            rOut.TH = (rIn.H+ workpieceTension) * DataInteraction.G * drivingRollerDiameter * Math.Pow(10, -2) * efficiency/2;
            // A driving roller diameter of 4 with rIn.V 1256.6 gives about 600.
            rOut.V = rIn.V*60/(Math.PI*drivingRollerDiameter*10);
            // The incoming A becomes B, and no backlash term is added at this stage.
            rOut.B = rIn.A;
            
            delivery = rOut;

            p.SetVal("驱动滑轮重量", drivingMass);
            p.SetVal("驱动滑轮惯量", drivingI);
            p.SetVal("从动滑轮重量", drivenMass);
            p.SetVal("从动滑轮惯量", drivenI);
        }
    }
}
