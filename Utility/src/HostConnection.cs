/*
 * Wires the shared parts to a drive. Connect loads the XML configuration through the Comm loaders.
 * It then assigns the InteractiveInterface hooks as closures over the three Modbus register
 * functions it receives. Next it probes slaves 1 to 3 for their identity block. Last, it routes
 * the log and timer hooks to the Logged event and PollingPaused. Parameter values are cached per
 * slave: the update hooks write the cache and raise ParamsUpdated, and GetParamVal reads it before
 * asking the drive. Connect has to run before any hook is used, and calling it again clears the
 * cache and reassigns the hooks.
 */
namespace Utility
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Utility.ServoDataStructure;

    /// <summary>
    /// The host side of the shared hooks: Connect takes the drive's Modbus register functions and
    /// assigns InteractiveInterface and the Comm loaders; both programs call it at start.
    /// </summary>
    public static class HostConnection
    {
        /// <summary>
        /// Device identity block: series, serial type, firmware version, natural frequency, motor
        /// maximum speed (rpm), encoder resolution (counts per revolution).
        /// </summary>
        public const ushort DeviceInfoAddress = 0x1F00;

        /// <summary>
        /// Servo enable command word (F1-05): 1 enabled, 0 disabled.
        /// </summary>
        public const ushort EnableAddress = 0x2105;

        /// <summary>
        /// Holds the definitions read from AllParameter.xml. FindParam supplies each parameter's
        /// Modbus address and bit length to the read and write hooks.
        /// </summary>
        public static readonly AllParameter Parameters = new AllParameter();

        /// <summary>
        /// Connect replaces this with the identity of the first slave that answers. Its motors are
        /// keyed by slave number, and the first one is also stored under 0.
        /// </summary>
        public static DeviceInfo Device = new DeviceInfo();

        /// <summary>
        /// Set by CloseTimer and cleared by OpenTimer: the host's polling pauses while a part
        /// talks to the drive on its own.
        /// </summary>
        public static bool PollingPaused;

        /// <summary>
        /// Raised with the text of LogPringting and LogReset, and with "" by BlankingLabel.
        /// </summary>
        public static event System.Action<string> Logged;

        /// <summary>
        /// Raised with the axis after the host's copy of its parameters changed
        /// (UpdataSingleParams, UpdataMultParams).
        /// </summary>
        public static event System.Action<byte> ParamsUpdated;

        /// <summary>
        /// Maps each slave to its parameters' last known values, keyed by serial number. Cache
        /// creates a slave's map on first use.
        /// </summary>
        private static readonly Dictionary<byte, Dictionary<string, int>> ParamCache = new Dictionary<byte, Dictionary<string, int>>();

        public static void Connect(Func<byte, ushort, ushort, short[]> readHoldingRegisters,
            Action<byte, ushort, ushort> writeSingleRegister, Action<byte, ushort, ushort[]> writeMultipleRegisters)
        {
            // Drops values cached during an earlier connection, so stale parameters are not served
            // after reconnecting.
            ParamCache.Clear();
            Comm.GetAllXmlParameter = file => Load(new AllXmlParameter(), file);
            Comm.GetAllServoAlarm = file => Load(new AllServoAlarm(), file);
            Comm.GetAllMonitorType = file => Load(new AllMonitorType(), file);
            // Uses newFile when it exists in the config folder and falls back to oldFile
            // otherwise.
            Comm.GetAutoTuneParas = (newFile, oldFile) =>
                Load(new AutoTuneParas(), File.Exists(ConfigPath(newFile)) ? newFile : oldFile);
            Comm.GetRtMonitorFreq = file => Load(new RTMonitorFreq(), file);
            Comm.GetSampRegConfig = file => Load(new SampRegConfig(), file);
            Parameters.ReadAllParaXml("AllParameter.xml");

            InteractiveInterface.ReadHoldingRegisters = readHoldingRegisters;
            InteractiveInterface.WriteSingleRegister = writeSingleRegister;
            InteractiveInterface.WriteMultipleRegisters = writeMultipleRegisters;
            // Reads in chunks of at most 100 registers and reports a percentage after each one.
            // For example, count 250 reads 100, 100 and 50 registers and reports 40, 80 and 100. A
            // count of 0 sends no request.
            InteractiveInterface.ReadHoldingRegistersWithAc = (slave, start, count, progress) =>
            {
                var result = new List<short>();
                while (result.Count < count)
                {
                    var n = (ushort)System.Math.Min(100, count - result.Count);
                    result.AddRange(readHoldingRegisters(slave, (ushort)(start + result.Count), n));
                    progress?.Invoke(result.Count * 100 / count);
                }
                return result.ToArray();
            };

            InteractiveInterface.GetParamInfo = Parameters.FindParam;
            InteractiveInterface.IsExistParam = Parameters.IsExist;
            InteractiveInterface.ReadSingleParam = (slave, para) =>
            {
                var item = Parameters.FindParam(para.SerialNumber);
                // Reads BitLength/16 words, but at least one. A 32-bit parameter reads two words,
                // and a 16-bit or shorter one reads one.
                var words = readHoldingRegisters(slave, item.ModbusAddress, (ushort)System.Math.Max(1, item.BitLength / 16));
                var val = ReadwriteOperation.DataProcessing(new List<RealParaItem> { item }, words.ToList(), new List<ServoParaVal> { para })[0];
                val.AxisNum = para.AxisNum;
                return val;
            };
            InteractiveInterface.ReadMultParam = (slave, paras) => paras.ConvertAll(p => InteractiveInterface.ReadSingleParam(slave, p));
            InteractiveInterface.WriteSingleParam = (slave, para) =>
            {
                var item = Parameters.FindParam(para.SerialNumber);
                // WriteBit gets a reader for the parameter's current registers. A result of one
                // word goes out as a single-register write; longer results go out as one
                // multiple-register write starting at the parameter's address.
                var words = ReadwriteOperation.WriteBit(item, para.Value, (address, n) => readHoldingRegisters(slave, address, (ushort)n));
                if (words.Length == 1)
                    writeSingleRegister(slave, item.ModbusAddress, (ushort)words[0]);
                else
                    writeMultipleRegisters(slave, item.ModbusAddress, words.Select(w => (ushort)w).ToArray());
            };
            InteractiveInterface.WriteMultParam = (slave, paras) => paras.ForEach(p => InteractiveInterface.WriteSingleParam(slave, p));
            // Only the host's copy changes here; nothing is written to the drive.
            InteractiveInterface.UpdataSingleParams = (slave, para) =>
            {
                Cache(slave)[para.SerialNumber] = para.Value;
                ParamsUpdated?.Invoke(slave);
            };
            InteractiveInterface.UpdataMultParams = (slave, paras) =>
            {
                paras.ForEach(p => Cache(slave)[p.SerialNumber] = p.Value);
                ParamsUpdated?.Invoke(slave);
            };
            // Answers from the cache when it can. An unknown name returns an empty ServoParaVal
            // with value 0 without touching the drive. Otherwise the value is read once and
            // cached, so later calls for the same name do not read again.
            InteractiveInterface.GetParamVal = (slave, name) =>
            {
                int value;
                if (Cache(slave).TryGetValue(name, out value))
                    return new ServoParaVal(name, value);
                if (!Parameters.IsExist(name))
                    return new ServoParaVal("", 0);
                var read = InteractiveInterface.ReadSingleParam(slave, new ServoParaVal(name, 0));
                Cache(slave)[name] = read.Value;
                return read;
            };

            // A slave that times out is left out of the axis list. Any other exception leaves
            // Connect with the remaining hooks unassigned.
            var slaves = new List<byte>();
            for (byte slave = 1; slave <= 3; slave++)
            {
                try
                {
                    var info = readHoldingRegisters(slave, DeviceInfoAddress, 6);
                    // Only the first slave that answers sets the identity. The firmware is kept as
                    // four uppercase hex digits, so 0x3730 becomes "3730".
                    if (slaves.Count == 0)
                        Device = new DeviceInfo
                        {
                            Servoseries = info[0],
                            Servotype = ((DeviceInfo.ServoModel)info[0]).ToString(),
                            SerialNo = info[1],
                            Firmversion = info[2].ToString("X4"),
                            NaturalFrequency = (ushort)info[3],
                            MotorBaiscInfos = new Dictionary<byte, MotorBasicInfo>()
                        };
                    // Words 4 and 5 of the block, maximum speed and encoder resolution, are stored
                    // as decimal text.
                    Device.MotorBaiscInfos[slave] = new MotorBasicInfo { Maxspeed = info[4].ToString(), Feedprecision = info[5].ToString() };
                    // Some callers key the motors by axis index: 0 is the first axis's motor.
                    if (slaves.Count == 0)
                        Device.MotorBaiscInfos[0] = Device.MotorBaiscInfos[slave];
                    slaves.Add(slave);
                }
                catch (System.TimeoutException)
                {
                }
            }
            // Returns a copy, so callers cannot change the list of probed slaves.
            InteractiveInterface.GetAxisCount = () => new List<byte>(slaves);
            InteractiveInterface.IsSerialPortOpen = () => slaves.Count > 0;
            InteractiveInterface.IsEnable = slave => readHoldingRegisters(slave, EnableAddress, 1)[0] == 1;
            // For two strings of four uppercase hex digits, an ordinal compare orders them the
            // same as their numbers. Firmware "3730" against "3700" therefore counts as later.
            InteractiveInterface.IsLaterVersion = version => string.CompareOrdinal(Device.Firmversion, version) >= 0;

            InteractiveInterface.LogPringting = text => Logged?.Invoke(text);
            InteractiveInterface.LogReset = text => Logged?.Invoke(text);
            InteractiveInterface.BlankingLabel = (sender, e) => Logged?.Invoke("");
            InteractiveInterface.OpenTimer = () => PollingPaused = false;
            InteractiveInterface.CloseTimer = () => PollingPaused = true;
        }

        /// <summary>
        /// Creates and stores an empty map the first time a slave is asked for.
        /// </summary>
        private static Dictionary<string, int> Cache(byte slave)
        {
            Dictionary<string, int> cache;
            if (!ParamCache.TryGetValue(slave, out cache))
                ParamCache[slave] = cache = new Dictionary<string, int>();
            return cache;
        }

        private static string ConfigPath(string file)
        {
            // The program's folder (Application.StartupPath), also when a test host loads the parts.
            return Path.Combine(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "config"), file);
        }

        /// <summary>
        /// Hands a fresh instance to XMLFile.Read by reference and returns whatever object the
        /// reader leaves there, cast back to T.
        /// </summary>
        private static T Load<T>(T empty, string file)
        {
            object o = empty;
            XMLFile.Read(ref o, ConfigPath(file));
            return (T)o;
        }
    }
}
