using System;
using UnitType = MotorSelection.Definition.Enum.UnitProcess.UnitType;

namespace MotorSelection.Definition.Class
{
    /// <summary>
    /// 单位类
    /// </summary>
    class Unit
    {
        /// <summary>
        /// 单位名称
        /// </summary>
        public string Name;
        /// <summary>
        /// 单位对应的物理量类型（转化为标准单位：转速rpm，长度mm，力量N，转矩N*m，质量kg,惯量10^-4kg*m^2,时间s ）
        /// </summary>
        public UnitType Type;
    }
}
