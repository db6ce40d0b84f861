/*
 * Converts between servo parameter values and the 16-bit Modbus registers described by
 * RealParaItem. BitWrite and BitRead insert or extract a bit field within one register. A 32-bit
 * value spans two registers: WritePulseParas splits it and ReadPulseParas joins it, either as
 * 16-bit halves or as base-10000 halves depending on the serial number. TarValue and WriteBit
 * build values to write, fetching current register contents through a caller-supplied function,
 * and the DataProcessing overloads turn read registers into ServoParaVal lists.
 */
namespace Utility
{
    using System;
    using System.Collections.Generic;

    using Utility.ServoDataStructure;
    /// <summary>
    /// 数据处理
    /// </summary>
    public class ReadwriteOperation
    {

        /// <summary>
        /// 位写
        /// </summary>
        /// <param name="tarvalue"></param>
        /// <param name="stavalue"></param>
        /// <param name="bitStart"></param>
        /// <param name="bitLength"></param>
        /// <returns></returns>
        public static short BitWrite(short tarvalue, short stavalue, int bitStart, int bitLength)
        {
            //保存被写入的值
            short data1 = tarvalue;
            #region
            // A field may reach bit 15 but not past it; start 12 with length 4 is accepted, start
            // 13 with length 4 throws.
            if (bitStart + bitLength > 16)
            {
                throw new Exception(Lang.Tr("超出范围，确认起始位和位长度"));
            }
            // Builds a mask of bitLength set bits from bitStart: each pass shifts left and ORs the
            // start bit back in. For start 4, length 3 the mask grows 0x10, 0x30, 0x70, and
            // writing 5 into 0x1234 gives (0x50 & 0x70) | (0x1234 & ~0x70) = 0x1254.
            short data3 = 1;
            data3 <<= bitStart;
            //用来保存起始运算值
            short data4 = data3;
            for (int i = 0; i < bitLength - 1; i++)
            {
                data3 <<= 1;
                data3 = (short)(data4 | data3);
            } 
            #endregion
            //将tarvalue写入stavalue.
            stavalue = (short)(((data1 << bitStart) & data3) | (stavalue & (~data3)));
            // Only the field's bits are taken from tarvalue; bits outside the mask keep their old
            // value from stavalue.
            return stavalue;
        }


        /// <summary>
        /// 位读有符号
        /// </summary>
        /// <param name="stavalue"></param>
        /// <param name="bitStart"></param>
        /// <param name="bitLength"></param>
        /// <returns></returns>
        public static short BitRead(short stavalue, int bitStart, int bitLength)
        {
            // An unsigned copy makes the right shift zero-fill and the compound shifts drop bits
            // above 16, so for lengths under 16 the result is never negative.
            ushort result = (ushort)stavalue;
            #region
            if (bitStart + bitLength > 16)
            {
                throw new Exception(Lang.Tr("超出范围，确认起始位和位长度"));
            } 
            #endregion
            //先左移再右移，将所求的高位变为最高位，再将所求的部分变为最低位
            result <<= 16 - (bitStart + bitLength);
            // Example: 0x1254 with start 4, length 3 shifts left 9 to 0xA800, then right 13 to 5.
            result >>= 16 - bitLength;
            return (short)result;
        }

        /// <summary>
        /// 位读无符号
        /// </summary>
        /// <param name="stavalue"></param>
        /// <param name="bitStart"></param>
        /// <param name="bitLength"></param>
        /// <returns></returns>
        public static bool BitsRead(short stavalue, int bitStart, int bitLength)
        {
            // True only when the field equals exactly 1; a two-bit field holding 3 reads as false.
            return BitRead(stavalue,bitStart,bitLength) == 1;
        }

        /// <summary>
        /// 数据分组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<int> Gouping(List<int> data)
        {
            // Returns the length of each run of consecutive ascending values; [10, 11, 12, 20, 21]
            // gives [3, 2]. Empty input gives an empty list, and a repeated value starts a new
            // run.
            List<int> allFormLeng = new List<int>();
            int num = 1;
            for (int i = 0; i < data.Count; i++)
            {
                if (i != data.Count - 1)
                {
                    if (data[i + 1] - data[i] == 1)
                    {
                        // 连续的地址数
                        num++;
                    }
                    else
                    {
                        allFormLeng.Add(num);
                        num = 1;
                    }
                }
                else
                {
                    allFormLeng.Add(num);
                }
            }
            return allFormLeng;
        }

        /// <summary>
        /// Turns param's values into the words to write, pairing realparam[j] with param[k]. Bit
        /// fields are merged into their register, length 0 keeps its value, and a 32-bit entry
        /// becomes two words, so k takes an extra step to stay aligned with j.
        /// </summary>
        public static void TarValue(List<RealParaItem> realparam, ref List<ServoParaVal> param, Func<ushort, int, short[]> action = null)
        {
            short[] startval = new short[1];
            ushort index = 0; int repeatnum = 0;
            int j = 0; int k = 0;
            while (j < realparam.Count)
            {
                if (realparam[j].BitLength != 0 && realparam[j].BitLength != 32)
                {
                    // A register is read once per address; consecutive entries sharing an address
                    // keep merging into the same startval, so they must be adjacent.
                    if ((startval[0] == 0 && index == 0) || index != realparam[j].ModbusAddress)
                    {
                        repeatnum = 0;
                        short[] tb = new short[1];
                        index = realparam[j].ModbusAddress;
                        if (action != null)
                        {
                            // Reads the one register at that address so other fields' bits
                            // survive; with no function the merge starts from zero.
                            tb = action(index, 1);
                        }
                        startval = tb;
                        startval[0] = ReadwriteOperation.BitWrite((short)param[k].Value, startval[0], realparam[j].StartBit, realparam[j].BitLength);
                        param[k].Value = startval[0];
                    }
                    else
                    {
                        // repeatnum counts earlier entries at this address, and each merge copies
                        // the newest register back to them, so all end holding the same fully
                        // merged word.
                        repeatnum++;
                        startval[0] = BitWrite((short)param[k].Value, startval[0], realparam[j].StartBit, realparam[j].BitLength);

                        param[k].Value = startval[0];
                        for (int i = 1; i <= repeatnum; i++)
                        {
                            param[k - i].Value = param[k].Value;
                        }
                    }
                }
                if (realparam[j].BitLength == 32)
                {
                    // The low word replaces param[k] and the high word is inserted at k + 1.
                    List<int> plusepara = WritePulseParas(realparam[j].SerialNumber, param[k].Value);
                    ServoParaVal servoPara = new ServoParaVal { Value = plusepara[1] };
                    param.Insert(k+1, servoPara);
                    param[k].Value = plusepara[0];
                    k++;
                }
                j++;k++;
            }
        }

        /// <summary>
        /// 读脉冲参数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static int ReadPulseParas(string serialnum, int value, int data)
        {
            // For the three serials named in JudgeParaMergWay, value is the high word and data the
            // low one, masked to drop sign extension: 1 and 2 give 65538. Other serials use base
            // 10000: 12 and 3456 give 123456.
            if (!JudgeParaMergWay(serialnum))
            {
                return (data = (data & 0xFFFF) | (value << 16));
            }
            else
            {
                return (data = data + (value * 10000));
            }
        }

        /// <summary>
        /// 判断指定参数是否为exe特殊处理
        /// </summary>
        /// <param name="serialNum"></param>
        /// <returns></returns>
        private static bool JudgeParaMergWay(string serialNum)
        {
            // True selects the base-10000 split in both WritePulseParas and ReadPulseParas.
            return serialNum != "P0-34～P0-35" && serialNum != "U4-17～U4-18" && serialNum != "U4-19～U4-20";
        }

        /// <summary>
        /// 写入脉冲参数
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static List<int> WritePulseParas(string serialnum, int value)
        {
            List<int> data = new List<int>();
            // Low part first: 123456 gives [3456, 12]; since % and / truncate toward zero, -123456
            // gives [-3456, -12], which joins back to -123456.
            if (JudgeParaMergWay(serialnum))
            {
                data.Add(value % 10000);
                data.Add(value / 10000);
            }
            else
            {
                // Low word first: 0x00010002 gives [2, 1]. The high mask is computed as long, so
                // -1 gives [65535, 65535].
                data.Add(value & 0x0000ffff);
                data.Add((int)((value & 0xffff0000) >> 16));
            }
            return data;
        }

        /// <summary>
        /// 读位
        /// </summary>
        /// <param name="item"></param>
        /// <param name="stavalue"></param>
        /// <returns></returns>
        public static int ReadBits(RealParaItem item, int stavalue)
        {
            #region
            if (item.BitLength == 0 || item.BitLength == 32 || item.BitLength == 64)
            {
                return stavalue;
            } 
            #endregion
            return ReadwriteOperation.BitRead((short)stavalue, item.StartBit, item.BitLength);
        }

        /// <summary>
        /// 位写
        /// </summary>
        /// <param name="item"></param>
        /// <param name="arr"></param>
        /// <returns></returns>
        public static short[] WriteBit(RealParaItem item, int arr, Func<ushort, int, short[]> actionFunc)
        {
            // Length 0 sends the value without reading the device, a bit field is merged into the
            // register read through actionFunc, and other lengths become two words, low first.
            short[] wval = new short[1];
            if (item.BitLength == 0)
            {
                wval[0] = (short)arr;
                return wval;
            }
            if (item.BitLength != 32)
            {
                wval = actionFunc(item.ModbusAddress, 1);
                arr = ReadwriteOperation.BitWrite((short)arr, wval[0], item.StartBit, item.BitLength);
                return new short[] { (short)arr };
            }
            List<int> writeval = WritePulseParas(item.SerialNumber, arr);
            return new short[] { (short)writeval[0], (short)writeval[1] };
        }


        /// <summary>
        /// 将读取到的数据转换为与参数相对应的数据
        /// </summary>
        /// <param name="item"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<ServoParaVal> DataProcessing(List<RealParaItem> paras, List<short> data,
            List<ServoParaVal> sparam)
        {
            // includpara indexes registers in data while param walks paras and sparam, which must
            // line up entry for entry; the loop stops when either runs out.
            List<ServoParaVal> para = new List<ServoParaVal>();
            for (int includpara = 0, param = 0; includpara < data.Count && param < paras.Count; includpara++, param++)
            {
                if (paras[param].BitLength == 32 || paras[param].BitLength == 64)
                {
                    // 位长度等于32时，需要读取2个modbus地址；为64时需要读取4个
                    if (paras[param].BitLength == 32)
                    {
                        para.Add(new ServoParaVal(
                            sparam[param].SerialNumber,
                            //读取的时候: 转换成脉冲值，再进行拼装
                            ReadPulseParas(
                            sparam[param].SerialNumber,
                            ReadwriteOperation.TypeConversion(data[includpara + 1], paras[param].IsUnsigned),
                            ReadwriteOperation.TypeConversion(data[includpara], paras[param].IsUnsigned))));
                        // Joins data[includpara] as low and the next register as high, then skips
                        // that second register.
                        includpara++;
                    }
                    if (paras[param].BitLength == 64)
                    {
                        para.Add(new ServoParaVal(sparam[param].SerialNumber, (int)data[includpara]));
                        para.Add(new ServoParaVal("", (int)data[includpara + 1]));
                        para.Add(new ServoParaVal("", (int)data[includpara + 2]));
                        para.Add(new ServoParaVal("", (int)data[includpara + 3]));
                        // When another entry follows, the fifth register is emitted for it and
                        // that entry is skipped.
                        if (param + 1 < sparam.Count)
                        {
                            para.Add(new ServoParaVal(sparam[param + 1].SerialNumber, (int)data[includpara + 4]));
                            param++;
                        }
                        includpara += param + 1 < sparam.Count ? 4 : 2;
                    }
                }
                else
                {
                    para.Add(new ServoParaVal(
                        sparam[param].SerialNumber,
                        ReadwriteOperation.ReadBits(paras[param], ReadwriteOperation.TypeConversion(data[includpara], paras[param].IsUnsigned))));
                }
            }
            return para;
        }

        /// <summary>
        /// 将读取到的数据转换为与参数相对应的数据
        /// </summary>
        /// <param name="item"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static List<ServoParaVal> DataProcessing(List<RealParaItem> paras, short[] data, List<string> paramNames)
        {
            List<ServoParaVal> para = new List<ServoParaVal>();
            for (int i = 0; i < paras.Count; i++)
            {
                // m, the first name contained in the serial number, indexes data directly, so data
                // must follow paramNames order; a shorter name listed earlier can match first, and
                // unmatched entries give no output.
                int m = paramNames.FindIndex(p => paras[i].SerialNumber.Contains(p));
                if (m != -1)
                {
                    #region
                    if (paras[i].BitLength == 32 || paras[i].BitLength == 64)
                    {
                        // 位长度等于32时，需要读取2个modbus地址；为64时需要读取4个
                        if (paras[i].BitLength == 32)
                        {
                            para.Add(new ServoParaVal(
                                paras[i].SerialNumber,
                                //读取的时候: 转换成脉冲值，再进行拼装
                                ReadwriteOperation.ReadPulseParas(
                                paras[i].SerialNumber,
                                    ReadwriteOperation.TypeConversion(data[m + 1], paras[i].IsUnsigned),
                                    ReadwriteOperation.TypeConversion(data[m], paras[i].IsUnsigned))));
                        }

                        if (paras[i].BitLength == 64)
                        {
                            para.Add(new ServoParaVal(paras[i].SerialNumber, (int)data[m]));
                            para.Add(new ServoParaVal("", (int)data[m + 1]));
                            para.Add(new ServoParaVal("", (int)data[m + 2]));
                            para.Add(new ServoParaVal("", (int)data[m + 3]));
                        }
                    }
                    else
                    {
                        para.Add(new ServoParaVal(
                            paras[i].SerialNumber,
                            ReadwriteOperation.ReadBits(paras[i], ReadwriteOperation.TypeConversion(data[m], paras[i].IsUnsigned))));
                    }
                    #endregion
                }
            }
            return para;
        }

        /// <summary>
        /// 数据类型转换
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isUnsigned"></param>
        /// <returns></returns>
        public static int TypeConversion(short data, bool isUnsigned)
        {
            // Example: register value -1 stays -1 when signed and becomes 65535 when unsigned.
            if (!isUnsigned)
            {
                return data;
            }
            return (ushort)data;
        }
    }
}
