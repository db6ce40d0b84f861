/*
 * Device identity and version data with two capability checks. Both return false without a
 * Servotype; otherwise they compare the series and serial codes against fixed thresholds and the
 * firmware string by ordinal order.
 */
using System.Collections.Generic;

namespace Utility.ServoDataStructure
{
	public class DeviceInfo
	{
		public enum ServoModel
		{
			DS5B = 0x33,
			DS5L = 0x34,
			DS5E = 0x35,
			DS5C = 0x36,
            DS5C1 = 0x3B,
			DS5F = 0x37,
			DS5K = 0x38,
			DS5L1 = 0x39,
			DF3E = 0x3A,
			DS5 = 0x32,
			/// <summary>
			/// Shares 0x32 with DS5, so converting 0x32 back to a name cannot tell the two apart.
			/// </summary>
			DS3ZJ = 0x32,
			DS3 = 0x1E,
			DS3E_L = 0x1F,
			DM5F = 0x01,
            DS5N = 0x3C
            
		}

		public enum SerialType
		{
			Normal = 0x31,
			LowPressure = 0x32,
			OneForThree = 0x33
		}

		public string Servotype;
		public int Servoseries;
		public int SerialNo;
		public string Firmversion;
		public string Hardversion;
		public string Runtime;
		public string Powfrequency;
		public int NaturalFrequency;
	    public int ZJNum;
		public Dictionary<byte, MotorBasicInfo> MotorBaiscInfos;


	    /// <summary>
	    /// True when the series code is at least 0x32 or the serial code is above 0x31.
	    /// </summary>
	    public bool IsNormalDS5()
	    {
	        if (string.IsNullOrEmpty(Servotype))
	            return false;
	        return Servoseries >= 0x32 || SerialNo > 0x31;
	    }

	    public bool Check2()
	    {
	        if (string.IsNullOrEmpty(Servotype))
	            return false;
            // Firmware versions compare as ordinal strings, so "3631" passes the "3630" check and
            // "3629" fails it.
            return ((Servoseries >= 0x33 || SerialNo > 0x31) && string.Compare(Firmversion, "3630", System.StringComparison.Ordinal) >= 0) ||
				//一拖二新增  
				(Servoseries < 0x33 && SerialNo == 0x31 && !(string.Compare(Firmversion, "3270", System.StringComparison.Ordinal) < 0));
	    }
	}
}
