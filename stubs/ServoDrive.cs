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

        private readonly Dictionary<byte, Dictionary<ushort, ushort>> _axes = new Dictionary<byte, Dictionary<ushort, ushort>>();
        private readonly Dictionary<byte, double> _position = new Dictionary<byte, double>();
        private readonly Stopwatch _clock = Stopwatch.StartNew();
        private double _lastTime;

        public ServoDrive(int axes = 1, ushort firmware = 3730)
        {
            for (byte slave = 1; slave <= axes; slave++)
            {
                var regs = new Dictionary<ushort, ushort>();
                regs[0x1F00] = 0x33;            // series
                regs[0x1F01] = 0x31;            // serial type: normal
                regs[0x1F02] = firmware;
                regs[0x1F03] = 16000;           // natural (sampling base) frequency, Hz
                regs[JogSpeed] = 100;
                // A run can start the drive with an alarm raised: STANDIN_ALARM=110 (hex code).
                regs[AlarmCode] = Convert.ToUInt16(Environment.GetEnvironmentVariable("STANDIN_ALARM") ?? "0", 16);
                regs[0x1005] = 310;             // U0-05 DC bus voltage, V
                regs[0x1006] = 352;             // U0-06 drive temperature, 0.1 degC
                _axes[slave] = regs;
                _position[slave] = 0;
            }
        }

        public short[] ReadHoldingRegisters(byte slave, ushort start, ushort count)
        {
            var regs = Axis(slave);
            Advance();
            var result = new short[count];
            for (var i = 0; i < count; i++)
                result[i] = (short)Get(slave, regs, (ushort)(start + i));
            return result;
        }

        public void WriteSingleRegister(byte slave, ushort address, ushort value)
        {
            var regs = Axis(slave);
            Advance();
            regs[address] = value;
        }

        public void WriteMultipleRegisters(byte slave, ushort start, ushort[] values)
        {
            for (var i = 0; i < values.Length; i++)
                WriteSingleRegister(slave, (ushort)(start + i), values[i]);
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
                _position[axis.Key] += SpeedOf(axis.Value) / 60.0 * CountsPerRev * (now - _lastTime);
            _lastTime = now;
        }

        private ushort Get(byte slave, Dictionary<ushort, ushort> regs, ushort address)
        {
            if (address == Speed && SpeedOf(regs) != 0)
                return (ushort)SpeedOf(regs);
            if (address >= Position64 && address < Position64 + 4 && (_position[slave] != 0))
                return (ushort)((long)_position[slave] >> (16 * (address - Position64)));
            if (address == StatusWord)
                return (ushort)((Stored(regs, StatusWord) & ~0x0100) | (Stored(regs, AlarmCode) != 0 ? 0x0100 : 0));
            return Stored(regs, address);
        }
    }
}
