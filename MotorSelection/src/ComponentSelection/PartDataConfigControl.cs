/*
 * Shows one part's members in a three-column grid of name, value and unit, and writes the user's
 * edits back into the part, recalculating the derived values after each change. RefreshPartInfo
 * must run first: it sets _mPart and lays out a read-only title row, one row per member, a comment
 * row, then one row per calculated member. Unit cells, and value cells of density or force-domain
 * type, are edited through one shared drop-down that floats over the cell. Other value cells use
 * the grid's own text editor, which is filtered key by key and committed in CellEndEdit. _flagRow
 * and _flagCol carry the edited cell from CellBeginEdit to the drop-down's close handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MotorSelection.Definition.Class;
using MotorSelection.Definition.Enum;

namespace MotorSelection.ComponentSelection {

    /// <summary>
    /// Grid editor for a single PartInfo; every row index maps to a member through GetPartMember
    /// and the row layout built in RefreshPartInfo.
    /// </summary>
    internal class PartDataConfigControl : UserControl {
        /// <summary>
        /// Part being shown; set by RefreshPartInfo and read by every handler, so no edit can work
        /// before that call.
        /// </summary>
        private PartInfo _mPart;
        private IContainer components;
        private DataGridView dgvPartInfo;

        /// <summary>
        /// One combo box reused for every drop-down edit; it is hidden until CellBeginEdit
        /// positions it over a cell.
        /// </summary>
        private readonly ComboBox _cellComboBox = new ComboBox();
        /// <summary>
        /// Row and column of the cell the combo box is editing, read later when the list closes.
        /// </summary>
        private int _flagRow;
        private int _flagCol;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        /// <summary>
        /// Density choices; each value string is the density number that GetCombBoxItemDoubleValue
        /// turns into the member's value.
        /// </summary>
        private readonly List<ItemStruct> _densityStructs = new List<ItemStruct>() { new ItemStruct("铁 7.9g/cm^3", "7.9"), new ItemStruct("铝 2.8g/cm^3", "2.8"), new ItemStruct("黄铜 8.5g/cm^3", "8.5") };
        /// <summary>
        /// Force-domain choices; a member's Val is cast to int and used as an index here, so it
        /// must be 0 or 1.
        /// </summary>
        private readonly List<ItemStruct> _forceRangeStructs = new List<ItemStruct>() { new ItemStruct("全部", 0), new ItemStruct("区间", 1) };
        /// <summary>
        /// Copied into MotorProject.IsChange after each edit.
        /// </summary>
        private bool _isChange;
        /// <summary>
        /// Member value from before a text edit, restored when the edit leaves the cell empty or
        /// unparsable.
        /// </summary>
        private object _currentdata;

        /// <summary>
        /// The combo is added to the grid's controls so that cell display rectangles, which are
        /// relative to the grid, can place it directly.
        /// </summary>
        public PartDataConfigControl() {
            InitializeComponent();
            InitComBoBox();
            dgvPartInfo.Controls.Add(_cellComboBox);
        }

        private void InitComBoBox() {
            _cellComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _cellComboBox.Visible = false;

            // Applies the combo's choice to the member and returns the text for the value column.
            Func<ComboBox, string> getVal = c => {
                PartMember mem = GetPartMember(_flagRow);

                // Column 2 is a unit choice, so the member's value is re-expressed in the new
                // unit; column 1 is a density or force-domain choice whose number is converted
                // into the member's current unit.
                if (_flagCol != 1) {
                    UnitProcess.RefreshVal(mem, c.SelectedItem.ToString()); //仅针对下拉框数据类型
                } else {
                    double d = c.GetCombBoxItemDoubleValue(c.Text);
                    mem.Val = UnitProcess.DataConversion(d, mem.Unit, mem.UnitType); //非下拉框类型数据转换
                }

                if (mem.UnitType == UnitProcess.UnitType.ForceDomain) {
                    return _forceRangeStructs[(int)mem.Val].Name;
                }

                return Math.Round(mem.Val, UnitProcess.FractionalPrecision).ToString(CultureInfo.InvariantCulture);
            };

            // Closing the list and losing focus both run this handler, so leaving the combo
            // without choosing still writes back and recalculates.
            Action<object, EventArgs> dropDownClosed = (sender, e) => {
                ComboBox cb = sender as ComboBox;
                if (cb != null) {
                    cb.Visible = false;
                    DataGridViewCell cell = cb.Tag as DataGridViewCell;
                    dgvPartInfo[1, _flagRow].Value = getVal(cb);
                    // The unit text is written into the unit cell only for a unit edit; the value
                    // column is always refreshed because a unit change also changes the value.
                    if (_flagCol == 2) {
                        if (cell != null) cell.Value = cb.SelectedItem;
                    }
                }

                // Recalculation must precede RefreshCalcResult, which only copies the calculated
                // members into their rows.
                _mPart.CalculationFormula();
                RefreshCalcResult();
                MotorProject.IsChange = _isChange;
            };

            _cellComboBox.DropDownClosed += new EventHandler(dropDownClosed);
            _cellComboBox.LostFocus += (sender, e) => {
                dropDownClosed(sender, e);
            };

        }

        /// <summary>
        /// Chooses between the floating combo and the grid's text editor; setting e.Cancel
        /// suppresses the grid's editor whenever the combo takes over.
        /// </summary>
        private void dgvPartInfo_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) {
                return;
            }
            _cellComboBox.Items.Clear();
            // Unit cells of member and calculated rows open the combo; if the unit type lists no
            // units, the method returns without cancelling and normal editing proceeds.
            if (e.ColumnIndex == 2 && IsAllowChangeUnit(e.RowIndex)) {
                UnitProcess.InitUnit(_cellComboBox, GetPartMember(e.RowIndex).UnitType);
                if (_cellComboBox.Items.Count == 0) {
                    return;
                }
                PartMember mem = GetPartMember(e.RowIndex);

                _flagRow = e.RowIndex;
                _flagCol = e.ColumnIndex;
                _cellComboBox.Tag = dgvPartInfo.CurrentCell;

                Rectangle rect = dgvPartInfo.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                UtilityControl.ShowControlInDg(rect, mem.Unit, _cellComboBox);
                e.Cancel = true;
            } else if (e.ColumnIndex == 1 && IsAllowChangeVal(e.RowIndex) && !dgvPartInfo[e.ColumnIndex, e.RowIndex].ReadOnly) {
                PartMember mem = GetPartMember(e.RowIndex);

                _currentdata = mem.Val;

                _flagRow = e.RowIndex;
                _flagCol = e.ColumnIndex;
                // Only density and force-domain values use a fixed list; any other value returns
                // here and is typed into the text editor.
                if (mem.UnitType != UnitProcess.UnitType.Density && mem.UnitType != UnitProcess.UnitType.ForceDomain) {
                    return;
                }

                _cellComboBox.InitCombox(mem.UnitType == UnitProcess.UnitType.Density ? _densityStructs : _forceRangeStructs);
                _cellComboBox.Tag = dgvPartInfo.CurrentCell;
                Rectangle rect = dgvPartInfo.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                UtilityControl.ShowControlInDg(rect, mem.GetVal().ToString(), _cellComboBox);
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Commits a typed member value: an empty cell gets the old value back, and unparsable text
        /// falls back to the old value.
        /// </summary>
        private void dgvPartInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex == 1 && IsAllowChangeVal(e.RowIndex)) {
                if (dgvPartInfo[e.ColumnIndex, e.RowIndex].Value == null) {
                    dgvPartInfo[e.ColumnIndex, e.RowIndex].Value = _currentdata;
                    return;
                }
                object obj = dgvPartInfo[e.ColumnIndex, e.RowIndex].Value ?? _currentdata;
                double d;
                // Row 1 holds the first member, hence the index minus one.
                _mPart.Component.Members[e.RowIndex - 1].Val = (Double.TryParse(obj.ToString(), out d)) ? d : Double.Parse(_currentdata.ToString());
                _mPart.CalculationFormula();
                RefreshCalcResult();
            }

            // The comment row sits just above the calculated rows: with 3 members and 2 calculated
            // members RowCount is 7, and 7 - 2 - 1 = 4 = 3 + 1.
            if (e.ColumnIndex == 1 && e.RowIndex == dgvPartInfo.RowCount - _mPart.Component.CalcMembers.Count - 1) {
                object obj = dgvPartInfo[e.ColumnIndex, e.RowIndex].Value;
                if (obj == null) {
                    return;
                }
                _mPart.Component.Comment = obj.ToString();
            }
            MotorProject.IsChange = _isChange;
        }

        /// <summary>
        /// The editing text box is reused between cells, so the handler is removed first to avoid
        /// attaching it twice, then added back only for the value column when the combo is not
        /// showing.
        /// </summary>
        private void dgvPartInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            e.Control.KeyPress -= PartInfo_KeyPress;
            if (_cellComboBox.Visible || dgvPartInfo.CurrentCellAddress.X != 1) {
                return;
            }
            e.Control.KeyPress += PartInfo_KeyPress;
        }

        /// <summary>
        /// Limits typed values to a signed decimal with at most four fractional digits; the comment
        /// row accepts any text.
        /// </summary>
        private void PartInfo_KeyPress(object sender, KeyPressEventArgs e) {
            if (dgvPartInfo.CurrentCell.RowIndex == dgvPartInfo.RowCount - _mPart.Component.CalcMembers.Count - 1) {
                e.Handled = false;
                return;
            }
            // Key 8 is backspace, which always passes this check.
            if (e.KeyChar < '0' || e.KeyChar > '9') {      //非数字时
                if (e.KeyChar != 8) {
                    if (e.KeyChar != '.' && e.KeyChar != '-') {     //如果不是"." 或"-"
                        e.Handled = true;           //不可输入(截获用户的输入)
                    }
                }
            }

            var box = (TextBox)sender;
            if (box.Text == "-" && e.KeyChar == '.') {
                e.Handled = true;
            }

            // A minus sign is accepted only at the start of text that has none yet, unless the
            // whole text is selected and being replaced.
            if (e.KeyChar == '-' && box.SelectionLength != box.Text.Length) {
                if (box.SelectionStart != 0 || box.Text.IndexOf("-", StringComparison.Ordinal) >= 0) {
                    e.Handled = true;
                }
            }

            if (e.KeyChar == '.' && box.Text == "") {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && box.Text.IndexOf('.') != -1) {
                e.Handled = true;
            }

            // Typing past four digits after the point is blocked: for "3.1415" the point is at 1,
            // so a caret at 6 exceeds 1 + 4.
            if (e.KeyChar != 8 && box.SelectionStart > box.Text.LastIndexOf('.') + 4 && box.Text.IndexOf(".", StringComparison.Ordinal) >= 0) {
                e.Handled = true;
            }

            // With four decimals already present (length equals point index + 5) and nothing
            // selected, inserting anywhere among those decimals is also blocked.
            if (e.KeyChar != 8 && box.SelectionStart >= box.Text.LastIndexOf('.') && box.Text.IndexOf(".", StringComparison.Ordinal) >= 0) {
                if (box.SelectionStart == box.Text.LastIndexOf('.') + 1 ||
                    box.SelectionStart == box.Text.LastIndexOf('.') + 2 ||
                    box.SelectionStart == box.Text.LastIndexOf('.') + 3 ||
                    box.SelectionStart == box.Text.LastIndexOf('.') + 4) {
                    if (box.Text.Length == box.Text.IndexOf(".", StringComparison.Ordinal) + 5 && box.SelectionLength == 0) {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// The calculated members fill the last CalcMembers.Count rows, so row RowCount - Count + i
        /// holds calculated member i.
        /// </summary>
        private void RefreshCalcResult() {
            for (int i = 0; i < _mPart.Component.CalcMembers.Count; i++) {
                dgvPartInfo[0, dgvPartInfo.RowCount - _mPart.Component.CalcMembers.Count + i].Value = Lang.Tr(_mPart.Component.CalcMembers[i].Name);
                dgvPartInfo[1, i + dgvPartInfo.RowCount - _mPart.Component.CalcMembers.Count].Value = Math.Round(_mPart.Component.CalcMembers[i].Val, UnitProcess.FractionalPrecision);
                dgvPartInfo[2, i + dgvPartInfo.RowCount - _mPart.Component.CalcMembers.Count].Value = _mPart.Component.CalcMembers[i].Unit;
            }
        }

        /// <summary>
        /// Rebuilds the whole grid; rows are cleared first, so a null part or an empty component
        /// leaves the grid empty.
        /// </summary>
        public void RefreshPartInfo(PartInfo part, bool isChange) {

            dgvPartInfo.Rows.Clear();
            if (part == null) {
                return;
            }

            _mPart = part;
            if (_mPart.Component == null || _mPart.Component.Num == 0) {
                return;
            }
            _isChange = isChange;
            _mPart.CalculationFormula();
            // Members, plus the title and comment rows, plus the calculated members.
            dgvPartInfo.RowCount = _mPart.Component.Members.Count + 2 + _mPart.Component.CalcMembers.Count;
            dgvPartInfo.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;
            dgvPartInfo.Rows[0].DefaultCellStyle.BackColor = SystemColors.Control;
            Regex.Replace(_mPart.Component.PartName, @"\d", "");
            // The title is the part name with digits removed and translated, followed by the
            // digits it contained, so a name of letters and digits keeps its number untranslated.
            dgvPartInfo[1, 0].Value = $@"{Lang.Tr(Regex.Replace(_mPart.Component.PartName, @"\d", ""))}{Regex.Replace(_mPart.Component.PartName, @"[^\d]*", "")}";
            dgvPartInfo.Rows[0].ReadOnly = true;

            for (int i = 0; i < _mPart.Component.Members.Count; i++) {
                PartMember member = _mPart.Component.Members[i];
                dgvPartInfo[0, i + 1].Value = Lang.Tr(member.Name);
                // Force-domain members show the list name for their index instead of a number.
                dgvPartInfo[1, i + 1].Value = member.UnitType != UnitProcess.UnitType.ForceDomain ? Math.Round(member.Val, UnitProcess.FractionalPrecision).ToString(CultureInfo.InvariantCulture) : _forceRangeStructs[(int)member.Val].Name;
                dgvPartInfo[2, i + 1].Value = member.Unit;
                dgvPartInfo[2, i + 1].ReadOnly = member.UnitType == UnitProcess.UnitType.None;
            }

            dgvPartInfo[0, _mPart.Component.Members.Count + 1].Value = Lang.Tr("备注");
            dgvPartInfo[1, _mPart.Component.Members.Count + 1].Value = _mPart.Component.Comment != null ? Lang.Tr(_mPart.Component.Comment) : "";
            dgvPartInfo[2, _mPart.Component.Members.Count + 1].ReadOnly = true;

            for (int i = 0; i < _mPart.Component.CalcMembers.Count; i++) {
                dgvPartInfo[0, i + _mPart.Component.Members.Count + 2].Value = Lang.Tr(_mPart.Component.CalcMembers[i].Name);
                dgvPartInfo[1, i + _mPart.Component.Members.Count + 2].Value = Math.Round(_mPart.Component.CalcMembers[i].Val, UnitProcess.FractionalPrecision);
                // Calculated values cannot be typed; their unit cells stay editable unless the
                // unit type is None.
                dgvPartInfo[1, i + _mPart.Component.Members.Count + 2].ReadOnly = true;
                dgvPartInfo[2, i + _mPart.Component.Members.Count + 2].Value = _mPart.Component.CalcMembers[i].Unit;
                if (_mPart.Component.CalcMembers[i].UnitType == UnitProcess.UnitType.None) {
                    dgvPartInfo[2, i + _mPart.Component.Members.Count + 2].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Maps a grid row to its member: with 3 members, rows 1 to 3 give members 0 to 2, row 4
        /// (comment) and row 0 (title) give null, and row 5 onward give calculated member row - 5.
        /// </summary>
        private PartMember GetPartMember(int index) {
            if (index > 0 && index < _mPart.Component.Members.Count + 1) {
                return _mPart.Component.Members[index - 1];
            }
            if (index < dgvPartInfo.RowCount && index >= _mPart.Component.Members.Count + 2) {
                return _mPart.Component.CalcMembers[index - _mPart.Component.Members.Count - 2];
            }
            return null;
        }

        /// <summary>
        /// True for exactly the rows where GetPartMember returns a member.
        /// </summary>
        private bool IsAllowChangeUnit(int index) {
            if (index > 0 && index < _mPart.Component.Members.Count + 1) {
                return true;
            }
            if (index < dgvPartInfo.RowCount && index >= _mPart.Component.Members.Count + 2) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only input member rows accept value edits; calculated values come from
        /// CalculationFormula.
        /// </summary>
        private bool IsAllowChangeVal(int index) {
            return index > 0 && index < _mPart.Component.Members.Count + 1;
        }
        #region Winform生成代码
        /// <summary>
        /// Releases the components container on disposing.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with three fixed, non-sortable fill columns, a read-only name column and
        /// no user-added or deleted rows, which keeps the row layout that RefreshPartInfo relies
        /// on, and wires the three editing handlers.
        /// </summary>
        private void InitializeComponent() {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PartDataConfigControl));
            this.dgvPartInfo = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPartInfo
            // 
            this.dgvPartInfo.AllowUserToAddRows = false;
            this.dgvPartInfo.AllowUserToDeleteRows = false;
            this.dgvPartInfo.AllowUserToResizeColumns = false;
            this.dgvPartInfo.AllowUserToResizeRows = false;
            this.dgvPartInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvPartInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPartInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3});
            resources.ApplyResources(this.dgvPartInfo, "dgvPartInfo");
            this.dgvPartInfo.Name = "dgvPartInfo";
            this.dgvPartInfo.RowHeadersVisible = false;
            this.dgvPartInfo.RowTemplate.Height = 23;
            this.dgvPartInfo.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvPartInfo_CellBeginEdit);
            this.dgvPartInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPartInfo_CellEndEdit);
            this.dgvPartInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvPartInfo_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // PartDataConfigControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvPartInfo);
            this.Name = "PartDataConfigControl";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPartInfo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
