using System;

namespace MotorSelection.Definition.Class
{    
    /// <summary>
    /// 电机选型等级设置数据
    /// </summary>
    public class LevelSet
    {
        /// <summary>
        /// 指标名
        /// </summary>
        public String Name;
        /// <summary>
        /// 值
        /// </summary>
        public double Val;
    }
}
