/*
 * XML-serializable named list of strings, with a name in two languages; AllSNs starts empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
	public class MonitorSNXml
	{
		public string Name { get; set; }
		public string Name_En { get; set; }
		[XmlArray(), XmlArrayItem(typeof(string))]
		public List<string> AllSNs = new List<string>();	
	}
}
