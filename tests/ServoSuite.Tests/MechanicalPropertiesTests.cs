/*
 * Tests the mechanical properties window and its sampling config dialog against a connected
 * ServoDrive, with Program.ConnectHooks applied. The sweep test measures and saves, then changes
 * the next sweep's settings from a timer that drives the config dialog. It then opens the first
 * file and saves it again so the two can be compared. Other tests check channel-type decoding,
 * refusal of a file with more axes than the drive has, and that closing the config dialog restores
 * P8-23.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ServoMechanicalProperties;
using Utility;
using Utility.ServoDataStructure;
using Xunit;

namespace ServoSuite.Tests
{
    public class MechanicalPropertiesTests
    {
        /// <summary>
        /// Clicks a top-level item of the form's only MenuStrip by its exact text; Single throws if
        /// there is no match or more than one.
        /// </summary>
        private static void ClickMenu(Form form, string text)
        {
            form.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
        }

        /// <summary>
        /// XMLFile.Read fills a ref object and returns success. So the data starts as a boxed
        /// SampData, the result is asserted true, and the object is cast back.
        /// </summary>
        private static SampData Read(string path)
        {
            object data = new SampData();
            Assert.True(XMLFile.Read(ref data, path));
            return (SampData)data;
        }

        [Fact]
        public void SweepIsMeasuredSavedAndOpenedAgain()
        {
            // The program's UI thread is a foreground thread; its message boxes rely on that.
            Thread.CurrentThread.IsBackground = false;
            Drive.Connect();
            Program.ConnectHooks();
            var first = Path.Combine(Path.GetTempPath(), "sweep1.svp");
            var second = Path.Combine(Path.GetTempPath(), "sweep2.svp");
            // File.Delete does nothing when a file is absent, so the test starts clean whether or
            // not an earlier run left these files.
            File.Delete(first);
            File.Delete(second);
            var form = MechanicalPropertyForm.Instance;
            form.Show();
            Ui.Answer(new[] { "Enable" }, new[] { "Forward sweep" });
            ClickMenu(form, "Measure");
            Ui.Answer(new[] { "Save", first });
            ClickMenu(form, "Save file");

            var data = Read(first);
            // Channel 0 must hold 4096 samples and peak at 100, checked to zero decimals.
            Assert.Equal(4096, data.DataSampled[0].Count);
            Assert.Equal(100, data.DataSampled[0].Max(), 0);
            // The low band is the indices of frequencies strictly between 5 and 20. It must not be
            // empty, and in it channel 2 stays within -1..1 and channel 3 within -10..1.
            var low = Enumerable.Range(0, data.Frequence.Count).Where(i => data.Frequence[i] > 5 && data.Frequence[i] < 20).ToList();
            Assert.NotEmpty(low);
            Assert.All(low, i => Assert.InRange(data.DataSampled[2][i], -1, 1));
            Assert.All(low, i => Assert.InRange(data.DataSampled[3][i], -10, 1));
            // At the first frequency above 900, channel 2 must lie between -15 and -5.
            Assert.InRange(data.DataSampled[2][data.Frequence.FindIndex(f => f > 900)], -15, -5);

            // The next sweep's settings (interval 36) do not change how a saved one reads back.
            var settings = new System.Windows.Forms.Timer { Interval = 100 };
            // A WinForms timer ticks on the UI thread even while Measure's dialog is open. It
            // polls every 100 ms for the visible config dialog and stops itself before acting, so
            // its body runs only once.
            settings.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<MechanicalProConfigForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                settings.Stop();
                Ui.Find<ComboBox>(dialog, "sampleIntrevalCombx").SelectedIndex = 9;
                // The sweep left the servo enabled: the first click disables it, the second
                // takes the new settings.
                var enable = Ui.All(dialog).OfType<Button>().Single(b => b.Text == "Enable");
                enable.PerformClick();
                enable.PerformClick();
                dialog.Close();
            };
            settings.Start();
            ClickMenu(form, "Measure");
            Ui.Answer(new[] { "Open", first });
            ClickMenu(form, "Open file");
            Ui.Answer(new[] { "Save", second });
            ClickMenu(form, "Save file");
            var reopened = Read(second);
            // Opening the first file and saving it as the second must give back the same
            // reference, frequencies and channel 2 and 3 data.
            Assert.Equal(data.Dada_Refer2, reopened.Dada_Refer2);
            Assert.Equal(data.Frequence, reopened.Frequence);
            Assert.Equal(data.DataSampled[2], reopened.DataSampled[2]);
            Assert.Equal(data.DataSampled[3], reopened.DataSampled[3]);
            form.Close();
            File.Delete(first);
            File.Delete(second);
        }

        [Fact]
        public void ChannelTypeIsReadFromTheTopFourBitsUnsigned()
        {
            var type = typeof(MechanicalProConfig).Assembly.GetType("ServoMechanicalProperties.SampleConfig").GetMethod("GetDataTypeByChannelType");
            // As a short, 0x8005 is negative. Both lookups must take its top four bits as 8,
            // unsigned, and give IQ31. The reflective call reaches SampleConfig's method by name,
            // so its result is compared as text.
            Assert.Equal("IQ31", type.Invoke(null, new object[] { unchecked((short)0x8005) }).ToString());
            Assert.Equal(ServoWaveformCurve.SampleDataType.IQ31, ServoWaveformCurve.CurveData.GetDataTypeByChannelType(unchecked((short)0x8005)));
            Assert.Equal(ServoWaveformCurve.SampleDataType.FLOAT, ServoWaveformCurve.CurveData.GetDataTypeByChannelType((short)ServoWaveformCurve.VirtualChannel.DiffMotorPos));
        }

        [Fact]
        public void FileOfMoreAxesThanTheDriveIsRefused()
        {
            Thread.CurrentThread.IsBackground = false;
            Drive.Connect(2);
            Program.ConnectHooks();
            var file = Path.Combine(Path.GetTempPath(), "three-axes.svp");
            // Three copies of one single-sample axis are more axes than the two-axis drive
            // connected above.
            var sample = new SampData { DataSampled = { new System.Collections.Generic.List<double> { 1 } } };
            XMLFile.Write(new MechSampData { MechDatas = new System.Collections.Generic.List<SampData> { sample, sample, sample } }, file);
            var form = MechanicalPropertyForm.Instance;
            form.Show();
            // Replies: the file to open, then OK for the refusal message; afterwards no modal form
            // may remain open.
            Ui.Answer(new[] { "Open", file }, new[] { "OK" });
            ClickMenu(form, "Open file");
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Modal);
            form.Close();
            File.Delete(file);
        }

        [Fact]
        public void ClosingKeepsThePreTriggerRatioWithOrWithoutEnabling()
        {
            Drive.Connect();
            Program.ConnectHooks();
            // P8-23 is set to 40 first; opening and closing the dialog without touching it must
            // leave 40.
            InteractiveInterface.WriteSingleParam(1, new ServoParaVal("P8-23", 40));
            using (var form = new MechanicalProConfigForm(new MechanicalProConfig(1), 1))
            {
                form.Show();
                form.Close();
            }
            Assert.Equal(40, InteractiveInterface.ReadSingleParam(1, new ServoParaVal("P8-23", 0)).Value);
            using (var form = new MechanicalProConfigForm(new MechanicalProConfig(1), 1))
            {
                form.Show();
                var enable = Ui.All(form).OfType<Button>().Single(b => b.Text == "Enable");
                enable.PerformClick();
                enable.PerformClick();
                enable.PerformClick();
                // Three Enable clicks put 100 into P8-23 while the dialog is open, and closing the
                // dialog must put 40 back.
                Assert.Equal(100, InteractiveInterface.ReadSingleParam(1, new ServoParaVal("P8-23", 0)).Value);
                form.Close();
            }
            Assert.Equal(40, InteractiveInterface.ReadSingleParam(1, new ServoParaVal("P8-23", 0)).Value);
        }
    }
}
