namespace MotorSelection.Definition.Class
{
    /// <summary>
    /// State carried along a rotating stage of the chain: load inertia, friction, up and holding
    /// torques, speed ratio and backlash. V defaults to 1 like LinearMotionData's.
    /// </summary>
    public class RotatingData
    {
        //惯量
        public double JL;
        public double TF;
        public double TU;
        public double TH;
        // 速度
        public double V;
        public double B;
        public RotatingData()
        {
            V = 1;
        }
    }
}
