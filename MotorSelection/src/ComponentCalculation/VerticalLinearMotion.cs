/*
 * Applies a vertical pulley stage to linear-motion data. It reads the incoming LinearMotionData
 * and the part's pulley, counterweight, mass and friction values, and returns a new
 * LinearMotionData with the inertia, mass, load and friction terms adjusted. It also writes the
 * computed pulley value back to the part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    /// <summary>
    /// 垂直滑轮
    /// </summary>
    
    [Serializable]
    class VerticalLinearMotion:IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            //数据接收
            var da = (LinearMotionData)accept;
            var output = new LinearMotionData();

            double density = p.GetVal("滚轮密度");      //密度 kg/m^3
            double diameter = p.GetVal("滑轮直径");     //滑轮直径
            double thickness = p.GetVal("滑轮厚度");    //滑轮厚度
            double balanceWeight = p.GetVal("平衡装置质量"); //平衡装置质量
            double totalMass = p.GetVal("工件总质量");  //工件总质量
            double pulleyFriCof = p.GetVal("滑轮摩擦系数");//滑轮摩擦系数

            double mpull = Math.PI*density *(Math.Pow(10,-3))*Math.Pow(diameter,4)*thickness/32;  //滑轮惯量
            double pulleyInertia = mpull*4/Math.Pow(diameter,2);

            output.WJ = da.WJ + pulleyInertia + balanceWeight;
            output.WA = da.WA + totalMass;
            // The counterweight mass is subtracted from U and H but added to WJ.
            output.U = da.U - balanceWeight;
            output.H = da.H - balanceWeight;
            // Friction adds (workpiece mass + counterweight) × coefficient; for example, 10 and 5
            // with 0.1 add 1.5 to F.
            output.F = da.F + (totalMass+balanceWeight)*pulleyFriCof;
            output.V = da.V;
            output.A = da.A;
            output.B = da.B;

            delivery = output;
            // mpull is stored here, not the scaled pulleyInertia.
            p.SetVal("滑轮惯量",mpull);
        }
    }
}
