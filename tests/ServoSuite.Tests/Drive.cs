using Stubs;
using Utility;

namespace ServoSuite.Tests
{
    /// <summary>
    /// Connects the program's hooks to a fresh stand-in drive, as the programs' Main does.
    /// </summary>
    public static class Drive
    {
        public static ServoDrive Connect(int axes = 1)
        {
            var drive = new ServoDrive(axes);
            HostConnection.Connect(drive.ReadHoldingRegisters, drive.WriteSingleRegister, drive.WriteMultipleRegisters);
            return drive;
        }
    }
}
