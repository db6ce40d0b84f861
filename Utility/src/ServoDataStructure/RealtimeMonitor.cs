/*
 * Holds real-time monitor recordings and their settings. RealTimeDataSave loads a list of
 * recordings from XML, and its save method appends one recording and rewrites the whole file.
 * RTMonitorConfig keeps process-wide defaults for four channels. RTMonitorFreq loads the
 * sample-frequency limits for each baud rate.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Utility.ServoDataStructure
{
    public class RealTimeDatas
    {
        public RealTimeDatas()
        {
        }

        public List<string> ChannelSet = new List<string>();
        public List<int> AxisSet = new List<int>();
        public decimal sampFreq { get; set; }
        public decimal times { get; set; }
        public int hour { get; set; }
        public int min { get; set; }
        public int sec { get; set; }
        public string today { get; set; }
        public List<List<double>> SampData = new List<List<double>>();
    }

    public class RealTimeDataSave
    {
        public int Ver { get; set; }

        public List<RealTimeDatas> saveSampData = new List<RealTimeDatas>();
        public RealTimeDataSave()
        {
        }

        public void ReadSampleData(string filepath)
        {
            // this is passed as an object so Read can supply the loaded instance; on failure or a
            // wrong type, the current state is kept.
            object s = this;
            if (!XMLFile.Read(ref s, filepath))
            {
                return;
            }
            var config = s as RealTimeDataSave;
            if (config == null)
            {
                return;
            }
            Ver = config.Ver;
            saveSampData = config.saveSampData;
        }

        /// <summary>
        /// The version argument is the recording that gets appended. The file is deleted and then
        /// written with every recording in memory, including previously loaded ones.
        /// </summary>
        public void SaveSampleData(int ver, RealTimeDatas version, string filepath)
        {
            Ver = ver;
            saveSampData.Add(version);
            //写文件 Radom文件写入模式，覆盖内容  先删文件
            if (System.IO.File.Exists(filepath))
            {
                System.IO.File.Delete(filepath);
            }
            //写文件
            Utility.XMLFile.Write(this, filepath);
        }
    }

    //实时监视数据的配置
    public class RTMonitorConfig
    {
        public RTMonitorConfig()
        {
        }
        /// <summary>
        /// Static, so these defaults are shared by every caller in the process; each list holds
        /// four entries.
        /// </summary>
        public static List<short> RtSampleChannel = new List<short> { 0, 0, 0, 0 };

        public static List<Color> ChannelColor = new List<Color> { Color.Red, Color.Black, Color.Blue, Color.Green };
        public static List<bool> ChannelVisible = new List<bool> { true, true, true, true };
        public static List<int> ChannelDisplayAxis = new List<int> { 0, 0, 0, 0 };
        public static List<int> ChannelStationNo = new List<int> { 0, 0, 0, 0 };
        /// <summary>
        /// Sample frequency and sample count defaults kept as strings.
        /// </summary>
        public static string SampFreq = "100";
        public static string SampTimes = "100";

       
    }

    public class RTMonitorFreq
    {
        public RTMonitorFreq()
        {

        }

        public List<BaundRate> BaudRates = new List<BaundRate>();

        public void Read()
        {
            // Replaces the list with the entries loaded through Comm from RTSampFreq.xml.
            BaudRates = Comm.GetRtMonitorFreq("RTSampFreq.xml").BaudRates;
        }
    }

    public class BaundRate
    {
        public int BaundRateNum { get; set; }
        public string BaundRateStr { get; set; }
        /// <summary>
        /// Frequency range per channel count for this baud rate.
        /// </summary>
        public List<Info> Infos = new List<Info>();
    }
    public class Info
    {
        public int ChannelNum { get; set; }
        public int FreqMin { get; set; }
        public int FreqMax { get; set; }
    }
}
