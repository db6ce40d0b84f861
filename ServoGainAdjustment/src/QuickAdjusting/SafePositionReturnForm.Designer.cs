namespace ServoGainAdjustment.QuickAdjusting
{
    partial class SafePositionReturnForm
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafePositionReturnForm));
            this.returngroupBox = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.returnBtn = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.returnAccSpeedTbx = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.returnSpeedTbx = new System.Windows.Forms.NumericUpDown();
            this.returngroupBox.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.returnAccSpeedTbx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnSpeedTbx)).BeginInit();
            this.SuspendLayout();
            // 
            // returngroupBox
            // 
            this.returngroupBox.Controls.Add(this.tableLayoutPanel7);
            resources.ApplyResources(this.returngroupBox, "returngroupBox");
            this.returngroupBox.Name = "returngroupBox";
            this.returngroupBox.TabStop = false;
            // 
            // tableLayoutPanel7
            // 
            resources.ApplyResources(this.tableLayoutPanel7, "tableLayoutPanel7");
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.returnBtn, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label12, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.returnAccSpeedTbx, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.returnSpeedTbx, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // returnBtn
            // 
            resources.ApplyResources(this.returnBtn, "returnBtn");
            this.returnBtn.Name = "returnBtn";
            this.returnBtn.UseVisualStyleBackColor = true;
            this.returnBtn.Click += new System.EventHandler(this.returnBtn_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // returnAccSpeedTbx
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.returnAccSpeedTbx, 2);
            resources.ApplyResources(this.returnAccSpeedTbx, "returnAccSpeedTbx");
            this.returnAccSpeedTbx.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.returnAccSpeedTbx.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.returnAccSpeedTbx.Name = "returnAccSpeedTbx";
            this.returnAccSpeedTbx.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // returnSpeedTbx
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.returnSpeedTbx, 2);
            resources.ApplyResources(this.returnSpeedTbx, "returnSpeedTbx");
            this.returnSpeedTbx.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.returnSpeedTbx.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.returnSpeedTbx.Name = "returnSpeedTbx";
            this.returnSpeedTbx.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // SafePositionReturnForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.returngroupBox);
            this.Name = "SafePositionReturnForm";
            this.returngroupBox.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.returnAccSpeedTbx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.returnSpeedTbx)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox returngroupBox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button returnBtn;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown returnSpeedTbx;
        private System.Windows.Forms.NumericUpDown returnAccSpeedTbx;
    }
}
