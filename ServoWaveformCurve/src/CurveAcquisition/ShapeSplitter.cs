/*
 * A splitter that paints a small grip icon at a fixed spot and gives it hover and click feedback.
 * OnPaint builds the icon each time with CreateControlImage, turns it upright with RotateFlip
 * according to _icoDirection, and draws it into ControlRect. Mouse moves and hovers set
 * _mouseState by whether the pointer lies inside ControlRect, which picks the icon colour and the
 * cursor. Clicks flip _icoDirection. Each handler repaints only ControlRect.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ServoWaveformCurve.CurveAcquisition
{
    public class ShapeSplitter : Splitter
    {
        /// <summary>
        /// Defaults to Normal; only OnPaint reads it, to pick the icon colour.
        /// </summary>
        private Mousestate _mouseState;
        private bool _icoDirection = true;
        private IContainer components;
        public ShapeSplitter()
        {
            InitializeComponent();
        }
        public ShapeSplitter(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #region 绘制图标部分
        /// <summary>
        /// 绘图区域(用于响应用户操作)
        /// </summary>
        private Rectangle ControlRect
        {
            get
            {
                // These are fixed client coordinates, 8 wide and 80 tall starting 180 pixels down,
                // whatever the splitter's height. The same rectangle is both the drawing target
                // and the hit area for the mouse handlers.
                Rectangle r = new Rectangle(1, 180, 8, 80);
                return r;
            }
        }
        /// <summary>
        /// 创建图标图片
        /// </summary>
        /// <returns>创建成功后的Image</returns>
        private Bitmap CreateControlImage(Color color)
        {
            // Drawn 80 wide and 9 tall, then turned by RotateFlip into a 9x80 image that DrawImage
            // scales into the 8x80 ControlRect.
            Bitmap ico = new Bitmap(80, 9);
            //绘制上半三角形
            for (int j = 5; j <= 30; j+=5)
            {
                // Each dot group is 6 columns (x = 5..30 step 5) by 3 rows (y = 1, 4, 7), so 18
                // dots. The second group at x = 50..75 repeats it on the other side of the centre.
                for (int y = 1; y <= 7; y += 3)
                {
                    ico.SetPixel(j, y, color);//绘制上半部分
                }
            }
            //绘制下半部分三角形
            for (int j = 50; j <= 75; j += 5)
            {
                for (int y = 1; y <= 7; y += 3)
                {
                    ico.SetPixel(j, y, color);
                }
            }
            //绘制中心部分
            int inset = 0;
            // Each row upward is one pixel narrower on both sides: y = 7 spans x 35..45 (11
            // pixels), y = 6 spans 36..44, and so on down to y = 2 with only x = 40. At y = 1,
            // left 41 exceeds right 39, so nothing is drawn, leaving a triangle that points toward
            // y = 1.
            for (int y = 7; y >= 1; y--)
            {
                int left = 35 + inset;
                int right = 45 - inset;
                for (int x = left; x <= right; x++)
                {
                    ico.SetPixel(x, y, color);
                }
                inset++;
            }
            return ico;
        }
        #endregion

        //对图标部分进行翻转
        private void RotateFlip(Bitmap bmp)
        {
            // Both rotations swap width and height, and their results are 180-degree turns of each
            // other, so flipping _icoDirection points the centre triangle the opposite way.
            if (_icoDirection)
            {
                bmp.RotateFlip(RotateFlipType.Rotate90FlipX);
            }
            else
            {
                bmp.RotateFlip(RotateFlipType.Rotate270FlipX);
            }
        }
        //更换图片颜色
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //绘制图标
            Color color;
            // Hover is set only while the pointer is inside ControlRect and turns the icon green;
            // Normal uses the system shadow colour.
            if (_mouseState == Mousestate.Normal)
            {
                color = SystemColors.ButtonShadow;
            }
            else
            {
                color = Color.Green;
            }
            Bitmap ico = CreateControlImage(color);
            RotateFlip(ico);
            e.Graphics.DrawImage(ico, this.ControlRect);
            // A new bitmap is built on every paint, so it is disposed here once drawn.
            ico.Dispose();
        }
        //响应用户事件
        #region 重写方法部分
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Any click on the splitter flips the icon, not only a click inside ControlRect.
            _icoDirection = !_icoDirection;
            this.Invalidate(ControlRect);
        }
        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            // Only a pointer inside the icon area turns the icon green.
            _mouseState = ControlRect.Contains(PointToClient(Control.MousePosition)) ? Mousestate.Hover : Mousestate.Normal;
            this.Invalidate(ControlRect);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _mouseState = Mousestate.Normal;
            this.Invalidate(ControlRect);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            _mouseState = Mousestate.Normal;
            Point p = PointToClient(Control.MousePosition);
            // Inside the icon, the hand cursor marks it as clickable; elsewhere the resize cursor
            // is restored.
            if (ControlRect.Contains(p))
            {
                Cursor = System.Windows.Forms.Cursors.Hand;
                _mouseState = Mousestate.Hover;
            }
            else
            {
                Cursor = System.Windows.Forms.Cursors.SizeWE;
                _mouseState = Mousestate.Normal;
            }
            this.Invalidate(ControlRect);
        }
        #endregion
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

        /// <summary>
		/// 枚举鼠标的状态（默认，悬浮）
		/// </summary>
        enum Mousestate
        {
            /// <summary>
            /// The default value, so a new splitter paints its icon in the shadow colour until the
            /// pointer enters ControlRect.
            /// </summary>
            Normal,
            Hover
        }
    }
}
