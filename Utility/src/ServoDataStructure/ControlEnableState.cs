using System;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
    /// <summary>
    /// 控件使能状态事件
    /// </summary>
    public class ControlEnableState : EventArgs
    {
        /// <summary>
        /// 控制控件使能装填
        /// </summary>
        public bool EnableState { get; set; }

        /// <summary>
        /// 控件使能状态构造函数
        /// </summary>
        /// <param name="state"></param>
        public ControlEnableState(bool state)
        {
            // Carries the new enabled flag to handlers.
            EnableState = state;
        }
    }

}
