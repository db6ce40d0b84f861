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
            // This must run before any window is created, otherwise it throws.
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
            MachPaopertiesComm.GetMaxSpeed = slave => HostConnection.Device.MotorBaiscInfos[slave].Maxspeed;
            MachPaopertiesComm.GetFileName = () => "Mechanical properties " + DateTime.Now.ToString("yyyyMMdd-HHmmss");
            MachPaopertiesComm.ShowFilePath = path => InteractiveInterface.LogPringting(path);
            MachPaopertiesComm.SetSampData = (slave, data) => InteractiveInterface.LogPringting("Axis " + slave + ": measurement done");
            MachPaopertiesComm.SetRealTimeMoiState = state => HostConnection.PollingPaused = !state;
            MachPaopertiesComm.OpenFile = path =>
            {
                MechSampData data;
                int ver;
                if (!MechUtility.OpenFile(path, out data, out ver))
                    return;
                var form = new Form { Text = path, Width = 900, Height = 640 };
                var tabs = new TabControl { Dock = DockStyle.Fill };
                for (var i = 0; i < data.MechDatas.Count; i++)
                {
                    var config = new MechanicalProConfig((byte)(i + 1)) { SamplingData = data.MechDatas[i] };
                    config.SaveDataProcess();
                    config.DataProcess();
                    var view = new MechanicalPropertyControl { Dock = DockStyle.Fill };
                    view.InitForm(config, (byte)(i + 1));
                    tabs.TabPages.Add("Axis " + (i + 1));
                    tabs.TabPages[i].Controls.Add(view);
                }
                form.Controls.Add(tabs);
                form.Show();
            };
        }
    }
}
