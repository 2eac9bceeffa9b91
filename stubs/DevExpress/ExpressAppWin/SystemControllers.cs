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
            SaveAction.Enabled.SetItemValue("AllowEdit", View.AllowEdit.ResultValue);
            SaveAndCloseAction.Enabled.SetItemValue("AllowEdit", View.AllowEdit.ResultValue);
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
            var types = new[] { ov.ObjectType }.Concat(Application.Model.Classes.Select(c => c.Type).Where(t => t != ov.ObjectType && ov.ObjectType.IsAssignableFrom(t)))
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
        void ShowObject()
        {
            object current = View.CurrentObject;
            if (current == null) return;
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
}

namespace DevExpress.ExpressApp.Reports.Win
{
    public class CustomShowPreviewEventArgs : HandledEventArgs
    {
        public CustomShowPreviewEventArgs(XafReport report, ReportParametersObjectBase parameters) { Report = report; ParametersObject = parameters; }
        public XafReport Report { get; private set; }
        public ReportParametersObjectBase ParametersObject { get; private set; }
    }

    // Runs the selected report: asks for its parameters object (validated in context "PreviewReport"), then previews the rows.
    public class WinReportServiceController : ViewController
    {
        public WinReportServiceController()
        {
            TargetObjectType = typeof(IReportData);
            ExecuteReportAction = new SimpleAction(this, "ExecuteReport", "Reports") { Caption = "预览报表" };
            ExecuteReportAction.Execute += (s, e) => { if (e.CurrentObject is IReportData) ShowPreview((IReportData)e.CurrentObject); };
        }
        public SimpleAction ExecuteReportAction { get; private set; }
        public event EventHandler<CustomShowPreviewEventArgs> CustomShowPreview;

        public void ShowPreview(IReportData reportData)
        {
            XafReport report = reportData.LoadXtraReport();
            ObjectSpace os = Application.CreateObjectSpace();
            ReportParametersObjectBase parameters = null;
            if (report.ParametersObjectType != null)
            {
                parameters = (ReportParametersObjectBase)Activator.CreateInstance(report.ParametersObjectType, os.Session);
                DetailView dv = Application.CreateDetailView(os, parameters);
                dv.Caption = reportData.ReportName;
                using (Window popup = Application.CreatePopupWindow(dv))
                    while (true)
                    {
                        if (!Application.ShowViewStrategy.ShowPopup(popup, "预览", "取消")) return;
                        RuleSetValidationResult r = Validator.RuleSet.ValidateTarget(parameters, "PreviewReport");
                        if (r.IsValid) break;
                        MessageBox.Show(r.GetFormattedErrorMessage(), reportData.ReportName);
                    }
            }
            var args = new CustomShowPreviewEventArgs(report, parameters);
            if (CustomShowPreview != null) CustomShowPreview(this, args);
            if (args.Handled) return;
            var table = report.CreateDataTable(os, parameters);
            var form = new Form { Text = report.Title ?? reportData.ReportName, Size = new System.Drawing.Size(900, 600) };
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
            form.Controls.Add(grid);
            form.Show(Application.MainWindow == null ? null : Application.MainWindow.Template as Form);
        }
    }
}
