// Stand-in for DevExpress XtraGrid (namespaces DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid): a DataGridView showing the rows of the bound list through a GridView with its columns, sorting and filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Imitates a data grid on top of a WinForms DataGridView. GridControl hosts that DataGridView
    /// and one main view. A ColumnView reads the bound list through DataAccess. It keeps the list
    /// indexes that pass the active filter, the column filters and any CustomRowFilter handler, and
    /// orders them by SortInfo. It then rebuilds the DataGridView's columns and rows from that. A
    /// row handle is a position in this filtered, sorted order, and GetDataSourceRowIndex maps it
    /// back to a list index. Changes to columns, options, sort, filter, data source or a binding
    /// list call DataChanged. DataChanged refills the grid at once, or posts a single refill once
    /// the grid has a handle. Cell edits and check clicks are written back to the row object
    /// through DataAccess.SetValue.
    /// </summary>
    internal static class DataAccess
    {
        internal static IList GetList(object dataSource, string dataMember)
        {
            DataSet set = dataSource as DataSet;
            if (set != null)
                return !string.IsNullOrEmpty(dataMember) && set.Tables.Contains(dataMember) ? set.Tables[dataMember].DefaultView
                    : set.Tables.Count > 0 ? set.Tables[0].DefaultView : null;
            if (dataSource is IListSource) dataSource = ((IListSource)dataSource).GetList();
            if (dataSource is IList) return (IList)dataSource;
            if (dataSource is IEnumerable && !(dataSource is string))
            {
                ArrayList copy = new ArrayList();
                foreach (object o in (IEnumerable)dataSource) copy.Add(o);
                return copy;
            }
            return null;
        }

        internal static PropertyDescriptorCollection GetItemProperties(IList list)
        {
            if (list is ITypedList) return ((ITypedList)list).GetItemProperties(null);
            foreach (System.Reflection.PropertyInfo p in list.GetType().GetProperties())
                if (p.Name == "Item" && p.GetIndexParameters().Length == 1 && p.PropertyType != typeof(object))
                    return TypeDescriptor.GetProperties(p.PropertyType);
            return list.Count > 0 ? TypeDescriptor.GetProperties(list[0]) : PropertyDescriptorCollection.Empty;
        }

        internal static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return row;
            DataRowView view = row as DataRowView;
            if (view != null && view.Row.Table.Columns.Contains(field))
            {
                object v = view.Row.RowState == DataRowState.Deleted ? null : view.Row[field];
                return v is DBNull ? null : v;
            }
            object current = row;
            foreach (string part in field.Split('.'))
            {
                if (current == null) return null;
                PropertyDescriptor pd = TypeDescriptor.GetProperties(current).Find(part, false);
                if (pd == null) return null;
                current = pd.GetValue(current);
            }
            return current is DBNull ? null : current;
        }

        internal static void SetValue(object row, string field, object value)
        {
            DataRowView view = row as DataRowView;
            if (view != null && view.Row.Table.Columns.Contains(field))
            {
                view.Row[field] = value ?? DBNull.Value;
                return;
            }
            int dot = field.LastIndexOf('.');
            object owner = dot < 0 ? row : GetValue(row, field.Substring(0, dot));
            PropertyDescriptor pd = owner == null ? null : TypeDescriptor.GetProperties(owner).Find(field.Substring(dot + 1), false);
            if (pd == null || pd.IsReadOnly) return;
            Type t = Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
            if (value != null && !t.IsInstanceOfType(value) && value is IConvertible) value = Convert.ChangeType(value, t);
            pd.SetValue(owner, value);
        }

        internal static int Compare(object a, object b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a.GetType() == b.GetType() && a is IComparable) return ((IComparable)a).CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        // Shows a value through the column's display format; an unset date is blank and a format the value cannot take falls back to plain text.
        internal static object Format(object value, string format)
        {
            if (value is DateTime && (DateTime)value == DateTime.MinValue) return null;
            if (value == null || string.IsNullOrEmpty(format)) return value;
            try { return string.Format(System.Globalization.CultureInfo.CurrentCulture, format, value); }
            catch (FormatException) { return value is TimeSpan ? ((TimeSpan)value).ToString(@"hh\:mm") : value.ToString(); }
        }

        internal static object ToCell(object value, DataGridViewColumn column)
        {
            DataGridViewCheckBoxColumn check = column as DataGridViewCheckBoxColumn;
            if (check == null) return value;
            bool? b = value == null ? (bool?)null : Convert.ToBoolean(value);
            if (!check.ThreeState) return b == true;
            return b == null ? CheckState.Indeterminate : b.Value ? CheckState.Checked : CheckState.Unchecked;
        }

        internal static object FromCell(object value)
        {
            if (value is CheckState) return (CheckState)value == CheckState.Indeterminate ? null : (object)((CheckState)value == CheckState.Checked);
            return value is DBNull ? null : value;
        }

        internal static DataGridViewColumn CreateColumn(bool check, bool allowGrayed, bool readOnly)
        {
            DataGridViewColumn c = check ? new DataGridViewCheckBoxColumn { ThreeState = allowGrayed, Tag = !readOnly, ReadOnly = true } : (DataGridViewColumn)new DataGridViewTextBoxColumn { ReadOnly = readOnly };
            return c;
        }

        internal static void ToggleCheck(DataGridView g, int row, int col)
        {
            DataGridViewCheckBoxColumn column = row < 0 || col < 0 ? null : g.Columns[col] as DataGridViewCheckBoxColumn;
            if (column == null || !(column.Tag is bool) || !(bool)column.Tag) return;
            DataGridViewCell cell = g.Rows[row].Cells[col];
            if (!column.ThreeState) { cell.Value = !(cell.Value is bool && (bool)cell.Value); return; }
            CheckState state = cell.Value is CheckState ? (CheckState)cell.Value : CheckState.Indeterminate;
            cell.Value = state == CheckState.Indeterminate ? CheckState.Checked : state == CheckState.Checked ? CheckState.Unchecked : CheckState.Indeterminate;
        }

        internal static DataGridView CreateGrid()
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersWidth = 22, BackgroundColor = SystemColors.Window,
                BorderStyle = BorderStyle.FixedSingle, EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2
            };
        }
    }

    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        internal readonly DataGridView Grid = DataAccess.CreateGrid();
        object dataSource;
        string dataMember = "";
        BaseView mainView;
        int initCount;
        public GridControl()
        {
            Controls.Add(Grid);
            ViewCollection = new ViewRepositoryCollection();
            Views = new BaseViewCollection();
            Grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            Grid.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            Grid.MouseDown += delegate(object s, MouseEventArgs e) { OnMouseDown(e); };
        }
        internal bool Initializing { get { return initCount > 0; } }
        internal IList List { get { return DataAccess.GetList(dataSource, dataMember); } }
        public object DataSource { get { return dataSource; } set { dataSource = value; mainView?.DataChanged(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; mainView?.DataChanged(); } }
        public BaseViewCollection Views { get; }
        public ViewRepositoryCollection ViewCollection { get; }
        /// <summary>
        /// Always the main view in this stub, since it builds no detail views. In DevExpress,
        /// FocusedView can be a detail view that has focus.
        /// </summary>
        public BaseView FocusedView { get { return mainView; } }
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                Views.Clear();
                if (value == null) return;
                Views.Add(value);
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.GridControl = this;
                value.DataChanged();
            }
        }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) mainView?.DataChanged(); }
        protected override void OnContextMenuStripChanged(EventArgs e) { base.OnContextMenuStripChanged(e); Grid.ContextMenuStrip = ContextMenuStrip; }
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); mainView?.DataChanged(); }
        internal void OnDoubleClickInternal() { OnDoubleClick(EventArgs.Empty); }
    }

    public class BaseViewCollection : CollectionBase
    {
        public BaseView this[int index] { get { return (BaseView)List[index]; } }
        public int Add(BaseView view) { return List.Add(view); }
        public bool Contains(BaseView view) { return List.Contains(view); }
    }

    public class ViewRepositoryCollection : BaseViewCollection
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) if (!Contains(v)) Add(v); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        bool allowEdit = true, readOnly;
        internal Action Changed;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(); } }
    }

    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() { }
        public ColumnFilterInfo(string filterString, object value) { FilterString = filterString; Value = value; }
        public string FilterString { get; }
        public object Value { get; }
        internal CriteriaOperator GetCriteria()
        {
            if (string.IsNullOrEmpty(FilterString)) return null;
            string text = FilterString.Replace("#?#", "?").Replace("'?'", "?");
            return text.Contains("?") ? CriteriaOperator.Parse(text, Value) : CriteriaOperator.Parse(text);
        }
    }

    public class GridColumn : Component
    {
        string fieldName = "", caption;
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;
        ColumnFilterInfo filterInfo;
        internal ColumnView View;
        public GridColumn() { OptionsColumn.Changed = Changed; }
        void Changed() { View?.DataChanged(); }
        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Changed(); } }
        public string ToolTip { get; set; }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public DevExpress.Utils.FormatInfo DisplayFormat { get; } = new DevExpress.Utils.FormatInfo();
        public ColumnFilterInfo FilterInfo { get { return filterInfo; } set { filterInfo = value; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed(); } }
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = !value ? -1 : View == null ? 0 : View.Columns.Cast<GridColumn>().Max(c => c.visibleIndex) + 1;
                Changed();
            }
        }
        public ColumnSortOrder SortOrder
        {
            get
            {
                GridColumnSortInfo info = View?.SortInfo.Cast<GridColumnSortInfo>().FirstOrDefault(s => s.Column == this);
                return info == null ? ColumnSortOrder.None : info.SortOrder;
            }
            set
            {
                if (View == null) return;
                View.SortInfo.Remove(this);
                if (value != ColumnSortOrder.None) View.SortInfo.Add(new GridColumnSortInfo(this, value));
            }
        }
    }

    public class GridColumnCollection : CollectionBase
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public int Add(GridColumn column) { return List.Add(column); }
        public GridColumn AddField(string fieldName)
        {
            GridColumn c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName };
            Add(c);
            return c;
        }
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) List.Add(c); }
        public GridColumn ColumnByFieldName(string fieldName) { return List.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldName); }
        protected override void OnInsertComplete(int index, object value) { ((GridColumn)value).View = view; view.DataChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((GridColumn)value).View = null; view.DataChanged(); }
        protected override void OnClearComplete() { view.DataChanged(); }
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : CollectionBase
    {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        public GridColumnSortInfo this[int index] { get { return (GridColumnSortInfo)List[index]; } }
        public int Add(GridColumnSortInfo info) { return List.Add(info); }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (GridColumnSortInfo i in infos) List.Add(i); }
        internal void Remove(GridColumn column)
        {
            for (int i = Count - 1; i >= 0; i--) if (this[i].Column == column) RemoveAt(i);
        }
        protected override void OnInsertComplete(int index, object value) { view.DataChanged(); }
        protected override void OnRemoveComplete(int index, object value) { view.DataChanged(); }
        protected override void OnClearComplete() { view.DataChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class ColumnViewOptionsSelection
    {
        bool multiSelect;
        internal Action Changed;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(); } }
    }

    public class ColumnViewOptionsBehavior
    {
        bool editable = true;
        internal Action Changed;
        public bool Editable { get { return editable; } set { editable = value; Changed?.Invoke(); } }
    }

    public class RowFilterEventArgs : EventArgs
    {
        public RowFilterEventArgs(int listSourceRow, bool visible) { ListSourceRow = listSourceRow; Visible = visible; }
        public int ListSourceRow { get; }
        public bool Visible { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
        { Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
        public int ListSourceRowIndex { get; }
    }
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        int initCount;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get { return grid; }
            set
            {
                if (grid == value) return;
                grid = value;
                if (value != null && value.MainView == null) value.MainView = this;
                Attach();
            }
        }
        public event EventHandler DoubleClick;
        internal void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }
        internal bool Initializing { get { return initCount > 0 || (grid != null && grid.Initializing); } }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) DataChanged(); }
        public virtual void RefreshData() { DataChanged(); }
        internal virtual void Attach() { }
        internal virtual void DataChanged() { }
    }

    public class ColumnView : BaseView
    {
        IList list = new ArrayList();
        IBindingList bound;
        List<int> rows = new List<int>();
        List<GridColumn> shown = new List<GridColumn>();
        DataGridView attached;
        string activeFilterString = "";
        bool filling, pending, filtering, dirty = true;
        int lastFocused = GridControl.InvalidRowHandle;
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsSelection.Changed = DataChanged;
            OptionsBehavior.Changed = DataChanged;
        }
        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        RowFilterEventHandler customRowFilter;
        public event RowFilterEventHandler CustomRowFilter { add { customRowFilter += value; DataChanged(); } remove { customRowFilter -= value; DataChanged(); } } // a new handler filters the rows shown now
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler DataSourceChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public string ActiveFilterString { get { return activeFilterString; } set { activeFilterString = value ?? ""; DataChanged(); } }
        DataGridView Grid { get { return GridControl != null && GridControl.MainView == this ? GridControl.Grid : null; } }

        public int RowCount { get { EnsureRows(); return rows.Count; } }
        public object GetRow(int rowHandle)
        {
            if (filtering) return rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
            EnsureRows();
            return rowHandle >= 0 && rowHandle < rows.Count && rows[rowHandle] < list.Count ? list[rows[rowHandle]] : null;
        }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public object GetRowCellValue(int rowHandle, string fieldName) { return DataAccess.GetValue(GetRow(rowHandle), fieldName); }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return GetRowCellValue(rowHandle, column.FieldName); }
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            object row = GetRow(rowHandle);
            if (row != null) DataAccess.SetValue(row, fieldName, value);
        }
        public int GetDataSourceRowIndex(int rowHandle) { EnsureRows(); return rowHandle >= 0 && rowHandle < rows.Count ? rows[rowHandle] : -1; }
        public int FocusedRowHandle
        {
            get
            {
                DataGridView g = Grid;
                return g != null && g.CurrentCell != null ? g.CurrentCell.RowIndex : GridControl.InvalidRowHandle;
            }
            set
            {
                DataGridView g = Grid;
                if (g == null || value < 0 || value >= g.Rows.Count || g.Columns.Count == 0) return;
                g.CurrentCell = g.Rows[value].Cells[0];
            }
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public int[] GetSelectedRows()
        {
            DataGridView g = Grid;
            int focused = FocusedRowHandle;
            if (g != null && OptionsSelection.MultiSelect && g.SelectedRows.Count > 0)
                return g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
            return focused >= 0 ? new[] { focused } : new int[0];
        }
        public void SelectRow(int rowHandle) { DataGridView g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.Rows.Count) g.Rows[rowHandle].Selected = true; }
        public void ClearSelection() { Grid?.ClearSelection(); }

        internal override void DataChanged()
        {
            if (filling) return;
            dirty = true;
            DataGridView g = Grid;
            if (g != null && g.IsHandleCreated)
            {
                if (pending) return;
                pending = true;
                g.BeginInvoke((MethodInvoker)delegate { pending = false; Fill(); });
            }
            else Fill();
        }

        void EnsureRows()
        {
            if (!dirty || Initializing || GridControl == null) return;
            dirty = false;
            BuildRows();
        }

        internal override void Attach()
        {
            DataGridView g = Grid;
            if (g == null || g == attached) return;
            attached = g;
            g.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) { RaiseDoubleClick(); GridControl.OnDoubleClickInternal(); } };
            g.CellMouseClick += delegate(object s, DataGridViewCellMouseEventArgs e)
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                if (e.Button == MouseButtons.Left) DataAccess.ToggleCheck(g, e.RowIndex, e.ColumnIndex);
                OnRowCellClick(e, e.RowIndex, shown[e.ColumnIndex]);
            };
            g.CurrentCellChanged += delegate { if (!filling) CheckFocusChanged(); };
            g.SelectionChanged += delegate { if (!filling) SelectionChanged?.Invoke(this, EventArgs.Empty); };
            g.CellValueChanged += delegate(object s, DataGridViewCellEventArgs e)
            {
                if (filling || e.RowIndex < 0 || e.ColumnIndex < 0) return;
                filling = true;
                try { DataAccess.SetValue(GetRow(e.RowIndex), shown[e.ColumnIndex].FieldName, DataAccess.FromCell(g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)); }
                finally { filling = false; }
            };
            g.ColumnHeaderMouseClick += delegate(object s, DataGridViewCellMouseEventArgs e)
            {
                if (e.Button != MouseButtons.Left || e.ColumnIndex < 0) return;
                GridColumn c = shown[e.ColumnIndex];
                // Header clicks here only ever leave one sort column. A second click on the sole
                // ascending column makes it descending, and any other click sorts ascending by the
                // clicked column. Shift and Ctrl are ignored, unlike DevExpress, where Shift+click
                // adds a column to the sort and Ctrl+click clears that column's sort.
                ColumnSortOrder order = SortInfo.Count == 1 && SortInfo[0].Column == c && SortInfo[0].SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                SortInfo.Clear();
                SortInfo.Add(new GridColumnSortInfo(c, order));
            };
            DataChanged();
        }

        internal virtual void OnRowCellClick(MouseEventArgs e, int rowHandle, GridColumn column) { }
        internal virtual void ApplyOptions(DataGridView g) { }

        void OnListChanged(object sender, ListChangedEventArgs e) { DataChanged(); }

        void BuildRows()
        {
            IList newList = GridControl?.List;
            if (bound != null) bound.ListChanged -= OnListChanged;
            list = newList ?? new ArrayList();
            bound = newList as IBindingList;
            if (bound != null) bound.ListChanged += OnListChanged;
            bool wasFilling = filling;
            filling = true;
            if (Columns.Count == 0 && newList != null)
                foreach (PropertyDescriptor pd in DataAccess.GetItemProperties(list))
                    if (pd.IsBrowsable && !typeof(IList).IsAssignableFrom(pd.PropertyType))
                        Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, VisibleIndex = Columns.Count });
            filling = wasFilling;
            List<ExpressionEvaluator> filters = new List<ExpressionEvaluator>();
            if (activeFilterString != "") filters.Add(new ExpressionEvaluator(CriteriaOperator.Parse(activeFilterString)));
            foreach (GridColumn c in Columns)
            {
                CriteriaOperator op = c.FilterInfo?.GetCriteria();
                if (!ReferenceEquals(op, null)) filters.Add(new ExpressionEvaluator(op));
            }
            rows = new List<int>();
            for (int i = 0; i < list.Count; i++)
            {
                object row = list[i];
                RowFilterEventArgs e = new RowFilterEventArgs(i, true);
                filtering = true;
                try { customRowFilter?.Invoke(this, e); }
                finally { filtering = false; }
                if (e.Handled ? e.Visible : filters.All(f => f.Fit(row))) rows.Add(i);
            }
            GridColumnSortInfo[] sorts = SortInfo.Cast<GridColumnSortInfo>().ToArray();
            if (sorts.Length > 0)
                rows = rows.OrderBy(i => i, Comparer<int>.Create((a, b) =>
                {
                    foreach (GridColumnSortInfo s in sorts)
                    {
                        int r = DataAccess.Compare(DataAccess.GetValue(list[a], s.Column.FieldName), DataAccess.GetValue(list[b], s.Column.FieldName));
                        if (r != 0) return s.SortOrder == ColumnSortOrder.Descending ? -r : r;
                    }
                    return a.CompareTo(b);
                })).ToList();
        }

        void Fill()
        {
            if (Initializing || GridControl == null) return;
            DataGridView g = Grid;
            Func<int, object> rowAt = h => h >= 0 && h < rows.Count && rows[h] < list.Count ? list[rows[h]] : null;
            object focusedRow = rowAt(FocusedRowHandle);
            List<object> selected = g == null ? new List<object>() : GetSelectedRows().Select(rowAt).ToList();
            filling = true;
            try
            {
                dirty = false;
                BuildRows();
                if (g == null) return;
                g.Rows.Clear();
                g.Columns.Clear();
                shown = Columns.Cast<GridColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                PropertyDescriptorCollection props = DataAccess.GetItemProperties(list);
                foreach (GridColumn c in shown)
                {
                    PropertyDescriptor pd = props.Find(c.FieldName, false);
                    RepositoryItemCheckEdit check = c.ColumnEdit as RepositoryItemCheckEdit;
                    DataGridViewColumn dc = DataAccess.CreateColumn(check != null || (pd != null && (pd.PropertyType == typeof(bool) || pd.PropertyType == typeof(bool?))),
                        check != null && check.AllowGrayed, !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly || (pd != null && pd.IsReadOnly));
                    dc.HeaderText = c.Caption;
                    dc.Width = c.Width;
                    dc.FillWeight = Math.Max(1, c.Width);
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    ColumnSortOrder order = c.SortOrder;
                    dc.HeaderCell.SortGlyphDirection = order == ColumnSortOrder.Ascending ? SortOrder.Ascending : order == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                    g.Columns.Add(dc);
                }
                g.MultiSelect = OptionsSelection.MultiSelect;
                ApplyOptions(g);
                foreach (int i in rows)
                {
                    object[] values = new object[shown.Count];
                    for (int c = 0; c < shown.Count; c++) values[c] = DisplayValue(i, shown[c], g.Columns[c]);
                    g.Rows.Add(values);
                }
                g.ClearSelection();
                int focus = focusedRow == null ? -1 : rows.FindIndex(i => Equals(list[i], focusedRow));
                if (g.Rows.Count > 0 && g.Columns.Count > 0)
                {
                    g.CurrentCell = g.Rows[Math.Max(0, focus)].Cells[0];
                    if (OptionsSelection.MultiSelect)
                    {
                        g.ClearSelection();
                        for (int h = 0; h < rows.Count; h++) if (selected.Contains(list[rows[h]])) g.Rows[h].Selected = true;
                        g.CurrentRow.Selected = true;
                    }
                }
            }
            finally { filling = false; }
            CheckFocusChanged();
            // Raised after every refill, so it follows any change to columns, options, sort,
            // filter or list contents. DevExpress raises DataSourceChanged only when the view's
            // data source itself changes.
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
        }

        // The cell of a row: the value through the column's display format, or the text a CustomColumnDisplayText handler gives.
        object DisplayValue(int listIndex, GridColumn column, DataGridViewColumn cell)
        {
            object value = DataAccess.GetValue(list[listIndex], column.FieldName);
            object shownValue = DataAccess.Format(value, column.DisplayFormat.FormatString);
            if (CustomColumnDisplayText == null || cell is DataGridViewCheckBoxColumn) return DataAccess.ToCell(shownValue, cell);
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, value, Convert.ToString(shownValue), listIndex);
            CustomColumnDisplayText(this, e);
            return e.DisplayText;
        }

        void CheckFocusChanged()
        {
            int now = FocusedRowHandle;
            if (now == lastFocused) return;
            int prev = lastFocused;
            lastFocused = now;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, now));
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        bool columnAutoWidth = true, showIndicator = true, showGroupPanel = true;
        internal Action Changed;
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed?.Invoke(); } }
        /// <summary>
        /// Stored, and setting it triggers a refill, but nothing reads it, so this stub shows no
        /// group panel and offers no grouping. DevExpress shows the group panel by default.
        /// </summary>
        public bool ShowGroupPanel { get { return showGroupPanel; } set { showGroupPanel = value; Changed?.Invoke(); } }
    }

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed = DataChanged; }
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public event RowCellClickEventHandler RowCellClick;
        internal override void OnRowCellClick(MouseEventArgs e, int rowHandle, GridColumn column)
        {
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(e, rowHandle, column));
        }
        internal override void ApplyOptions(DataGridView g)
        {
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Layout { internal class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal class NamespaceMarker { } }
namespace DevExpress.XtraPrinting { internal class NamespaceMarker { } }
