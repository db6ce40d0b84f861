/*
 * Loads register settings per serial from SampRegVal.xml and converts them into RealRegConfig. The
 * conversion picks localized names and re-reads each value's digits as hexadecimal.
 * RealRegConfig.ReadSampRegs runs the load and the conversion in one call.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Utility.ServoDataStructure
{
    public class SampRegConfig
    {
        public SampRegConfig()
        {
        }
        [XmlArrayItem]
        public List<EverySerial> Serials = new List<EverySerial>();

        public void ReadRegVal()
        {
            Serials = Comm.GetSampRegConfig("SampRegVal.xml").Serials;
        }

        public RealRegConfig ConvertItem()
        {
            RealRegConfig reg = new RealRegConfig();
            for (int i = 0; i < Serials.Count; i++)
            {
                RealEverySerial serial = new RealEverySerial();
                #region 网络寄存器
                for (int j = 0; j < Serials[i].Regs.Count; j++)
                {
                    // Name is used when Lang.Nation is zh-CHS, and Name_En otherwise.
                    var name = Lang.Nation == "zh-CHS" ? Serials[i].Regs[j].Name : Serials[i].Regs[j].Name_En;
                    string val = Serials[i].Regs[j].Val;

                    // The value is parsed as decimal, then its decimal digits are parsed again as
                    // hexadecimal. For example, "10" becomes "16" and "255" becomes "597". A
                    // non-numeric value throws FormatException.
                    int digits = System.Convert.ToInt32(val);
                    string value = System.Convert.ToInt32(digits.ToString(), 16).ToString();
                    serial.CombReg.Add(new ItemStruct(name, value));
                }
                #endregion
                // The serial identifier is copied unchanged, and the converted register list stays
                // in XML order.
                serial.Serial = Serials[i].Serial;
                reg.Serials.Add(serial);
            }
            return reg;
        }
    }

    public class SingleVal
    {
        public string Name;
        public string Name_En;
        public string Val;
    }

    public class EverySerial
    {
        [XmlArrayItem]
        public List<SingleVal> Regs = new List<SingleVal>();

        public string Serial;
    }

    public class RealEverySerial
    {
        public string Serial;
        public List<ItemStruct> CombReg = new List<ItemStruct>();
    }
    public class RealRegConfig
    {
        /// <summary>
        /// Replaces Serials with freshly loaded and converted entries; an exception from loading or
        /// conversion leaves Serials unchanged.
        /// </summary>
        public void ReadSampRegs()
        {
            SampRegConfig config = new SampRegConfig();
            config.ReadRegVal();
            Serials = config.ConvertItem().Serials;
        }
        public List<RealEverySerial> Serials = new List<RealEverySerial>();
    }
}
