/*
 * Static helpers behind the servo waveform-sampling screen. They read and fill channel combo
 * boxes, turn channel codes into display names (including the three virtual channels -770, -769
 * and -2), and save or open .svm sample files through the sample data held by WaveformCurveComm.
 * They also write the P8 sampling parameters and a few raw registers to a drive, and scale trigger
 * thresholds and sample values between device units and display units. Each parameter writer
 * returns early when the serial port is closed, then goes through ParaWriteUpData, so the drive
 * and the local parameter copy are updated together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Utility;
using Utility.ServoDataStructure;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using ZedGraph;

namespace ServoWaveformCurve
{
    /// <summary>
    /// Holds no instance state: every member is static, and shared data such as the current sample
    /// set and device info is fetched from WaveformCurveComm on each call.
    /// </summary>
    public  class CurveUtility
    {
        /// <summary>
        /// Buffer size, in samples, of the drives picked out by the device-info test in
        /// MaxTimesByChannel; it is split across the enabled channels there.
        /// </summary>
        internal static readonly int Ds3Ds3EMaxBuf = 8192;

        private static int Ds5AftMaxBuf
        {
            get
            {
                // 32 * 1024 = 32768 with one axis, 128 * 1024 = 131072 with more than one.
                return InteractiveInterface.GetAxisCount().Count == 1 ? 32 * 1024 : 128 * 1024;
            }
        }

        /// <summary>
        /// 判断指定项是否在ComboBox的表项中
        /// </summary>
        /// <param name="comb"></param>
        /// <returns></returns>
        internal static bool IsExistNameInComboBox(ComboBox comb)
        {
            // Matches the box's typed Text against item names only, so text that equals an item's
            // Value but not its Name counts as absent.
            foreach (ItemStruct item in comb.Items)
            {
                if (item.Name == comb.Text)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        ///  判断指定项是否在ComboBox的表项中
        /// </summary>
        /// <param name="comb"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static bool IsExistNameInComboBox(ComboBox comb, short value)
        {
            foreach (ItemStruct item in comb.Items)
            {
                // Compares the decimal string forms, so short 770 matches an item whose Value
                // prints as "770".
                if (value.ToString() == item.Value.ToString())
                {
                    return true;
                }
            }

            return false;
        }

        internal static short GetCombbBoxVal(ComboBox a)
        {
            // Text that names no item is taken as hexadecimal, e.g. "1A" gives 26; text that names
            // an item is resolved by Util.GetUIControl and parsed as decimal, and a value outside
            // the short range throws OverflowException.
            if (!IsExistNameInComboBox(a))
            {
                return short.Parse(a.Text, System.Globalization.NumberStyles.HexNumber);
            }
            else
            {
                return short.Parse(Util.GetUIControl(a));
            }
        }

        internal static void SetComboBoxText(ComboBox a, short val, Utility.Action action)
        {
            // An empty name means val has no item in the box.
            var name = Util.GetCombBoxItemName(a, val);
            if (String.IsNullOrEmpty(name))
            {
                // Only negative values, i.e. the virtual-channel codes, get a second chance: the
                // callback is expected to add the missing items before the lookup is repeated.
                if (val < 0)
                {
                    if (action != null)
                    {
                        action();
                    }

                    name = Util.GetCombBoxItemName(a, val);
                }
            }

            // With no item name the raw code is shown in hex, which GetCombbBoxVal parses back;
            // e.g. 0x0302 shows "302", and -770 shows "FCFE" because a negative short prints as
            // its 16-bit two's complement.
            a.Text = string.IsNullOrEmpty(name) ? val.ToString("X") : name;
        }
        internal static List<List<string>> ChannelConfig_Name(List<List<int>> val, List<ItemStruct> items)
        {
            // The sample registers are always read here, even when the caller supplies items and
            // the list built from them goes unused.
            RealRegConfig realConfig = new RealRegConfig();
            realConfig.ReadSampRegs();
            List<ItemStruct> channelconfigitems = new List<ItemStruct>();
            realConfig.Serials.ForEach(item => channelconfigitems.AddRange(item.CombReg));

            List<List<string>> names = new List<List<string>>();
            // Builds one name list per chart, in the same order as val.
            val.ForEach(item => names.Add(ChannelConfig_Name(item, items ?? channelconfigitems)));

            return names;
        }

        internal static List<string> ChannelConfig_Name(List<int> val, List<ItemStruct> items)
        {
            List<string> names = new List<string>();

            foreach (int item in val)
            {
                // Virtual codes get fixed translated names ahead of the item search.
                if (item == -770)
                    names.Add(Lang.Tr("速度反馈（虚拟通道RPM）"));

                if (item == -769)
                    names.Add(Lang.Tr("速度指令（虚拟通道RPM）"));

                if (item == -2)
                    names.Add(Lang.Tr("加速度（虚拟通道RPM/ms）"));

                // i counts the items visited, so the hex fallback fires only after the last item
                // fails to match.
                int i = 0;
                foreach (ItemStruct values in items)
                {
                    i++;
                    if (values.Value.ToString() == item.ToString())
                    {
                        names.Add(values.Name);
                        break;
                    }
                    else if (i == items.Count && item > 0)
                    {
                        names.Add(item.ToString("X4"));
                    }
                }
            }

            return names;
        }

        internal static void Save(List<VCInfo> virtualDataList)
        {
            SampConfigAndData samp = WaveformCurveComm.GetSampData();
            // A missing object, a null list or an empty list all count as nothing to save.
            if (samp == null || samp.SampData == null || samp.SampData.Count == 0)
            {
                Util.ShowInfoMsg(Lang.Tr("当前无可保存的数据！"));
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog { Filter = "SVM|*.svm", FileName = WaveformCurveComm.GetSaveFileName() };
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Runs after the dialog, so a cancelled save leaves the virtual data and channel
            // states as they were.
            HandleSaveData(virtualDataList);

            // An existing file is deleted before writing, so the dialog's overwrite confirmation
            // is the only guard against replacing it.
            string fileName = sfd.FileName;
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }

            // Ver stores the axis count minus one, e.g. 0 on a single-axis drive.
            samp.Ver = InteractiveInterface.GetAxisCount().Count - 1;
            XMLFile.Write(samp, fileName);
        }

        internal static bool OpenFile()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog { Filter = "SVM|*.svm" };
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            var fileName = openFileDialog.FileName;

            // XMLFile.Read takes the target by ref as object, so the result is cast back and
            // checked before use.
            object samp = new SampConfigAndData();
            if (!XMLFile.Read(ref samp, fileName))
            {
                return false;
            }

            var data = samp as SampConfigAndData;
            if (data == null)
            {
                return false;
            }

            // Files without station numbers get them rebuilt: four groups of zeros, each as long
            // as the matching ChannelConfig group. This assumes ChannelConfig has at least four
            // groups, or the indexing throws.
            if (data.StationNo == null || data.StationNo.Count == 0)
            {
                data.StationNo = new List<List<short>>();
                for (int i = 0; i < 4; i++)
                {
                    data.StationNo.Add(new List<short>());
                    for (short j = 0; j < data.ChannelConfig[i].Count; j++)
                    {
                        data.StationNo[i].Add(0);
                    }
                }
            }

            // CheckData returning true means the data failed validation; the file is rejected with
            // an error and the current sample data is left untouched.
            if (data.CheckData())
            {
                Util.ShowErrMsg(Lang.Tr("该图表数据格式不正确，请重新选择文件！"));
                return false;
            }

            // The loaded data becomes the shared current sample set, and its path is shown only
            // after validation passes.
            WaveformCurveComm.SetSampData(data);
            WaveformCurveComm.ShowFilePath(fileName);

            return true;
        }

        private static void HandleSaveData(List<VCInfo> virtualDataList)
        {
            // Stores the virtual curve data into the shared sample set, which Save then
            // serialises.
            WaveformCurveComm.SetSampDataVirtualDataList(virtualDataList);

            // Every channel is marked visible (true) in the shared sample set before writing,
            // whatever the user had hidden.
            List<List<bool>> channelstatelist = WaveformCurveComm.GetSampData().ChannelState;
            foreach (var item in channelstatelist)
            {
                for (int i = 0; i < item.Count; i++)
                {
                    item[i] = true;
                }
            }
        }

        /// <summary>
        /// 通道对应参数数据
        /// </summary>
        /// <param name="a"></param>
        /// <param name="channelSet"></param>
        /// <returns></returns>
        internal static RealParaItem ChannelParaData(ComboBox a, IList<ComboBox> channelSet)
        {
            // The parameter number comes from the box's position in channelSet, zero-padded to two
            // digits, e.g. the fourth box gives "P8-03".
            string paraNo = string.Format("P8-{0}", channelSet.IndexOf(a).ToString().PadLeft(2, '0'));
            RealParaItem paraInfo = InteractiveInterface.GetParamInfo(paraNo);//获取通道参数项

            return paraInfo;
        }

        public static RealParaItem ChannelParaData(ComboBox a, int index)
        {
            // Same mapping as the overload above, but with the index given directly; the ComboBox
            // argument is unused.
            string paraNo = string.Format("P8-{0}", index.ToString().PadLeft(2, '0'));
            RealParaItem paraInfo = InteractiveInterface.GetParamInfo(paraNo);//获取通道参数项

            return paraInfo;
        }

        internal static void ResetChannel(List<ComboBox> channel, List<short> channelVal)
        {
            // The three virtual-channel items carry their codes as strings, matching the codes
            // ChannelConfig_Name and GetVirtualChannelIndexInCharts recognise.
            ItemStruct speedcommand = new ItemStruct(Lang.Tr("速度指令（虚拟通道RPM）"), Convert.ToString(-769)),
                       speedfeedback = new ItemStruct(Lang.Tr("速度反馈（虚拟通道RPM）"), Convert.ToString(-770)),
                       acceleration = new ItemStruct(Lang.Tr("加速度（虚拟通道RPM/ms）"), Convert.ToString(-2));

            // Each virtual option is offered only while one of its source register codes is
            // configured: speed command needs a position-command code, speed feedback a
            // position-feedback code, and acceleration a speed-feedback code.
            List<short> positionCommands = new List<short>() { 0x4401, 0x4402, 0x1634, 0x644 };
            List<short> positionFeedbacks = new List<short>() { 0x4404, 0x4452 };
            List<short> speedFeedbacks = new List<short>() { 0x7302, 0x0302 };

            // Otherwise the option is taken out of every box, so a box showing it loses that entry
            // once its sources are gone.
            if (channelVal.Exists(item => positionCommands.Contains(item)))
            {
                AddChannelItem(channel, speedcommand);
            }
            else
            {
                RemoveChannelItem(channel, speedcommand);
            }

            if (channelVal.Exists(item => positionFeedbacks.Contains(item)))
            {
                AddChannelItem(channel, speedfeedback);
            }
            else
            {
                RemoveChannelItem(channel, speedfeedback);
            }

            if (channelVal.Exists(item => speedFeedbacks.Contains(item)))
            {
                AddChannelItem(channel, acceleration);
            }
            else
            {
                RemoveChannelItem(channel, acceleration);
            }
        }

        private static void AddChannelItem(List<ComboBox> channel, ItemStruct items)
        {
            channel.ForEach(item =>
            {
                // Items.Contains and Items.Remove use ItemStruct's Equals, so the freshly built
                // items match existing ones only if that equality compares content.
                if (!item.Items.Contains(items))
                    item.Items.Add(items); 
            });
        }

        private static void RemoveChannelItem(List<ComboBox> channel, ItemStruct items)
        {
            channel.ForEach(item =>
            {
                if (item.Items.Contains(items))
                    item.Items.Remove(items); 
            });
        }

        /// <summary>
        /// For each chart, records the curve position, name and code of every virtual channel so
        /// their data can be computed and drawn in those slots; a chart with none gets an empty
        /// list.
        /// </summary>
        internal static void GetVirtualChannelIndexInCharts(List<List<int>> channelCofig, out List<List<VirtualCurveInfo>> virtualChannel)
        {
            virtualChannel = new List<List<VirtualCurveInfo>>();

            for (int i = 0; i < channelCofig.Count; i++)
            {
                List<VirtualCurveInfo> virtualCurves = new List<VirtualCurveInfo>();

                for (int j = 0; j < channelCofig[i].Count; j++)
                {
                    if (channelCofig[i][j] == -770)
                    {
                        virtualCurves.Add(new VirtualCurveInfo
                        {
                            CurveIndex = j,
                            CurveName = Lang.Tr("速度反馈（虚拟通道RPM）"),
                            CruveVal = -770
                        });
                    }

                    if (channelCofig[i][j] == -769)
                    {
                        virtualCurves.Add(new VirtualCurveInfo
                        {
                            CurveIndex = j,
                            CurveName = Lang.Tr("速度指令（虚拟通道RPM）"),
                            CruveVal = -769
                        });
                    }

                    if (channelCofig[i][j] == -2)
                    {
                        virtualCurves.Add(new VirtualCurveInfo
                        {
                            CurveIndex = j,
                            CurveName = Lang.Tr("加速度（虚拟通道RPM/ms）"),
                            CruveVal = -2
                        });
                    }
                }

                virtualChannel.Add(virtualCurves);
            }
        }

        internal static VCInfo AddVirtualData(short channel, List<double> virtualData, double k)
        {
            VCInfo data;
            data.vcVal = channel;
            // The sampled series is passed to DataAlgorithm.First_Order_Difference with factor k,
            // and the result is stored under the virtual channel code.
            data.vcData = DataAlgorithm.First_Order_Difference(virtualData, k);
            return data;
        }

        internal static void StationNoConfig(byte slaveAdd, Control c, int index)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }

            // Station numbers live in consecutive parameters from P8-30, e.g. index 2 writes
            // P8-32; the control's value must parse as an Int32 or this throws.
            ParaWriteUpData(slaveAdd, new ServoParaVal(string.Format("P8-{0:D2}", 30 + index), Int32.Parse((Util.GetUIControl(c)))));
        }

        internal static void SamplingMode(byte slaveAdd, Control c)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }

            // Writes the selected sampling mode to P8-16.
            ParaWriteUpData(slaveAdd, new ServoParaVal("P8-16", Int32.Parse(Util.GetUIControl(c))));
        }

        internal static void SamplingRatio(byte slaveAdd, int num)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }

            // Writes the sampling ratio to P8-23.
            ParaWriteUpData(slaveAdd, new ServoParaVal("P8-23", num));
        }

        internal static void SamplingNumber(byte slaveAdd, int num)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }

            // Writes the number of samples to P8-18.
            ParaWriteUpData(slaveAdd, new ServoParaVal("P8-18", num));
        }

        internal static void TriggeringConditions(byte slaveAdd, int val)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }

            // Writes the trigger condition to P8-22.
            ParaWriteUpData(slaveAdd, new ServoParaVal("P8-22", val));
        }

        internal static void TriggerThreshold(byte slaveAdd, short triggerChannel, string val)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }

            // The threshold text is converted for the trigger channel's data type into two 16-bit
            // words, written to P8-20 then P8-21.
            short[] words = SampleConfig.GetTriggerThreshold(triggerChannel, val);
            ParaWriteUpData(slaveAdd, new ServoParaVal("P8-20", words[0]));
            ParaWriteUpData(slaveAdd, new ServoParaVal("P8-21", words[1]));
        }

        internal static string MaxTimesByChannel(byte slaveAdd, string num)
        {
            string value;
            try
            {
                var servodeviceinfo = WaveformCurveComm.GetDeviceInfo();

                // Total channel slots, taken as four per value returned by
                // CurveData.GetSampleChannel.
                int chanum = CurveData.GetSampleChannel(slaveAdd) * 4;

                // This device-info test picks the 8192-sample buffer; every other drive uses
                // Ds5AftMaxBuf.
                var isDs3Type = (servodeviceinfo.Servotype != "" && servodeviceinfo.SerialNo == 49 && servodeviceinfo.Servoseries <= 31) || (servodeviceinfo.Servoseries == 50 && servodeviceinfo.ZJNum == 19);
                if (chanum != 0)
                {
                    // The buffer is divided evenly among the channels, e.g. 8192 / 8 gives 1024
                    // samples per channel.
                    value = ((isDs3Type ? CurveUtility.Ds3Ds3EMaxBuf : Ds5AftMaxBuf) / chanum).ToString();
                }
                else
                {
                    // With no channel count, the requested num is capped at a quarter of the
                    // buffer, e.g. "10000" on a single-axis drive becomes "8192" (32768 / 4);
                    // smaller requests pass through unchanged.
                    value = (Convert.ToInt32(num) > (isDs3Type ? CurveUtility.Ds3Ds3EMaxBuf / 4 : Ds5AftMaxBuf / 4) ? (isDs3Type ? (CurveUtility.Ds3Ds3EMaxBuf / 4) : (Ds5AftMaxBuf / 4)).ToString() : num);
                }
            }
            catch
            {
                // Any failure, such as non-numeric num or missing device info, returns the request
                // unchanged.
                value = num;
            }

            return value;
        }

        internal static void SamplingFrequency(byte slaveAdd, string str)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }

            var servodeviceinfo = WaveformCurveComm.GetDeviceInfo();
            // P8-17 takes a divisor of the drive's natural frequency, not the frequency itself,
            // and integer division truncates it.
            ParaWriteUpData(slaveAdd, new ServoParaVal("P8-17", servodeviceinfo.NaturalFrequency / Int32.Parse(str)));
        }

        internal static string CheckFre(byte slaveAdd, string str)
        {
            var servodeviceinfo = WaveformCurveComm.GetDeviceInfo();
            // Rounds the requested frequency to one the drive can produce. With a natural
            // frequency of 10000 and a request of "3000", the divisor is 3 and "3333" comes back.
            // A request of 0 or above the natural frequency makes a zero divisor, and this throws
            // DivideByZeroException.
            int divisor = servodeviceinfo.NaturalFrequency / (Int32.Parse(str));
            int newfre = servodeviceinfo.NaturalFrequency / divisor;
            return Int32.Parse(str) != newfre ? newfre.ToString() : str;
        }

        private static void ParaWriteUpData(byte slaveAdd, ServoParaVal data)
        {
            // The value is written to the drive first and then applied to the local parameter
            // copy.
            InteractiveInterface.WriteSingleParam(slaveAdd, data);
            InteractiveInterface.UpdataSingleParams(slaveAdd, data);
        }

        internal static void SoftEnable(byte slaveAdd)
        {
            // A soft enable is refused while the test enable is on for this drive.
            if (WaveformCurveComm.IsTestEnable(slaveAdd))
            {
                Util.ShowInfoMsg(Lang.Tr("请先关闭使能"));
                return;
            }
            // Proceeds only when P0-03 reads 0x02; otherwise it returns silently.
            if (InteractiveInterface.ReadSingleParam(slaveAdd, new ServoParaVal("P0-03", 0)).Value != 0x02)
            {
                return;
            }
            // Toggles register 0x2105: 0 when the drive is currently enabled, 1 when it is not.
            InteractiveInterface.WriteSingleRegister(slaveAdd, 0x2105, InteractiveInterface.IsEnable(slaveAdd) ? (ushort)0x00 : (ushort)0x01);
        }

        internal static void SampleReset(byte slaveAdd)
        {
            // Writing 0 and then 1 to 0x2E02 produces the transition that restarts sampling;
            // unlike the parameter writers, this does not check the serial port first.
            InteractiveInterface.WriteSingleRegister(slaveAdd, 0x2E02, 0x00);
            InteractiveInterface.WriteSingleRegister(slaveAdd, 0x2E02, 0x01);
        }

        internal static void TrigManualMode(byte slaveAdd)
        {
            if (!InteractiveInterface.IsSerialPortOpen())
            {
                return;
            }
            // Writing 1 to 0x2E01 starts a manual trigger.
            InteractiveInterface.WriteSingleRegister(slaveAdd, 0x2E01, 0x01);
        }

        internal static bool IsSameName(ComboBox a, ItemStruct item)
        {
            // New or confirmed items always end up at index 0, so the list stays ordered most
            // recent first.
            if (a.Items.Contains(item))
            {
                // On a duplicate name the user confirms the overwrite; declining leaves the list
                // unchanged and returns false.
                if (Util.ShowAskMsg(item.Name + Lang.Tr("已存在，重命名。是否覆盖保存？")) != DialogResult.OK)
                {
                    return false;
                }
                a.Items.RemoveAt(a.Items.IndexOf(item));
                a.Items.Insert(0, item);
            }
            else
            {
                a.Items.Insert(0, item);
            }
            return true;
        }

        internal static void IsSameName(ToolStripComboBox a, ItemStruct item)
        {
            if (a.Items.Contains(item))
            {
                if (Util.ShowAskMsg(item.Name + Lang.Tr("已存在，重命名。是否覆盖保存？")) != DialogResult.OK)
                {
                    return;
                }
                // Same behaviour as the ComboBox overload, but the caller cannot tell whether the
                // user declined.
                a.Items.RemoveAt(a.Items.IndexOf(item));
                a.Items.Insert(0, item);
            }
            else
            {
                a.Items.Insert(0, item);
            }
        }

        /// <summary>
        /// 阈值，偏移转换
        /// </summary>
        /// <param name="triggerChannel"></param>
        /// <param name="lowVal"></param>
        /// <param name="highVal"></param>
        /// <returns></returns>
        public static string GetTriggerThreshold(short triggerChannel, short lowVal, short highVal)
        {
            // The low word fills bytes 0-1 and the high word bytes 2-3, in BitConverter's machine
            // byte order. Bytes 4-7 stay zero, so 64-bit types are decoded from a 32-bit payload.
            byte[] arrVal = new byte[8];
            Array.Copy(BitConverter.GetBytes(lowVal), 0, arrVal, 0, 2);
            Array.Copy(BitConverter.GetBytes(highVal), 0, arrVal, 2, 2);
            SampleDataType sampleType = CurveData.GetDataTypeByChannelType(triggerChannel);
            object rVal;
            // CurveData.ByteConvert decodes the bytes into the type used by the trigger channel,
            // and rVal's boxed type follows that type.
            CurveData.ByteConvert(out rVal, arrVal, sampleType);
            switch (sampleType)
            {
                case SampleDataType.FLOAT:
                case SampleDataType.IQ16:
                case SampleDataType.IQ24:
                case SampleDataType.IQ31:
                    // Fixed-point and float channels come back as float and are scaled to display
                    // units, the read direction of ConvertSampleData.
                    return ConvertSampleData((float)rVal, triggerChannel, false).ToString();
                case SampleDataType.INT32:
                    return ((Int32)rVal).ToString();
                case SampleDataType.UINT32:
                    return ((UInt32)rVal).ToString();
                case SampleDataType.DOUBLE:
                    return ((Double)rVal).ToString();
                case SampleDataType.INT64:
                    return ((Int64)rVal).ToString();
                case SampleDataType.UINT64:
                    return ((UInt64)rVal).ToString();
                default:
                    break;
            }
            // Types not listed above fall back to the boxed value's own ToString.
            return rVal.ToString();
        }

        /// <summary>
        /// 采样数据转换
        /// </summary>
        /// <param name="val"></param>
        /// <param name="channelVal"></param>
        /// <param name="isWrite"></param>
        /// <returns></returns>
        internal static float ConvertSampleData(float val, short channelVal, bool isWrite)
        {
            var devInfo = WaveformCurveComm.GetDeviceInfo();
            // Uses the first motor's maximum speed; the device info must have at least one motor
            // entry and a numeric Maxspeed.
            int maxSpeed = Convert.ToInt32(devInfo.MotorBaiscInfos[0].Maxspeed);
            // For a normal DS5 with Maxspeed 3000, speedValue is 3300 (110% of max speed); other
            // drives use the fixed factor.
            double speedValue = devInfo.IsNormalDS5() ? maxSpeed * 1.1 : 95.4929658551372;
            if (channelVal == 0x0301 ||  //速度指令寄存器 0x0301=>769
                channelVal == 0x0302 ||  //速度反馈反馈 0x302=>770
                channelVal == 0x320 ||  //0x320=>800 Z信号位置反馈
                channelVal == 0x7301 ||  //7301=>29441 加速度前馈
                channelVal == 0x7302 ||  //速度前馈 0x7302=>29442
                channelVal == 0x7320)    //7320=>29472 转矩前馈
            {
                // Reading multiplies and writing divides, so the two directions are inverses: with
                // speedValue 3300, a read of 0.5 gives 1650, and writing 1650 gives 0.5.
                if (!isWrite)
                {
                    return (float)(val * speedValue);
                }
                else
                {
                    return (float)(val / speedValue);
                }
            }
            else if (channelVal == 0x502 ||  //速度指令 0x502=>1282
                    channelVal == 0x7502)    //7502=>29954 平滑滤波速度
            {
                // These channels are stored at a tenth of display units: a read of 12.3 gives 123,
                // and writing 123 gives 12.3.
                if (!isWrite)
                {
                    return val * 10;
                }
                else
                {
                    return val / 10;
                }
            }
            // Every other channel passes through unscaled.
            return val;
        }
    }
}
