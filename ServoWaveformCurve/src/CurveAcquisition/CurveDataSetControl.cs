/*
 * Builds one X-Y curve from two sampled channels of a capture and reports each change through
 * events. InitControl stores the capture and fills both channel boxes. The draw button then pairs
 * the chosen X and Y values into a new Curve, and clear drops it. The show box and colour button
 * update an existing Curve at once; before a draw they only set what the next draw takes. Curve is
 * always assigned before its event is raised, so handlers read the current state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;
using Utility.ServoDataStructure;
using ZedGraph;
using Label = System.Windows.Forms.Label;

namespace ServoWaveformCurve.CurveAcquisition
{
    /// <summary>
    /// Picks the X and the Y channel of one X-Y curve of a capture, with its colour and
    /// visibility; Curve is null until drawn and after clearing.
    /// </summary>
    public class CurveDataSetControl : UserControl
    {
        private readonly ComboBox _xChannel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly ComboBox _yChannel = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160 };
        private readonly CheckBox _show = new CheckBox { Text = Lang.Tr("显示"), Checked = true, AutoSize = true };
        private readonly Button _color = new Button { Width = 40 };
        private readonly ColorDialog _colorDialog = new ColorDialog();
        private SampConfigAndData _data;

        public event EventHandler CurveShowStateChanged;
        public event EventHandler CurveColorChanged;
        public event EventHandler CurveDraw;
        public event EventHandler ClearCurve;

        public CurveItem Curve { get; private set; }

        public CurveDataSetControl()
        {
            var draw = new Button { Text = Lang.Tr("绘制"), AutoSize = true };
            var clear = new Button { Text = Lang.Tr("清除"), AutoSize = true };
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true };
            layout.Controls.Add(new Label { Text = "X", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_xChannel);
            layout.Controls.Add(new Label { Text = "Y", AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(_yChannel);
            layout.Controls.Add(_show);
            layout.Controls.Add(_color);
            layout.Controls.Add(draw);
            layout.Controls.Add(clear);
            Controls.Add(layout);

            draw.Click += (s, e) =>
            {
                // Draw does nothing until both boxes have a selection, which they get once
                // InitControl has filled them.
                if (_xChannel.SelectedIndex < 0 || _yChannel.SelectedIndex < 0)
                    return;
                // The item value of the shown name is the channel's index into SampData, as
                // InitControl's items carry it.
                var x = _data.SampData[_xChannel.GetCombBoxItemValue(_xChannel.Text)];
                var y = _data.SampData[_yChannel.GetCombBoxItemValue(_yChannel.Text)];
                // Points pair up by sample index as far as the shorter channel goes: 500 X values
                // and 480 Y values give a curve of 480 points.
                var count = Math.Min(x.Count, y.Count);
                Curve = new LineItem(_yChannel.Text + " / " + _xChannel.Text, x.Take(count).ToArray(), y.Take(count).ToArray(), _color.BackColor, SymbolType.None)
                {
                    IsVisible = _show.Checked
                };
                CurveDraw?.Invoke(this, e);
            };
            clear.Click += (s, e) =>
            {
                // Cleared before the event, so ClearCurve handlers already see no curve.
                Curve = null;
                ClearCurve?.Invoke(this, e);
            };
            _show.CheckedChanged += (s, e) =>
            {
                // Before a draw the box only keeps its state, and the next draw applies it.
                if (Curve == null) return;
                Curve.IsVisible = _show.Checked;
                CurveShowStateChanged?.Invoke(this, e);
            };
            _color.Click += (s, e) =>
            {
                if (_colorDialog.ShowDialog() != DialogResult.OK) return;
                // The button keeps the picked colour even without a curve, because the next draw
                // colours its curve from BackColor.
                _color.BackColor = _colorDialog.Color;
                if (Curve == null) return;
                Curve.Color = _colorDialog.Color;
                CurveColorChanged?.Invoke(this, e);
            };
        }

        /// <summary>
        /// Offers the capture's channels (items: name and index into data.SampData).
        /// </summary>
        public void InitControl(SampConfigAndData data, List<ItemStruct> items, Color color)
        {
            _data = data;
            // A new capture drops the curve drawn from the previous one.
            Curve = null;
            _color.BackColor = color;
            _xChannel.InitCombox(items);
            _yChannel.InitCombox(items);
            if (items.Count > 0)
            {
                _xChannel.SelectedIndex = 0;
                // With a single channel, X and Y both take it; with two or more, Y starts on the
                // second.
                _yChannel.SelectedIndex = items.Count > 1 ? 1 : 0;
            }
        }
    }
}
