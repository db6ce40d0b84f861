/*
 * Pairs a parameter's serial number and name with two value-and-axis pairs, raw and compared. The
 * parameterless constructor lets XmlSerializer create it.
 */
namespace Utility.ServoDataStructure
{
	public class DifParaData
	{
		public string SerialNumber;
		public string Name;
		public int RawData;
		public int RawAxis;
		public int ComparaData;
		public int ComparaAxis;

		public DifParaData()
		{
		}

		public DifParaData(string serialnumber, string name, int rawdata, int rawAxis, int comparadata, int comparaAxis)
		{
			SerialNumber = serialnumber;
			Name = name;
			RawData = rawdata;
			RawAxis = rawAxis;
			ComparaData = comparadata;
			ComparaAxis = comparaAxis;
		}
	}
}
