/*
 * Binds a WinForms DataGridView to a data model that exists only as callbacks. InitFuncs supplies
 * functions for row and column counts, header texts, cell reads and writes, validation, edit
 * permission, add and delete, and InitDG redraws every cell from them. Edits flow back through
 * grid events: text cells are committed in CellEndEdit after validation. Cells for which the combo
 * callback returns a ComboBox are instead edited in that floating combo, whose close writes the
 * selected number back. The add, delete, up and down buttons and the Delete key change the model,
 * then rebuild the grid.
 */
using System;
using System.Windows.Forms;

namespace Utility
{
    public class BindDataGridView
    {
        private DataGridView _DG;
        private ComboBox _cmb;
        private Func<int> _getRowCount = null;
        private Func<int, string> _getRowHeaderText = null;
        private Func<int> _getColCount = null;
        private Func<int, string> _getColHeaderText = null;
        private Func<int, int, string> _getValue = null;
        private Action<int, int, string> _setValue = null;
        private Func<int, int, ComboBox> _getComboxItems = null;
        private Action<int> _delete = null;
        private Action _add = null;
        private Func<int, int, string, bool> _checkFunc = null;
      
        private Func<int, int, bool> _enableEdit = null;

        public DataGridView DG { get { return _DG; } }
        public ComboBox Cmb { get { return _cmb; } }

        public BindDataGridView(DataGridView dg, ComboBox cmb, ToolStripButton toolBtnAdd, ToolStripButton toolBtnDelete, ToolStripButton toolBtnUp, ToolStripButton toolBtnDown)
        {
            _DG = dg;
            _cmb = cmb;
            // The combo starts hidden and is only shown over a cell while that cell is being
            // edited.
            InitCombbox(cmb);
            _DG.CellBeginEdit += DG_CellBeginEdit;
            _DG.CellEndEdit += DG_CellEndEdit;
            _DG.KeyDown += DG_KeyDown;
            _DG.EditingControlShowing += DG_EditingControlShowing;
            if (toolBtnAdd != null) toolBtnAdd.Click += toolBtnAdd_Click;
            if (toolBtnDelete != null) toolBtnDelete.Click += toolBtnDelete_Click;
            if (toolBtnUp != null) toolBtnUp.Click += toolBtnUp_Click;
            if (toolBtnDown != null) toolBtnDown.Click += toolBtnDown_Click;
        }

        /// <summary>
        /// Handlers are removed before being added, so calling this twice on one combo still
        /// subscribes each handler only once.
        /// </summary>
        void InitCombbox(ComboBox cmb)
        {
            if (cmb == null) return;
            cmb.Visible = false;
            cmb.DropDownClosed -= cmb_DropDownClosed;
            cmb.KeyDown -= cmb_KeyDown;
            cmb.LostFocus -= cmb_LostFocus;
            cmb.DropDownClosed += cmb_DropDownClosed;
            cmb.KeyDown += cmb_KeyDown;
            cmb.LostFocus += cmb_LostFocus;
        }

        /// <summary>
        /// Losing focus commits the selection the same way closing the drop-down does.
        /// </summary>
        void cmb_LostFocus(object sender, EventArgs e)
        {
            cmb_DropDownClosed(sender, e);
        }

        /// <summary>
        /// Set while a close is being handled, so a nested call returns at once instead of writing
        /// the value a second time; LostFocus raised while the combo is being hidden is one such
        /// call.
        /// </summary>
        bool isCombClosing = false;

        void cmb_DropDownClosed(object sender, EventArgs e)
        {
            if (isCombClosing) return;
            isCombClosing = true;
            ComboBox cmb = sender as ComboBox;
            cmb.Visible = false;
            // Tag holds the cell stored by DG_CellBeginEdit. The grid cell gets the combo's
            // display text, while the model receives the number from Util.GetSelectCombVal, parsed
            // as an int and passed back as a string.
            DataGridViewCell cell = cmb.Tag as DataGridViewCell;         
            cell.Value = cmb.Text;
            int number = int.Parse( Util.GetSelectCombVal(cmb).ToString());
            if (_setValue != null) _setValue(cell.RowIndex, cell.ColumnIndex, number.ToString());
            isCombClosing = false;
        }

        void cmb_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Return))
            {
                cmb_DropDownClosed(sender, null);
                DataGridViewCell cell = (sender as ComboBox).Tag as DataGridViewCell;
                // Enter commits and then moves down one row in the same column; on the last row
                // (row 4 of 5, since 5 is not less than 5) the cursor stays put.
                if (cell.RowIndex + 1 < _DG.RowCount) _DG.CurrentCell = _DG[cell.ColumnIndex, cell.RowIndex + 1];
            }
        }

        /// <summary>
        /// Call this before InitDG, since InitDG reads every cell through getValue. For combo
        /// cells, getValue and setValue carry the number that the combo maps to a display name.
        /// </summary>
        public void InitFuncs(
           Func<int> getRowCount,
           Func<int, string> getRowHeaderText,
           Func<int> getColCount,
           Func<int, string> getColHeaderText,
           Func<int, int, string> getValue,
           Action<int, int, string> setValue,
           Func<int, int, ComboBox> getComboxItems,
           Action<int> delete,
           Action add,
           Func<int, int, string, bool> checkFunc,
           Func<int, int, bool> enableEdit)
        {
            _getRowCount = getRowCount;
            _getRowHeaderText = getRowHeaderText;
            _getColCount = getColCount;
            _getColHeaderText = getColHeaderText;
            _getValue = getValue;
            _setValue = setValue;
            _getComboxItems = getComboxItems;
            _delete = delete;
            _add = add;
            _checkFunc = checkFunc;
            _enableEdit = enableEdit;
        }

        /// <summary>
        /// Text typed into the cell's editing text box is forced to upper case.
        /// </summary>
        void DG_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewTextBoxEditingControl dgvTBox = (DataGridViewTextBoxEditingControl)e.Control;
            dgvTBox.CharacterCasing = CharacterCasing.Upper;
        }

        void toolBtnDelete_Click(object sender, EventArgs e)
        {
            // Deletes the current cell's row only when no cell is in edit mode and a delete
            // callback exists, then rebuilds the grid from the model.
            if (!_DG.IsCurrentCellInEditMode && _DG.CurrentCell != null && _delete != null)
            {
                _delete(_DG.CurrentCell.RowIndex);
                InitDG();
            }
        }

        void toolBtnAdd_Click(object sender, EventArgs e)
        {
            _add();
            InitDG();
        }

        /// <summary>
        /// Resizes a dimension only when the model's count differs, and rewrites every header text
        /// on each call; a null count callback leaves that dimension as it is.
        /// </summary>
        private void InitDG_Row_Col()
        {
            if (_getRowCount != null)
            {
                int rc = _getRowCount();
                if (_DG.RowCount != rc) _DG.RowCount = rc;
                if (_getRowHeaderText != null)
                    for (int r = 0; r < _DG.RowCount; r++)
                        _DG.Rows[r].HeaderCell.Value = _getRowHeaderText(r);
            }
            if (_getColCount != null)
            {
                int cc = _getColCount();
                if (_DG.ColumnCount != cc) _DG.ColumnCount = cc;
                if (_getColHeaderText != null)
                    for (int c = 0; c < _DG.ColumnCount; c++)
                        _DG.Columns[c].HeaderCell.Value = _getColHeaderText(c);
            }

        }

        /// <summary>
        /// Rebuilds the grid from the callbacks and puts the cursor back on the previous cell when
        /// that cell still exists.
        /// </summary>
        public void InitDG()
        {
            // Defaults to 0,0 when there is no current cell, so after the rebuild the first cell
            // is selected if the grid has one.
            int row = 0;
            int col = 0;
            if(_DG.CurrentCell != null)
            {
                row = _DG.CurrentCell.RowIndex;
                col = _DG.CurrentCell.ColumnIndex;
            }
            InitDG_Row_Col();
            for (int r = 0; r < _DG.RowCount; r++)
            {
                for (int c = 0; c < _DG.ColumnCount; c++)
                {
                    ComboBox cmb = null;
                    if (_getComboxItems != null) cmb = _getComboxItems(r, c);
                    if (cmb != null)
                    {
                        string number = _getValue(r, c);
                        // The model holds a number for a combo cell; the grid shows the name
                        // Util.GetComboxName returns for it, or the number itself when that is
                        // null.
                        _DG[c, r].Value = Util.GetComboxName(cmb, number) ?? number;
                  }
                    else
                    {
                        _DG[c, r].Value = _getValue(r, c);
                    }
                }
            }
            // Example: with row 3 selected and a delete leaving 3 rows, 3 < 3 fails and the
            // previous cell is not restored.
            if (row < _DG.RowCount && col < _DG.ColumnCount)
                _DG.CurrentCell = _DG[col, row];
        }

        void DG_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key runs the same guarded path as the delete button.
            if (e.KeyCode == Keys.Delete)
            {
                toolBtnDelete_Click(null, null);
            }
        }

        void DG_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Header cells have negative indices and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            if (_enableEdit != null)
                if (!_enableEdit(e.RowIndex, e.ColumnIndex))
                {
                    e.Cancel = true;
                    return;
                }
            if (_getComboxItems == null) return;
            ComboBox cmb = _getComboxItems(e.RowIndex, e.ColumnIndex);
            // For a combo cell the built-in editor is cancelled and the combo is placed over the
            // cell instead. Tag remembers the cell so cmb_DropDownClosed knows where to write.
            if (cmb != null)
            {
                cmb.Tag = _DG.CurrentCell;
                Util.ShowControlInDG(_DG, e.RowIndex, e.ColumnIndex, cmb, true);
                e.Cancel = true;
            }
        }

        void DG_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string s;
            // A null or empty cell is committed as the string 0.
            if (_DG[e.ColumnIndex, e.RowIndex].Value == null || _DG[e.ColumnIndex, e.RowIndex].Value.ToString() == "")
                s = "0";
            else
                s = _DG[e.ColumnIndex, e.RowIndex].Value.ToString();
            // The value reaches the model only if checkFunc accepts it. InitDG runs either way, so
            // a rejected entry is replaced by the model's current value.
            if (_checkFunc(e.RowIndex, e.ColumnIndex, s))
                _setValue(e.RowIndex, e.ColumnIndex, s);
            InitDG();
        }

        void toolBtnUp_Click(object sender, EventArgs e)
        {
            if (_DG.CurrentCell == null) return;
            // Swaps this row with the one above, column by column, through getValue and setValue,
            // and the cursor follows. For example, row 2 swaps with row 1 and the selection moves
            // to row 1; row 0 cannot move up.
            int cellIndex = _DG.CurrentCell.RowIndex;
            if (cellIndex > 0)
            {
                for (int cols = 0; cols < _DG.ColumnCount; cols++)
                {
                    string str = _getValue(cellIndex, cols);
                    _setValue(cellIndex, cols, _getValue(cellIndex - 1, cols));
                    _setValue(cellIndex - 1, cols, str);
                }
                InitDG();
                _DG.CurrentCell = _DG[_DG.CurrentCell.ColumnIndex, cellIndex - 1];
            }
        }

        void toolBtnDown_Click(object sender, EventArgs e)
        {
            if (_DG.CurrentCell == null) return;
            var cellIndex = _DG.CurrentCell.RowIndex;
            // Mirrors moving up: the last row, at index RowCount - 1, cannot move down.
            if (cellIndex < _DG.RowCount - 1)
            {
                for (int cols = 0; cols < _DG.ColumnCount; cols++)
                {
                    string str = _getValue(cellIndex, cols);
                    _setValue(cellIndex, cols, _getValue(cellIndex + 1, cols));
                    _setValue(cellIndex + 1, cols, str);
                }
                InitDG();
                _DG.CurrentCell = _DG[_DG.CurrentCell.ColumnIndex, cellIndex + 1];
            }
        }
    }
}
