/*
 * Plain XML-serializable record of a sampling and trigger setup, with no behavior. Its list fields
 * serialize as XML arrays of strings or shorts and start empty rather than null.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
	public class Config
	{
		public string Name;
		public string SamplingRatio;
		public int SamplingMode;
		public string SamplingFre;
		public string SamplingNum;
		[XmlArray, XmlArrayItem(typeof(string))]
		public List<string> SamplingChannal = new List<string>();//要采样的参数
		[XmlArray, XmlArrayItem(typeof(string))]
		public List<string> ChannelColor = new List<string>();
		[XmlArray, XmlArrayItem(typeof(short))]
		public List<short> ChannelConfig = new List<short>();//通道配置项
		[XmlArray, XmlArrayItem(typeof(short))]
		public List<short> ChannelStationNo = new List<short>();
		public short TriggerChannel;
		public string TriggerThreshold;
		public int TriggerCondition;
	}
}
