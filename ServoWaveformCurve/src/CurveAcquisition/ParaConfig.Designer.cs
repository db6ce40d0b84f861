namespace ServoWaveformCurve.CurveAcquisition
{
    partial class ParaConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParaConfig));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnManual = new System.Windows.Forms.Button();
            this.saveFrame = new System.Windows.Forms.ComboBox();
            this.btnEnable = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbxTriggerThreshold = new System.Windows.Forms.TextBox();
            this.cbxTriggerChannel = new System.Windows.Forms.ComboBox();
            this.lblTriggerChannel = new System.Windows.Forms.Label();
            this.lblTriggerThreshold = new System.Windows.Forms.Label();
            this.modeFrame = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.freqFrame = new System.Windows.Forms.ComboBox();
            this.lblTriggerCondition = new System.Windows.Forms.Label();
            this.cbxTriggerCondition = new System.Windows.Forms.ComboBox();
            this.txtBoxNum = new System.Windows.Forms.TextBox();
            this.txtBoxRadio = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.label8 = new System.Windows.Forms.Label();
            this.channelFour = new System.Windows.Forms.ComboBox();
            this.ch4Color = new System.Windows.Forms.Button();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.ch3Color = new System.Windows.Forms.Button();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.channelThree = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.channelTwo = new System.Windows.Forms.ComboBox();
            this.ch2Color = new System.Windows.Forms.Button();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.channelOne = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ch1Color = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.channelSeven = new System.Windows.Forms.ComboBox();
            this.ch7Color = new System.Windows.Forms.Button();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label10 = new System.Windows.Forms.Label();
            this.channelSix = new System.Windows.Forms.ComboBox();
            this.ch6Color = new System.Windows.Forms.Button();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.channelFive = new System.Windows.Forms.ComboBox();
            this.ch5Color = new System.Windows.Forms.Button();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label12 = new System.Windows.Forms.Label();
            this.channelEight = new System.Windows.Forms.ComboBox();
            this.ch8Color = new System.Windows.Forms.Button();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel19 = new System.Windows.Forms.TableLayoutPanel();
            this.channelTwelve = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.ch12Color = new System.Windows.Forms.Button();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel18 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.channelEleven = new System.Windows.Forms.ComboBox();
            this.ch11Color = new System.Windows.Forms.Button();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel17 = new System.Windows.Forms.TableLayoutPanel();
            this.label17 = new System.Windows.Forms.Label();
            this.channelNine = new System.Windows.Forms.ComboBox();
            this.ch9Color = new System.Windows.Forms.Button();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel16 = new System.Windows.Forms.TableLayoutPanel();
            this.label14 = new System.Windows.Forms.Label();
            this.channelTen = new System.Windows.Forms.ComboBox();
            this.ch10Color = new System.Windows.Forms.Button();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel22 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBox16 = new System.Windows.Forms.ComboBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ch16Color = new System.Windows.Forms.Button();
            this.channelSixteen = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel23 = new System.Windows.Forms.TableLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.channelFifteen = new System.Windows.Forms.ComboBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.ch15Color = new System.Windows.Forms.Button();
            this.comboBox15 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.channelFourteen = new System.Windows.Forms.ComboBox();
            this.ch14Color = new System.Windows.Forms.Button();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.comboBox14 = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel20 = new System.Windows.Forms.TableLayoutPanel();
            this.label21 = new System.Windows.Forms.Label();
            this.channelThirteen = new System.Windows.Forms.ComboBox();
            this.comboBox13 = new System.Windows.Forms.ComboBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.ch13Color = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.tableLayoutPanel10.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel14.SuspendLayout();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel12.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel19.SuspendLayout();
            this.tableLayoutPanel18.SuspendLayout();
            this.tableLayoutPanel17.SuspendLayout();
            this.tableLayoutPanel16.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel22.SuspendLayout();
            this.tableLayoutPanel23.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.tableLayoutPanel20.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnSave, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnManual, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.saveFrame, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnEnable, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnReset, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.btnRead, 3, 1);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnManual
            // 
            resources.ApplyResources(this.btnManual, "btnManual");
            this.btnManual.Name = "btnManual";
            this.btnManual.UseVisualStyleBackColor = true;
            this.btnManual.Click += new System.EventHandler(this.button3_Click);
            // 
            // saveFrame
            // 
            resources.ApplyResources(this.saveFrame, "saveFrame");
            this.tableLayoutPanel3.SetColumnSpan(this.saveFrame, 2);
            this.saveFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.saveFrame.FormattingEnabled = true;
            this.saveFrame.Name = "saveFrame";
            this.saveFrame.SelectedIndexChanged += new System.EventHandler(this.saveFrame_SelectedIndexChanged);
            // 
            // btnEnable
            // 
            resources.ApplyResources(this.btnEnable, "btnEnable");
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.UseVisualStyleBackColor = true;
            this.btnEnable.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnReset
            // 
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.button4_Click);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.button5_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tbxTriggerThreshold, 5, 1);
            this.tableLayoutPanel2.Controls.Add(this.cbxTriggerChannel, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTriggerChannel, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTriggerThreshold, 4, 1);
            this.tableLayoutPanel2.Controls.Add(this.modeFrame, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.freqFrame, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblTriggerCondition, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.cbxTriggerCondition, 7, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtBoxNum, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtBoxRadio, 3, 1);
            this.tableLayoutPanel2.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tbxTriggerThreshold
            // 
            resources.ApplyResources(this.tbxTriggerThreshold, "tbxTriggerThreshold");
            this.tbxTriggerThreshold.Name = "tbxTriggerThreshold";
            this.tbxTriggerThreshold.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxTriggerThreshold_KeyDown);
            this.tbxTriggerThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxTriggerThreshold_KeyPress);
            this.tbxTriggerThreshold.Validating += new System.ComponentModel.CancelEventHandler(this.tbxTriggerThreshold_Validating);
            // 
            // cbxTriggerChannel
            // 
            this.cbxTriggerChannel.FormattingEnabled = true;
            resources.ApplyResources(this.cbxTriggerChannel, "cbxTriggerChannel");
            this.cbxTriggerChannel.Name = "cbxTriggerChannel";
            this.cbxTriggerChannel.SelectedIndexChanged += new System.EventHandler(this.cbxTriggerChannel_SelectedIndexChanged);
            this.cbxTriggerChannel.Leave += new System.EventHandler(this.cbxTriggerChannel_Leave);
            // 
            // lblTriggerChannel
            // 
            resources.ApplyResources(this.lblTriggerChannel, "lblTriggerChannel");
            this.lblTriggerChannel.Name = "lblTriggerChannel";
            // 
            // lblTriggerThreshold
            // 
            resources.ApplyResources(this.lblTriggerThreshold, "lblTriggerThreshold");
            this.lblTriggerThreshold.Name = "lblTriggerThreshold";
            // 
            // modeFrame
            // 
            this.modeFrame.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeFrame.FormattingEnabled = true;
            resources.ApplyResources(this.modeFrame, "modeFrame");
            this.modeFrame.Name = "modeFrame";
            this.modeFrame.SelectedIndexChanged += new System.EventHandler(this.modeFrame_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // freqFrame
            // 
            this.freqFrame.FormattingEnabled = true;
            resources.ApplyResources(this.freqFrame, "freqFrame");
            this.freqFrame.Name = "freqFrame";
            this.freqFrame.SelectedIndexChanged += new System.EventHandler(this.freqFrame_SelectedIndexChanged);
            this.freqFrame.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.freqFrame_KeyPress);
            this.freqFrame.KeyUp += new System.Windows.Forms.KeyEventHandler(this.freqFrame_KeyUp);
            this.freqFrame.Leave += new System.EventHandler(this.freqFrame_Leave);
            // 
            // lblTriggerCondition
            // 
            resources.ApplyResources(this.lblTriggerCondition, "lblTriggerCondition");
            this.lblTriggerCondition.Name = "lblTriggerCondition";
            // 
            // cbxTriggerCondition
            // 
            this.cbxTriggerCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTriggerCondition.FormattingEnabled = true;
            resources.ApplyResources(this.cbxTriggerCondition, "cbxTriggerCondition");
            this.cbxTriggerCondition.Name = "cbxTriggerCondition";
            this.cbxTriggerCondition.SelectedIndexChanged += new System.EventHandler(this.cbxTriggerCondition_SelectedIndexChanged);
            // 
            // txtBoxNum
            // 
            resources.ApplyResources(this.txtBoxNum, "txtBoxNum");
            this.txtBoxNum.Name = "txtBoxNum";
            this.txtBoxNum.ShortcutsEnabled = false;
            this.txtBoxNum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxNum_KeyDown);
            this.txtBoxNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxRadio_KeyPress);
            this.txtBoxNum.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxNum_Validating);
            // 
            // txtBoxRadio
            // 
            resources.ApplyResources(this.txtBoxRadio, "txtBoxRadio");
            this.txtBoxRadio.Name = "txtBoxRadio";
            this.txtBoxRadio.ShortcutsEnabled = false;
            this.txtBoxRadio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBoxRadio_KeyDown);
            this.txtBoxRadio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxRadio_KeyPress);
            this.txtBoxRadio.Validating += new System.ComponentModel.CancelEventHandler(this.txtBoxRadio_Validating);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel11, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel10, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel9, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel8, 0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // tableLayoutPanel11
            // 
            resources.ApplyResources(this.tableLayoutPanel11, "tableLayoutPanel11");
            this.tableLayoutPanel11.Controls.Add(this.label8, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.channelFour, 0, 1);
            this.tableLayoutPanel11.Controls.Add(this.ch4Color, 3, 0);
            this.tableLayoutPanel11.Controls.Add(this.comboBox4, 1, 0);
            this.tableLayoutPanel11.Controls.Add(this.checkBox4, 2, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // channelFour
            // 
            this.tableLayoutPanel11.SetColumnSpan(this.channelFour, 4);
            resources.ApplyResources(this.channelFour, "channelFour");
            this.channelFour.FormattingEnabled = true;
            this.channelFour.Name = "channelFour";
            this.channelFour.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelFour.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelFour.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelFour.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch4Color
            // 
            resources.ApplyResources(this.ch4Color, "ch4Color");
            this.ch4Color.Name = "ch4Color";
            this.ch4Color.UseVisualStyleBackColor = false;
            this.ch4Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // comboBox4
            // 
            resources.ApplyResources(this.comboBox4, "comboBox4");
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // tableLayoutPanel10
            // 
            resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
            this.tableLayoutPanel10.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel10.Controls.Add(this.ch3Color, 3, 0);
            this.tableLayoutPanel10.Controls.Add(this.checkBox3, 2, 0);
            this.tableLayoutPanel10.Controls.Add(this.comboBox3, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.channelThree, 0, 1);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ch3Color
            // 
            resources.ApplyResources(this.ch3Color, "ch3Color");
            this.ch3Color.Name = "ch3Color";
            this.ch3Color.UseVisualStyleBackColor = false;
            this.ch3Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox3
            // 
            resources.ApplyResources(this.comboBox3, "comboBox3");
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // channelThree
            // 
            this.tableLayoutPanel10.SetColumnSpan(this.channelThree, 4);
            resources.ApplyResources(this.channelThree, "channelThree");
            this.channelThree.FormattingEnabled = true;
            this.channelThree.Name = "channelThree";
            this.channelThree.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelThree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelThree.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelThree.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // tableLayoutPanel9
            // 
            resources.ApplyResources(this.tableLayoutPanel9, "tableLayoutPanel9");
            this.tableLayoutPanel9.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.channelTwo, 0, 1);
            this.tableLayoutPanel9.Controls.Add(this.ch2Color, 3, 0);
            this.tableLayoutPanel9.Controls.Add(this.checkBox2, 2, 0);
            this.tableLayoutPanel9.Controls.Add(this.comboBox2, 1, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // channelTwo
            // 
            this.tableLayoutPanel9.SetColumnSpan(this.channelTwo, 4);
            resources.ApplyResources(this.channelTwo, "channelTwo");
            this.channelTwo.FormattingEnabled = true;
            this.channelTwo.Name = "channelTwo";
            this.channelTwo.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelTwo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelTwo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelTwo.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch2Color
            // 
            resources.ApplyResources(this.ch2Color, "ch2Color");
            this.ch2Color.BackColor = System.Drawing.Color.Transparent;
            this.ch2Color.Name = "ch2Color";
            this.ch2Color.UseVisualStyleBackColor = false;
            this.ch2Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox2
            // 
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel8
            // 
            resources.ApplyResources(this.tableLayoutPanel8, "tableLayoutPanel8");
            this.tableLayoutPanel8.Controls.Add(this.channelOne, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel8.Controls.Add(this.ch1Color, 3, 0);
            this.tableLayoutPanel8.Controls.Add(this.checkBox1, 2, 0);
            this.tableLayoutPanel8.Controls.Add(this.comboBox1, 1, 0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            // 
            // channelOne
            // 
            this.tableLayoutPanel8.SetColumnSpan(this.channelOne, 4);
            resources.ApplyResources(this.channelOne, "channelOne");
            this.channelOne.FormattingEnabled = true;
            this.channelOne.Name = "channelOne";
            this.channelOne.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelOne.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelOne.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelOne.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // ch1Color
            // 
            resources.ApplyResources(this.ch1Color, "ch1Color");
            this.ch1Color.Name = "ch1Color";
            this.ch1Color.UseVisualStyleBackColor = false;
            this.ch1Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel14, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel13, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel12, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel15, 3, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // tableLayoutPanel14
            // 
            resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
            this.tableLayoutPanel14.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.channelSeven, 0, 1);
            this.tableLayoutPanel14.Controls.Add(this.ch7Color, 3, 0);
            this.tableLayoutPanel14.Controls.Add(this.checkBox7, 2, 0);
            this.tableLayoutPanel14.Controls.Add(this.comboBox7, 1, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // channelSeven
            // 
            this.tableLayoutPanel14.SetColumnSpan(this.channelSeven, 4);
            resources.ApplyResources(this.channelSeven, "channelSeven");
            this.channelSeven.FormattingEnabled = true;
            this.channelSeven.Name = "channelSeven";
            this.channelSeven.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelSeven.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelSeven.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelSeven.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch7Color
            // 
            resources.ApplyResources(this.ch7Color, "ch7Color");
            this.ch7Color.Name = "ch7Color";
            this.ch7Color.UseVisualStyleBackColor = false;
            this.ch7Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox7
            // 
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox7
            // 
            resources.ApplyResources(this.comboBox7, "comboBox7");
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel13
            // 
            resources.ApplyResources(this.tableLayoutPanel13, "tableLayoutPanel13");
            this.tableLayoutPanel13.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.channelSix, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.ch6Color, 3, 0);
            this.tableLayoutPanel13.Controls.Add(this.checkBox6, 2, 0);
            this.tableLayoutPanel13.Controls.Add(this.comboBox6, 1, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // channelSix
            // 
            this.tableLayoutPanel13.SetColumnSpan(this.channelSix, 4);
            resources.ApplyResources(this.channelSix, "channelSix");
            this.channelSix.FormattingEnabled = true;
            this.channelSix.Name = "channelSix";
            this.channelSix.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelSix.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelSix.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelSix.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch6Color
            // 
            resources.ApplyResources(this.ch6Color, "ch6Color");
            this.ch6Color.Name = "ch6Color";
            this.ch6Color.UseVisualStyleBackColor = false;
            this.ch6Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox6
            // 
            resources.ApplyResources(this.comboBox6, "comboBox6");
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.FormattingEnabled = true;
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel12
            // 
            resources.ApplyResources(this.tableLayoutPanel12, "tableLayoutPanel12");
            this.tableLayoutPanel12.Controls.Add(this.label13, 0, 0);
            this.tableLayoutPanel12.Controls.Add(this.channelFive, 0, 1);
            this.tableLayoutPanel12.Controls.Add(this.ch5Color, 3, 0);
            this.tableLayoutPanel12.Controls.Add(this.checkBox5, 2, 0);
            this.tableLayoutPanel12.Controls.Add(this.comboBox5, 1, 0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // channelFive
            // 
            this.tableLayoutPanel12.SetColumnSpan(this.channelFive, 4);
            resources.ApplyResources(this.channelFive, "channelFive");
            this.channelFive.FormattingEnabled = true;
            this.channelFive.Name = "channelFive";
            this.channelFive.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelFive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelFive.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelFive.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch5Color
            // 
            resources.ApplyResources(this.ch5Color, "ch5Color");
            this.ch5Color.Name = "ch5Color";
            this.ch5Color.UseVisualStyleBackColor = false;
            this.ch5Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox5
            // 
            resources.ApplyResources(this.comboBox5, "comboBox5");
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.FormattingEnabled = true;
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel15
            // 
            resources.ApplyResources(this.tableLayoutPanel15, "tableLayoutPanel15");
            this.tableLayoutPanel15.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.channelEight, 0, 1);
            this.tableLayoutPanel15.Controls.Add(this.ch8Color, 3, 0);
            this.tableLayoutPanel15.Controls.Add(this.comboBox8, 1, 0);
            this.tableLayoutPanel15.Controls.Add(this.checkBox8, 2, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // channelEight
            // 
            this.tableLayoutPanel15.SetColumnSpan(this.channelEight, 4);
            resources.ApplyResources(this.channelEight, "channelEight");
            this.channelEight.FormattingEnabled = true;
            this.channelEight.Name = "channelEight";
            this.channelEight.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelEight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelEight.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelEight.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch8Color
            // 
            resources.ApplyResources(this.ch8Color, "ch8Color");
            this.ch8Color.Name = "ch8Color";
            this.ch8Color.UseVisualStyleBackColor = false;
            this.ch8Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // comboBox8
            // 
            resources.ApplyResources(this.comboBox8, "comboBox8");
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // checkBox8
            // 
            resources.ApplyResources(this.checkBox8, "checkBox8");
            this.checkBox8.Checked = true;
            this.checkBox8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel19, 3, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel18, 2, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel17, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel16, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // tableLayoutPanel19
            // 
            resources.ApplyResources(this.tableLayoutPanel19, "tableLayoutPanel19");
            this.tableLayoutPanel19.Controls.Add(this.channelTwelve, 0, 1);
            this.tableLayoutPanel19.Controls.Add(this.label16, 0, 0);
            this.tableLayoutPanel19.Controls.Add(this.checkBox12, 2, 0);
            this.tableLayoutPanel19.Controls.Add(this.ch12Color, 3, 0);
            this.tableLayoutPanel19.Controls.Add(this.comboBox12, 1, 0);
            this.tableLayoutPanel19.Name = "tableLayoutPanel19";
            // 
            // channelTwelve
            // 
            this.tableLayoutPanel19.SetColumnSpan(this.channelTwelve, 4);
            resources.ApplyResources(this.channelTwelve, "channelTwelve");
            this.channelTwelve.FormattingEnabled = true;
            this.channelTwelve.Name = "channelTwelve";
            this.channelTwelve.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelTwelve.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelTwelve.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelTwelve.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // checkBox12
            // 
            resources.ApplyResources(this.checkBox12, "checkBox12");
            this.checkBox12.Checked = true;
            this.checkBox12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // ch12Color
            // 
            resources.ApplyResources(this.ch12Color, "ch12Color");
            this.ch12Color.Name = "ch12Color";
            this.ch12Color.UseVisualStyleBackColor = false;
            this.ch12Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // comboBox12
            // 
            resources.ApplyResources(this.comboBox12, "comboBox12");
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel18
            // 
            resources.ApplyResources(this.tableLayoutPanel18, "tableLayoutPanel18");
            this.tableLayoutPanel18.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel18.Controls.Add(this.channelEleven, 0, 1);
            this.tableLayoutPanel18.Controls.Add(this.ch11Color, 3, 0);
            this.tableLayoutPanel18.Controls.Add(this.checkBox11, 2, 0);
            this.tableLayoutPanel18.Controls.Add(this.comboBox11, 1, 0);
            this.tableLayoutPanel18.Name = "tableLayoutPanel18";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // channelEleven
            // 
            this.tableLayoutPanel18.SetColumnSpan(this.channelEleven, 4);
            resources.ApplyResources(this.channelEleven, "channelEleven");
            this.channelEleven.FormattingEnabled = true;
            this.channelEleven.Name = "channelEleven";
            this.channelEleven.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelEleven.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelEleven.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelEleven.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch11Color
            // 
            resources.ApplyResources(this.ch11Color, "ch11Color");
            this.ch11Color.Name = "ch11Color";
            this.ch11Color.UseVisualStyleBackColor = false;
            this.ch11Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox11
            // 
            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox11
            // 
            resources.ApplyResources(this.comboBox11, "comboBox11");
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel17
            // 
            resources.ApplyResources(this.tableLayoutPanel17, "tableLayoutPanel17");
            this.tableLayoutPanel17.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel17.Controls.Add(this.channelNine, 0, 1);
            this.tableLayoutPanel17.Controls.Add(this.ch9Color, 3, 0);
            this.tableLayoutPanel17.Controls.Add(this.checkBox9, 2, 0);
            this.tableLayoutPanel17.Controls.Add(this.comboBox9, 1, 0);
            this.tableLayoutPanel17.Name = "tableLayoutPanel17";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // channelNine
            // 
            this.tableLayoutPanel17.SetColumnSpan(this.channelNine, 4);
            resources.ApplyResources(this.channelNine, "channelNine");
            this.channelNine.FormattingEnabled = true;
            this.channelNine.Name = "channelNine";
            this.channelNine.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelNine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelNine.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelNine.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch9Color
            // 
            resources.ApplyResources(this.ch9Color, "ch9Color");
            this.ch9Color.Name = "ch9Color";
            this.ch9Color.UseVisualStyleBackColor = false;
            this.ch9Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox9
            // 
            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.Checked = true;
            this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox9
            // 
            resources.ApplyResources(this.comboBox9, "comboBox9");
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel16
            // 
            resources.ApplyResources(this.tableLayoutPanel16, "tableLayoutPanel16");
            this.tableLayoutPanel16.Controls.Add(this.label14, 0, 0);
            this.tableLayoutPanel16.Controls.Add(this.channelTen, 0, 1);
            this.tableLayoutPanel16.Controls.Add(this.ch10Color, 3, 0);
            this.tableLayoutPanel16.Controls.Add(this.checkBox10, 2, 0);
            this.tableLayoutPanel16.Controls.Add(this.comboBox10, 1, 0);
            this.tableLayoutPanel16.Name = "tableLayoutPanel16";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // channelTen
            // 
            this.tableLayoutPanel16.SetColumnSpan(this.channelTen, 4);
            resources.ApplyResources(this.channelTen, "channelTen");
            this.channelTen.FormattingEnabled = true;
            this.channelTen.Name = "channelTen";
            this.channelTen.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelTen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelTen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelTen.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch10Color
            // 
            resources.ApplyResources(this.ch10Color, "ch10Color");
            this.ch10Color.Name = "ch10Color";
            this.ch10Color.UseVisualStyleBackColor = false;
            this.ch10Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox10
            // 
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox10
            // 
            resources.ApplyResources(this.comboBox10, "comboBox10");
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.tabPage5, "tabPage5");
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel22, 3, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel23, 2, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel21, 1, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel20, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tableLayoutPanel22
            // 
            resources.ApplyResources(this.tableLayoutPanel22, "tableLayoutPanel22");
            this.tableLayoutPanel22.Controls.Add(this.comboBox16, 1, 0);
            this.tableLayoutPanel22.Controls.Add(this.checkBox16, 2, 0);
            this.tableLayoutPanel22.Controls.Add(this.label20, 0, 0);
            this.tableLayoutPanel22.Controls.Add(this.ch16Color, 3, 0);
            this.tableLayoutPanel22.Controls.Add(this.channelSixteen, 0, 1);
            this.tableLayoutPanel22.Name = "tableLayoutPanel22";
            // 
            // comboBox16
            // 
            resources.ApplyResources(this.comboBox16, "comboBox16");
            this.comboBox16.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox16.FormattingEnabled = true;
            this.comboBox16.Name = "comboBox16";
            this.comboBox16.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // checkBox16
            // 
            resources.ApplyResources(this.checkBox16, "checkBox16");
            this.checkBox16.Checked = true;
            this.checkBox16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.UseVisualStyleBackColor = true;
            this.checkBox16.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // ch16Color
            // 
            resources.ApplyResources(this.ch16Color, "ch16Color");
            this.ch16Color.Name = "ch16Color";
            this.ch16Color.UseVisualStyleBackColor = false;
            this.ch16Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // channelSixteen
            // 
            this.tableLayoutPanel22.SetColumnSpan(this.channelSixteen, 4);
            resources.ApplyResources(this.channelSixteen, "channelSixteen");
            this.channelSixteen.FormattingEnabled = true;
            this.channelSixteen.Name = "channelSixteen";
            this.channelSixteen.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelSixteen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelSixteen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelSixteen.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // tableLayoutPanel23
            // 
            resources.ApplyResources(this.tableLayoutPanel23, "tableLayoutPanel23");
            this.tableLayoutPanel23.Controls.Add(this.label19, 0, 0);
            this.tableLayoutPanel23.Controls.Add(this.channelFifteen, 0, 1);
            this.tableLayoutPanel23.Controls.Add(this.checkBox15, 2, 0);
            this.tableLayoutPanel23.Controls.Add(this.ch15Color, 3, 0);
            this.tableLayoutPanel23.Controls.Add(this.comboBox15, 1, 0);
            this.tableLayoutPanel23.Name = "tableLayoutPanel23";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // channelFifteen
            // 
            this.tableLayoutPanel23.SetColumnSpan(this.channelFifteen, 4);
            resources.ApplyResources(this.channelFifteen, "channelFifteen");
            this.channelFifteen.FormattingEnabled = true;
            this.channelFifteen.Name = "channelFifteen";
            this.channelFifteen.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelFifteen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelFifteen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelFifteen.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // checkBox15
            // 
            resources.ApplyResources(this.checkBox15, "checkBox15");
            this.checkBox15.Checked = true;
            this.checkBox15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.UseVisualStyleBackColor = true;
            this.checkBox15.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // ch15Color
            // 
            resources.ApplyResources(this.ch15Color, "ch15Color");
            this.ch15Color.Name = "ch15Color";
            this.ch15Color.UseVisualStyleBackColor = false;
            this.ch15Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // comboBox15
            // 
            resources.ApplyResources(this.comboBox15, "comboBox15");
            this.comboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox15.FormattingEnabled = true;
            this.comboBox15.Name = "comboBox15";
            this.comboBox15.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel21
            // 
            resources.ApplyResources(this.tableLayoutPanel21, "tableLayoutPanel21");
            this.tableLayoutPanel21.Controls.Add(this.label18, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.channelFourteen, 0, 1);
            this.tableLayoutPanel21.Controls.Add(this.ch14Color, 3, 0);
            this.tableLayoutPanel21.Controls.Add(this.checkBox14, 2, 0);
            this.tableLayoutPanel21.Controls.Add(this.comboBox14, 1, 0);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // channelFourteen
            // 
            this.tableLayoutPanel21.SetColumnSpan(this.channelFourteen, 4);
            resources.ApplyResources(this.channelFourteen, "channelFourteen");
            this.channelFourteen.FormattingEnabled = true;
            this.channelFourteen.Name = "channelFourteen";
            this.channelFourteen.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelFourteen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelFourteen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelFourteen.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // ch14Color
            // 
            resources.ApplyResources(this.ch14Color, "ch14Color");
            this.ch14Color.Name = "ch14Color";
            this.ch14Color.UseVisualStyleBackColor = false;
            this.ch14Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // checkBox14
            // 
            resources.ApplyResources(this.checkBox14, "checkBox14");
            this.checkBox14.Checked = true;
            this.checkBox14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // comboBox14
            // 
            resources.ApplyResources(this.comboBox14, "comboBox14");
            this.comboBox14.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox14.FormattingEnabled = true;
            this.comboBox14.Name = "comboBox14";
            this.comboBox14.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // tableLayoutPanel20
            // 
            resources.ApplyResources(this.tableLayoutPanel20, "tableLayoutPanel20");
            this.tableLayoutPanel20.Controls.Add(this.label21, 0, 0);
            this.tableLayoutPanel20.Controls.Add(this.channelThirteen, 0, 1);
            this.tableLayoutPanel20.Controls.Add(this.comboBox13, 1, 0);
            this.tableLayoutPanel20.Controls.Add(this.checkBox13, 2, 0);
            this.tableLayoutPanel20.Controls.Add(this.ch13Color, 3, 0);
            this.tableLayoutPanel20.Name = "tableLayoutPanel20";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // channelThirteen
            // 
            this.tableLayoutPanel20.SetColumnSpan(this.channelThirteen, 4);
            resources.ApplyResources(this.channelThirteen, "channelThirteen");
            this.channelThirteen.FormattingEnabled = true;
            this.channelThirteen.Name = "channelThirteen";
            this.channelThirteen.SelectedIndexChanged += new System.EventHandler(this.channel_SelectedIndexChanged);
            this.channelThirteen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.channel_KeyPress);
            this.channelThirteen.KeyUp += new System.Windows.Forms.KeyEventHandler(this.channel_KeyUp);
            this.channelThirteen.Leave += new System.EventHandler(this.channel_Leave);
            // 
            // comboBox13
            // 
            resources.ApplyResources(this.comboBox13, "comboBox13");
            this.comboBox13.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox13.FormattingEnabled = true;
            this.comboBox13.Name = "comboBox13";
            this.comboBox13.SelectedIndexChanged += new System.EventHandler(this.comboBox_SelectedIndexChanged);
            // 
            // checkBox13
            // 
            resources.ApplyResources(this.checkBox13, "checkBox13");
            this.checkBox13.Checked = true;
            this.checkBox13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.CheckStateChanged += new System.EventHandler(this.checkBox_CheckStateChanged);
            // 
            // ch13Color
            // 
            resources.ApplyResources(this.ch13Color, "ch13Color");
            this.ch13Color.Name = "ch13Color";
            this.ch13Color.UseVisualStyleBackColor = false;
            this.ch13Color.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tabControl1, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Name = "panel1";
            // 
            // ParaConfig
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ParaConfig";
            this.Load += new System.EventHandler(this.ParaConfig_Load);
            this.Resize += new System.EventHandler(this.ParaConfig_Resize);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.tableLayoutPanel11.PerformLayout();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.tableLayoutPanel10.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.tableLayoutPanel9.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.tableLayoutPanel14.PerformLayout();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel13.PerformLayout();
            this.tableLayoutPanel12.ResumeLayout(false);
            this.tableLayoutPanel12.PerformLayout();
            this.tableLayoutPanel15.ResumeLayout(false);
            this.tableLayoutPanel15.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel19.ResumeLayout(false);
            this.tableLayoutPanel19.PerformLayout();
            this.tableLayoutPanel18.ResumeLayout(false);
            this.tableLayoutPanel18.PerformLayout();
            this.tableLayoutPanel17.ResumeLayout(false);
            this.tableLayoutPanel17.PerformLayout();
            this.tableLayoutPanel16.ResumeLayout(false);
            this.tableLayoutPanel16.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel22.ResumeLayout(false);
            this.tableLayoutPanel22.PerformLayout();
            this.tableLayoutPanel23.ResumeLayout(false);
            this.tableLayoutPanel23.PerformLayout();
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.tableLayoutPanel20.ResumeLayout(false);
            this.tableLayoutPanel20.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnEnable;
        private System.Windows.Forms.Button btnManual;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.ComboBox saveFrame;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ComboBox modeFrame;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ComboBox channelOne;
        private System.Windows.Forms.ComboBox channelTwo;
        private System.Windows.Forms.ComboBox channelThree;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button ch1Color;
        private System.Windows.Forms.Button ch2Color;
        private System.Windows.Forms.Button ch3Color;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.ComboBox channelFour;
        private System.Windows.Forms.Button ch4Color;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.ComboBox channelFive;
        private System.Windows.Forms.ComboBox channelSix;
        private System.Windows.Forms.ComboBox channelSeven;
        private System.Windows.Forms.ComboBox channelEight;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button ch5Color;
        private System.Windows.Forms.Button ch6Color;
        private System.Windows.Forms.Button ch7Color;
        private System.Windows.Forms.Button ch8Color;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.ComboBox channelNine;
        private System.Windows.Forms.ComboBox channelTen;
        private System.Windows.Forms.ComboBox channelEleven;
        private System.Windows.Forms.ComboBox channelTwelve;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button ch9Color;
        private System.Windows.Forms.Button ch10Color;
        private System.Windows.Forms.Button ch11Color;
        private System.Windows.Forms.Button ch12Color;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.ComboBox channelThirteen;
        private System.Windows.Forms.ComboBox channelFourteen;
        private System.Windows.Forms.ComboBox channelFifteen;
        private System.Windows.Forms.ComboBox channelSixteen;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button ch13Color;
        private System.Windows.Forms.Button ch14Color;
        private System.Windows.Forms.Button ch15Color;
        private System.Windows.Forms.Button ch16Color;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.TextBox txtBoxNum;
        private System.Windows.Forms.TextBox txtBoxRadio;
        private System.Windows.Forms.ComboBox freqFrame;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBox13;
        private System.Windows.Forms.ComboBox comboBox14;
        private System.Windows.Forms.ComboBox comboBox15;
        private System.Windows.Forms.ComboBox comboBox16;
        private System.Windows.Forms.ComboBox cbxTriggerCondition;
        private System.Windows.Forms.TextBox tbxTriggerThreshold;
        private System.Windows.Forms.ComboBox cbxTriggerChannel;
        private System.Windows.Forms.Label lblTriggerChannel;
        private System.Windows.Forms.Label lblTriggerThreshold;
        private System.Windows.Forms.Label lblTriggerCondition;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel19;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel18;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel17;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel16;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel22;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel23;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel20;
        private System.Windows.Forms.Panel panel1;
    }
}
