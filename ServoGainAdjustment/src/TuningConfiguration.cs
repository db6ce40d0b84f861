using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;

namespace ServoGainAdjustment
{
    /// <summary>
    /// Drive side of the gain adjustment: the status registers and their meanings (from
    /// NewStatusRegister.xml), the tuned parameters read after a tuning, and the commands of the
    /// stroke configuration, the safe return and the inching motion (addresses in ParamAdd).
    /// </summary>
    public static class TuningConfiguration
    {
        /// <summary>
        /// Tuning state register: its meanings are classified Idle, Busy, Done or Error.
        /// </summary>
        public const string StateRegister = "UF-10";

        /// <summary>
        /// Servo state register: classified BB (off), ManualAdjust (off, test mode) or Run.
        /// </summary>
        public const string ServoStateRegister = "UF-14";

        /// <summary>
        /// Start command of an auto-tuning, written to the tuning control word F1-08.
        /// </summary>
        public const int StartTuning = 0x0100;

        /// <summary>
        /// The tuned parameters of each slave, filled by TurningData.ReadParaTune.
        /// </summary>
        public static Dictionary<byte, List<ServoParaVal>> DefaultParaTune = new Dictionary<byte, List<ServoParaVal>>();

        /// <summary>
        /// The meaning of each status register last read per slave, keyed by its serial number.
        /// </summary>
        public static Dictionary<byte, Dictionary<string, StatusValue>> Status = new Dictionary<byte, Dictionary<string, StatusValue>>();

        public static AutoTuneParas StatusInfo = new AutoTuneParas();

        /// <summary>
        /// Electronic gear ratio last read by ReadGearRatio.
        /// </summary>
        public static double gearRatio = 1;

        public static void InitStatusInfo()
        {
            StatusInfo.ReadStatusRegisterTypeXml();
        }

        /// <summary>
        /// Reads every status register the XML names and keeps (and returns) their meanings.
        /// </summary>
        public static Dictionary<string, StatusValue> ReadStatue(byte slaveAdd)
        {
            var status = new Dictionary<string, StatusValue>();
            foreach (var register in StatusInfo.AllRegisterTypes)
                status[register.SerialNumber] = Meaning(register.SerialNumber, InteractiveInterface.ReadSingleParam(slaveAdd, new ServoParaVal(register.SerialNumber, 0)).Value);
            lock (Status)
                Status[slaveAdd] = status;
            return status;
        }

        /// <summary>
        /// The XML's meaning of a register value; a value it does not list is shown as a number.
        /// </summary>
        public static StatusValue Meaning(string serialNumber, int value)
        {
            var register = StatusInfo.AllRegisterTypes.Find(r => r.SerialNumber == serialNumber);
            return register?.StatusValue.Find(v => v.Value == value)
                   ?? new StatusValue { Value = value, Commentate = value.ToString(), Commentate_En = value.ToString(), Classified = "", Classified_En = "" };
        }

        public static string Text(StatusValue value)
        {
            return Lang.Nation == Lang.N_ZH ? value.Commentate : value.Commentate_En;
        }

        /// <summary>
        /// Electronic gear: numerator (P0-34～P0-35) over denominator (P0-36～P0-37), 1 when unset.
        /// </summary>
        public static double ReadGearRatio(byte slaveAdd)
        {
            double numerator = InteractiveInterface.ReadSingleParam(slaveAdd, new ServoParaVal("P0-34～P0-35", 0)).Value;
            double denominator = InteractiveInterface.ReadSingleParam(slaveAdd, new ServoParaVal("P0-36～P0-37", 0)).Value;
            return numerator == 0 || denominator == 0 ? 1 : numerator / denominator;
        }

        public static void InchCycleTimes(byte slaveAdd)
        {
            Write(slaveAdd, ParamAdd.P2_86, (int)Val.Default_1);
        }

        /// <summary>
        /// The inching stroke, a signed 32-bit value (low word first) in units of 20 pulses.
        /// </summary>
        public static void InchStroke(byte slaveAdd, double stroke)
        {
            var value = (int)stroke;
            InteractiveInterface.WriteMultipleRegisters(slaveAdd, (ushort)ParamAdd.P2_87, new[] { (ushort)value, (ushort)(value >> 16) });
        }

        /// <summary>
        /// The motion direction is the sign of the stroke.
        /// </summary>
        public static void MoveDirection(byte slaveAdd, bool isPositive)
        {
            var words = InteractiveInterface.ReadHoldingRegisters(slaveAdd, (ushort)ParamAdd.P2_87, 2);
            var stroke = Math.Abs((ushort)words[0] | words[1] << 16);
            InchStroke(slaveAdd, isPositive ? stroke : -stroke);
        }

        /// <summary>
        /// Waits up to ten seconds for the inching cycle to end: true when the tuning state is
        /// classified Done, false on an error state (kept in state) or when time runs out.
        /// </summary>
        public static bool JudgeCycle(byte slaveAdd, ref int state)
        {
            for (var i = 0; i < 100; i++)
            {
                state = InteractiveInterface.ReadSingleParam(slaveAdd, new ServoParaVal(StateRegister, 0)).Value;
                var meaning = Meaning(StateRegister, state);
                if (meaning.Classified_En == "Done") return true;
                if (meaning.Classified_En == "Error" || state <= -1) return false;
                Thread.Sleep(100);
            }
            return false;
        }

        public static string GetErrorState(byte slaveAdd, int state)
        {
            return Text(Meaning(StateRegister, state));
        }

        public static void EnableMode(byte slaveAdd, int mode)
        {
            Write(slaveAdd, ParamAdd.F1_05, mode);
        }

        /// <summary>
        /// Inching speed (rpm) and acceleration time (ms) of the return.
        /// </summary>
        public static void SpeedSet(byte slaveAdd, string speed, string accSpeed)
        {
            Write(slaveAdd, ParamAdd.P2_89, (int)double.Parse(speed, System.Globalization.CultureInfo.InvariantCulture));
            Write(slaveAdd, ParamAdd.P2_92, (int)double.Parse(accSpeed, System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// The tuning control word: Val.CleanupStatus, Val.StartInch, StartTuning or 1 (cleared).
        /// </summary>
        public static void InchMotion(byte slaveAdd, int command)
        {
            Write(slaveAdd, ParamAdd.F1_08, command);
        }

        /// <summary>
        /// The inertia identification stroke (P2-15) in turns.
        /// </summary>
        public static double GetInertiaTrip(byte slaveAdd)
        {
            return InteractiveInterface.ReadSingleParam(slaveAdd, new ServoParaVal("P2-15", 0)).Value / 100.0;
        }

        public static int GetMaxInterTrip()
        {
            return InteractiveInterface.GetParamInfo("P2-15").Max / 100;
        }

        public static void InchingSpeed(byte slaveAdd, NumericUpDown speed)
        {
            Write(slaveAdd, ParamAdd.P3_18, (int)speed.Value);
        }

        /// <summary>
        /// 1 puts the drive in its jog (test) mode, 0 takes it out.
        /// </summary>
        public static void OldInchModel(byte slaveAdd, int mode)
        {
            Write(slaveAdd, ParamAdd.P0_11, mode);
        }

        /// <summary>
        /// Absolute position feedback (U0-57～U0-60, 64 bits, lowest word first).
        /// </summary>
        public static long PositionFeedback(byte slaveAdd)
        {
            var words = InteractiveInterface.ReadHoldingRegisters(slaveAdd, (ushort)ParamAdd.U0_57, 4);
            long position = 0;
            for (var i = 3; i >= 0; i--)
                position = position << 16 | (ushort)words[i];
            return position;
        }

        /// <summary>
        /// Turns between the two limits (pulses), to two decimals.
        /// </summary>
        public static double ConfigCircle(byte slaveAdd, TextBox forwardLimit, TextBox reverseLimit)
        {
            var pulses = Math.Abs(long.Parse(forwardLimit.Text) - long.Parse(reverseLimit.Text));
            return Math.Round(pulses / double.Parse(ServoGainAdjustmentComm.GetMotorFeedprecision(slaveAdd)), 2);
        }

        /// <summary>
        /// Writes the stroke, in turns, as the inertia identification stroke P2-15.
        /// </summary>
        public static void WriteCircle(byte slaveAdd, double circle)
        {
            InteractiveInterface.WriteSingleParam(slaveAdd, new ServoParaVal("P2-15", (int)Math.Round(circle * 100)));
        }

        public static void SetInterialTrip(byte slaveAdd, decimal circle)
        {
            WriteCircle(slaveAdd, (double)circle);
        }

        /// <summary>
        /// Jog command F1-00: Val.Clockwise, Val.AntiClockwise or Val.MotorStop.
        /// </summary>
        public static void MotorRotation(byte slaveAdd, int command)
        {
            Write(slaveAdd, ParamAdd.F1_00, command);
        }

        /// <summary>
        /// Draws an owner-drawn tab header with its text centred.
        /// </summary>
        public static void DrawTab(TabControl tabControl, DrawItemEventArgs e)
        {
            var bounds = tabControl.GetTabRect(e.Index);
            e.Graphics.FillRectangle(e.State == DrawItemState.Selected ? SystemBrushes.Window : SystemBrushes.Control, bounds);
            TextRenderer.DrawText(e.Graphics, tabControl.TabPages[e.Index].Text, tabControl.Font, bounds, SystemColors.ControlText);
        }

        private static void Write(byte slaveAdd, ParamAdd address, int value)
        {
            InteractiveInterface.WriteSingleRegister(slaveAdd, (ushort)address, (ushort)value);
        }
    }
}
