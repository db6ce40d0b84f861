/*
 * Plain motor data record with no behavior; most ratings are strings, and only the currents are
 * decimal.
 */
namespace Utility.ServoDataStructure
{
	public class MotorBasicInfo
	{
		public string Motormodel;
		public string Motorcode;
		public string Ratedspeed;
		public string Maxspeed;
		public decimal Ratedcurrent;
		public decimal Peakcurrent;
		public string Ratedtorque;
	    public string Feedprecision;
	}
}
