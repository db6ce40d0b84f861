/*
 * Holds status register types and related parameter strings. ReadStatusRegisterTypeXml replaces
 * both lists with those Comm.GetAutoTuneParas returns when given the two register file names.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
	public class AutoTuneParas
	{
		[XmlArray, XmlArrayItem(typeof(ServoStatusRegister))]
		public List<ServoStatusRegister> AllRegisterTypes = new List<ServoStatusRegister>();
		public List<string> RelatedParas = new List<string>();
		public void ReadStatusRegisterTypeXml()
		{
            var paras = Comm.GetAutoTuneParas("NewStatusRegister.xml", "StatusRegister.xml");
            AllRegisterTypes = paras.AllRegisterTypes;
            RelatedParas = paras.RelatedParas;
		}
	}
}
