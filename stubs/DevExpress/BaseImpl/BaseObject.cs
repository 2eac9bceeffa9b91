// Stand-in for DevExpress.Persistent.BaseImpl.BaseObject: an XPO object with a Guid key; its Oid is empty until the first save.
using System;
using System.ComponentModel;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public abstract class BaseObject : XPCustomObject
    {
        Guid oid = Guid.NewGuid();

        protected BaseObject(Session session) : base(session) { }

        // The store's key, made on construction so that new objects can be told apart and linked before their first save.
        [Key(true), Browsable(false)]
        public Guid OidKey { get { return oid; } private set { oid = value; } }

        // An object gets its Oid with its first save: a new object's Oid is empty, which rules such as "Oid+'' != '0000…'" test.
        [Browsable(false)]
        public Guid Oid { get { return Session != null && Session.IsNewObject(this) ? Guid.Empty : oid; } }

        // Shows the value of the class's [DefaultProperty], as lookups and reports display objects by it.
        public override string ToString()
        {
            var dp = (DefaultPropertyAttribute)Attribute.GetCustomAttribute(GetType(), typeof(DefaultPropertyAttribute), true);
            var p = dp == null || dp.Name == null ? null : TypeDescriptor.GetProperties(this).Find(dp.Name, false);
            object v = p == null ? null : p.GetValue(this);
            return v == null ? base.ToString() : v.ToString();
        }
    }
}
