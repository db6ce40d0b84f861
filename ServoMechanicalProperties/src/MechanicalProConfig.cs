using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Threading;
using Utility;
using Utility.ServoDataStructure;

namespace ServoMechanicalProperties
{
    /// <summary>
    /// Settings and data of one axis's frequency-response measurement: configures the chirp and
    /// the sampling of command and feedback, runs the sweep, and turns the two sampled signals
    /// into gain (dB) and phase (deg) over frequency.
    /// </summary>
    public class MechanicalProConfig
    {
        /// <summary>
        /// Samples per channel; the two FLOAT channels fill the drive's 32 KiB buffer.
        /// </summary>
        public const int SampleCount = 4096;

        /// <summary>
        /// Sampling base frequency (Hz) that the interval divides.
        /// </summary>
        private const int BaseFrequency = (int)SampleConfig.NatFrequencu.DS5BAFT_NatFre;

        private readonly byte _slaveAdd;

        public int SampleInterval = 9;
        public int SignalUnit = 3;
        public int Mode = 4;
        public int StartFreq = 1;
        public int StopFreq = 1000;
        public int TotalTime = 1024;
        public int Amplitude = 100;

        public SampData SamplingData = new SampData();

        public MechanicalProConfig(byte slaveAdd)
        {
            _slaveAdd = slaveAdd;
        }

        /// <summary>
        /// Stops the test signal and disables the servo.
        /// </summary>
        public void Reset()
        {
            InteractiveInterface.WriteSingleRegister(_slaveAdd, (ushort)SampleConfig.ParaAddress.ChirpMode, 0);
            InteractiveInterface.WriteSingleRegister(_slaveAdd, HostConnection.EnableAddress, 0);
        }

        public void ClearData()
        {
            SamplingData.Dada_Refer1.Clear();
            SamplingData.Dada_Refer2.Clear();
            SamplingData.DataSampled.Clear();
            SamplingData.Frequence.Clear();
        }

        /// <summary>
        /// Writes the sampling setup (P8: the two channels, manual trigger, interval, count) and
        /// the chirp (mode, start and stop frequency, time, amplitude).
        /// </summary>
        public void PbChirpSinnalConfig()
        {
            var write = new List<ServoParaVal>();
            for (var i = 0; i < 16; i++)
                write.Add(new ServoParaVal(string.Format("P8-{0:D2}", i), i < SamplingData.SampleChannel.Count ? SamplingData.SampleChannel[i] : 0));
            write.Add(new ServoParaVal("P8-16", 1));
            write.Add(new ServoParaVal("P8-17", SampleInterval));
            write.Add(new ServoParaVal("P8-18", SampleCount));
            InteractiveInterface.WriteMultParam(_slaveAdd, write);

            InteractiveInterface.WriteSingleRegister(_slaveAdd, (ushort)SampleConfig.ParaAddress.ChirpMode, (ushort)Mode);
            InteractiveInterface.WriteSingleRegister(_slaveAdd, (ushort)SampleConfig.ParaAddress.ChirpStartFreq, (ushort)StartFreq);
            InteractiveInterface.WriteSingleRegister(_slaveAdd, (ushort)SampleConfig.ParaAddress.ChirpStopFreq, (ushort)StopFreq);
            InteractiveInterface.WriteSingleRegister(_slaveAdd, (ushort)SampleConfig.ParaAddress.ChirpTotalTime, (ushort)TotalTime);
            InteractiveInterface.WriteSingleRegister(_slaveAdd, (ushort)SampleConfig.ParaAddress.ChirpAmplitude, (ushort)Amplitude);
        }

        /// <summary>
        /// Resets the sampler and enables the servo.
        /// </summary>
        public void InitAndEnable()
        {
            SampleConfig.SampleReset(_slaveAdd);
            InteractiveInterface.WriteSingleRegister(_slaveAdd, HostConnection.EnableAddress, 1);
        }

        /// <summary>
        /// Triggers the sweep, waits until the drive has sampled it, reads the buffer and
        /// decodes the command and feedback channels (FLOAT, interleaved per sample).
        /// </summary>
        public void StartSweepFreq(byte slaveAdd, SampData data, bool forward, System.Action<int> progress)
        {
            InteractiveInterface.WriteSingleRegister(slaveAdd, (ushort)SampleConfig.ParaAddress.Fe01, 1);
            while (SampleConfig.GetStat(slaveAdd) != SampleConfig.SampleStat.DONE)
                Thread.Sleep(20);
            SampleConfig.SampMaxNumber = SampleConfig.GetByteNum(slaveAdd);
            var bytes = SampleConfig.ReadData(slaveAdd, value => progress(value)).ToArray();
            data.Dada_Refer1.Clear();
            data.Dada_Refer2.Clear();
            var size = SampleConfig.GetLengthByDataType(SampleConfig.SampleDataType.FLOAT);
            for (var i = 0; i + 2 * size <= bytes.Length; i += 2 * size)
            {
                object value;
                SampleConfig.ByteConvert(out value, bytes.Skip(i).Take(size).ToArray(), SampleConfig.GetDataTypeByChannelType(data.SampleChannel[0]));
                data.Dada_Refer1.Add(Convert.ToDouble(value));
                SampleConfig.ByteConvert(out value, bytes.Skip(i + size).Take(size).ToArray(), SampleConfig.GetDataTypeByChannelType(data.SampleChannel[1]));
                data.Dada_Refer2.Add(Convert.ToDouble(value));
            }
            SaveDataProcess();
        }

        /// <summary>
        /// Puts the sampled command and feedback (also as read from a file) back as the two time
        /// signals that DataProcess works on.
        /// </summary>
        public void SaveDataProcess()
        {
            SamplingData.DataSampled = new List<List<double>>
            {
                new List<double>(SamplingData.Dada_Refer1),
                new List<double>(SamplingData.Dada_Refer2)
            };
        }

        /// <summary>
        /// Frequency response feedback/command from the spectra of the two time signals: gain in
        /// dB into DataSampled[2] and phase in degrees into DataSampled[3], for the bins from the
        /// start to the stop frequency; a measurement read back keeps the frequencies (bins) it
        /// was measured at.
        /// </summary>
        public void DataProcess()
        {
            var command = Fft(SamplingData.DataSampled[0]);
            var feedback = Fft(SamplingData.DataSampled[1]);
            var measured = SamplingData.Frequence.ToList();
            var binWidth = measured.Count > 1
                ? measured.Zip(measured.Skip(1), (a, b) => b - a).Min()
                : (double)BaseFrequency / SampleInterval / command.Length;
            if (measured.Count <= 1)
                measured = Enumerable.Range(1, command.Length / 2 - 1).Select(k => k * binWidth).Where(f => f >= StartFreq && f <= StopFreq).ToList();
            var gain = new List<double>();
            var phase = new List<double>();
            SamplingData.Frequence.Clear();
            foreach (var frequency in measured)
            {
                var k = (int)Math.Round(frequency / binWidth);
                if (command[k].Magnitude == 0)
                    continue;
                var response = feedback[k] / command[k];
                SamplingData.Frequence.Add(frequency);
                gain.Add(20 * Math.Log10(response.Magnitude));
                phase.Add(response.Phase * 180 / Math.PI);
            }
            SamplingData.DataSampled = SamplingData.DataSampled.Take(2).ToList();
            SamplingData.DataSampled.Add(gain);
            SamplingData.DataSampled.Add(phase);
        }

        /// <summary>
        /// Radix-2 FFT of the signal, zero-padded to a power of two.
        /// </summary>
        private static Complex[] Fft(List<double> signal)
        {
            var n = 1;
            while (n < signal.Count)
                n <<= 1;
            var x = new Complex[n];
            for (var i = 0; i < signal.Count; i++)
                x[i] = signal[i];
            for (int i = 1, j = 0; i < n; i++)
            {
                var bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                    j ^= bit;
                j ^= bit;
                if (i < j)
                {
                    var t = x[i];
                    x[i] = x[j];
                    x[j] = t;
                }
            }
            for (var len = 2; len <= n; len <<= 1)
            {
                var w = Complex.FromPolarCoordinates(1, -2 * Math.PI / len);
                for (var i = 0; i < n; i += len)
                {
                    Complex wk = 1;
                    for (var k = 0; k < len / 2; k++)
                    {
                        var u = x[i + k];
                        var v = x[i + k + len / 2] * wk;
                        x[i + k] = u + v;
                        x[i + k + len / 2] = u - v;
                        wk *= w;
                    }
                }
            }
            return x;
        }
    }
}
