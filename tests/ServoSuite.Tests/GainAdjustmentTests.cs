using System.Linq;
using System.Windows.Forms;
using ServoGainAdjustment;
using ServoGainAdjustment.AutomaticTuning;
using ServoMontior;
using Utility;
using Utility.ServoDataStructure;
using Xunit;

namespace ServoSuite.Tests
{
    public class GainAdjustmentTests
    {
        [Fact]
        public void AutoTuningRunsToItsEndAndShowsTheTunedParameters()
        {
            var drive = Drive.Connect();
            InteractiveInterface.WriteSingleParam(1, new ServoParaVal("P1-33", 20));
            using (var main = new MainForm())
            {
                main.Show();
                Ui.ClickMenu(main, "Auto-tuning");
                var form = main.MdiChildren.OfType<AutotuneForm>().Single();
                var buttons = Ui.All(form).OfType<Button>().ToList();
                buttons.Single(b => b.Text == "Start auto-tuning").PerformClick();
                Ui.Wait(300);
                Assert.True(Ui.All(form).OfType<AutotuneControl>().Single().CheckState());
                for (var i = 0; i < 100 && !buttons.Single(b => b.Text == "Start auto-tuning").Enabled; i++)
                    Ui.Wait(100);

                Assert.Equal("Done", TuningConfiguration.Status[1][TuningConfiguration.StateRegister].Classified_En);
                var tuned = TuningConfiguration.DefaultParaTune[1];
                Assert.Equal(61, tuned.Count);
                Assert.Equal(drive.ReadHoldingRegisters(1, 0x0100, 1)[0], tuned.Single(p => p.SerialNumber == "P1-00").Value);
                Assert.Equal(drive.ReadHoldingRegisters(1, 0x0101, 1)[0], tuned.Single(p => p.SerialNumber == "P1-01").Value);
                Assert.NotEqual(0, tuned.Single(p => p.SerialNumber == "P1-01").Value);
                Assert.Equal(20, tuned.Single(p => p.SerialNumber == "P1-33").Value);
                Assert.Equal(61, Ui.All(form).OfType<DataGridView>().Single().Rows.Count);
                Assert.False(InteractiveInterface.IsEnable(1));
                main.Close();
            }
        }

        [Fact]
        public void StatusValuesMapToTheirMeaningsAndAnInchingWithoutServoOnFails()
        {
            Drive.Connect();
            TuningConfiguration.InitStatusInfo();
            Assert.Equal("ManualAdjust", TuningConfiguration.Meaning(TuningConfiguration.ServoStateRegister, 1).Classified_En);
            Assert.Equal("7", TuningConfiguration.Meaning(TuningConfiguration.StateRegister, 7).Commentate_En);

            TuningConfiguration.InchStroke(1, 500);
            TuningConfiguration.MoveDirection(1, false);
            var stroke = InteractiveInterface.ReadHoldingRegisters(1, 0x0257, 2);
            Assert.Equal(-500, (ushort)stroke[0] | stroke[1] << 16);
            TuningConfiguration.InchMotion(1, 0x0200);
            var state = 0;
            Assert.False(TuningConfiguration.JudgeCycle(1, ref state));
            Assert.Equal(-1, state);
            Assert.Equal("Servo not enabled", TuningConfiguration.Meaning(TuningConfiguration.StateRegister, state).Commentate_En);
        }
    }
}
