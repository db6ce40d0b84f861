/*
 * Static delegate hooks that load each XML-backed structure from a file name. The data classes
 * call them, so each must be assigned before its loader runs; invoking an unassigned one throws
 * NullReferenceException.
 */
using System;

namespace Utility.ServoDataStructure
{
    public class Comm
    {
        public static Func<string, AllXmlParameter> GetAllXmlParameter;
        public static Func<string, AllServoAlarm> GetAllServoAlarm;
        public static Func<string, AllMonitorType> GetAllMonitorType;
        public static Func<string, string, AutoTuneParas> GetAutoTuneParas;
        public static Func<string, ParmGroupChildNode> GetParmGroupChildNode;
        public static Func<string, RTMonitorFreq> GetRtMonitorFreq;
        public static Func<string, SampRegConfig> GetSampRegConfig;
    }
}
