/*
 * Edits a list of motion segments in a grid and plots them as a speed-over-time chart, in one of
 * two input modes: segments given by speed, or by absolute position with acceleration and
 * deceleration times. Each mode keeps its own list, and _motionInfos points at the one in use;
 * switching modes converts one list into the other through SpeedToPosition or PositionToSpeed, and
 * the selection is reverted if the user declines. Grid row 0 holds the display unit of each
 * column, and rows 1..N mirror list entries 0..N-1, so every handler maps grid row r to list index
 * r - 1. Edits are stored through the column's unit, then Refresh recomputes cumulative time,
 * derived speeds or positions and accelerations, and redraws one curve per segment. InitForm must
 * run before use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ZedGraph;
using MotorSelection.Definition.Class;
using UnitType = MotorSelection.Definition.Enum.UnitProcess.UnitType;

namespace MotorSelection.MotionModel
{
    internal partial class MotionModelControl : UserControl
    {
        /// <summary>
        /// Segments entered in speed mode; PositionToSpeed replaces this list when it converts a
        /// non-empty position list.
        /// </summary>
        private List<MotionInfo> _speedMotionInfos; // 速度模型数据源
        /// <summary>
        /// Segments entered in position mode, each with an interval, acceleration and deceleration
        /// time and an absolute position; SpeedToPosition replaces this list when it converts a
        /// non-empty speed list.
        /// </summary>
        private List<MotionInfo> _positionMotionInfos; // 位置模型数据源
        /// <summary>
        /// The same list object as one of the two above, not a copy, so edits through it change
        /// that mode's list; InitInputType and RefreshByModelChange re-point it.
        /// </summary>
        private List<MotionInfo> _motionInfos; // 模型数据源
        /// <summary>
        /// Deep clone of the last cut or copied segment, so later edits to the source row do not
        /// change what gets pasted; null until the first cut or copy.
        /// </summary>
        private MotionInfo _clipboardMotionInfo; // 临时数据源
        /// <summary>
        /// Display unit per grid column, keyed by column index 1 to 11; column 0, the read-only
        /// row-number column, has no entry. Values are shown and typed through these units, and
        /// choosing a unit in row 0 changes the entry's Name.
        /// </summary>
        private Dictionary<int, Unit> _colUnits; // 列名及列属性
        /// <summary>
        /// Cell value saved when a data cell starts editing, written back when the typed text fails
        /// to parse or CheckTime rejects it.
        /// </summary>
        private object _currentdata; // 当次编辑的数据
        /// <summary>
        /// When false, the next SelectedIndexChanged event only sets the flag back to true and
        /// returns, so programmatic resets of the mode box run no conversion.
        /// </summary>
        private bool _isCanConvert; // 是否转换数据，解决更改类型时提示框的问题
        /// <summary>
        /// True when the first item of the mode box is selected, which InitInputType makes the
        /// speed-based item; SelectedIndex -1 counts as position mode.
        /// </summary>
        public bool IsSpeedModel
        {
            get { return tscbxInputType.SelectedIndex == 0; }
        }
        /// <summary>
        /// Returns the current mode's list itself, so callers see later edits.
        /// </summary>
        public List<MotionInfo> MotionInfos
        {
            get { return _motionInfos; }
        }
        /// <summary>
        /// Text of the mode last applied; the mode handler returns early when the selection text
        /// equals it, and RefreshForm clears it to force a rebuild.
        /// </summary>
        private string _typeName = ""; // 基准选择类型名称
        /// <summary>
        /// One unit picker shared by all columns, shown over a unit-row cell only while that unit
        /// is being chosen.
        /// </summary>
        private readonly ComboBox _unitComboBox = new ComboBox(); // 单位选择框
        /// <summary>
        /// Grid row whose curve is drawn red, or -1 when none is; its curve is CurveList[_rowFlag -
        /// 1] because curves are added in list order.
        /// </summary>
        private int _rowFlag = -1; // 运动区间工况图颜色变化标志

        // 构造方法，初始化属性
        public MotionModelControl()
        {
            InitializeComponent();
            _speedMotionInfos = new List<MotionInfo>();
            _positionMotionInfos = new List<MotionInfo>();
            InitComboBox(); // 初始化单位选择框
            // As a child of the grid, the picker can be placed in grid coordinates over the
            // rectangle from GetCellDisplayRectangle.
            dgvModelConfig.Controls.Add(_unitComboBox); // 将单位选择框嵌入运动区间配置表格
        }

        // 初始化运动区间管理页面
        public void InitForm()
        {
            // Order matters: setting the mode in InitInputType can raise the mode handler, which
            // rebuilds the grid from _colUnits, so the unit dictionary must exist first.
            InitDictionary();
            InitInputType();
            InitModelConfig();
            InitZedGraph();
        }

        // 初始化单位选择框
        private void InitComboBox()
        {
            _unitComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _unitComboBox.Visible = false;

            // Shared by DropDownClosed and LostFocus: hides the picker, writes the chosen unit
            // into the unit-row cell kept in Tag and into _colUnits, then redraws every row so
            // existing values appear in the new unit. When both events fire, the same unit is
            // simply written twice.
            MotorUtility.Action<object, EventArgs> dropDownClosed = (sender, e) =>
            {
                var comboBox = sender as ComboBox;
                if (comboBox != null)
                {
                    comboBox.Visible = false;
                    var cell = comboBox.Tag as DataGridViewCell;
                    if (cell != null)
                    {
                        cell.Value = comboBox.SelectedItem;
                        _colUnits[cell.ColumnIndex].Name = comboBox.SelectedItem.ToString();
                    }
                }
                // Runs even when no cell was tagged; RefreshModelConfig rewrites every data row
                // through GetShowVal, which reads the updated unit name.
                RefreshModelConfig(_motionInfos);
            };
            _unitComboBox.DropDownClosed += dropDownClosed.Invoke;
            _unitComboBox.LostFocus += (sender, e) =>
            {
                dropDownClosed.Invoke(sender, e);
            };
        }

        // 初始化运动区间变量及变量字典
        private void InitDictionary()
        {
            // Columns 1, 2, 8 and 9 hold times, 3 and 5 rotational speeds, 4 linear speed, 6
            // distance, 7 rotation amount, 10 linear and 11 angular acceleration; these names are
            // the starting display units and InitModelConfig writes them into grid row 0.
            _colUnits = new Dictionary<int, Unit>
            {
                { 1, new Unit { Name = "s", Type = UnitType.Time } },
                { 2, new Unit { Name = "s", Type = UnitType.Time } },
                { 3, new Unit { Name = "r/min", Type = UnitType.SpeedSotation } },
                { 4, new Unit { Name = "mm/s", Type = UnitType.Speed } },
                { 5, new Unit { Name = "r/min", Type = UnitType.SpeedSotation } },
                { 6, new Unit { Name = "mm", Type = UnitType.LengthDistance } },
                { 7, new Unit { Name = "度", Type = UnitType.AmountRotation } },
                { 8, new Unit { Name = "s", Type = UnitType.Time } },
                { 9, new Unit { Name = "s", Type = UnitType.Time } },
                { 10, new Unit { Name = "mm/s^2", Type = UnitType.Acceleration } },
                { 11, new Unit { Name = "rad/s^2", Type = UnitType.AngularAcceleration } }
            };
        }

        // 初始化输入方式
        private void InitInputType()
        {
            List<ItemStruct> items = new List<ItemStruct>
            {
                new ItemStruct(Lang.Tr("速度·转速基准"), 0),
                new ItemStruct(Lang.Tr("绝对位置基准"), 1)
            };
            UtilityControl.InitCombox(tscbxInputType, items);
            // Set before the assignment so a resulting SelectedIndexChanged is processed:
            // _typeName is still empty and the position list is empty, so PositionToSpeed returns
            // Yes and the speed-mode layout is applied.
            _isCanConvert = true;
            tscbxInputType.SelectedIndex = 0;
            // Assigned again here because the handler does not run when the index was already 0.
            _motionInfos = IsSpeedModel ? _speedMotionInfos : _positionMotionInfos;
        }

        // 初始化模型配置区
        private void InitModelConfig()
        {
            // Leaves only the unit row; callers add data rows afterwards, so every row above 0
            // maps to a list entry.
            dgvModelConfig.Rows.Clear();
            dgvModelConfig.Rows.Add();
            dgvModelConfig.Rows[0].DefaultCellStyle.BackColor = Color.LightGray;
            // Starts at 1 because column 0 has no unit; a column index beyond 11 would have no key
            // in _colUnits.
            for (var i = 1; i < dgvModelConfig.ColumnCount; i++)
            {
                dgvModelConfig[i, 0].Value = _colUnits[i].Name;
            }
        }

        // 初始化工况图
        private void InitZedGraph()
        {
            var pane = zgcMotionTrack.GraphPane;
            pane.Title.Text = Lang.Tr("速度模型");
            pane.XAxis.Title.Text = Lang.Tr("总时间（s）");
            pane.YAxis.Title.Text = Lang.Tr("负载速度(mm/s)");
            // Show the x axis grid
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            // 设置坐标轴刻度的字体和字号
            pane.XAxis.Scale.FontSpec.Size = 20;
            pane.XAxis.Title.FontSpec.Size = 20;
            pane.YAxis.Scale.FontSpec.Size = 20;
            pane.YAxis.Title.FontSpec.Size = 20;
            //隐藏图例
            pane.Legend.IsVisible = false;
            zgcMotionTrack.AxisChange();
            zgcMotionTrack.Refresh();
        }

        // 增加运动区间
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            // CheckCellStatus refuses when no cell is current or a cell is open for editing, so
            // rows never change under an open editor.
            if (!CheckCellStatus())
            {
                return;
            }
            // Caps the list at 100 segments; Insert and Paste apply the same limit.
            if (_motionInfos.Count == 100)
            {
                MotorUtility.ShowInfoMsg(Lang.Tr("运动区间最多配置100个。"));
                return;
            }
            MotionInfo mi = new MotionInfo();
            _motionInfos.Add(mi);
            dgvModelConfig.Rows.Add();
            // Fills only the new row's input columns; Refresh then fills cumulative time, derived
            // columns and accelerations and redraws the curves.
            RefreshByBaseInfo(mi, dgvModelConfig.RowCount - 1);
            Refresh(_motionInfos);
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        // 插入运动区间
        private void tsbtnInsert_Click(object sender, EventArgs e)
        {
            if (!CheckCellStatus())
            {
                return;
            }
            if (_motionInfos.Count == 100)
            {
                MotorUtility.ShowInfoMsg(Lang.Tr("运动区间最多配置100个。"));
                return;
            }
            var mi = new MotionInfo();
            var rowIndex = dgvModelConfig.CurrentCell.RowIndex;
            // On the unit row the new segment goes to the end; on a data row it is placed before
            // the current row, at list index rowIndex - 1, so list and grid stay aligned.
            if (rowIndex <= 0)
            {
                _motionInfos.Add(mi);
                dgvModelConfig.Rows.Add();
                RefreshByBaseInfo(mi, dgvModelConfig.RowCount - 1);
            }
            else
            {
                _motionInfos.Insert(rowIndex - 1, mi);
                // The new grid row is built from the current row's template at the same index; its
                // values come from RefreshByBaseInfo and Refresh.
                dgvModelConfig.Rows.InsertCopy(rowIndex, rowIndex);
                RefreshByBaseInfo(mi, rowIndex);
            }
            Refresh(_motionInfos);
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        // 删除运动区间
        private void tsbtnDel_Click(object sender, EventArgs e)
        {
            if (!CheckCellStatus())
            {
                return;
            }
            var rowIndex = dgvModelConfig.CurrentCell.RowIndex;
            // Only data rows 1..Count can be deleted; the unit row is ignored.
            if (rowIndex <= 0 || rowIndex > _motionInfos.Count)
            {
                return;
            }
            _motionInfos.RemoveAt(rowIndex - 1);
            dgvModelConfig.Rows.RemoveAt(rowIndex);
            Refresh(_motionInfos);
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        // 清空运动区间
        private void tsbtnClear_Click(object sender, EventArgs e)
        {
            if (!CheckCellStatus())
            {
                return;
            }
            // All three lists are emptied, so clearing also drops the segments held for the mode
            // not shown.
            _motionInfos.Clear();
            _speedMotionInfos.Clear();
            _positionMotionInfos.Clear();
            InitModelConfig();
            // The curves are cleared here directly because Refresh is not called.
            zgcMotionTrack.GraphPane.CurveList.Clear();
            zgcMotionTrack.AxisChange();
            zgcMotionTrack.Invalidate();
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        // 上移
        private void tsbtnUp_Click(object sender, EventArgs e)
        {
            if (!CheckCellStatus())
            {
                return;
            }
            var rowIndex = dgvModelConfig.CurrentCell.RowIndex;
            var columnIndex = dgvModelConfig.CurrentCell.ColumnIndex;
            // Row 1 cannot move up and rows past the list are ignored. Reverse of two entries from
            // rowIndex - 2 swaps entries rowIndex - 2 and rowIndex - 1, that is grid rows rowIndex
            // - 1 and rowIndex; for row 3 it swaps entries 1 and 2.
            if (rowIndex <= 1 || rowIndex > _motionInfos.Count)
            {
                return;
            }
            _motionInfos.Reverse(rowIndex - 2, 2);
            // The current cell follows the moved segment; RefreshModelConfig then rewrites every
            // row from the reordered list instead of moving grid rows.
            dgvModelConfig.CurrentCell = dgvModelConfig[columnIndex, rowIndex - 1];
            RefreshModelConfig(_motionInfos);
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        // 下移
        private void txbtnDown_Click(object sender, EventArgs e)
        {
            if (!CheckCellStatus())
            {
                return;
            }
            var rowIndex = dgvModelConfig.CurrentCell.RowIndex;
            var columnIndex = dgvModelConfig.CurrentCell.ColumnIndex;
            // The last data row (rowIndex == Count) cannot move down. Reverse(rowIndex - 1, 2)
            // swaps this row's entry with the one below; for row 2 it swaps entries 1 and 2.
            if (rowIndex <= 0 || rowIndex > _motionInfos.Count - 1)
            {
                return;
            }
            _motionInfos.Reverse(rowIndex - 1, 2);
            dgvModelConfig.CurrentCell = dgvModelConfig[columnIndex, rowIndex + 1];
            RefreshModelConfig(_motionInfos);
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        //剪切
        private void tsbtnCut_Click(object sender, EventArgs e)
        {
            if (!CheckCellStatus())
            {
                return;
            }
            var rowIndex = dgvModelConfig.CurrentCell.RowIndex;
            if (rowIndex <= 0 || rowIndex > _motionInfos.Count)
            {
                return;
            }
            // The clone is taken before removal, so the clipboard does not share the removed
            // object.
            _clipboardMotionInfo = _motionInfos[rowIndex - 1].DeepClone();
            _motionInfos.RemoveAt(rowIndex - 1);
            dgvModelConfig.Rows.RemoveAt(rowIndex);
            Refresh(_motionInfos);
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        //复制
        private void tsbtnCopy_Click(object sender, EventArgs e)
        {
            if (!CheckCellStatus())
            {
                return;
            }
            var rowIndex = dgvModelConfig.CurrentCell.RowIndex;
            if (rowIndex <= 0 || rowIndex > _motionInfos.Count)
            {
                return;
            }
            // Copy changes no data, so the project is not marked as changed.
            _clipboardMotionInfo = _motionInfos[rowIndex - 1].DeepClone();
        }

        //粘贴
        private void tsbtnPaste_Click(object sender, EventArgs e)
        {
            if (!CheckCellStatus())
            {
                return;
            }
            if (_motionInfos.Count == 100)
            {
                MotorUtility.ShowInfoMsg(Lang.Tr("运动区间最多配置100个。"));
                return;
            }
            var rowIndex = dgvModelConfig.CurrentCell.RowIndex;
            // Paste needs a selected data row and inserts before it, so nothing can be pasted into
            // an empty table or after the last row.
            if (rowIndex <= 0 || rowIndex > _motionInfos.Count)
            {
                return;
            }
            if (_clipboardMotionInfo == null)
            {
                MotorUtility.ShowInfoMsg(Lang.Tr("当前无可粘贴的运动区间"));
                return;
            }
            // A further clone is inserted, so pasting twice gives two independent segments; the
            // grid row is filled from the clipboard object, which holds the same values.
            _motionInfos.Insert(rowIndex - 1, _clipboardMotionInfo.DeepClone());
            dgvModelConfig.Rows.InsertCopy(rowIndex, rowIndex);
            RefreshByBaseInfo(_clipboardMotionInfo, rowIndex);
            Refresh(_motionInfos);
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        // 项目属性修改
        private void tscbxInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An event raised by the revert below or by RefreshForm: it only resets the flag.
            if (!_isCanConvert)
            {
                _isCanConvert = true;
                return;
            }
            // Reselecting the mode already applied does nothing.
            if (_typeName == tscbxInputType.Text)
            {
                return;
            }
            // IsSpeedModel already reflects the new selection, so choosing the speed item converts
            // the position list and vice versa. Each converter returns Yes when it converts or its
            // source list is empty; otherwise it returns the user's answer to the cannot-convert
            // question, and then the target list stays as it was.
            var dr = IsSpeedModel ? PositionToSpeed() : SpeedToPosition();
            if (dr == DialogResult.Yes || dr == DialogResult.OK)
            {
                _isCanConvert = true;
                // Linear motion shows the millimetre-based columns 4, 6 and 10, rotary motion
                // shows 5, 7 and 11; the ramp-time columns 8 and 9 appear only in position mode.
                dgvModelConfig.Columns[4].Visible = MotorProject.CurProject.IsLinearMotion;
                dgvModelConfig.Columns[5].Visible = !MotorProject.CurProject.IsLinearMotion;
                dgvModelConfig.Columns[6].Visible = MotorProject.CurProject.IsLinearMotion;
                dgvModelConfig.Columns[7].Visible = !MotorProject.CurProject.IsLinearMotion;
                dgvModelConfig.Columns[10].Visible = MotorProject.CurProject.IsLinearMotion;
                dgvModelConfig.Columns[11].Visible = !MotorProject.CurProject.IsLinearMotion;
                dgvModelConfig.Columns[8].Visible = !IsSpeedModel;
                dgvModelConfig.Columns[9].Visible = !IsSpeedModel;
                // White marks the input columns of the mode: speeds 3 to 5 in speed mode,
                // positions 6 and 7 in position mode; the grey ones are filled by
                // RefreshAbsolutePosition.
                dgvModelConfig.Columns[3].DefaultCellStyle.BackColor = IsSpeedModel
                    ? Color.White
                    : Color.LightGray;
                dgvModelConfig.Columns[4].DefaultCellStyle.BackColor = IsSpeedModel
                    ? Color.White
                    : Color.LightGray;
                dgvModelConfig.Columns[5].DefaultCellStyle.BackColor = IsSpeedModel
                    ? Color.White
                    : Color.LightGray;
                dgvModelConfig.Columns[6].DefaultCellStyle.BackColor = !IsSpeedModel
                    ? Color.White
                    : Color.LightGray;
                dgvModelConfig.Columns[7].DefaultCellStyle.BackColor = !IsSpeedModel
                    ? Color.White
                    : Color.LightGray;
                // Re-points _motionInfos to the new mode's list and rebuilds the grid from it
                // before the project receives that list.
                RefreshByModelChange();
                _typeName = tscbxInputType.Text;
                MotorProject.IsChange = true;
                MotorProject.CurProject.IsSpeedModel = IsSpeedModel;
                MotorProject.CurProject.MotionInfos = _motionInfos;
            }
            else
            {
                // Declined: the flag makes the event raised by the next line return at once, so
                // the selection goes back without another conversion.
                _isCanConvert = false;
                tscbxInputType.SelectedIndex = IsSpeedModel ? 1 : 0;
            }
        }

        // 结束编辑
        private void dgvModelConfig_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            var cell = dgvModelConfig[e.ColumnIndex, e.RowIndex];
            double val;
            // Parses the text shown in the editor; on failure the value saved in CellBeginEdit is
            // put back and nothing else changes.
            if (!double.TryParse(cell.EditedFormattedValue.ToString(), out val))
            {
                MotorUtility.ShowErrMsg(Lang.Tr("数据输入错误，请重新输入"));
                dgvModelConfig.CurrentCell.Value = _currentdata;
                return;
            }
            var unit = _colUnits[e.ColumnIndex];
            // The stored value is the typed number passed through GetStandardVal with the column's
            // unit; display goes the other way through DataConversion in GetShowVal.
            var stdVal = Definition.Enum.UnitProcess.GetStandardVal(val, unit.Name, unit.Type);
            // Column 2 is the interval; in position mode it must still hold the row's acceleration
            // plus deceleration time, otherwise CheckTime restores the cell and the edit is
            // dropped.
            if (e.ColumnIndex == 2)
            {
                if (!IsSpeedModel && !CheckTime(stdVal, _motionInfos[e.RowIndex - 1].AccelerationTime,
                _motionInfos[e.RowIndex - 1].DecelerationTime))
                {
                    return;
                }
                _motionInfos[e.RowIndex - 1].TimeInterval = stdVal;
            }
            if (e.ColumnIndex == 3)
            {
                // Column 3 sets the motor speed and columns 4 and 5 the load speed, in linear or
                // rotary units; both calls also receive the project's shaft value
                // MotorShaftData.V.
                _motionInfos[e.RowIndex - 1].ChangeMotorSpeed(stdVal, MotorProject.CurProject.MotorShaftData.V);
            }
            if (e.ColumnIndex == 4)
            {
                _motionInfos[e.RowIndex - 1].ChangeLoadSpeed(stdVal, MotorProject.CurProject.MotorShaftData.V);
            }
            if (e.ColumnIndex == 5)
            {
                _motionInfos[e.RowIndex - 1].ChangeLoadSpeed(stdVal, MotorProject.CurProject.MotorShaftData.V);
            }
            if (e.ColumnIndex == 6)
            {
                // Columns 6 and 7 both store the absolute position; only one is visible, depending
                // on linear or rotary motion.
                _motionInfos[e.RowIndex - 1].AbsolutePosition = stdVal;
            }
            if (e.ColumnIndex == 7)
            {
                _motionInfos[e.RowIndex - 1].AbsolutePosition = stdVal;
            }
            if (e.ColumnIndex == 8)
            {
                // Ramp times are checked against the interval together with the other ramp time;
                // example: interval 2, deceleration 1, new acceleration 1.5 gives 2.5 > 2 and is
                // rejected.
                if (!CheckTime(_motionInfos[e.RowIndex - 1].TimeInterval, stdVal,
                _motionInfos[e.RowIndex - 1].DecelerationTime))
                {
                    return;
                }
                _motionInfos[e.RowIndex - 1].AccelerationTime = stdVal;
            }
            if (e.ColumnIndex == 9)
            {
                if (!CheckTime(_motionInfos[e.RowIndex - 1].TimeInterval, _motionInfos[e.RowIndex - 1].AccelerationTime,
                stdVal))
                {
                    return;
                }
                _motionInfos[e.RowIndex - 1].DecelerationTime = stdVal;
            }
            // The edited row is rewritten so the cell shows the stored value rounded in its unit;
            // Refresh then recomputes every row, because cumulative time and positions depend on
            // earlier rows.
            RefreshByBaseInfo(_motionInfos[e.RowIndex - 1], e.RowIndex);
            Refresh(_motionInfos);
            // 项目发生变化
            MotorProject.IsChange = true;
        }

        // 将当前值存临时变量中
        private void dgvModelConfig_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // 如果是单位行则编辑单位，否则编辑数据
            if (e.RowIndex == 0)
            {
                // Row 0 is the unit row: the picker is filled with units of the column's type;
                // with none, the method returns without cancelling and ordinary editing goes on.
                Definition.Enum.UnitProcess.InitUnit(_unitComboBox, _colUnits[e.ColumnIndex].Type);
                if (_unitComboBox.Items.Count == 0)
                {
                    return;
                }
                // Tag tells the close handler which cell receives the chosen unit.
                _unitComboBox.Tag = dgvModelConfig.CurrentCell;
                var rect = dgvModelConfig.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                UtilityControl.ShowControlInDg(rect, dgvModelConfig.CurrentCell.Value.ToString(), _unitComboBox);
                // Cancelling stops the grid's own text editor, since the picker takes its place
                // over the cell.
                e.Cancel = true;
            }
            else
            {
                // Kept for restoring after a parse failure or a rejected time.
                _currentdata = dgvModelConfig.CurrentCell.Value;
            }
        }

        // 限制textbox输入
        private void dgvModelConfig_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid can reuse its editing control, so the handler is removed before being added
            // to keep it attached once.
            e.Control.KeyPress -= dgvModelConfig_KeyPress;
            e.Control.KeyPress += dgvModelConfig_KeyPress;
        }

        // 限制textbox输入
        private void dgvModelConfig_KeyPress(object sender, KeyPressEventArgs e)
        {
            // All columns are text box columns, so the editing control is a TextBox.
            var box = (TextBox)sender;
            // Each rule below can only set Handled to true, so a key is refused as soon as any
            // rule matches; column 2, the interval, never accepts a minus sign.
            if ((dgvModelConfig.CurrentCell.ColumnIndex == 2) && (e.KeyChar == '-'))
            {
                e.Handled = true;
            }
            //是否是数字/.//backSpace
            if (((e.KeyChar < '0') || (e.KeyChar > '9')))
            {
                // Only digits, backspace (character 8), '.' and '-' get past this rule.
                if ((e.KeyChar != 8) && (e.KeyChar != '.') && (e.KeyChar != '-'))
                {
                    e.Handled = true;
                }
            }
            //是否包含-
            if (box.Text == "-" && e.KeyChar == '.')
            {
                // A point directly after a lone minus sign is refused.
                e.Handled = true;
            }
            // A minus is accepted only at the start of text that has none yet, unless the whole
            // text is selected and will be replaced.
            if ((e.KeyChar == '-') && (box.SelectionLength != box.Text.Length))
            {
                if (box.SelectionStart != 0 || box.Text.IndexOf("-", StringComparison.Ordinal) >= 0)
                {
                    e.Handled = true;
                }
            }
            //是否第一个为小数点
            if (e.KeyChar == '.' && box.Text == "")
            {
                e.Handled = true;
            }
            //是否只有一个小，数点
            if ((e.KeyChar == '.') && box.Text.IndexOf('.') != -1)
            {
                e.Handled = true;
            }
            //限制小数点后,前4位内可编辑
            if (e.KeyChar != 8 && box.SelectionStart > box.Text.LastIndexOf('.') + 4 && box.Text.IndexOf(".", StringComparison.Ordinal) >= 0)
            {
                // Once a point exists, the caret may not sit more than four places after it;
                // example: text 1.2345 with caret at 6 gives 6 > 1 + 4, so the key is refused.
                e.Handled = true;
            }
            //光标是否在小数点前
            if (e.KeyChar != 8 && box.SelectionStart >= box.Text.LastIndexOf('.') && box.Text.IndexOf(".", StringComparison.Ordinal) >= 0)
            {
                // With the caret one to four places after the point, text already holding four
                // decimals (length equals point index + 5) and no selection, input is refused;
                // example: 1.2345 with caret at 3. The integer part stays editable because a caret
                // before the point passes.
                if (box.SelectionStart == box.Text.LastIndexOf('.') + 1 ||
                    box.SelectionStart == box.Text.LastIndexOf('.') + 2 ||
                    box.SelectionStart == box.Text.LastIndexOf('.') + 3 ||
                    box.SelectionStart == box.Text.LastIndexOf('.') + 4)
                {
                    if (box.Text.Length == box.Text.IndexOf(".", StringComparison.Ordinal) + 5 &&
                    box.SelectionLength == 0)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        // 单元格选中改变
        private void dgvModelConfig_SelectionChanged(object sender, EventArgs e)
        {
            // With no current cell the highlight is left as is, but the chart is still redrawn.
            if (dgvModelConfig.CurrentCell != null)
            {
                var rowIndex = dgvModelConfig.CurrentCell.RowIndex;
                if (rowIndex <= 0)
                {
                    // Selecting the unit row turns the highlighted curve blue again and clears the
                    // flag.
                    if (_rowFlag != -1)
                    {
                        zgcMotionTrack.GraphPane.CurveList[_rowFlag - 1].Color = Color.Blue;
                        _rowFlag = -1;
                    }
                }
                else
                {
                    if (_rowFlag != -1)
                    {
                        zgcMotionTrack.GraphPane.CurveList[_rowFlag - 1].Color = Color.Blue;
                    }
                    // Grid row r draws curve r - 1, since RefreshMotionTrack adds one curve per
                    // list entry in order.
                    zgcMotionTrack.GraphPane.CurveList[rowIndex - 1].Color = Color.Red;
                    _rowFlag = rowIndex;
                }
            }
            zgcMotionTrack.AxisChange();
            zgcMotionTrack.Invalidate();
        }

        #region 键盘事件

        private void dgvModelConfig_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+X, Ctrl+C, Ctrl+V and Delete run the toolbar handlers, which ignore their
            // arguments and apply the same CheckCellStatus check.
            if ((ModifierKeys & Keys.Control) == Keys.Control && e.KeyCode == Keys.X)
            {
                tsbtnCut_Click(null, null);
            }

            if ((ModifierKeys & Keys.Control) == Keys.Control && e.KeyCode == Keys.C)
            {
                tsbtnCopy_Click(null, null);
            }
            if ((ModifierKeys & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
            {
                tsbtnPaste_Click(null, null);
            }
            if (e.KeyCode == Keys.Delete)
            {
                tsbtnDel_Click(null, null);
            }
        }
        #endregion

        #region 对外接口

        public void RefreshForm(List<MotionInfo> motionInfos, bool isSpeedType)
        {
            // Both lists are replaced and only the loaded one filled, so when the call below
            // converts from the other list, that list is empty and the converter returns Yes
            // without touching the loaded data. The caller's list becomes the working list itself.
            _speedMotionInfos = new List<MotionInfo>();
            _positionMotionInfos = new List<MotionInfo>();
            if (isSpeedType)
            {
                _speedMotionInfos = motionInfos;
            }
            else
            {
                _positionMotionInfos = motionInfos;
            }
            // The loaded mode is selected first with its event swallowed, so the loaded data is not
            // converted to the mode shown before.
            _isCanConvert = false;
            tscbxInputType.SelectedIndex = isSpeedType ? 0 : 1;
            // Needed because no event consumed the false value when the index was unchanged, and
            // the direct call below would otherwise be swallowed.
            _isCanConvert = true;
            _typeName = "";
            // The direct call refreshes the grid even when the assignment above left the index
            // unchanged and so raised no event. With _typeName cleared, the mode check cannot skip
            // it.
            tscbxInputType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Applies a change of the project's motion type: shows the linear or rotary columns,
        /// retitles the y axis, has each segment refresh its load speed with the shaft value, then
        /// rewrites all rows and redraws.
        /// </summary>
        public void RefreshByInstitutional()
        {
            dgvModelConfig.Columns[4].Visible = MotorProject.CurProject.IsLinearMotion;
            dgvModelConfig.Columns[5].Visible = !MotorProject.CurProject.IsLinearMotion;
            dgvModelConfig.Columns[6].Visible = MotorProject.CurProject.IsLinearMotion;
            dgvModelConfig.Columns[7].Visible = !MotorProject.CurProject.IsLinearMotion;
            dgvModelConfig.Columns[10].Visible = MotorProject.CurProject.IsLinearMotion;
            dgvModelConfig.Columns[11].Visible = !MotorProject.CurProject.IsLinearMotion;
            zgcMotionTrack.GraphPane.YAxis.Title.Text = MotorProject.CurProject.IsLinearMotion
                    ? Lang.Tr("负载速度(mm/s)")
                    : Lang.Tr("负载角速度(r/min)");
            var v = MotorProject.CurProject.MotorShaftData.V;
            _motionInfos.ForEach(m =>
            {
                m.RefreshLoadSpeed(v);
                RefreshByBaseInfo(m, _motionInfos.IndexOf(m) + 1);
            });
            Refresh(_motionInfos);
        }

        #endregion

        #region 私有方法

        // 修改模型重新填充
        private void RefreshByModelChange()
        {
            // Re-pointing comes first so the row count and values come from the newly selected
            // list.
            _motionInfos = IsSpeedModel ? _speedMotionInfos : _positionMotionInfos;
            InitModelConfig();
            if (_motionInfos.Count != 0)
            {
                // Adds that many empty rows after the unit row; the guard is needed because
                // DataGridView rejects a count below 1.
                dgvModelConfig.Rows.Add(_motionInfos.Count);
            }
            RefreshModelConfig(_motionInfos);
        }

        //刷新当前区域
        private void RefreshModelConfig(List<MotionInfo> motionInfos)
        {
            // Entries are written at list position + 1 to skip the unit row, then derived columns
            // and the chart are recomputed.
            motionInfos.ForEach(m =>
            {
                RefreshByBaseInfo(m, motionInfos.IndexOf(m) + 1);
            });
            Refresh(motionInfos);
        }

        // 根据当前输入框修改数据及工况图
        private void Refresh(List<MotionInfo> motionInfos)
        {
            // Order matters: RefreshAbsolutePosition sets the load speeds in position mode and
            // RefreshMotionTrack draws from them, so the chart comes last.
            RefreshTotalTime(motionInfos);
            RefreshAbsolutePosition(motionInfos);
            RefreshMotionTrack(motionInfos);
        }

        // 根据当前值刷新
        private void RefreshByBaseInfo(MotionInfo m, int index)
        {
            // Writes the input columns of the current mode only (speeds in speed mode, positions
            // in position mode) plus interval and ramp times; the remaining columns come from
            // Refresh.
            dgvModelConfig[2, index].Value = GetShowVal(m.TimeInterval, 2);
            if (IsSpeedModel)
            {
                dgvModelConfig[3, index].Value = GetShowVal(m.MotorSpeed, 3);
                dgvModelConfig[4, index].Value = GetShowVal(m.LoadSpeed, 4);
                dgvModelConfig[5, index].Value = GetShowVal(m.LoadSpeed, 5);
            }
            else
            {
                dgvModelConfig[6, index].Value = GetShowVal(m.AbsolutePosition, 6);
                dgvModelConfig[7, index].Value = GetShowVal(m.AbsolutePosition, 7);
            }
            dgvModelConfig[8, index].Value = GetShowVal(m.AccelerationTime, 8);
            dgvModelConfig[9, index].Value = GetShowVal(m.DecelerationTime, 9);
        }

        // 刷新总时间
        private void RefreshTotalTime(List<MotionInfo> motionInfos)
        {
            // Column 1 gets the running sum of intervals and column 0 the 1-based row number;
            // example: intervals 1, 2 and 0.5 give 1, 3 and 3.5.
            double totalTime = 0;
            for (var i = 0; i < motionInfos.Count; i++)
            {
                totalTime += motionInfos[i].TimeInterval;
                dgvModelConfig[1, i + 1].Value = GetShowVal(totalTime, 1);
                dgvModelConfig[1, i + 1].ReadOnly = true;
                dgvModelConfig[0, i + 1].Value = i + 1;
            }
        }

        // 刷新绝对位置（根据列序号计算绝对位置、角度，根据绝对位置和时间计算时间段内实际的转速和负载速度）
        private void RefreshAbsolutePosition(List<MotionInfo> motionInfos)
        {
            // position and lastSpeed carry each segment's end state into the next, so rows are
            // processed in list order, starting at rest at position 0.
            double position = 0;
            double lastSpeed = 0;
            for (var i = 0; i < motionInfos.Count; i++)
            {
                if (!IsSpeedModel)
                {
                    // In position mode each speed comes from the distance between the previous
                    // segment's absolute position (0 for the first) and this one's, and the speed
                    // cells become read-only.
                    CalcSpeed(motionInfos[i], i == 0 ? 0 : motionInfos[i - 1].AbsolutePosition);
                    dgvModelConfig[3, i + 1].Value = GetShowVal(motionInfos[i].MotorSpeed, 3);
                    dgvModelConfig[3, i + 1].ReadOnly = true;
                    dgvModelConfig[4, i + 1].Value = GetShowVal(motionInfos[i].LoadSpeed, 4);
                    dgvModelConfig[4, i + 1].ReadOnly = true;
                    dgvModelConfig[5, i + 1].Value = GetShowVal(motionInfos[i].LoadSpeed, 5);
                    dgvModelConfig[5, i + 1].ReadOnly = true;
                }
                if (MotorProject.CurProject.IsLinearMotion)
                {
                    SetLineData(motionInfos, i, ref lastSpeed, ref position);
                }
                else
                {
                    SetAngularData(motionInfos, i, ref lastSpeed, ref position);
                }
            }
        }

        /// <summary>
        /// Linear case. In speed mode the speed ramps evenly from lastSpeed over the interval, so a
        /// = (speed - lastSpeed) / t and the distance is lastSpeed * t + a * t^2 / 2; example: 0 to
        /// 100 over 2 s gives a = 50 and adds 100. In position mode a = speed / AccelerationTime
        /// and the position stays as entered. A zero time gives a = 0.
        /// </summary>
        private void SetLineData(List<MotionInfo> motionInfos, int i, ref double lastSpeed, ref double position)
        {
            var speed = motionInfos[i].LoadSpeed;
            var time = IsSpeedModel ? motionInfos[i].TimeInterval : motionInfos[i].AccelerationTime;
            var a = IsSpeedModel ? (Math.Abs(time) > 0 ? (speed - lastSpeed) / time : 0) :
                (Math.Abs(time) > 0 ? speed / time : 0);
            if (IsSpeedModel)
            {
                position = position + (lastSpeed * time + 0.5 * a * Math.Pow(time, 2));
                // The running position is stored in the segment and shown read-only in column 6;
                // lastSpeed advances only in speed mode.
                var absolutePosition = Definition.Enum.UnitProcess.GetStandardVal(position, "mm", UnitType.LengthDistance);
                motionInfos[i].AbsolutePosition = absolutePosition;
                dgvModelConfig[6, i + 1].Value = GetShowVal(absolutePosition, 6);
                dgvModelConfig[6, i + 1].ReadOnly = true;
                lastSpeed = speed;
            }
            // Column 10 shows the acceleration read-only in both modes.
            var acceleration = Definition.Enum.UnitProcess.GetStandardVal(a, "mm/s^2", UnitType.Acceleration);
            dgvModelConfig[10, i + 1].Value = GetShowVal(acceleration, 10);
            dgvModelConfig[10, i + 1].ReadOnly = true;
        }

        /// <summary>
        /// Rotary case, same scheme as SetLineData, with speeds converted through DataConversion to
        /// degrees per second for integrating the angle and to radians per second for the value in
        /// column 11.
        /// </summary>
        private void SetAngularData(List<MotionInfo> motionInfos, int i, ref double lastSpeed, ref double position)
        {
            var speed = motionInfos[i].LoadSpeed;
            var time = IsSpeedModel ? motionInfos[i].TimeInterval : motionInfos[i].AccelerationTime;
            var speedChange = speed - lastSpeed;
            var a = Math.Abs(time) > 0 ? (IsSpeedModel ?
                Definition.Enum.UnitProcess.DataConversion(speedChange, "度/s", UnitType.SpeedSotation) / time :
                Definition.Enum.UnitProcess.DataConversion(speed, "rad/s", UnitType.SpeedSotation) / time) : 0;
            if (IsSpeedModel)
            {
                position = position + (Definition.Enum.UnitProcess.DataConversion(lastSpeed, "度/s", UnitType.SpeedSotation) * time
                     + 0.5 * a * Math.Pow(time, 2));
                var absolutePosition = Definition.Enum.UnitProcess.GetStandardVal(position, "度", UnitType.AmountRotation);
                motionInfos[i].AbsolutePosition = absolutePosition;
                dgvModelConfig[7, i + 1].Value = GetShowVal(absolutePosition, 7);
                dgvModelConfig[7, i + 1].ReadOnly = true;
                lastSpeed = speed;
                // After the angle is integrated, a is recomputed from the speed change in radians
                // per second, so column 11 receives rad/s^2 in both modes.
                a = Math.Abs(time) > 0 ? Definition.Enum.UnitProcess.DataConversion(speedChange, "rad/s", UnitType.SpeedSotation) / time : 0;
            }
            var acceleration = Definition.Enum.UnitProcess.GetStandardVal(a, "rad/s^2", UnitType.AngularAcceleration);
            dgvModelConfig[11, i + 1].Value = GetShowVal(acceleration, 11);
            dgvModelConfig[11, i + 1].ReadOnly = true;
        }

        // 绘制工况图
        private void RefreshMotionTrack(List<MotionInfo> motionInfos)
        {
            // Each segment is its own curve so SelectionChanged can recolour it; t is the
            // segment's start time. Speed mode draws a ramp from the previous speed; position mode
            // draws a trapezoid from rest, e.g. interval 4, acceleration 1, deceleration 1, speed
            // 100 at t = 0 gives (0,0), (1,100), (3,100), (4,0).
            var pane = zgcMotionTrack.GraphPane;
            pane.CurveList.Clear();
            double t = 0; // 总时间
            double lastSpeed = 0;
            for (var i = 0; i < motionInfos.Count; i++) // 每一个行程段绘制
            {
                var pl = new PointPairList();
                if (IsSpeedModel)
                {
                    pl.Add(new PointPair(t, lastSpeed));
                    pl.Add(new PointPair(t + Math.Round(motionInfos[i].TimeInterval, 3), Math.Round(motionInfos[i].LoadSpeed, 3)));
                    lastSpeed = Math.Round(motionInfos[i].LoadSpeed, 3);
                }
                else
                {
                    pl.Add(new PointPair(t, 0));
                    pl.Add(new PointPair(t + Math.Round(motionInfos[i].AccelerationTime, 3), Math.Round(motionInfos[i].LoadSpeed, 3)));
                    pl.Add(new PointPair(t + Math.Round(motionInfos[i].TimeInterval - motionInfos[i].DecelerationTime, 3), Math.Round(motionInfos[i].LoadSpeed, 3)));
                    pl.Add(new PointPair(t + Math.Round(motionInfos[i].TimeInterval, 3), 0));
                }
                pane.AddCurve("", pl, Color.Blue, SymbolType.None);
                // t advances by the unrounded interval, while point times are rounded to three
                // places.
                t += motionInfos[i].TimeInterval;
            }
            zgcMotionTrack.AxisChange();
            zgcMotionTrack.Invalidate();
        }

        // 得到保留小数位数后的显示值
        private double GetShowVal(double val, int colIndex)
        {
            // Converts a stored value into the given column's display unit and rounds to
            // FractionalPrecision; colIndex must be 1 to 11.
            var unit = _colUnits[colIndex];
            return Math.Round(Definition.Enum.UnitProcess.DataConversion(val, unit.Name, unit.Type),
                Definition.Enum.UnitProcess.FractionalPrecision);
        }

        /// <summary>
        /// Peak speed of a trapezoid: ramp over AccelerationTime (tA), hold for tC, ramp over
        /// DecelerationTime (tB). Distance is speed * (tA / 2 + tC + tB / 2), so each branch
        /// divides the travel by that; the tA and tB factors cancel. Example: travel 300 mm, tA 1,
        /// tC 2, tB 1 gives 300 / 3 = 100 mm/s. distance is the previous segment's position.
        /// </summary>
        private void CalcSpeed(MotionInfo m, double distance)
        {
            double speed;
            double timeA = m.AccelerationTime;
            double timeC = m.TimeInterval - m.AccelerationTime - m.DecelerationTime;
            double timeB = m.DecelerationTime;
            double travel = m.AbsolutePosition - distance;
            if (MotorProject.CurProject.IsLinearMotion)
            {
                // Linear travel is passed through DataConversion with the mm unit, matching the
                // mm-based speed.
                travel = Definition.Enum.UnitProcess.DataConversion(travel, "mm", UnitType.LengthDistance);
            }
            // All times zero give speed 0 instead of a division by zero.
            if (timeA == 0 && timeB == 0 && timeC == 0)
            {
                speed = 0;
            }
            else
            {
                if (timeA == 0 && timeB == 0)
                {
                    speed = travel / timeC;
                }
                else if (timeA == 0)
                {
                    speed = travel / (timeC * timeB + 0.5 * Math.Pow(timeB, 2)) * timeB;
                }
                else if (timeB == 0)
                {
                    speed = travel / (0.5 * Math.Pow(timeA, 2) + timeA * timeC) * timeA;
                }
                else
                {
                    speed = travel / (0.5 * Math.Pow(timeA, 2) + timeA * timeC + 0.5 * timeA * timeB) * timeA;
                }
            }
            if (!MotorProject.CurProject.IsLinearMotion)
            {
                // The rotary speed is computed per second in degrees and passed through
                // GetStandardVal with that unit before storing.
                speed = Definition.Enum.UnitProcess.GetStandardVal(speed, "度/s", UnitType.SpeedSotation);
            }
            // The same call as when a load speed is typed into column 4 or 5, with the shaft
            // value.
            m.ChangeLoadSpeed(speed, MotorProject.CurProject.MotorShaftData.V);
        }

        // 速度基准转换位置基准
        private DialogResult SpeedToPosition()
        {
            // Segments are matched in patterns, speeds compared after rounding: a stop with
            // non-zero interval becomes a dwell without ramps, a zero-length stop is dropped;
            // motion then a stop becomes one segment with those intervals as ramps; motion, an
            // equal-speed segment, then a stop becomes acceleration, hold and deceleration.
            // Anything else returns the user's answer to the cannot-convert question.
            if (_speedMotionInfos.Count == 0)
            {
                return DialogResult.Yes;
            }
            var converted = new List<MotionInfo>();
            for (var i = 0; i < _speedMotionInfos.Count; i++)
            {
                double curSpeed = Math.Round(_speedMotionInfos[i].MotorSpeed,
                    Definition.Enum.UnitProcess.FractionalPrecision);
                if (curSpeed == 0)
                {
                    if (_speedMotionInfos[i].TimeInterval != 0)
                    {
                        var segment = new MotionInfo
                        {
                            TimeInterval = _speedMotionInfos[i].TimeInterval,
                            MotorSpeed = _speedMotionInfos[i].MotorSpeed,
                            LoadSpeed = _speedMotionInfos[i].LoadSpeed,
                            AccelerationTime = 0,
                            DecelerationTime = 0,
                            AbsolutePosition = _speedMotionInfos[i].AbsolutePosition
                        };
                        converted.Add(segment);
                    }
                }
                else
                {
                    if (_speedMotionInfos[i].TimeInterval == 0)
                    {
                        return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                    }
                    if (i + 1 >= _speedMotionInfos.Count)
                    {
                        return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                    }
                    double nextSpeed = Math.Round(_speedMotionInfos[i + 1].MotorSpeed,
                    Definition.Enum.UnitProcess.FractionalPrecision);
                    if (nextSpeed == 0)
                    {
                        if (_speedMotionInfos[i + 1].TimeInterval == 0)
                        {
                            return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                        }
                        var segment = new MotionInfo
                        {
                            TimeInterval = _speedMotionInfos[i].TimeInterval + _speedMotionInfos[i + 1].TimeInterval,
                            MotorSpeed = _speedMotionInfos[i].MotorSpeed,
                            LoadSpeed = _speedMotionInfos[i].LoadSpeed,
                            AccelerationTime = _speedMotionInfos[i].TimeInterval,
                            DecelerationTime = _speedMotionInfos[i + 1].TimeInterval,
                            AbsolutePosition = _speedMotionInfos[i + 1].AbsolutePosition
                        };
                        converted.Add(segment);
                        // Skips the consumed stop; the loop increment then moves past it.
                        i += 1;
                    }
                    else
                    {
                        if (_speedMotionInfos[i + 1].TimeInterval == 0)
                        {
                            return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                        }
                        if (curSpeed != nextSpeed)
                        {
                            return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                        }
                        if (i + 2 >= _speedMotionInfos.Count)
                        {
                            return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                        }
                        double nextNextSpeed = Math.Round(_speedMotionInfos[i + 2].MotorSpeed,
                        Definition.Enum.UnitProcess.FractionalPrecision);
                        if (nextNextSpeed != 0)
                        {
                            return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                        }
                        if (Math.Abs(_speedMotionInfos[i + 2].TimeInterval) <= 0)
                        {
                            return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                        }
                        // Example: (1 s, 1000), (2 s, 1000), (1 s, 0) give interval 4,
                        // acceleration 1, deceleration 1, speed 1000 and the third segment's
                        // absolute position.
                        var segment = new MotionInfo
                        {
                            TimeInterval = _speedMotionInfos[i].TimeInterval + _speedMotionInfos[i + 1].TimeInterval +
                            _speedMotionInfos[i + 2].TimeInterval,
                            MotorSpeed = _speedMotionInfos[i + 1].MotorSpeed,
                            LoadSpeed = _speedMotionInfos[i + 1].LoadSpeed,
                            AccelerationTime = _speedMotionInfos[i].TimeInterval,
                            DecelerationTime = _speedMotionInfos[i + 2].TimeInterval,
                            AbsolutePosition = _speedMotionInfos[i + 2].AbsolutePosition
                        };
                        converted.Add(segment);
                        i += 2;
                    }
                }
            }
            // Replaced only when every segment matched a pattern.
            _positionMotionInfos = converted;
            return DialogResult.Yes;
        }

        // 位置基准转换速度基准
        private DialogResult PositionToSpeed()
        {
            // A segment with non-zero ramps and interval splits into a ramp up, a hold for the
            // remaining time and a ramp down to 0, zero-length parts left out; example: interval
            // 4, ramps 1 and 1, speed 1000 give (1 s, 1000), (2 s, 1000), (1 s, 0), which
            // SpeedToPosition turns back.
            if (_positionMotionInfos.Count == 0)
            {
                return DialogResult.Yes;
            }
            var converted = new List<MotionInfo>();
            for (var i = 0; i < _positionMotionInfos.Count; i++)
            {
                var curMotionInfo = _positionMotionInfos[i];
                if (curMotionInfo.AccelerationTime != 0 && curMotionInfo.DecelerationTime != 0 &&
                    curMotionInfo.TimeInterval != 0)
                {
                    // Absolute positions are not copied; speed mode recomputes them in SetLineData
                    // or SetAngularData.
                    var rampUp = new MotionInfo
                    {
                        TimeInterval = curMotionInfo.AccelerationTime,
                        MotorSpeed = curMotionInfo.MotorSpeed,
                        LoadSpeed = curMotionInfo.LoadSpeed
                    };
                    var hold = new MotionInfo
                    {
                        TimeInterval = curMotionInfo.TimeInterval - curMotionInfo.AccelerationTime - curMotionInfo.DecelerationTime,
                        MotorSpeed = curMotionInfo.MotorSpeed,
                        LoadSpeed = curMotionInfo.LoadSpeed
                    };
                    var rampDown = new MotionInfo
                    {
                        TimeInterval = curMotionInfo.DecelerationTime,
                        MotorSpeed = 0,
                        LoadSpeed = 0
                    };
                    if (rampUp.TimeInterval != 0)
                    {
                        converted.Add(rampUp);
                    }
                    if (hold.TimeInterval != 0)
                    {
                        converted.Add(hold);
                    }
                    if (rampDown.TimeInterval != 0)
                    {
                        converted.Add(rampDown);
                    }
                }
                else if (curMotionInfo.TimeInterval != 0 && curMotionInfo.MotorSpeed == 0 &&
                curMotionInfo.LoadSpeed == 0)
                {
                    // A non-zero interval with zero motor and load speed becomes a dwell; any
                    // other segment, such as a moving one with a zero ramp time, ends in the
                    // cannot-convert question.
                    var dwell = new MotionInfo
                    {
                        TimeInterval = curMotionInfo.TimeInterval,
                        MotorSpeed = 0,
                        LoadSpeed = 0
                    };
                    if (dwell.TimeInterval != 0)
                    {
                        converted.Add(dwell);
                    }
                }
                else
                {
                    return MotorUtility.ShowAskMsg(Lang.Tr("无法转换，是否继续"));
                }
            }
            // Replaced only after every segment converted.
            _speedMotionInfos = converted;
            return DialogResult.Yes;
        }

        // 检查加减速时间和运动时间间隔的关系（只在位置模型中）
        private bool CheckTime(double totalTime, double accelerationTime, double decelerationTime)
        {
            // Ramp times summing exactly to the interval are accepted, leaving no hold; a larger
            // sum is refused after restoring the value saved when editing began.
            if (accelerationTime + decelerationTime > totalTime)
            {
                dgvModelConfig.CurrentCell.Value = _currentdata;
                MotorUtility.ShowInfoMsg("加速时间+减速时间>=时间间隔");
                return false;
            }
            return true;
        }

        private bool CheckCellStatus()
        {
            // No current cell means no target row, so every action is refused.
            if (dgvModelConfig.CurrentCell == null)
            {
                return false;
            }
            if (!dgvModelConfig.CurrentCell.IsInEditMode)
            {
                return true;
            }
            MotorUtility.ShowInfoMsg(Lang.Tr("当前处于编辑状态，功能不可操作"));
            return false;
        }

        #endregion
    }
}
