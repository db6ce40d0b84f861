/*
 * A form that shows up to two curves on a ZedGraph chart with equal axis spans and a square plot
 * area. The constructor or RefreshForm stores the sampled data and item list and hands them to two
 * CurveDataSetControl instances, red and blue, which build the curves. Any show, colour, draw or
 * clear event from either control calls DrawCurve. DrawCurve rebuilds the chart's curve list from
 * their Curve properties and, when something is visible, calls ResizeChar to equalize scales and
 * square the chart. The colour button's BackColor holds the chosen background, from which the grid
 * and axis colours are derived.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;


namespace ServoWaveformCurve.CurveAcquisition
{
    internal class XyChart : Form
    {
        /// <summary>
        /// Kept for the form's lifetime, so the dialog reopens on the last chosen colour.
        /// </summary>
        private readonly ColorDialog _colorDialog = new ColorDialog();
        /// <summary>
        /// Replaced by RefreshForm and passed on unchanged to both curve controls.
        /// </summary>
        private Utility.ServoDataStructure.SampConfigAndData _data;
        private List<Utility.ServoDataStructure.ItemStruct> _items;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private ZedGraphControl zgcChart;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox1;
        private Panel panel1;
        private Button btnChartColor;
        private System.Windows.Forms.Label label1;
        private GroupBox groupBox2;
        private CurveDataSetControl curveDataSetControl1;
        private CurveDataSetControl curveDataSetControl2;
        public XyChart(Utility.ServoDataStructure.SampConfigAndData data,List<Utility.ServoDataStructure.ItemStruct> items)
        {
            // The controls receive the data only in XYChart_Load, once the form loads.
            InitializeComponent();
            _data = data;
            _items = items;
        }

        /// <summary>
		/// 绘图曲线初始化
		/// </summary>
        private void InitZedGraph()
        {
            // Reads the background from btnChartColor.BackColor, so a colour picked earlier
            // survives RefreshForm.
            GraphPane myPane = zgcChart.GraphPane;
            //清理GraphPane中的所有Curve
            myPane.CurveList.Clear();
            //绘图区域填充色为背景色
            SetColor(btnChartColor.BackColor);
            //绘图区域以纯色方式填充
            myPane.Chart.Fill.Type = FillType.Solid;
            //隐藏主标题
            myPane.Title.IsVisible = false;
            //隐藏图例
            myPane.Legend.IsVisible = false;
            //设置X轴参数
            myPane.XAxis.Title.IsVisible = false;
            myPane.XAxis.MajorGrid.IsVisible = true;
            myPane.XAxis.MajorGrid.DashOn = 4;
            myPane.XAxis.MajorTic.IsInside = false;
            //设置Y轴参数
            myPane.YAxis.Title.IsVisible = false;
            myPane.YAxis.MajorGrid.IsVisible = true;
            myPane.YAxis.MajorGrid.DashOn = 4;
            myPane.YAxis.MajorTic.IsInside = false;
        }
        private void XYChart_Load(object sender, EventArgs e)
        {
            //绘图区域初始化
            InitZedGraph();
            //X-Y曲线绘制区初始化
            curveDataSetControl1.InitControl(_data,_items,Color.Red);
            curveDataSetControl2.InitControl(_data, _items, Color.Blue);
        }

        #region 事件响应

        /// <summary>
        /// All four handlers redraw the whole chart from both controls, whichever control raised
        /// the event.
        /// </summary>
        private void curveDataSetControl_CurveShowStateChanged(object sender, EventArgs e)
        {
            DrawCurve();
        }

        private void curveDataSetControl_CurveColorChanged(object sender, EventArgs e)
        {
            DrawCurve();
        }

        private void curveDataSetControl_CurveDraw(object sender, EventArgs e)
        {
            DrawCurve();
        }

        private void curveDataSetControl_ClearCurve(object sender, EventArgs e)
        {
            DrawCurve();
        }

        private void btnChartColor_Click(object sender, EventArgs e)
        {

            // Cancelling the dialog leaves the colour unchanged.
            if (!_colorDialog.ShowDialog().Equals(DialogResult.OK))
            {
                return;
            }
            //填充颜色为用户设定颜色
            btnChartColor.BackColor = _colorDialog.Color;
            // The button's BackColor doubles as the stored background colour that InitZedGraph
            // reads later.
            SetColor(btnChartColor.BackColor);
            zgcChart.Invalidate();
        }

        private void zgcChart_Resize(object sender, EventArgs e)
        {
            GraphPane myPane = zgcChart.GraphPane;
            // Lets AxisChange lay out the chart rectangle for the new size before ResizeChar
            // squares it again.
            myPane.Chart.IsRectAuto = true;
            zgcChart.AxisChange();
            zgcChart.Invalidate();
            ResizeChar(myPane);
        }

        private void zgcChart_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            ZedGraphEvent.ZedGraphMenuStyle(menuStrip);
        }

        private void SetColor(Color color)
        {
            // Grid lines and axes take the RGB complement of the fill so they stand out against
            // it. For example, the initial WhiteSmoke (245,245,245) gives (10,10,10). The
            // three-argument FromArgb makes them fully opaque.
            GraphPane myPane = zgcChart.GraphPane;
            //图表区域背景填充色
            myPane.Chart.Fill.Color = color;
            //图表区域背景网格线颜色
            myPane.XAxis.MajorGrid.Color = Color.FromArgb(255-color.R,255-color.G,255-color.B);
            myPane.YAxis.MajorGrid.Color = Color.FromArgb(255-color.R,255-color.G,255-color.B);
            //图表区域坐标轴颜色
            myPane.XAxis.Color = Color.FromArgb(255 - color.R, 255 - color.G, 255 - color.B);
            myPane.YAxis.Color = Color.FromArgb(255 - color.R, 255 - color.G, 255 - color.B);
        }
        #endregion
        /// <summary>
        /// Repeats the load steps with new data so an open form can be reused; the chosen
        /// background colour is kept.
        /// </summary>
        public void RefreshForm(Utility.ServoDataStructure.SampConfigAndData  data,List<Utility.ServoDataStructure.ItemStruct> items)
        {
            _data = data;
            _items = items;
            InitZedGraph();
            curveDataSetControl1.InitControl(_data, _items, Color.Red);
            curveDataSetControl2.InitControl(_data, _items, Color.Blue);
        }
        /// <summary>
		/// 绘制曲线
		/// </summary>
        private void DrawCurve()
        {
            //清理GraphPane中的所有Curve
            GraphPane myPane = zgcChart.GraphPane;
            // The list is rebuilt from scratch each time, so a control whose Curve is null simply
            // drops out.
            myPane.CurveList.Clear();
            if (curveDataSetControl1.Curve != null)
            {
                myPane.CurveList.Add(curveDataSetControl1.Curve);
            }
            if (curveDataSetControl2.Curve != null)
            {
                myPane.CurveList.Add(curveDataSetControl2.Curve);
            }
            // If neither curve is visible, the axes are only recomputed, without equalizing scales
            // or squaring the chart.
            if (myPane.CurveList.Exists(c => c.IsVisible))
            {
                //设置绘图区域尺寸比例为1:1
                ResizeChar(myPane);
            }
            else
            {
                zgcChart.AxisChange();
                zgcChart.Invalidate();
            }
        }

        /// <summary>
        /// Makes one data unit the same length on both axes: it fits the data, stretches the
        /// shorter axis span to match the longer one, squares the plot rectangle, then freezes the
        /// scales.
        /// </summary>
        private void ResizeChar(GraphPane myPane)
        {
            //提前设置坐标轴最大最小值自动变化
            myPane.XAxis.Scale.MaxAuto = true;
            myPane.XAxis.Scale.MinAuto = true;
            myPane.YAxis.Scale.MaxAuto = true;
            myPane.YAxis.Scale.MinAuto = true;
            zgcChart.AxisChange();//重新获得坐标轴最大最小值变化区间
            //获得坐标轴最大最小值变化区间
            myPane = zgcChart.GraphPane;
            //保持最大值区间的绘制最大最小值一致性
            if ((myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min) >= (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min))
            {
                // The shorter span is stretched upward from its minimum: with X 0..10 and Y 0..4,
                // Y becomes 0..10.
                myPane.YAxis.Scale.Max = myPane.YAxis.Scale.Min + (myPane.XAxis.Scale.Max - myPane.XAxis.Scale.Min);
            }
            else
            {
                myPane.XAxis.Scale.Max = myPane.XAxis.Scale.Min + (myPane.YAxis.Scale.Max - myPane.YAxis.Scale.Min);
            }
            // Both start as copies of the current chart rectangle, and the longer side is cut to
            // the shorter. For example, 400 wide by 300 high becomes 300 by 300, and an already
            // square rectangle is kept.
            RectangleF newRect = myPane.Chart.Rect;//新绘图区域
            RectangleF oldRect = myPane.Chart.Rect;//原始绘图区域
            if (oldRect.Height > myPane.Chart.Rect.Width)
            {
                newRect = oldRect;
                newRect.Height = myPane.Chart.Rect.Width;
            }
            else if (oldRect.Height < myPane.Chart.Rect.Width)
            {
                newRect = oldRect;
                newRect.Width = myPane.Chart.Rect.Height;
            }
            myPane.Chart.Rect = newRect;//更新绘图区域
            //释放坐标轴最大最小值变化区间
            myPane.XAxis.Scale.MaxAuto = false;
            myPane.XAxis.Scale.MinAuto = false;
            myPane.YAxis.Scale.MaxAuto = false;
            myPane.YAxis.Scale.MinAuto = false;
            // Auto scaling is switched off just before, so this AxisChange keeps the equalized
            // minimum and maximum instead of recomputing them.
            zgcChart.AxisChange();
            zgcChart.Invalidate(); 
        }

        private void zgcChart_ResetScale(object sender, EventArgs e)
        {
            // Reapplies the equal spans and the square plot after the control resets its scale.
            ResizeChar(zgcChart.GraphPane);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the chart in the first column beside a panel that holds the colour button and the
        /// two curve controls; all four events of both controls are wired to the shared handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(XyChart));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.zgcChart = new ZedGraphControl();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.groupBox1 = new GroupBox();
            this.curveDataSetControl1 = new CurveDataSetControl();
            this.groupBox2 = new GroupBox();
            this.curveDataSetControl2 = new CurveDataSetControl();
            this.panel1 = new Panel();
            this.btnChartColor = new Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.zgcChart, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // zgcChart
            // 
            resources.ApplyResources(this.zgcChart, "zgcChart");
            this.zgcChart.BackColor = SystemColors.ActiveCaption;
            this.zgcChart.IsShowPointValues = true;
            this.zgcChart.Name = "zgcChart";
            this.zgcChart.ScrollGrace = 0D;
            this.zgcChart.ScrollMaxX = 0D;
            this.zgcChart.ScrollMaxY = 0D;
            this.zgcChart.ScrollMaxY2 = 0D;
            this.zgcChart.ScrollMinX = 0D;
            this.zgcChart.ScrollMinY = 0D;
            this.zgcChart.ScrollMinY2 = 0D;
            this.zgcChart.ResetScale += new EventHandler(this.zgcChart_ResetScale);
            this.zgcChart.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(this.zgcChart_ContextMenuBuilder);
            this.zgcChart.Resize += new EventHandler(this.zgcChart_Resize);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.groupBox2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.curveDataSetControl1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // curveDataSetControl1
            // 
            resources.ApplyResources(this.curveDataSetControl1, "curveDataSetControl1");
            this.curveDataSetControl1.Name = "curveDataSetControl1";
            this.curveDataSetControl1.CurveShowStateChanged += new EventHandler(this.curveDataSetControl_CurveShowStateChanged);
            this.curveDataSetControl1.CurveColorChanged += new EventHandler(this.curveDataSetControl_CurveColorChanged);
            this.curveDataSetControl1.CurveDraw += new EventHandler(this.curveDataSetControl_CurveDraw);
            this.curveDataSetControl1.ClearCurve += new EventHandler(this.curveDataSetControl_ClearCurve);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.curveDataSetControl2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // curveDataSetControl2
            // 
            resources.ApplyResources(this.curveDataSetControl2, "curveDataSetControl2");
            this.curveDataSetControl2.Name = "curveDataSetControl2";
            this.curveDataSetControl2.CurveShowStateChanged += new EventHandler(this.curveDataSetControl_CurveShowStateChanged);
            this.curveDataSetControl2.CurveColorChanged += new EventHandler(this.curveDataSetControl_CurveColorChanged);
            this.curveDataSetControl2.CurveDraw += new EventHandler(this.curveDataSetControl_CurveDraw);
            this.curveDataSetControl2.ClearCurve += new EventHandler(this.curveDataSetControl_ClearCurve);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnChartColor);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Name = "panel1";
            // 
            // btnChartColor
            // 
            resources.ApplyResources(this.btnChartColor, "btnChartColor");
            this.btnChartColor.BackColor = Color.WhiteSmoke;
            this.btnChartColor.Name = "btnChartColor";
            this.btnChartColor.UseVisualStyleBackColor = false;
            this.btnChartColor.Click += new EventHandler(this.btnChartColor_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // XyChart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "XyChart";
            this.Load += new EventHandler(this.XYChart_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
