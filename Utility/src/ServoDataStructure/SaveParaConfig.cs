/*
 * Serializable wrapper for a list of saved Config objects, one XML array item per Config.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
    public class SaveParaConfig
    {
        [XmlArrayItem(typeof (Config))]
        public List<Config> SaveConfig = new List<Config>();
    }
}
