/*
 * Sets up Windows Forms rendering, hands a ServoDrive's register read and write methods to
 * HostConnection, then runs MainForm.
 */
using System;
using System.Windows.Forms;

namespace ServoMontior
{
    static class Program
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
            // Connect runs before MainForm is created, so the drive's register methods are already
            // handed over when the form is built.
            Utility.HostConnection.Connect(drive.ReadHoldingRegisters, drive.WriteSingleRegister, drive.WriteMultipleRegisters);
            Application.Run(new MainForm());
        }
    }
}
