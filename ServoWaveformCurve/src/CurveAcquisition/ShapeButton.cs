/*
 * A button that can cut itself to a small triangle and flips that triangle on each click. Setting
 * Circle to true clips the control to a downward-pointing triangle about 20 pixels wide, makes it
 * flat and borderless, and gives it a dark background. Hovering turns it blue and leaving restores
 * the dark colour. Each mouse click inverts _buttonClicked, and DrawStateIcon then swaps the clip
 * region between the downward triangle and an upward one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace ServoWaveformCurve.CurveAcquisition
{
    public class ShapeButton : Button
    {
        private bool _circle;       //是否绘制三角形标记 
        /// <summary>
        /// Starts true to match the downward triangle that Circle sets, so the first click flips it
        /// to false and DrawStateIcon shows the upward triangle.
        /// </summary>
        private bool _buttonClicked = true;
        private IContainer components;
        public ShapeButton()
        {
            InitializeComponent();
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            _buttonClicked = !_buttonClicked;
            DrawStateIcon();
        }
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Hover only changes the colour; the triangular region stays as it is.
            BackColor = Color.Blue;
            Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            BackColor = SystemColors.ControlDark;
            Invalidate();
        }

        [DefaultValue(false), Description("获取或设置按钮圆形效果")]
        public bool Circle
        {
            get
            {
                return _circle;
            }
            set
            {
                _circle = value;
                // False leaves the button's shape and look as they are.
                if (!_circle) return;
                GraphicsPath path = new GraphicsPath();
                path.AddLines(new Point[] { new Point(2, 1), new Point(22, 1), new Point(12, 14) });
                // The previous region is kept and disposed only after the new one is assigned, so
                // the control never holds a disposed Region.
                Region old = Region;
                Region = new Region(path);
                path.Dispose();
                if (old != null) old.Dispose();
                FlatAppearance.BorderSize = 0;
                FlatStyle = FlatStyle.Flat;
                BackColor = SystemColors.ControlDark;
                Invalidate();
            }
        }

        /// <summary>
        /// Clicks reshape the button even when Circle is false, since nothing here checks _circle.
        /// False gives the upward triangle with its apex at top centre, and true gives the downward
        /// one.
        /// </summary>
        private void DrawStateIcon()
        {
            Region old = Region;
            if (!_buttonClicked)
            {
                GraphicsPath path = new GraphicsPath();
                path.AddLines(new Point[] { new Point(12, 1), new Point(22, 14), new Point(2, 14) });
                Region = new Region(path);
                path.Dispose();
            }
            else
            {
                GraphicsPath path = new GraphicsPath();
                path.AddLines(new Point[] { new Point(2, 1), new Point(22, 1), new Point(12, 14) });
                Region = new Region(path);
                path.Dispose();
            }
            if (old != null) old.Dispose();
        }

        public ShapeButton(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
