using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ServoMechanicalProperties;
using Utility;
using Utility.ServoDataStructure;
using Xunit;

namespace ServoSuite.Tests
{
    public class MechanicalPropertiesTests
    {
        private static MechanicalProConfig Sweep()
        {
            Drive.Connect();
            Program.ConnectHooks();
            var config = new MechanicalProConfig(1);
            using (var form = new MechanicalProConfigForm(config, 1))
            {
                form.Show();
                Ui.All(form).OfType<Button>().Single(b => b.Text == "Enable").PerformClick();
                Ui.All(form).OfType<Button>().Single(b => b.Text == "Forward sweep").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                form.Close();
            }
            config.DataProcess();
            return config;
        }

        [Fact]
        public void SweepYieldsGainAndPhaseOfTheDrivesResponse()
        {
            var config = Sweep();
            var data = config.SamplingData;
            Assert.Equal(MechanicalProConfig.SampleCount, data.DataSampled[0].Count);
            Assert.Equal(100, data.DataSampled[0].Max(), 0);
            var low = Enumerable.Range(0, data.Frequence.Count).Where(i => data.Frequence[i] > 5 && data.Frequence[i] < 20).ToList();
            Assert.NotEmpty(low);
            Assert.All(low, i => Assert.InRange(data.DataSampled[2][i], -1, 1));
            Assert.All(low, i => Assert.InRange(data.DataSampled[3][i], -10, 1));
            var high = data.Frequence.FindIndex(f => f > 900);
            Assert.InRange(data.DataSampled[2][high], -15, -5);
        }

        [Fact]
        public void ClosingWithoutEnablingKeepsThePreTriggerRatio()
        {
            Drive.Connect();
            Program.ConnectHooks();
            InteractiveInterface.WriteSingleParam(1, new ServoParaVal("P8-23", 40));
            using (var form = new MechanicalProConfigForm(new MechanicalProConfig(1), 1))
            {
                form.Show();
                form.Close();
            }
            Assert.Equal(40, InteractiveInterface.ReadSingleParam(1, new ServoParaVal("P8-23", 0)).Value);
        }

        [Fact]
        public void SavedMeasurementOpensWithTheSameData()
        {
            var config = Sweep();
            var path = Path.GetTempFileName();
            XMLFile.Write(config.SamplingData, path);
            SampData single;
            Assert.True(MechUtility.OpenSingelFile(path, out single));
            Assert.Equal(config.SamplingData.Dada_Refer2, single.Dada_Refer2);
            Assert.Equal(config.SamplingData.Frequence, single.Frequence);

            XMLFile.Write(new MechSampData { MechDatas = new List<SampData> { new SampData(), config.SamplingData } }, path);
            MechSampData several;
            Assert.True(MechUtility.OpenMultFile(path, out several));
            Assert.Equal(config.SamplingData.DataSampled[2], several.MechDatas[1].DataSampled[2]);
            File.Delete(path);
        }
    }
}
