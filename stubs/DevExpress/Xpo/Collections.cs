// Stand-in for DevExpress XPO collections and sorting (namespace DevExpress.Xpo): XPBaseCollection, XPCollection(<T>), SortingCollection, SortProperty.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo
{
    public class SortProperty
    {
        string propertyName;
        public SortProperty() { }
        public SortProperty(string propertyName, SortingDirection direction) : this(CriteriaOperator.Parse(propertyName), direction) { this.propertyName = propertyName; }
        public SortProperty(CriteriaOperator property, SortingDirection direction) { Property = property; Direction = direction; }
        public CriteriaOperator Property { get; set; }
        public string PropertyName { get { return propertyName ?? CriteriaOperator.ToString(Property); } }
        public SortingDirection Direction { get; set; }
    }

    public class SortingCollection : IEnumerable<SortProperty>
    {
        readonly List<SortProperty> list = new List<SortProperty>();
        internal int Version;
        public SortingCollection() { }
        public SortingCollection(params SortProperty[] sortProperties) { list.AddRange(sortProperties); }
        public void Add(SortProperty property) { list.Add(property); Version++; }
        public void Add(SortingCollection properties) { list.AddRange(properties.list); Version++; }
        public void Clear() { list.Clear(); Version++; }
        public int Count { get { return list.Count; } }
        public SortProperty this[int index] { get { return list[index]; } }
        public IEnumerator<SortProperty> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    // A live list of persistent objects: either the objects of a type that fit Criteria (loaded on first use), or one end of an
    // association. Filter and Sorting apply on top, in memory.
    public abstract class XPBaseCollection : IBindingList, ITypedList
    {
        readonly Session session;
        readonly Type objectType;
        internal readonly PersistentBase owner;
        internal readonly CollMeta assoc;
        CriteriaOperator criteria, filter;
        SortingCollection sorting;
        bool loadingEnabled = true, loaded, loading, viewValid;
        readonly List<object> items = new List<object>();
        readonly HashSet<object> set = new HashSet<object>(RefEq.Instance);
        List<object> view = new List<object>();
        int sortVersion, stamp;

        protected XPBaseCollection(Session session, Type objectType, CriteriaOperator criteria, SortProperty[] sortProperties)
        {
            if (session == null) throw new ArgumentNullException("session");
            this.session = session; this.objectType = objectType; this.criteria = criteria;
            if (sortProperties != null && sortProperties.Length > 0) sorting = new SortingCollection(sortProperties);
        }

        internal XPBaseCollection(Session session, Type objectType, PersistentBase owner, CollMeta assoc)
            : this(session, objectType, (CriteriaOperator)null, null) { this.owner = owner; this.assoc = assoc; }

        internal static XPBaseCollection CreateAssociation(Session session, PersistentBase owner, CollMeta cm)
        {
            var t = typeof(XPCollection<>).MakeGenericType(cm.Prop.PropertyType.IsGenericType ? cm.Prop.PropertyType.GetGenericArguments()[0] : cm.ElementType);
            return (XPBaseCollection)Activator.CreateInstance(t, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { session, owner, cm }, null);
        }

        internal static List<object> Sort(IEnumerable<object> objects, SortingCollection sorting)
        {
            if (sorting == null || sorting.Count == 0) return objects.ToList();
            var cmp = Comparer<object>.Create(ExpressionEvaluator.Compare);
            IOrderedEnumerable<object> q = null;
            foreach (var sp in sorting)
            {
                var ev = new ExpressionEvaluator(sp.Property);
                Func<object, object> key = o => ev.Evaluate(o);
                bool desc = sp.Direction == SortingDirection.Descending;
                if (q == null) q = desc ? objects.OrderByDescending(key, cmp) : objects.OrderBy(key, cmp);
                else q = desc ? q.ThenByDescending(key, cmp) : q.ThenBy(key, cmp);
            }
            return q.ToList();
        }

        public Session Session { get { return session; } }
        public Type ObjectType { get { return objectType; } }
        public bool IsLoaded { get { return loaded; } }
        public CriteriaOperator Criteria { get { return criteria; } set { criteria = value; Reload(); } }
        public CriteriaOperator Filter { get { return filter; } set { filter = value; Changed(); } }
        public SortingCollection Sorting { get { return sorting ?? (sorting = new SortingCollection()); } set { sorting = value; Changed(); } }
        public bool LoadingEnabled { get { return loadingEnabled; } set { loadingEnabled = value; } }
        public int Count { get { return View.Count; } }

        public void Reload()
        {
            loaded = false;
            items.Clear(); set.Clear();
            Changed();
        }

        void Changed()
        {
            viewValid = false;
            if (ListChanged != null) ListChanged(this, new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        void EnsureLoaded()
        {
            if (loaded || loading) return;
            loading = true;
            try
            {
                var list = owner != null ? session.LoadAssociation(owner, assoc) : loadingEnabled ? session.Query(objectType, criteria, false) : new List<object>();
                foreach (var o in list) if (set.Add(o)) items.Add(o);
            }
            finally { loading = false; loaded = true; viewValid = false; }
        }

        bool Plain { get { return filter is null && (sorting == null || sorting.Count == 0); } }

        internal List<object> View
        {
            get
            {
                EnsureLoaded();
                if (!viewValid || stamp != session.deleteStamp || (sorting != null && sorting.Version != sortVersion))
                {
                    IEnumerable<object> q = items.Where(o => !(o is PersistentBase && ((PersistentBase)o).isDeleted));
                    if (!(filter is null)) { var ev = new ExpressionEvaluator(filter); q = q.Where(o => ev.Fit(o)); }
                    view = Sort(q, sorting);
                    viewValid = true;
                    stamp = session.deleteStamp;
                    sortVersion = sorting == null ? 0 : sorting.Version;
                }
                return view;
            }
        }

        internal void SyncAdd(object item)
        {
            if (!loaded || loading || !set.Add(item)) return;
            items.Add(item);
            if (viewValid && Plain) view.Add(item); else viewValid = false;
            if (ListChanged != null)
            {
                int i = View.IndexOf(item);
                ListChanged(this, i < 0 ? new ListChangedEventArgs(ListChangedType.Reset, -1) : new ListChangedEventArgs(ListChangedType.ItemAdded, i));
            }
        }

        internal void SyncRemove(object item)
        {
            if (!loaded || loading || !set.Remove(item)) return;
            int i = viewValid ? view.IndexOf(item) : -1;
            items.Remove(item);
            if (i >= 0) view.RemoveAt(i); else viewValid = false;
            if (ListChanged != null)
                ListChanged(this, i < 0 ? new ListChangedEventArgs(ListChangedType.Reset, -1) : new ListChangedEventArgs(ListChangedType.ItemDeleted, i));
        }

        protected int BaseAdd(object item)
        {
            if (item == null) throw new ArgumentNullException("item");
            EnsureLoaded();
            if (owner != null) session.AssociationAdd(this, (PersistentBase)item);
            else SyncAdd(item);
            return View.IndexOf(item);
        }

        protected bool BaseRemove(object item)
        {
            EnsureLoaded();
            if (item == null || !set.Contains(item)) return false;
            if (owner != null) session.AssociationRemove(this, (PersistentBase)item);
            else SyncRemove(item);
            return true;
        }

        protected object BaseGet(int index) { return View[index]; }
        protected int BaseIndexOf(object item) { return View.IndexOf(item); }
        public void Clear() { foreach (var o in View.ToList()) BaseRemove(o); }
        public void RemoveAt(int index) { BaseRemove(View[index]); }
        public IEnumerator GetEnumerator() { return View.ToList().GetEnumerator(); }

        public event ListChangedEventHandler ListChanged;

        object IBindingList.AddNew()
        {
            object o = Activator.CreateInstance(objectType, session);
            BaseAdd(o);
            return o;
        }
        bool IBindingList.AllowNew { get { return true; } }
        bool IBindingList.AllowEdit { get { return true; } }
        bool IBindingList.AllowRemove { get { return true; } }
        bool IBindingList.SupportsChangeNotification { get { return true; } }
        bool IBindingList.SupportsSearching { get { return false; } }
        bool IBindingList.SupportsSorting { get { return false; } }
        bool IBindingList.IsSorted { get { return false; } }
        ListSortDirection IBindingList.SortDirection { get { return ListSortDirection.Ascending; } }
        PropertyDescriptor IBindingList.SortProperty { get { return null; } }
        void IBindingList.AddIndex(PropertyDescriptor property) { }
        void IBindingList.RemoveIndex(PropertyDescriptor property) { }
        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction) { throw new NotSupportedException(); }
        void IBindingList.RemoveSort() { throw new NotSupportedException(); }
        int IBindingList.Find(PropertyDescriptor property, object key) { throw new NotSupportedException(); }

        int IList.Add(object value) { return BaseAdd(value); }
        bool IList.Contains(object value) { return BaseIndexOf(value) >= 0; }
        int IList.IndexOf(object value) { return BaseIndexOf(value); }
        void IList.Insert(int index, object value) { BaseAdd(value); }
        void IList.Remove(object value) { BaseRemove(value); }
        bool IList.IsFixedSize { get { return false; } }
        bool IList.IsReadOnly { get { return false; } }
        object IList.this[int index] { get { return BaseGet(index); } set { throw new NotSupportedException(); } }
        void ICollection.CopyTo(Array array, int index) { ((ICollection)View.ToArray()).CopyTo(array, index); }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(listAccessors == null || listAccessors.Length == 0 ? objectType : listAccessors[listAccessors.Length - 1].PropertyType);
        }
        string ITypedList.GetListName(PropertyDescriptor[] listAccessors) { return objectType.Name; }
    }

    public class XPCollection<T> : XPBaseCollection, IList<T>
    {
        public XPCollection(Session session) : base(session, typeof(T), (CriteriaOperator)null, null) { }
        public XPCollection(Session session, CriteriaOperator theCriteria, params SortProperty[] sortProperties) : base(session, typeof(T), theCriteria, sortProperties) { }
        internal XPCollection(Session session, PersistentBase owner, CollMeta assoc) : base(session, typeof(T), owner, assoc) { }

        public T this[int index] { get { return (T)BaseGet(index); } set { throw new NotSupportedException(); } }
        public void Add(T item) { BaseAdd(item); }
        public bool Remove(T item) { return BaseRemove(item); }
        public bool Contains(T item) { return BaseIndexOf(item) >= 0; }
        public int IndexOf(T item) { return BaseIndexOf(item); }
        public void Insert(int index, T item) { BaseAdd(item); }
        public void CopyTo(T[] array, int arrayIndex) { View.Cast<T>().ToList().CopyTo(array, arrayIndex); }
        public new IEnumerator<T> GetEnumerator() { return View.Cast<T>().ToList().GetEnumerator(); }
        bool ICollection<T>.IsReadOnly { get { return false; } }
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection(Session session, Type objType) : base(session, objType, (CriteriaOperator)null, null) { }
        public XPCollection(Session session, Type objType, CriteriaOperator theCriteria, params SortProperty[] sortProperties) : base(session, objType, theCriteria, sortProperties) { }
        public object this[int index] { get { return BaseGet(index); } }
        public int Add(object newObject) { return BaseAdd(newObject); }
        public bool Remove(object theObject) { return BaseRemove(theObject); }
    }
}
