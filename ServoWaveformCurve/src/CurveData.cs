using System;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace ServoWaveformCurve
{
    /// <summary>
    /// 采样状态
    /// </summary>
    public enum SampleStat
    {
        OFF = 0x00,
        RESET = 0x01,
        WAITRIG = 0x02,
        DONE = 0x03,
        SAMPLING = 0x04
    }

    /// <summary>
    /// 采集数据类型定义: the top four bits of a channel code.
    /// </summary>
    public enum SampleDataType
    {
        FLOAT = 0,
        INT32 = 1,
        UINT32 = 2,
        DOUBLE = 3,
        INT64 = 4,
        UINT64 = 5,
        IQ16 = 6,
        IQ24 = 7,
        IQ31 = 8
    }

    /// <summary>
    /// Virtual channels derived from a sampled one by first-order difference.
    /// </summary>
    public enum VirtualChannel
    {
        DiffMotorPos = -770,
        DiffLoadPos = -769,
        DiffRotSpeed = -2
    }

    /// <summary>
    /// Sampled data of the drive: channel types, their byte form, the sampler's state.
    /// </summary>
    public static class CurveData
    {
        /// <summary>
        /// How a trigger threshold is typed: with decimals, signed whole, unsigned whole.
        /// </summary>
        public enum TriggerValType
        {
            Float,
            Int,
            Uint
        }

        public static SampleDataType GetDataTypeByChannelType(short type)
        {
            // The top four bits are read unsigned; virtual codes (0xF...) fall to FLOAT.
            var i = (ushort)type >> 12;
            return i >= 0 && i <= 8 ? (SampleDataType)i : SampleDataType.FLOAT;
        }

        public static int GetLengthByDataType(SampleDataType type)
        {
            return type == SampleDataType.DOUBLE || type == SampleDataType.INT64 || type == SampleDataType.UINT64 ? 8 : 4;
        }

        /// <summary>
        /// Decodes bs from index 0 in the machine's byte order; fixed-point types come back as
        /// float.
        /// </summary>
        public static void ByteConvert(out object res, byte[] bs, SampleDataType type)
        {
            switch (type)
            {
                case SampleDataType.INT32:
                    res = BitConverter.ToInt32(bs, 0);
                    break;
                case SampleDataType.UINT32:
                    res = BitConverter.ToUInt32(bs, 0);
                    break;
                case SampleDataType.DOUBLE:
                    res = BitConverter.ToDouble(bs, 0);
                    break;
                case SampleDataType.INT64:
                    res = BitConverter.ToInt64(bs, 0);
                    break;
                case SampleDataType.UINT64:
                    res = BitConverter.ToUInt64(bs, 0);
                    break;
                case SampleDataType.IQ16:
                case SampleDataType.IQ24:
                case SampleDataType.IQ31:
                    res = (float)(BitConverter.ToInt32(bs, 0) / IqOne(type));
                    break;
                default:
                    res = BitConverter.ToSingle(bs, 0);
                    break;
            }
        }

        /// <summary>
        /// The fixed-point value of 1.0 in an IQ type (16, 24 or 31 fraction bits).
        /// </summary>
        private static double IqOne(SampleDataType type)
        {
            return Math.Pow(2, type == SampleDataType.IQ16 ? 16 : type == SampleDataType.IQ24 ? 24 : 31);
        }

        /// <summary>
        /// The byte form of a value in the given type, the inverse of ByteConvert.
        /// </summary>
        public static byte[] GetByteVals(float val, SampleDataType type)
        {
            switch (type)
            {
                case SampleDataType.INT32:
                    return BitConverter.GetBytes((int)Math.Round(val));
                case SampleDataType.UINT32:
                    return BitConverter.GetBytes((uint)Math.Round(val));
                case SampleDataType.DOUBLE:
                    return BitConverter.GetBytes((double)val);
                case SampleDataType.INT64:
                    return BitConverter.GetBytes((long)Math.Round(val));
                case SampleDataType.UINT64:
                    return BitConverter.GetBytes((ulong)Math.Round(val));
                case SampleDataType.IQ16:
                case SampleDataType.IQ24:
                case SampleDataType.IQ31:
                    return BitConverter.GetBytes((int)Math.Round(val * IqOne(type)));
                default:
                    return BitConverter.GetBytes(val);
            }
        }

        /// <summary>
        /// Reads what the drive sampled (byte count 0x1F16, buffer from 0x4000) and decodes it
        /// into one list per channel.
        /// </summary>
        public static List<List<double>> ReadSamples(byte slaveAdd, List<short> channels)
        {
            var byteCount = (ushort)InteractiveInterface.ReadHoldingRegisters(slaveAdd, 0x1F16, 1)[0];
            var words = InteractiveInterface.ReadHoldingRegistersWithAc(slaveAdd, 0x4000, (ushort)(byteCount / 2), null);
            return Decode(DataAlgorithm.ShortArrayToByteArray(words), channels);
        }

        /// <summary>
        /// Splits a sample buffer into one list per channel: each sample holds one value per
        /// channel in its channel's type; float channels are scaled to their units.
        /// </summary>
        public static List<List<double>> Decode(byte[] bytes, List<short> channels)
        {
            var data = channels.Select(c => new List<double>()).ToList();
            var types = channels.Select(GetDataTypeByChannelType).ToList();
            var perSample = types.Sum(GetLengthByDataType);
            for (var offset = 0; perSample > 0 && offset + perSample <= bytes.Length;)
            {
                for (var k = 0; k < channels.Count; k++)
                {
                    var size = GetLengthByDataType(types[k]);
                    object value;
                    ByteConvert(out value, bytes.Skip(offset).Take(size).ToArray(), types[k]);
                    offset += size;
                    data[k].Add(value is float
                        ? CurveUtility.ConvertSampleData((float)value, channels[k], false)
                        : Convert.ToDouble(value));
                }
            }
            return data;
        }

        /// <summary>
        /// Size of one sample of the channels the drive samples (nonzero P8-00..P8-15), in
        /// 4-byte words: a 64-bit channel counts twice.
        /// </summary>
        public static int GetSampleChannel(byte slaveAdd)
        {
            return InteractiveInterface.ReadHoldingRegisters(slaveAdd, 0x800, 16).Where(code => code > 0)
                .Sum(code => GetLengthByDataType(GetDataTypeByChannelType(code)) / 4);
        }

        public static SampleStat GetStat(byte slaveAdd)
        {
            return (SampleStat)InteractiveInterface.ReadHoldingRegisters(slaveAdd, 0x1F15, 1)[0];
        }
    }
}
