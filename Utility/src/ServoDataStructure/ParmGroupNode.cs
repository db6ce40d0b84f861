/*
 * Base node of the parameter group tree; XmlInclude lets XmlSerializer read the leaf and child
 * subclasses in its place. FindParams throws a localized error unless a subclass overrides it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
    [XmlInclude(typeof(ParmGroupLeafNode))]
    [XmlInclude(typeof(ParmGroupChildNode))]
    public class ParmGroupNode
    {
        public string Name { get; set; }
		public string Name_En { get; set; }

        public virtual List<RealParaItem> FindParams(Func<string, RealParaItem> funcFindParams,Func<string,bool> funcIsExist)
        {
            throw new Exception(Lang.Tr("未实现"));
        }
    }
}
