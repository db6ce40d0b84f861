/*
 * Turns linear-motion data into rotating data for a vertical lead screw. Screw inertia comes from
 * density, diameter and length. The load mass is reflected through the pitch, and friction, U and
 * H are converted to torques using efficiency. Linear speed becomes rotational speed, and the
 * screw inertia is written back to the part.
 */
using System;
using MotorSelection.Definition.Class;

namespace MotorSelection.ComponentCalculation
{
    /// <summary>
    /// 垂直丝杆
    /// </summary>
    [Serializable]
    class VerticalScrew:IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            //数据接收
            var da = (LinearMotionData)accept;

            var output = new RotatingData();

            //获取此类型所特有的参数
            double density = p.GetVal("丝杆密度");         //密度kg/m^3
            double pitch = p.GetVal("丝杆螺距");           //螺距mm
            double diameter = p.GetVal("丝杆直径");        //直径mm
            double lengh = p.GetVal("丝杆长度");           //长度mm
            double tableMass = p.GetVal("工作台质量");      //工作台质量kg           
            double frictionCoefficient = p.GetVal("摩擦系数");
            double transmitEff = p.GetVal("传输效率");

            //丝杆惯量
            double screwInertia =(Math.PI*density*Math.Pow(10,-3)*Math.Pow(diameter,4)*lengh/32);
            // Mass is reflected as m·p²/(4π²); masses totalling 10 with pitch 10 give about 25.33
            // before the screw inertia is added.
            output.JL = (da.WA +da.WJ + tableMass ) * Math.Pow(pitch, 2) / (4 * Math.Pow(Math.PI, 2)) + screwInertia;
            // Only TF is taken as an absolute value.
            output.TF = Math.Abs((da.F + frictionCoefficient * (da.WA + tableMass)) * DataInteraction.G * pitch * Math.Pow(10, -2) / (2 * Math.PI * transmitEff));
            output.TU = (da.U + da.WA + tableMass) * DataInteraction.G * pitch * Math.Pow(10, -2) / (2 * Math.PI * transmitEff);
            // TH multiplies by transmitEff where TF and TU divide by it.
            output.TH = (da.H + da.WA + tableMass) * DataInteraction.G * pitch * Math.Pow(10, -2) * transmitEff / (2 * Math.PI);
            // Speed is V·60/(pitch·10); V 0.5 with pitch 10 gives 0.3.
            output.V = da.V * 60 / (pitch * 10);
            output.B = da.A;
            delivery = output;

            p.SetVal("丝杆惯量",screwInertia);
        }
    }
}
