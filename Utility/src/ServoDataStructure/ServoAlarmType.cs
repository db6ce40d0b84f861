/*
 * Describes one drive alarm: its code plus description, cause and remedy texts, each kept in a
 * default field and an _En variant.
 */
using System.Xml.Serialization;
namespace Utility.ServoDataStructure
{
    /// <summary>
    /// 驱动器报警类型
    /// </summary>
    public class ServoAlarmType
    {
        public string ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public string ErrorReason { get; set; }
        public string ErrorResolvent { get; set; }
        public string ErrorDescription_En { get; set; }
        public string ErrorReason_En { get; set; }
        public string ErrorResolvent_En { get; set; }
    }
}
