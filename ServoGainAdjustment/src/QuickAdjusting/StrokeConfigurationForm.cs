/*
 * Collects the travel range used for automatic inertia tuning on one drive, addressed by the slave
 * address stored in InitForm, and hands it to the owner through four events. On the jog page the
 * operator enables the motor and holds a jog button while timer1 polls position feedback relative
 * to the baseline taken at enable time. The operator then captures the reverse limit and then the
 * forward limit; the forward capture disables the motor, raises the events and writes the turns
 * derived from the two offsets. On the turns page a number of turns and a direction are sent
 * directly. timer2 keeps the enable button's colour in step with the drive, and that colour is
 * also the enable flag the click handler reads.
 */
namespace ServoGainAdjustment.QuickAdjusting {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Utility;
    using Utility.ServoDataStructure;

    /// <summary>
    /// Travel-range panel for automatic tuning. The jog page records reverse and forward limits as
    /// offsets from the position at enable time, and the other page takes a number of turns and a
    /// direction. Both paths end by writing the turns to the drive.
    /// </summary>
    public class StrokeConfigurationForm : UserControl {
        /// <summary>
        /// Drive address passed to every TuningConfiguration and InteractiveInterface call; it
        /// stays 0 until InitForm runs.
        /// </summary>
        private byte _slaveAdd;

        #region Control

        /// <summary>
        /// Started by either jog button's MouseDown and stopped on MouseUp or when a poll throws;
        /// each tick refreshes the relative position and steps the track bar.
        /// </summary>
        private Timer timer1;
        private GroupBox groupBox1;
        private TabControl tabControl2;
        private TabPage tabPage5;
        private TableLayoutPanel tableLayoutPanel8;
        private Panel Motormovement;
        /// <summary>
        /// Read-only display of feedback minus _position; the limit buttons copy this text as it
        /// stands, so a limit is whatever offset was last shown.
        /// </summary>
        private TextBox currentPosTbx;
        private TrackBar trackBar1;
        private Button btnReverse;
        private Button btnForward;
        private GroupBox forwardgroupBox;
        private Panel panel12;
        private Label label3;
        private Button forwardLimitBtn;
        private TextBox forwardLimitTbx;
        private GroupBox reversegroupBox;
        private Panel panel1;
        private Label label5;
        private Button reverseLimitBtn;
        private TextBox reverseLimitTbx;
        private GroupBox enablegroupBox;
        private Panel panel6;
        private Label label1;
        private Button btnEnable;
        private NumericUpDown speedTbx;
        private TabPage tabPage6;
        private TableLayoutPanel tableLayoutPanel9;
        private GroupBox CyclesgroupBox;
        private Panel panel2;
        private NumericUpDown Circlenumeric;
        private GroupBox DirectiongroupBox;
        private Button button2;
        private RadioButton Revradio;
        private RadioButton Freradio;
        private Label label13;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel3;
        private Label label11;
        #endregion

        /// <summary>
        /// Sampled only when the enable branch of srvOnBtn_Click succeeds; the tick and MouseUp
        /// both subtract it. The tab switch and InitFormShow reset the text boxes but leave this
        /// baseline unchanged.
        /// </summary>
        private long _position;
        /// <summary>
        /// Set by each MouseDown and read only by timer1_Tick; it keeps its last value after
        /// release.
        /// </summary>
        private Limitbtn _btnstatus;
        private IContainer components;
        /// <summary>
        /// Started in InitForm, and no method here stops it, so it polls the drive's enable state
        /// until the control is disposed.
        /// </summary>
        private Timer timer2;

        /// <summary>
        /// Raised with true at the end of the jog path, and on the turns path with the negation of
        /// the version check.
        /// </summary>
        public event Action<bool> ChangeEnabledState;

        /// <summary>
        /// Carries the two limit offsets in reverse, forward order on the jog path, or a 1/0
        /// direction pair on the turns path.
        /// </summary>
        public event Utility.Action<int, int> SetItinerary;

        /// <summary>
        /// Receives false from the jog path and true from the turns path.
        /// </summary>
        public event Action<bool> InitManualConfig;

        /// <summary>
        /// Raised only from the turns page, with whole turns and true when Freradio is checked.
        /// </summary>
        public event Utility.Action<int, bool> SetTurnsDirection;

        public StrokeConfigurationForm() {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must run before the control is used. It stores the address, reconfigures Circlenumeric,
        /// centres the track bar and starts timer2.
        /// </summary>
        public void InitForm(byte slaveAdd) {
            _slaveAdd = slaveAdd;
            // Turns are edited in hundredths. The maximum from the configuration replaces the
            // designer's 32 only when it is positive; it is set before the value.
            Circlenumeric.DecimalPlaces = 2;
            Circlenumeric.Increment = 0.01M;
            var maxInterTrip = TuningConfiguration.GetMaxInterTrip();
            if (maxInterTrip > 0) {
                Circlenumeric.Maximum = maxInterTrip;
            }
            // Setting Value outside Minimum..Maximum makes NumericUpDown throw
            // ArgumentOutOfRangeException, so the stored trip has to fit the range set just above.
            Circlenumeric.Value = (decimal)TuningConfiguration.GetInertiaTrip(_slaveAdd);
            trackBar1.Maximum = 100;
            trackBar1.Minimum = 0;
            trackBar1.Value = 50;
            // timer2 keeps rewriting btnEnable's colour from the drive, and srvOnBtn_Click reads
            // that colour as the enabled flag.
            timer2.Start();
        }

        private void srvOnBtn_Click(object sender, EventArgs e) {
            // An empty speed field leaves the drive untouched.
            if (Util.IsNullOrEmpty(speedTbx)) {
                return;
            }
            // Green means enabled. When the button is not green and the drive is not idle, the
            // else branch returns without doing anything.
            if (!Equals(btnEnable.BackColor, Color.Green) && ServoGainAdjustmentComm.IsIdle(_slaveAdd)) {
                // Speed and inch mode are written before the manual-adjust check. If that check
                // fails, they stay written while the button stays uncoloured and the reverse group
                // stays closed.
                TuningConfiguration.InchingSpeed(_slaveAdd, speedTbx);
                TuningConfiguration.OldInchModel(_slaveAdd, 1);
                if (!ServoGainAdjustmentComm.IsManualAdjust(_slaveAdd)) {
                    return;
                }
                TuningConfiguration.EnableMode(_slaveAdd, 1);
                btnEnable.BackColor = Color.Green;
                reversegroupBox.Enabled = true;
                // Baseline for every position shown afterwards. For example, enabling at 10000 and
                // jogging to 12500 displays 2500.
                _position = TuningConfiguration.PositionFeedback(_slaveAdd);
            } else {
                if (!Equals(btnEnable.BackColor, Color.Green)) {
                    return;
                }
                // Enable is cleared before inch mode; forwardLimitBtn_Click and the tab switch use
                // the same order.
                TuningConfiguration.EnableMode(_slaveAdd, 0);
                TuningConfiguration.OldInchModel(_slaveAdd, 0);
                btnEnable.BackColor = SystemColors.Control;
            }
        }

        /// <summary>
        /// The reverse limit has to be captured first, because only this step opens the forward
        /// group.
        /// </summary>
        private void reverseLimitBtn_Click(object sender, EventArgs e) {
            // Pressing again overwrites the earlier reverse value, and the forward group stays
            // open.
            reverseLimitTbx.Text = currentPosTbx.Text;
            forwardgroupBox.Enabled = true;
        }

        private void forwardLimitBtn_Click(object sender, EventArgs e) {
            forwardLimitTbx.Text = currentPosTbx.Text;
            // The comparison is on text. If the limits are equal, the method returns with the
            // motor still enabled and nothing sent.
            if (forwardLimitTbx.Text == reverseLimitTbx.Text) {
                Util.ShowInfoMsg(Lang.Tr("正反限位不能相同！"));
                return;
            }
            // The motor is disabled before the owners are notified and the turns are written.
            TuningConfiguration.EnableMode(_slaveAdd, 0);
            TuningConfiguration.OldInchModel(_slaveAdd, 0);
            btnEnable.BackColor = SystemColors.Control;
            // groupBox1 holds both tab pages, so the whole panel stays locked until the owner
            // calls ChangeEnableStatus(true) or InitFormShow.
            groupBox1.Enabled = false;
            ChangeEnabledState?.Invoke(true);
            // int.Parse throws if a recorded offset lies outside the int range.
            SetItinerary?.Invoke(int.Parse(reverseLimitTbx.Text), int.Parse(forwardLimitTbx.Text));
            InitManualConfig?.Invoke(false);
            var paramItem = InteractiveInterface.GetParamInfo("P2-15");
            // The turn count is derived from the two limit text boxes. The message shows it, and
            // WriteCircle receives it unless the cap below replaces it.
            var checkCircle = TuningConfiguration.ConfigCircle(_slaveAdd, forwardLimitTbx, reverseLimitTbx);
            var msg = $"{Lang.Tr("行程配置完成！")}\r\n{Lang.Tr("配置圈数：")}{checkCircle}{Lang.Tr("圈")}。\r\n";
            // paramItem.Max is in hundredths of a turn. With Max 3000 and 35 turns, 3500 > 3000,
            // so the message shows 30 and 30.0 is written.
            if ((checkCircle * 100) > paramItem.Max) {
                // Replace works on the translated text, so the cap appears only where the
                // translation contains the digits 30, and every such occurrence is replaced.
                msg += Lang.Tr("已超出最大行程30圈，伺服以30圈进行惯量辨识").Replace("30", (paramItem.Max/100.0).ToString(CultureInfo.CurrentCulture));
                checkCircle = paramItem.Max / 100.0;
            }
            Util.ShowInfoMsg(msg);
            TuningConfiguration.WriteCircle(_slaveAdd, checkCircle);
        }

        /// <summary>
        /// Rotation starts at once and continues until a MouseUp sends the stop; timer1 only
        /// reports position meanwhile.
        /// </summary>
        private void btnReverse_MouseDown(object sender, MouseEventArgs e) {
            _btnstatus = Limitbtn.Reverse;
            TuningConfiguration.MotorRotation(_slaveAdd, (int)Val.AntiClockwise);
            timer1.Start();
        }

        /// <summary>
        /// This handler is also attached to btnReverse's MouseUp, so releasing either jog button
        /// stops polling and sends the stop command.
        /// </summary>
        private void btnForward_MouseUp(object sender, MouseEventArgs e) {
            timer1.Stop();
            TuningConfiguration.MotorRotation(_slaveAdd, (int)Val.MotorStop);
            // Reading once more after the stop command makes the shown offset the settled one that
            // the limit buttons then copy.
            var currentPosition = TuningConfiguration.PositionFeedback(_slaveAdd);
            currentPosTbx.Text = (currentPosition - _position).ToString();
        }

        private void btnForward_MouseDown(object sender, MouseEventArgs e) {
            _btnstatus = Limitbtn.Forward;
            TuningConfiguration.MotorRotation(_slaveAdd, (int)Val.Clockwise);
            timer1.Start();
        }

        /// <summary>
        /// Polls while a jog button is held down.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            // Any exception from the feedback read or the display update lands in the catch. The
            // catch stops polling and clears the jog page's groups and text, but leaves _position
            // and the track bar as they are.
            try {
                var currentPosition = TuningConfiguration.PositionFeedback(_slaveAdd);
                currentPosTbx.Text = (currentPosition - _position).ToString();
                // The track bar is only an indicator. It moves 10 per tick within 0..100, so from
                // 50 it reaches an end after 5 ticks.
                if (_btnstatus == Limitbtn.Reverse)
                    trackBar1.Value = trackBar1.Value <= 0 ? 0 : trackBar1.Value - 10;
                if (_btnstatus == Limitbtn.Forward)
                    trackBar1.Value = trackBar1.Value >= 100 ? 100 : trackBar1.Value + 10;
            } catch {
                timer1.Stop();
                btnEnable.BackColor = SystemColors.Control;
                reversegroupBox.Enabled = false;
                forwardgroupBox.Enabled = false;
                reverseLimitTbx.Text = "0";
                forwardLimitTbx.Text = "0";
                currentPosTbx.Text = "0";
            }
        }

        /// <summary>
        /// Unlike the jog path, this path never touches enable or inch mode. It only reports turns
        /// and direction and writes Circlenumeric.Value.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            InteractiveInterface.LogPringting("circle\n");
            if (Util.IsNullOrEmpty(Circlenumeric)) {
                return;
            }
            var writesInertiaTrip = InteractiveInterface.IsLaterVersion("364F");
            if (writesInertiaTrip)
                TuningConfiguration.SetInterialTrip(_slaveAdd, Circlenumeric.Value);
            // Freradio checked sends (1, 0), otherwise (0, 1). The same event carries the limit
            // offsets on the jog path.
            SetItinerary?.Invoke(Freradio.Checked ? 1 : 0, Freradio.Checked ? 0 : 1);
            // The inertia trip is written only when IsLaterVersion("364F") holds, and then the
            // enable state is reported as false.
            ChangeEnabledState?.Invoke(!writesInertiaTrip);
            // The cast truncates, so 2.75 turns arrives as 2 here while WriteCircle below receives
            // 2.75.
            SetTurnsDirection?.Invoke((int)Circlenumeric.Value, Freradio.Checked);
            InitManualConfig?.Invoke(true);
            groupBox1.Enabled = false;
            var turns = Circlenumeric.Value;
            Util.ShowInfoMsg($"{Lang.Tr("行程配置完成！")}\r\n{Lang.Tr("配置圈数：")}{turns}{Lang.Tr("圈。")}");
            TuningConfiguration.WriteCircle(_slaveAdd, (double)turns);
        }

        /// <summary>
        /// Index 1 is the turns page. Switching to it with the port open disables the motor and
        /// clears the recorded limits, so the jog page always starts again from zero.
        /// </summary>
        private void tabControl2_Selected(object sender, TabControlEventArgs e) {
            // Selected fires on every page change; returning to index 0 gets no reset here.
            if (tabControl2.SelectedIndex != 1)
                return;
            if (InteractiveInterface.IsSerialPortOpen())
            {
                TuningConfiguration.EnableMode(_slaveAdd, 0);
                TuningConfiguration.OldInchModel(_slaveAdd, 0);
                // CleanupStatus is sent only on this path, after enable and inch mode have been
                // cleared.
                TuningConfiguration.InchMotion(_slaveAdd, (int)Val.CleanupStatus);
                btnEnable.BackColor = SystemColors.Control;
                reversegroupBox.Enabled = false;
                forwardgroupBox.Enabled = false;
                reverseLimitTbx.Text = "0";
                forwardLimitTbx.Text = "0";
                currentPosTbx.Text = "0";
            }
        }

        /// <summary>
        /// DrawMode is OwnerDrawFixed, so the tab headers are painted only through this handler.
        /// </summary>
        private void tabControl2_DrawItem(object sender, DrawItemEventArgs e) {
            TuningConfiguration.DrawTab(tabControl2,e);
        }

        private void timer2_Tick(object sender, EventArgs e) {
            // A drive that is not enabled shows Transparent rather than SystemColors.Control.
            // Either colour is not Green, so srvOnBtn_Click treats it as disabled. Each tick can
            // overwrite the colour the click handlers set.
            btnEnable.BackColor = InteractiveInterface.IsEnable(_slaveAdd) ? Color.Green : Color.Transparent;
        }

        /// <summary>
        /// Lets the owner unlock the panel after either commit has locked groupBox1.
        /// </summary>
        public void ChangeEnableStatus(bool isEnabled) {
            groupBox1.Enabled = isEnabled;
        }

        /// <summary>
        /// Does nothing until the handle exists. Invoke runs the reset on the UI thread and blocks
        /// the caller until it finishes.
        /// </summary>
        public void InitFormShow() {
            if (!this.IsHandleCreated)
                return;

            MethodInvoker method = () =>
            {
                // When the index actually changes, this raises Selected, so with the port open
                // tabControl2_Selected also disables the drive before the resets below run.
                tabControl2.SelectedIndex = 1;
                groupBox1.Enabled = true;
                btnEnable.BackColor = SystemColors.Control;
                reversegroupBox.Enabled = false;
                forwardgroupBox.Enabled = false;
                reverseLimitTbx.Text = "0";
                forwardLimitTbx.Text = "0";
                currentPosTbx.Text = "0";
                trackBar1.Maximum = 100;
                trackBar1.Minimum = 0;
                trackBar1.Value = 50;
            };
            this.Invoke(method);
        }

        /// <summary>
        /// As in InitFormShow, the tab-change reset runs only if the index changes.
        /// </summary>
        public void SetTabIndex() {
            tabControl2.SelectedIndex = 1;
        }


        /// <summary>
        /// components owns both timers, so disposing it also ends their ticks.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }


        #region Designer generated code

        /// <summary>
        /// Builds two pages. Tab 0, the jog page, stacks the enable, reverse, forward and motion
        /// rows from top to bottom, and tab 1 holds turns and direction. Both jog buttons share one
        /// MouseUp handler, Freradio starts checked, speedTbx starts at 100 of 1000 and
        /// Circlenumeric starts at 1 with maximum 32.
        /// </summary>
        private void InitializeComponent() {
            this.components = (new Container());
            System.ComponentModel.ComponentResourceManager resources = (new System.ComponentModel.ComponentResourceManager(typeof(StrokeConfigurationForm)));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.Motormovement = new System.Windows.Forms.Panel();
            this.currentPosTbx = new System.Windows.Forms.TextBox();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.btnReverse = new System.Windows.Forms.Button();
            this.btnForward = new System.Windows.Forms.Button();
            this.forwardgroupBox = new System.Windows.Forms.GroupBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.forwardLimitBtn = new System.Windows.Forms.Button();
            this.forwardLimitTbx = new System.Windows.Forms.TextBox();
            this.reversegroupBox = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.reverseLimitBtn = new System.Windows.Forms.Button();
            this.reverseLimitTbx = new System.Windows.Forms.TextBox();
            this.enablegroupBox = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEnable = new System.Windows.Forms.Button();
            this.speedTbx = new System.Windows.Forms.NumericUpDown();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.CyclesgroupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Circlenumeric = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.DirectiongroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.button2 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.Revradio = new System.Windows.Forms.RadioButton();
            this.Freradio = new System.Windows.Forms.RadioButton();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.Motormovement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.forwardgroupBox.SuspendLayout();
            this.panel12.SuspendLayout();
            this.reversegroupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.enablegroupBox.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.speedTbx)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.CyclesgroupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Circlenumeric)).BeginInit();
            this.DirectiongroupBox.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tabControl2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tabControl2
            // 
            resources.ApplyResources(this.tabControl2, "tabControl2");
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl2_DrawItem);
            this.tabControl2.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl2_Selected);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tableLayoutPanel8);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.Motormovement, 0, 3);
            this.tableLayoutPanel8.Controls.Add(this.forwardgroupBox, 0, 2);
            this.tableLayoutPanel8.Controls.Add(this.reversegroupBox, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.enablegroupBox, 0, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // Motormovement
            // 
            this.Motormovement.Controls.Add(this.currentPosTbx);
            this.Motormovement.Controls.Add(this.trackBar1);
            this.Motormovement.Controls.Add(this.btnReverse);
            this.Motormovement.Controls.Add(this.btnForward);
            resources.ApplyResources(this.Motormovement, "Motormovement");
            this.Motormovement.Name = "Motormovement";
            // 
            // currentPosTbx
            // 
            this.currentPosTbx.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.currentPosTbx, "currentPosTbx");
            this.currentPosTbx.Name = "currentPosTbx";
            this.currentPosTbx.ReadOnly = true;
            this.currentPosTbx.ShortcutsEnabled = false;
            // 
            // trackBar1
            // 
            resources.ApplyResources(this.trackBar1, "trackBar1");
            this.trackBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.trackBar1.Maximum = 100;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Value = 50;
            // 
            // btnReverse
            // 
            resources.ApplyResources(this.btnReverse, "btnReverse");
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.UseVisualStyleBackColor = true;
            this.btnReverse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnReverse_MouseDown);
            this.btnReverse.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnForward_MouseUp);
            // 
            // btnForward
            // 
            resources.ApplyResources(this.btnForward, "btnForward");
            this.btnForward.Name = "btnForward";
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnForward_MouseDown);
            this.btnForward.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnForward_MouseUp);
            // 
            // forwardgroupBox
            // 
            this.forwardgroupBox.Controls.Add(this.panel12);
            resources.ApplyResources(this.forwardgroupBox, "forwardgroupBox");
            this.forwardgroupBox.Name = "forwardgroupBox";
            this.forwardgroupBox.TabStop = false;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.label3);
            this.panel12.Controls.Add(this.forwardLimitBtn);
            this.panel12.Controls.Add(this.forwardLimitTbx);
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // forwardLimitBtn
            // 
            resources.ApplyResources(this.forwardLimitBtn, "forwardLimitBtn");
            this.forwardLimitBtn.Name = "forwardLimitBtn";
            this.forwardLimitBtn.UseVisualStyleBackColor = true;
            this.forwardLimitBtn.Click += new System.EventHandler(this.forwardLimitBtn_Click);
            // 
            // forwardLimitTbx
            // 
            this.forwardLimitTbx.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.forwardLimitTbx, "forwardLimitTbx");
            this.forwardLimitTbx.Name = "forwardLimitTbx";
            this.forwardLimitTbx.ReadOnly = true;
            this.forwardLimitTbx.ShortcutsEnabled = false;
            // 
            // reversegroupBox
            // 
            this.reversegroupBox.Controls.Add(this.panel1);
            resources.ApplyResources(this.reversegroupBox, "reversegroupBox");
            this.reversegroupBox.Name = "reversegroupBox";
            this.reversegroupBox.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.reverseLimitBtn);
            this.panel1.Controls.Add(this.reverseLimitTbx);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // reverseLimitBtn
            // 
            resources.ApplyResources(this.reverseLimitBtn, "reverseLimitBtn");
            this.reverseLimitBtn.Name = "reverseLimitBtn";
            this.reverseLimitBtn.UseVisualStyleBackColor = true;
            this.reverseLimitBtn.Click += new System.EventHandler(this.reverseLimitBtn_Click);
            // 
            // reverseLimitTbx
            // 
            this.reverseLimitTbx.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.reverseLimitTbx, "reverseLimitTbx");
            this.reverseLimitTbx.Name = "reverseLimitTbx";
            this.reverseLimitTbx.ReadOnly = true;
            this.reverseLimitTbx.ShortcutsEnabled = false;
            // 
            // enablegroupBox
            // 
            this.enablegroupBox.Controls.Add(this.panel6);
            resources.ApplyResources(this.enablegroupBox, "enablegroupBox");
            this.enablegroupBox.Name = "enablegroupBox";
            this.enablegroupBox.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.btnEnable);
            this.panel6.Controls.Add(this.speedTbx);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnEnable
            // 
            resources.ApplyResources(this.btnEnable, "btnEnable");
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.srvOnBtn_Click);
            // 
            // speedTbx
            // 
            resources.ApplyResources(this.speedTbx, "speedTbx");
            this.speedTbx.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.speedTbx.Name = "speedTbx";
            this.speedTbx.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.tableLayoutPanel9);
            resources.ApplyResources(this.tabPage6, "tabPage6");
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.CyclesgroupBox, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.DirectiongroupBox, 0, 1);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // CyclesgroupBox
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.CyclesgroupBox, 2);
            this.CyclesgroupBox.Controls.Add(this.panel2);
            resources.ApplyResources(this.CyclesgroupBox, "CyclesgroupBox");
            this.CyclesgroupBox.Name = "CyclesgroupBox";
            this.CyclesgroupBox.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.Circlenumeric);
            this.panel2.Controls.Add(this.label11);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // Circlenumeric
            // 
            this.Circlenumeric.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            resources.ApplyResources(this.Circlenumeric, "Circlenumeric");
            this.Circlenumeric.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.Circlenumeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.Circlenumeric.Name = "Circlenumeric";
            this.Circlenumeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // DirectiongroupBox
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.DirectiongroupBox, 2);
            this.DirectiongroupBox.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.DirectiongroupBox, "DirectiongroupBox");
            this.DirectiongroupBox.Name = "DirectiongroupBox";
            this.DirectiongroupBox.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.button2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel3, 2);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.Revradio);
            this.panel3.Controls.Add(this.Freradio);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // Revradio
            // 
            resources.ApplyResources(this.Revradio, "Revradio");
            this.Revradio.Name = "Revradio";
            this.Revradio.UseVisualStyleBackColor = true;
            // 
            // Freradio
            // 
            resources.ApplyResources(this.Freradio, "Freradio");
            this.Freradio.Checked = true;
            this.Freradio.Name = "Freradio";
            this.Freradio.TabStop = true;
            this.Freradio.UseVisualStyleBackColor = true;
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // StrokeConfigurationForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "StrokeConfigurationForm";
            this.groupBox1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.Motormovement.ResumeLayout(false);
            this.Motormovement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.forwardgroupBox.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.reversegroupBox.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.enablegroupBox.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.speedTbx)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            this.CyclesgroupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Circlenumeric)).EndInit();
            this.DirectiongroupBox.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
