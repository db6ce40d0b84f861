// Stand-in for the servo drive (a device, not rebuilt here): in-process Modbus holding registers per axis.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Stubs
{
    /// <summary>
    /// Answers holding-register reads and writes for slaves 1..axes. It stores what is written and
    /// returns it, and computes only what a job waits on: identity, speed and position of an
    /// enabled jogging motor, and the alarm flag of the status word.
    /// </summary>
    public class ServoDrive
    {
        public const ushort AlarmCode = 0x101A;          // U0-26
        private const ushort Speed = 0x1000;             // U0-00
        private const ushort StatusWord = 0x1016;        // U0-22, bit 8: alarm
        private const ushort Position64 = 0x1039;        // U0-57..U0-60, lowest word first
        private const ushort JogCommand = 0x2100;        // F1-00: 2 clockwise, 3 anticlockwise, 4 stop
        private const ushort Enable = 0x2105;            // F1-05
        private const ushort JogSpeed = 0x0312;          // P3-18, rpm
        private const int CountsPerRev = 10000;
        private const ushort Trigger = 0x2E01;           // write 1: sample now
        private const ushort SampleReset = 0x2E02;       // write 0 then 1: arm the sampler
        private const ushort SampleState = 0x1F15;       // 2 waiting for trigger, 3 done
        private const ushort ByteCount = 0x1F16;
        private const ushort Buffer = 0x4000;
        private const ushort Channels = 0x0800;          // P8-00..P8-15 channel codes
        private const ushort SampleMode = 0x0810;        // P8-16: 2 on motion, 3 on a condition, 4 on enable, 7 continuous
        private const ushort TriggerChannel = 0x0813;    // P8-19, then the level's two words (P8-20, P8-21) and the condition (P8-22: 1 above, 0xFFFF below)
        private const ushort ChirpMode = 0x2120;         // then start Hz, stop Hz, time ms, amplitude
        private const double ResponseCutoff = 300;       // Hz, the simulated axis follows like a first-order lag
        private const ushort TestMode = 0x000B;          // P0-11: 1 jog (test) mode
        private const ushort Control = 0x2108;           // F1-08: 0x0A00 clear, 0x0200 return, 0x0100 auto-tune
        private const ushort TuningState = 0x1F0A;       // UF-10: 0 idle, 1 returning, 2 inertia, 3 gains, 4 done, -1 not enabled, -2 no stroke
        private const ushort ServoState = 0x1F0E;        // UF-14: 0 off, 1 off in test mode, 2 on
        private const ushort Stroke = 0x0257;            // P2-87..88, signed, in units of 20 pulses
        private const ushort Indirect = 0x2E04;          // address whose value 0x1F09 answers
        private const int LoadInertiaRatio = 250;        // %, the simulated load

        private readonly Dictionary<byte, double[]> _motion = new Dictionary<byte, double[]>(); // kind, start time, from, distance

        private readonly Dictionary<byte, Dictionary<ushort, ushort>> _axes = new Dictionary<byte, Dictionary<ushort, ushort>>();
        private readonly Dictionary<byte, double> _position = new Dictionary<byte, double>();
        private readonly Dictionary<byte, double> _armedAt = new Dictionary<byte, double>();
        private readonly Dictionary<byte, int> _delivered = new Dictionary<byte, int>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private double _lastTime;

        public ServoDrive(int axes = 1, ushort firmware = 0x3730)
        {
            for (byte slave = 1; slave <= axes; slave++)
            {
                var regs = new Dictionary<ushort, ushort>();
                regs[0x1F00] = 0x33;            // series
                regs[0x1F01] = 0x31;            // serial type: normal
                regs[0x1F02] = firmware;
                regs[0x1F03] = 36000;           // natural (sampling base) frequency, Hz
                regs[0x1F04] = 3000;            // motor maximum speed, rpm
                regs[0x1F05] = CountsPerRev;    // encoder resolution
                regs[JogSpeed] = 100;
                // A run can start the drive with an alarm raised: STANDIN_ALARM=110 (hex code),
                // or jogging, enabled, at a speed: STANDIN_JOG=300 (rpm).
                regs[AlarmCode] = Convert.ToUInt16(Environment.GetEnvironmentVariable("STANDIN_ALARM") ?? "0", 16);
                var jog = Environment.GetEnvironmentVariable("STANDIN_JOG");
                if (jog != null)
                {
                    regs[JogSpeed] = (ushort)short.Parse(jog);
                    regs[Enable] = 1;
                    regs[JogCommand] = 2;
                }
                regs[0x0003] = 2;               // P0-03 control mode: the enable command word
                regs[0x070B] = 4;               // P7-11 communication: baud rate code 4 (115200)
                regs[SampleMode] = 2;           // P8-16 sampling mode: motion trigger
                regs[0x0811] = 9;               // P8-17 divider: 4000 Hz
                regs[0x0812] = 1000;            // P8-18 samples
                regs[0x0817] = 50;              // P8-23 pre-trigger ratio, %
                regs[0x0121] = 12;              // P1-33 rigidity level
                regs[0x020F] = 100;             // P2-15 inertia identification stroke, 0.01 turn
                regs[0x1005] = 310;             // U0-05 DC bus voltage, V
                regs[0x1006] = 352;             // U0-06 drive temperature, 0.1 degC
                _axes[slave] = regs;
                _position[slave] = 0;
                _armedAt[slave] = 0;
                _delivered[slave] = 0;
                _motion[slave] = new double[4];
            }
        }

        public short[] ReadHoldingRegisters(byte slave, ushort start, ushort count)
        {
            // One request at a time, as on the serial link: the window and a part's worker
            // thread both ask.
            lock (_axes)
            {
                var regs = Axis(slave);
                Transaction();
                Advance();
                var result = new short[count];
                for (var i = 0; i < count; i++)
                    result[i] = (short)Get(slave, regs, (ushort)(start + i));
                return result;
            }
        }

        public void WriteSingleRegister(byte slave, ushort address, ushort value)
        {
            lock (_axes)
                Write(slave, address, value);
        }

        private void Write(byte slave, ushort address, ushort value)
        {
            var regs = Axis(slave);
            Transaction();
            Advance();
            regs[address] = value;
            if (address == Control)
                Command(slave, regs, value);
            if (address == SampleReset && value == 1)
            {
                // Sampling continuously, re-arming goes on after the samples already read.
                var continuing = Stored(regs, SampleMode) == 7 && _delivered[slave] > 0;
                _armedAt[slave] = continuing ? _armedAt[slave] + _delivered[slave] / Rate(regs) : _clock.Elapsed.TotalSeconds;
                _delivered[slave] = 0;
                regs[SampleState] = 2;
            }
            // Manual trigger, or mode 4: the servo being enabled.
            if (Stored(regs, SampleState) == 2 && (address == Trigger && value == 1 || address == Enable && value == 1 && Stored(regs, SampleMode) == 4))
                Sample(slave, regs, Stored(regs, 0x0812), 0);
        }

        /// <summary>
        /// Modes 2 and 3 capture when their trigger happens: the motor starting to move, or the
        /// trigger channel's value passing the level in the direction of the condition.
        /// </summary>
        private void CheckTrigger(byte slave, Dictionary<ushort, ushort> regs)
        {
            var mode = Stored(regs, SampleMode);
            if (Stored(regs, SampleState) != 2 || mode != 2 && mode != 3)
                return;
            var code = Stored(regs, TriggerChannel);
            var level = BitConverter.GetBytes(Stored(regs, (ushort)(TriggerChannel + 1)) | Stored(regs, (ushort)(TriggerChannel + 2)) << 16);
            var threshold = code >> 12 == 0 ? BitConverter.ToSingle(level, 0) : code >> 12 == 2 ? BitConverter.ToUInt32(level, 0) : (double)BitConverter.ToInt32(level, 0);
            var value = ChannelValue(slave, regs, code, 0, 0, 0);
            var above = Stored(regs, (ushort)(TriggerChannel + 3)) == 1;
            if (mode == 2 ? SpeedOf(regs) != 0 : above ? value > threshold : value < threshold)
                Sample(slave, regs, Stored(regs, 0x0812), 0);
        }

        /// <summary>
        /// Fills the buffer with count samples of the configured channels (the first one past
        /// seconds ago), sample by sample, each in the type of
        /// its code's top four bits (0 FLOAT, 1 INT32, 2 UINT32, 4 INT64), and reports DONE:
        /// the sweep's command and response, the motor's speed and position, 0 otherwise.
        /// </summary>
        private void Sample(byte slave, Dictionary<ushort, ushort> regs, int count, double past)
        {
            var codes = Codes(regs);
            var rate = Rate(regs);
            var bytes = new List<byte>();
            double response = 0;
            for (var n = 0; n < count && codes.Count > 0; n++)
            {
                var command = Chirp(regs, n / rate);
                response += (command - response) * (1 - Math.Exp(-2 * Math.PI * ResponseCutoff / rate));
                foreach (var code in codes)
                {
                    var value = ChannelValue(slave, regs, code, command, response, n / rate - past);
                    var type = code >> 12;
                    bytes.AddRange(type == 1 ? BitConverter.GetBytes((int)Math.Round(value))
                        : type == 2 ? BitConverter.GetBytes((uint)Math.Round(value))
                        : type == 4 ? BitConverter.GetBytes((long)Math.Round(value))
                        : BitConverter.GetBytes((float)value));
                }
            }
            for (var i = 0; i + 1 < bytes.Count; i += 2)
                regs[(ushort)(Buffer + i / 2)] = (ushort)(bytes[i] | bytes[i + 1] << 8);
            regs[ByteCount] = (ushort)bytes.Count;
            if (Stored(regs, SampleMode) != 7)
                regs[SampleState] = 3;
        }

        /// <summary>
        /// The value of a channel, dt seconds from now: the sweep's command and response, the
        /// motor's speed (per unit of 1.1 times its maximum speed) and position, 0 otherwise.
        /// </summary>
        private double ChannelValue(byte slave, Dictionary<ushort, ushort> regs, int code, double command, double response, double dt)
        {
            var signal = code & 0x0FFF;
            var speed = SpeedOf(regs);
            return signal == 0x63B || signal == 0x203 ? command
                : signal == 0x628 || signal == 0x205 ? response
                : signal == 0x301 || signal == 0x302 ? speed / (1.1 * Stored(regs, 0x1F04))
                : signal == 0x401 || signal == 0x404 ? _position[slave] + speed / 60.0 * CountsPerRev * dt
                : 0;
        }

        /// <summary>
        /// The configured channel codes in channel order; a channel set to 0 is not sampled.
        /// </summary>
        private static List<ushort> Codes(Dictionary<ushort, ushort> regs)
        {
            var codes = new List<ushort>();
            for (ushort i = 0; i < 16; i++)
                if (Stored(regs, (ushort)(Channels + i)) != 0)
                    codes.Add(Stored(regs, (ushort)(Channels + i)));
            return codes;
        }

        /// <summary>
        /// The sweep's test signal at time t (s): a linear chirp from the start to the stop
        /// frequency over the total time, while the servo is enabled and a test mode is set.
        /// </summary>
        private double Chirp(Dictionary<ushort, ushort> regs, double t)
        {
            if (Stored(regs, ChirpMode) == 0 || Stored(regs, Enable) != 1)
                return 0;
            double f0 = Stored(regs, ChirpMode + 1), f1 = Stored(regs, ChirpMode + 2);
            var total = Stored(regs, ChirpMode + 3) / 1000.0;
            return Stored(regs, ChirpMode + 4) * Math.Sin(2 * Math.PI * (f0 * t + (f1 - f0) / (2 * total) * t * t));
        }

        /// <summary>
        /// The tuning control word: clear stops any motion and enters test mode; the return moves
        /// the stroke against its sign in half a second; the auto-tuning moves the stroke out and
        /// back while identifying the inertia (1 s), then sets the gains (1 s).
        /// </summary>
        private void Command(byte slave, Dictionary<ushort, ushort> regs, ushort value)
        {
            var stroke = 20.0 * (Stored(regs, Stroke) | Stored(regs, (ushort)(Stroke + 1)) << 16);
            if (value == 0x0A00)
            {
                _motion[slave][0] = 0;
                regs[TuningState] = 0;
                regs[TestMode] = 1;
            }
            else if (value == 0x0200 || value == 0x0100)
            {
                var error = Stored(regs, Enable) != 1 ? -1 : stroke == 0 && value == 0x0200 ? -2 : 0;
                regs[TuningState] = (ushort)(error != 0 ? error : value == 0x0200 ? 1 : 2);
                if (error == 0)
                    _motion[slave] = new[] { value == 0x0200 ? 1 : 2, _clock.Elapsed.TotalSeconds, _position[slave], value == 0x0200 ? -stroke : stroke };
            }
        }

        /// <summary>
        /// Moves an axis that runs a return or a tuning, and ends it: the tuning's gains follow
        /// from the load inertia and the rigidity level written to P1-33.
        /// </summary>
        private void Move(byte slave, Dictionary<ushort, ushort> regs, double now)
        {
            var motion = _motion[slave];
            var t = now - motion[1];
            if (motion[0] == 1)
                _position[slave] = motion[2] + motion[3] * Math.Min(1, t / 0.5);
            if (motion[0] == 2)
            {
                _position[slave] = motion[2] + motion[3] * (1 - Math.Abs(1 - 2 * Math.Min(1, t)));
                regs[TuningState] = (ushort)(t < 1 ? 2 : 3);
            }
            if (motion[0] == 0 || t < (motion[0] == 1 ? 0.5 : 2))
                return;
            if (motion[0] == 2)
            {
                var gain = 5 * Math.Max((ushort)1, Stored(regs, 0x0121));
                regs[0x0100] = LoadInertiaRatio;                                      // P1-00
                regs[0x0101] = (ushort)(gain * 100 / (100 + LoadInertiaRatio) * 2);   // P1-01 speed loop gain, Hz
                regs[0x0102] = (ushort)(400000 / regs[0x0101] / 100);                  // P1-02 integral time, 0.01 ms
                regs[0x010A] = (ushort)(regs[0x0101] / 2);                              // P1-10 position loop gain
            }
            motion[0] = 0;
            regs[TuningState] = 4;
        }

        public void WriteMultipleRegisters(byte slave, ushort start, ushort[] values)
        {
            for (var i = 0; i < values.Length; i++)
                WriteSingleRegister(slave, (ushort)(start + i), values[i]);
        }

        /// <summary>
        /// In sampling mode 7 (continuous) the byte count reports, and the buffer holds, what
        /// was sampled since the sampler was armed, up to the time the position was advanced to.
        /// </summary>
        private void SampleContinuously(byte slave, Dictionary<ushort, ushort> regs)
        {
            var since = _lastTime - _armedAt[slave];
            _delivered[slave] = (int)Math.Min(2000, since * Rate(regs));
            Sample(slave, regs, _delivered[slave], since);
        }

        /// <summary>
        /// Samples per second of each channel: the natural frequency over the P8-17 divider;
        /// sampling continuously, the channels take their turns.
        /// </summary>
        private static double Rate(Dictionary<ushort, ushort> regs)
        {
            var rate = Stored(regs, 0x1F03) / (double)Math.Max((ushort)1, Stored(regs, 0x0811));
            return Stored(regs, SampleMode) == 7 ? rate / Math.Max(1, Codes(regs).Count) : rate;
        }

        /// <summary>
        /// A request and its answer take about a millisecond on the serial link, so a polling loop
        /// does not spin.
        /// </summary>
        private static void Transaction()
        {
            System.Threading.Thread.Sleep(1);
        }

        private Dictionary<ushort, ushort> Axis(byte slave)
        {
            Dictionary<ushort, ushort> regs;
            if (!_axes.TryGetValue(slave, out regs))
                throw new TimeoutException("No answer from slave " + slave);
            return regs;
        }

        private static ushort Stored(Dictionary<ushort, ushort> regs, ushort address)
        {
            ushort value;
            return regs.TryGetValue(address, out value) ? value : (ushort)0;
        }

        private int SpeedOf(Dictionary<ushort, ushort> regs)
        {
            if (Stored(regs, Enable) != 1) return 0;
            var command = Stored(regs, JogCommand);
            var speed = (short)Stored(regs, JogSpeed);
            return command == 2 ? speed : command == 3 ? -speed : 0;
        }

        private void Advance()
        {
            var now = _clock.Elapsed.TotalSeconds;
            foreach (var axis in _axes)
            {
                _position[axis.Key] += SpeedOf(axis.Value) / 60.0 * CountsPerRev * (now - _lastTime);
                Move(axis.Key, axis.Value, now);
                CheckTrigger(axis.Key, axis.Value);
            }
            _lastTime = now;
        }

        private ushort Get(byte slave, Dictionary<ushort, ushort> regs, ushort address)
        {
            if (address == Speed && SpeedOf(regs) != 0)
                return (ushort)SpeedOf(regs);
            if (address >= Position64 && address < Position64 + 4 && (_position[slave] != 0))
                return (ushort)((long)_position[slave] >> (16 * (address - Position64)));
            if (address == ByteCount && Stored(regs, SampleMode) == 7 && Stored(regs, SampleState) == 2)
                SampleContinuously(slave, regs);
            if (address == ServoState)
                return (ushort)(Stored(regs, Enable) == 1 ? 2 : Stored(regs, TestMode) == 1 ? 1 : 0);
            if (address == 0x1F09)
                return Get(slave, regs, Stored(regs, Indirect));
            if (address == StatusWord)
                return (ushort)((Stored(regs, StatusWord) & ~0x0100) | (Stored(regs, AlarmCode) != 0 ? 0x0100 : 0));
            return Stored(regs, address);
        }
    }
}
