/*
 * Carries the sampling settings and sampled channel data as event arguments. TranToConfig flattens
 * the nested channel lists into a Config, padding each group to four entries. Two small
 * event-argument types identify a curve in a pane and a tab index.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Linq;
namespace Utility.ServoDataStructure
{
    #region SampConfigData
    /// <summary>
    /// 采样相关的参数
    /// </summary>
    public class SampConfigAndData : EventArgs
    {
        /// <summary>
        /// 数据版本
        /// </summary>
        public int Ver { get; set; }
        /// <summary>
        /// 采样模式
        /// </summary>
        public int SampMode { get; set; }
        /// <summary>
        /// 采样频率
        /// </summary>
        public string SampFreq { get; set; }
        /// <summary>
        /// 采点数
        /// </summary>
        public string SampTimes { get; set; }
        /// <summary>
        /// 采点比例
        /// </summary>
        public string SampRatio { get; set; }
        /// <summary>
        /// 触发通道
        /// </summary>
        public short TrigChannel { get; set; }
        /// <summary>
        /// 触发阀值
        /// </summary>
        public string TrigThreshold { get; set; }
        /// <summary>
        /// 触发条件
        /// </summary>
        public int TrigCondition { get; set; }

        /// <summary>
        /// Each inner list is one group of channel settings. TranToConfig pads groups shorter than
        /// four to four entries, while longer groups are appended in full.
        /// </summary>
        public List<List<int>> ChannelConfig = new List<List<int>>();
        public List<List<string>> ChannelColor = new List<List<string>>();
        public List<List<bool>> ChannelState = new List<List<bool>>();
        public List<List<int>> DisplayAxis = new List<List<int>>();
        /// <summary>
        /// Raw sampled values per channel; TranToConfig does not copy them.
        /// </summary>
        public List<List<double>> SampData = new List<List<double>>();
        public List<List<short>> StationNo = new List<List<short>>();

        /// <summary>
        /// 模拟量输入通道
        /// </summary>
        public List<VCInfo> VirtualDataList = new List<VCInfo>();

        /// <summary>
        /// 检查是否有缺失的值
        /// </summary>
        /// <returns></returns>
        public bool CheckData()
        {
            // Returns true when data is missing, not when it is valid; a SampMode of 0 counts as
            // missing.
            return SampFreq == null || SampMode == 0 || SampRatio == null || SampTimes == null;
        }
        /// <summary>
        /// 转成Config可用的类
        /// </summary>
        /// <returns></returns>
        public Config TranToConfig(Config s)
        {
            // A new Config is built from this object's fields; the argument s only supplies
            // SamplingChannal and must not be null.
            Config config = new Config();
            config.SamplingFre = SampFreq;//1
            config.SamplingNum = SampTimes;//2
            config.SamplingMode = SampMode;//3
            config.SamplingRatio = SampRatio;//4
            config.TriggerChannel = TrigChannel;//5

            config.TriggerThreshold = TrigThreshold;//6
            config.TriggerCondition = TrigCondition;//7
            ChannelColor.ForEach(item =>
            {
                config.ChannelColor.AddRange(item);
                // item.Count does not change inside the loop. A group of 3 colors therefore adds
                // those 3 plus 1 transparent colour written as an HTML colour string.
                if (item.Count < 4)
                {
                    for (int i = 0; i < 4 - item.Count; i++)
                    {
                        config.ChannelColor.Add(ColorTranslator.ToHtml(System.Drawing.Color.Transparent));
                    }
                }
            });  //8
            ChannelConfig.ForEach(item =>
            {
                // Each int is narrowed to short by a cast; groups are padded with 0 up to four.
                config.ChannelConfig.AddRange(item.ConvertAll(val => (short) val));
                if (item.Count < 4)
                {
                    for (int i = 0; i < 4 - item.Count; i++)
                    {
                        config.ChannelConfig.Add(0);
                    }
                }
            });//9
            StationNo.ForEach(item =>
            {
                // Station numbers use the same four-per-group layout, padded with 0.
                config.ChannelStationNo.AddRange(item);
                if (item.Count < 4)
                {
                    for (int i = 0; i < 4 - item.Count; i++)
                    {
                        config.ChannelStationNo.Add(0);
                    }
                }
            });
            //10
            config.SamplingChannal = s.SamplingChannal;

            return config;
        }
    }
    /// <summary>
    /// 每格点的属性的事件
    /// </summary>
    public class CruveAttribute : EventArgs
    {
        /// <summary>
        /// 每个pane的索引
        /// </summary>
        public int PaneIndex { get; set; }
        /// <summary>
        /// 每个波形的索引
        /// </summary>
        public int CruveIndex { get; set; }
        /// <summary>
        /// 波形颜色
        /// </summary>
        public Color CruveColor { get; set; }
        /// <summary>
        /// 波形是否显示
        /// </summary>
        public bool ShowState { get; set; }
        /// <summary>
        /// 显示的索引
        /// </summary>
        public int DisplayIndex { get; set; }
    }
    /// <summary>
    /// Tab页索引
    /// </summary>
    public class TabIndex : EventArgs
    {
        /// <summary>
        /// Index of the tab page that the event refers to.
        /// </summary>
        public int Tabindex { get; set; }
    }
    #endregion
}
