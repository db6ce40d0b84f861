/*
 * One Chinese/English string pair, plus a loader. The loader reads a list of pairs from
 * config/LanguagePack.xml under the startup folder and passes them to Lang.Add as alternating
 * entries.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
    /// <summary>
    /// 语言包
    /// </summary>
    public class LanguagePackage
    {
        /// <summary>
        /// 中文
        /// </summary>
        public string CH_String { get; set; }

        /// <summary>
        /// 英文
        /// </summary>
        public string EN_String { get; set; }

        public LanguagePackage()
        { }

        /// <summary>
        /// 读取语言包
        /// </summary>
        public void ReadLanguagePackXML()
        {
            List<LanguagePackage> LanguagePacks = new List<LanguagePackage>();
            // Boxed as object so Read can swap in the deserialized list through ref; XmlSerializer
            // is built from its runtime type.
            object o = LanguagePacks;
            Read(ref o, string.Format("{0}/config/LanguagePack.xml", System.Windows.Forms.Application.StartupPath));
            // If the file is missing or fails to deserialize, o is still the original empty list,
            // so nothing is added.
            LanguagePacks = o as List<LanguagePackage>;
            List<string> chEn = new List<string>();
            LanguagePacks.ForEach(item =>
            {
                chEn.Add(item.CH_String);
                chEn.Add(item.EN_String);
            });
            Lang.Add(chEn);
        }

        private static bool Read(ref object o, string filePath)
        {
            // Returns without touching o, and no reader is opened.
            if (!File.Exists(filePath))
                return false;
            return Read(ref o, new StreamReader(filePath));
        }

        private static bool Read(ref object o, StreamReader myReader)
        {
            try
            {
                var myType = o.GetType();
                var reader = new XmlSerializer(myType);
                o = reader.Deserialize(myReader);
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Closes the reader on success and on failure, after any exception has been
                // swallowed.
                myReader.Close();
            }
            return true;
        }

    }

}
