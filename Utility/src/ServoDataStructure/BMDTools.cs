/*
 * Declares data shapes for servo settings. These are a group enum, a struct pairing a VC value
 * with its list of doubles, and a struct naming a curve by index, name and value.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using System.Security.Cryptography;



namespace Utility.ServoDataStructure
{
    /// <summary>
    /// Without an access modifier this enum is internal to the assembly, unlike the public structs
    /// below.
    /// </summary>
    enum GroupParams
    {
        OverView,
        FunctionalGroup,
        GainAdjustment,
    }

    /// <summary>
    /// VCの設定値情報
    /// </summary>
    public struct VCInfo
    {
        /// <summary>
        /// VCの値
        /// </summary>
        public int vcVal;
        /// <summary>
        /// VCを表す配列
        /// </summary>
        public List<double> vcData;
    }



    /// <summary>
    /// 仮想ゲインおよび加算トルクカーブ情報
    /// </summary>
    public struct VirtualCurveInfo
    {
        public int CurveIndex;
        public string CurveName;
        public int CruveVal;
    }
}
