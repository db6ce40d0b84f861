/*
 * Parameter addresses, and the values written to them, kept as named integer constants.
 */
namespace ServoGainAdjustment
{
    enum ParamAdd
    {
        /// <summary>
        /// The low byte is the name's number in hex, so P2_86 gives 0x56 = 86.
        /// </summary>
        P3_18 = 0x0312,
        F1_00 = 0x2100,
        F1_05 = 0x2105,
        U0_14 = 0x100E,
        U0_57 = 0x1039,
        P0_11 = 0x000B,
        P2_86 = 0x0256,
        P2_87 = 0x0257,
        P2_89 = 0x0259,
        P2_92 = 0x025C,
        F1_08 = 0x2108,
        UF_10 = 0x1F0A,
        UF_14 = 0x1F0E,
    }

    enum Val
    {
        Default_1 = 1, Default_0 = 0,
        MotorStop = 4, AntiClockwise = 3, Clockwise = 2,
        CleanupStatus = 0x0A00, StartInch = 0x0200
    }
}
