/*
 * Turns raw register reads from a servo drive into display lists for monitoring: status values,
 * pulse counters, analog inputs, input and output port signals, and two alarm flags.
 * ReadMonitorXml must run first. It loads the monitor and port-abbreviation configuration, trims
 * the pulse group, and builds the parameter descriptors and the 103 register names used for
 * decoding. ReadMonitorInfo reads two holding-register blocks, decodes them into a flat list of
 * serial-number/value pairs and swaps that list into _monitorInfo under a lock. GetMonitorData
 * rebuilds each public list from that snapshot and replaces the published list under the same
 * lock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Utility;
using Utility.ServoDataStructure;

namespace ServoMontior
{
    /// <summary>
    /// 伺服监视
    /// </summary>
    public class ServoMonitor
    {
        #region Fields

        /// <summary>
        /// Monitor configuration, whose groups are used by position: 0 U0 values, 1 pulse, 2
        /// analog, 3 inputs, 4 outputs and 5 alarms.
        /// </summary>
        private readonly AllMonitorType _monitorParas = new AllMonitorType();

        /// <summary>
        /// Port abbreviation configuration; group 0 serves input signals and group 1 output
        /// signals, indexed by signal slot minus 2.
        /// </summary>
        private readonly AllMonitorType _portParasAbbreviation = new AllMonitorType();

        /// <summary>
        /// Serializes the reference swaps of _monitorInfo and of the published lists; each list is
        /// fully built before it is assigned.
        /// </summary>
        private readonly object _locker = new object();

        /// <summary>
        /// Latest decoded snapshot, which AchieveInfo scans by serial-number substring.
        /// </summary>
        private List<ServoParaVal> _monitorInfo = new List<ServoParaVal>();

        /// <summary>
        /// Decoding descriptors built in SortMonitorParams, with parameters whose names contain the
        /// reserved label left out.
        /// </summary>
        private readonly List<RealParaItem> _realParaItems = new List<RealParaItem>();

        /// <summary>
        /// Register names U0-00..U0-60 followed by P5-20..P5-61, 103 in total, one for each word of
        /// the combined read.
        /// </summary>
        private readonly List<string> _paramNames = new List<string>();

        /// <summary>
        /// Result of the last decode; it is kept when the read delegate is unset, so
        /// ReadMonitorInfo then republishes the previous values.
        /// </summary>
        private List<ServoParaVal> _tmpParaVals = new List<ServoParaVal>();

        #endregion

        #region Properties

        /// <summary>
        /// 伺服U0组监视
        /// </summary>
        public List<NameValueUnit> ServoU0GroupInfo = new List<NameValueUnit>();

        /// <summary>
        /// 脉冲组监视
        /// </summary>
        public List<NameValueUnit> PulseInfo = new List<NameValueUnit>();

        /// <summary>
        /// 模拟组监视 
        /// </summary>
        public List<NameValueUnit> AnalogInfo = new List<NameValueUnit>();

        /// <summary>
        /// 输入信号
        /// </summary>
        public List<PortSignalSign> IncomingSignal = new List<PortSignalSign>();

        /// <summary>
        /// 输出信号
        /// </summary>
        public List<PortSignalSign> OutputSignal = new List<PortSignalSign>();

        /// <summary>
        /// 错误码监视
        /// </summary>
        public List<NameStateMessage> AlarmInfo = new List<NameStateMessage>();

        #endregion

        #region Methods

        /// <summary>
        /// 读取监视信息
        /// </summary>
        public void ReadMonitorInfo(byte slaveAdd)
        {
            if (InteractiveInterface.ReadHoldingRegisters != null)
            {
                // The two blocks give 61 + 42 = 103 words, matching the 103 names built in
                // SortMonitorParams, so words and names line up by position.
                var u0Words = InteractiveInterface.ReadHoldingRegisters(slaveAdd, 0x1000, 61);
                var p5Words = InteractiveInterface.ReadHoldingRegisters(slaveAdd, 0x514, 42);
                var words = new short[103];
                // The first block fills positions 0-60 and the second block follows from position
                // 61 onward.
                Array.Copy(u0Words, 0, words, 0, u0Words.Length);
                Array.Copy(p5Words, 0, words, u0Words.Length, p5Words.Length);
                _tmpParaVals = ReadwriteOperation.DataProcessing(_realParaItems, words, _paramNames);
            }
            // This runs even when no read happened, in which case the previous decode is published
            // again.
            lock (_locker)
                _monitorInfo = _tmpParaVals;
        }

        /// <summary>
        /// Each step reads the current _monitorInfo snapshot, so ReadMonitorInfo must run first;
        /// with an empty snapshot the pulse and alarm steps index into empty lists and throw.
        /// </summary>
        public void GetMonitorData(byte slaveAdd)
        {
            InitServoU0GroupInfo();
            InitPulseInfo();
            InitAnalogInfo();
            InitIncomingSignal();
            InitOutputSignal();
            InitAlarmInfo();
        }

        /// <summary>
        /// 读取监视配置
        /// </summary>
        public void ReadMonitorXml(byte slaveAdd)
        {
            // The configuration must be loaded before SortMonitorParams, which trims group 1 and
            // reads every group's names.
            _monitorParas.ReadMonitorXml();
            _portParasAbbreviation.ReadPortParamsXml();
            SortMonitorParams(slaveAdd);
        }

        /// <summary>
        /// 排序监视参数
        /// </summary>
        private void SortMonitorParams(byte slaveAdd)
        {
            var paramNames = new List<string>();
            var afterDs5 = ServoMonitorComm.IsAfterDS5 != null && ServoMonitorComm.IsAfterDS5();
            // Trims the pulse group depending on IsAfterDS5: two entries at position 4 are removed
            // when it is true, otherwise one entry at position 6. The loaded configuration itself
            // changes, so InitPulseInfo later sees the trimmed list.
            _monitorParas.AllTypes[1].AllSNs.RemoveRange(afterDs5 ? 4 : 6, afterDs5 ? 2 : 1);
            _monitorParas.AllTypes.ForEach(item =>
            {
                paramNames.AddRange(item.AllSNs);
            });
            // Each configured name is mapped to its first serial for this slave and then to a
            // descriptor. Names without a serial are skipped, and a missing GetFirstSerial
            // delegate leaves _realParaItems empty.
            paramNames.ForEach(m =>
            {
                if (ServoMonitorComm.GetFirstSerial == null)
                    return;
                var serial = ServoMonitorComm.GetFirstSerial(slaveAdd, m);
                if (string.IsNullOrEmpty(serial))
                    return;
                var realParaItem = InteractiveInterface.GetParamInfo(serial);
                if (realParaItem.Name.Contains(Lang.Tr("保留")))
                    return;
                _realParaItems.Add(realParaItem);
            });
            // The name list is only appended to, so it pairs one-to-one with the 103 words only
            // after the first call.
            for (var i = 0; i < 61; i++)
            {
                _paramNames.Add(string.Format("U0-{0:D2}", i));
            }
            for (var i = 20; i < 62; i++)
            {
                _paramNames.Add(string.Format("P5-{0:D2}", i));
            }
        }

        /// <summary>
        /// 获得监视信息
        /// </summary>
        private List<ServoParaVal> AchieveInfo(List<string> str)
        {
            // For each requested name, only the first snapshot entry whose serial contains that
            // name as a substring is taken. Names with no match add nothing, so the result can be
            // shorter than the request.
            var result = new List<ServoParaVal>();
            foreach (var s in str)
            {
                for (var i = 0; i < _monitorInfo.Count; i++)
                {
                    if (!_monitorInfo[i].SerialNumber.Contains(s)) continue;
                    result.Add(new ServoParaVal(
                        _monitorInfo[i].SerialNumber,
                        _monitorInfo[i].Value));
                    // A match followed by three entries with empty serials is treated as a
                    // four-word value, and those words are copied along; if any of the three has a
                    // serial, only the match itself is kept.
                    if (!(i + 3 < _monitorInfo.Count
                        && _monitorInfo[i + 1].SerialNumber == ""
                        && _monitorInfo[i + 2].SerialNumber == ""
                        && _monitorInfo[i + 3].SerialNumber == ""))
                        break;
                    result.Add(new ServoParaVal(
                        "",
                        _monitorInfo[i + 1].Value));
                    result.Add(new ServoParaVal(
                        "",
                        _monitorInfo[i + 2].Value));
                    result.Add(new ServoParaVal(
                            "",
                            _monitorInfo[i + 3].Value));
                    i += 3;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// 伺服U0组监视
        /// </summary>
        private void InitServoU0GroupInfo()
        {
            var servoU0GroupInfoTmp = AchieveInfo(_monitorParas.AllTypes[0].AllSNs);
            var servoU0Group = new List<NameValueUnit>();
            InitNameValueUnit(servoU0GroupInfoTmp, servoU0Group);
            for (var i = 0; i < servoU0Group.Count; i++)
            {
                // Positions count rows of the built list, and continuation rows shift them. For
                // example, raw 253 at row 6 becomes 25.3 with unit 1℃, and raw 150 at row 9
                // becomes 1.5 with unit 1A.
                if (i == 6)
                {
                    servoU0Group[i].Value = (double.Parse(servoU0Group[i].Value) / 10).ToString(CultureInfo.CurrentCulture);
                    servoU0Group[i].Unit = "1℃";
                }
                if (i == 9)
                {
                    servoU0Group[i].Value = (double.Parse(servoU0Group[i].Value) / 100).ToString(CultureInfo.CurrentCulture);
                    servoU0Group[i].Unit = "1A";
                }
            }
            lock (_locker)
                ServoU0GroupInfo = servoU0Group;
        }

        /// <summary>
        /// 脉冲输入信号监视
        /// </summary>
        private void InitPulseInfo()
        {
            var pulseInfoTmp = AchieveInfo(_monitorParas.AllTypes[1].AllSNs);
            var pulseInfo = new List<NameValueUnit>();
            InitNameValueUnit(pulseInfoTmp, pulseInfo);
            var isAfterDs5 = ServoMonitorComm.IsAfterDS5 != null && ServoMonitorComm.IsAfterDS5();
            long count;
            if (isAfterDs5)
            {
                // The last four entries form a 64-bit counter with the lowest word fourth from
                // last. The three lower words are taken unsigned and the top word keeps its sign;
                // for example, lower words 0xFFFF each with a top word of -1 give -2^48 + (2^48 -
                // 1) = -1.
                count = (long)(pulseInfoTmp[pulseInfoTmp.Count - 1].Value * Math.Pow(2, 48) +
                             (ushort)pulseInfoTmp[pulseInfoTmp.Count - 2].Value * Math.Pow(2, 32) +
                             (ushort)pulseInfoTmp[pulseInfoTmp.Count - 3].Value * Math.Pow(2, 16) +
                             (ushort)pulseInfoTmp[pulseInfoTmp.Count - 4].Value);
                // The combined value replaces the row of the lowest word, and the three rows after
                // it are dropped, so the counter shows as one row.
                pulseInfo[pulseInfo.Count - 4].Value = count.ToString();
                pulseInfo.RemoveRange(pulseInfo.Count - 3, 3);
            }
            else
            {
                // The last two entries form the count, with the high part last. For example, low 5
                // and high 1 give 5 + 4294967296 = 4294967301; the sum goes into the low row and
                // the high row is removed.
                count = ((pulseInfoTmp[pulseInfoTmp.Count - 2].Value) +
                       (Convert.ToInt64(pulseInfoTmp[pulseInfoTmp.Count - 1].Value) << 32));
                pulseInfo[pulseInfo.Count - 2].Value = count.ToString();
                pulseInfo.Remove(pulseInfo[pulseInfo.Count - 1]);
            }
            lock (_locker)
                PulseInfo = pulseInfo;
        }

        /// <summary>
        /// 模拟输入信号监视
        /// </summary>
        private void InitAnalogInfo()
        {
            var analogInfoTmp = AchieveInfo(_monitorParas.AllTypes[2].AllSNs);
            var analogInfo = new List<NameValueUnit>();
            InitNameValueUnit(analogInfoTmp, analogInfo);
            foreach (var m in analogInfo)
            {
                // The scaling treats raw values as thousandths of a volt: 2500 becomes "2.5" with
                // unit V. Parsing uses the current culture, while output uses the invariant one.
                m.Value = (double.Parse(m.Value) / 1000).ToString(CultureInfo.InvariantCulture);
                m.Unit = "V";
            }
            lock (_locker)
                AnalogInfo = analogInfo;
        }

        /// <summary>
        /// 输入信号监视
        /// </summary>
        private void InitIncomingSignal()
        {
            var incomingSignalInfoTmp = AchieveInfo(_monitorParas.AllTypes[3].AllSNs);
            var incomingSignal = new List<PortSignalSign>();
            // Inputs use the group 3 names, the port prefix SI and abbreviation group 0.
            InitInOutputSignal(
                incomingSignalInfoTmp,
                incomingSignal,
                "SI",
                _monitorParas.AllTypes[3].AllSNs,
                _portParasAbbreviation.AllTypes[0].AllSNs);
            lock (_locker)
                IncomingSignal = incomingSignal;
        }

        /// <summary>
        /// 输出信号监视
        /// </summary>
        private void InitOutputSignal()
        {
            var outputSignalInfoTmp = AchieveInfo(_monitorParas.AllTypes[4].AllSNs);
            var outputSignal = new List<PortSignalSign>();
            // Outputs use the group 4 names, the port prefix SO and abbreviation group 1.
            InitInOutputSignal(
                outputSignalInfoTmp,
                outputSignal,
                "SO",
                _monitorParas.AllTypes[4].AllSNs,
                _portParasAbbreviation.AllTypes[1].AllSNs);
            lock (_locker)
                OutputSignal = outputSignal;
        }

        /// <summary>
        /// 错误码监视
        /// </summary>
        private void InitAlarmInfo()
        {
            var alarmInfoTmp = AchieveInfo(_monitorParas.AllTypes[5].AllSNs);
            var alarmInfo = new List<NameStateMessage>();
            // The alarm group needs at least four entries: the first two are status words, and the
            // third and fourth supply the row names.
            InitNameStateMessage(alarmInfoTmp, alarmInfo);
            lock (_locker)
                AlarmInfo = alarmInfo;
        }

        /// <summary>
        /// 仅有名称、数值、单位的初始化
        /// </summary>
        private void InitNameValueUnit(List<ServoParaVal> original, List<NameValueUnit> target)
        {
            for (var i = 0; i < original.Count; i++)
            {
                // A row with an empty serial is a continuation word of the previous parameter and
                // copies its name and unit; the first entry must carry a serial, or reading the
                // previous row fails on an empty list.
                if (original[i].SerialNumber == "")
                {
                    target.Add(new NameValueUnit(
                        target[target.Count - 1].Content,
                        original[i].Value.ToString(),
                        target[target.Count - 1].Unit));
                }
                else
                {
                    // Without the descriptor delegate, named entries are skipped entirely.
                    if (InteractiveInterface.GetParamInfo == null)
                        continue;
                    var realParaItem = InteractiveInterface.GetParamInfo(original[i].SerialNumber);
                    var name = realParaItem.Name;
                    var unit = realParaItem.Unit;
                    target.Add(new NameValueUnit(
                        name,
                        original[i].Value.ToString(),
                        unit));
                }
            }
        }

        /// <summary>
        /// 名称、状态和信息的初始化
        /// </summary>
        private void InitNameStateMessage(List<ServoParaVal> original, List<NameStateMessage> target)
        {
            if (InteractiveInterface.GetParamInfo != null)
            {
                var name = InteractiveInterface.GetParamInfo(original[2].SerialNumber).Name;
                // The first alarm is bit 8 of status word 0; a "1" gives the translated error
                // message, and anything else gives the normal-running message.
                var state = ReadwriteOperation.BitRead((short)original[0].Value, 8, 1).ToString();
                var message = state == "1" ? Lang.Tr("出现错误") : Lang.Tr("正常运行");
                target.Add(new NameStateMessage(name, state, message));
            }
            if (InteractiveInterface.GetParamInfo != null)
            {
                var name = InteractiveInterface.GetParamInfo(original[3].SerialNumber).Name;
                // The second alarm is bit 0 of status word 1.
                var state = ReadwriteOperation.BitRead((short)original[1].Value, 0, 1).ToString();
                var message = state == "1" ? Lang.Tr("出现错误") : Lang.Tr("正常运行");
                target.Add(new NameStateMessage(name, state, message));
            }
        }

        private void InitInOutputSignal(List<ServoParaVal> original, List<PortSignalSign> target, string prefix,
            List<string> paras, List<string> portsAbbreviation)
        {
            original.ForEach(item =>
            {
                // The position of the first configured name contained in the serial gives the
                // signal slot, or -1 when nothing matches.
                var index = paras.FindIndex(p => item.SerialNumber.Contains(p));
                // Slots 0 and 1 hold the on-state words, so only slots 2 to 22 become signal rows.
                if (index > 22 || index < 2)
                    return;
                // Signals at index 2..11 read their on-bit from word 0 at bit index-2; later ones
                // read word 1 at bit index-12.
                var inputState = index - 2 < 10 ? original[0].Value : original[1].Value;
                var bitN = index - 2 < 10 ? 0 : 1;
                // This flag is read from bits 4-7 of the signal's own word and ends up in
                // IsPositive.
                var sign = ReadwriteOperation.BitsRead((short)item.Value, 4, 4);
                // For example, slot 14 reads bit 2 of word 1.
                var isOn = ReadwriteOperation.BitsRead((short)inputState, index - ((10 * bitN) + 2), 1);
                if (InteractiveInterface.GetParamInfo == null)
                    return;
                var name = InteractiveInterface.GetParamInfo(item.SerialNumber).Name;
                // The abbreviation list is zero-based from slot 2, so slot 2 takes its first
                // entry.
                var signal = portsAbbreviation[index - 2];
                // The low four bits give the port number: a field of 3 yields SI3 for an input,
                // and zero yields the translated "none".
                var port = ReadwriteOperation.BitRead((short)item.Value, 0, 4) != 0
                    ? string.Format("{0}{1}", prefix, ReadwriteOperation.BitRead((short)item.Value, 0, 4))
                    : Lang.Tr("无");
                if (!ReadwriteOperation.BitsRead((short)item.Value, 0, 4) &&
                    ReadwriteOperation.BitsRead((short)item.Value, 4, 4))//无信号分配但常有效的
                {
                    port = Lang.Tr("始终有效");
                }
                // The argument order puts the parameter name into Signal, the abbreviation into
                // Sign and the bits 4-7 flag into IsPositive.
                target.Add(new PortSignalSign(port, isOn, name, signal, sign));
            });
        }
        #endregion
    }
}
