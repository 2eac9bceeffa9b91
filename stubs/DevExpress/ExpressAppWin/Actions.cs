// Stand-in for DevExpress XAF actions (namespace DevExpress.ExpressApp.Actions): actions hold their settings and targets and raise Execute for the frame's current selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.ExpressApp.Actions
{
    public class ActionBaseEventArgs : EventArgs
    {
        public ActionBaseEventArgs(ActionBase action) { Action = action; ShowViewParameters = new ShowViewParameters(); }
        public ActionBase Action { get; private set; }
        public ShowViewParameters ShowViewParameters { get; private set; }
    }

    public class SimpleActionExecuteEventArgs : ActionBaseEventArgs
    {
        public SimpleActionExecuteEventArgs(ActionBase action, View view) : base(action)
        {
            CurrentObject = view == null ? null : view.CurrentObject;
            SelectedObjects = view == null ? (IList)new object[0] : view.SelectedObjects;
        }
        public object CurrentObject { get; private set; }
        public IList SelectedObjects { get; private set; }
    }
    public delegate void SimpleActionExecuteEventHandler(object sender, SimpleActionExecuteEventArgs e);

    public class SingleChoiceActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public SingleChoiceActionExecuteEventArgs(ActionBase action, View view, ChoiceActionItem item) : base(action, view) { SelectedChoiceActionItem = item; }
        public ChoiceActionItem SelectedChoiceActionItem { get; private set; }
    }
    public delegate void SingleChoiceActionExecuteEventHandler(object sender, SingleChoiceActionExecuteEventArgs e);

    public class CustomizePopupWindowParamsEventArgs : EventArgs
    {
        public CustomizePopupWindowParamsEventArgs(PopupWindowShowAction action, XafApplication application) { Action = action; Application = application; }
        public PopupWindowShowAction Action { get; private set; }
        public XafApplication Application { get; private set; }
        public View View { get; set; }
    }
    public delegate void CustomizePopupWindowParamsEventHandler(object sender, CustomizePopupWindowParamsEventArgs e);

    public class PopupWindowShowActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public PopupWindowShowActionExecuteEventArgs(ActionBase action, View view, Window popupWindow) : base(action, view) { PopupWindow = popupWindow; }
        public Window PopupWindow { get; private set; }
        public View PopupWindowView { get { return PopupWindow.View; } }
    }
    public delegate void PopupWindowShowActionExecuteEventHandler(object sender, PopupWindowShowActionExecuteEventArgs e);

    public enum ChoiceActionItemFindType { Recursive, NonRecursive }
    public enum ChoiceActionItemFindTarget { Any, Leaf, Group }

    public class ChoiceActionItem
    {
        public ChoiceActionItem() { Items = new ChoiceActionItemCollection(); Active = new BoolList(); Enabled = new BoolList(); }
        public ChoiceActionItem(string id, string caption, object data) : this() { Id = id; Caption = caption; Data = data; }
        string id;
        public string Id { get { return id ?? Caption; } set { id = value; } }
        public string Caption { get; set; }
        public object Data { get; set; }
        public BoolList Active { get; private set; }
        public BoolList Enabled { get; private set; }
        public ChoiceActionItemCollection Items { get; private set; }
        public override string ToString() { return Caption; }
    }

    public class ChoiceActionItemCollection : Collection<ChoiceActionItem>
    {
        public event EventHandler Changed;
        protected override void InsertItem(int index, ChoiceActionItem item) { base.InsertItem(index, item); OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
        protected override void SetItem(int index, ChoiceActionItem item) { base.SetItem(index, item); OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); OnChanged(); }
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
        public ChoiceActionItem Find(string id, ChoiceActionItemFindType findType, ChoiceActionItemFindTarget target)
        {
            foreach (ChoiceActionItem item in this)
            {
                bool leaf = item.Items.Count == 0;
                if (item.Id == id && (target == ChoiceActionItemFindTarget.Any || leaf == (target == ChoiceActionItemFindTarget.Leaf))) return item;
                if (findType == ChoiceActionItemFindType.Recursive)
                {
                    ChoiceActionItem found = item.Items.Find(id, findType, target);
                    if (found != null) return found;
                }
            }
            return null;
        }
    }

    public abstract class ActionBase : Component
    {
        protected ActionBase() { Active = new BoolList(); Enabled = new BoolList(); Active.Changed += OnStateChanged; Enabled.Changed += OnStateChanged; TargetViewNesting = Nesting.Any; }
        protected ActionBase(IContainer container) : this() { if (container != null) container.Add(this); }
        string id;
        public string Id { get { return id ?? Caption; } set { id = value; } }
        public string Caption { get; set; }
        public string Category { get; set; }
        public string ToolTip { get; set; }
        public string ImageName { get; set; }
        public string ConfirmationMessage { get; set; }
        public object Tag { get; set; }
        public Type TargetObjectType { get; set; }
        public ViewType TargetViewType { get; set; }
        public string TargetViewId { get; set; }
        public Nesting TargetViewNesting { get; set; }
        public Type TypeOfView { get; set; }
        public BoolList Active { get; private set; }
        public BoolList Enabled { get; private set; }
        public Controller Controller { get; internal set; }
        public XafApplication Application { get { return Controller == null ? null : Controller.Application; } }
        public Frame Frame { get { return Controller == null ? null : Controller.Frame; } }
        public View View { get { return Frame == null ? null : Frame.View; } }
        public event EventHandler Changed;
        public event EventHandler<ActionBaseEventArgs> Executed;
        void OnStateChanged(object sender, EventArgs e) { OnChanged(); }
        protected void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        internal bool FitsView(View view)
        {
            return ViewController.Fits(view, TargetObjectType, TargetViewType, TargetViewId, TargetViewNesting, TypeOfView);
        }
        internal void UpdateForView(View view) { Active.SetItemValue("TargetFits", FitsView(view)); }

        // Runs handler with the frame's selection, then shows the view a handler put into ShowViewParameters.
        protected void ExecuteCore(Func<ActionBaseEventArgs> raise)
        {
            if (!string.IsNullOrEmpty(ConfirmationMessage) && MessageBox.Show(ConfirmationMessage, Caption, MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            ActionBaseEventArgs args = raise();
            if (args == null) return;
            if (args.ShowViewParameters.CreatedView != null && Application != null)
                Application.ShowViewStrategy.ShowView(args.ShowViewParameters, new ShowViewSource(Frame, this));
            if (Executed != null) Executed(this, args);
        }
    }

    public class SimpleAction : ActionBase
    {
        public SimpleAction() { }
        public SimpleAction(IContainer container) : base(container) { }
        public SimpleAction(Controller owner, string id, string category) { Id = id; Category = category; if (owner != null) owner.Actions.Add(this); }
        public event SimpleActionExecuteEventHandler Execute;
        public void DoExecute()
        {
            ExecuteCore(() =>
            {
                var e = new SimpleActionExecuteEventArgs(this, View);
                if (Execute != null) Execute(this, e);
                return e;
            });
        }
    }

    public abstract class ChoiceActionBase : ActionBase
    {
        protected ChoiceActionBase() { Items = new ChoiceActionItemCollection(); Items.Changed += delegate { OnChanged(); }; }
        protected ChoiceActionBase(IContainer container) : this() { if (container != null) container.Add(this); }
        public ChoiceActionItemCollection Items { get; private set; }
    }

    public class SingleChoiceAction : ChoiceActionBase
    {
        ChoiceActionItem selectedItem;
        public SingleChoiceAction() { }
        public SingleChoiceAction(IContainer container) : base(container) { }
        public SingleChoiceAction(Controller owner, string id, string category) { Id = id; Category = category; if (owner != null) owner.Actions.Add(this); }
        public event SingleChoiceActionExecuteEventHandler Execute;
        public ChoiceActionItem SelectedItem
        {
            get { return selectedItem; }
            set { if (selectedItem != value) { selectedItem = value; OnChanged(); if (SelectedItemChanged != null) SelectedItemChanged(this, EventArgs.Empty); } }
        }
        public event EventHandler SelectedItemChanged;
        public void DoExecute(ChoiceActionItem item)
        {
            ExecuteCore(() =>
            {
                var e = new SingleChoiceActionExecuteEventArgs(this, View, item);
                if (Execute != null) Execute(this, e);
                return e;
            });
        }
    }

    public class PopupWindowShowAction : ActionBase
    {
        public PopupWindowShowAction() { }
        public PopupWindowShowAction(IContainer container) : base(container) { }
        public PopupWindowShowAction(Controller owner, string id, string category) { Id = id; Category = category; if (owner != null) owner.Actions.Add(this); }
        public string AcceptButtonCaption { get; set; }
        public string CancelButtonCaption { get; set; }
        public event CustomizePopupWindowParamsEventHandler CustomizePopupWindowParams;
        public event PopupWindowShowActionExecuteEventHandler Execute;

        // Asks the handlers for the popup's view, shows it modally with OK/Cancel and raises Execute on OK.
        public void DoExecute()
        {
            var p = new CustomizePopupWindowParamsEventArgs(this, Application);
            if (CustomizePopupWindowParams != null) CustomizePopupWindowParams(this, p);
            if (p.View == null) return;
            Window popup = Application.CreatePopupWindow(p.View);
            try
            {
                ExecuteCore(() =>
                {
                    // Cancelling the popup returns null here, so nothing further runs and no event
                    // is raised; XAF's PopupWindowShowAction raises its Cancel event in that case,
                    // and this stub declares no such event.
                    if (!Application.ShowViewStrategy.ShowPopup(popup, AcceptButtonCaption, CancelButtonCaption)) return null;
                    var e = new PopupWindowShowActionExecuteEventArgs(this, View, popup);
                    if (Execute != null) Execute(this, e);
                    return e;
                });
            }
            finally { popup.Dispose(); }
        }
    }
}
