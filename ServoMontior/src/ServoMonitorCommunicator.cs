/*
 * Each class holds one display row for the monitor: a named value with its unit, a port signal
 * with its state flags, or an alarm name with its state and message. ServoMonitor creates these
 * rows and publishes them in lists.
 */
namespace ServoMontior
{
    /// <summary>
    /// 监视部分沟通
    /// </summary>
    public class NameValueUnit
    {
        public string Content { get; private set; }
        /// <summary>
        /// Value and Unit stay settable because ServoMonitor rescales some values and replaces
        /// their units after construction.
        /// </summary>
        public string Value { get; set; }
        public string Unit { get; set; }

        public NameValueUnit(string name, string val, string unit)
        {
            Content = name;
            Value = val;
            Unit = unit;
        }
    }

    public class PortSignalSign
    {
        public string Port { get; private set; }
        public bool IsOn { get; private set; }
        public string Signal { get; private set; }
        public string Sign { get; private set; }
        public bool IsPositive { get; private set; }

        public PortSignalSign(string port, bool ison, string signal, string sign, bool ispositive)
        {
            Port = port;
            IsOn = ison;
            Signal = signal;
            Sign = sign;
            IsPositive = ispositive;
        }
    }

    public class NameStateMessage
    {
        public string Name { get; private set; }
        /// <summary>
        /// State holds the alarm bit as text, and ServoMonitor treats "1" as an error.
        /// </summary>
        public string State { get; private set; }
        public string Message { get; private set; }

        public NameStateMessage(string name, string state, string message)
        {
            Name = name;
            State = state;
            Message = message;
        }
    }
}
