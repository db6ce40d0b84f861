/*
 * Runs the form standalone against a stub drive. Main connects the host to the stub's register
 * read and write methods, then assigns the MachPaopertiesComm hooks, and only then runs the
 * singleton form, whose handlers call those hooks.
 */
using System;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;

namespace ServoMechanicalProperties
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var drive = new Stubs.ServoDrive();
            HostConnection.Connect(drive.ReadHoldingRegisters, drive.WriteSingleRegister, drive.WriteMultipleRegisters);
            ConnectHooks();
            Application.Run(MechanicalPropertyForm.Instance);
        }

        /// <summary>
        /// Assigns the part's hooks from what the host holds; the suite calls it too.
        /// </summary>
        public static void ConnectHooks()
        {
            // Indexes the host's motor info by slave address, not by axis position.
            MachPaopertiesComm.GetMaxSpeed = slave => HostConnection.Device.MotorBaiscInfos[slave].Maxspeed;
            // Default save name: a translated label, a space, then a local timestamp at one-second
            // resolution in yyyyMMdd-HHmmss form.
            MachPaopertiesComm.GetFileName = () => Lang.Tr("机械特性") + " " + DateTime.Now.ToString("yyyyMMdd-HHmmss");
            MachPaopertiesComm.ShowFilePath = path => InteractiveInterface.LogPringting(path);
            // Here a finished measurement is only logged; the data argument is not used.
            MachPaopertiesComm.SetSampData = (slave, data) => InteractiveInterface.LogPringting(Lang.Tr("轴") + slave + Lang.Tr(": 测量完成"));
            // Passing true resumes host polling and false pauses it.
            MachPaopertiesComm.SetRealTimeMoiState = state => HostConnection.PollingPaused = !state;
        }
    }
}
