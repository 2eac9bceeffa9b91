// Stand-in for DevExpress XtraTreeList (namespaces DevExpress.XtraTreeList, .Columns, .Nodes): a DataGridView showing a flat bound list as an indented, collapsible tree built from KeyFieldName/ParentFieldName.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        bool allowEdit = true;
        internal Action Changed;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(); } }
    }

    public class TreeListColumn : Component
    {
        string fieldName = "", caption;
        int visibleIndex = -1, width = 75;
        RepositoryItem columnEdit;
        SortOrder sortOrder;
        internal TreeList TreeList;
        public TreeListColumn() { OptionsColumn.Changed = Changed; }
        void Changed() { TreeList?.DataChanged(); }
        public string Name { get; set; }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Caption { get { return caption ?? fieldName; } set { caption = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public SortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; Changed(); } }
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = !value ? -1 : TreeList == null ? 0 : TreeList.columns.Cast<TreeListColumn>().Max(c => c.visibleIndex) + 1;
                Changed();
            }
        }
    }

    public class TreeListColumnCollection : CollectionBase
    {
        readonly TreeList owner;
        internal TreeListColumnCollection(TreeList owner) { this.owner = owner; }
        public TreeListColumn this[int index] { get { return (TreeListColumn)List[index]; } }
        public TreeListColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public TreeListColumn ColumnByFieldName(string fieldName) { return List.Cast<TreeListColumn>().FirstOrDefault(c => c.FieldName == fieldName); }
        public int Add(TreeListColumn column) { return List.Add(column); }
        public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) List.Add(c); }
        protected override void OnInsertComplete(int index, object value) { ((TreeListColumn)value).TreeList = owner; owner.DataChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).TreeList = null; owner.DataChanged(); }
        protected override void OnClearComplete() { owner.DataChanged(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        bool visible = true, expanded = true;
        internal TreeListNode(TreeList treeList, TreeListNode parent, object row, int id)
        {
            TreeList = treeList; ParentNode = parent; Row = row; Id = id;
            Nodes = new TreeListNodes(treeList);
        }
        internal object Row;
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public TreeListNodes Nodes { get; }
        public int Id { get; }
        public int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public object Tag { get; set; }
        public bool Visible { get { return visible; } set { visible = value; TreeList.Redraw(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; TreeList.Redraw(); } }
        public object GetValue(object column)
        {
            return DataAccess.GetValue(Row, column is TreeListColumn ? ((TreeListColumn)column).FieldName : Convert.ToString(column));
        }
        public void SetValue(object column, object value)
        {
            DataAccess.SetValue(Row, column is TreeListColumn ? ((TreeListColumn)column).FieldName : Convert.ToString(column), value);
            TreeList.RefreshNode(this);
        }
        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }
        internal void SetStateSilently(TreeListNode source) { visible = source.visible; expanded = source.expanded; }
    }

    public class TreeListNodes : IEnumerable
    {
        internal readonly List<TreeListNode> Items = new List<TreeListNode>();
        internal TreeListNodes(TreeList treeList) { TreeList = treeList; }
        public TreeList TreeList { get; }
        public int Count { get { return Items.Count; } }
        public TreeListNode this[int index] { get { return Items[index]; } }
        public TreeListNode FirstNode { get { return Items.Count > 0 ? Items[0] : null; } }
        public TreeListNode LastNode { get { return Items.Count > 0 ? Items[Items.Count - 1] : null; } }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class TreeListOptionsSelection
    {
        bool multiSelect;
        internal Action Changed;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(); } }
        /// <summary>
        /// InvertSelection and UseIndicatorForSelection are only stored in this stub and change
        /// nothing in the grid, unlike DevExpress, where they affect how focused and selected rows
        /// are drawn and selected.
        /// </summary>
        public bool InvertSelection { get; set; }
        public bool UseIndicatorForSelection { get; set; }
    }

    public class TreeListMultiSelection : CollectionBase
    {
        internal TreeListMultiSelection(IEnumerable<TreeListNode> nodes) { foreach (TreeListNode n in nodes) List.Add(n); }
        public TreeListNode this[int index] { get { return (TreeListNode)List[index]; } }
    }

    public class TreeList : Control, ISupportInitialize
    {
        const int Indent = 16;
        readonly DataGridView grid = DataAccess.CreateGrid();
        object dataSource;
        /// <summary>
        /// The stub's default key and parent field names are the literal property names, unlike
        /// DevExpress, whose defaults are "ID" and "ParentID", so a tree that relies on those
        /// defaults links no nodes here and shows every row as a root.
        /// </summary>
        string dataMember = "", keyFieldName = "KeyFieldName", parentFieldName = "ParentFieldName";
        IList list = new ArrayList();
        IBindingList bound;
        List<TreeListColumn> shown = new List<TreeListColumn>();
        List<TreeListNode> flat = new List<TreeListNode>();
        TreeListNode lastFocused;
        int initCount;
        bool dirty = true, filling, pending;

        public TreeList()
        {
            Nodes = new TreeListNodes(this);
            columns = new TreeListColumnCollection(this);
            OptionsSelection.Changed = DataChanged;
            Controls.Add(grid);
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
            grid.CurrentCellChanged += delegate { if (!filling) CheckFocus(); };
            grid.CellValueChanged += OnGridCellValueChanged;
            grid.CellPainting += OnCellPainting;
            grid.CellMouseClick += OnCellMouseClick;
            grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) OnDoubleClick(EventArgs.Empty); };
        }

        public object DataSource { get { return dataSource; } set { dataSource = value; DataChanged(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; DataChanged(); } }
        public string KeyFieldName { get { return keyFieldName; } set { keyFieldName = value ?? ""; DataChanged(); } }
        public string ParentFieldName { get { return parentFieldName; } set { parentFieldName = value ?? ""; DataChanged(); } }
        public TreeListColumnCollection Columns { get { Ensure(); return columns; } }
        internal readonly TreeListColumnCollection columns;
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        /// <summary>
        /// CustomizationFormBounds is only stored, since this stub has no column customization
        /// form, unlike DevExpress, which uses it to place that form.
        /// </summary>
        public Rectangle CustomizationFormBounds { get; set; }
        public TreeListNodes Nodes { get { Ensure(); return nodes; } private set { nodes = value; } }
        TreeListNodes nodes;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CellValueChangedEventHandler CellValueChanged;

        public TreeListNode FocusedNode
        {
            get { Ensure(); return grid.CurrentCell != null && grid.CurrentCell.RowIndex < flat.Count ? flat[grid.CurrentCell.RowIndex] : null; }
            set
            {
                Ensure();
                int i = flat.IndexOf(value);
                if (i >= 0 && grid.Columns.Count > 0) grid.CurrentCell = grid.Rows[i].Cells[0];
            }
        }

        public TreeListMultiSelection Selection
        {
            get
            {
                Ensure();
                IEnumerable<TreeListNode> nodes = OptionsSelection.MultiSelect
                    ? grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < flat.Count).OrderBy(r => r.Index).Select(r => flat[r.Index])
                    : new[] { FocusedNode }.Where(n => n != null);
                return new TreeListMultiSelection(nodes);
            }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) DataChanged(); }
        public void RefreshDataSource() { DataChanged(); }
        // A data set's tables may arrive after the tree's EndInit (DataSet.EndInit comes later in designer code): bind again when shown.
        protected override void OnHandleCreated(EventArgs e) { base.OnHandleCreated(e); DataChanged(); }

        internal void DataChanged()
        {
            if (filling) return;
            dirty = true;
            Ensure();
        }

        void Ensure()
        {
            if (!dirty || initCount > 0 || filling) return;
            dirty = false;
            Build();
            Redraw();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (filling) return;
            if (e.ListChangedType == ListChangedType.ItemChanged) { RefreshValues(); return; }
            dirty = true;
            if (!grid.IsHandleCreated) { Ensure(); return; }
            if (pending) return;
            pending = true;
            grid.BeginInvoke((MethodInvoker)delegate { pending = false; Ensure(); });
        }

        void Build()
        {
            IList newList = DataAccess.GetList(dataSource, dataMember);
            if (bound != null) bound.ListChanged -= OnListChanged;
            list = newList ?? new ArrayList();
            bound = newList as IBindingList;
            if (bound != null) bound.ListChanged += OnListChanged;
            filling = true;
            if (columns.Count == 0 && newList != null)
                foreach (PropertyDescriptor pd in DataAccess.GetItemProperties(list))
                    if (pd.IsBrowsable && pd.Name != keyFieldName && pd.Name != parentFieldName && !typeof(IList).IsAssignableFrom(pd.PropertyType))
                        columns.Add(new TreeListColumn { FieldName = pd.Name, Caption = pd.DisplayName, VisibleIndex = columns.Count });
            filling = false;
            Dictionary<TreeListNode, object> parents = new Dictionary<TreeListNode, object>();
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            Dictionary<object, TreeListNode> old = nodes.Items.SelectMany(Flatten).GroupBy(n => n.Row).ToDictionary(g => g.Key, g => g.First());
            List<TreeListNode> all = new List<TreeListNode>();
            for (int i = 0; i < list.Count; i++)
            {
                TreeListNode n = new TreeListNode(this, null, list[i], i);
                TreeListNode before;
                if (list[i] != null && old.TryGetValue(list[i], out before)) { n.Tag = before.Tag; SetState(n, before); }
                all.Add(n);
                object key = DataAccess.GetValue(list[i], keyFieldName);
                if (key != null && !byKey.ContainsKey(key)) byKey[key] = n;
            }
            nodes.Items.Clear();
            List<TreeListNode> roots = new List<TreeListNode>();
            Dictionary<TreeListNode, List<TreeListNode>> children = all.ToDictionary(n => n, n => new List<TreeListNode>());
            foreach (TreeListNode n in all)
            {
                object parentKey = DataAccess.GetValue(n.Row, parentFieldName);
                TreeListNode parent;
                if (parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != n) children[parent].Add(n);
                else roots.Add(n);
            }
            TreeListColumn[] sorts = columns.Cast<TreeListColumn>().Where(c => c.SortOrder != SortOrder.None).ToArray();
            Func<IEnumerable<TreeListNode>, IEnumerable<TreeListNode>> sort = list2 => sorts.Length == 0 ? list2 : list2.OrderBy(n => n, Comparer<TreeListNode>.Create((a, b) =>
            {
                foreach (TreeListColumn c in sorts)
                {
                    int r = DataAccess.Compare(a.GetValue(c), b.GetValue(c));
                    if (r != 0) return c.SortOrder == SortOrder.Descending ? -r : r;
                }
                return a.Id.CompareTo(b.Id);
            }));
            Action<TreeListNode, TreeListNodes, TreeListNode> attach = null;
            attach = (n, into, parent) =>
            {
                TreeListNode copy = new TreeListNode(this, parent, n.Row, n.Id) { Tag = n.Tag };
                SetState(copy, n);
                into.Items.Add(copy);
                foreach (TreeListNode c in sort(children[n])) attach(c, copy.Nodes, copy);
            };
            foreach (TreeListNode r in sort(roots)) attach(r, nodes, null);
        }

        static void SetState(TreeListNode target, TreeListNode source)
        {
            target.SetStateSilently(source);
        }

        static IEnumerable<TreeListNode> Flatten(TreeListNode n) { return new[] { n }.Concat(n.Nodes.Items.SelectMany(Flatten)); }

        internal void Redraw()
        {
            if (dirty || filling) return;
            TreeListNode focused = grid.CurrentCell != null && grid.CurrentCell.RowIndex < flat.Count ? flat[grid.CurrentCell.RowIndex] : null;
            List<object> selected = grid.SelectedRows.Cast<DataGridViewRow>().Where(r => r.Index < flat.Count).Select(r => flat[r.Index].Row).ToList();
            filling = true;
            try
            {
                grid.Rows.Clear();
                grid.Columns.Clear();
                shown = columns.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
                PropertyDescriptorCollection props = DataAccess.GetItemProperties(list);
                foreach (TreeListColumn c in shown)
                {
                    PropertyDescriptor pd = props.Find(c.FieldName, false);
                    RepositoryItemCheckEdit check = c.ColumnEdit as RepositoryItemCheckEdit;
                    // Of a ColumnEdit, only a RepositoryItemCheckEdit changes the cell (a check
                    // box, three-state when AllowGrayed). Other repository items are ignored here,
                    // whereas DevExpress uses any ColumnEdit as the cell's in-place editor.
                    DataGridViewColumn dc = DataAccess.CreateColumn(check != null || (pd != null && (pd.PropertyType == typeof(bool) || pd.PropertyType == typeof(bool?))),
                        check != null && check.AllowGrayed, !c.OptionsColumn.AllowEdit || (pd != null && pd.IsReadOnly));
                    dc.HeaderText = c.Caption;
                    dc.Width = c.Width;
                    dc.FillWeight = Math.Max(1, c.Width);
                    // Clicking a header never sorts in this stub; order comes only from each
                    // column's SortOrder. DevExpress lets the user sort by clicking column headers
                    // unless sorting is turned off.
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    grid.Columns.Add(dc);
                }
                grid.MultiSelect = OptionsSelection.MultiSelect;
                flat = nodes.Items.SelectMany(VisibleNodes).ToList();
                foreach (TreeListNode n in flat) grid.Rows.Add(RowValues(n));
                grid.ClearSelection();
                int focus = focused == null ? -1 : flat.FindIndex(n => n.Row == focused.Row);
                if (flat.Count > 0 && grid.Columns.Count > 0)
                {
                    grid.CurrentCell = grid.Rows[Math.Max(0, focus)].Cells[0];
                    for (int i = 0; i < flat.Count; i++) if (selected.Contains(flat[i].Row)) grid.Rows[i].Selected = true;
                    grid.CurrentRow.Selected = true;
                }
            }
            finally { filling = false; }
            CheckFocus();
        }

        static IEnumerable<TreeListNode> VisibleNodes(TreeListNode n)
        {
            if (!n.Visible) return Enumerable.Empty<TreeListNode>();
            IEnumerable<TreeListNode> self = new[] { n };
            return n.Expanded ? self.Concat(n.Nodes.Items.SelectMany(VisibleNodes)) : self;
        }

        object[] RowValues(TreeListNode n)
        {
            object[] values = new object[shown.Count];
            for (int c = 0; c < shown.Count; c++) values[c] = DataAccess.ToCell(n.GetValue(shown[c]), grid.Columns[c]);
            return values;
        }

        void RefreshValues()
        {
            filling = true;
            try { for (int i = 0; i < flat.Count && i < grid.Rows.Count; i++) grid.Rows[i].SetValues(RowValues(flat[i])); }
            finally { filling = false; }
        }

        internal void RefreshNode(TreeListNode node)
        {
            int i = flat.IndexOf(node);
            if (i < 0 || i >= grid.Rows.Count || filling) return;
            filling = true;
            try { grid.Rows[i].SetValues(RowValues(node)); }
            finally { filling = false; }
        }

        void OnGridCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (filling || e.RowIndex < 0 || e.RowIndex >= flat.Count || e.ColumnIndex < 0) return;
            TreeListNode node = flat[e.RowIndex];
            TreeListColumn column = shown[e.ColumnIndex];
            object value = DataAccess.FromCell(grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            filling = true;
            try { DataAccess.SetValue(node.Row, column.FieldName, value); }
            finally { filling = false; }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value));
            RefreshValues();
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex != 0 || e.RowIndex < 0 || e.RowIndex >= flat.Count) return;
            TreeListNode n = flat[e.RowIndex];
            int offset = n.Level * Indent + Indent;
            e.CellStyle.Padding = new Padding(offset, 0, 0, 0);
            e.Paint(e.CellBounds, DataGridViewPaintParts.All);
            if (n.HasChildren)
            {
                Rectangle box = new Rectangle(e.CellBounds.X + offset - Indent + 3, e.CellBounds.Y + (e.CellBounds.Height - 9) / 2, 8, 8);
                e.Graphics.FillRectangle(Brushes.White, box);
                e.Graphics.DrawRectangle(Pens.Gray, box);
                e.Graphics.DrawLine(Pens.Black, box.X + 2, box.Y + 4, box.X + 6, box.Y + 4);
                if (!n.Expanded) e.Graphics.DrawLine(Pens.Black, box.X + 4, box.Y + 2, box.X + 4, box.Y + 6);
            }
            e.Handled = true;
        }

        void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) DataAccess.ToggleCheck(grid, e.RowIndex, e.ColumnIndex);
            if (e.ColumnIndex != 0 || e.RowIndex < 0 || e.RowIndex >= flat.Count) return;
            TreeListNode n = flat[e.RowIndex];
            int x = n.Level * Indent;
            if (n.HasChildren && e.X >= x && e.X < x + Indent) n.Expanded = !n.Expanded;
        }

        void CheckFocus()
        {
            TreeListNode now = FocusedNode;
            if (now == lastFocused || (now != null && lastFocused != null && now.Row == lastFocused.Row)) { lastFocused = now; return; }
            TreeListNode old = lastFocused;
            lastFocused = now;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, now));
        }
    }
}
