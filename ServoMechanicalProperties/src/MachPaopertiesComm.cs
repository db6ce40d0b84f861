using Utility.ServoDataStructure;

namespace ServoMechanicalProperties
{
    /// <summary>
    /// Hooks of the mechanical-properties part; the program that hosts the form assigns them
    /// (Program.ConnectHooks).
    /// </summary>
    public class MachPaopertiesComm
    {
        /// <summary>
        /// Opens a measurement file while no drive is connected.
        /// </summary>
        public static System.Action<string> OpenFile;

        public static System.Action<string> ShowFilePath;

        /// <summary>
        /// Default name offered when saving a measurement.
        /// </summary>
        public static Utility.Func<string> GetFileName;

        /// <summary>
        /// Hands the host a finished measurement of an axis.
        /// </summary>
        public static Utility.Action<byte, SampData> SetSampData;

        /// <summary>
        /// The motor's maximum speed (rpm) as text, for the amplitude limit.
        /// </summary>
        public static Utility.Func<byte, string> GetMaxSpeed;

        /// <summary>
        /// False while a sweep runs: the host's real-time monitoring of the drive pauses.
        /// </summary>
        public static System.Action<bool> SetRealTimeMoiState;
    }
}
