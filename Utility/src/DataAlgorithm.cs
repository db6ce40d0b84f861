namespace Utility
{
    using System;
    using System.Collections.Generic;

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

        /// <summary>
        /// Differences of neighbouring values times k (one value fewer than the input).
        /// </summary>
        public static List<double> First_Order_Difference(List<double> data, double k)
        {
            var result = new List<double>();
            for (var i = 1; i < data.Count; i++)
                result.Add((data[i] - data[i - 1]) * k);
            return result;
        }
    }
}
