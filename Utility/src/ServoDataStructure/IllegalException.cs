/*
 * Keeps its message in ErrMsg, set only by the constructor; the base Message stays at its default.
 */
using System;

namespace Utility.ServoDataStructure
{
    /// <summary>
    /// 不符合参数定义标准
    /// </summary>
    public class IllegalException : Exception
    {
        public string ErrMsg { get; private set; }
        public IllegalException(string msg)
        {
            ErrMsg = msg;
        }
    }
}
