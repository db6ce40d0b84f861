/*
 * Describes one drive parameter: its number, texts, range, Modbus address, optional bit field and
 * write state. The two ChangeStateColor overloads map ChangeState to a cell background colour. One
 * overload first checks whether the parameter applies to a given axis.
 */
using System.Collections.Generic;
using System.Drawing;
namespace Utility.ServoDataStructure
{
    /// <summary>
    /// 单个参数项
    /// </summary>
    public class RealParaItem
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string SerialNumber { get; set; }
        /// <summary>
        /// 名字
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }
        /// <summary>
        /// 默认值
        /// </summary>
        public int DefaultValue { get; set; }
        /// <summary>
        /// 以十六进制显示
        /// </summary>
        public bool IsHex { get; set; }
        /// <summary>
        /// 是否传正数
        /// </summary>
        public bool IsUnsigned { get; set; }
        /// <summary>
        /// 是否可以读写
        /// </summary>
        public bool IsWR { get; set; }
        /// <summary>
        /// 最小值
        /// </summary>
        public int Min { get; set; }
        /// <summary>
        /// 最大值
        /// </summary>
        public int Max { get; set; }
        /// <summary>
        /// 更改状态
        /// </summary>
        public int ChangeState { get; set; }
        /// <summary>
        /// 参数地址
        /// </summary>
        public ushort ModbusAddress { get; set; }
        /// <summary>
        /// 参数的起始位  只在位运算中用到
        /// </summary>
        public int StartBit { get; set; }
        /// <summary>
        /// 参数的占用位数，只在位运算中用到
        /// </summary>
        public int BitLength { get; set; }
        /// <summary>
        /// 参数是否隐藏，默认不隐藏
        /// </summary>
        public bool Hide { get; set; }
        /// <summary>
        /// 我们需要哪（几）个轴生效，参考驱动器的F00.01，默认为0表示显示
        /// </summary>
        public int AxisFitMode { get; set; }
        /// <summary>
        /// 适应的位驱动器
        /// </summary>
        public List<int> FitMode = new List<int>();
        /// <summary>
        /// Item entries attached to this parameter; none of the code here reads them.
        /// </summary>
        public List<ItemStruct> Items = new List<ItemStruct>();

        /// <summary>
        /// 根据参数的值来变是否可用
        /// </summary>
        /// <returns></returns>
        public Color ChangeStateColor(int offset, System.Func<bool> func)
        {
            // A nonzero AxisFitMode is cast to short and tested at offset through
            // ReadwriteOperation.BitsRead. When that returns false, Honeydew is returned and
            // ChangeState is never looked at.
            if (AxisFitMode != 0)
            {
                if (!ReadwriteOperation.BitsRead((short) AxisFitMode, offset, 1))
                {
                    return Color.Honeydew;
                }
            }
            // 1 and unknown values give White, 0 gives Moccasin, 3 gives LightPink, and 2 calls
            // func, giving Thistle on true and LightPink on false.
            switch (ChangeState)
            {
                /*0	可以正常修改；
                1	只读参数；
                2	立即生效可修改参数，需要有一个自定义消息，
                    便于用户在这种类型的参数改变后对其他相关元素进行修改。
                3	在激活之前不可读写
                */
                case 1:
                    return Color.White;
                case 0:
                    return Color.Moccasin;
                case 2:
                    // func is invoked only for state 2, so for other states it may be null.
                    return (func.Invoke() ? Color.Thistle : Color.LightPink);
                case 3:
                    return Color.LightPink;
                default:
                    return Color.White;
            }
        }
        /// <summary>
        /// Same colour mapping as the other overload, without the axis check.
        /// </summary>
        public Color ChangeStateColor(System.Func<bool> func)
        {
            switch (ChangeState)
            {
                /*0	可以正常修改；
                1	只读参数；
                2	立即生效可修改参数，需要有一个自定义消息，
                    便于用户在这种类型的参数改变后对其他相关元素进行修改。
                3	在激活之前不可读写
                */
                case 1:
                    return Color.White;
                case 0:
                    return Color.Moccasin;
                case 2:
                    return (func.Invoke() ? Color.Thistle : Color.LightPink);
                case 3:
                    return Color.LightPink;
                default:
                    return Color.White;
            }
        }
    }
}
