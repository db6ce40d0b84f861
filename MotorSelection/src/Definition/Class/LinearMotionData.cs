/*
 * Mutable set of linear-side values passed between the component converters.
 */
namespace MotorSelection.Definition.Class
{
    internal class LinearMotionData
    {
        public double WA;
        //惯量
        public double WJ;
        public double U;
        public double H;
        public double F;
        // 速度
        public double V;
        public double B;
        public double A;
        public LinearMotionData()
        {
            // Converters that divide by rIn.V, such as RackRackLevel, get 1 rather than 0 from a
            // fresh instance.
            V = 1;
        }
    }
}
