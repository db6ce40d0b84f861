/*
 * XML-serializable comparison result: two serial strings plus a list of DifParaData entries.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
	public class ParaCompareResults
	{
		public string ServoSerial;
		public string MotoSerial;
		[XmlArray, XmlArrayItem(typeof(DifParaData))]
		public List<DifParaData> Group = new List<DifParaData>();
	}
}
