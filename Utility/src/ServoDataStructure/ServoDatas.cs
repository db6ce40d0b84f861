/*
 * Reads one saved archive: version, parameter groups, sampling config, mechanical sampling results
 * and a real-time record, each from its own named entry.
 */
namespace Utility.ServoDataStructure
{
    public class ServoDatas
    {
        public int Ver;
        public SaveSevroPgroupData PgroupData;
        public SampConfigAndData SampData;
        public MechSampData MechanicalSampData;
        public RealTimeDatas RealTimeData;

        public void OpenFile(string filepath)
        {
            // Each entry is read into a fresh object of the expected type. ReadZips results are
            // not checked, so the as casts give null when the returned object has another type.
            // The int cast needs sFile to still hold an int.
            object sFile = 0;
            XMLFile.ReadZips(ref sFile, filepath, "Ver.xml");
            Ver = (int)sFile;

            sFile = new SaveSevroPgroupData();
            XMLFile.ReadZips(ref sFile, filepath, "PGroupData.xml");
            PgroupData = sFile as SaveSevroPgroupData;

            sFile = new SampConfigAndData();
            XMLFile.ReadZips(ref sFile, filepath, "SampData.xml");
            SampData = sFile as SampConfigAndData;

            // Mechanical data uses its own list-then-single fallback read.
            MechanicalSampData = new MechSampData();
            MechanicalSampData.ReadZipFile(filepath);

            sFile = new RealTimeDatas();
            XMLFile.ReadZips(ref sFile, filepath, "RecordData.xml");
            RealTimeData = sFile as RealTimeDatas;

        }
    }
}
