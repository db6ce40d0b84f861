/*
 * Holds the operations the rest of the program relies on as public static delegate fields, which
 * other code assigns and callers invoke. These include Modbus register reads and writes, parameter
 * reads and writes, status checks, logging and timer control. Each field is null until assigned,
 * and invoking an unassigned one throws a NullReferenceException.
 */
namespace Utility
{
    using System;
    using System.Collections.Generic;

    using System.Windows.Forms;
    using Ionic.Zip;
    using Utility.ServoDataStructure;

    /// <summary>
    /// Modbus通信接口函数
    /// </summary>
    public class InteractiveInterface
    {
        // 无应答
        /// <summary>
        /// 写单个保持寄存器
        /// </summary>
        public static Action<byte, ushort, ushort> WriteSingleRegister;

        /// <summary>
        /// 写多个保持寄存器
        /// </summary>
        public static Action<byte, ushort, ushort[]> WriteMultipleRegisters;

        /// <summary>
        /// 读保持寄存器
        /// </summary>
        public static Func<byte, ushort, ushort, short[]> ReadHoldingRegisters;

        /// <summary>
        /// 读保持寄存器
        /// </summary>
        public static Func<byte, ushort, ushort, Action<int>, short[]> ReadHoldingRegistersWithAc;

        /// <summary>
        /// 自定义读保持寄存器
        /// </summary>
        public static Func<byte, uint, uint, Action<int>, short[]> CustomReadHoldingRegistersWithAc;

        /// <summary>
        /// 写多个参数模式
        /// </summary>
        public static Action<byte, List<ServoParaVal>> WriteMultParam;

        /// <summary>
        /// 写单个参数
        /// </summary>
        public static Action<byte, ServoParaVal> WriteSingleParam;

        /// <summary>
        /// 读多个参数模式
        /// </summary>
        public static Func<byte, List<ServoParaVal>, List<ServoParaVal>> ReadMultParam;

        /// <summary>
        /// 读单个参数
        /// </summary>
        public static Func<byte, ServoParaVal, ServoParaVal> ReadSingleParam;

        /// <summary>
        /// Returns a list of byte values, the same type as the first argument taken by the register
        /// and parameter delegates.
        /// </summary>
        public static Func<List<byte>> GetAxisCount;               
        /// <summary>
        /// SerialPort.ISOpen()
        /// </summary>
        public static Func<bool> IsSerialPortOpen;

        /// <summary>
        /// 伺服驱动是否匹配
        /// </summary>
        public static Func<byte, bool> IsEnable;

        /// <summary>
        /// 是否打开文件
        /// </summary>
        public static Func<bool> IsOpenFile;

        public static Func<string, bool> IsExistParam;

        /// <summary>
        /// 是否是手动编辑
        /// </summary>
        public static Func<bool> IsDs5C;

        /// <summary>
        /// 是否是接入型
        /// </summary>
        public static Func<bool> IsDf3E;

        public static Func<string, bool> IsLaterVersion;

        /// <summary>
        /// 读取报警状态
        /// </summary>
        public static Func<byte, bool> IsAlarm;

        // 信息日志打印接口
        public static Action<string> LogPringting;

        public static Action<string> LogReset;

        /// <summary>
        /// Yields the RealParaItem whose address, start bit and bit length ReadwriteOperation uses
        /// to pack and unpack a parameter.
        /// </summary>
        public static Func<string, RealParaItem> GetParamInfo;

        /// <summary>
        /// Both this and GetParamVal take a byte and a string and return a ServoParaVal.
        /// </summary>
        public static Func<byte, string, ServoParaVal> GetFirstParamInfo;

        public static Func<byte, string, ServoParaVal> GetParamVal;

        public static Action<byte, ServoParaVal> UpdataSingleParams;

        public static Action<byte, List<ServoParaVal>> UpdataMultParams;

        public static Action OpenTimer;

        public static Action CloseTimer;

        /// <summary>
        /// Has the (object, EventArgs) shape of a standard event handler, so a handler method can
        /// be assigned to it and invoked directly.
        /// </summary>
        public static Action<object, EventArgs> BlankingLabel;

    }
}
