/*
 * One speed and torque point of the curve that MomentFrequencyInfo interpolates.
 */
using System;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class MomentFrequencyData
    {
        public int Speed;
        public double Torque;
    }
}
