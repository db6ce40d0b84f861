/*
 * Groups a list of motor names with a list of StepDriveModel entries as one serializable record.
 */
using System;
using System.Collections.Generic;

namespace MotorSelection.Definition.Class
{
    [Serializable]
    public class MotorMomentFrequency
    {
        public List<string> MotorList;
        public List<StepDriveModel> AdaptationModel;
    }
}
