/*
 * Converts a horizontal lead-screw stage's linear load data into rotating data at the screw. It
 * adds the screw's own inertia to the moving mass reflected through the pitch, and writes the
 * screw inertia back into the part.
 */
namespace MotorSelection.ComponentCalculation
{
    using MotorSelection.Definition.Class;
    using System;

    [Serializable]
    internal class ScrewLevel : IDataProcess
    {
        public void Calculation(object accept, ref Part p, out object delivery)
        {
            LinearMotionData linear = accept as LinearMotionData;
            RotatingData rotating = new RotatingData();
            double density = p.GetVal("丝杆密度");
            double pitch = p.GetVal("丝杆螺距");
            double diameter = p.GetVal("丝杆直径");
            double length = p.GetVal("丝杆长度");
            double tableMass = p.GetVal("工作台质量");
            double friction = p.GetVal("摩擦系数");
            double efficiency = p.GetVal("传输效率");
            // The solid screw's inertia is π ρ d⁴ L / 32, scaled by 10^-3.
            double screwInertia = (((Math.PI * density) * Math.Pow(10.0, -3.0)) * Math.Pow(diameter, 4.0)) * length / 32.0;
            // Moving mass is reflected through the lead as pitch² / (4π²).
            rotating.JL = (((linear.WA + linear.WJ) + tableMass) * Math.Pow(pitch, 2.0)) / (4.0 * Math.Pow(Math.PI, 2.0)) + screwInertia;
            // 6.2831853071795862 is 2π, so the torques are force × pitch / (2π × efficiency); TH
            // multiplies by efficiency instead.
            rotating.TF = ((((linear.F + (friction * (linear.WA + tableMass))) * DataInteraction.G) * pitch) * Math.Pow(10.0, -2.0)) / (6.2831853071795862 * efficiency);
            rotating.TU = (((linear.U * DataInteraction.G) * pitch) * Math.Pow(10.0, -2.0)) / (6.2831853071795862 * efficiency);
            rotating.TH = (((linear.H * DataInteraction.G) * pitch) * Math.Pow(10.0, -2.0)) * efficiency / 6.2831853071795862;
            // Screw speed is linear speed divided by pitch (scaled by 10), times 60; e.g. pitch 10
            // gives linear.V × 0.6.
            rotating.V = linear.V * 60.0 / (pitch * 10.0);
            rotating.B = linear.A;
            delivery = rotating;
            p.SetVal("丝杆惯量", screwInertia);
        }
    }
}
