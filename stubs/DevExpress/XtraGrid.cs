// Stand-in for the DevExpress WinForms controls, which no registry here serves: the grid, on a
// WinForms DataGridView, with only the members that GarneVik calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Shows its DataSource, a list or a DataTable, through its MainView.
    /// </summary>
    public class GridControl : Control, ISupportInitialize
    {
        private object _dataSource;

        public GridControl()
        {
            // The table is read-only and its columns are NotSortable, while a DevExpress GridView
            // lets the user edit cells and sort by clicking the headers by default.
            Table = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false,
                AutoGenerateColumns = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                BackgroundColor = System.Drawing.SystemColors.Window
            };
            Table.KeyUp += (s, e) => OnKeyUp(e);
            Table.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
            Controls.Add(Table);
        }

        internal DataGridView Table { get; }

        public BaseView MainView { get; set; }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; RefreshDataSource(); }
        }

        public void RefreshDataSource()
        {
            MainView?.Fill();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RefreshDataSource();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : ISupportInitialize
    {
        public GridControl GridControl { get; set; }

        public string Name { get; set; }

        internal abstract void Fill();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; internal set; }

        public string DisplayText { get; set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }

        public IndicatorObjectInfoArgs Info { get; } = new IndicatorObjectInfoArgs { IsRowIndicator = true, DisplayText = "" };
    }

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column)
        {
            RowHandle = rowHandle;
            Column = column;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
    }

    /// <summary>
    /// Shows the visible columns by VisibleIndex under their captions, one row per DataSource item;
    /// the row numbers and cell colours come from CustomDrawRowIndicator and RowCellStyle.
    /// </summary>
    public class GridView : BaseView
    {
        private List<object> _rows = new List<object>();
        private int _focusedRowHandle = -1;

        public List<GridColumn> Columns { get; } = new List<GridColumn>();

        public int IndicatorWidth { get; set; } = -1;

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        public event RowCellStyleEventHandler RowCellStyle;

        /// <summary>
        /// The current row, negative when there is none.
        /// </summary>
        public int FocusedRowHandle
        {
            get { return _focusedRowHandle; }
            set
            {
                // In this stub any negative handle means no row; DevExpress keeps negative handles
                // for group rows and uses GridControl.InvalidRowHandle for none.
                var table = GridControl.Table;
                table.SelectionChanged -= Table_SelectionChanged;
                table.ClearSelection();
                if (value >= 0 && value < table.Rows.Count)
                    table.Rows[value].Selected = true;
                table.SelectionChanged += Table_SelectionChanged;
                _focusedRowHandle = value < _rows.Count ? value : -1;
            }
        }

        public object GetRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < _rows.Count ? _rows[rowHandle] : null;
        }

        internal override void Fill()
        {
            var table = GridControl.Table;
            table.Rows.Clear();
            table.Columns.Clear();
            if (IndicatorWidth > 0)
                table.RowHeadersWidth = IndicatorWidth;
            var columns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            foreach (var column in columns)
            {
                var tableColumn = new DataGridViewTextBoxColumn
                {
                    HeaderText = column.Caption,
                    FillWeight = column.Width,
                    MinimumWidth = 40,
                    SortMode = DataGridViewColumnSortMode.NotSortable
                };
                tableColumn.HeaderCell.Style.Alignment = Alignment(column.AppearanceHeader);
                tableColumn.DefaultCellStyle.Alignment = Alignment(column.AppearanceCell);
                table.Columns.Add(tableColumn);
            }
            _rows = ListItem.Rows(GridControl.DataSource).ToList();
            for (int i = 0; columns.Count > 0 && i < _rows.Count; i++)
            {
                var row = table.Rows[table.Rows.Add()];
                for (int j = 0; j < columns.Count; j++)
                {
                    row.Cells[j].Value = ListItem.Member(_rows[i], columns[j].FieldName);
                    var style = new RowCellStyleEventArgs(i, columns[j]);
                    RowCellStyle?.Invoke(this, style);
                    // Only the foreground colour set in RowCellStyle is applied here; DevExpress
                    // also applies the back colour, font and other appearance settings set there.
                    if (!style.Appearance.ForeColor.IsEmpty)
                        row.Cells[j].Style.ForeColor = style.Appearance.ForeColor;
                }
                var indicator = new RowIndicatorCustomDrawEventArgs(i);
                CustomDrawRowIndicator?.Invoke(this, indicator);
                row.HeaderCell.Value = indicator.Info.DisplayText;
            }
            FocusedRowHandle = _rows.Count > 0 ? 0 : -1;
        }

        private void Table_SelectionChanged(object sender, EventArgs e)
        {
            var selected = GridControl.Table.SelectedRows;
            _focusedRowHandle = selected.Count > 0 ? selected[0].Index : -1;
        }

        private static DataGridViewContentAlignment Alignment(AppearanceObject appearance)
        {
            if (!appearance.Options.UseTextOptions)
                return DataGridViewContentAlignment.MiddleLeft;
            switch (appearance.TextOptions.HAlignment)
            {
                case HorzAlignment.Center:
                    return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far:
                    return DataGridViewContentAlignment.MiddleRight;
                default:
                    return DataGridViewContentAlignment.MiddleLeft;
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        /// <summary>
        /// These options, like the filter options below, are stored but never read by this stub; in
        /// DevExpress they govern editing, focus, sorting and filtering.
        /// </summary>
        public bool AllowEdit { get; set; } = true;

        public bool AllowFocus { get; set; } = true;

        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;

        public bool AllowFilter { get; set; } = true;

        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    /// <summary>
    /// A column is shown while its VisibleIndex is not negative; Visible and VisibleIndex follow
    /// each other.
    /// </summary>
    public class GridColumn
    {
        private int _visibleIndex = -1;

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public string Name { get; set; }

        public int Width { get; set; } = 75;

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (!value)
                    _visibleIndex = -1;
                else if (_visibleIndex < 0)
                    _visibleIndex = int.MaxValue;
            }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; }
        }

        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();

        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
    }
}
