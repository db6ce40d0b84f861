/*
 * Register-level access to the drive's sampling buffer and decoding of its samples. SampleReset
 * writes 0 and then 1 to the sampling config register, GetStat and GetByteNum read single status
 * registers, and ReadData pulls the raw sample block starting at register 0x4000 into a stream.
 * The channel type word selects a SampleDataType, which gives both the byte length of each sample
 * and how ByteConvert decodes it. SampMaxNumber is shared static state that must be set before
 * ReadData returns anything.
 */
using System;
using System.IO;
using Utility;

namespace ServoMechanicalProperties
{
    class SampleConfig
    {
        /// <summary>
        /// Sample size for ReadData, which requests half this many registers; 1000 requests 500
        /// registers, and 0 makes ReadData return null.
        /// </summary>
        public static int SampMaxNumber;
        /// <summary>
        /// Values written to the sampling config register by SampleReset.
        /// </summary>
        internal enum ConfigValue
        {
            /// <summary>
            /// 02地址在系统未配置好之前的默认开启值
            /// </summary>
            Default_1 = 1,
            Default_0 = 0
        }

        /// <summary>
        /// DPR中固定数据地址
        /// </summary>
        public enum ParaAddress
        {
            ///<summary>
            ///使能02按钮
            ///</summary>
            Fe01 = 0x2E01,

            ///<summary>
            ///采样配置寄存器 
            ///</summary>
            Fe02 = 0x2E02,

            ///<summary>
            ///状态栏
            ///</summary>
            F001 = 0x2001,

            /// <summary>
            /// Test signal of the frequency sweep: mode, start and stop frequency (Hz), total
            /// time (ms) and amplitude.
            /// </summary>
            ChirpMode = 0x2120,
            ChirpStartFreq = 0x2121,
            ChirpStopFreq = 0x2122,
            ChirpTotalTime = 0x2123,
            ChirpAmplitude = 0x2124,
        }
        public enum SampleStat
        {
            OFF = 0x00,
            RESET = 0x01,
            WAITRIG = 0x02,
            SAMPLING = 0x04,
            DONE = 0x03
        }

        /// <summary>
        /// Clears the sampling config register to 0 and then sets it back to 1, its default enabled
        /// value; the two writes must run in this order to leave it at 1.
        /// </summary>
        public static void SampleReset(byte slaveAdd)
        {
            InteractiveInterface.WriteSingleRegister(slaveAdd, (ushort)ParaAddress.Fe02, (ushort)ConfigValue.Default_0);

            InteractiveInterface.WriteSingleRegister(slaveAdd, (ushort)ParaAddress.Fe02, (ushort)ConfigValue.Default_1);
        }

        /// <summary>
        /// Casts the raw register value directly, so a value that matches no member passes through
        /// as an unnamed SampleStat.
        /// </summary>
        public static SampleStat GetStat(byte slaveAdd)
        {
            return (SampleStat)InteractiveInterface.ReadHoldingRegisters(slaveAdd, 0x1F15, 1)[0];
        }


        /// <summary>
        /// 采集数据类型定义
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

        internal enum NatFrequencu
        {
            DS5BAFT_NatFre = 36000,
            DS3E_NatFre = 24000,
            DS3DS5_NatFre = 8000

        }
        public static SampleDataType GetDataTypeByChannelType(short type)
        {
            // The data type sits in the top four bits, read unsigned, so i lies in 0..15. For
            // example, 0x2005 gives 2 (UINT32) and 0x8005 gives 8 (IQ31).
            int i = (ushort)type >> 12;

            // Type codes 9 to 15 fall back to FLOAT, as do codes 0 and any unmatched value.
            switch (i)
            {
                case 0:
                    return SampleDataType.FLOAT;
                case 1:
                    return SampleDataType.INT32;
                case 2:
                    return SampleDataType.UINT32;
                case 3:
                    return SampleDataType.DOUBLE;
                case 4:
                    return SampleDataType.INT64;
                case 5:
                    return SampleDataType.UINT64;
                case 6:
                    return SampleDataType.IQ16;
                case 7:
                    return SampleDataType.IQ24;
                case 8:
                    return SampleDataType.IQ31;
                default:
                    return SampleDataType.FLOAT;
            }
        }

        /// <summary>
        /// The three IQ types are stored as 32-bit integers, so they take 4 bytes like FLOAT; any
        /// unmatched type also gives 4.
        /// </summary>
        public static int GetLengthByDataType(SampleDataType type)
        {
            switch (type)
            {
                case SampleDataType.FLOAT:
                    return sizeof(float);
                case SampleDataType.INT32:
                    return sizeof(Int32);
                case SampleDataType.UINT32:
                    return sizeof(uint);
                case SampleDataType.DOUBLE:
                    return sizeof(double);
                case SampleDataType.INT64:
                    return sizeof(Int64);
                case SampleDataType.UINT64:
                    return sizeof(UInt64);
                case SampleDataType.IQ16:
                    return sizeof(Int32);
                case SampleDataType.IQ24:
                    return sizeof(Int32);
                case SampleDataType.IQ31:
                    return sizeof(Int32);
                default:
                    return sizeof(float);
            }
        }

        /// <summary>
        /// Decodes from offset 0 with BitConverter in machine byte order, so bs must hold at least
        /// GetLengthByDataType(type) bytes; IQ types come back as double.
        /// </summary>
        public static void ByteConvert(out object res, byte[] bs, SampleDataType type)
        {
            switch (type)
            {
                case SampleDataType.FLOAT:
                    res = BitConverter.ToSingle(bs, 0);
                    break;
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
                    res = IQ16(bs);
                    break;
                case SampleDataType.IQ24:
                    res = IQ24(bs);
                    break;
                case SampleDataType.IQ31:
                    res = IQ31(bs);
                    break;
                default:
                    res = BitConverter.ToSingle(bs, 0);
                    break;
            }
        }

        /// <summary>
        /// Fixed point with 24 fraction bits: 0x01800000 (25165824) divided by 2^24 gives 1.5.
        /// </summary>
        private static double IQ24(byte[] bs)
        {
            int i = BitConverter.ToInt32(bs, 0);
            return i / Math.Pow(2, 24);
        }

        /// <summary>
        /// Fixed point with 31 fraction bits, so results lie in [-1, 1): 0x40000000 gives 0.5.
        /// </summary>
        private static double IQ31(byte[] bs)
        {
            int i = BitConverter.ToInt32(bs, 0);
            return i / Math.Pow(2, 31);
        }

        /// <summary>
        /// Fixed point with 16 fraction bits: 0x00030000 (196608) divided by 2^16 gives 3.0.
        /// </summary>
        private static double IQ16(byte[] bs)
        {
            int i = BitConverter.ToInt32(bs, 0);
            return i / Math.Pow(2, 16);
        }


        /// <summary>
        /// The returned stream is left positioned at its end after the write, so a reader must seek
        /// back to 0 first; progressNotify is passed through to the register read.
        /// </summary>
        public static MemoryStream ReadData(byte slaveAdd, Action<int> progressNotify)
        {
            if (SampMaxNumber == 0)
                return null;

            short[] tmp = InteractiveInterface.ReadHoldingRegistersWithAc(slaveAdd, 0x4000, (ushort)(SampMaxNumber / 2), progressNotify);
            byte[] res = DataAlgorithm.ShortArrayToByteArray(tmp);

            MemoryStream ms = new MemoryStream();
            ms.Write(res, 0, res.Length);
            return ms;
        }

        /// <summary>
        /// Cast to ushort so a raw value above 32767 comes out positive; a short of -1 gives 65535.
        /// </summary>
        public static int GetByteNum(byte slaveAdd)
        {
            return (ushort)InteractiveInterface.ReadHoldingRegisters(slaveAdd, 0x1F16, 1)[0];
        }
    }
}
