/*
 * Links one StepDriverInfo with its list of MomentFrequencyInfo curves.
 */
using System;
using System.Collections.Generic;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class StepDriveModel
    {
        public StepDriverInfo StepDriver;
        public List<MomentFrequencyInfo> Info;
    }
}
