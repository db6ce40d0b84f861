using System.Collections.Generic;
using Utility.ServoDataStructure;

namespace ServoWaveformCurve
{
    /// <summary>
    /// Hooks of the waveform part; the program that hosts it assigns them.
    /// </summary>
    public class WaveformCurveComm
    {
        public static Utility.Func<DeviceInfo> GetDeviceInfo;

        /// <summary>
        /// Series number of the drive (DeviceInfo.Servoseries).
        /// </summary>
        public static Utility.Func<int> GetServoSerialNum;

        /// <summary>
        /// The capture the host holds: the last one read or opened.
        /// </summary>
        public static Utility.Func<SampConfigAndData> GetSampData;

        public static System.Action<SampConfigAndData> SetSampData;

        public static System.Action<List<VCInfo>> SetSampDataVirtualDataList;

        public static System.Action<string> ShowFilePath;

        /// <summary>
        /// Default name offered when saving a capture.
        /// </summary>
        public static Utility.Func<string> GetSaveFileName;

        /// <summary>
        /// Load revolutions per motor revolution of an axis.
        /// </summary>
        public static Utility.Func<byte, double> GetGearRatio;

        /// <summary>
        /// True while a test function (such as a frequency sweep) holds the servo enabled.
        /// </summary>
        public static Utility.Func<byte, bool> IsTestEnable;

        /// <summary>
        /// Channel codes to read from the sample buffer, in buffer order.
        /// </summary>
        public static Utility.Func<List<short>> GetSampleChannel;

        public static System.Action<List<short>> SetSampleConfig;

        /// <summary>
        /// Lets the host notify the panel after it read the drive's parameters (optional).
        /// </summary>
        public static Utility.Action AddNotifyManager;

        /// <summary>
        /// Registers the real-time monitor for the host's connection state.
        /// </summary>
        public static Utility.Action AddChangeRTControlsState;

        /// <summary>
        /// Hands the host the real-time monitor's recording.
        /// </summary>
        public static System.Action<RealTimeDatas> SetRealData;
    }
}
