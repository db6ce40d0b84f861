/*
 * Converts the linear-motion load from the stage before it into a rotating load at the screw shaft
 * for a vertical screw-and-nut drive. Geometry, densities, table mass, friction and efficiency are
 * read from the part, and from them it gets the screw's mass and the nut's inertia. The linear
 * masses are reflected through the pitch and added to the nut inertia, and the three torques TF,
 * TU and TH are derived. The nut inertia is written back to the part.
 */
using System;

namespace MotorSelection.ComponentCalculation
{
    // 垂直丝杆螺母旋转方式
    [Serializable]
    class ScrewNutVerticalRotation : IDataProcess
    {
        public void Calculation(object accept, ref Definition.Class.Part p, out object delivery)
        {
            Definition.Class.LinearMotionData data=(Definition.Class.LinearMotionData)accept;
            Definition.Class.RotatingData result = new Definition.Class.RotatingData();
            double rhoNut = p.GetVal("螺母密度");
             double rhoScrew =p.GetVal("丝杆密度");
             double DNut =p.GetVal("螺母外径");
             double LNut =p.GetVal("螺母长度");
             double P =p.GetVal("丝杆螺距");
             double DScrew =p.GetVal("丝杆直径");
             double LScrew =p.GetVal("丝杆长度");
             double WWorktable= p.GetVal("工作台质量");
             double mu =p.GetVal("摩擦系数");
             double Efficiency = p.GetVal("传输效率");

            // Screw mass is that of a solid cylinder: π·D²/4·L·ρ·10^-3.
            double WScrew =Math.PI* Math.Pow(DScrew,2)* LScrew * rhoScrew * Math.Pow(10,-3)/ 4;
            // Nut inertia treats the nut as a hollow cylinder: the annulus mass times (D² + d²)/8.
            double JNut = Math.PI * (Math.Pow(DNut, 2) / 4 - Math.Pow(DScrew, 2) / 4) * LNut * rhoNut * ((Math.Pow(DNut, 2) + Math.Pow(DScrew, 2)) / 8) *Math.Pow(10,-3);

            // The masses become inertia through the pitch factor P²/(4π²). WJ enters here but not
            // in any torque.
            double UL = (data.WA + WScrew + WWorktable + data.WJ) * Math.Pow(P, 2) / (4 * Math.Pow(Math.PI, 2)) + JNut;
            double TF=(data.F+ mu*(data.WA+WWorktable+WScrew))*DataInteraction.G*P*Math.Pow(10,-2)/(2*Math.PI*Efficiency);
            double TU = (data.U + data.WA + WWorktable + WScrew) * DataInteraction.G*P*Math.Pow(10, -2) / (2*Math.PI * Efficiency);
            // TH multiplies by Efficiency while TF and TU divide by it. With Efficiency = 0.9, TH
            // falls by 10% and the other two rise by a factor of 1/0.9.
            double TH =(data.H +  data.WA  + WWorktable +WScrew)*DataInteraction.G* P* Math.Pow(10, -2) * Efficiency / (2 * Math.PI);
            // Example: V = 100 and pitch P = 10 give 100 * 60 / 100 = 60; a pitch of zero gives
            // infinity.
            double v = data.V * 60 / (P * 10 );
            double A = data.A;



            result.JL = UL;
            result.TF = TF;
            result.TU = TU;
            result.TH = TH;
            result.V = v;
            result.B = A;
            delivery = result;
              p.SetVal("螺母惯量", JNut);
          

        }
    }
}
