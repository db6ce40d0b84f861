/*
 * Holds the serializable content of a parameter file. ReadAllParaXml loads it through
 * Comm.GetAllXmlParameter and copies the name, version and item list onto this instance.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Utility.ServoDataStructure
{
	public class AllXmlParameter
	{
		public string Name { get; set; }
		public string FileVersion { get; set; }
		[XmlArray, XmlArrayItem(typeof(XMLParaItem))]
		public List<XMLParaItem> Paras = new List<XMLParaItem>();
		public void ReadAllParaXml(string fileName)
		{
            var xmlParameter = Comm.GetAllXmlParameter(fileName);
            Name = xmlParameter.Name;
            FileVersion = xmlParameter.FileVersion;
            Paras = xmlParameter.Paras;
		}
	}
}
