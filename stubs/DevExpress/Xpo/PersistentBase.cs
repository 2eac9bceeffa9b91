// Stand-in for DevExpress XPO persistent object base classes (namespace DevExpress.Xpo): property storage, change notification, lifecycle hooks.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Xpo
{
    public delegate void ObjectChangeEventHandler(object sender, ObjectChangeEventArgs e);
    public delegate void ObjectManipulationEventHandler(object sender, ObjectManipulationEventArgs e);

    public class ObjectChangeEventArgs : EventArgs
    {
        public ObjectChangeEventArgs(Session session, object obj, string propertyName, object oldValue, object newValue)
        {
            Session = session; Object = obj; PropertyName = propertyName; OldValue = oldValue; NewValue = newValue;
        }
        public Session Session { get; private set; }
        public object Object { get; private set; }
        public string PropertyName { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public class ObjectManipulationEventArgs : EventArgs
    {
        public ObjectManipulationEventArgs(Session session, object obj) { Session = session; Object = obj; }
        public Session Session { get; private set; }
        public object Object { get; private set; }
    }

    public abstract class PersistentBase : INotifyPropertyChanged
    {
        readonly Session session;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal Dictionary<string, XPBaseCollection> collections;
        internal bool isLoading, isDeleted;
        internal int version;

        protected PersistentBase(Session session)
        {
            if (session == null) throw new ArgumentNullException("session");
            this.session = session;
            if (!session.TakeLoadFlag())
            {
                session.RegisterNew(this);
                AfterConstruction();
            }
        }

        public Session Session { get { return session; } }
        public bool IsLoading { get { return isLoading; } }
        public bool IsDeleted { get { return isDeleted; } }

        public event ObjectChangeEventHandler Changed;
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void AfterConstruction() { }
        protected virtual void OnSaving() { }
        protected virtual void OnSaved() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnLoaded() { }
        internal void CallOnSaving() { OnSaving(); }
        internal void CallOnSaved() { OnSaved(); }
        internal void CallOnDeleting() { OnDeleting(); }
        internal void CallOnDeleted() { OnDeleted(); }
        internal void CallOnLoaded() { OnLoaded(); }

        public void Save() { session.Save(this); }
        public void Delete() { session.Delete(this); }

        public object GetPropertyValue(string propertyName)
        {
            object v;
            return values.TryGetValue(propertyName, out v) ? v : null;
        }

        public T GetPropertyValue<T>(string propertyName)
        {
            object v = GetPropertyValue(propertyName);
            if (v == null) return default(T);
            if (v is T) return (T)v;
            return (T)ClassMeta.ChangeType(v, typeof(T));
        }

        public bool SetPropertyValue<T>(string propertyName, T newValue)
        {
            object old = GetPropertyValue(propertyName);
            if (EqualityComparer<T>.Default.Equals(GetPropertyValue<T>(propertyName), newValue)) return false;
            values[propertyName] = newValue;
            Assigned(propertyName, old, newValue);
            return true;
        }

        public bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue)
        {
            if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
            T old = propertyValueHolder;
            propertyValueHolder = newValue;
            Assigned(propertyName, old, newValue);
            return true;
        }

        void Assigned(string propertyName, object oldValue, object newValue)
        {
            session.SyncReference(this, propertyName, oldValue, newValue);
            OnChanged(propertyName, oldValue, newValue);
        }

        public object GetMemberValue(string propertyName)
        {
            var p = ClassMeta.Get(GetType()).FindProperty(propertyName);
            return p != null && p.CanRead ? p.GetValue(this, null) : GetPropertyValue(propertyName);
        }

        public void SetMemberValue(string propertyName, object newValue)
        {
            object old = GetMemberValue(propertyName);
            var p = ClassMeta.Get(GetType()).FindProperty(propertyName);
            var setter = p == null ? null : ClassMeta.SetterOf(p);
            if (setter != null) setter.Invoke(this, new[] { newValue });
            else values[propertyName] = newValue;
            OnChanged(propertyName, old, newValue);
        }

        public object EvaluateAlias(string memberName)
        {
            return new ExpressionEvaluator(ClassMeta.Get(GetType()).GetAlias(memberName)).Evaluate(this);
        }

        public XPBaseCollection GetCollection(string propertyName)
        {
            if (collections == null) collections = new Dictionary<string, XPBaseCollection>();
            XPBaseCollection c;
            if (!collections.TryGetValue(propertyName, out c))
            {
                CollMeta cm;
                if (!ClassMeta.Get(GetType()).Collections.TryGetValue(propertyName, out cm))
                    throw new InvalidOperationException("No association collection '" + propertyName + "' on " + GetType().FullName);
                c = XPBaseCollection.CreateAssociation(session, this, cm);
                collections[propertyName] = c;
            }
            return c;
        }

        public XPCollection<T> GetCollection<T>(string propertyName) { return (XPCollection<T>)GetCollection(propertyName); }

        internal XPBaseCollection LoadedCollection(string propertyName)
        {
            XPBaseCollection c;
            return collections != null && collections.TryGetValue(propertyName, out c) && c.IsLoaded ? c : null;
        }

        protected internal void OnChanged(string propertyName) { OnChanged(propertyName, null, null); }

        protected internal virtual void OnChanged(string propertyName, object oldValue, object newValue)
        {
            // While loading only bound controls hear about it: the object is not changed.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            if (isLoading) return;
            session.MarkChanged(this);
            var e = new ObjectChangeEventArgs(session, this, propertyName, oldValue, newValue);
            if (Changed != null) Changed(this, e);
            session.RaiseObjectChanged(this, e);
        }
    }

    public abstract class XPBaseObject : PersistentBase
    {
        protected XPBaseObject(Session session) : base(session) { }
    }

    public abstract class XPCustomObject : XPBaseObject
    {
        protected XPCustomObject(Session session) : base(session) { }
    }
}
