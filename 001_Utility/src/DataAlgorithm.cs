namespace Utility
{
    using System;

    /// <summary>
    /// Conversions of data read from the drive.
    /// </summary>
    public class DataAlgorithm
    {
        /// <summary>
        /// Two bytes per register, in BitConverter order.
        /// </summary>
        public static byte[] ShortArrayToByteArray(short[] data)
        {
            var result = new byte[data.Length * 2];
            Buffer.BlockCopy(data, 0, result, 0, result.Length);
            return result;
        }
    }
}
