//**********************************************************
//  File Name:
//      Lang.cs
//
//  Description:
//      所需语言定义

//*********************************************************

namespace MotorSelection
{
    class Lang
    {
        /// <summary>
        ///     翻译函数
        /// </summary>
        /// <param name="message">
        ///     需要翻译的句子
        /// </param>
        /// <returns>
        ///     返回翻译后的结果
        /// </returns>
        public static string Tr(string message)
        {
            // With no translator registered, the message comes back unchanged and the Chinese
            // source text is shown.
            return (Comm.GetLang != null) ? Comm.GetLang(message) : message;
        }

        /// <summary>
        /// 是中文版吗?
        /// </summary>
        public static bool IsChinese
        {
            get
            {
                // With no language callback set, Chinese is assumed.
                return Comm.IsChinese == null || Comm.IsChinese();
            }
        }
    }

   
}
