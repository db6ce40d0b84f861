/*
 * Drives the alarm window through the main form against a connected ServoDrive. It writes alarm
 * codes into the drive's AlarmCode register on axis 1, then checks the text the window shows for a
 * listed code, for an unlisted one and for zero.
 */
using System.Linq;
using System.Windows.Forms;
using ServoAlarm;
using ServoMontior;
using Stubs;
using Xunit;

namespace ServoSuite.Tests
{
    public class AlarmTests
    {
        [Fact]
        public void AlarmWindowShowsTheDrivesAlarmAndUnknownCodes()
        {
            var drive = Drive.Connect();
            drive.WriteSingleRegister(1, ServoDrive.AlarmCode, 0x110);
            using (var main = new MainForm())
            {
                main.Show();
                Ui.ClickMenu(main, "Alarms");
                var form = main.MdiChildren.OfType<AlarmForm>().Single();
                var texts = Ui.Texts(form);
                Assert.Contains("110", texts);
                Assert.Contains("Overload", texts);

                drive.WriteSingleRegister(1, ServoDrive.AlarmCode, 0x1FF);
                // After each new write, SetTimer(true) is called before the texts are read again,
                // so that the window shows the new code.
                Ui.All(form).OfType<AlarmControl>().Single().SetTimer(true);
                Assert.Contains("Unknown alarm", Ui.Texts(form));

                drive.WriteSingleRegister(1, ServoDrive.AlarmCode, 0);
                Ui.All(form).OfType<AlarmControl>().Single().SetTimer(true);
                Assert.Contains("No alarm", Ui.Texts(form));
                main.Close();
            }
        }
    }
}
