// Stand-in for DevExpress XPO sessions (namespace DevExpress.Xpo): Session, UnitOfWork, XpoDefault and data layers over the in-memory store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo
{
    public interface IDataLayer : IDisposable
    {
        AutoCreateOption AutoCreateOption { get; }
    }

    sealed class InMemoryDataLayer : IDataLayer
    {
        public InMemoryDataLayer(DataStore store, string connectionString, AutoCreateOption option) { Store = store; ConnectionString = connectionString; AutoCreateOption = option; }
        public readonly DataStore Store;
        public readonly string ConnectionString;
        public AutoCreateOption AutoCreateOption { get; private set; }
        public void Dispose() { }
    }

    public static class XpoDefault
    {
        static readonly Dictionary<string, IDataLayer> layers = new Dictionary<string, IDataLayer>();
        public static string ConnectionString { get; set; }
        public static IDataLayer DataLayer { get; set; }

        // "XpoProvider=InMemoryDataStore;Data Source=file.xml" keeps the store in that XML file; any other string gives a memory-only store.
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            connectionString = connectionString ?? "";
            lock (layers)
            {
                IDataLayer layer;
                // Every later call with the same connection string gets the first layer back in
                // this stub, along with the AutoCreateOption it was created with, while XPO's
                // GetDataLayer builds a new data layer on each call.
                if (layers.TryGetValue(connectionString, out layer)) return layer;
                var b = new DbConnectionStringBuilder { ConnectionString = connectionString };
                object provider, file;
                string path = null;
                if (b.TryGetValue("XpoProvider", out provider) && string.Equals((string)provider, "InMemoryDataStore", StringComparison.OrdinalIgnoreCase)
                    && b.TryGetValue("Data Source", out file) && !string.IsNullOrEmpty((string)file))
                    path = Path.GetFullPath((string)file);
                // Providers other than InMemoryDataStore get no database connection in this stub,
                // only an in-memory store, while XPO connects to the database that the XpoProvider
                // names.
                return layers[connectionString] = new InMemoryDataLayer(new DataStore(path), connectionString, autoCreateOption);
            }
        }
    }

    public class Session : IDisposable
    {
        readonly IDataLayer dataLayer;
        readonly DataStore store;
        readonly Dictionary<Tuple<string, object>, PersistentBase> map = new Dictionary<Tuple<string, object>, PersistentBase>();
        readonly List<PersistentBase> newObjects = new List<PersistentBase>();
        readonly List<PersistentBase> toSave = new List<PersistentBase>(), toDelete = new List<PersistentBase>();
        readonly HashSet<object> toSaveSet = new HashSet<object>(RefEq.Instance), toDeleteSet = new HashSet<object>(RefEq.Instance);
        readonly Dictionary<string, HashSet<Tuple<object, object>>> linkViews = new Dictionary<string, HashSet<Tuple<object, object>>>();
        readonly List<LinkOp> linkOps = new List<LinkOp>();
        bool loadFlag;
        int loadingDepth;
        internal int deleteStamp;

        /// <summary>
        /// With neither XpoDefault.DataLayer nor XpoDefault.ConnectionString set, this stub falls
        /// back to a memory-only store, while XPO would connect to a default Microsoft Access
        /// database file.
        /// </summary>
        public Session() : this(XpoDefault.DataLayer ?? XpoDefault.GetDataLayer(XpoDefault.ConnectionString ?? "XpoProvider=InMemoryDataStore", AutoCreateOption.DatabaseAndSchema)) { }
        public Session(IDataLayer layer)
        {
            if (layer == null) throw new ArgumentNullException("layer");
            dataLayer = layer;
            // Any IDataLayer other than this stub's own in-memory layer makes this cast throw
            // InvalidCastException, while XPO's Session accepts any data layer.
            store = ((InMemoryDataLayer)layer).Store;
        }

        internal virtual bool IsUnitOfWork { get { return false; } }
        public IDataLayer DataLayer { get { return dataLayer; } }
        public string ConnectionString { get { return ((InMemoryDataLayer)dataLayer).ConnectionString; } }
        public IDbConnection Connection { get { return null; } }
        public bool IsObjectsLoading { get { return loadingDepth > 0; } }

        public event ObjectManipulationEventHandler ObjectSaving;
        public event ObjectManipulationEventHandler ObjectSaved;
        public event ObjectChangeEventHandler ObjectChanged;

        public void Dispose() { }

        // ---- object registration, used by PersistentBase ----
        internal bool TakeLoadFlag() { bool f = loadFlag; loadFlag = false; return f; }

        internal void RegisterNew(PersistentBase obj)
        {
            newObjects.Add(obj);
            if (ClassMeta.Get(obj.GetType()).IsPersistent) AddToSave(obj);
        }

        internal void MarkChanged(PersistentBase obj)
        {
            if (!obj.isDeleted && ClassMeta.Get(obj.GetType()).IsPersistent) AddToSave(obj);
        }

        void AddToSave(PersistentBase o) { if (toSaveSet.Add(o)) toSave.Add(o); }
        void RemoveFromSave(PersistentBase o) { if (toSaveSet.Remove(o)) toSave.Remove(o); }

        internal void RaiseObjectChanged(PersistentBase obj, ObjectChangeEventArgs e) { if (ObjectChanged != null) ObjectChanged(this, e); }

        // A reference that is one end of an association moves the object between the loaded collections of the old and new owner.
        internal void SyncReference(PersistentBase obj, string member, object oldValue, object newValue)
        {
            var m = ClassMeta.Get(obj.GetType()).Member(member);
            if (m == null || m.OwnerColl == null) return;
            var oldOwner = oldValue as PersistentBase;
            var newOwner = newValue as PersistentBase;
            XPBaseCollection c;
            if (oldOwner != null && (c = oldOwner.LoadedCollection(m.OwnerColl.Name)) != null) c.SyncRemove(obj);
            if (newOwner != null && !obj.isDeleted && (c = newOwner.LoadedCollection(m.OwnerColl.Name)) != null) c.SyncAdd(obj);
        }

        // ---- keys and loading ----
        public object GetKeyValue(object obj)
        {
            var k = obj == null ? null : ClassMeta.Get(obj.GetType()).Key;
            return k == null ? null : k.GetValue(obj, null);
        }

        public object GetObjectByKey(Type type, object key)
        {
            if (key == null) return null;
            var km = ClassMeta.Get(type).Key;
            if (km != null) key = ClassMeta.ChangeType(key, km.PropertyType);
            var rec = store.Find(type, key);
            if (rec != null) return GetLoaded(rec);
            return newObjects.FirstOrDefault(o => type.IsInstanceOfType(o) && Equals(GetKeyValue(o), key));
        }

        public T GetObjectByKey<T>(object key) { return (T)GetObjectByKey(typeof(T), key); }

        PersistentBase GetLoaded(Record rec)
        {
            PersistentBase obj;
            var mk = Tuple.Create(rec.TypeName, rec.Key);
            if (map.TryGetValue(mk, out obj))
            {
                if (obj.version != rec.Version && !toSaveSet.Contains(obj) && !toDeleteSet.Contains(obj)) Apply(obj, rec, true);
                return obj;
            }
            Type t = DataStore.Resolve(rec.TypeName);
            loadFlag = true;
            try { obj = (PersistentBase)Activator.CreateInstance(t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null); }
            finally { loadFlag = false; }
            map[mk] = obj;
            Apply(obj, rec, false);
            return obj;
        }

        // Loads stored values through the property setters, with IsLoading set.
        void Apply(PersistentBase obj, Record rec, bool refresh)
        {
            var meta = ClassMeta.Get(obj.GetType());
            loadingDepth++;
            obj.isLoading = true;
            try
            {
                if (meta.KeySetter != null) meta.KeySetter.Invoke(obj, new[] { rec.Key });
                foreach (var m in meta.Members)
                {
                    if (m.Setter == null) continue;
                    object v;
                    rec.Values.TryGetValue(m.Name, out v);
                    v = FromStore(m, v);
                    Type pt = m.Prop.PropertyType;
                    if (v == null && pt.IsValueType && Nullable.GetUnderlyingType(pt) == null) v = Activator.CreateInstance(pt);
                    m.Setter.Invoke(obj, new[] { v });
                }
                obj.version = rec.Version;
                if (refresh && obj.collections != null) foreach (var c in obj.collections.Values) c.Reload();
            }
            finally { obj.isLoading = false; loadingDepth--; }
            obj.CallOnLoaded();
        }

        object FromStore(MemberMeta m, object v)
        {
            if (v == null) return null;
            if (m.Converter != null) return m.Converter.ConvertFromStorageType(v);
            if (m.IsRef) return GetObjectByKey(m.Prop.PropertyType, v);
            return ClassMeta.ChangeType(v, m.Prop.PropertyType);
        }

        object ToStore(MemberMeta m, object v)
        {
            if (v == null) return null;
            if (m.Converter != null) return m.Converter.ConvertToStorageType(v);
            if (m.IsRef) return GetKeyValue(v);
            if (v is Enum) return Convert.ToInt64(v);
            if (v is byte[]) return ((byte[])v).Clone();
            return v;
        }

        // Committed objects of type t (loaded into this session) followed by this session's new ones; deleted ones are skipped.
        IEnumerable<PersistentBase> Candidates(Type t, bool withNew = true)
        {
            foreach (var rec in store.Records(t))
            {
                var o = GetLoaded(rec);
                if (!o.isDeleted) yield return o;
            }
            if (withNew) foreach (var o in newObjects.ToList()) if (t.IsInstanceOfType(o) && !o.isDeleted) yield return o;
        }

        // withNew false: only stored objects, as an XPCollection loads them (XPO's BeforeTransaction behaviour).
        internal List<object> Query(Type type, CriteriaOperator criteria, bool withNew = true)
        {
            var ev = new ExpressionEvaluator(criteria);
            return Candidates(type, withNew).Where(o => ev.Fit(o)).Cast<object>().ToList();
        }

        // ---- queries ----
        public object FindObject(Type type, CriteriaOperator criteria)
        {
            var ev = new ExpressionEvaluator(criteria);
            return Candidates(type).FirstOrDefault(o => ev.Fit(o));
        }

        public T FindObject<T>(CriteriaOperator criteria) { return (T)FindObject(typeof(T), criteria); }

        /// <summary>
        /// selectDeleted and force are ignored in this stub, so deleted objects are never returned
        /// and nothing is reloaded. In XPO, selectDeleted also returns objects marked as deleted,
        /// and force reloads the objects from the data store.
        /// </summary>
        public ICollection GetObjects(Type type, CriteriaOperator criteria, SortingCollection sorting = null, int topSelectedRecords = 0, bool selectDeleted = false, bool force = false)
        {
            var list = XPBaseCollection.Sort(Query(type, criteria), sorting);
            return topSelectedRecords > 0 && list.Count > topSelectedRecords ? list.GetRange(0, topSelectedRecords) : list;
        }

        public object Evaluate(Type objectType, CriteriaOperator expression, CriteriaOperator criteria)
        {
            return new ExpressionEvaluator(expression).Evaluate((IEnumerable)Query(objectType, criteria));
        }

        public object Evaluate<T>(CriteriaOperator expression, CriteriaOperator criteria) { return Evaluate(typeof(T), expression, criteria); }

        // ---- associations, used by XPBaseCollection ----
        HashSet<Tuple<object, object>> LinkView(string association)
        {
            HashSet<Tuple<object, object>> s;
            if (!linkViews.TryGetValue(association, out s)) linkViews[association] = s = store.Links(association);
            return s;
        }

        Tuple<object, object> LinkOf(CollMeta cm, PersistentBase owner, PersistentBase item)
        {
            return cm.Left ? Tuple.Create(GetKeyValue(owner), GetKeyValue(item)) : Tuple.Create(GetKeyValue(item), GetKeyValue(owner));
        }


        internal List<object> LoadAssociation(PersistentBase owner, CollMeta cm)
        {
            cm.Resolve();
            var result = new List<object>();
            var seen = new HashSet<object>(RefEq.Instance);
            object ownerKey = GetKeyValue(owner);
            if (cm.RefEnd != null)
            {
                // Unchanged objects hold what the store holds, so only the stored rows, new objects and changed objects can belong.
                var candidates = IsNewObject(owner) ? new List<PersistentBase>() : store.ByRef(cm.ElementType, cm.RefEnd.Name, ownerKey).Select(GetLoaded).ToList();
                foreach (var o in candidates.Concat(newObjects).Concat(toSave).Where(cm.ElementType.IsInstanceOfType).ToList())
                    if (!o.isDeleted && ReferenceEquals(cm.RefEnd.Prop.GetValue(o, null), owner) && seen.Add(o)) result.Add(o);
            }
            else
            {
                foreach (var l in LinkView(cm.Association).ToList())
                {
                    if (!Equals(cm.Left ? l.Item1 : l.Item2, ownerKey)) continue;
                    var o = GetObjectByKey(cm.ElementType, cm.Left ? l.Item2 : l.Item1) as PersistentBase;
                    if (o != null && !o.isDeleted && seen.Add(o)) result.Add(o);
                }
            }
            return result;
        }

        internal void AssociationAdd(XPBaseCollection coll, PersistentBase item)
        {
            var cm = coll.assoc;
            cm.Resolve();
            if (cm.RefEnd != null)
            {
                if (!ReferenceEquals(cm.RefEnd.Prop.GetValue(item, null), coll.owner)) cm.RefEnd.Setter.Invoke(item, new object[] { coll.owner });
                coll.SyncAdd(item);
                return;
            }
            var link = LinkOf(cm, coll.owner, item);
            if (LinkView(cm.Association).Add(link)) linkOps.Add(new LinkOp { Association = cm.Association, Link = link, Add = true });
            coll.SyncAdd(item);
            var other = item.LoadedCollection(cm.OtherEnd.Name);
            if (other != null) other.SyncAdd(coll.owner);
            MarkChanged(coll.owner);
        }

        internal void AssociationRemove(XPBaseCollection coll, PersistentBase item)
        {
            var cm = coll.assoc;
            cm.Resolve();
            if (cm.RefEnd != null)
            {
                if (ReferenceEquals(cm.RefEnd.Prop.GetValue(item, null), coll.owner)) cm.RefEnd.Setter.Invoke(item, new object[] { null });
                coll.SyncRemove(item);
                return;
            }
            var link = LinkOf(cm, coll.owner, item);
            if (LinkView(cm.Association).Remove(link)) linkOps.Add(new LinkOp { Association = cm.Association, Link = link, Add = false });
            coll.SyncRemove(item);
            var other = item.LoadedCollection(cm.OtherEnd.Name);
            if (other != null) other.SyncRemove(coll.owner);
            MarkChanged(coll.owner);
        }

        // ---- state ----
        public bool IsNewObject(object obj) { return newObjects.Contains(obj as PersistentBase); }
        public bool IsObjectToSave(object obj) { return toSaveSet.Contains(obj); }
        public bool IsObjectToDelete(object obj) { return toDeleteSet.Contains(obj); }
        public ICollection GetObjectsToSave() { return toSave.Where(o => !o.isDeleted).ToList(); }
        public ICollection GetObjectsToDelete() { return toDelete.ToList(); }

        // ---- save and delete ----
        // A UnitOfWork marks the object and writes on CommitChanges; a plain Session writes it (and the new objects it refers to) at once.
        public void Save(object obj)
        {
            var o = obj as PersistentBase;
            if (o == null || o.isDeleted || !ClassMeta.Get(o.GetType()).IsPersistent) return;
            AddToSave(o);
            if (IsUnitOfWork) return;
            var list = new List<PersistentBase>();
            CollectForSave(o, list);
            foreach (var x in list) { x.CallOnSaving(); if (ObjectSaving != null) ObjectSaving(this, new ObjectManipulationEventArgs(this, x)); }
            Write(list, new List<PersistentBase>());
        }

        void CollectForSave(PersistentBase o, List<PersistentBase> list)
        {
            if (list.Contains(o) || o.isDeleted || !ClassMeta.Get(o.GetType()).IsPersistent) return;
            list.Add(o);
            var meta = ClassMeta.Get(o.GetType());
            foreach (var m in meta.Members.Where(x => x.IsRef))
            {
                var r = m.Prop.GetValue(o, null) as PersistentBase;
                if (r != null && r.Session == this && IsNewObject(r)) CollectForSave(r, list);
            }
            foreach (var cm in meta.Collections.Values.Where(c => c.Aggregated))
            {
                var c = o.LoadedCollection(cm.Name);
                if (c != null) foreach (PersistentBase item in c) if (toSaveSet.Contains(item)) CollectForSave(item, list);
            }
        }

        public void Delete(object obj)
        {
            var o = obj as PersistentBase;
            if (o == null || o.isDeleted) return;
            var touched = new List<PersistentBase>();
            DeleteCore(o, touched);
            if (!IsUnitOfWork) Write(touched.Where(x => toSaveSet.Contains(x) && !x.isDeleted).ToList(), toDelete.ToList());
        }

        // Aggregated children are deleted too; other one-to-many children lose their reference; many-to-many links are removed.
        void DeleteCore(PersistentBase obj, List<PersistentBase> touched)
        {
            if (obj.isDeleted) return;
            obj.CallOnDeleting();
            var meta = ClassMeta.Get(obj.GetType());
            foreach (var cm in meta.Collections.Values)
            {
                var coll = obj.GetCollection(cm.Name);
                foreach (PersistentBase item in coll)
                {
                    if (cm.Aggregated) DeleteCore(item, touched);
                    else { AssociationRemove(coll, item); touched.Add(item); }
                }
            }
            foreach (var m in meta.Members)
            {
                if (m.OwnerColl == null) continue;
                var owner = m.Prop.GetValue(obj, null) as PersistentBase;
                var c = owner == null ? null : owner.LoadedCollection(m.OwnerColl.Name);
                if (c != null) c.SyncRemove(obj);
            }
            obj.isDeleted = true;
            deleteStamp++;
            RemoveFromSave(obj);
            if (!newObjects.Remove(obj) && ClassMeta.Get(obj.GetType()).IsPersistent && toDeleteSet.Add(obj)) toDelete.Add(obj);
            obj.CallOnDeleted();
        }

        void Write(List<PersistentBase> saves, List<PersistentBase> deletes)
        {
            var upserts = new List<Record>();
            foreach (var o in saves)
            {
                var meta = ClassMeta.Get(o.GetType());
                object key = GetKeyValue(o);
                if (key == null) throw new InvalidOperationException("The key of a " + o.GetType().FullName + " is not set.");
                var values = new Dictionary<string, object>();
                foreach (var m in meta.Members)
                {
                    object v = ToStore(m, m.Prop.GetValue(o, null));
                    if (v != null) values[m.Name] = v;
                }
                upserts.Add(new Record(o.GetType().FullName, key, values));
            }
            var dels = deletes.Select(o => new Record(o.GetType().FullName, GetKeyValue(o), null)).ToList();
            int ver = store.Commit(upserts, dels, linkOps.ToList());
            foreach (var o in saves)
            {
                o.version = ver;
                map[Tuple.Create(o.GetType().FullName, GetKeyValue(o))] = o;
                newObjects.Remove(o);
                RemoveFromSave(o);
            }
            foreach (var o in deletes)
            {
                map.Remove(Tuple.Create(o.GetType().FullName, GetKeyValue(o)));
                if (toDeleteSet.Remove(o)) toDelete.Remove(o);
            }
            linkOps.Clear();
            linkViews.Clear();
            foreach (var o in saves) { o.CallOnSaved(); if (ObjectSaved != null) ObjectSaved(this, new ObjectManipulationEventArgs(this, o)); }
        }

        // OnSaving runs once for every object to save, including objects that become dirty inside another OnSaving.
        protected void CommitPending()
        {
            var done = new HashSet<object>(RefEq.Instance);
            for (bool more = true; more;)
            {
                more = false;
                foreach (var o in toSave.ToList())
                {
                    if (o.isDeleted || !done.Add(o)) continue;
                    more = true;
                    o.CallOnSaving();
                    if (ObjectSaving != null) ObjectSaving(this, new ObjectManipulationEventArgs(this, o));
                }
            }
            Write(toSave.Where(o => !o.isDeleted).ToList(), toDelete.ToList());
            newObjects.Clear();
        }

        // Drops every pending change: new objects are forgotten, changed and deleted ones are read again from the store.
        public void RollbackTransaction()
        {
            var reload = toSave.Concat(toDelete).Where(o => !newObjects.Contains(o)).Distinct().ToList();
            newObjects.Clear();
            toSave.Clear(); toSaveSet.Clear(); toDelete.Clear(); toDeleteSet.Clear();
            linkOps.Clear(); linkViews.Clear();
            foreach (var o in reload)
            {
                o.isDeleted = false;
                var rec = store.Find(o.GetType(), GetKeyValue(o));
                if (rec != null && rec.TypeName == o.GetType().FullName) Apply(o, rec, true);
                else map.Remove(Tuple.Create(o.GetType().FullName, GetKeyValue(o)));
            }
            foreach (var o in map.Values) if (o.collections != null) foreach (var c in o.collections.Values) c.Reload();
            deleteStamp++;
        }

        public object Reload(object obj)
        {
            var o = obj as PersistentBase;
            if (o == null || IsNewObject(o)) return obj;
            RemoveFromSave(o);
            if (toDeleteSet.Remove(o)) toDelete.Remove(o);
            var rec = store.Find(o.GetType(), GetKeyValue(o));
            if (rec != null) { o.isDeleted = false; Apply(o, rec, true); }
            deleteStamp++;
            return obj;
        }

        public void DropIdentityMap()
        {
            map.Clear();
            linkViews.Clear();
        }
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork() { }
        public UnitOfWork(IDataLayer layer) : base(layer) { }
        internal override bool IsUnitOfWork { get { return true; } }
        public void CommitChanges() { CommitPending(); }
    }
}
