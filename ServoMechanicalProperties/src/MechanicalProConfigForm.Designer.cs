namespace ServoMechanicalProperties
{
    partial class MechanicalProConfigForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MechanicalProConfigForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.currentOrder2Rbtn = new System.Windows.Forms.RadioButton();
            this.currentOrder1Rbtn = new System.Windows.Forms.RadioButton();
            this.speedOrder2Rbtn = new System.Windows.Forms.RadioButton();
            this.speedOrder1Rbtn = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pgb = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnForward = new System.Windows.Forms.Button();
            this.btnenable1 = new System.Windows.Forms.Button();
            this.testConditionGb = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.totalTimeTbx = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amplitudeNumer2 = new System.Windows.Forms.NumericUpDown();
            this.amplitudeNumer1 = new System.Windows.Forms.NumericUpDown();
            this.stopFreqNumer = new System.Windows.Forms.NumericUpDown();
            this.totalTimeLab = new System.Windows.Forms.Label();
            this.signalUnitLab = new System.Windows.Forms.Label();
            this.startFreqLab = new System.Windows.Forms.Label();
            this.stopFreqLab = new System.Windows.Forms.Label();
            this.signalaAplitudeLab = new System.Windows.Forms.Label();
            this.singnalUnitCombx = new System.Windows.Forms.ComboBox();
            this.startFreqTbx = new System.Windows.Forms.TextBox();
            this.sampleIntrevalLbl = new System.Windows.Forms.Label();
            this.sampleIntrevalCombx = new System.Windows.Forms.ComboBox();
            this.testModeGb = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.testConditionGb.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeNumer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeNumer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopFreqNumer)).BeginInit();
            this.testModeGb.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.currentOrder2Rbtn);
            this.splitContainer1.Panel1.Controls.Add(this.currentOrder1Rbtn);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.speedOrder2Rbtn);
            this.splitContainer1.Panel2.Controls.Add(this.speedOrder1Rbtn);
            // 
            // currentOrder2Rbtn
            // 
            resources.ApplyResources(this.currentOrder2Rbtn, "currentOrder2Rbtn");
            this.currentOrder2Rbtn.Name = "currentOrder2Rbtn";
            this.currentOrder2Rbtn.UseVisualStyleBackColor = true;
            // 
            // currentOrder1Rbtn
            // 
            resources.ApplyResources(this.currentOrder1Rbtn, "currentOrder1Rbtn");
            this.currentOrder1Rbtn.Checked = true;
            this.currentOrder1Rbtn.Name = "currentOrder1Rbtn";
            this.currentOrder1Rbtn.TabStop = true;
            this.currentOrder1Rbtn.UseVisualStyleBackColor = true;
            // 
            // speedOrder2Rbtn
            // 
            resources.ApplyResources(this.speedOrder2Rbtn, "speedOrder2Rbtn");
            this.speedOrder2Rbtn.Name = "speedOrder2Rbtn";
            this.speedOrder2Rbtn.UseVisualStyleBackColor = true;
            // 
            // speedOrder1Rbtn
            // 
            resources.ApplyResources(this.speedOrder1Rbtn, "speedOrder1Rbtn");
            this.speedOrder1Rbtn.Checked = true;
            this.speedOrder1Rbtn.Name = "speedOrder1Rbtn";
            this.speedOrder1Rbtn.TabStop = true;
            this.speedOrder1Rbtn.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel6.SetColumnSpan(this.tableLayoutPanel1, 3);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.testConditionGb, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.testModeGb, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel6.SetRowSpan(this.tableLayoutPanel1, 2);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel5);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.pgb);
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Controls.Add(this.btnForward);
            this.panel4.Controls.Add(this.btnenable1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // pgb
            // 
            resources.ApplyResources(this.pgb, "pgb");
            this.pgb.Name = "pgb";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btnForward
            // 
            resources.ApplyResources(this.btnForward, "btnForward");
            this.btnForward.Name = "btnForward";
            this.btnForward.UseVisualStyleBackColor = true;
            this.btnForward.Click += new System.EventHandler(this.btnForward_Click);
            // 
            // btnenable1
            // 
            resources.ApplyResources(this.btnenable1, "btnenable1");
            this.btnenable1.Name = "btnenable1";
            this.btnenable1.UseVisualStyleBackColor = true;
            this.btnenable1.Click += new System.EventHandler(this.btnenable1_Click);
            // 
            // testConditionGb
            // 
            this.testConditionGb.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.testConditionGb, "testConditionGb");
            this.testConditionGb.Name = "testConditionGb";
            this.tableLayoutPanel1.SetRowSpan(this.testConditionGb, 2);
            this.testConditionGb.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.totalTimeTbx, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.totalTimeLab, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.signalUnitLab, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.startFreqLab, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.stopFreqLab, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.signalaAplitudeLab, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.singnalUnitCombx, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.startFreqTbx, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.sampleIntrevalLbl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.sampleIntrevalCombx, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // totalTimeTbx
            // 
            resources.ApplyResources(this.totalTimeTbx, "totalTimeTbx");
            this.totalTimeTbx.Name = "totalTimeTbx";
            this.totalTimeTbx.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amplitudeNumer2);
            this.panel1.Controls.Add(this.amplitudeNumer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // amplitudeNumer2
            // 
            resources.ApplyResources(this.amplitudeNumer2, "amplitudeNumer2");
            this.amplitudeNumer2.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.amplitudeNumer2.Name = "amplitudeNumer2";
            this.amplitudeNumer2.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // amplitudeNumer1
            // 
            resources.ApplyResources(this.amplitudeNumer1, "amplitudeNumer1");
            this.amplitudeNumer1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.amplitudeNumer1.Name = "amplitudeNumer1";
            this.amplitudeNumer1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // stopFreqNumer
            // 
            resources.ApplyResources(this.stopFreqNumer, "stopFreqNumer");
            this.stopFreqNumer.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.stopFreqNumer.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.stopFreqNumer.Name = "stopFreqNumer";
            this.stopFreqNumer.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            // 
            // totalTimeLab
            // 
            resources.ApplyResources(this.totalTimeLab, "totalTimeLab");
            this.totalTimeLab.Name = "totalTimeLab";
            // 
            // signalUnitLab
            // 
            resources.ApplyResources(this.signalUnitLab, "signalUnitLab");
            this.signalUnitLab.Name = "signalUnitLab";
            // 
            // startFreqLab
            // 
            resources.ApplyResources(this.startFreqLab, "startFreqLab");
            this.startFreqLab.Name = "startFreqLab";
            // 
            // stopFreqLab
            // 
            resources.ApplyResources(this.stopFreqLab, "stopFreqLab");
            this.stopFreqLab.Name = "stopFreqLab";
            // 
            // signalaAplitudeLab
            // 
            resources.ApplyResources(this.signalaAplitudeLab, "signalaAplitudeLab");
            this.signalaAplitudeLab.Name = "signalaAplitudeLab";
            // 
            // singnalUnitCombx
            // 
            resources.ApplyResources(this.singnalUnitCombx, "singnalUnitCombx");
            this.singnalUnitCombx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.singnalUnitCombx.FormattingEnabled = true;
            this.singnalUnitCombx.Name = "singnalUnitCombx";
            this.singnalUnitCombx.SelectedIndexChanged += new System.EventHandler(this.singnalUnitCombx_SelectedIndexChanged);
            // 
            // startFreqTbx
            // 
            resources.ApplyResources(this.startFreqTbx, "startFreqTbx");
            this.startFreqTbx.Name = "startFreqTbx";
            this.startFreqTbx.ReadOnly = true;
            // 
            // sampleIntrevalLbl
            // 
            resources.ApplyResources(this.sampleIntrevalLbl, "sampleIntrevalLbl");
            this.sampleIntrevalLbl.Name = "sampleIntrevalLbl";
            // 
            // sampleIntrevalCombx
            // 
            resources.ApplyResources(this.sampleIntrevalCombx, "sampleIntrevalCombx");
            this.sampleIntrevalCombx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sampleIntrevalCombx.FormattingEnabled = true;
            this.sampleIntrevalCombx.Name = "sampleIntrevalCombx";
            this.sampleIntrevalCombx.SelectedIndexChanged += new System.EventHandler(this.sampleIntrevalCombx_SelectedIndexChanged);
            // 
            // testModeGb
            // 
            this.testModeGb.Controls.Add(this.splitContainer1);
            this.testModeGb.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.testModeGb, "testModeGb");
            this.testModeGb.Name = "testModeGb";
            this.testModeGb.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.stopFreqNumer);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // MechanicalProConfigForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MechanicalProConfigForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MechanicalProConfigForm_FormClosing);
            this.Load += new System.EventHandler(this.MechanicalProConfigForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.testConditionGb.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeNumer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amplitudeNumer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stopFreqNumer)).EndInit();
            this.testModeGb.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox testConditionGb;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label totalTimeLab;
        private System.Windows.Forms.Label signalUnitLab;
        private System.Windows.Forms.Label startFreqLab;
        private System.Windows.Forms.Label stopFreqLab;
        private System.Windows.Forms.Label signalaAplitudeLab;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.NumericUpDown amplitudeNumer2;
        private System.Windows.Forms.NumericUpDown amplitudeNumer1;
        private System.Windows.Forms.NumericUpDown stopFreqNumer;
        private System.Windows.Forms.ComboBox singnalUnitCombx;
        private System.Windows.Forms.RadioButton currentOrder1Rbtn;
        private System.Windows.Forms.RadioButton speedOrder2Rbtn;
        private System.Windows.Forms.RadioButton currentOrder2Rbtn;
        private System.Windows.Forms.RadioButton speedOrder1Rbtn;
        private System.Windows.Forms.GroupBox testModeGb;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox totalTimeTbx;
        private System.Windows.Forms.TextBox startFreqTbx;
        private System.Windows.Forms.Label sampleIntrevalLbl;
        private System.Windows.Forms.ComboBox sampleIntrevalCombx;
        private System.Windows.Forms.ProgressBar pgb;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnenable1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnForward;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Panel panel2;
    }
}
