// Stand-in for the DevExpress XAF framework host (namespace DevExpress.ExpressApp): application, frames, windows, controllers and view showing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Updating;

namespace DevExpress.ExpressApp
{
    public enum Nesting { Any, Root, Nested }
    public enum WindowType { Any, Main, Child }
    public enum TargetWindow { Default, Current, NewWindow, NewModalWindow }

    // A set of keyed flags; the result is true when every flag is true.
    public class BoolList
    {
        readonly Dictionary<string, bool> items = new Dictionary<string, bool>();
        public event EventHandler Changed;
        public bool ResultValue { get { return items.Values.All(v => v); } }
        public int Count { get { return items.Count; } }
        public bool this[string key] { get { bool v; return !items.TryGetValue(key ?? "", out v) || v; } set { SetItemValue(key, value); } }
        public IEnumerable<string> GetKeys() { return items.Keys.ToList(); }
        public void SetItemValue(string key, bool value)
        {
            bool old;
            if (items.TryGetValue(key ?? "", out old) && old == value) return;
            items[key ?? ""] = value;
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
        public void RemoveItem(string key) { if (items.Remove(key ?? "") && Changed != null) Changed(this, EventArgs.Empty); }
        public void Clear() { items.Clear(); if (Changed != null) Changed(this, EventArgs.Empty); }
        public override string ToString() { return ResultValue.ToString(); }
    }

    public class ViewShortcut
    {
        public ViewShortcut(string viewId, string objectKey) { ViewId = viewId; ObjectKey = objectKey; }
        public string ViewId { get; set; }
        public string ObjectKey { get; set; }
        public override bool Equals(object obj)
        {
            var o = obj as ViewShortcut;
            return o != null && o.ViewId == ViewId && (o.ObjectKey ?? "") == (ObjectKey ?? "");
        }
        public override int GetHashCode() { return (ViewId ?? "").GetHashCode(); }
        public override string ToString() { return ViewId + (string.IsNullOrEmpty(ObjectKey) ? "" : "/" + ObjectKey); }
    }

    public class ActionList : Collection<ActionBase>
    {
        readonly Controller owner;
        public ActionList(Controller owner) { this.owner = owner; }
        public ActionBase this[string id] { get { return this.FirstOrDefault(a => a.Id == id); } }
        protected override void InsertItem(int index, ActionBase item)
        {
            base.InsertItem(index, item);
            item.Controller = owner;
            item.Active.SetItemValue(Controller.ControllerActiveKey, owner.Active.ResultValue);
        }
    }

    public class Controller : Component
    {
        internal const string ControllerActiveKey = "Controller active";
        const string FrameKey = "Frame assigned";
        bool activated;
        public Controller()
        {
            Active = new BoolList();
            Actions = new ActionList(this);
            Active.SetItemValue(FrameKey, false);
            Active.Changed += delegate { UpdateActivation(); };
        }
        public string Name { get { return GetType().FullName; } }
        public BoolList Active { get; private set; }
        public ActionList Actions { get; private set; }
        public Frame Frame { get; private set; }
        public XafApplication Application { get; private set; }
        public event EventHandler Activated;
        public event EventHandler Deactivated;
        public event EventHandler FrameAssigned;

        protected void RegisterActions(IContainer container)
        {
            if (container == null) return;
            foreach (ActionBase a in container.Components.OfType<ActionBase>()) if (!Actions.Contains(a)) Actions.Add(a);
        }
        protected virtual void OnActivated() { if (Activated != null) Activated(this, EventArgs.Empty); }
        protected virtual void OnDeactivating() { }
        protected virtual void OnDeactivated() { if (Deactivated != null) Deactivated(this, EventArgs.Empty); }
        protected virtual void OnFrameAssigned() { if (FrameAssigned != null) FrameAssigned(this, EventArgs.Empty); }
        internal virtual void AfterActivated() { }

        internal virtual void SetFrame(Frame frame)
        {
            Frame = frame;
            Application = frame.Application;
            OnFrameAssigned();
            Active.SetItemValue(FrameKey, true);
        }

        void UpdateActivation()
        {
            bool now = Active.ResultValue;
            if (now == activated) return;
            activated = now;
            foreach (ActionBase a in Actions) a.Active.SetItemValue(ControllerActiveKey, now);
            if (now) { OnActivated(); AfterActivated(); }
            else { OnDeactivating(); OnDeactivated(); }
        }
    }

    public class ViewController : Controller
    {
        const string ViewKey = "View assigned", FitsKey = "View fits targets";
        public ViewController() { TargetViewNesting = Nesting.Any; Active.SetItemValue(ViewKey, false); }
        public View View { get; private set; }
        public ObjectSpace ObjectSpace { get { return View == null ? null : View.ObjectSpace; } }
        public Type TargetObjectType { get; set; }
        public ViewType TargetViewType { get; set; }
        public string TargetViewId { get; set; }
        public Nesting TargetViewNesting { get; set; }
        public Type TypeOfView { get; set; }
        public event EventHandler ViewControlsCreated;
        protected virtual void OnViewControlsCreated() { if (ViewControlsCreated != null) ViewControlsCreated(this, EventArgs.Empty); }

        internal static bool Fits(View view, Type objectType, ViewType viewType, string viewId, Nesting nesting, Type typeOfView)
        {
            if (view == null) return objectType == null && viewType == ViewType.Any && string.IsNullOrEmpty(viewId) && typeOfView == null;
            var ov = view as ObjectView;
            if (objectType != null && (ov == null || ov.ObjectType == null || !objectType.IsAssignableFrom(ov.ObjectType))) return false;
            if (viewType == ViewType.ListView && !(view is ListView) || viewType == ViewType.DetailView && !(view is DetailView)) return false;
            if (!string.IsNullOrEmpty(viewId) && viewId != view.Id) return false;
            if (nesting == Nesting.Root && !view.IsRoot || nesting == Nesting.Nested && view.IsRoot) return false;
            return typeOfView == null || typeOfView.IsInstanceOfType(view);
        }

        public void SetView(View view)
        {
            if (View != null) View.ControlsCreated -= View_ControlsCreated;
            Active.SetItemValue(ViewKey, false);
            View = view;
            if (view == null) return;
            view.ControlsCreated += View_ControlsCreated;
            foreach (ActionBase a in Actions) a.UpdateForView(view);
            Active.SetItemValue(FitsKey, Fits(view, TargetObjectType, TargetViewType, TargetViewId, TargetViewNesting, TypeOfView));
            Active.SetItemValue(ViewKey, true);
        }
        void View_ControlsCreated(object sender, EventArgs e) { if (Active.ResultValue) OnViewControlsCreated(); }
        internal override void AfterActivated() { if (View != null && View.IsControlCreated) OnViewControlsCreated(); }
    }

    public class WindowController : Controller
    {
        public WindowType TargetWindowType { get; set; }
        public Window Window { get { return Frame as Window; } }
        public View View { get { return Frame == null ? null : Frame.View; } }
        internal override void SetFrame(Frame frame)
        {
            var w = frame as Window;
            Active.SetItemValue("Window type fits", TargetWindowType == WindowType.Any || w != null && (TargetWindowType == WindowType.Main) == w.IsMain);
            base.SetFrame(frame);
            frame.ViewChanged += delegate { foreach (ActionBase a in Actions) a.UpdateForView(frame.View); };
        }
    }

    public class Frame : IDisposable
    {
        readonly List<Controller> controllers = new List<Controller>();
        public Frame(XafApplication application, IEnumerable<Controller> controllers)
        {
            Application = application;
            this.controllers.AddRange(controllers);
        }
        // Assigns the frame to its controllers (after the frame is fully constructed).
        internal T Initialize<T>() where T : Frame
        {
            foreach (Controller c in controllers) c.SetFrame(this);
            return (T)this;
        }
        public XafApplication Application { get; private set; }
        public View View { get; private set; }
        public object Template { get; set; }
        public IList<Controller> Controllers { get { return controllers.AsReadOnly(); } }
        public event EventHandler ViewChanging;
        public event EventHandler ViewChanged;
        public event EventHandler Disposing;
        public T GetController<T>() where T : Controller { return controllers.OfType<T>().FirstOrDefault(); }

        public virtual void SetView(View view)
        {
            if (View == view) return;
            if (ViewChanging != null) ViewChanging(this, EventArgs.Empty);
            View old = View;
            foreach (ViewController c in controllers.OfType<ViewController>()) c.SetView(null);
            View = view;
            if (view != null) view.Frame = this;
            if (old != null) old.Dispose();
            foreach (ViewController c in controllers.OfType<ViewController>()) c.SetView(view);
            if (ViewChanged != null) ViewChanged(this, EventArgs.Empty);
        }

        public virtual void Dispose()
        {
            if (Disposing != null) Disposing(this, EventArgs.Empty);
            SetView(null);
            foreach (Controller c in controllers) c.Active.SetItemValue("Frame disposed", false);
        }
    }

    public class Window : Frame
    {
        public Window(XafApplication application, bool isMain, IEnumerable<Controller> controllers) : base(application, controllers) { IsMain = isMain; }
        public bool IsMain { get; private set; }
        public bool IsModal { get; internal set; }
        public event EventHandler Closed;
        public void Close()
        {
            var form = Template as System.Windows.Forms.Form;
            if (form != null && !form.IsDisposed) form.Close(); else OnClosed();
        }
        internal void OnClosed() { if (Closed != null) Closed(this, EventArgs.Empty); Dispose(); }
    }

    public class NestedFrame : Frame
    {
        public NestedFrame(XafApplication application, ViewItem viewItem, IEnumerable<Controller> controllers) : base(application, controllers) { ViewItem = viewItem; }
        public ViewItem ViewItem { get; private set; }
    }

    public class ShowViewParameters
    {
        /// <summary>
        /// CreateAllControllers starts as false here, whereas XAF's ShowViewParameters sets it to
        /// true by default.
        /// </summary>
        public ShowViewParameters() { TargetWindow = TargetWindow.Default; Controllers = new List<Controller>(); }
        public ShowViewParameters(View view) : this() { CreatedView = view; }
        public View CreatedView { get; set; }
        public TargetWindow TargetWindow { get; set; }
        public bool CreateAllControllers { get; set; }
        public List<Controller> Controllers { get; private set; }
    }

    public class ShowViewSource
    {
        public ShowViewSource(Frame sourceFrame, ActionBase sourceAction) { SourceFrame = sourceFrame; SourceAction = sourceAction; }
        public Frame SourceFrame { get; private set; }
        public ActionBase SourceAction { get; private set; }
        public View SourceView { get { return SourceFrame == null ? null : SourceFrame.View; } }
    }

    public abstract class ShowViewStrategyBase
    {
        protected ShowViewStrategyBase(XafApplication application) { Application = application; }
        public XafApplication Application { get; private set; }
        public abstract void ShowView(ShowViewParameters parameters, ShowViewSource showViewSource);
        // Shows the window's view modally with accept/cancel buttons; true when accepted.
        public abstract bool ShowPopup(Window popup, string acceptCaption, string cancelCaption);
    }

    public abstract class XafApplication : IDisposable
    {
        readonly List<ModuleBase> modules = new List<ModuleBase>();
        readonly List<View> openViews = new List<View>();
        List<Type> controllerTypes;
        string title;

        public string ApplicationName { get; set; }
        public string ConnectionString { get; set; }
        public string Title { get { return title ?? (Model != null && Model.Title != null ? Model.Title : ApplicationName); } set { title = value; } }
        public IList<ModuleBase> Modules { get { return modules; } }
        public ISecurity Security { get { return SecuritySystem.Instance; } set { SecuritySystem.SetInstance(value); } }
        public ApplicationModel Model { get; private set; }
        public ObjectSpaceProvider ObjectSpaceProvider { get; private set; }
        public Window MainWindow { get; protected set; }
        public ShowViewStrategyBase ShowViewStrategy { get; set; }
        public bool IsSetup { get { return Model != null; } }

        // Adds the modules each module requires, builds the model and finds the controllers.
        public virtual void Setup()
        {
            var ordered = new List<ModuleBase>();
            Action<ModuleBase> add = null;
            add = m =>
            {
                if (ordered.Any(x => x.GetType() == m.GetType())) return;
                foreach (Type t in m.RequiredModuleTypes) add(modules.FirstOrDefault(x => x.GetType() == t) ?? (ModuleBase)Activator.CreateInstance(t));
                ordered.Add(m);
            };
            foreach (ModuleBase m in modules.ToList()) add(m);
            modules.Clear();
            modules.AddRange(ordered);
            var assemblies = modules.Select(m => m.GetType().Assembly).Distinct().ToList();
            Model = new ApplicationModel(assemblies.Concat(new[] { typeof(DevExpress.Persistent.BaseImpl.BaseObject).Assembly }));
            var found = assemblies.Concat(new[] { typeof(XafApplication).Assembly }).Distinct().SelectMany(a => a.GetTypes())
                .Where(t => typeof(Controller).IsAssignableFrom(t) && !t.IsAbstract && t.IsPublic && t.GetConstructor(Type.EmptyTypes) != null).ToList();
            controllerTypes = found.Where(t => !found.Any(d => d != t && t.IsAssignableFrom(d))).ToList();
            if (ObjectSpaceProvider == null) ObjectSpaceProvider = new ObjectSpaceProvider(ConnectionString);
        }

        // Runs the module updaters when the store is new or older than the modules.
        public void UpdateDatabase()
        {
            var updater = new DatabaseUpdater(ObjectSpaceProvider, modules);
            if (updater.IsUpdateNeeded()) updater.Update();
        }

        public ObjectSpace CreateObjectSpace()
        {
            ObjectSpace os = ObjectSpaceProvider.CreateObjectSpace();
            os.Committed += delegate { RefreshOtherViews(os); };
            return os;
        }

        // Root list views over other object spaces see the committed changes.
        void RefreshOtherViews(ObjectSpace committed)
        {
            foreach (ListView v in openViews.OfType<ListView>().Where(v => v.IsRoot && v.ObjectSpace != committed && !v.ObjectSpace.IsModified).ToList())
                v.ObjectSpace.Refresh();
        }
        internal void RegisterView(View v) { openViews.Add(v); }
        internal void UnregisterView(View v) { openViews.Remove(v); }

        public IList<Controller> CreateControllers(bool viewControllersOnly)
        {
            return controllerTypes.Where(t => !viewControllersOnly || typeof(ViewController).IsAssignableFrom(t))
                .Select(t => (Controller)Activator.CreateInstance(t)).ToList();
        }
        public Window CreateWindow(bool isMain) { return new Window(this, isMain, CreateControllers(false)).Initialize<Window>(); }
        public Window CreatePopupWindow(View view)
        {
            Window w = CreateWindow(false);
            w.IsModal = true;
            w.SetView(view);
            return w;
        }
        public NestedFrame CreateNestedFrame(ViewItem item) { return new NestedFrame(this, item, CreateControllers(true)).Initialize<NestedFrame>(); }

        public string FindListViewId(Type type) { return Model.GetListViewId(type); }
        public string FindDetailViewId(Type type) { return Model.GetDetailViewId(type); }
        public string FindLookupListViewId(Type type) { return Model.GetLookupListViewId(type); }

        ModelViewInfo GetViewInfo(string id, ViewType kind)
        {
            ModelViewInfo info = Model.FindView(id);
            if (info == null || info.Kind != kind) throw new ArgumentException("The view '" + id + "' is not in the application model.");
            return info;
        }

        public CollectionSourceBase CreateCollectionSource(ObjectSpace objectSpace, Type type, string listViewId) { return new CollectionSource(objectSpace, type); }
        public ListView CreateListView(ObjectSpace objectSpace, Type type, bool isRoot)
        {
            return CreateListView(FindListViewId(type), new CollectionSource(objectSpace, type), isRoot);
        }
        public ListView CreateListView(string listViewId, CollectionSourceBase collectionSource, bool isRoot)
        {
            return new ListView(this, GetViewInfo(listViewId, ViewType.ListView), collectionSource, isRoot);
        }
        public DetailView CreateDetailView(ObjectSpace objectSpace, object obj) { return CreateDetailView(objectSpace, obj, true); }
        public DetailView CreateDetailView(ObjectSpace objectSpace, object obj, bool isRoot)
        {
            if (obj == null) throw new ArgumentNullException("obj");
            return CreateDetailView(objectSpace, FindDetailViewId(obj.GetType()), isRoot, obj);
        }
        public DetailView CreateDetailView(ObjectSpace objectSpace, string detailViewId, bool isRoot, object obj)
        {
            return new DetailView(this, GetViewInfo(detailViewId, ViewType.DetailView), objectSpace, obj, isRoot);
        }
        public DetailView CreateDetailView(ObjectSpace objectSpace, string detailViewId, bool isRoot) { return CreateDetailView(objectSpace, detailViewId, isRoot, null); }

        // Makes the view a shortcut names in a new object space; a detail view shows the keyed object, else the first stored one, else a new one.
        public View ProcessShortcut(ViewShortcut shortcut)
        {
            ModelViewInfo info = Model.FindView(shortcut.ViewId);
            if (info == null) throw new ArgumentException("The view '" + shortcut.ViewId + "' is not in the application model.");
            ObjectSpace os = CreateObjectSpace();
            if (info.Kind == ViewType.ListView) return new ListView(this, info, new CollectionSource(os, info.Class.Type), true);
            Type type = info.Class.Type;
            object obj = null;
            if (!string.IsNullOrEmpty(shortcut.ObjectKey))
                obj = os.GetObjectByKey(type, ParseKey(shortcut.ObjectKey));
            if (obj == null) obj = os.FindObject(type, null) ?? os.CreateObject(type);
            return new DetailView(this, info, os, obj, true);
        }
        static object ParseKey(string key) { Guid g; return Guid.TryParse(key, out g) ? (object)g : key; }

        public virtual void Dispose() { if (MainWindow != null) MainWindow.Dispose(); }
    }
}
