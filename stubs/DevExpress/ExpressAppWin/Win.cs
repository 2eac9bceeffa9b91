// Stand-in for DevExpress XAF for Windows Forms (namespaces DevExpress.ExpressApp.Win, .Win.Editors, .Win.Templates): WinApplication, window forms with navigation, toolbar and status bar, grid list editor and property editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.ExpressApp.Win
{
    /// <summary>
    /// Runs a Windows Forms front end for an application model. Start sets up exception handling,
    /// updates the database, asks for logon, then runs the main window's form, which shows the
    /// startup navigation item once it loads. WinShowViewStrategy chooses where a view goes: by
    /// default a detail view opens in a new form and a list view replaces the view in the source
    /// window, or in the main window when there is no source frame. Each window's
    /// XtraFormTemplateBase hosts the view, a navigation tree on the main window, a toolbar that
    /// ActionsToolbar keeps in step with the active actions, and a status bar. Detail views get
    /// property editors chosen from each member's type and laid out as caption and editor rows, and
    /// list views show their objects in a read-only grid. Action, navigation and editor errors go
    /// through WinApplication.Execute to HandleException, which shows them in a message box.
    /// </summary>
    public class WinApplication : XafApplication
    {
        public WinApplication() { ShowViewStrategy = new WinShowViewStrategy(this); }

        // Opens the store (running updaters when needed), asks for logon, then runs the main window.
        public virtual void Start()
        {
            try { System.Windows.Forms.Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException); } catch (InvalidOperationException) { }
            System.Windows.Forms.Application.ThreadException += (s, e) => HandleException(e.Exception);
            if (!IsSetup) Setup();
            UpdateDatabase();
            if (!Logon()) return;
            MainWindow = CreateWindow(true);
            var form = new XtraFormTemplateBase(MainWindow, true, null, null);
            form.Load += delegate { ShowStartupNavigationItem(); };
            System.Windows.Forms.Application.Run(form);
        }

        protected void ShowStartupNavigationItem()
        {
            var nav = MainWindow.GetController<ShowNavigationItemController>();
            if (nav == null) return;
            ChoiceActionItem item = nav.FindItem(Model.StartupNavigationItem) ?? nav.FirstLeaf();
            if (item != null) Execute(() => nav.ShowNavigationItemAction.DoExecute(item));
        }

        protected virtual bool Logon()
        {
            if (Security == null) return true;
            var p = Security.LogonParameters as AuthenticationStandardLogonParameters;
            while (true)
            {
                // In this stub, logon asks for the user name and password in a plain two-field
                // form, unlike XAF, which shows the logon parameters object in a detail view
                // inside a logon window.
                if (p != null)
                    using (var form = new LogonForm(Title, p))
                        if (form.ShowDialog() != DialogResult.OK) return false;
                try { Security.Logon(CreateObjectSpace()); return true; }
                catch (Exception e) { HandleException(e); if (p == null) return false; }
            }
        }

        public void Execute(Action action)
        {
            try { action(); } catch (Exception e) { HandleException(e); }
        }
        public virtual void HandleException(Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Console.Error.WriteLine(e);
            bool user = e is UserFriendlyException || e is ValidationException;
            MessageBox.Show(user ? e.Message : e.ToString(), Title ?? "", MessageBoxButtons.OK, user ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
        }
    }

    public class WinShowViewStrategy : ShowViewStrategyBase
    {
        public WinShowViewStrategy(XafApplication application) : base(application) { }

        public override void ShowView(ShowViewParameters parameters, ShowViewSource showViewSource)
        {
            View view = parameters.CreatedView;
            if (view == null) return;
            Window source = showViewSource == null ? null : showViewSource.SourceFrame as Window;
            TargetWindow target = parameters.TargetWindow;
            if (target == TargetWindow.Default) target = view is DetailView ? TargetWindow.NewWindow : TargetWindow.Current;
            if (target == TargetWindow.Current)
            {
                Window w = source ?? (showViewSource == null || showViewSource.SourceFrame == null ? Application.MainWindow : null);
                if (w != null) { w.SetView(view); return; }
            }
            Window window = Application.CreateWindow(false);
            var form = new XtraFormTemplateBase(window, false, null, null);
            window.SetView(view);
            Form owner = Application.MainWindow == null ? null : Application.MainWindow.Template as Form;
            if (target == TargetWindow.NewModalWindow) { window.IsModal = true; form.ShowDialog(owner); }
            else form.Show(owner);
        }

        public override bool ShowPopup(Window popup, string acceptCaption, string cancelCaption)
        {
            using (var form = new XtraFormTemplateBase(popup, false, acceptCaption ?? "确定", cancelCaption ?? "取消"))
            {
                Form owner = Application.MainWindow == null ? null : Application.MainWindow.Template as Form;
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }
    }

    class LogonForm : Form
    {
        public LogonForm(string title, AuthenticationStandardLogonParameters p)
        {
            Text = (title ?? "") + " 登录";
            FormBorderStyle = FormBorderStyle.FixedDialog; StartPosition = FormStartPosition.CenterScreen; MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 130);
            var user = new TextBox { Left = 90, Top = 15, Width = 210, Text = p.UserName ?? "" };
            var pass = new TextBox { Left = 90, Top = 45, Width = 210, UseSystemPasswordChar = true };
            var ok = new Button { Text = "登录", Left = 140, Top = 85, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = "取消", Left = 225, Top = 85, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { new Label { Text = "用户名:", Left = 15, Top = 18, Width = 70 }, user, new Label { Text = "密码:", Left = 15, Top = 48, Width = 70 }, pass, ok, cancel });
            AcceptButton = ok; CancelButton = cancel;
            FormClosing += delegate { if (DialogResult == DialogResult.OK) { p.UserName = user.Text; p.Password = pass.Text; } };
        }
    }

    // Keeps a ToolStrip showing the active actions of a frame, grouped by category.
    class ActionsToolbar
    {
        static readonly string[] order = { "ObjectsCreation", "Save", "Edit", "RecordEdit", "View", "Filters", "Reports", "Tools" };
        readonly Frame frame;
        readonly ToolStrip strip;
        bool pending;
        public ActionsToolbar(Frame frame, ToolStrip strip)
        {
            this.frame = frame; this.strip = strip;
            foreach (Controller c in frame.Controllers)
            {
                c.Active.Changed += delegate { Schedule(); };
                foreach (ActionBase a in c.Actions) a.Changed += delegate { Schedule(); };
            }
            frame.ViewChanged += delegate { Schedule(); };
            strip.HandleCreated += delegate { Rebuild(); };
        }
        void Schedule()
        {
            if (!strip.IsHandleCreated) { Rebuild(); return; }
            if (pending) return;
            pending = true;
            strip.BeginInvoke((MethodInvoker)delegate { pending = false; Rebuild(); });
        }
        void Rebuild()
        {
            if (strip.IsDisposed) return;
            strip.Items.Clear();
            var actions = frame.Controllers.Where(c => c.Active.ResultValue).SelectMany(c => c.Actions)
                .Where(a => a.Active.ResultValue && a.Category != "ViewsNavigation").ToList();
            foreach (var group in actions.GroupBy(a => a.Category ?? "").OrderBy(g => g.Key == "Close" ? order.Length + 1 : Array.IndexOf(order, g.Key) < 0 ? order.Length : Array.IndexOf(order, g.Key)))
            {
                if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                foreach (ActionBase a in group) strip.Items.Add(CreateItem(a));
            }
        }
        ToolStripItem CreateItem(ActionBase a)
        {
            ToolStripItem item;
            var choice = a as SingleChoiceAction;
            if (choice != null)
            {
                var dd = new ToolStripDropDownButton(a.Caption + (choice.SelectedItem != null ? ": " + choice.SelectedItem.Caption : ""));
                AddChoices(choice, choice.Items, dd.DropDownItems);
                item = dd;
            }
            else
            {
                item = new ToolStripButton(a.Caption);
                item.Click += delegate
                {
                    Run(() => { if (a is SimpleAction) ((SimpleAction)a).DoExecute(); else if (a is PopupWindowShowAction) ((PopupWindowShowAction)a).DoExecute(); });
                };
            }
            item.Enabled = a.Enabled.ResultValue;
            item.ToolTipText = a.ToolTip ?? a.Caption;
            item.Name = a.Id;
            return item;
        }
        void AddChoices(SingleChoiceAction a, ChoiceActionItemCollection items, ToolStripItemCollection target)
        {
            foreach (ChoiceActionItem ci in items.Where(i => i.Active.ResultValue))
            {
                var mi = new ToolStripMenuItem(ci.Caption) { Enabled = ci.Enabled.ResultValue, Checked = a.SelectedItem == ci };
                if (ci.Items.Count > 0) AddChoices(a, ci.Items, mi.DropDownItems);
                else { ChoiceActionItem c = ci; mi.Click += delegate { Run(() => a.DoExecute(c)); }; }
                target.Add(mi);
            }
        }
        void Run(Action action)
        {
            var app = frame.Application as WinApplication;
            if (app != null) app.Execute(action); else action();
        }
    }

    static class WinViewItems
    {
        public static IEnumerable<ViewItem> CreateItems(DetailView view)
        {
            ModelViewInfo info = view.Info;
            ApplicationModel model = view.Application.Model;
            foreach (ModelMemberInfo m in info.Class.Members.Where(m => m.VisibleInDetailView && m.Browsable))
            {
                ModelViewItemInfo vi = info.Items.FirstOrDefault(i => i.PropertyName == m.Name);
                if (vi != null && !vi.Visible) continue;
                Type editorType = model.FindType(vi != null && vi.PropertyEditorType != null ? vi.PropertyEditorType : m.PropertyEditorType);
                if (editorType == null)
                {
                    Type t = Nullable.GetUnderlyingType(m.PropertyType) ?? m.PropertyType;
                    editorType = m.IsCollection ? typeof(ListPropertyEditor) : t == typeof(string) ? typeof(StringPropertyEditor)
                        : typeof(DevExpress.Persistent.BaseImpl.FileData).IsAssignableFrom(t) ? typeof(FileDataPropertyEditor)
                        : t == typeof(DateTime) ? typeof(DatePropertyEditor) : t == typeof(Type) ? typeof(TypePropertyEditor) : typeof(DefaultPropertyEditor);
                }
                var editor = (PropertyEditor)Activator.CreateInstance(editorType, view.ObjectType, m.CreateNode());
                if (vi != null && vi.Caption != null) editor.Caption = vi.Caption;
                yield return editor;
            }
            foreach (ModelViewItemInfo vi in info.Items.Where(i => i.ControlTypeName != null && i.Visible))
            {
                Type t = model.FindType(vi.ControlTypeName);
                if (t != null) yield return new ControlDetailItem(vi.Id, t) { Caption = vi.Caption };
            }
        }

        // One row per item: caption and editor; nested lists and control items take the full width.
        public static Control CreateLayout(DetailView view)
        {
            var items = view.Items;
            if (items.Count > 0 && items.All(i => i is ControlDetailItem) && items.Count == 1)
            {
                items[0].CreateControl();
                var c = (Control)items[0].Control;
                c.Dock = DockStyle.Fill;
                return c;
            }
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, ColumnCount = 2, Padding = new Padding(6) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (ViewItem item in items)
            {
                item.CreateControl();
                var c = item.Control as Control;
                if (c == null) continue;
                bool wide = item is ListPropertyEditor || item is ControlDetailItem;
                Label label = null;
                if (!wide || !string.IsNullOrEmpty(item.Caption))
                    label = new Label { Text = (item.Caption ?? "") + ":", AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(3, 6, 6, 3) };
                table.RowCount++;
                if (wide)
                {
                    if (label != null) { table.Controls.Add(label); table.SetColumnSpan(label, 2); table.RowCount++; }
                    c.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                    table.Controls.Add(c);
                    table.SetColumnSpan(c, 2);
                }
                else
                {
                    c.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    table.Controls.Add(label);
                    table.Controls.Add(c);
                }
                ViewItem it = item;
                Action apply = () => { c.Visible = it.Visible; if (label != null) label.Visible = it.Visible; };
                item.VisibleChanged += delegate { apply(); };
                apply();
            }
            for (int i = 0; i < table.RowCount; i++) table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            return table;
        }
    }
}

namespace DevExpress.ExpressApp.Win.Templates
{
    // The form of a window: navigation (main window), toolbar of actions, the view, status bar "StatusBar"; popups get OK/Cancel.
    public class XtraFormTemplateBase : XtraForm
    {
        readonly Panel viewHost = new Panel { Dock = DockStyle.Fill };
        readonly ToolStrip toolbar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
        readonly TreeView navigation;
        readonly Bar statusBar;
        readonly bool isPopup;
        bool closing;

        public XtraFormTemplateBase() { BarManager = new BarManager(); }
        public XtraFormTemplateBase(Window window, bool isMain, string acceptCaption, string cancelCaption) : this()
        {
            Window = window;
            window.Template = this;
            isPopup = acceptCaption != null;
            Size = isMain ? new Size(1100, 750) : new Size(800, 600);
            StartPosition = isMain ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
            Controls.Add(viewHost);
            if (isMain)
            {
                navigation = new TreeView { Dock = DockStyle.Left, Width = 220, HideSelection = false };
                navigation.NodeMouseClick += (s, e) => { if (e.Node.Nodes.Count == 0) ExecuteNavigation(e.Node); };
                navigation.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && navigation.SelectedNode != null) ExecuteNavigation(navigation.SelectedNode); };
                Controls.Add(new Splitter { Dock = DockStyle.Left });
                Controls.Add(navigation);
                FillNavigation();
            }
            if (isPopup)
            {
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                var cancel = new Button { Text = cancelCaption, DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = acceptCaption };
                ok.Click += delegate { if (CanAccept()) { DialogResult = DialogResult.OK; } };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                Controls.Add(buttons);
                CancelButton = cancel;
                var close = window.GetController<DevExpress.ExpressApp.Win.SystemModule.CloseWindowController>();
                if (close != null) close.CloseAction.Active.SetItemValue("Popup has Cancel", false);
            }
            Controls.Add(toolbar);
            new ActionsToolbar(window, toolbar);
            BarManager.Form = this;
            statusBar = new Bar(BarManager, "StatusBar");
            BarManager.StatusBar = statusBar;
            window.ViewChanged += delegate { ShowView(); };
            FormClosing += OnFormClosing;
            FormClosed += delegate { if (!isPopup) window.OnClosed(); };
            if (window.View == null) return;
            ShowView();
            var wtc = window.GetController<WindowTemplateController>();
            if (wtc != null && wtc.Active.ResultValue) wtc.UpdateWindowStatusMessages();
        }

        public BarManager BarManager { get; private set; }
        public Window Window { get; private set; }

        void ShowView()
        {
            viewHost.Controls.Clear();
            View view = Window.View;
            if (view == null) return;
            var c = (Control)view.CreateControls();
            c.Dock = DockStyle.Fill;
            viewHost.Controls.Add(c);
            UpdateCaption();
            view.CaptionChanged += delegate { UpdateCaption(); };
        }
        void UpdateCaption()
        {
            View view = Window.View;
            string app = Window.Application.Title ?? "";
            Text = view == null ? app : Window.IsMain ? app + " - " + view.Caption : view.Caption;
        }

        // Shows the messages as status bar items, keeping items that others added (e.g. "News").
        public void SetStatusMessages(IList<string> messages)
        {
            foreach (BarItemLink link in statusBar.ItemLinks.Cast<BarItemLink>().Where(l => l.Item.Tag == (object)statusBar).ToList())
                statusBar.ItemLinks.Remove(link);
            foreach (string m in messages)
                statusBar.ItemLinks.Add(new BarStaticItem { Caption = m, Tag = statusBar });
        }

        void FillNavigation()
        {
            var nav = Window.GetController<ShowNavigationItemController>();
            if (nav == null) return;
            navigation.Nodes.Clear();
            AddNodes(nav.ShowNavigationItemAction.Items, navigation.Nodes);
            navigation.ExpandAll();
        }
        static void AddNodes(ChoiceActionItemCollection items, TreeNodeCollection nodes)
        {
            foreach (ChoiceActionItem item in items.Where(i => i.Active.ResultValue))
            {
                var node = new TreeNode(item.Caption) { Tag = item, ForeColor = item.Enabled.ResultValue ? SystemColors.WindowText : SystemColors.GrayText };
                AddNodes(item.Items, node.Nodes);
                nodes.Add(node);
            }
        }
        void ExecuteNavigation(TreeNode node)
        {
            var item = (ChoiceActionItem)node.Tag;
            var nav = Window.GetController<ShowNavigationItemController>();
            if (item.Enabled.ResultValue) ((WinApplication)Window.Application).Execute(() => nav.ShowNavigationItemAction.DoExecute(item));
        }

        bool CanAccept()
        {
            var dv = Window.View as DetailView;
            if (dv == null) return true;
            try { Validator.RuleSet.Validate(dv.CurrentObject, DefaultContexts.Save); return true; }
            catch (Exception e) { ((WinApplication)Window.Application).HandleException(e); return false; }
        }

        // A root detail view with unsaved changes asks whether to save them.
        void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            View view = Window.View;
            if (isPopup || closing || !(view is DetailView) || !view.IsRoot || !view.ObjectSpace.IsModified) return;
            DialogResult r = MessageBox.Show("是否保存所做的修改？", Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel) { e.Cancel = true; return; }
            if (r == DialogResult.No) { view.ObjectSpace.Rollback(); return; }
            try { view.ObjectSpace.CommitChanges(); }
            catch (Exception ex) { e.Cancel = true; ((WinApplication)Window.Application).HandleException(ex); }
        }
    }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    public class RepositoryItemDateTimeEdit : RepositoryItemDateEdit
    {
        public RepositoryItemDateTimeEdit() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
    }

    public class GridListEditor : ListEditor
    {
        readonly ListView view;
        GridControl grid;
        GridView gridView;
        List<object> selected = new List<object>();
        object focused;
        public GridListEditor(ListView view) { this.view = view; }
        public GridView GridView { get { return gridView; } }

        public override object CreateControls()
        {
            grid = new GridControl { Dock = DockStyle.Fill };
            gridView = new GridView();
            gridView.GridControl = grid;
            // In this stub the grid stays read-only whatever the view's model says, unlike XAF,
            // whose grid list editor allows inline editing when the list view's AllowEdit is set.
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsSelection.MultiSelect = true;
            ApplicationModel model = view.Application.Model;
            ModelViewInfo info = view.Info;
            IEnumerable<ModelMemberInfo> members = info.ItemsFromModel
                ? info.Items.Where(i => i.Visible && i.PropertyName != null).Select(i => info.Class.FindMember(i.PropertyName)).Where(m => m != null)
                : info.Class.Members.Where(m => m.VisibleInListView && m.Browsable && !m.IsCollection);
            foreach (ModelMemberInfo m in members)
            {
                string field = m.Name;
                if (typeof(PersistentBase).IsAssignableFrom(m.PropertyType))
                {
                    string dp = model.GetClass(m.PropertyType).DefaultProperty;
                    if (dp != null) field += "." + dp;
                }
                ModelViewItemInfo vi = info.Items.FirstOrDefault(i => i.PropertyName == m.Name);
                var column = new GridColumn { FieldName = field, Caption = vi != null && vi.Caption != null ? vi.Caption : m.Caption, VisibleIndex = gridView.Columns.Count, Name = m.Name };
                column.DisplayFormat.FormatString = m.DisplayFormat;
                gridView.Columns.Add(column);
            }
            gridView.CustomColumnDisplayText += (s, e) => { if (e.Value is Enum) e.DisplayText = EnumCaption(e.Value); };
            gridView.SelectionChanged += delegate { Sync(); };
            gridView.FocusedRowChanged += delegate { Sync(); };
            gridView.DoubleClick += delegate { Sync(); if (focused != null) OnProcessSelectedItem(); };
            gridView.DataSourceChanged += delegate { Refocus(); };
            grid.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && focused != null) OnProcessSelectedItem(); };
            Control = grid;
            view.ObjectSpace.ObjectChanged += ObjectSpace_ObjectChanged;
            OnListChanged();
            return grid;
        }
        // A row shows the values its object has now: a change to a listed object (e.g. made in its own detail view) redraws the rows.
        void ObjectSpace_ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            if (grid == null || grid.IsDisposed || List == null || e.Object == null || !List.Contains(e.Object)) return;
            gridView.RefreshData();
        }
        public override void Dispose() { view.ObjectSpace.ObjectChanged -= ObjectSpace_ObjectChanged; base.Dispose(); }

        void Sync()
        {
            if (grid.Disposing || grid.IsDisposed) return; // a grid torn down (e.g. its popup closed) keeps the selection the user made
            var now = gridView.GetSelectedRows().Select(gridView.GetRow).Where(o => o != null).ToList();
            object f = gridView.GetFocusedRow();
            bool selChanged = !now.SequenceEqual(selected);
            selected = now;
            if (selChanged) OnSelectionChanged();
            if (f != focused) { focused = f; OnFocusedObjectChanged(); }
        }
        // After a reload (new instances) the focus stays on the same record and the selection holds the rows shown.
        void Refocus()
        {
            if (focused != null && List != null && !List.Contains(focused))
            {
                object key = view.ObjectSpace.GetKeyValue(focused);
                object same = List.Cast<object>().FirstOrDefault(o => Equals(view.ObjectSpace.GetKeyValue(o), key));
                if (same != null) { FocusedObject = same; return; }
            }
            Sync();
        }
        protected override void OnListChanged() { if (grid != null) grid.DataSource = List; }
        public override IList SelectedObjects { get { return selected.ToArray(); } }
        public override object FocusedObject
        {
            get { return focused; }
            set
            {
                if (gridView == null) return;
                for (int i = 0; i < gridView.RowCount; i++)
                    if (gridView.GetRow(i) == value) { gridView.FocusedRowHandle = i; break; }
                Sync();
            }
        }
        public override void Refresh() { if (gridView != null) gridView.RefreshData(); }
        // An enumeration value shows the caption of its member ([Custom("Caption", …)]), else the member name.
        internal static string EnumCaption(object value)
        {
            return DevExpress.ExpressApp.Utils.CaptionHelper.GetMemberCaption(value.GetType(), value.ToString());
        }
    }

    // The editor of DevExpress editors: makes the control, builds and sets up a repository item and applies it to the control.
    public class DXPropertyEditor : PropertyEditor
    {
        public DXPropertyEditor(Type objectType, DictionaryNode info) : base(objectType, info) { }
        protected override object CreateControlCore() { return new TextEdit(); }
        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        protected virtual void SetupRepositoryItem(RepositoryItem item)
        {
            var te = item as RepositoryItemTextEdit;
            if (te != null && !string.IsNullOrEmpty(EditMask) && !(item is RepositoryItemSpinEdit)) te.Mask.EditMask = EditMask;
        }
        protected override void OnControlCreated()
        {
            var edit = Control as IBaseEdit;
            if (edit != null)
            {
                RepositoryItem item = CreateRepositoryItem();
                if (item != null) { SetupRepositoryItem(item); edit.Properties.Assign(item); }
                edit.EditValueChanged += delegate { OnControlValueChanged(); };
            }
            base.OnControlCreated();
        }
        protected virtual object ToControlValue(object value) { return value; }
        protected override void ReadValueCore() { var e = Control as IBaseEdit; if (e != null) e.EditValue = ToControlValue(PropertyValue); }
        protected override object GetControlValueCore() { return ((IBaseEdit)Control).EditValue; }
        protected override void UpdateReadOnly(bool readOnly)
        {
            var e = Control as IBaseEdit;
            if (e != null) e.Properties.ReadOnly = readOnly; else if (Control is Control) ((Control)Control).Enabled = !readOnly;
        }
    }

    public class StringPropertyEditor : DXPropertyEditor
    {
        public StringPropertyEditor(Type objectType, DictionaryNode info) : base(objectType, info) { }
        string[] Predefined { get { string p = Info.GetAttributeValue("PredefinedValues"); return p == "" ? null : p.Split(';'); } }
        bool IsMemo
        {
            get { var s = Property == null ? null : (SizeAttribute)Attribute.GetCustomAttribute(Property, typeof(SizeAttribute)); return s != null && (s.Size == SizeAttribute.Unlimited || s.Size > 255); }
        }
        protected override object CreateControlCore()
        {
            if (Predefined != null) return new ComboBoxEdit();
            return IsMemo ? new MemoEdit { Height = 60 } : new TextEdit();
        }
        protected override RepositoryItem CreateRepositoryItem()
        {
            if (Predefined == null) return IsMemo ? new RepositoryItemMemoEdit() : new RepositoryItemTextEdit();
            var item = new RepositoryItemComboBox();
            foreach (string v in Predefined) item.Items.Add(v);
            return item;
        }
    }

    public class DatePropertyEditor : DXPropertyEditor
    {
        public DatePropertyEditor(Type objectType, DictionaryNode info) : base(objectType, info) { }
        protected override object CreateControlCore() { return new DateEdit(); }
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateTimeEdit(); }
        protected override void SetupRepositoryItem(RepositoryItem item)
        {
            var d = (RepositoryItemDateEdit)item;
            string mask = !string.IsNullOrEmpty(EditMask) ? EditMask : DisplayFormat != null && DisplayFormat.StartsWith("{0:") ? DisplayFormat.Substring(3).TrimEnd('}') : null;
            if (!string.IsNullOrEmpty(mask)) d.Mask.EditMask = mask;
        }
    }

    // Edits a Type property: a drop-down of the model's business classes that IsSuitableType accepts.
    public class TypePropertyEditor : DXPropertyEditor
    {
        public TypePropertyEditor(Type objectType, DictionaryNode info) : base(objectType, info) { }
        protected virtual bool IsSuitableType(Type type) { return true; }
        protected override object CreateControlCore() { return new ComboBoxEdit(); }
        protected override RepositoryItem CreateRepositoryItem()
        {
            var item = new RepositoryItemComboBox { TextEditStyle = TextEditStyles.DisableTextEditor };
            ApplicationModel model = View.Application.Model;
            foreach (Type t in model.Classes.Select(c => c.Type).Where(IsSuitableType).OrderBy(t => t.FullName)) item.Items.Add(t);
            return item;
        }
    }

    // Editors for numbers, booleans, enumerations, references to other objects and the rest (shown as text).
    class DefaultPropertyEditor : DXPropertyEditor
    {
        public DefaultPropertyEditor(Type objectType, DictionaryNode info) : base(objectType, info) { }
        Type T { get { return Nullable.GetUnderlyingType(MemberType) ?? MemberType; } }
        bool IsNumber { get { return T.IsPrimitive && T != typeof(bool) && T != typeof(char) || T == typeof(decimal); } }
        bool IsReference { get { return typeof(PersistentBase).IsAssignableFrom(T); } }
        protected override object CreateControlCore()
        {
            if (T == typeof(bool)) return new CheckEdit();
            if (IsNumber) return new SpinEdit();
            if (T.IsEnum)
            {
                var combo = new ComboBoxEdit { FormattingEnabled = true };
                combo.Format += (s, e) => { if (e.ListItem is Enum) e.Value = GridListEditor.EnumCaption(e.ListItem); };
                return combo;
            }
            if (IsReference) return new LookUpEdit();
            return new TextEdit();
        }
        protected override RepositoryItem CreateRepositoryItem()
        {
            if (T == typeof(bool)) return new RepositoryItemCheckEdit();
            if (IsNumber) return new RepositoryItemSpinEdit { IsFloatValue = T == typeof(decimal) || T == typeof(double) || T == typeof(float) };
            if (T.IsEnum)
            {
                var item = new RepositoryItemComboBox { TextEditStyle = TextEditStyles.DisableTextEditor };
                foreach (object v in Enum.GetValues(T)) item.Items.Add(v);
                return item;
            }
            if (IsReference) return new RepositoryItemLookUpEdit { DisplayMember = View.Application.Model.GetClass(T).DefaultProperty ?? "" };
            return new RepositoryItemTextEdit();
        }
        protected override void OnControlCreated()
        {
            var lookup = Control as LookUpEdit;
            if (lookup != null) lookup.QueryPopUp += delegate { ReadValue(); }; // a lookup's records are queried when its list opens
            base.OnControlCreated();
        }
        protected override void ReadValueCore()
        {
            var lookup = Control as LookUpEdit;
            if (lookup != null && CurrentObject != null)
            {
                var list = new ArrayList(GetLookupObjects());
                if (PropertyValue != null && !list.Contains(PropertyValue)) list.Insert(0, PropertyValue); // the current value shows even where the lookup's criteria leave it out
                lookup.Properties.DataSource = list;
            }
            base.ReadValueCore();
        }
        IList GetLookupObjects()
        {
            ModelMemberInfo m = View.Application.Model.GetClass(ObjectType).FindMember(PropertyName);
            if (m != null && m.DataSourceProperty != null)
                return DevExpress.Data.Filtering.Helpers.ExpressionEvaluator.GetPropertyValue(CurrentObject, m.DataSourceProperty) as IList ?? new ArrayList();
            var criteria = m == null || m.DataSourceCriteria == null ? null : DevExpress.Data.Filtering.CriteriaOperator.Parse(m.DataSourceCriteria);
            return View.ObjectSpace.GetObjects(T, criteria);
        }
        protected override object ToControlValue(object value)
        {
            if (value is TimeSpan) return ((TimeSpan)value).ToString(@"hh\:mm", CultureInfo.InvariantCulture);
            if (Control is TextEdit && value != null && !(value is string)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            return value;
        }
        protected override object GetControlValueCore()
        {
            object v = base.GetControlValueCore();
            if (T == typeof(TimeSpan)) return TimeSpan.Parse((string)v, CultureInfo.InvariantCulture);
            if (Control is TextEdit && T != typeof(string) && !(v is string && T.IsInstanceOfType(v))) return Convert.ChangeType(v, T, CultureInfo.CurrentCulture);
            return v;
        }
        protected override void UpdateReadOnly(bool readOnly)
        {
            bool editable = T == typeof(bool) || IsNumber || T.IsEnum || IsReference || T == typeof(TimeSpan) || T == typeof(char);
            base.UpdateReadOnly(readOnly || !editable || Property == null || !Property.CanWrite);
        }
    }

    // A FileData property: the file's name with 打开 (a file on disk becomes a new FileData with its name, size and content),
    // 另存为 (writes the content to a file) and 清除 (no file).
    public class FileDataPropertyEditor : PropertyEditor
    {
        TextBox fileName;
        Button open, saveAs, clear;
        DevExpress.Persistent.BaseImpl.FileData newValue;
        public FileDataPropertyEditor(Type objectType, DictionaryNode info) : base(objectType, info) { }
        DevExpress.Persistent.BaseImpl.FileData File { get { return PropertyValue as DevExpress.Persistent.BaseImpl.FileData; } }
        protected override object CreateControlCore()
        {
            var panel = new Panel { Height = 26 };
            fileName = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
            open = new Button { Text = "打开...", Dock = DockStyle.Right, Width = 70 };
            saveAs = new Button { Text = "另存为...", Dock = DockStyle.Right, Width = 80 };
            clear = new Button { Text = "清除", Dock = DockStyle.Right, Width = 60 };
            open.Click += delegate { Run(() => { using (var d = new OpenFileDialog()) if (d.ShowDialog(fileName.FindForm()) == DialogResult.OK) LoadFile(d.FileName); }); };
            saveAs.Click += delegate
            {
                Run(() => { using (var d = new SaveFileDialog { FileName = File == null ? "" : File.FileName }) if (d.ShowDialog(fileName.FindForm()) == DialogResult.OK) SaveFile(d.FileName); });
            };
            clear.Click += delegate { Run(ClearFile); };
            panel.Controls.Add(fileName);
            panel.Controls.Add(open);
            panel.Controls.Add(saveAs);
            panel.Controls.Add(clear);
            return panel;
        }
        // The file at path becomes the property's value: a new FileData in the view's object space.
        public void LoadFile(string path)
        {
            if (CurrentObject == null || !AllowEdit.ResultValue) return;
            var file = View.ObjectSpace.CreateObject<DevExpress.Persistent.BaseImpl.FileData>();
            using (var stream = System.IO.File.OpenRead(path)) file.LoadFromStream(System.IO.Path.GetFileName(path), stream);
            Store(file);
        }
        // Writes the content of the property's file to path.
        public void SaveFile(string path)
        {
            if (File == null || File.IsEmpty) return;
            using (var stream = System.IO.File.Create(path)) File.SaveToStream(stream);
        }
        public void ClearFile() { if (CurrentObject != null && AllowEdit.ResultValue) Store(null); }
        void Store(DevExpress.Persistent.BaseImpl.FileData file)
        {
            newValue = file;
            OnControlValueChanged();
            ReadValue();
        }
        void Run(Action action)
        {
            var app = View == null ? null : View.Application as WinApplication;
            if (app != null) app.Execute(action); else action();
        }
        protected override void ReadValueCore()
        {
            var file = File;
            fileName.Text = file == null ? "" : file.FileName ?? "";
            saveAs.Enabled = file != null && !file.IsEmpty;
            clear.Enabled = AllowEdit.ResultValue && file != null;
        }
        protected override object GetControlValueCore() { return newValue; }
        protected override void UpdateReadOnly(bool readOnly)
        {
            open.Enabled = !readOnly;
            clear.Enabled = !readOnly && File != null;
        }
    }

    // A collection property shown as a nested list view with its own frame and actions.
    public class ListPropertyEditor : PropertyEditor
    {
        NestedFrame frame;
        PropertyCollectionSource source;
        public ListPropertyEditor(Type objectType, DictionaryNode info) : base(objectType, info) { }
        public Frame Frame { get { return frame; } }
        public ListView ListView { get { return frame == null ? null : (ListView)frame.View; } }
        protected override object CreateControlCore()
        {
            XafApplication app = View.Application;
            ModelViewInfo info = app.Model.FindView(app.Model.GetNestedListViewId(Property.DeclaringType, PropertyName));
            source = new PropertyCollectionSource(View.ObjectSpace, info.Class.Type, CurrentObject, PropertyName);
            frame = app.CreateNestedFrame(this);
            var lv = new ListView(app, info, source, false);
            frame.SetView(lv);
            var panel = new Panel { Height = 220 };
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
            var c = (Control)lv.CreateControls();
            c.Dock = DockStyle.Fill;
            panel.Controls.Add(c);
            panel.Controls.Add(strip);
            new Win.ActionsToolbar(frame, strip);
            return panel;
        }
        protected override void OnCurrentObjectChanged() { if (source != null) source.MasterObject = CurrentObject; }
        protected override void ReadValueCore() { }
        protected override object GetControlValueCore() { return PropertyValue; }
        protected override void UpdateReadOnly(bool readOnly)
        {
            if (ListView == null) return;
            ListView.AllowNew.SetItemValue("Master read only", !readOnly);
            ListView.AllowDelete.SetItemValue("Master read only", !readOnly);
        }
        public override void Dispose() { if (frame != null) frame.Dispose(); }
    }
}

namespace DevExpress.ExpressApp.Win.Utils { internal static class NamespacePlaceholder { } }
namespace DevExpress.ExpressApp.Win.Core { internal static class NamespacePlaceholder { } }
