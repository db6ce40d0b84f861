/*
 * Reflects rotating load data through a belt drive back to the driving pulley. Both pulleys are
 * treated as solid cylinders of one density. The upstream inertia and the driven pulley's inertia
 * are scaled by (D1/D2)², and the belt adds M·D1²/4. Torques scale by D1/D2 together with the
 * efficiency, and speed scales by D2/D1. Pulley masses and inertias are stored back on the part.
 */
using System;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;

namespace MotorSelection.ComponentCalculation
{
    [Serializable]
    class SynchronousToothedBelt : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            RotatingData data = (RotatingData)accept;
            RotatingData result = new RotatingData();

            double rho = p.GetVal("滑轮密度");
            double H1 = p.GetVal("驱动滑轮厚度");
            double DExternal1 =  p.GetVal("驱动滑轮直径");
            double H2 = p.GetVal("从动滑轮厚度");
            double DExternal2 = p.GetVal("从动滑轮直径");
            double Efficiency = p.GetVal("传输效率");
            double M = p.GetVal("传送带质量");

            #region 计算输入侧齿轮
            double WS = Math.PI * Math.Pow(DExternal1, 2) * H1 * rho * Math.Pow(10, -3) / 4;
            double JS = (WS * Math.Pow(DExternal1, 2) / 8);
            #endregion

            #region 负载侧齿轮转动惯量

            double WL = Math.PI * Math.Pow(DExternal2, 2) * H2 * rho * Math.Pow(10, -3) / 4;
            // This value is already reflected to the driving side, and it is stored that way.
            double JL = ( WL* Math.Pow(DExternal2, 2) / 8)*Math.Pow(DExternal1/DExternal2,2);

            #endregion

            double UL = data.JL * Math.Pow(DExternal1 / DExternal2, 2) + JS + JL+M*Math.Pow(DExternal1,2)/4;
            double TF =data.TF * (DExternal1 / (DExternal2 * Efficiency))  ;
            double TU = data.TU * (DExternal1 / (DExternal2 * Efficiency));
            // TH multiplies by the efficiency, where TF and TU divide by it.
            double TH = data.TH  * (DExternal1 * Efficiency / DExternal2  )  ;
            

            result.JL = UL;
            result.TF = TF;
            result.TU = TU;
            result.TH = TH;
            // Example: D1 = 20, D2 = 40 and V = 100 give 100 × 2 = 200.
            result.V = data.V * (DExternal2 / DExternal1) ; ;
            result.B = data.B;
            delivery = result;
            p.SetVal("输入侧齿轮质量",WS);
            p.SetVal("输入侧齿轮惯量", JS);
            p.SetVal("负载侧齿轮质量", WL);
            p.SetVal("负载侧齿轮惯量",JL);

        }
    }
}
