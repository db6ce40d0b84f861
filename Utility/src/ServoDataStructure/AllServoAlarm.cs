/*
 * Holds the servo alarm list; ReadFromXml replaces it with the one Comm.GetAllServoAlarm returns
 * for AlarmInfo.xml.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
	public class AllServoAlarm
	{
		[XmlArray, XmlArrayItem]
		public List<ServoAlarmType> AlarmLists = new List<ServoAlarmType>();
		public AllServoAlarm()
		{ }
		/// <summary>
		/// 读取XML文件
		/// </summary>
		public void ReadFromXml()
		{
            AlarmLists = Comm.GetAllServoAlarm("AlarmInfo.xml").AlarmLists;
		}
	}
}
