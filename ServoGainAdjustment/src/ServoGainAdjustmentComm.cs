/*
 * Static delegate fields let other code plug in servo status queries, parameter reads and stop
 * commands, which gain-adjustment code then calls without a direct reference.
 */
using System;
using Utility;

namespace ServoGainAdjustment
{
    public class ServoGainAdjustmentComm
    {
        /// <summary>
        /// Each status check takes a byte and answers true or false.
        /// </summary>
        public static Utility.Func<byte, bool> IsBbStatus;
        public static Utility.Func<byte, bool> IsIdle;
        public static Utility.Func<byte, bool> IsRun;
        public static Utility.Func<byte, bool> IsAllowOperating;
        public static Utility.Func<byte, bool> IsManualAdjust;
        public static Utility.Func<byte, bool> IsAllowCommandSetting;
        public static Utility.Action<byte, char> UpDataGroupParams;
        public static Utility.Func<byte, short> GetServoStatusWord;
        public static Utility.Func<byte, string> GetMotorFeedprecision;
        public static Utility.Func<byte, string> GetMotorRatedspeed;
        /// <summary>
        /// System.Action fields like this throw NullReferenceException if invoked before
        /// assignment.
        /// </summary>
        public static System.Action<bool> SetCrcCheck;
        public static Utility.Action SetFormState;
        public static System.Action<byte> StopTestRun;
        public static Utility.Action<byte, bool> MotroStop;
    }
}
