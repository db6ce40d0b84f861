/*
 * Checks that the main form's monitor grids show drive registers converted to display values, and
 * that a two-word parameter is split over two addresses. The first test writes raw registers on
 * axis 1, opens MainForm and reads the grids' bound lists by position. Grid 0 is status, 1 holds
 * the wide counter, 2 the analog input and 3 the input signals.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ServoMontior;
using Utility;
using Utility.ServoDataStructure;
using Xunit;

namespace ServoSuite.Tests
{
    public class MonitorTests
    {
        [Fact]
        public void MonitorShowsConvertedDriveValues()
        {
            var drive = Drive.Connect();
            drive.WriteSingleRegister(1, 0x1006, 253);             // U0-06 temperature, 0.1 degC
            drive.WriteSingleRegister(1, 0x1009, 150);             // U0-09 current, 0.01 A
            drive.WriteMultipleRegisters(1, 0x1039, new ushort[] { 0, 0, 1, 0 }); // U0-57..60 = 2^32
            drive.WriteSingleRegister(1, 0x1010, 2500);            // U0-16 analog input, mV
            drive.WriteSingleRegister(1, 0x1012, 0x0001);          // U0-18 input word 1, bit 0
            drive.WriteSingleRegister(1, 0x1013, 0x0001);          // U0-19 input word 2, bit 0
            drive.WriteSingleRegister(1, 0x0514, 0x0001);          // P5-20 on port SI1
            drive.WriteSingleRegister(1, 0x051E, 0x0002);          // P5-30 (12th signal) on port SI2

            using (var main = new MainForm())
            {
                main.Show();
                var grids = Ui.All(main).OfType<DataGridView>().ToList();
                var status = (IList<NameValueUnit>)grids[0].DataSource;
                var inputs = (IList<PortSignalSign>)grids[3].DataSource;
                // 253 tenths gives 25.3 and 150 hundredths gives 1.5, each parsed back as a
                // double.
                Assert.Equal(25.3, double.Parse(status[6].Value));
                Assert.Equal(1.5, double.Parse(status[9].Value));
                // The words are combined low first, so a 1 in the third word is 1 × 2^32 and shows
                // as 4294967296.
                Assert.Equal("4294967296", ((IList<NameValueUnit>)grids[1].DataSource).Last().Value);
                Assert.Equal("2.5", ((IList<NameValueUnit>)grids[2].DataSource)[0].Value);
                Assert.True(inputs[0].IsOn);
                Assert.Equal("SI1", inputs[0].Port);
                // Entry 10 is the signal P5-30 maps to SI2, and it must read bit 0 of the second
                // word; entry 9 must stay off.
                Assert.True(inputs[10].IsOn);        // bit 0 of the second word
                Assert.False(inputs[9].IsOn);
                main.Close();
            }
        }

        [Fact]
        public void SecondWordOfAPairIsWrittenAtItsOwnAddress()
        {
            var drive = Drive.Connect();
            // 0x12345 splits into the low word 0x2345 at 0x0022 and the high word 0x1 at 0x0023,
            // which is P0-35's own address.
            InteractiveInterface.WriteSingleParam(1, new ServoParaVal("P0-34～P0-35", 0x12345));
            Assert.Equal(new short[] { 0x2345, 0x1 }, drive.ReadHoldingRegisters(1, 0x0022, 2));
            Assert.Equal(0x0023, InteractiveInterface.GetParamInfo("P0-35").ModbusAddress);
        }
    }
}
