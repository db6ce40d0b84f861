using System;

namespace MotorSelection.Definition.Class
{
    /// <summary>
    /// 电机信息
    /// </summary>
    [Serializable]
    public class MotorInfo
    {
        /// <summary>
        /// 电机名称
        /// </summary>
        public String MotorName;
        /// <summary>
        /// 电机型号
        /// </summary>
        public int MotorSerial;
        /// <summary>
        /// 惯量类型
        /// </summary>
        public int InertiaType;
        /// <summary>
        /// 线缆接口类型
        /// </summary>
        public int CableInterfaceType;
        /// <summary>
        /// 法兰
        /// </summary>
        public int Flange;
        /// <summary>
        /// 油封
        /// </summary>
        public int OilSeal;
        /// <summary>
        /// 编码器类型
        /// </summary>
        public int EncoderType;
        /// <summary>
        /// 刹车
        /// </summary>
        public int Brake;
        /// <summary>
        /// 使用电压
        /// </summary>
        public int UseVoltage;
        /// <summary>
        /// 功率
        /// </summary>
        public double Power;
        /// <summary>
        /// 转子惯量
        /// </summary>
        public double RotorInertia;
        /// <summary>
        /// 额定转速
        /// </summary>
        public double RatedSpeed ;
        /// <summary>
        /// 最大转速
        /// </summary>
        public double MaximumSpeed;
        /// <summary>
        /// 额定转矩
        /// </summary>
        public double RatedTorque;
        /// <summary>
        /// 最大转矩
        /// </summary>
        public double MaximumTorque;
        /// <summary>
        /// 过载倍数
        /// </summary>
        public double OverloadMultiple;
        /// <summary>
        /// 额定电流
        /// </summary>
        public double RatedCurrent;
        /// <summary>
        /// 最大电流
        /// </summary>
        public double MaximumCurrent;
        /// <summary>
        /// 惯量倍数
        /// </summary>
        public double InertiaMultiple;
    }
}
