// Stand-in for DevExpress XAF core (namespace DevExpress.ExpressApp): ObjectSpace over an XPO UnitOfWork, modules, security entry point.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Localization;
using DevExpress.ExpressApp.Updating;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace DevExpress.ExpressApp
{
    public enum ViewType { Any, ListView, DetailView }

    public class ObjectManipulatingEventArgs : EventArgs
    {
        public ObjectManipulatingEventArgs(object obj) { Object = obj; }
        public object Object { get; private set; }
    }

    public class ObjectChangedEventArgs : ObjectManipulatingEventArgs
    {
        public ObjectChangedEventArgs(object obj, string propertyName) : base(obj) { PropertyName = propertyName; }
        public string PropertyName { get; private set; }
    }

    public class ObjectSpace : IDisposable
    {
        readonly UnitOfWork session;
        bool modified;

        public ObjectSpace(UnitOfWork unitOfWork)
        {
            session = unitOfWork;
            session.ObjectChanged += (s, e) => { if (ObjectChanged != null) ObjectChanged(this, new ObjectChangedEventArgs(e.Object, e.PropertyName)); };
        }
        public ObjectSpace(IDataLayer dataLayer) : this(new UnitOfWork(dataLayer)) { }

        public UnitOfWork Session { get { return session; } }

        public event EventHandler<CancelEventArgs> Committing;
        public event EventHandler Committed;
        public event EventHandler<ObjectManipulatingEventArgs> ObjectSaving;
        public event EventHandler<ObjectManipulatingEventArgs> ObjectSaved;
        public event EventHandler<ObjectChangedEventArgs> ObjectChanged;
        public event EventHandler<CancelEventArgs> Refreshing;
        public event EventHandler Reloaded;

        public T CreateObject<T>() { return (T)CreateObject(typeof(T)); }
        public object CreateObject(Type type)
        {
            object obj = Activator.CreateInstance(type, session);
            modified = true;
            return obj;
        }

        public T FindObject<T>(CriteriaOperator criteria) { return (T)FindObject(typeof(T), criteria, false); }
        public T FindObject<T>(CriteriaOperator criteria, bool inTransaction) { return (T)FindObject(typeof(T), criteria, inTransaction); }
        /// <summary>
        /// The inTransaction argument is ignored in this stub, so every FindObject overload queries
        /// the session the same way, unlike XAF, where passing false (as this overload and the
        /// generic one without the flag do) searches only data already saved to the database.
        /// </summary>
        public object FindObject(Type type, CriteriaOperator criteria) { return FindObject(type, criteria, false); }
        // The session's queries already see new and changed objects of this space and skip deleted ones.
        public object FindObject(Type type, CriteriaOperator criteria, bool inTransaction) { return session.FindObject(type, criteria); }

        public IList<T> GetObjects<T>() { return GetObjects<T>(null); }
        public IList<T> GetObjects<T>(CriteriaOperator criteria) { return GetObjects(typeof(T), criteria).Cast<T>().ToList(); }
        public IList GetObjects(Type type) { return GetObjects(type, null); }
        public IList GetObjects(Type type, CriteriaOperator criteria) { return GetObjects(type, criteria, null); }
        public IList GetObjects(Type type, CriteriaOperator criteria, SortingCollection sorting)
        {
            var list = new ArrayList();
            foreach (object o in session.GetObjects(type, criteria, sorting)) list.Add(o);
            return list;
        }
        public int GetObjectsCount(Type type, CriteriaOperator criteria) { return GetObjects(type, criteria).Count; }
        public IList CreateCollection(Type type, CriteriaOperator criteria) { return GetObjects(type, criteria); }

        public T GetObject<T>(T obj) { return (T)GetObject((object)obj); }
        public object GetObject(object obj)
        {
            if (obj == null) return null;
            var pb = obj as PersistentBase;
            if (pb == null || pb.Session == session) return obj;
            if (pb.Session.IsNewObject(obj)) throw new InvalidOperationException("An object that has not been saved cannot be moved to another object space.");
            return session.GetObjectByKey(obj.GetType(), pb.Session.GetKeyValue(obj));
        }
        public T GetObjectByKey<T>(object key) { return (T)GetObjectByKey(typeof(T), key); }
        public object GetObjectByKey(Type type, object key) { return key == null ? null : session.GetObjectByKey(type, key); }
        public object GetKeyValue(object obj) { return obj == null ? null : session.GetKeyValue(obj); }

        public void Delete(object obj)
        {
            var list = obj as IList;
            if (list != null && !(obj is PersistentBase)) { foreach (object o in list.Cast<object>().ToList()) session.Delete(o); }
            else if (obj != null) session.Delete(obj);
            modified = true;
        }

        public bool IsNewObject(object obj) { return obj != null && session.IsNewObject(obj); }
        public bool IsDeletedObject(object obj) { return session.IsObjectToDelete(obj); }
        public bool IsModified { get { return modified || session.GetObjectsToSave().Count > 0 || session.GetObjectsToDelete().Count > 0; } }
        public IList ModifiedObjects
        {
            get { var l = new ArrayList(session.GetObjectsToSave()); foreach (object o in session.GetObjectsToDelete()) if (!l.Contains(o)) l.Add(o); return l; }
        }
        public void SetModified(object obj) { SetModified(obj, null); }
        // As XPO's object space: the object is marked for saving, so a value set through a plain setter (no change notification) is written too.
        public void SetModified(object obj, string propertyName)
        {
            modified = true;
            var pb = obj as PersistentBase;
            if (pb != null && pb.Session == session) session.Save(pb);
            if (ObjectChanged != null) ObjectChanged(this, new ObjectChangedEventArgs(obj, propertyName));
        }

        /// <summary>
        /// In this stub the object space runs the Save and Delete validation itself, just before
        /// the session commits. In XAF, the object space does not validate: the validation module's
        /// controller does it on Committing.
        /// </summary>
        public void CommitChanges()
        {
            var ce = new CancelEventArgs();
            if (Committing != null) Committing(this, ce);
            if (ce.Cancel) return;
            var seen = new HashSet<object>();
            for (bool more = true; more;)
            {
                more = false;
                foreach (object o in session.GetObjectsToSave().Cast<object>().ToList())
                    if (seen.Add(o)) { more = true; if (ObjectSaving != null) ObjectSaving(this, new ObjectManipulatingEventArgs(o)); }
            }
            var deleted = session.GetObjectsToDelete().Cast<object>().ToList();
            Validator.RuleSet.ValidateAll(session.GetObjectsToSave().Cast<object>().Where(o => !deleted.Contains(o)).ToList(), DefaultContexts.Save);
            Validator.RuleSet.ValidateAll(deleted, DefaultContexts.Delete);
            var saved = session.GetObjectsToSave().Cast<object>().ToList();
            session.CommitChanges();
            modified = false;
            if (ObjectSaved != null) foreach (object o in saved) ObjectSaved(this, new ObjectManipulatingEventArgs(o));
            if (Committed != null) Committed(this, EventArgs.Empty);
        }

        public void Rollback()
        {
            session.RollbackTransaction();
            modified = false;
        }

        public void Refresh()
        {
            var ce = new CancelEventArgs();
            if (Refreshing != null) Refreshing(this, ce);
            if (ce.Cancel) return;
            Rollback();
            session.DropIdentityMap();
            if (Reloaded != null) Reloaded(this, EventArgs.Empty);
        }

        public object ReloadObject(object obj)
        {
            if (obj == null || IsNewObject(obj)) return obj;
            return session.Reload(obj);
        }

        public void Dispose() { session.Dispose(); }
    }

    public class ObjectSpaceProvider
    {
        IDataLayer dataLayer;
        public ObjectSpaceProvider(string connectionString) { ConnectionString = connectionString; }
        public ObjectSpaceProvider(IDataLayer dataLayer) { this.dataLayer = dataLayer; }
        public string ConnectionString { get; private set; }
        public IDataLayer DataLayer
        {
            get { return dataLayer ?? (dataLayer = XpoDefault.GetDataLayer(ConnectionString, AutoCreateOption.DatabaseAndSchema)); }
        }
        public ObjectSpace CreateObjectSpace() { return new ObjectSpace(new UnitOfWork(DataLayer)); }
        public UnitOfWork CreateUpdatingSession() { return new UnitOfWork(DataLayer); }
    }

    public class ModuleBase : Component
    {
        readonly List<Type> requiredModuleTypes = new List<Type>();
        public List<Type> RequiredModuleTypes { get { return requiredModuleTypes; } }
        public virtual string Name { get { return GetType().Name; } }
        public virtual Version Version { get { return GetType().Assembly.GetName().Version; } }
        public virtual IEnumerable<ModuleUpdater> GetModuleUpdaters(Session session, Version versionFromDB)
        {
            var list = new List<ModuleUpdater>();
            foreach (Type t in GetType().Assembly.GetTypes())
                if (typeof(ModuleUpdater).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(new[] { typeof(Session), typeof(Version) }) != null)
                    list.Add((ModuleUpdater)Activator.CreateInstance(t, session, versionFromDB));
            return list;
        }
    }

    public class UserFriendlyException : Exception
    {
        static readonly Dictionary<ExceptionId, string> texts = new Dictionary<ExceptionId, string>
        {
            { ExceptionId.CircularReferencingIsProhibited, "不允许循环引用。" },
            { ExceptionId.CircularReferencesNotAllowed, "不允许循环引用。" },
        };
        public UserFriendlyException(string message) : base(message) { }
        public UserFriendlyException(string message, Exception innerException) : base(message, innerException) { }
        public UserFriendlyException(Exception innerException) : base(innerException.Message, innerException) { }
        /// <summary>
        /// In this stub the message comes from the fixed Chinese texts above, whatever the current
        /// culture. XAF takes these messages from its localization.
        /// </summary>
        public UserFriendlyException(ExceptionId id, params object[] args) : base(string.Format(texts[id], args)) { }
    }

    public class DictionaryNode
    {
        readonly Dictionary<string, string> attributes = new Dictionary<string, string>();
        readonly List<DictionaryNode> childNodes = new List<DictionaryNode>();
        public DictionaryNode(string name) { Name = name; }
        public string Name { get; private set; }
        public DictionaryNode Parent { get; private set; }
        public IList<DictionaryNode> ChildNodes { get { return childNodes; } }
        public IDictionary<string, string> Attributes { get { return attributes; } }
        public string GetAttributeValue(string name) { string v; return attributes.TryGetValue(name, out v) ? v : ""; }
        public void SetAttribute(string name, string value) { attributes[name] = value; }
        public DictionaryNode AddChildNode(string name) { var n = new DictionaryNode(name) { Parent = this }; childNodes.Add(n); return n; }
        public DictionaryNode FindChildNode(string name) { return childNodes.FirstOrDefault(n => n.Name == name); }
        public DictionaryNode FindChildNode(string name, string attributeName, string attributeValue)
        {
            return childNodes.FirstOrDefault(n => n.Name == name && n.GetAttributeValue(attributeName) == attributeValue);
        }
        public static DictionaryNode FromXml(XmlElement element)
        {
            var node = new DictionaryNode(element.Name);
            foreach (XmlAttribute a in element.Attributes) node.SetAttribute(a.Name, a.Value);
            foreach (XmlNode c in element.ChildNodes)
                if (c is XmlElement) { var child = FromXml((XmlElement)c); child.Parent = node; node.childNodes.Add(child); }
            return node;
        }
    }

    public interface ISecurity
    {
        object User { get; }
        object UserId { get; }
        string UserName { get; }
        Type UserType { get; }
        object LogonParameters { get; }
        void Logon(ObjectSpace objectSpace);
        void Logoff();
        bool IsGranted(IPermission permission);
    }

    public static class SecuritySystem
    {
        public static ISecurity Instance { get; private set; }
        public static void SetInstance(ISecurity security) { Instance = security; }
        public static object CurrentUser { get { return Instance == null ? null : Instance.User; } }
        public static object CurrentUserId { get { return Instance == null ? null : Instance.UserId; } }
        public static string CurrentUserName { get { return Instance == null ? "" : Instance.UserName; } }
        public static Type UserType { get { return Instance == null ? null : Instance.UserType; } }
        public static object LogonParameters { get { return Instance == null ? null : Instance.LogonParameters; } }
        public static bool IsGranted(IPermission permission) { return Instance == null || Instance.IsGranted(permission); }
    }
}

namespace DevExpress.ExpressApp.Localization
{
    public enum ExceptionId { CircularReferencingIsProhibited, CircularReferencesNotAllowed }
}

namespace DevExpress.ExpressApp.SystemModule
{
    /// <summary>
    /// This stub's module has an empty body. XAF's system module brings its standard controllers
    /// and actions.
    /// </summary>
    public sealed class SystemModule : ModuleBase { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class ListViewFilterAttribute : Attribute
    {
        public ListViewFilterAttribute(string id, string criteria, string caption, bool isDefault)
        {
            Id = id; Criteria = criteria; Caption = caption; Default = isDefault;
        }
        public string Id { get; private set; }
        public string Criteria { get; private set; }
        public string Caption { get; private set; }
        public bool Default { get; private set; }
        public int Index { get; set; }
    }
}

namespace DevExpress.ExpressApp.Objects
{
    public sealed class BusinessClassLibraryCustomizationModule : ModuleBase { }
}

namespace DevExpress.ExpressApp.DC { internal static class DCNamespacePlaceholder { } }
namespace DevExpress.ExpressApp.Xpo { internal static class XpoNamespacePlaceholder { } }
namespace DevExpress.ExpressApp.Actions { internal static class CoreActionsNamespacePlaceholder { } }
namespace DevExpress.ExpressApp.Editors { internal static class CoreEditorsNamespacePlaceholder { } }
namespace DevExpress.XtraPrinting { internal static class PrintingNamespacePlaceholder { } }
