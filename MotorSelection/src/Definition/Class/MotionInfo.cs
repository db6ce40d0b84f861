/*
 * Keeps MotorSpeed and LoadSpeed in step through a coefficient equal to motor speed divided by
 * load speed.
 */
using System;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class MotionInfo
    {
        public double TimeInterval;
        public double MotorSpeed;
        public double LoadSpeed;
        public double AbsolutePosition;
        public double AccelerationTime;
        public double DecelerationTime;

        /// <summary>
        /// 根据传入的电机速度更改负载速度
        /// </summary>
        /// <param name="val"></param>
        public void ChangeMotorSpeed(double val,double speedCoefficient)
        {
            MotorSpeed = val;
            // A coefficient of 10 with motor speed 3000 gives load speed 300. A zero coefficient
            // yields infinity or NaN instead of throwing.
            LoadSpeed = val / speedCoefficient;
        }
        /// <summary>
        /// 根据所传入的负载速度更改电机速度
        /// </summary>
        /// <param name="val"></param>
        public void ChangeLoadSpeed(double val, double speedCoefficient)
        {
            LoadSpeed = val;
            MotorSpeed = val * speedCoefficient;
        }

        public void RefreshLoadSpeed(double speedCoefficient)
        {
            LoadSpeed = MotorSpeed / speedCoefficient;
        }

        public MotionInfo DeepClone()
        {
            // A memberwise copy suffices because every field is a double, so the clone shares no
            // state.
            return (MotionInfo)MemberwiseClone();
        }
    }
}
