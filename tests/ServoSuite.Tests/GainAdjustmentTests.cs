/*
 * Exercises the gain adjustment windows through the main form, and each test connects a fresh
 * ServoDrive first. Auto-tuning is started and polled until its start button is enabled again; the
 * tuned parameter list is then checked against the drive's registers. The quick adjusting tests
 * press buttons and hold jog buttons through reflection, then read results from registers 0x020F
 * and 0x0101 and from the window's controls. The tests wait with Ui.Wait, so their timings matter.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ServoGainAdjustment;
using ServoGainAdjustment.AutomaticTuning;
using ServoGainAdjustment.QuickAdjusting;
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
            // P1-33 is set to 20 before tuning, so the assertion below can show that the tuned
            // list carries the drive's value for it.
            InteractiveInterface.WriteSingleParam(1, new ServoParaVal("P1-33", 20));
            using (var main = new MainForm())
            {
                main.Show();
                Ui.ClickMenu(main, "Auto-tuning");
                var form = main.MdiChildren.OfType<AutotuneForm>().Single();
                var buttons = Ui.All(form).OfType<Button>().ToList();
                buttons.Single(b => b.Text == "开始自整定").PerformClick();
                Ui.Wait(300);
                Assert.True(Ui.All(form).OfType<AutotuneControl>().Single().CheckState());
                // Polls every 100 ms for up to 100 rounds, about 10 s, until the button labelled
                // 开始自整定 is enabled again; the test takes that as the end of tuning.
                for (var i = 0; i < 100 && !buttons.Single(b => b.Text == "开始自整定").Enabled; i++)
                    Ui.Wait(100);

                Assert.Equal("Done", TuningConfiguration.Status[1][TuningConfiguration.StateRegister].Classified_En);
                var tuned = TuningConfiguration.DefaultParaTune[1];
                // The tuned list holds 61 parameters, and the grid further down must show one row
                // for each of them.
                Assert.Equal(61, tuned.Count);
                // Registers 0x0100 and 0x0101 hold P1-00 and P1-01, so the listed values must
                // equal what the drive holds after tuning.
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
        public void StrokeFromJoggedLimitsAndSafeReturnWithinIt()
        {
            Thread.CurrentThread.IsBackground = false;
            var drive = Drive.Connect();
            using (var main = new MainForm())
            {
                var axis = OpenQuickAdjusting(main);
                Ui.Find<Button>(axis, "btnEnable").PerformClick();
                // The reverse jog lasts 500 ms and the forward jog twice as long, which the
                // assertion below expects to give a reverse limit below zero and a forward limit
                // above it.
                Jog(Ui.Find<Button>(axis, "btnReverse"), 500);
                Ui.Find<Button>(axis, "reverseLimitBtn").PerformClick();
                Jog(Ui.Find<Button>(axis, "btnForward"), 1000);
                Ui.Answer(new[] { "OK" });
                Ui.Find<Button>(axis, "forwardLimitBtn").PerformClick();

                var reverse = int.Parse(Ui.Find<TextBox>(axis, "reverseLimitTbx").Text);
                var forward = int.Parse(Ui.Find<TextBox>(axis, "forwardLimitTbx").Text);
                Assert.True(reverse < 0 && forward > 0);
                // The stroke written to 0x020F is the limit span over 10000, rounded to two
                // places, times 100. For example, reverse -5000 and forward 12000 give 1.70 and a
                // register value of 170; a precision of 3 absorbs the double rounding.
                Assert.Equal(Math.Round((forward - reverse) / 10000.0, 2) * 100, drive.ReadHoldingRegisters(1, 0x020F, 1)[0], 3);
                Assert.False(InteractiveInterface.IsEnable(1));

                Ui.Answer(new[] { "OK" });
                Ui.Find<Button>(axis, "returnBtn").PerformClick();
                var position = TuningConfiguration.PositionFeedback(1);
                // Back from the forward limit, within the stroke.
                Assert.InRange(position, reverse, (reverse + forward) / 2);
                // Once a stroke is set, the group whose text is 惯量辨识 must be enabled.
                Assert.True(Ui.All(axis).OfType<GroupBox>().Single(g => g.Text == "惯量辨识").Enabled);
                main.Close();
            }
        }

        [Fact]
        public void TurnsWrittenOnNewerFirmwareLetTheInertiaIdentificationRun()
        {
            Thread.CurrentThread.IsBackground = false;
            var drive = Drive.Connect();
            using (var main = new MainForm())
            {
                var axis = OpenQuickAdjusting(main);
                // Tab 1 holds the turns input; 2 turns must reach register 0x020F as 200, which is
                // the turns times 100.
                Ui.Find<TabControl>(axis, "tabControl2").SelectedIndex = 1;
                Ui.Find<NumericUpDown>(axis, "Circlenumeric").Value = 2;
                Ui.Answer(new[] { "OK" });
                Ui.Find<Button>(axis, "button2").PerformClick();
                Assert.Equal(200, drive.ReadHoldingRegisters(1, 0x020F, 1)[0]);

                var inertia = Ui.All(axis).OfType<GroupBox>().Single(g => g.Text == "惯量辨识");
                Assert.True(inertia.Enabled);
                Ui.All(inertia).OfType<Button>().Single(b => b.Text == "开始").PerformClick();
                var values = Ui.All(inertia).OfType<Label>().Single(l => l.Dock == DockStyle.Fill);
                // Polls up to 50 times at 100 ms, about 5 s, for P1-01 at 0x0101 to become
                // non-zero, then waits 700 ms more so the Fill-docked label can show the value in
                // the form "(P1-01): value".
                for (var i = 0; i < 50 && drive.ReadHoldingRegisters(1, 0x0101, 1)[0] == 0; i++)
                    Ui.Wait(100);
                Ui.Wait(700);
                Assert.NotEqual(0, drive.ReadHoldingRegisters(1, 0x0101, 1)[0]);
                Assert.Contains("(P1-01): " + drive.ReadHoldingRegisters(1, 0x0101, 1)[0], values.Text);
                main.Close();
            }
        }

        /// <summary>
        /// Shows the suite and opens the quick adjusting window: its axis.
        /// </summary>
        private static QuickAdjustingControl OpenQuickAdjusting(MainForm main)
        {
            main.Show();
            Ui.ClickMenu(main, "Quick adjusting");
            var form = main.MdiChildren.OfType<QuickAdjustingForm>().Single();
            // Waits 300 ms after opening so that the window has built its axis control before the
            // control is looked up.
            Ui.Wait(300);
            return Ui.All(form).OfType<QuickAdjustingControl>().Single();
        }

        /// <summary>
        /// Holds a jog button down for the given time.
        /// </summary>
        private static void Jog(Button button, int milliseconds)
        {
            // Button has no public way to hold a press, and PerformClick only raises Click. So the
            // protected OnMouseDown and OnMouseUp are invoked through reflection, with a wait of
            // the given length between them.
            var args = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { args });
            Ui.Wait(milliseconds);
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { args });
        }
    }
}
