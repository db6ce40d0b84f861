/*
 * Mutable value pair holding one time point and its torque.
 */
namespace MotorSelection.Definition.Class
{
    /// <summary>
    /// 时间与转矩
    /// </summary>
    struct TimeTorque
    {
        public double Time;
        public double Torque;
    }
}
