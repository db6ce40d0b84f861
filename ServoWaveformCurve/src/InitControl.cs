/*
 * Fills the waveform tool's controls from the connected servo's device info: sampled registers,
 * trigger modes, sampling rates, saved parameter configurations, axis and station lists, trigger
 * conditions and plot colors. Each public method reads device data through WaveformCurveComm or
 * InteractiveInterface, picks or builds a list of ItemStruct entries, and passes it to the
 * InitCombox extension on the target control. InitAllComboBox also keeps its chosen register list
 * in the shared static SampRegVal. IsDs3Float is read at call time, so it must hold its value
 * before InitAllComboBox runs. Trigger modes are refilled only when their values differ from the
 * box's current items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Utility.ServoDataStructure;
using Utility;

namespace ServoWaveformCurve
{
    /// <summary>
    /// 初始化控件数据.
    /// </summary>
    public class InitControl
    {
        /// <summary>定义需要触发的寄存器值</summary>
        public static List<ItemStruct> SampRegVal = new List<ItemStruct>();

        /// <summary> 是否是Ds3浮点机</summary>
        public static bool IsDs3Float = false;

        /// <summary>
        /// 初始化所有的采样量，
        /// </summary>
        /// <param name="slaveAdd">站号.</param>
        /// <param name="data">Combbox控件.</param>
        public static void InitAllComboBox(byte slaveAdd, List<ComboBox> data)
        {
            // ReadSampRegs loads every register set, and the servo type below decides which entry
            // of Serials is used.
            RealRegConfig allSampRegCfg = new RealRegConfig();
            allSampRegCfg.ReadSampRegs();
            DeviceInfo mDeviceInfo = WaveformCurveComm.GetDeviceInfo();

            // The index comes from Servotype: the three listed DS3 models, or any DS3 when
            // IsDs3Float is true, use Serials[2]; other DS3 types use Serials[0]; a null or
            // non-DS3 type uses Serials[1]. Example: "DS3-20P4-PNA" picks 2, and a type without
            // "DS3" picks 1.
            List<ItemStruct> sampRegs;
            // DS3机器型号特殊处理
            if ((mDeviceInfo.Servotype != null) && mDeviceInfo.Servotype.Contains("DS3"))
            {
                //DS3-20P2/DS3-20P4/DS3-20P7 及DS3浮点机 用这份参数表
                if (mDeviceInfo.Servotype == "DS3-20P2-PNA" || mDeviceInfo.Servotype == "DS3-20P4-PNA" ||
                    mDeviceInfo.Servotype == "DS3-20P7-PTA" || IsDs3Float)
                {
                    sampRegs = allSampRegCfg.Serials[2].CombReg;
                }
                else
                {
                    sampRegs = allSampRegCfg.Serials[0].CombReg;
                }
            }
            else
            {
                sampRegs = allSampRegCfg.Serials[1].CombReg;
            }

            // 保存采样量控件数据内容
            InitControl.SampRegVal = sampRegs;

            // Every box is given the same list reference that was stored in SampRegVal.
            foreach (var comboBox in data)
            {
                comboBox.InitCombox(sampRegs);
            }
        }

        /// <summary>
        /// 采样触发模式的默认选项
        /// </summary>
        private static readonly List<ItemStruct> Items = new List<ItemStruct>()
        {
            new ItemStruct(string.Format("1-{0}", Lang.Tr("手动触发")), 1),
            new ItemStruct(string.Format("2-{0}", Lang.Tr("运动触发")), 2),
            new ItemStruct(string.Format("3-{0}", Lang.Tr("条件触发")), 3),
            new ItemStruct(string.Format("4-{0}", Lang.Tr("使能触发")), 4),
            new ItemStruct(string.Format("5-{0}", Lang.Tr("信号触发")), 5),
            new ItemStruct(string.Format("6-{0}", Lang.Tr("报警触发")), 6),
            new ItemStruct(string.Format("8-{0}", Lang.Tr("关使能触发")), 8),
        };

        /// <summary>
        /// 初始化采样触发模式.
        /// </summary>
        /// <param name="slaveAdd">站号</param>
        /// <param name="a">采样触发模式的combo控件.</param>
        public static void InitSampMode(byte slaveAdd, ComboBox a)
        {
            // Device info is read before the port check but is only used when a port is open.
            var mDeviceInfo = WaveformCurveComm.GetDeviceInfo();

            // Copy the defaults so the appends and Clear below never change the shared Items list.
            var modes = new List<ItemStruct>(Items);

            // With the port closed, the default list is used as it is; the device-specific steps
            // run only when a port is open.
            if (InteractiveInterface.IsSerialPortOpen())
            {
                // Normal DS5 units and drives without P8-16 keep the defaults, plus an extra
                // value-8 entry when Check2 holds.
                if (mDeviceInfo.IsNormalDS5() || !InteractiveInterface.IsExistParam("P8-16"))
                {
                    // 伺服上电后的关使能触发, 老的驱动器不存在P8-16参数
                    if (mDeviceInfo.Check2())
                    {
                        modes.Add(new ItemStruct(string.Format("8-{0}", Lang.Tr("关使能触发")), 8));
                    }
                }
                else
                {
                    // When P8-16 exists, its option list decides the modes instead of the
                    // defaults.
                    var paramIfc = InteractiveInterface.GetParamInfo("P8-16");
                    if (paramIfc.Items.Count == 0)
                    {
                        // Without option data, an extra value-8 entry is added only when the servo
                        // serial number is 31.
                        if (WaveformCurveComm.GetServoSerialNum() == 31)
                        {
                            modes.Add(new ItemStruct(string.Format("8-{0}", Lang.Tr("关使能触发")), 8));
                        }
                    }
                    else
                    {
                        // The device's own options replace the defaults. Each option whose value
                        // matches a default entry takes that default's localized "n-name" text,
                        // and any other option keeps the device's text. Example: a device option
                        // valued 2 becomes the default "2-…" entry.
                        modes.Clear();
                        paramIfc.Items.ForEach(o =>
                        {
                            int i = Items.FindIndex(obj => (int)obj.Value == (int)o.Value);
                            modes.Add(i != -1 ? Items[i] : o);
                        });
                    }
                }
                
                // Only the last entry with value 8 is dropped, so earlier value-8 entries stay.
                // Example: the defaults plus an appended 8 lose the appended entry and keep the
                // one copied from Items.
                int offEnableIndex = modes.FindLastIndex(item => (int)item.Value == 8);
                if (offEnableIndex != -1)
                {
                    modes.RemoveAt(offEnableIndex);
                }
            }

            // 重置combobox控件，而不重新创建控件是为了减少时间开销
            if (!IsSameItemStructs(a, modes))
            {
                a.InitCombox(modes);
            }
        }

        /// <summary>比较两个ItemStruct的内容是否相同.</summary>
        /// <param name="comb">Comb控件.</param>
        /// <param name="itemStructs">用于比较的ItemStruct集合.</param>
        /// <returns>返回一个布尔值：如果内容相同，返回真.</returns>
        private static bool IsSameItemStructs(ComboBox comb, List<ItemStruct> itemStructs)
        {
            // Different counts mean the box must be refilled.
            if (comb.Items.Count != itemStructs.Count)
            {
                return false;
            }

            // Only Value is compared, position by position, so lists with the same values in the
            // same order count as equal even if their texts differ. Every item in the box must be
            // an ItemStruct for the cast to succeed.
            for (int i = 0; i < comb.Items.Count; i++)
            {
                var item = (ItemStruct)comb.Items[i];

                // 比较对应项的值
                if (!itemStructs[i].Value.Equals(item.Value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 初始化采样频率.
        /// </summary>
        /// <param name="slaveAdd">站号.</param>
        /// <param name="a">采样频率的combo控件.</param>
        public static void InitSampleFre(byte slaveAdd, ComboBox a)
        {
            DeviceInfo mDeviceInfo = WaveformCurveComm.GetDeviceInfo();
            // In each list, the label times its value gives one constant. With SerialNo 49 and
            // Servoseries below 51, series 31 uses 24000 (e.g. 4000 × 6) and other series use 8000
            // (e.g. 800 × 10). Every other device uses 36000 (e.g. 9000 × 4).
            if (mDeviceInfo.Servoseries < 51 && mDeviceInfo.SerialNo == 49)
            {
                if (mDeviceInfo.Servoseries == 31)
                {
                    var items = new[]
                    {
                        new ItemStruct("24000", 1),
                        new ItemStruct("12000", 2),
                        new ItemStruct("8000", 3),
                        new ItemStruct("6000", 4),
                        new ItemStruct("4000", 6),
                        new ItemStruct("3000", 8),
                        new ItemStruct("2400", 10),
                        new ItemStruct("2000", 12),
                        new ItemStruct("1000", 24),
                        new ItemStruct("600", 40),
                        new ItemStruct("400", 60),
                        new ItemStruct("200", 120),
                        new ItemStruct("100", 240), 
                    };
                    a.InitCombox(items);
                }
                else
                {
                    var items = new[]
                    {
                        new ItemStruct("8000", 1),
                        new ItemStruct("4000", 2),
                        new ItemStruct("2000", 4),
                        new ItemStruct("1000", 8),
                        new ItemStruct("800", 10),
                        new ItemStruct("400", 20),
                        new ItemStruct("200", 40),
                        new ItemStruct("100", 80),
                    };
                    a.InitCombox(items);
                }
            }
            else
            {
                var items = new[]
                {
                    new ItemStruct("36000", 1),
                    new ItemStruct("18000", 2),
                    new ItemStruct("12000", 3),
                    new ItemStruct("9000", 4),
                    new ItemStruct("6000", 6),
                    new ItemStruct("4000", 9),
                    new ItemStruct("3600", 10),
                    new ItemStruct("2000", 18),
                    new ItemStruct("1000", 36),
                    new ItemStruct("600", 60),
                    new ItemStruct("400", 90),
                    new ItemStruct("200", 180),
                    new ItemStruct("100", 360),
                };
                a.InitCombox(items);
            }
        }

        /// <summary>
        /// 初始化绘图线的颜色.
        /// </summary> 
        /// <param name="data">按钮控件集合.</param>
        /// <param name="colors">画法颜色集合.</param>
        public static void InitColor(List<Button> data, List<Color> colors)
        {
            // Buttons and colors are paired by index, so colors needs at least as many entries as
            // data.
            for (int h = 0; h < data.Count; h++)
            {
                data[h].BackColor = colors[h];
            }
        }

        /// <summary>
        /// 初始化保存参数的配置.
        /// </summary>
        /// <param name="slaveAdd">站号.</param>
        /// <param name="a">保存参数的配置Combox.</param>
        public static void InitSaveConfig(byte slaveAdd, ComboBox a)
        {
            var di = WaveformCurveComm.GetDeviceInfo();

            // Series 31 and 30 with SerialNo 49 replace the type name in the file name with DS3E_L
            // and DS3; any other device uses Servotype as it is.
            string servoName = di.Servotype;
            if (di.Servoseries == 31 && di.SerialNo == 49)
            {
                servoName = "DS3E_L";
            }

            if (di.Servoseries == 30 && di.SerialNo == 49)
            {
                servoName = "DS3";
            }

            // 配置文件路径: 启动目录/Ds3_1.0.0_Config.xml
            var path = string.Format("{0}/{1}_{2}_Config.xml", Application.StartupPath, servoName, di.Firmversion); 

            // config is passed by ref, so XMLFile.Read can store the loaded object in it.
            object config = new SaveParaConfig();

            // 文件不存在，无需序列化
            if (!File.Exists(path))
            {
                // Returning here skips InitCombox, so the box keeps whatever items it had.
                return;
            }

            // 若文件存在，但序列化失败，则之后相关操作无法进行
            if (!XMLFile.Read(ref config, path))
            {
                // A failed read likewise leaves the box unchanged.
                return;
            }

            // If the loaded object is not a SaveParaConfig, args is null and the box is filled
            // with an empty list.
            var args = config as SaveParaConfig;

            var structs = new List<ItemStruct>();
            if (args != null)
            {
                foreach (var item in args.SaveConfig)
                {
                    // Only Name is set; Value keeps its default.
                    structs.Add(new ItemStruct()
                    {
                        Name = item.Name
                    });
                }
            }

            a.InitCombox(structs);
        }

        /// <summary>
        /// 初始化保存参数的配置.
        /// </summary>
        /// <param name="slaveAdd">站号.</param>
        /// <param name="a">保存参数的配置Combox.</param>
        public static void InitSaveConfig(byte slaveAdd, ToolStripComboBox a)
        {
            // Same steps as the ComboBox overload, but for a toolbar combo box, so any change to
            // the file-name rules must be made in both.
            var di = WaveformCurveComm.GetDeviceInfo();

            string servoName = di.Servotype;
            if (di.Servoseries == 31 && di.SerialNo == 49)
            {
                servoName = "DS3E_L";
            }

            if (di.Servoseries == 30 && di.SerialNo == 49)
            {
                servoName = "DS3";
            }

            // 配置文件路径: 启动目录/Ds3_1.0.0_Config.xml
            var path = string.Format("{0}/{1}_{2}_Config.xml", Application.StartupPath, servoName, di.Firmversion);

            object config = new SaveParaConfig();

            // 文件不存在，无需序列化
            if (!File.Exists(path))
            {
                return;
            }

            // 若文件存在，但序列化失败，则之后相关操作无法进行
            if (!XMLFile.Read(ref config, path))
            {
                return;
            }

            var args = config as SaveParaConfig;

            var structs = new List<ItemStruct>();
            if (args != null)
            {
                foreach (var item in args.SaveConfig)
                {
                    structs.Add(new ItemStruct() { Name = item.Name });
                }
            }
            a.InitCombox(structs);
        }

        /// <summary>
        /// Supplies the names for InitStationNo's items, picked by axis index.
        /// </summary>
        private static readonly string[] AxisName = new string[] { "X", "Y", "Z" };

        /// <summary>
        /// 初始化绘图轴的组态.
        /// </summary>
        /// <param name="datas">绘图Combbox控件.</param>
        public static void InitDisplayAxis(List<ComboBox> datas)
        {
            // Values 0 to 3 are the axis indexes of Axis1 to Axis4.
            var axes = new[] { new ItemStruct("Axis1", 0), new ItemStruct("Axis2", 1), new ItemStruct("Axis3", 2), new ItemStruct("Axis4", 3) };

            foreach (var comboBox in datas)
            {
                comboBox.InitCombox(axes);
            }

            // Selecting index 0 after filling makes each box show Axis1.
            for (int i = 0; i < datas.Count; i++)
            {
                datas[i].SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 初始化伺服的站号.
        /// </summary>
        /// <param name="datas">绘图Combbox控件.</param>
        public static void InitStationNo(List<ComboBox> datas)
        {
            // One item per entry returned by GetAxisCount, valued 0, 1, 2… and named from AxisName
            // at the same index.
            var slaves = InteractiveInterface.GetAxisCount();

            var axisItems = new ItemStruct[slaves.Count];
            for (var j = 0; j < axisItems.Length; j++)
            {
                axisItems[j] = new ItemStruct(AxisName[j], j);
            }

            foreach (var comboBox in datas)
            {
                comboBox.InitCombox(axisItems);
            }

            for (int i = 0; i < datas.Count; i++)
            {
                datas[i].SelectedIndex = 0;
            }
        }

        /// <summary>初始化触发条件参数</summary>
        /// <param name="a">触发条件combo控件</param>
        internal static void InitTriggerConditions(ComboBox a)
        {
            // Greater-than maps to 1 and less-than maps to 0xffff (65535).
            var items = new[]
                {
                    new ItemStruct(Lang.Tr("大于触发阈值"), 1), 
                    new ItemStruct(Lang.Tr("小于触发阈值"), 0xffff), 
                };
            a.InitCombox(items);
        }
    }
}
