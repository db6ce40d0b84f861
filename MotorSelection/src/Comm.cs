/*
 * Static delegate slots through which motor data, step-drive pairings, moment-frequency tables,
 * part lists, translated strings and a language flag are fetched; each slot is null until
 * assigned.
 */
namespace MotorSelection
{
    using MotorSelection.Definition.Class;
    using System;
    using System.Collections.Generic;

    public class Comm
    {
        public static MotorUtility.Func<List<Part>> GetInstComponentFunc;
        public static MotorUtility.Func<List<MotorInfo>> GetMotorInfosFunc;
        public static MotorUtility.Func<List<StepDriveMotorInfo>> GetStepDriveMotorInfoFunc;
        public static MotorUtility.Func<List<MotorMomentFrequency>> GetMotorMomentFrequencyFunc;
        public static MotorUtility.Func<string, string> GetLang;
        public static MotorUtility.Func<bool> IsChinese;
    }
}
