/*
 * Drives a servo axis back to a safe position and then reports the resulting travel range to the
 * rest of the tuning screens. The host sets the slave address with InitForm, then supplies either
 * two limit values through GetItinerary or a turn count and direction through GetTurnsDirection
 * together with InitManualConfig, and enables the group box with ChangeEnableState. The return
 * button picks the jog or manual path; both write cycle count, stroke and direction, run the
 * EnableOperation handshake, wait on JudgeCycle and raise the range and enable-state events. Each
 * path, and the exception handler, disables the group box, so another return needs a fresh stroke
 * configuration.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Utility;
using ServoDataStructure = Utility.ServoDataStructure;

namespace ServoGainAdjustment.QuickAdjusting
{
    public partial class SafePositionReturnForm : UserControl
    {
        /// <summary>
        /// 控制惯量辨识状态变化委托方法
        /// </summary>
        public event System.Action<bool> ChangeInertiaEnableState;
        /// <summary>
        /// 控制行程配置状态变化委托方法
        /// </summary>
        public event System.Action<bool> ChangeStrokeConfigEnableState;//控制行程配置状态变化的委托方法
        /// <summary>
        /// 初始行程配置界面委托方法
        /// </summary>
        public event Utility.Action InitStrokeConfig;
        /// <summary>
        /// 设置行程范围委托方法
        /// </summary>
        public event Utility.Action<int, int> SetItinerary;

        /// <summary>
        /// 是否为手动配置
        /// </summary>
        private bool _isManualConfig;
        /// <summary>
        /// 反向位置
        /// </summary>
        private int _reversePosition;

        /// <summary>
        /// 正向位置
        /// </summary>
        private int _forwardPosition;

        /// <summary>
        /// 当前的运动状态
        /// </summary>
        private int _attstate;

        /// <summary>
        /// 反向限位
        /// </summary>
        private int _reverseLimit;

        /// <summary>
        /// 正向限位
        /// </summary>
        private int _forwardLimit;

        /// <summary>
        /// 手动配置时需要的电角度
        /// </summary>
        private double _circlenumeric;

        /// <summary>
        /// 运动方向:ture：下，false：上
        /// </summary>
        private bool _isPositive;

        /// <summary>
        /// 从机地址
        /// </summary>
        private byte _slaveAdd;

        /// <summary>
        /// 构造
        /// </summary>
        public SafePositionReturnForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="slaveAdd">从机地址</param>
        public void InitForm(byte slaveAdd)
        {
            // Every drive call in this control uses this address, so it must be set before the
            // return button is used.
            _slaveAdd = slaveAdd;
        }

        /// <summary>
        /// 回归安全位置
        /// 给行程类变量赋值
        /// 给方向类函数赋值
        /// 配置使能类的功能 使能
        /// 判断运动状态是否在等待
        /// 是点动还是手动
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">事件参数</param>
        private void returnBtn_Click(object sender, EventArgs e)
        {
            InteractiveInterface.LogPringting("return safe pos\n");
            // The gear ratio is re-read on each click, before the speed check, so the manual path
            // converts turns with the drive's current value.
            TuningConfiguration.gearRatio = TuningConfiguration.ReadGearRatio(_slaveAdd);
            // If either speed box is empty, the click does nothing and nothing is sent to the
            // drive.
            if ((Util.IsNullOrEmpty(returnSpeedTbx)) || (Util.IsNullOrEmpty(returnAccSpeedTbx)))
            {
                return;
            }
            try
            {
                if (!_isManualConfig)
                {
                    JogRunConfiguration();
                }
                else
                {
                    ManualConfiguration();
                    // The flag is cleared only when ManualConfiguration returns normally; if it
                    // throws, the next click takes the manual path again.
                    _isManualConfig = false;
                }
            }
            catch
            {
                // Any exception from either path ends here: the group box is disabled and
                // InitStrokeConfig is raised so stroke setup starts over.
                Util.ShowErrMsg(ServoDataStructure.Lang.Tr("回归错误，重新配置行程！"));
                returngroupBox.Enabled = false;
                if (InitStrokeConfig != null) InitStrokeConfig();
            }
        }
        /// <summary>
        /// 点动回归
        /// </summary>
        private void JogRunConfiguration()
        {
            TuningConfiguration.InchCycleTimes(_slaveAdd);//进给次数为1次
            // The stroke is the limit distance scaled by 0.05; for limits -1000 and 3000 it is
            // 4000 * 0.05 = 200.
            TuningConfiguration.InchStroke(_slaveAdd, Math.Abs(_reverseLimit - _forwardLimit) * 0.05);//设定回归行程为两限位差
            // The direction is true only when the forward limit is greater than the reverse limit.
            TuningConfiguration.MoveDirection(_slaveAdd, (_forwardLimit > _reverseLimit));//运动方向与设定行程正负一致
            EnableOperation();

            // JudgeCycle writes the motion state into _attstate; on success the stored limits
            // become the reported range.
            if (TuningConfiguration.JudgeCycle(_slaveAdd, ref _attstate))
            {
                Util.ShowInfoMsg(ServoDataStructure.Lang.Tr("成功回归安全位置！"));
                _reversePosition = _reverseLimit;
                _forwardPosition = _forwardLimit;
                if (SetItinerary != null) SetItinerary(_reversePosition, _forwardPosition);
                if (ChangeInertiaEnableState != null) ChangeInertiaEnableState(true);
            }
            else
            {
                // Only a negative state is turned into error text; otherwise the message has an
                // empty second line.
                string error = _attstate <= -1 ? TuningConfiguration.GetErrorState(_slaveAdd, _attstate) : "";
                Util.ShowErrMsg(string.Format("{0}\n{1}", ServoDataStructure.Lang.Tr("回归错误，重新配置行程！"), error));
                if (ChangeStrokeConfigEnableState != null) ChangeStrokeConfigEnableState(true);
            }
            returngroupBox.Enabled = false;//完成一次回归之后再来一次需要重新配置量程
            //NOTE 这样就解除了绑定，后面脚本操作时就可以这样先不用下使能
            if (InteractiveInterface.IsLaterVersion("365C")) return;
            TuningConfiguration.EnableMode(_slaveAdd, 0);//完成回归过程之后做解除使能的动作
        }
        /// <summary>
        /// 手动回归
        /// </summary>
        private void ManualConfiguration()
        {
            TuningConfiguration.InchCycleTimes(_slaveAdd);//进给次数为1次
            // Turns are converted with 2^26 divided by the gear ratio and then scaled by 0.05; 2
            // turns with a gear ratio of 1 give 2 * 67108864 * 0.05 = 6710886.4.
            double itinerary = _circlenumeric * (Math.Pow(2, 26) / TuningConfiguration.gearRatio) * 0.05;
            TuningConfiguration.InchStroke(_slaveAdd, itinerary);//设定回归行程
            TuningConfiguration.MoveDirection(_slaveAdd, _isPositive);//运动方向与设定行程正负一致
            EnableOperation();

            if (TuningConfiguration.JudgeCycle(_slaveAdd, ref _attstate))
            {
                Util.ShowInfoMsg(ServoDataStructure.Lang.Tr("成功回归安全位置！"));
                // Dividing by 0.05 removes the scaling, so the range runs from 0 to the unscaled
                // count, with zero at the reverse end when _isPositive is true and at the forward
                // end otherwise.
                _reversePosition = _isPositive ? 0 : (int)(itinerary / 0.05);
                _forwardPosition = _isPositive ? (int)(itinerary / 0.05) : 0;
                if (SetItinerary != null) SetItinerary(_reversePosition, _forwardPosition);
                if (ChangeInertiaEnableState != null) ChangeInertiaEnableState(true);
            }
            else
            {
                string error = _attstate <= -1 ? TuningConfiguration.GetErrorState(_slaveAdd, _attstate) : "";
                Util.ShowErrMsg(string.Format("{0}\n{1}", ServoDataStructure.Lang.Tr("回归错误，重新配置行程！"), error));
                if (ChangeStrokeConfigEnableState != null) ChangeStrokeConfigEnableState(true);
            }
            returngroupBox.Enabled = false;//完成一次回归之后再来一次需要重新配置量程
            TuningConfiguration.EnableMode(_slaveAdd, 0);//完成回归过程之后做解除使能的动作
        }

        /// <summary>
        /// 使能运行操作
        /// </summary>
        private void EnableOperation()
        {
            // Invariant culture keeps the decimal separator as a period whatever the UI culture
            // is.
            TuningConfiguration.SpeedSet(_slaveAdd,
                returnSpeedTbx.Value.ToString(CultureInfo.InvariantCulture),
                returnAccSpeedTbx.Value.ToString(CultureInfo.InvariantCulture));//设置加减速和进给速度
            // When any wait check fails, the rest of the sequence is skipped without an error, and
            // the caller still goes on to JudgeCycle.
            if (!ServoGainAdjustmentComm.IsBbStatus(_slaveAdd)) return;// 等待ECAT通信状态机状态恢复到OP状态
            TuningConfiguration.InchMotion(_slaveAdd, (int)Val.CleanupStatus);// 发送回归控制字
            TuningConfiguration.InchMotion(_slaveAdd, 1);// 控制字清除
            if (!ServoGainAdjustmentComm.IsManualAdjust(_slaveAdd)) return;// 等待试验准备操作结束
            TuningConfiguration.EnableMode(_slaveAdd, 1);// 配置伺服使能（写主站控制字8或者10）
            if (!ServoGainAdjustmentComm.IsRun(_slaveAdd)) return;// 等待伺服使能动作执行
            TuningConfiguration.InchMotion(_slaveAdd, (int)Val.StartInch);// 发送调谐高速开始控制字
            // The start word is followed by a one-second pause before control returns to
            // JudgeCycle in the caller.
            Thread.Sleep(1000);
        }

        /// <summary>
        /// 获取行程范围：对配置类变量进行赋值
        /// </summary>
        /// <param name="reverseLimit">反向限位值</param>
        /// <param name="forwardLimit">正向限位值</param>
        public void GetItinerary(int reverseLimit, int forwardLimit)
        {
            // Only the jog path reads these limits, on the next return.
            _forwardLimit = forwardLimit;
            _reverseLimit = reverseLimit;
        }

        /// <summary>
        /// 响应事件显示回归参数配置
        /// </summary>
        /// <param name="isShow">是否启用</param>
        public void ChangeEnableState(bool isShow)
        {
            // Every return attempt disables this group box, so this call is the only way to make
            // the return button usable again.
            returngroupBox.Enabled = isShow;
        }
        /// <summary>
        /// 初始化是否是手动配置
        /// </summary>
        /// <param name="isManualConfig">是否为手动配置变量</param>
        public void InitManualConfig(bool isManualConfig)
        {
            // Setting true sends the next click through ManualConfiguration instead of the jog
            // path.
            _isManualConfig = isManualConfig;
        }

        /// <summary>
        /// 受惯量配置后传递量程大小及运动方向
        /// </summary>
        /// <param name="circlenumeric">量程大小</param>
        /// <param name="isPositive">运动方向</param>
        public void GetTurnsDirection(int circlenumeric, bool isPositive)
        {
            // The integer turn count is stored as a double, so the stroke formula in
            // ManualConfiguration uses floating-point arithmetic.
            _circlenumeric = circlenumeric;
            _isPositive = isPositive;
        }
    }
}
