/*
 * Holds a host-assigned delegate that returns a list of parameter items for a given byte key.
 */
using System.Collections.Generic;
using Utility;
using ServoDataStructure = Utility.ServoDataStructure;

namespace ServoAlarm
{
    public class ServoAlarmComm
    {
        /// <summary>
        ///     委托方法，用来获取驱动器各种参数（key值，参数成员列表）
        /// </summary>
        public static Utility.Func<byte, List<ServoDataStructure.RealParaItem>> GetAlarmParamInfos; 
    }
}
