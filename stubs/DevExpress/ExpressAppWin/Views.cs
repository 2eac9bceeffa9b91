// Stand-in for DevExpress XAF views (namespaces DevExpress.ExpressApp, .Editors, .Layout): list and detail views over an ObjectSpace, collection sources with keyed criteria, view items and editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.ConditionalEditorState;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;

namespace DevExpress.ExpressApp
{
    public abstract class View : IDisposable
    {
        object control;
        string caption;
        protected View(XafApplication application, string id, ObjectSpace objectSpace, bool isRoot)
        {
            Application = application; Id = id; ObjectSpace = objectSpace; IsRoot = isRoot;
            AllowNew = new BoolList(); AllowDelete = new BoolList(); AllowEdit = new BoolList();
            AllowNew.Changed += OnAllowChanged; AllowDelete.Changed += OnAllowChanged; AllowEdit.Changed += OnAllowChanged;
            application.RegisterView(this);
            objectSpace.Reloaded += ObjectSpace_Reloaded;
        }
        public XafApplication Application { get; private set; }
        public string Id { get; private set; }
        public ObjectSpace ObjectSpace { get; private set; }
        public bool IsRoot { get; private set; }
        public Frame Frame { get; internal set; }
        public string Caption { get { return caption; } set { caption = value; if (CaptionChanged != null) CaptionChanged(this, EventArgs.Empty); } }
        public BoolList AllowNew { get; private set; }
        public BoolList AllowDelete { get; private set; }
        public BoolList AllowEdit { get; private set; }
        public abstract object CurrentObject { get; set; }
        public abstract IList SelectedObjects { get; }
        public object Control { get { return control; } }
        public bool IsControlCreated { get { return control != null; } }
        public bool IsDisposed { get; private set; }
        public event EventHandler ControlsCreated;
        public event EventHandler CurrentObjectChanged;
        public event EventHandler SelectionChanged;
        public event EventHandler CaptionChanged;
        public event EventHandler AllowChanged;
        public event EventHandler Disposing;

        public object CreateControls()
        {
            if (control == null)
            {
                control = CreateControlsCore();
                if (ControlsCreated != null) ControlsCreated(this, EventArgs.Empty);
            }
            return control;
        }
        protected abstract object CreateControlsCore();
        public virtual void Refresh() { }
        public void Close() { var w = Frame as Window; if (w != null) w.Close(); }
        protected virtual void OnObjectSpaceReloaded() { }
        protected virtual void OnAllowChanged(object sender, EventArgs e) { if (AllowChanged != null) AllowChanged(this, EventArgs.Empty); }
        protected void OnCurrentObjectChanged() { if (CurrentObjectChanged != null) CurrentObjectChanged(this, EventArgs.Empty); }
        protected void OnSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); }
        void ObjectSpace_Reloaded(object sender, EventArgs e) { OnObjectSpaceReloaded(); }

        public virtual void Dispose()
        {
            if (IsDisposed) return;
            IsDisposed = true;
            if (Disposing != null) Disposing(this, EventArgs.Empty);
            SelectionChanged = CurrentObjectChanged = null;
            Application.UnregisterView(this);
            ObjectSpace.Reloaded -= ObjectSpace_Reloaded;
            var c = control as IDisposable;
            if (c != null) c.Dispose();
        }
        public override string ToString() { return Id; }
    }

    public abstract class ObjectView : View
    {
        protected ObjectView(XafApplication application, ModelViewInfo info, ObjectSpace objectSpace, bool isRoot) : base(application, info.Id, objectSpace, isRoot)
        {
            Info = info;
            Caption = info.Caption;
            AllowNew.SetItemValue("Model", info.AllowNew);
            AllowDelete.SetItemValue("Model", info.AllowDelete);
            AllowEdit.SetItemValue("Model", info.AllowEdit);
        }
        public ModelViewInfo Info { get; private set; }
        public ModelClassInfo ClassInfo { get { return Info.Class; } }
        public Type ObjectType { get { return Info.Class.Type; } }
    }

    public abstract class CompositeView : ObjectView
    {
        readonly List<ViewItem> items = new List<ViewItem>();
        protected CompositeView(XafApplication application, ModelViewInfo info, ObjectSpace objectSpace, bool isRoot) : base(application, info, objectSpace, isRoot) { }
        public IList<ViewItem> Items { get { return items; } }
        public IList<T> GetItems<T>() { return items.OfType<T>().ToList(); }
        public ViewItem FindItem(string id) { return items.FirstOrDefault(i => i.Id == id); }
        protected void AddItem(ViewItem item) { item.View = this; items.Add(item); }
        public override void Dispose() { base.Dispose(); foreach (ViewItem i in items) i.Dispose(); }
    }

    public class ListView : ObjectView
    {
        public ListView(XafApplication application, ModelViewInfo info, CollectionSourceBase collectionSource, bool isRoot)
            : base(application, info, collectionSource.ObjectSpace, isRoot)
        {
            CollectionSource = collectionSource;
            if (!string.IsNullOrEmpty(info.Criteria)) collectionSource.Criteria["ListViewCriteria"] = CriteriaOperator.Parse(info.Criteria);
            // This stub always builds a GridListEditor, whatever the model says. In XAF the list
            // editor is not fixed: the application creates the editor type that the model names
            // for the view and passes it to the list view.
            Editor = new GridListEditor(this);
            Editor.SelectionChanged += delegate { OnSelectionChanged(); };
            Editor.FocusedObjectChanged += delegate { OnCurrentObjectChanged(); };
            Editor.ProcessSelectedItem += delegate { if (ProcessSelectedItem != null) ProcessSelectedItem(this, EventArgs.Empty); };
            collectionSource.CollectionChanged += delegate { if (Editor.Control != null) Editor.SetList(collectionSource.List); };
        }
        public CollectionSourceBase CollectionSource { get; private set; }
        public ListEditor Editor { get; private set; }
        public event EventHandler ProcessSelectedItem;
        public override object CurrentObject { get { return Editor.FocusedObject; } set { Editor.FocusedObject = value; } }
        public override IList SelectedObjects { get { return Editor.SelectedObjects; } }
        protected override object CreateControlsCore()
        {
            object c = Editor.CreateControls();
            Editor.SetList(CollectionSource.List);
            return c;
        }
        public override void Refresh() { CollectionSource.Reload(); }
        protected override void OnObjectSpaceReloaded() { CollectionSource.Reload(); }
        public override void Dispose() { base.Dispose(); Editor.Dispose(); }
    }

    public class DetailView : CompositeView
    {
        object currentObject;
        ViewEditMode viewEditMode = ViewEditMode.Edit;
        public DetailView(XafApplication application, ModelViewInfo info, ObjectSpace objectSpace, object obj, bool isRoot)
            : base(application, info, objectSpace, isRoot)
        {
            currentObject = obj;
            foreach (ViewItem item in WinViewItems.CreateItems(this)) AddItem(item);
            foreach (ViewItem item in Items) item.CurrentObject = obj;
            foreach (PropertyEditor pe in GetItems<PropertyEditor>()) pe.ValueStored += delegate(object s, EventArgs e) { OnValueStored((PropertyEditor)s); };
            UpdateEditorStates();
        }
        public ViewEditMode ViewEditMode
        {
            get { return viewEditMode; }
            set { viewEditMode = value; UpdateEditorStates(); }
        }
        public override object CurrentObject
        {
            get { return currentObject; }
            set
            {
                if (currentObject == value) return;
                currentObject = value;
                foreach (ViewItem item in Items) item.CurrentObject = value;
                UpdateEditorStates();
                OnCurrentObjectChanged();
            }
        }
        public override IList SelectedObjects { get { return currentObject == null ? new object[0] : new[] { currentObject }; } }
        protected override object CreateControlsCore() { return WinViewItems.CreateLayout(this); }
        public override void Refresh() { foreach (ViewItem item in Items) item.Refresh(); UpdateEditorStates(); }
        protected override void OnAllowChanged(object sender, EventArgs e) { base.OnAllowChanged(sender, e); UpdateEditorStates(); }

        protected override void OnObjectSpaceReloaded()
        {
            if (currentObject == null || ObjectSpace.IsNewObject(currentObject)) return;
            object key = ObjectSpace.GetKeyValue(currentObject);
            CurrentObject = ObjectSpace.GetObjectByKey(ObjectType, key);
        }

        void OnValueStored(PropertyEditor editor)
        {
            ObjectSpace.SetModified(currentObject, editor.PropertyName);
            foreach (ViewItem item in Items) if (item != editor) item.Refresh();
            UpdateEditorStates();
        }

        // Security lets the user save the current object: write it, or create it when it is new.
        internal bool IsSaveGranted { get { return SecuritySystem.IsGranted(new ObjectAccessPermission(ObjectType, ObjectSpace.IsNewObject(currentObject) ? ObjectAccess.Create : ObjectAccess.Write)); } }

        // Read-only editors in View mode, when editing is not allowed or when security denies writing a stored object
        // (creating it, when new); EditorStateRule attributes disable or hide editors.
        void UpdateEditorStates()
        {
            Dictionary<string, EditorState> states = EditorStateRuleAttribute.GetStates(currentObject, ViewType.DetailView);
            bool granted = !typeof(DevExpress.Xpo.PersistentBase).IsAssignableFrom(ObjectType) || ObjectType.IsDefined(typeof(DevExpress.Xpo.NonPersistentAttribute), false) || IsSaveGranted;
            foreach (PropertyEditor pe in GetItems<PropertyEditor>())
            {
                EditorState st;
                if (!states.TryGetValue(pe.PropertyName, out st) && !states.TryGetValue("*", out st)) st = EditorState.Default;
                pe.AllowEdit.SetItemValue("View", viewEditMode == ViewEditMode.Edit && AllowEdit.ResultValue && granted);
                pe.AllowEdit.SetItemValue("EditorStateRule", st != EditorState.Disabled);
                pe.SetVisible(st != EditorState.Hidden);
            }
        }
    }

    public class CriteriaDictionary : Dictionary<string, CriteriaOperator>
    {
        public event EventHandler Changed;
        public new CriteriaOperator this[string key]
        {
            get { CriteriaOperator c; return TryGetValue(key, out c) ? c : null; }
            set { base[key] = value; OnChanged(); }
        }
        public new void Add(string key, CriteriaOperator value) { base.Add(key, value); OnChanged(); }
        public new bool Remove(string key) { bool r = base.Remove(key); if (r) OnChanged(); return r; }
        public new void Clear() { base.Clear(); OnChanged(); }
        void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public abstract class CollectionSourceBase
    {
        IList list;
        protected CollectionSourceBase(ObjectSpace objectSpace, Type objectType)
        {
            ObjectSpace = objectSpace; ObjectType = objectType;
            Criteria = new CriteriaDictionary();
            Criteria.Changed += delegate { Reload(); };
        }
        public ObjectSpace ObjectSpace { get; private set; }
        public Type ObjectType { get; private set; }
        public CriteriaDictionary Criteria { get; private set; }
        public IList List { get { return list ?? (list = LoadList()); } }
        public event EventHandler CollectionChanged;
        public CriteriaOperator GetTotalCriteria() { return CriteriaOperator.And(Criteria.Values.ToList()); }
        public void Reload() { list = null; if (CollectionChanged != null) CollectionChanged(this, EventArgs.Empty); }
        protected abstract IList LoadList();
        public virtual void Add(object obj) { List.Add(obj); }
        public virtual void Remove(object obj) { List.Remove(obj); }
    }

    public class CollectionSource : CollectionSourceBase
    {
        public CollectionSource(ObjectSpace objectSpace, Type objectType) : base(objectSpace, objectType) { }
        protected override IList LoadList() { return new ArrayList(ObjectSpace.GetObjects(ObjectType, GetTotalCriteria())); }
    }

    // The objects of a collection property of a master object (e.g. a detail view's nested list).
    public class PropertyCollectionSource : CollectionSourceBase
    {
        object masterObject;
        public PropertyCollectionSource(ObjectSpace objectSpace, Type objectType, object masterObject, string propertyName) : base(objectSpace, objectType)
        {
            this.masterObject = masterObject; PropertyName = propertyName;
        }
        public string PropertyName { get; private set; }
        public object MasterObject { get { return masterObject; } set { masterObject = value; Reload(); } }
        IList Collection
        {
            get
            {
                PropertyInfo p = masterObject == null ? null : CaptionHelper.FindProperty(masterObject.GetType(), PropertyName);
                return p == null ? new ArrayList() : (IList)p.GetValue(masterObject, null) ?? new ArrayList();
            }
        }
        protected override IList LoadList()
        {
            CriteriaOperator c = GetTotalCriteria();
            if (ReferenceEquals(c, null)) return Collection;
            var ev = new ExpressionEvaluator(c);
            return new ArrayList(Collection.Cast<object>().Where(ev.Fit).ToList());
        }
        public override void Add(object obj) { Collection.Add(obj); Reload(); }
        public override void Remove(object obj) { Collection.Remove(obj); Reload(); }
    }
}

namespace DevExpress.ExpressApp.Editors
{
    public enum ViewEditMode { View, Edit }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class PropertyEditorAttribute : Attribute
    {
        public PropertyEditorAttribute(Type propertyType, bool isDefaultEditor) { PropertyType = propertyType; IsDefaultEditor = isDefaultEditor; }
        public PropertyEditorAttribute(Type propertyType) : this(propertyType, true) { }
        public Type PropertyType { get; private set; }
        public bool IsDefaultEditor { get; private set; }
    }

    public abstract class ViewItem : IDisposable
    {
        object currentObject;
        protected ViewItem(Type objectType, string id) { ObjectType = objectType; Id = id; }
        public string Id { get; private set; }
        public Type ObjectType { get; private set; }
        public string Caption { get; set; }
        public View View { get; internal set; }
        public object Control { get; private set; }
        public bool Visible { get; private set; } = true;
        public object CurrentObject { get { return currentObject; } set { currentObject = value; OnCurrentObjectChanged(); } }
        public event EventHandler ControlCreated;
        public event EventHandler VisibleChanged;
        protected virtual void OnCurrentObjectChanged() { }
        public void CreateControl()
        {
            if (Control != null) return;
            Control = CreateControlCore();
            OnControlCreated();
        }
        protected abstract object CreateControlCore();
        protected virtual void OnControlCreated() { if (ControlCreated != null) ControlCreated(this, EventArgs.Empty); }
        public virtual void Refresh() { }
        public void SetVisible(bool visible) { if (Visible == visible) return; Visible = visible; if (VisibleChanged != null) VisibleChanged(this, EventArgs.Empty); }
        public virtual void Dispose() { }
    }

    public abstract class PropertyEditor : ViewItem
    {
        bool reading;
        protected PropertyEditor(Type objectType, DictionaryNode info) : base(objectType, info.GetAttributeValue("Name"))
        {
            Info = info;
            PropertyName = Id;
            Caption = info.GetAttributeValue("Caption");
            EditMask = info.GetAttributeValue("EditMask");
            DisplayFormat = info.GetAttributeValue("DisplayFormat");
            AllowEdit = new BoolList();
            AllowEdit.SetItemValue("Model", info.GetAttributeValue("AllowEdit") != "False");
            AllowEdit.Changed += delegate { if (Control != null) UpdateReadOnly(!AllowEdit.ResultValue); };
        }
        public DictionaryNode Info { get; private set; }
        public string PropertyName { get; private set; }
        public string EditMask { get; set; }
        public string DisplayFormat { get; set; }
        public BoolList AllowEdit { get; private set; }
        public PropertyInfo Property { get { return CaptionHelper.FindProperty(ObjectType, PropertyName); } }
        public Type MemberType { get { return Property.PropertyType; } }
        public event EventHandler ValueStored;

        public object PropertyValue
        {
            get { return CurrentObject == null || Property == null ? null : Property.GetValue(CurrentObject, null); }
            set { if (CurrentObject != null && Property != null && Property.CanWrite) Property.SetValue(CurrentObject, ConvertValue(value, MemberType), null); }
        }
        public static object ConvertValue(object value, Type type)
        {
            Type t = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is string && (string)value == "" && t != typeof(string))
                return t.IsValueType && t == type ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(value)) return value;
            if (t.IsEnum) return value is string ? Enum.Parse(t, (string)value) : Enum.ToObject(t, value);
            return Convert.ChangeType(value, t);
        }

        protected override void OnCurrentObjectChanged() { ReadValue(); }
        protected override void OnControlCreated()
        {
            ReadValue();
            UpdateReadOnly(!AllowEdit.ResultValue);
            base.OnControlCreated();
        }
        public override void Refresh() { ReadValue(); }
        public void ReadValue()
        {
            if (Control == null || reading) return;
            reading = true;
            try { ReadValueCore(); } finally { reading = false; }
        }
        // Called by the control when the user changes its value.
        protected void OnControlValueChanged()
        {
            if (reading || CurrentObject == null || !AllowEdit.ResultValue) return;
            reading = true;
            try { PropertyValue = GetControlValueCore(); }
            catch (Exception) { return; }
            finally { reading = false; }
            if (ValueStored != null) ValueStored(this, EventArgs.Empty);
        }
        protected abstract void ReadValueCore();
        protected abstract object GetControlValueCore();
        protected abstract void UpdateReadOnly(bool readOnly);
    }

    public abstract class ListEditor : IDisposable
    {
        public object Control { get; protected set; }
        public IList List { get; private set; }
        public abstract IList SelectedObjects { get; }
        public abstract object FocusedObject { get; set; }
        public event EventHandler SelectionChanged;
        public event EventHandler FocusedObjectChanged;
        public event EventHandler ProcessSelectedItem;
        public abstract object CreateControls();
        public void SetList(IList list) { List = list; OnListChanged(); }
        protected virtual void OnListChanged() { }
        public abstract void Refresh();
        protected void OnSelectionChanged() { if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); }
        protected void OnFocusedObjectChanged() { if (FocusedObjectChanged != null) FocusedObjectChanged(this, EventArgs.Empty); }
        protected void OnProcessSelectedItem() { if (ProcessSelectedItem != null) ProcessSelectedItem(this, EventArgs.Empty); }
        public virtual void Dispose() { }
    }
}

namespace DevExpress.ExpressApp.Layout
{
    using DevExpress.ExpressApp.Editors;

    // A view item hosting a control of a type the model names (user controls, buttons).
    public class ControlDetailItem : ViewItem
    {
        readonly Type controlType;
        public ControlDetailItem(string id, Type controlType) : base(null, id) { this.controlType = controlType; }
        protected override object CreateControlCore() { return Activator.CreateInstance(controlType); }
    }
}
