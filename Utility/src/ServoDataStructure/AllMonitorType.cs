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
            // The loaded list replaces AllTypes rather than being added to it.
            this.AllTypes = Comm.GetAllMonitorType("ServoMonitor.xml").AllTypes;
        }

        public void ReadPortParamsXml()
        {
            this.AllTypes = Comm.GetAllMonitorType("ServoPortParams.xml").AllTypes;
        }
    }
}
