using System;

namespace ServoGainAdjustment.AutomaticTuning
{
    /// <summary>
    /// 伺服electronic gear ratio的值
    /// </summary>
    class ServoGearRatioPara
    {
        /// <summary>
        /// 站号
        /// </summary>
        public ushort SerialNumberModbus;
        /// <summary>
        /// 值数据
        /// </summary>
        public Int16[] Value;

        /// <summary>
        /// Value stays null with this constructor; the other one keeps the given array reference.
        /// </summary>
        public ServoGearRatioPara()
        {
        }

        public ServoGearRatioPara(ushort serialNumber, Int16[] val)
        {
            SerialNumberModbus = serialNumber;
            Value = val;
        }
    }
}
