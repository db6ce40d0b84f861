/*
 * Holds the integer ids of the chosen motor and driver search options. It is kept as a project's
 * MotorSearchInfo and written with it.
 */
using System;
using System.Windows.Forms;

namespace MotorSelection.Definition.Class
{
    /// <summary>
    /// 匹配规则对应id
    /// </summary>
    [Serializable]
    public class MotorSearch
    {
        public int MotorSerial;
        public int InertiaType;
        public int CableInterfaceType;
        public int Flange;
        public int OilSeal;
        public int EncoderType;
        public int Brake;
        public int UseVoltage;
        /// <summary>
        /// NewSearch sets no default for this or the fields below, so in a new project they start
        /// at zero.
        /// </summary>
        public int StepDriverMotorType;  
        public int StepDriverFlange;
        public int DriveType;            //驱动器通信方式  脉冲 EtherCat QIK
        public int UseTypicalVoltage;    //驱动器额定电压   24V 220V
        public int ZPhaseSignal;//驱动器是否有Z相信号（是否有编码器）
    }
}
