/*
 * UI tests of the waveform sampling window, run through MainForm against a drive from
 * Drive.Connect. Open shows the window. Read waits for the drive to finish sampling, clicks
 * btnRead and returns the capture held in WaveformCurveComm's shared state. The first test covers
 * a manual two-channel capture: decoding, saving, reopening, the XY chart, a single-channel
 * capture at 2000 Hz, and settings read back on reopening. The other tests cover a capture started
 * by a speed trigger, and a saved preset that writes the sampling registers back.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ServoMontior;
using ServoWaveformCurve;
using ServoWaveformCurve.CurveAcquisition;
using Utility;
using Utility.ServoDataStructure;
using Xunit;

namespace ServoSuite.Tests
{
    public class WaveformTests
    {
        /// <summary>
        /// Shows the suite and opens the waveform sampling window.
        /// </summary>
        private static Form Open(MainForm main)
        {
            main.Show();
            Ui.ClickMenu(main, "Waveform sampling");
            var window = main.MdiChildren.OfType<CurveCollection>().Single();
            Ui.Wait(300);
            return window;
        }

        /// <summary>
        /// Waits until the drive has sampled, reads the capture: what the suite then holds.
        /// </summary>
        private static SampConfigAndData Read(Form window)
        {
            var read = Ui.Find<Button>(window, "btnRead");
            // Polls up to 50 times 100 ms, since btnRead stays disabled until the drive has a
            // capture ready.
            for (var i = 0; i < 50 && !read.Enabled; i++)
                Ui.Wait(100);
            read.PerformClick();
            return WaveformCurveComm.GetSampData();
        }

        [Fact]
        public void CaptureOfTwoChannelsHoldsTheDrivesSamplesDecodedByType()
        {
            var drive = Drive.Connect();
            drive.WriteSingleRegister(1, 0x2105, 1);     // servo on
            drive.WriteSingleRegister(1, 0x0312, 300);   // jog speed, rpm
            drive.WriteSingleRegister(1, 0x2100, 2);     // jog clockwise
            using (var main = new MainForm())
            {
                var window = Open(main);
                var mode = Ui.Find<ComboBox>(window, "modeFrame");
                // The mode is chosen by its item value, not its list position.
                mode.SelectedIndex = mode.Items.Cast<ItemStruct>().ToList().FindIndex(i => (int)i.Value == 1);
                Ui.Find<TabControl>(window, "tabControl1").SelectedIndex = 1;
                Ui.TypeChannel(window, "channelOne", "Speed feedback", "channelThree");
                Ui.TypeChannel(window, "channelThree", "Position feedback", "tabControl1");
                // The unused second channel reads 0 between the codes of channels one and three.
                Assert.Equal(new short[] { 0x302, 0, 0x4404 }, drive.ReadHoldingRegisters(1, 0x800, 3));
                Assert.Equal(1, drive.ReadHoldingRegisters(1, 0x810, 1)[0]);

                var condition = Ui.Find<ComboBox>(window, "cbxTriggerCondition");
                condition.SelectedIndex = 1;                   // below the level: 0xFFFF

                Ui.Find<Button>(window, "btnReset").PerformClick();
                Ui.Find<Button>(window, "btnManual").PerformClick();
                var capture = Read(window);
                // Only filled channel boxes give data, so three boxes with one empty yield two
                // lists.
                Assert.Equal(2, capture.SampData.Count);
                Assert.All(capture.SampData[0], v => Assert.Equal(300, v, 1));
                var position = capture.SampData[1];
                Assert.True(position.Count > 100);
                // At 300 rpm, or 5 rev/s, 10000 counts per revolution and 4000 samples/s make 12.5
                // counts a sample, so 100 samples apart gives 1250.
                Assert.Equal(300 / 60.0 * 10000 / 4000 * 100, position[200] - position[100], 0);
                // The stored channel configuration holds only the two used codes, without the
                // empty middle channel.
                Assert.Equal(new[] { 0x302, 0x4404 }, capture.ChannelConfig[0]);
                Assert.Equal(condition.Text, condition.GetCombBoxItemName(capture.TrigCondition));
                // Each channel on its own y axis, the speed's spanning its values.
                var pane = window.Controls.OfType<ZedGraph.ZedGraphControl>().Single().MasterPane.PaneList.Single();
                Assert.NotEqual(pane.CurveList[0].YAxisIndex, pane.CurveList[1].YAxisIndex);
                var speedAxis = pane.YAxisList[pane.CurveList[0].YAxisIndex].Scale;
                // Requiring a span under 1000 that still covers 300 shows the speed axis is scaled
                // to its own values.
                Assert.True(speedAxis.Min <= 300 && speedAxis.Max >= 300 && speedAxis.Max - speedAxis.Min < 1000);

                var path = Path.Combine(Path.GetTempPath(), "capture.svm");
                File.Delete(path);
                var tools = window.Controls.OfType<ToolStrip>().Single();
                Ui.Answer(new[] { "Save", path });
                tools.Items.Cast<ToolStripItem>().Single(i => i.Text == Lang.Tr("保存波形")).PerformClick();
                // Clearing the shared capture ensures the data compared next comes from the opened
                // file, not from memory.
                WaveformCurveComm.SetSampData(null);
                Ui.Answer(new[] { "Open", path });
                tools.Items.Cast<ToolStripItem>().Single(i => i.Text == Lang.Tr("打开波形")).PerformClick();
                var reopened = WaveformCurveComm.GetSampData();
                Assert.Equal(position, reopened.SampData[1]);
                Assert.Equal(capture.SampData[0], reopened.SampData[0]);
                File.Delete(path);

                tools.Items.Cast<ToolStripItem>().Single(i => i.Text == Lang.Tr("XY图")).PerformClick();
                var xy = Application.OpenForms.Cast<Form>().Single(f => f.Text == "XY chart");
                Ui.All(xy).OfType<Button>().First(b => b.Text == Lang.Tr("绘制")).PerformClick();
                var points = Ui.Find<ZedGraph.ZedGraphControl>(xy, "zgcChart").GraphPane.CurveList.Single().Points;
                // The XY chart plots channel 1, position, on Y against channel 0, speed, on X,
                // sample by sample.
                Assert.Equal(reopened.SampData[1][100], points[100].Y);
                Assert.Equal(reopened.SampData[0][100], points[100].X);
                xy.Close();

                // Position alone, at 2000 Hz: its 8 bytes a sample fill the buffer at 4096 samples,
                // and the speed derived from it follows the new frequency.
                Ui.TypeChannel(window, "channelOne", "0", "tabControl1");
                Ui.Find<TabControl>(window, "tabControl1").SelectedIndex = 0;
                var frequency = Ui.Find<ComboBox>(window, "freqFrame");
                frequency.SelectedIndex = frequency.Items.Cast<ItemStruct>().ToList().FindIndex(i => i.Name == "2000");
                Ui.Wait(200);
                Assert.Equal(0, drive.ReadHoldingRegisters(1, 0x800, 1)[0]);
                Ui.Find<Button>(window, "btnReset").PerformClick();
                Ui.Find<Button>(window, "btnManual").PerformClick();
                capture = Read(window);
                // Position alone takes 8 bytes a sample, so the 32768-byte buffer holds 32768 / 8
                // = 4096 samples.
                Assert.Equal(4096, capture.SampData.Single().Count);
                // The average of the derived channel still comes out at 300 rpm, so the derivation
                // uses 2000 Hz, not the earlier rate.
                Assert.Equal(300, capture.VirtualDataList.Single().vcData.Average(), 0);

                // Reopened, the panel shows the drive's settings again.
                window.Close();
                window = Open(main);
                // A fresh window reads its settings from the drive, so mode 1 and 2000 Hz
                // reappear.
                Assert.Equal(1, Ui.Find<ComboBox>(window, "modeFrame").GetCombBoxItemValue(Ui.Find<ComboBox>(window, "modeFrame").Text));
                Assert.Equal("2000", Ui.Find<ComboBox>(window, "freqFrame").Text);
                // A frequency of 0 is refused and the drive's frequency shown again.
                Ui.Answer(new[] { "OK" });
                // The answer is queued before typing, so the modal refusal box is closed with OK.
                Ui.TypeChannel(window, "freqFrame", "0", "modeFrame");
                Assert.Equal("2000", Ui.Find<ComboBox>(window, "freqFrame").Text);
                main.Close();
            }
        }

        [Fact]
        public void ConditionCaptureTriggersWhenTheSpeedPassesTheLevel()
        {
            var drive = Drive.Connect();
            using (var main = new MainForm())
            {
                var window = Open(main);
                var mode = Ui.Find<ComboBox>(window, "modeFrame");
                mode.SelectedIndex = mode.Items.Cast<ItemStruct>().ToList().FindIndex(i => (int)i.Value == 3);
                Ui.Wait(200);
                var channel = Ui.Find<ComboBox>(window, "cbxTriggerChannel");
                // Mode 3 shows the trigger channel box, which is hidden otherwise.
                Assert.True(channel.Visible);
                Ui.Find<TabControl>(window, "tabControl1").SelectedIndex = 1;
                Ui.TypeChannel(window, "channelOne", "Speed feedback", "tabControl1");
                Ui.Find<TabControl>(window, "tabControl1").SelectedIndex = 0;
                channel.SelectedIndex = channel.Items.Cast<ItemStruct>().ToList().FindIndex(i => i.Name == "Speed feedback");
                Ui.Find<ComboBox>(window, "cbxTriggerCondition").SelectedIndex = 0;     // above the level
                Ui.Wait(200);
                var level = Ui.Find<TextBox>(window, "tbxTriggerThreshold");
                // The threshold applies only once the box loses focus, hence the focus move and
                // wait after typing 200.
                Assert.True(level.Focus());
                level.Text = "200";
                Ui.Find<Control>(window, "tabControl1").Focus();
                Ui.Wait(200);

                Ui.Find<Button>(window, "btnReset").PerformClick();
                Ui.Find<Button>(window, "btnEnable").PerformClick();
                Ui.Wait(300);
                Assert.False(Ui.Find<Button>(window, "btnRead").Enabled);    // enabled but standing: below the level
                // Jogging at 300 rpm lifts speed feedback above the level of 200 and starts the
                // capture.
                drive.WriteSingleRegister(1, 0x0312, 300);     // jog at 300 rpm
                drive.WriteSingleRegister(1, 0x2100, 2);
                var capture = Read(window);
                Assert.Equal(3, capture.SampMode);
                // The capture holds as many samples as register 0x812 gives.
                Assert.Equal(drive.ReadHoldingRegisters(1, 0x812, 1)[0], capture.SampData[0].Count);
                Assert.All(capture.SampData[0], v => Assert.Equal(300, v, 1));
                main.Close();
            }
        }

        [Fact]
        public void PickedPresetWritesTheSavedSamplingSettings()
        {
            var drive = Drive.Connect();
            var preset = Path.Combine(Application.StartupPath, "DS5B_3730_Config.xml");
            // The preset file is deleted first, so the list holds only the preset made here.
            File.Delete(preset);
            using (var main = new MainForm())
            {
                var window = Open(main);
                Ui.Find<TabControl>(window, "tabControl1").SelectedIndex = 1;
                Ui.TypeChannel(window, "channelOne", "Speed feedback", "channelTwo");
                Ui.TypeChannel(window, "channelTwo", "Position feedback", "tabControl1");
                var saved = drive.ReadHoldingRegisters(1, 0x800, 23);
                // Register 0x812, index 0x12 from 0x800, gets 32768 / (4 + 8) = 2730 samples for
                // speed plus position.
                Assert.Equal(32768 / (4 + 8), saved[0x12]);     // the buffer shared by 4 + 8 bytes a sample

                // The save dialog is modal, so this timer is started before btnSave to name the
                // preset and accept it.
                var answer = new Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<SaveConfiguration>().FirstOrDefault();
                    if (dialog == null) return;
                    answer.Stop();
                    dialog.Controls.OfType<TextBox>().Single().Text = "Preset A";
                    dialog.AcceptButton.PerformClick();
                };
                answer.Start();
                Ui.Find<Button>(window, "btnSave").PerformClick();

                Ui.TypeChannel(window, "channelTwo", "Current feedback", "tabControl1");
                // Changing channel two alters the registers, so the next check shows the preset
                // restoring them.
                Assert.NotEqual(saved, drive.ReadHoldingRegisters(1, 0x800, 23));

                var presets = Ui.Find<ComboBox>(window, "saveFrame");
                presets.SelectedIndex = presets.Items.Cast<ItemStruct>().ToList().FindIndex(i => i.Name == "Preset A");
                // Picking the preset writes all 23 saved registers back.
                Assert.Equal(saved, drive.ReadHoldingRegisters(1, 0x800, 23));
                Ui.Wait(200);
                // The channel box shows the preset's channel again after the window refreshes.
                Assert.Equal("Position feedback", Ui.Find<ComboBox>(window, "channelTwo").Text);
                main.Close();
            }
            File.Delete(preset);
        }
    }
}
