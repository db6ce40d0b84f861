/*
 * UI tests of the real-time monitor, run through MainForm with the Ui helpers against a drive from
 * Drive.Connect. The first test jogs the motor at a steady speed and checks four things: typing
 * channel names writes their codes from register 0x800; a recording saved to an .rsvm file keeps
 * every sample; opening that file restores and replays the points; and a CSV export holds them. It
 * then checks that a recording started after playback keeps running. The second test checks that
 * the station picked in comboBox6 reaches register 0x081F.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ServoMontior;
using ServoWaveformCurve.RealtimeMonitor;
using Utility;
using Utility.ServoDataStructure;
using Xunit;

namespace ServoSuite.Tests
{
    public class RealTimeMonitorTests
    {
        [Fact]
        public void MonitoredChannelsFollowTheDriveAndRecordingAndExportKeepThePoints()
        {
            // The program's UI thread is a foreground thread; its message boxes rely on that.
            Thread.CurrentThread.IsBackground = false;
            // Jogging at a fixed 300 rpm keeps speed feedback flat at 300 and makes position grow
            // by a steady step, which the checks below rely on.
            var drive = Drive.Connect();
            drive.WriteSingleRegister(1, 0x2105, 1);     // servo on
            drive.WriteSingleRegister(1, 0x0312, 300);   // jog speed, rpm
            drive.WriteSingleRegister(1, 0x2100, 2);     // jog clockwise
            var record = Path.Combine(Path.GetTempPath(), "monitor.rsvm");
            var csv = Path.Combine(Path.GetTempPath(), "monitor.csv");
            // Old files are removed first, so a leftover file cannot satisfy the reads below.
            File.Delete(record);
            File.Delete(csv);
            using (var main = new MainForm())
            {
                main.Show();
                Ui.ClickMenu(main, "Real-time monitor");
                var window = main.MdiChildren.OfType<RealTimeMonitor>().Single();
                Ui.Wait(300);
                // Leaving each box for the next control applies the typed name; the register check
                // right after shows both codes are written by then.
                Ui.TypeChannel(window, "channelOne", "Speed feedback", "channelTwo");
                Ui.TypeChannel(window, "channelTwo", "Position feedback", "nudSampleFre");
                Assert.Equal(new short[] { 0x302, 0x4404 }, drive.ReadHoldingRegisters(1, 0x800, 2));

                Ui.Find<Button>(window, "StartBtn").PerformClick();
                Ui.Wait(800);
                // StatusStrip derives from ToolStrip, so it is excluded to reach the window's own
                // tool bar.
                var toolStrip = window.Controls.OfType<ToolStrip>().First(t => !(t is StatusStrip));
                toolStrip.Items["toolRecord"].PerformClick();
                Ui.Wait(1200);
                var curves = Ui.Find<ZedGraph.ZedGraphControl>(window, "zedGraphControl1").GraphPane.CurveList;
                Assert.True(curves[0].Points.Count > 50);
                Assert.All(Enumerable.Range(0, curves[0].Points.Count), i => Assert.Equal(300, curves[0].Points[i].Y, 1));
                // Two channels at 100 Hz: each gets a point every 20 ms, 1000 counts apart at 300 rpm.
                var positions = curves[1].Points;
                var step = positions[positions.Count - 1].X - positions[positions.Count - 2].X;
                Assert.Equal(0.02, step, 6);
                // 1000 counts in 20 ms is 50000 counts/s; at 300 rpm, or 5 rev/s, that is 10000
                // counts per revolution.
                Assert.Equal(1000, positions[positions.Count - 1].Y - positions[positions.Count - 2].Y, 0);

                // Answers are queued before the click because the dialogs it opens are modal;
                // Ui.Answer's timer clicks OK, types the file name and saves, then clicks OK.
                Ui.Answer(new[] { "OK" }, new[] { "Save", record }, new[] { "OK" });
                toolStrip.Items["toolRecord"].PerformClick();
                Ui.Find<Button>(window, "StartBtn").PerformClick();
                var saved = new RealTimeDataSave();
                saved.ReadSampleData(record);
                var recorded = saved.saveSampData[0].SampData;
                Assert.True(recorded[0].Count > 50);
                Assert.All(recorded[0], v => Assert.Equal(300, v, 1));
                // No sample lost or repeated between reads: every step is one step, to the count.
                Assert.All(Enumerable.Range(1, recorded[1].Count - 1), i => Assert.InRange(recorded[1][i] - recorded[1][i - 1], 999, 1001));

                Ui.Answer(new[] { "Open", record });
                toolStrip.Items["toolOpen"].PerformClick();
                // Opening the record shows exactly the recorded positions. The last point's time,
                // step times (count minus 1), shows the sample spacing is restored too.
                Assert.Equal(recorded[1], Enumerable.Range(0, curves[1].Points.Count).Select(i => curves[1].Points[i].Y));
                Assert.Equal(step * (recorded[1].Count - 1), curves[1].Points[curves[1].Points.Count - 1].X, 6);
                toolStrip.Items["toolStop"].PerformClick();      // play from the start
                Ui.Wait(300);
                // After 300 ms the replay has drawn some points but not all, beginning with the
                // first recorded sample.
                Assert.InRange(curves[1].Points.Count, 1, recorded[1].Count - 1);
                Assert.Equal(recorded[1][0], curves[1].Points[0].Y);
                // Waits up to 100 times 100 ms for the replay to draw every sample.
                for (var i = 0; i < 100 && curves[1].Points.Count < recorded[1].Count; i++)
                    Ui.Wait(100);
                Assert.Equal(recorded[1].Count, curves[1].Points.Count);

                var graph = Ui.Find<ZedGraph.ZedGraphControl>(window, "zedGraphControl1");
                graph.ContextMenuStrip.Show(graph, 10, 10);
                Ui.Answer(new[] { "Save", csv });
                graph.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "Export data").PerformClick();
                var lines = File.ReadAllLines(csv);
                Assert.StartsWith("Count,Time/ms,Speed feedback,Position feedback", lines[0]);
                Assert.StartsWith(recorded[0].Count + ",0,300", lines[1]);
                var row = lines[1].Split(',');
                // The asserted field is the time span in ms: with 0.02 s steps and 101 samples,
                // 0.02 × 1000 × 100 gives 2000.
                Assert.Equal(step * 1000 * (recorded[0].Count - 1), double.Parse(row[row.Length - 2]), 3);

                // A recording started after playback gets its own ten minutes.
                Ui.Answer(new[] { "Cancel" });
                toolStrip.Items["toolRecord"].PerformClick();
                Ui.Wait(1300);
                // After 1.3 s the record button still shows its stop text, so the new recording is
                // still running.
                Assert.Equal(Lang.Tr("停止"), toolStrip.Items["toolRecord"].Text);
                toolStrip.Items["toolRecord"].PerformClick();
                main.Close();
            }
            File.Delete(record);
            File.Delete(csv);
        }

        [Fact]
        public void ChannelStationPickedIsWrittenToTheDrive()
        {
            var drive = Drive.Connect(2);
            using (var main = new MainForm())
            {
                main.Show();
                Ui.ClickMenu(main, "Real-time monitor");
                var window = main.MdiChildren.OfType<RealTimeMonitor>().Single();
                var station = Ui.Find<ComboBox>(window, "comboBox6");
                station.SelectedIndex = 1;
                // Picking index 1 in the station box writes 1 to register 0x081F.
                Assert.Equal(1, drive.ReadHoldingRegisters(1, 0x081F, 1)[0]);
                station.SelectedIndex = 0;
                main.Close();
            }
        }
    }
}
