using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MotorSelection.Definition.Class;

namespace MotorSelection.MotorSelect
{
    /// <summary>
    /// What the servo and the stepper search share: a row of filter boxes with the Search
    /// button, the editable limits, and the result grid whose columns the search names (a mark
    /// column follows each judged figure).
    /// </summary>
    internal abstract class MotorSearchControl : UserControl, IMotorSelect
    {
        protected readonly ComboBox[] Filters;
        protected readonly DataGridView Results = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, RowHeadersVisible = false, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly DataGridView _levels = new DataGridView { Dock = DockStyle.Top, Height = 140, RowHeadersVisible = false, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Button _search = new Button { Text = Lang.Tr("搜索"), AutoSize = true };

        protected MotorSearchControl(string[] filterNames, string[] columns, string[] judgedColumns)
        {
            Filters = new ComboBox[filterNames.Length];
            var filters = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            for (var i = 0; i < Filters.Length; i++)
            {
                Filters[i] = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
                filters.Controls.Add(new Label { Text = Lang.Tr(filterNames[i]), AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
                filters.Controls.Add(Filters[i]);
            }
            filters.Controls.Add(_search);
            _levels.Columns.Add("Name", Lang.Tr("指标"));
            _levels.Columns.Add("Val", Lang.Tr("值"));
            _levels.Columns[0].ReadOnly = true;
            foreach (var column in columns)
                Results.Columns.Add(column, Lang.Tr(column));
            foreach (var column in judgedColumns)
            {
                Results.Columns.Add(column, Lang.Tr(column));
                Results.Columns.Add(new DataGridViewImageColumn { HeaderText = "" });
            }
            Controls.Add(Results);
            Controls.Add(_levels);
            Controls.Add(filters);
            _search.Click += (s, e) =>
            {
                Results.Rows.Clear();
                Search();
            };
        }

        public List<LevelSet> LevelSets
        {
            get
            {
                return _levels.Rows.Cast<DataGridViewRow>().Select(r => new LevelSet { Name = (string)r.Cells[0].Value, Val = Convert.ToDouble(r.Cells[1].Value) }).ToList();
            }
        }

        /// <summary>
        /// The items of each filter box, in order.
        /// </summary>
        protected abstract List<ItemStruct>[] FilterItems();

        /// <summary>
        /// The values of a search, in the order of the filter boxes.
        /// </summary>
        protected abstract int[] FilterValues(MotorSearch m);

        public abstract MotorSearch GetSearch();

        protected abstract void Search();

        public void InitForm(List<LevelSet> levelSets)
        {
            var items = FilterItems();
            for (var i = 0; i < Filters.Length; i++)
                Filters[i].InitCombox(items[i]);
            RefreshForm(MotorProject.CurProject.MotorSearchInfo, levelSets);
        }

        public void RefreshForm(MotorSearch m, List<LevelSet> levelSet)
        {
            var v = FilterValues(m);
            for (var i = 0; i < Filters.Length; i++)
                MotorUtility.SetCombBoxIndex<ItemStruct>(Filters[i], item => item.IntValue == v[i]);
            ShowLevels(levelSet);
            Results.Rows.Clear();
        }

        /// <summary>
        /// The filter boxes' values, in their order.
        /// </summary>
        protected int[] Selected()
        {
            return Filters.Select(f => ((ItemStruct)f.SelectedItem).IntValue).ToArray();
        }

        /// <summary>
        /// A filter matches its "all" entry or the motor's own value.
        /// </summary>
        protected static bool Matches(int search, int all, int value)
        {
            return search == all || search == value;
        }

        private void ShowLevels(List<LevelSet> levelSets)
        {
            _levels.Rows.Clear();
            levelSets.ForEach(l => _levels.Rows.Add(l.Name, l.Val));
        }
    }
}
