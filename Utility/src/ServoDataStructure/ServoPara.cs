/*
 * ServoParaVal holds one parameter value for one axis. ServoParaVals is a list of them that can
 * make a field-by-field copy.
 */
using System.Collections.Generic;
namespace Utility.ServoDataStructure
{
    [System.Serializable]
    public class ServoParaVal
    {
        /// <summary>
        /// 参数编号
        /// </summary>
        public string SerialNumber;
        /// <summary>
        /// 参数值
        /// </summary>
        public int Value;
        /// <summary>
        /// 参数所属的驱动器设备索引
        /// x轴：0，y轴：1，z轴：2
        /// </summary>
        public int AxisNum;

        public ServoParaVal()
        {
        }
        /// <summary>
        /// AxisNum stays 0 here; callers set it separately.
        /// </summary>
        public ServoParaVal(string serialNumber, int val)
        {
            SerialNumber = serialNumber;
            Value = val;
        }
        /// <summary>
        /// 编号相同且值不同，先判断编号是否一样
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool IsUnEqualValue(ServoParaVal param)
        {
            // Returns true only when the serial numbers match and the values differ. ("P01",5)
            // against ("P01",6) gives true, and against ("P02",6) gives false.
            if (SerialNumber == param.SerialNumber)
            {
                if (Value != param.Value)
                {
                    return true;
                }
            }
            return false;
        }
    }
    public class ServoParaVals:  List<ServoParaVal>
    {
        public List<ServoParaVal> DeepClone()
        {
            // Copies all three fields into new objects and keeps null entries as null; the result
            // is a plain List, not a ServoParaVals.
            return ConvertAll(o => o == null
                                       ? null
                                       : new ServoParaVal(o.SerialNumber, o.Value) { AxisNum = o.AxisNum });
        } 
    }
}
