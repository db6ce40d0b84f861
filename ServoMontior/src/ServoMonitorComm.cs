namespace ServoMontior
{
    /// <summary>
    /// Hooks of the monitor part; the program that hosts it assigns them.
    /// </summary>
    public class ServoMonitorComm
    {
        /// <summary>
        /// True for drives of the DS5 generation or later (64-bit pulse count).
        /// </summary>
        public static Utility.Func<bool> IsAfterDS5;

        /// <summary>
        /// First parameter of the table whose serial contains the given name, for an axis.
        /// </summary>
        public static Utility.Func<byte, string, string> GetFirstSerial;
    }
}
