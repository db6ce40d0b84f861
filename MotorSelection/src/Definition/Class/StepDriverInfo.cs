/*
 * Serializable pair of an integer DriveSerial and a StepDriver name string.
 */
using System;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class StepDriverInfo
    {
        public int DriveSerial;
        public string StepDriver;
    }
}
