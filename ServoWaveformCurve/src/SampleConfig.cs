/*
 * Holds a servo drive's waveform sampling setup and moves it between combo boxes, the drive's P8
 * parameter group and an XML history file. The two SetChannel overloads turn a combo selection
 * into a channel code, write it through SamplingChannel, record it in SaveConfig, then read the
 * parameter back from the drive. WriteSample pushes a whole Config in two batches, and
 * RefreshSaveCongif rebuilds SaveConfig from the drive's P8 values. SaveConfig is the shared
 * state: the setters compare against it to skip unchanged writes, and SaveToFile stores it under
 * its Name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;

namespace ServoWaveformCurve
{
    public class SampleConfig
    {
        public Config SaveConfig = new Config();

        public bool InitSampConfig;

        public List<List<double>> DataSampled;

        /// <summary>
        /// 采样通道
        /// </summary>
        /// <param name="slaveAdd"></param>
        /// <param name="a">对应combox</param>
        /// <param name="index">对应P8-09下标</param>
        public void SetChannel(Byte slaveAdd, ComboBox a, int index)
        {
            // This return comes before the try, so reselecting the stored channel name sends
            // nothing and also skips the read-back in finally.
            if (!InteractiveInterface.IsSerialPortOpen()
                || a.Text == SaveConfig.SamplingChannal[index]) return;

            try
            {
                //清空历史采样数据,通道名称才可以刷新
                CurveAcquisition.CurveCollection.Instance.HasChart = new bool[4];
                InteractiveInterface.LogReset("配置通道" + "\n");
                if (!string.IsNullOrEmpty(a.Text))
                {
                    short channel;
                    // The combo text becomes a channel code, and ChannelParaData picks the drive
                    // parameter for this index. A parse failure is caught below and leaves
                    // ChannelConfig[index] unchanged.
                    SamplingChannel(slaveAdd, GetChannelVal(a), CurveUtility.ChannelParaData(a, index), out channel);
                    SaveConfig.ChannelConfig[index] = channel;
                }
                else
                {
                    Util.ShowInfoMsg(Lang.Tr("设定值不能为空，请重新设置！"));
                }
            }
            catch (ChannelConfigException)
            {
                // A ChannelConfigException reaches the caller as a new instance, while any other
                // exception stops here.
                throw new ChannelConfigException();
            }
            catch (Exception)
            {
            }
            finally
            {
                // Runs after a write, an empty selection or a caught exception, so the local
                // parameter table always ends up holding the value the drive reports.
                ServoParaVal para = new ServoParaVal(CurveUtility.ChannelParaData(a, index).SerialNumber, 0);
                para = InteractiveInterface.ReadSingleParam(slaveAdd, para);
                InteractiveInterface.UpdataSingleParams(slaveAdd, para);
            }

        }

        /// <summary>
        /// 触发条件
        /// </summary>
        /// <param name="slaveAdd"></param>
        /// <param name="a"></param>
        public void SetChannel(Byte slaveAdd, ComboBox a)
        {
            if (!InteractiveInterface.IsSerialPortOpen()) return;
            try
            {
                if (!string.IsNullOrEmpty(a.Text))
                {
                    short channel = GetChannelVal(a);
                    // This return sits inside the try, so the finally block still reads P8-19 back
                    // even when nothing was written.
                    if (channel == SaveConfig.TriggerChannel) return;//采样通道与触发条件未改变，不改变阈值
                    CurveAcquisition.CurveCollection.Instance.HasChart = new bool[4];
                    InteractiveInterface.LogReset("配置通道" + "\n");
                    short val;
                    // P8-19 is the trigger channel parameter, and its register is written the same
                    // way as a sampling channel's.
                    SamplingChannel(slaveAdd, channel, InteractiveInterface.GetParamInfo("P8-19"), out val);
                    SaveConfig.TriggerChannel = val;
                }
                else
                {
                    Util.ShowInfoMsg(Lang.Tr("设定值不能为空，请重新设置！"));
                }
            }
            catch (ChannelConfigException)
            {
                throw new ChannelConfigException();
            }
            catch (Exception)
            {
            }
            finally
            {
                ServoParaVal para = new ServoParaVal("P8-19", 0);
                para = InteractiveInterface.ReadSingleParam(slaveAdd, para);
                InteractiveInterface.UpdataSingleParams(slaveAdd, para);
            }
        }

        internal void SamplingChannel(Byte slaveAdd, short writeVal, RealParaItem data, out short val)
        {
            // val still returns the original code, so SaveConfig keeps -2 while the drive gets 0.
            // Any other negative code goes out as its unsigned bit pattern: -5 is sent as 65531.
            short register = (writeVal == -770 || writeVal == -2 || writeVal == -769) ? (short)0 : writeVal;
            //选择对应的采样通道,**速度命令,摩擦力,环对位置参考偏差，没有对应寄存器，写寄存器时为0
            InteractiveInterface.WriteSingleRegister(slaveAdd, data.ModbusAddress, (ushort)register);
            // The local parameter table is given the same value that went to the register, so it
            // matches the drive without a read.
            InteractiveInterface.UpdataSingleParams(slaveAdd, new ServoParaVal(data.SerialNumber, register));
            val = writeVal;
        }

        /// <summary>
        /// 转化成短整型
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        internal static short GetChannelVal(ComboBox a)
        {
            // A matching item name yields its value, cast through ushort, so 65535 becomes -1.
            // Otherwise the text is read as hex: "1a" gives 26 and "FFFF" gives -1, while text
            // that is not hex throws FormatException.
            return  CurveUtility.IsExistNameInComboBox(a) ? (short)(ushort)Util.GetCombBoxItemValue(a, a.Text)
                : short.Parse(a.Text, NumberStyles.HexNumber);
        }

        /// <summary>
        /// 虚拟通道
        /// </summary>
        /// <param name="slaveAdd"></param>
        /// <param name="value"></param>
        /// <param name="data"></param>
        public void JudgeVirtualChannel(Byte slaveAdd, short value, List<double> data, List<VCInfo> virtualDataList)
        {
            // Only these eight codes get derived data, and any other code returns with
            // virtualDataList untouched.
            if (value != 17412 && value != 17490 && value != 5684 && value != 1604 && value != 29442 && value != 770 && value != 17409 && value != 17410) return;

            // SamplingFre is per second, so it is multiplied by 60. For example, "1000" gives
            // 60000.
            int startNaturalFre = Convert.ToInt32(SaveConfig.SamplingFre) * 60;

            DeviceInfo device = WaveformCurveComm.GetDeviceInfo();

            // The motor's Feedprecision is looked up by slave address. For example, 60000 / 10000
            // gives 6.0.
            double encoder = startNaturalFre / Convert.ToDouble(device.MotorBaiscInfos[slaveAdd].Feedprecision);
            // The same factor scaled by the gear ratio, for channels measured on the load side.
            double loadEncoder = encoder * WaveformCurveComm.GetGearRatio(slaveAdd);
            // For example, SamplingFre "1000" gives 1.0.
            double feed = Convert.ToInt32(SaveConfig.SamplingFre) / 1000.0;
            // The code sets in these branches do not overlap, so each call adds at most one entry.
            // Motor-position codes use loadEncoder for 17490 but encoder for 17412.
            if (value == 17490)
            {
                virtualDataList.Add(CurveUtility.AddVirtualData((short)VirtualChannel.DiffMotorPos, data, loadEncoder));          
            }
            if (value == 1604 || value == 5684)
            {
                virtualDataList.Add(CurveUtility.AddVirtualData((short)VirtualChannel.DiffLoadPos, data, loadEncoder));             
            }
            if (value == 17409 || value == 17410)
            {
                virtualDataList.Add(CurveUtility.AddVirtualData((short)VirtualChannel.DiffLoadPos, data, encoder));                
            }
            if (value == 17412)
            {
                virtualDataList.Add(CurveUtility.AddVirtualData((short)VirtualChannel.DiffMotorPos, data, encoder));
            }
            if (value == 29442 || value == 770)
            {
                virtualDataList.Add(CurveUtility.AddVirtualData((short)VirtualChannel.DiffRotSpeed, data, feed));       
            }
        }

#region 写采样功能码
        public void WriteSample(Byte slaveAdd, Config config)
        {
            List<ServoParaVal> write = new List<ServoParaVal>();

            //写采样通道
            for (int i = 0; i < 16; i++)            //0-15
            {
                // Writes P8-00 to P8-15. Negative codes are sent as 0, the same way
                // SamplingChannel zeroes codes that have no register.
                write.Add(new ServoParaVal(string.Format("P8-{0:D2}", i), config.ChannelConfig[i] >= 0 ? config.ChannelConfig[i] : 0 ));
            }

            // The count below is worked out from the channels on the drive: they go there first.
            InteractiveInterface.WriteMultParam(slaveAdd, write);
            DeviceInfo device = WaveformCurveComm.GetDeviceInfo();
            write.Add(new ServoParaVal("P8-16", config.SamplingMode));                  //1采样方式
            // The divider is found by integer division: a natural frequency of 16000 with "3000"
            // gives 5. RefreshSaveCongif inverts this to 3200, so a round trip can change
            // SamplingFre. A SamplingFre of "0" throws.
            write.Add(new ServoParaVal("P8-17", device.NaturalFrequency / Int32.Parse(config.SamplingFre)));     //3采样频率定义
            write.Add(new ServoParaVal("P8-18", Convert.ToInt32(CurveUtility.MaxTimesByChannel(slaveAdd, config.SamplingNum))));               //4采样时长定义
            write.Add(new ServoParaVal("P8-19", config.TriggerChannel));                //5触发通道

            // This changes the caller's Config, so that float.Parse below gets a number instead of
            // throwing.
            if (string.IsNullOrEmpty(config.TriggerThreshold))
                config.TriggerThreshold = "0";
            short[] data = GetTriggerThreshold(config.TriggerChannel, config.TriggerThreshold);
            write.Add(new ServoParaVal("P8-20", data[0]));                              //6触发阈值高
            write.Add(new ServoParaVal("P8-21", data[1]));                              //7触发阈值低
            write.Add(new ServoParaVal("P8-22", config.TriggerCondition));              //8触发条件
            // P8-23 is written only when IsLaterVersion("3220") returns false.
            if (!InteractiveInterface.IsLaterVersion("3220"))//判断驱动器版本号是否补支持P8-23
                write.Add(new ServoParaVal("P8-23", Convert.ToInt32(config.SamplingRatio)));

            // The channels are on the drive already; the rest follows.
            InteractiveInterface.WriteMultParam(slaveAdd, write.GetRange(16, write.Count - 16));
            // The local table is updated with all entries, including the sixteen channels written
            // in the first batch.
            InteractiveInterface.UpdataMultParams(slaveAdd, write);
            SaveConfig.ChannelConfig = config.ChannelConfig;
        }

        /// <summary>
        /// Converts the user value to raw units for the channel and encodes it in the channel's
        /// data type. Bytes 0–1 and 2–3 then become two 16-bit words in the machine's byte order,
        /// so the encoding must give at least four bytes.
        /// </summary>
        internal static short[] GetTriggerThreshold(short channel, string val)
        {
            float conSampleData = CurveUtility.ConvertSampleData(float.Parse(val), channel, true);
            Byte[] value = CurveData.GetByteVals(conSampleData, CurveData.GetDataTypeByChannelType(channel));
            return new short[] { BitConverter.ToInt16(value, 0), BitConverter.ToInt16(value, 2) };
        }

#endregion

#region 保存载入配置

        public void SaveToFile(string str)
        {
            SaveParaConfig saveParaConfig = new SaveParaConfig();//创建参数类对象；
            // An object variable is kept separate because XMLFile.Read takes it by ref.
            object conf = new SaveParaConfig();//创建参数类对象；
            if (System.IO.File.Exists(str))
            {
                XMLFile.Read(ref conf, str);
                saveParaConfig = conf as SaveParaConfig;
                // An entry with the same Name is replaced in place and keeps its position, so the
                // file is written without moving or dropping other entries.
                for (int i = 0; i < saveParaConfig.SaveConfig.Count; i++)
                {
                    if (saveParaConfig.SaveConfig[i].Name == SaveConfig.Name)
                    {
                        saveParaConfig.SaveConfig.RemoveAt(i);
                        saveParaConfig.SaveConfig.Insert(i, SaveConfig);
                        XMLFile.Write(saveParaConfig, str);
                        return;
                    }
                }
                // When the list is full at 20 entries, the last (oldest) entry is dropped before a
                // new one goes to the front; an existing name was replaced above and drops none.
                if (saveParaConfig.SaveConfig.Count == 20)//只保存最近20次设置
                {
                    saveParaConfig.SaveConfig.RemoveAt(saveParaConfig.SaveConfig.Count - 1);
                }
                saveParaConfig.SaveConfig.Insert(0, SaveConfig);
                XMLFile.Write(saveParaConfig, str);
            }
            else
            {
                // A missing file is created holding only the current config.
                saveParaConfig.SaveConfig.Insert(0, SaveConfig);
                XMLFile.Write(saveParaConfig, str);
            }
        }

        public void RefreshSaveCongif(Byte slaveAdd,List<ComboBox> channel)
        {
            // On first use the names are seeded from the combo texts, so SamplingChannal has one
            // slot per combo before RefreshChannelInfo indexes it.
            if (SaveConfig.SamplingChannal.Count == 0)
                SaveConfig.SamplingChannal = channel.ConvertAll(c => c.Text);
            channel.ForEach(item => RefreshChannelInfo(item, channel.IndexOf(item)));
            DeviceInfo device = WaveformCurveComm.GetDeviceInfo();

            // An empty SerialNumber means the parameter is not available, and the field is then
            // left as it was. The same rule holds for each read below.
            ServoParaVal data = InteractiveInterface.GetParamVal(slaveAdd, "P8-16");
            if (!string.IsNullOrEmpty(data.SerialNumber))
                SaveConfig.SamplingMode = data.Value;

            data = InteractiveInterface.GetParamVal(slaveAdd, "P8-17");
            if (!string.IsNullOrEmpty(data.SerialNumber))
                SaveConfig.SamplingFre = (device.NaturalFrequency / data.Value).ToString();

            data = InteractiveInterface.GetParamVal(slaveAdd, "P8-18");
            if (!string.IsNullOrEmpty(data.SerialNumber))
                SaveConfig.SamplingNum = data.Value.ToString();

            data = InteractiveInterface.GetParamVal(slaveAdd, "P8-19");
            if (!string.IsNullOrEmpty(data.SerialNumber)) 
                SaveConfig.TriggerChannel = (short)data.Value;

            short[] val = new short[2];
            data = InteractiveInterface.GetParamVal(slaveAdd, "P8-20");
            // The threshold is rebuilt only when both halves can be read, and it is decoded with
            // the TriggerChannel that was just refreshed.
            if (!string.IsNullOrEmpty(data.SerialNumber))
            {
                val[0] = (short)data.Value;
                data = InteractiveInterface.GetParamVal(slaveAdd, "P8-21");
                if (!string.IsNullOrEmpty(data.SerialNumber))
                {
                    val[1] = (short)data.Value;
                    SaveConfig.TriggerThreshold = CurveUtility.GetTriggerThreshold(SaveConfig.TriggerChannel,val[0],val[1]);
                }
            }

            data = InteractiveInterface.GetParamVal(slaveAdd, "P8-22");
            if (!string.IsNullOrEmpty(data.SerialNumber))
                SaveConfig.TriggerCondition = data.Value;

            data = InteractiveInterface.GetParamVal(slaveAdd, "P8-23");
            if (!string.IsNullOrEmpty(data.SerialNumber))
                SaveConfig.SamplingRatio = data.Value.ToString();
        }

        private void RefreshChannelInfo(ComboBox a,int i)
        {
            // An empty ChannelConfig leaves the names as they are. Otherwise index i must exist in
            // both ChannelConfig and SamplingChannal.
            if (SaveConfig.ChannelConfig.Count == 0) return;
            short val = SaveConfig.ChannelConfig[i];
            RefreshChannelInfo(a, val,i);

        }

        public void RefreshChannelInfo(ComboBox a, short val, int i)
        {
            bool isExist = CurveUtility.IsExistNameInComboBox(a, val);

            // A code that matches an item's value gets that item's name. A negative code gets its
            // name or "不采样". Any other code becomes lowercase hex, such as 26 to "1a", which
            // GetChannelVal parses back to 26.
            SaveConfig.SamplingChannal[i] = isExist ? Util.GetCombBoxItemName(a, val.ToString())
                : val < 0 ? string.IsNullOrEmpty(Util.GetCombBoxItemName(a, val)) ? Lang.Tr("不采样") : Util.GetCombBoxItemName(a, val) 
                : Convert.ToString(val, 16);
        }
#endregion

    }
}
