/*
 * Adds one part's work-piece mass to the WA mass of the incoming linear-motion data. Every other
 * field is copied into a new object, and the input is left unchanged.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    class SingleLinearMotionLoad:IDataProcess
    {

        public void Calculation(object accept, ref Part p, out object delivery)
        {
            LinearMotionData data = (LinearMotionData)accept;
            LinearMotionData result = new LinearMotionData();
            
            double MworkParts=p.GetVal("工件总质量");
            // Masses add up along a chain of parts: 5 upstream plus 3 here delivers 8.
            result.WA = (data.WA + MworkParts);
            result.WJ = data.WJ;
            result.U = data.U;
            result.H = data.H;
            result.F = data.F;
            result.V = data.V;
            result.A = data.A;
            result.B = data.B;
            delivery = result;
        }
    }
}
