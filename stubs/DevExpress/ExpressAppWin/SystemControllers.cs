// Stand-in for the standard XAF controllers (namespaces DevExpress.ExpressApp.SystemModule, .Win.SystemModule, .Reports.Win): navigation, new/delete/save, list filters, window status messages, report preview.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Win.Templates;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace DevExpress.ExpressApp.SystemModule
{
    public class CustomShowNavigationItemEventArgs : EventArgs
    {
        public CustomShowNavigationItemEventArgs(SingleChoiceActionExecuteEventArgs actionArguments) { ActionArguments = actionArguments; }
        public SingleChoiceActionExecuteEventArgs ActionArguments { get; private set; }
        public bool Handled { get; set; }
    }

    // The navigation of the main window: groups and items from the model; an item shows its view in the main window.
    public class ShowNavigationItemController : WindowController
    {
        public ShowNavigationItemController()
        {
            TargetWindowType = WindowType.Main;
            ShowNavigationItemAction = new SingleChoiceAction(this, "ShowNavigationItem", "ViewsNavigation") { Caption = "导航" };
            ShowNavigationItemAction.Execute += ShowNavigationItemAction_Execute;
        }
        public SingleChoiceAction ShowNavigationItemAction { get; private set; }
        public event EventHandler<CustomShowNavigationItemEventArgs> CustomShowNavigationItem;

        protected override void OnFrameAssigned()
        {
            base.OnFrameAssigned();
            var w = Frame as Window;
            if (w == null || !w.IsMain) return;
            ShowNavigationItemAction.Items.Clear();
            AddItems(Application.Model.NavigationItems, ShowNavigationItemAction.Items);
        }
        void AddItems(IEnumerable<ModelNavigationItem> source, ChoiceActionItemCollection target)
        {
            foreach (ModelNavigationItem n in source.Where(n => n.Visible))
            {
                var item = new ChoiceActionItem(n.Id, n.Caption, n.ViewId == null ? null : new ViewShortcut(n.ViewId, n.ObjectKey));
                ModelViewInfo view = Application.Model.FindView(n.ViewId);
                if (view != null) item.Enabled.SetItemValue("Security", SecuritySystem.IsGranted(new ObjectAccessPermission(view.Class.Type, ObjectAccess.Navigate)));
                AddItems(n.Items, item.Items);
                target.Add(item);
            }
        }
        public ChoiceActionItem FindItem(string id)
        {
            return string.IsNullOrEmpty(id) ? null : ShowNavigationItemAction.Items.Find(id, ChoiceActionItemFindType.Recursive, ChoiceActionItemFindTarget.Any);
        }
        public ChoiceActionItem FirstLeaf()
        {
            ChoiceActionItem item = ShowNavigationItemAction.Items.FirstOrDefault();
            while (item != null && item.Items.Count > 0) item = item.Items[0];
            return item;
        }

        void ShowNavigationItemAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            var args = new CustomShowNavigationItemEventArgs(e);
            if (CustomShowNavigationItem != null) CustomShowNavigationItem(this, args);
            if (args.Handled) return;
            var shortcut = e.SelectedChoiceActionItem == null ? null : e.SelectedChoiceActionItem.Data as ViewShortcut;
            if (shortcut == null) return;
            e.ShowViewParameters.CreatedView = Application.ProcessShortcut(shortcut);
            e.ShowViewParameters.TargetWindow = TargetWindow.Current;
        }
    }

    public class CustomizeWindowStatusMessagesEventArgs : EventArgs
    {
        public CustomizeWindowStatusMessagesEventArgs(List<string> statusMessages) { StatusMessages = statusMessages; }
        public List<string> StatusMessages { get; private set; }
    }

    // Puts the window caption and the status messages (user name plus what handlers add) on the window's template.
    public class WindowTemplateController : WindowController
    {
        public event EventHandler<CustomizeWindowStatusMessagesEventArgs> CustomizeWindowStatusMessages;
        protected override void OnActivated()
        {
            base.OnActivated();
            Frame.ViewChanged += delegate { UpdateWindowStatusMessages(); };
        }
        public void UpdateWindowStatusMessages()
        {
            var messages = new List<string>();
            if (!string.IsNullOrEmpty(SecuritySystem.CurrentUserName)) messages.Add("用户：" + SecuritySystem.CurrentUserName);
            if (CustomizeWindowStatusMessages != null) CustomizeWindowStatusMessages(this, new CustomizeWindowStatusMessagesEventArgs(messages));
            var template = Frame.Template as XtraFormTemplateBase;
            if (template != null) template.SetStatusMessages(messages);
        }
    }

    // Save and Save-and-close for root detail views.
    public class DetailViewController : ViewController
    {
        public DetailViewController()
        {
            TargetViewType = ViewType.DetailView;
            TargetViewNesting = Nesting.Root;
            SaveAction = new SimpleAction(this, "Save", "Save") { Caption = "保存" };
            SaveAndCloseAction = new SimpleAction(this, "SaveAndClose", "Save") { Caption = "保存并关闭" };
            SaveAction.Execute += delegate { Save(); };
            SaveAndCloseAction.Execute += delegate { Save(); View.Close(); };
        }
        public SimpleAction SaveAction { get; private set; }
        public SimpleAction SaveAndCloseAction { get; private set; }
        protected override void OnActivated()
        {
            base.OnActivated();
            SaveAndCloseAction.Active.SetItemValue("Not in main window", !(Frame is Window && ((Window)Frame).IsMain));
            UpdateEnabled();
            View.AllowChanged += delegate { UpdateEnabled(); };
        }
        void UpdateEnabled()
        {
            bool granted = ((DetailView)View).IsSaveGranted;
            SaveAction.Enabled.SetItemValue("AllowEdit", View.AllowEdit.ResultValue && granted);
            SaveAndCloseAction.Enabled.SetItemValue("AllowEdit", View.AllowEdit.ResultValue && granted);
        }
        void Save() { View.ObjectSpace.CommitChanges(); View.Refresh(); }
    }

    // New: a new object of the view's type (or a descendant) in a detail view of its own object space;
    // in a nested list the object joins the master's collection and object space.
    public class NewObjectViewController : ViewController
    {
        public NewObjectViewController()
        {
            NewObjectAction = new SingleChoiceAction(this, "New", "ObjectsCreation") { Caption = "新建" };
            NewObjectAction.Execute += NewObjectAction_Execute;
        }
        public SingleChoiceAction NewObjectAction { get; private set; }
        protected override void OnActivated()
        {
            base.OnActivated();
            View.AllowChanged += delegate { UpdateActionState(); };
            UpdateActionState();
        }
        protected virtual void UpdateActionState()
        {
            NewObjectAction.Items.Clear();
            var ov = View as ObjectView;
            if (ov == null) { NewObjectAction.Active.SetItemValue("ObjectView", false); return; }
            var types = typeof(PersistentPermission).IsAssignableFrom(ov.ObjectType) ? PermissionEditing.Types
                : new[] { ov.ObjectType }.Concat(Application.Model.Classes.Select(c => c.Type).Where(t => t != ov.ObjectType && ov.ObjectType.IsAssignableFrom(t)))
                .Where(t => !t.IsAbstract);
            foreach (Type t in types)
            {
                var item = new ChoiceActionItem(t.FullName, Application.Model.GetClass(t).Caption, t);
                item.Enabled.SetItemValue("Security", SecuritySystem.IsGranted(new ObjectAccessPermission(t, ObjectAccess.Create)));
                NewObjectAction.Items.Add(item);
            }
            NewObjectAction.Active.SetItemValue("AllowNew", View.AllowNew.ResultValue);
        }
        void NewObjectAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            Type type = e.SelectedChoiceActionItem != null ? (Type)e.SelectedChoiceActionItem.Data : ((ObjectView)View).ObjectType;
            var lv = View as ListView;
            if (lv != null && typeof(System.Security.IPermission).IsAssignableFrom(type)) { PermissionEditing.Edit(Application, lv, null, (System.Security.IPermission)Activator.CreateInstance(type, true)); return; }
            if (lv != null && !lv.IsRoot)
            {
                object obj = View.ObjectSpace.CreateObject(type);
                lv.CollectionSource.Add(obj);
                e.ShowViewParameters.CreatedView = Application.CreateDetailView(View.ObjectSpace, obj, false);
            }
            else
            {
                ObjectSpace os = Application.CreateObjectSpace();
                e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, os.CreateObject(type));
            }
            e.ShowViewParameters.TargetWindow = TargetWindow.NewWindow;
        }
    }

    // Delete: removes the selected objects; root views commit at once.
    public class DeleteObjectsViewController : ViewController
    {
        public DeleteObjectsViewController()
        {
            DeleteAction = new SimpleAction(this, "Delete", "Edit") { Caption = "删除", ConfirmationMessage = "确定要删除选中的记录吗？" };
            DeleteAction.Execute += DeleteAction_Execute;
        }
        public SimpleAction DeleteAction { get; private set; }
        protected override void OnActivated()
        {
            base.OnActivated();
            View.AllowChanged += delegate { Update(); };
            View.SelectionChanged += delegate { Update(); };
            Update();
        }
        void Update()
        {
            DeleteAction.Active.SetItemValue("AllowDelete", View.AllowDelete.ResultValue);
            DeleteAction.Enabled.SetItemValue("Security", SecuritySystem.IsGranted(new ObjectAccessPermission(((ObjectView)View).ObjectType, ObjectAccess.Delete)));
            DeleteAction.Enabled.SetItemValue("Selection", View.SelectedObjects.Count > 0 && !(View is DetailView && View.ObjectSpace.IsNewObject(View.CurrentObject)));
        }
        void DeleteAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            var objects = e.SelectedObjects.Cast<object>().ToList();
            var lv = View as ListView;
            if (lv != null && !lv.IsRoot) foreach (object o in objects) lv.CollectionSource.Remove(o);
            View.ObjectSpace.Delete(objects);
            if (!View.IsRoot) return;
            try { View.ObjectSpace.CommitChanges(); }
            catch { View.ObjectSpace.Rollback(); View.Refresh(); throw; }
            if (View is DetailView) View.Close(); else View.Refresh();
        }
    }

    // Double click (or Enter) on a list row opens the object's detail view.
    public class ListViewProcessCurrentObjectController : ViewController
    {
        public ListViewProcessCurrentObjectController() { TargetViewType = ViewType.ListView; }
        protected override void OnActivated()
        {
            base.OnActivated();
            ((ListView)View).ProcessSelectedItem += delegate { ShowObject(); };
        }
        public event EventHandler<HandledEventArgs> CustomProcessSelectedItem;
        void ShowObject()
        {
            var args = new HandledEventArgs();
            if (CustomProcessSelectedItem != null) CustomProcessSelectedItem(this, args);
            if (args.Handled) return;
            object current = View.CurrentObject;
            if (current == null) return;
            var row = current as PersistentPermission;
            if (row != null && row.Permission != null) { PermissionEditing.Edit(Application, (ListView)View, row, row.Permission); return; }
            DetailView dv;
            if (View.IsRoot)
            {
                ObjectSpace os = Application.CreateObjectSpace();
                dv = Application.CreateDetailView(os, os.GetObject(current));
            }
            else dv = Application.CreateDetailView(View.ObjectSpace, current, false);
            Application.ShowViewStrategy.ShowView(new ShowViewParameters(dv) { TargetWindow = TargetWindow.NewWindow }, new ShowViewSource(Frame, null));
        }
    }

    // A permission row is edited in a popup detail view of a copy of its permission; OK stores the copy (a new one joins the list).
    static class PermissionEditing
    {
        public static readonly Type[] Types = { typeof(ObjectAccessPermission), typeof(EditModelPermission) };
        public static void Edit(XafApplication app, ListView list, PersistentPermission row, System.Security.IPermission permission)
        {
            System.Security.IPermission copy = permission.Copy();
            app.Model.GetClass(copy.GetType());
            DetailView dv = app.CreateDetailView(list.ObjectSpace, copy, false);
            dv.AllowNew.SetItemValue("Permission", false);
            dv.AllowDelete.SetItemValue("Permission", false);
            using (Window popup = app.CreatePopupWindow(dv))
                if (!app.ShowViewStrategy.ShowPopup(popup, null, null)) return;
            if (row == null) { row = list.ObjectSpace.CreateObject<PersistentPermission>(); list.CollectionSource.Add(row); }
            row.Permission = copy;
            if (list.IsRoot) list.ObjectSpace.CommitChanges();
            list.Refresh();
        }
    }

    // Link and Unlink in a nested list of a collection that does not aggregate its objects: Link offers the objects not yet in it
    // in a popup list and adds those selected on OK; Unlink takes the selected ones out of the collection.
    public class LinkUnlinkViewController : ViewController
    {
        public LinkUnlinkViewController()
        {
            TargetViewType = ViewType.ListView;
            TargetViewNesting = Nesting.Nested;
            LinkAction = new PopupWindowShowAction(this, "Link", "Link") { Caption = "链接" };
            UnlinkAction = new SimpleAction(this, "Unlink", "Link") { Caption = "取消链接" };
            LinkAction.CustomizePopupWindowParams += (s, e) =>
            {
                var list = (ListView)View;
                var source = new CollectionSource(ObjectSpace, list.ObjectType);
                source.Criteria["Not linked"] = new UnaryOperator(UnaryOperatorType.Not, new InOperator("Oid", list.CollectionSource.List.Cast<object>().Select(ObjectSpace.GetKeyValue).ToList()));
                e.View = Application.CreateListView(Application.FindLookupListViewId(list.ObjectType), source, false);
                e.View.AllowDelete.SetItemValue("Link", false);
            };
            LinkAction.Execute += (s, e) => { foreach (object o in e.PopupWindowView.SelectedObjects) ((ListView)View).CollectionSource.Add(o); };
            UnlinkAction.Execute += (s, e) => { foreach (object o in e.SelectedObjects) ((ListView)View).CollectionSource.Remove(o); };
        }
        public PopupWindowShowAction LinkAction { get; private set; }
        public SimpleAction UnlinkAction { get; private set; }
        protected override void OnActivated()
        {
            base.OnActivated();
            var source = ((ListView)View).CollectionSource as PropertyCollectionSource;
            var p = source == null || source.MasterObject == null ? null : DevExpress.ExpressApp.Utils.CaptionHelper.FindProperty(source.MasterObject.GetType(), source.PropertyName);
            bool link = p != null && !p.IsDefined(typeof(DevExpress.Xpo.AggregatedAttribute), true);
            LinkAction.Active.SetItemValue("Association", link);
            UnlinkAction.Active.SetItemValue("Association", link);
            View.AllowChanged += delegate { Update(); };
            View.SelectionChanged += delegate { Update(); };
            Update();
        }
        void Update()
        {
            LinkAction.Enabled.SetItemValue("AllowNew", View.AllowNew.ResultValue);
            UnlinkAction.Enabled.SetItemValue("Selection", View.AllowDelete.ResultValue && View.SelectedObjects.Count > 0);
        }
    }

    // The list filters of [ListViewFilter] attributes; the selected one is the "SetFilterAction" criteria of the list.
    public class FilterController : ViewController
    {
        public FilterController()
        {
            TargetViewType = ViewType.ListView;
            SetFilterAction = new SingleChoiceAction(this, "SetFilter", "Filters") { Caption = "过滤" };
            SetFilterAction.Execute += (s, e) => SetFilterAction.SelectedItem = e.SelectedChoiceActionItem;
            SetFilterAction.SelectedItemChanged += delegate { ApplyFilter(); };
        }
        public SingleChoiceAction SetFilterAction { get; private set; }
        protected override void OnActivated()
        {
            base.OnActivated();
            SetFilterAction.Items.Clear();
            var filters = ((ObjectView)View).ObjectType.GetCustomAttributes(typeof(ListViewFilterAttribute), true).Cast<ListViewFilterAttribute>().OrderBy(f => f.Index).ToList();
            foreach (ListViewFilterAttribute f in filters) SetFilterAction.Items.Add(new ChoiceActionItem(f.Id, f.Caption, f.Criteria));
            SetFilterAction.Active.SetItemValue("HasFilters", filters.Count > 0);
            ListViewFilterAttribute def = filters.FirstOrDefault(f => f.Default);
            SetFilterAction.SelectedItem = def == null ? null : SetFilterAction.Items.Find(def.Id, ChoiceActionItemFindType.NonRecursive, ChoiceActionItemFindTarget.Any);
            ApplyFilter();
        }
        void ApplyFilter()
        {
            var lv = View as ListView;
            if (lv == null || !Active.ResultValue) return;
            ChoiceActionItem item = SetFilterAction.SelectedItem;
            lv.CollectionSource.Criteria["SetFilterAction"] = item == null ? null : CriteriaOperator.Parse(item.Data as string);
        }
    }
}

namespace DevExpress.ExpressApp.Win.SystemModule
{
    public class WinNewObjectViewController : DevExpress.ExpressApp.SystemModule.NewObjectViewController { }

    // Close (关闭) on every window other than the main one; it closes the window as its title bar would.
    public class CloseWindowController : WindowController
    {
        public CloseWindowController()
        {
            TargetWindowType = WindowType.Child;
            CloseAction = new SimpleAction(this, "Close", "Close") { Caption = "关闭" };
            CloseAction.Execute += delegate { Window.Close(); };
        }
        public SimpleAction CloseAction { get; private set; }
    }
}

namespace DevExpress.ExpressApp.Reports.Win
{
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using DevExpress.ExpressApp.Win;
    using DevExpress.Persistent.BaseImpl;

    public class CustomShowPreviewEventArgs : HandledEventArgs
    {
        public CustomShowPreviewEventArgs(XafReport report, ReportParametersObjectBase parameters) { Report = report; ParametersObject = parameters; }
        public XafReport Report { get; private set; }
        public ReportParametersObjectBase ParametersObject { get; private set; }
    }

    // Runs a report: asks for its parameters object (validated in context "PreviewReport"), raises CustomShowPreview, then
    // previews the rows. Reports are run from the report list (action or double click) and, when in-place, from list views
    // of their data type for the selected objects.
    public class WinReportServiceController : ViewController
    {
        public WinReportServiceController()
        {
            ExecuteReportAction = new SimpleAction(this, "ExecuteReport", "Reports") { Caption = "预览报表", TargetObjectType = typeof(IReportData) };
            ExecuteReportAction.Execute += (s, e) => { if (e.CurrentObject is IReportData) ShowPreview((IReportData)e.CurrentObject); };
            ShowInReportAction = new SingleChoiceAction(this, "ShowInReport", "Reports") { Caption = "报表", TargetViewType = ViewType.ListView };
            ShowInReportAction.Execute += (s, e) => ShowPreview((IReportData)e.SelectedChoiceActionItem.Data, e.SelectedObjects);
        }
        public SimpleAction ExecuteReportAction { get; private set; }
        public SingleChoiceAction ShowInReportAction { get; private set; }
        public event EventHandler<CustomShowPreviewEventArgs> CustomShowPreview;

        protected override void OnActivated()
        {
            base.OnActivated();
            var process = Frame.GetController<DevExpress.ExpressApp.SystemModule.ListViewProcessCurrentObjectController>();
            if (process != null) process.CustomProcessSelectedItem += Process_CustomProcessSelectedItem;
            ShowInReportAction.Items.Clear();
            var names = new List<string>();
            if (View is ListView) for (Type t = ((ListView)View).ObjectType; t != null; t = t.BaseType) names.Add(t.FullName);
            IList reports = names.Count == 0 ? new object[0] : View.ObjectSpace.GetObjects(typeof(ReportData), CriteriaOperator.And(new InOperator("DataTypeName", names), new BinaryOperator("IsInplaceReport", true)));
            foreach (ReportData r in reports) ShowInReportAction.Items.Add(new ChoiceActionItem(r.Name, r.Name, r));
            ShowInReportAction.Active.SetItemValue("HasInplaceReports", reports.Count > 0);
        }
        protected override void OnDeactivated()
        {
            var process = Frame.GetController<DevExpress.ExpressApp.SystemModule.ListViewProcessCurrentObjectController>();
            if (process != null) process.CustomProcessSelectedItem -= Process_CustomProcessSelectedItem;
            base.OnDeactivated();
        }
        void Process_CustomProcessSelectedItem(object sender, HandledEventArgs e)
        {
            var report = View.CurrentObject as IReportData;
            if (report == null) return;
            e.Handled = true;
            ShowPreview(report);
        }

        public void ShowPreview(IReportData reportData) { ShowPreview(reportData, null); }
        void ShowPreview(IReportData reportData, IList inplaceObjects)
        {
            XafReport report = reportData.LoadXtraReport();
            ObjectSpace os = Application.CreateObjectSpace();
            ReportParametersObjectBase parameters = null;
            if (report.ParametersObjectType != null)
            {
                parameters = (ReportParametersObjectBase)Activator.CreateInstance(report.ParametersObjectType, os.Session);
                while (true)
                {
                    DetailView dv = Application.CreateDetailView(os, parameters, false);
                    dv.Caption = reportData.ReportName;
                    dv.AllowNew.SetItemValue("ReportParameters", false);
                    dv.AllowDelete.SetItemValue("ReportParameters", false);
                    using (Window popup = Application.CreatePopupWindow(dv))
                        if (!Application.ShowViewStrategy.ShowPopup(popup, "预览", "取消")) return;
                    try { Validator.RuleSet.Validate(parameters, "PreviewReport"); break; }
                    catch (ValidationException e) { var app = Application as WinApplication; if (app == null) throw; app.HandleException(e); }
                }
            }
            var args = new CustomShowPreviewEventArgs(report, parameters);
            if (CustomShowPreview != null) CustomShowPreview(this, args);
            if (args.Handled) return;
            IList objects = inplaceObjects == null ? null : inplaceObjects.Cast<object>().Select(os.GetObject).ToList();
            var form = new ReportPreviewForm(report, report.CreateDataTable(os, parameters, objects));
            form.Show(Application.MainWindow == null ? null : Application.MainWindow.Template as Form);
        }
    }

    // The preview: the title, then the rows under a header line per group when the layout groups, and the row count.
    public class ReportPreviewForm : Form
    {
        /// <summary>
        /// The preview in this stub is a plain WinForms list of the report's data table rows, with
        /// group headers and a row count. XAF shows the XtraReports layout in a print preview
        /// window instead.
        /// </summary>
        public ReportPreviewForm(XafReport report, DataTable table)
        {
            Report = report;
            Table = table;
            Text = report.Title ?? report.ReportName;
            Size = new Size(1000, 650);
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            bool grouped = report.GroupColumn != null;
            var list = new System.Windows.Forms.ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true, GridLines = true, ShowGroups = grouped };
            int first = grouped ? 1 : 0;
            for (int i = first; i < table.Columns.Count; i++) list.Columns.Add(table.Columns[i].ColumnName.TrimEnd());
            ListViewGroup group = null;
            foreach (DataRow row in table.Rows)
            {
                if (grouped && (group == null || !Equals(group.Tag, row[0])))
                {
                    object key = row[0];
                    int count = table.Rows.Cast<DataRow>().Count(r => Equals(r[0], key));
                    list.Groups.Add(group = new ListViewGroup(table.Columns[0].ColumnName.TrimEnd() + "：" + Convert.ToString(key) + "（" + count + "）") { Tag = key });
                }
                var item = new ListViewItem(row.ItemArray.Skip(first).Select(v => Convert.ToString(v)).ToArray()) { Group = group };
                list.Items.Add(item);
            }
            list.AutoResizeColumns(table.Rows.Count > 0 ? ColumnHeaderAutoResizeStyle.ColumnContent : ColumnHeaderAutoResizeStyle.HeaderSize);
            foreach (ColumnHeader c in list.Columns) c.Width = Math.Max(c.Width, TextRenderer.MeasureText(c.Text, list.Font).Width + 16);
            Controls.Add(list);
            Controls.Add(new Label { Text = Text, Dock = DockStyle.Top, Height = 44, TextAlign = ContentAlignment.MiddleCenter, Font = new Font(Font.FontFamily, 16, FontStyle.Bold) });
            Controls.Add(new Label { Text = "共 " + table.Rows.Count + " 条记录", Dock = DockStyle.Bottom, Height = 24, TextAlign = ContentAlignment.MiddleLeft });
        }
        public XafReport Report { get; private set; }
        public DataTable Table { get; private set; }
    }
}
