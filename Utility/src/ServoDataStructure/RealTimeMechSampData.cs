/*
 * Loads mechanical sampling results from a zip archive or from a plain XML file. SampData holds
 * one result with sampled channels, reference curves and frequencies.
 */
using System.Collections.Generic;
namespace Utility.ServoDataStructure
{
    public class MechSampData
    {
        public List<SampData> MechDatas;

        public void ReadZipFile(string filePath)
        {
            // First tries the archive entry as a list container. If ReadZips reports failure, the
            // same entry is read as a single SampData and wrapped in a one-element list. If both
            // reads fail, MechDatas keeps its previous value.
            object readMechdatas = new MechSampData();
            if (XMLFile.ReadZips(ref readMechdatas, filePath, "MachData.xml"))
            {
                MechDatas = ((MechSampData)readMechdatas).MechDatas;
            }
            else
            {
                object readMechdata = new SampData();
                if (XMLFile.ReadZips(ref readMechdata, filePath, "MachData.xml"))
                    MechDatas = new List<SampData> { (SampData)readMechdata };
            }
        }

        public void ReadFile(string filepath)
        {
            object readmechSampDatas = new MechSampData();
            // The return value of Read is not checked, so MechDatas is taken from whatever object
            // the call leaves.
            XMLFile.Read(ref readmechSampDatas, filepath);
            MechDatas = ((MechSampData)readmechSampDatas).MechDatas;
        }
    }

    public class SampData
    {
        public int AxisNum;
        public bool Check()
        {
            // Returns true when nothing has been sampled yet.
            return DataSampled.Count == 0;
        }
        /// <summary>
        /// readonly only fixes the array reference; the four entries can still be changed.
        /// </summary>
        public readonly string[] Colors = { "Blue", "Blue", "Blue", "Blue" };
        public string[] Names = { "", "", "Gain |[db]", "Phase|[deg]" };

        public List<short> SampleChannel = new List<short>();
        public List<double> Dada_Refer1 = new List<double>();
        public List<double> Dada_Refer2 = new List<double>();
        public List<List<double>> DataSampled = new List<List<double>>();
        public List<double> Frequence = new List<double>();
    }
}
