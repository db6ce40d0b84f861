/*
 * Static Chinese-to-English lookup table. Add skips keys already present, so the first translation
 * wins. Tr returns its input in Chinese mode or when no entry exists, and Init loads the table
 * from the language pack.
 */
using System.Collections.Generic;

namespace Utility.ServoDataStructure
{
    public class Lang
    {
		public static string Nation
        {
            get { return _mNation; }
            set { _mNation = value; }
        }

        public const string N_ZH = "zh-CHS";
		/// <summary>
		/// Starts in Chinese mode, so Tr passes text through until Nation changes.
		/// </summary>
		private static string _mNation = N_ZH;
		public const string N_EN = "en";
		private static readonly Dictionary<string, string> Dict = new Dictionary<string, string>();

		/// <summary>
		/// 添加翻译
		/// </summary>
		/// <param name="zh">中文</param>
		/// <param name="en">英文</param>
		public static void Add(string zh, string en)
		{
            if (Dict.ContainsKey(zh)) return;
			Dict.Add(zh, en);
		}

		/// <summary>
		/// 添加翻译
		/// </summary>
		/// <param name="zhEn">中/英/中/英</param>
		public static void Add(string[] zhEn)
		{
			// Reads alternating pairs; an odd length makes the last key read past the end and
			// throw.
			for (var i = 0; i < zhEn.Length; i += 2)
			{
                if (Dict.ContainsKey(zhEn[i])) continue;
				Dict.Add(zhEn[i], zhEn[i + 1]);
			}
		}

		public static void Add(List<string> zhEn)
		{
			for (var i = 0; i < zhEn.Count; i += 2)
			{
            if (!Dict.ContainsKey(zhEn[i])) Dict.Add(zhEn[i], zhEn[i + 1]);
			}
		}
        
		/// <summary>
		/// 根据当前的Nation翻译
		/// </summary>
		/// <param name="zh">中文</param>
		/// <returns>翻译</returns>
		public static string Tr(string zh)
		{
			// Any Nation other than N_ZH, not only N_EN, goes through the table.
			if (Nation == N_ZH) return zh;
			string en;
            var found = Dict.TryGetValue(zh, out en);
			if (!found) en = zh;
			return en;
		}

        public static void Init()
        {
            LanguagePackage obj = new LanguagePackage();
            obj.ReadLanguagePackXML();
        }
    }
}
