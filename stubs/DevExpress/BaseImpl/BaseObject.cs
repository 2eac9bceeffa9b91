// Stand-in for DevExpress.Persistent.BaseImpl.BaseObject: an XPO object with a Guid Oid key made on construction.
using System;
using System.ComponentModel;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public abstract class BaseObject : XPCustomObject
    {
        Guid oid = Guid.NewGuid();

        protected BaseObject(Session session) : base(session) { }

        [Key(true), Browsable(false)]
        public Guid Oid { get { return oid; } private set { oid = value; } }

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
