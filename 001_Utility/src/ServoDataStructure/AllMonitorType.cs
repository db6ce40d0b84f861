namespace Utility.ServoDataStructure
{
    using System.Collections.Generic;

    using System.Xml.Serialization;
    using Utility;                
    /// <summary>
    /// 获取类的信息
    /// </summary>
    public class AllMonitorType
    {
        /// <summary>
        /// Tells XmlSerializer which element type to use for items in the list.
        /// </summary>
        [XmlArrayItem(typeof(MonitorSNXml))]
        public List<MonitorSNXml> AllTypes = new List<MonitorSNXml>();
        
        public void ReadMonitorXml()
        {
            // The cast assumes the loader returns an AllMonitorType instance. The loaded list
            // replaces AllTypes rather than being added to it.
            object allMonitorTypeXml = Comm.GetAllMonitorType("ServoMonitor.xml");
            this.AllTypes = ((AllMonitorType)allMonitorTypeXml).AllTypes;
        }

        public void ReadPortParamsXml()
        {
            object allMonitorTypeXml = Comm.GetAllMonitorType("ServoPortParams.xml");
            this.AllTypes = ((AllMonitorType)allMonitorTypeXml).AllTypes;
        }
    }
}
