/*
 * ServoStatusRegister names a status register by serial number with its description, and lists its
 * possible values. Each StatusValue gives a value's comment and classification, each with an _En
 * variant.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Utility.ServoDataStructure
{
    public class ServoStatusRegister 
    {
        public string SerialNumber { get; set; }
        public string NumberInfo { get; set; }
        public string NumberInfo_En { get; set; }

        /// <summary>
        /// One XML array item per possible register value.
        /// </summary>
        [XmlArrayItem(typeof(StatusValue))]
        public List<StatusValue> StatusValue = new List<StatusValue>();
    }
    public class StatusValue
    {
        public int Value { get; set; }
        public string Commentate { get; set; }
        public string Commentate_En { get; set; }
        public string Classified { get; set; }
        public string Classified_En { get; set; }
    }
}
