/*
 * Reads the default tuning parameters of every given slave over Modbus and stores one list per
 * slave in TuningConfiguration.DefaultParaTune. func builds the parameter list for a slave, action
 * reads each value and reports progress, and the two run slave by slave in list order. One counter
 * is shared by every call of action, so progress runs from previous toward target across all
 * slaves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utility;
using Utility.ServoDataStructure;

namespace ServoGainAdjustment
{
    public class TurningData
    {
        /// <summary>
        /// 读取伺服默认调整属性
        /// </summary>
        /// <param name="slaveAdds">从机站号</param>
        /// <param name="processNotify">进度条通知</param>
        public static void ReadParaTune(List<byte> slaveAdds, System.Action<int> processNotify, int previous, int target)
        {
            Utility.Func<byte, List<ServoParaVal>> func = slave =>
            {
                var paraVals = new List<ServoParaVal>();
                string[] tunes =
                {
                    "P1-00",
                    "P1-01",
                    "P1-02",
                    "P1-10",
                    "P1-11",
                    "P1-12",
                    "P1-33",
                    "P2-00.0",
                    "P2-00.1",
                    "P2-00.2",
                    "P2-00.3",
                    "P2-03.0",
                    "P2-03.1",
                    "P2-03.2",
                    "P2-03.3",
                    "P2-35",
                    "P2-36",
                    "P2-37",
                    "P2-38",
                    "P2-39",
                    "P2-41",
                    "P2-42"
                };
                // The loops give 22 named entries plus P2-47 to P2-85 (39 more), so each slave has
                // 61 parameters.
                for (var i = 0; i < tunes.Length; i++)
                {
                    paraVals.Add(new ServoParaVal(tunes[i], 0));
                }

                //读取高级调整参数P2-47~P2-85
                for (var i = 47; i < 86; i++)
                {
                    paraVals.Add(new ServoParaVal("P2-" + i, 0));
                }
                return paraVals;
            };

            var count = 0;
            Utility.Action<byte, int, List<ServoParaVal>> action = (slaveAdd, c, paraVals) =>
            {
                //从档案中读取伺服参数值
                foreach (var paraVal in paraVals)
                {
                    //获取参数信息
                    RealParaItem realParaItem = InteractiveInterface.GetParamInfo(paraVal.SerialNumber);
                    // The parameter's Modbus address is written to 0x2E04 first, and then one
                    // register is read from 0x1F09. The value read is taken as that parameter's,
                    // so the two calls must stay in this order.
                    InteractiveInterface.WriteSingleRegister(slaveAdd, 0x2E04, realParaItem.ModbusAddress);
                    short[] readdata = InteractiveInterface.ReadHoldingRegisters(slaveAdd, 0x1F09, 1);

                    if (realParaItem.BitLength != 0)
                    {
                        readdata[0] = ReadwriteOperation.BitRead(readdata[0], realParaItem.StartBit, realParaItem.BitLength);
                    }
                    // Unsigned parameters are widened through ushort, so a raw -1 becomes 65535.
                    paraVal.Value = realParaItem.IsUnsigned ? (int) (ushort) readdata[0] : readdata[0];
                    if (processNotify != null)
                    {
                        // Example with previous 0, target 100 and two slaves: the divisor is
                        // 61*2=122, and the report with count 61 gives 6100/122=50. Count is read
                        // before it increments, so the first report is previous and the last,
                        // 12100/122=99, stays under target.
                        processNotify(previous + count++ * (target - previous) / (paraVals.Count * c));
                    }
                }

                TuningConfiguration.DefaultParaTune.Add(slaveAdd, paraVals);
            };
            slaveAdds.ForEach(s => action(s, slaveAdds.Count, func(s)));
        }
    }
}
