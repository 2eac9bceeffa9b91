// Stand-in for DevExpress.Persistent.BaseImpl security objects: User, Role, RoleBase, PersistentPermission (XPO business objects).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using DevExpress.ExpressApp.Security;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.Security;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    [DefaultClassOptions, NavigationItem("系统配置"), Custom("Caption", "用户"), DefaultProperty("UserName")]
    public class User : BaseObject, IUser, IAuthenticationStandardUser
    {
        public User(Session session) : base(session) { }
        public override void AfterConstruction() { base.AfterConstruction(); IsActive = true; }

        [Custom("Caption", "用户名"), Size(100)]
        public string UserName { get { return GetPropertyValue<string>("UserName"); } set { SetPropertyValue("UserName", value); } }
        [Custom("Caption", "名")]
        public string FirstName { get { return GetPropertyValue<string>("FirstName"); } set { SetPropertyValue("FirstName", value); } }
        [Custom("Caption", "姓")]
        public string LastName { get { return GetPropertyValue<string>("LastName"); } set { SetPropertyValue("LastName", value); } }
        [Custom("Caption", "启用")]
        public bool IsActive { get { return GetPropertyValue<bool>("IsActive"); } set { SetPropertyValue("IsActive", value); } }
        [Browsable(false), Size(200)]
        public string StoredPassword { get { return GetPropertyValue<string>("StoredPassword"); } set { SetPropertyValue("StoredPassword", value); } }

        [Association("Users-Roles"), Custom("Caption", "角色")]
        public XPCollection<Role> Roles { get { return GetCollection<Role>("Roles"); } }

        [Browsable(false)]
        public IList<IPermission> Permissions { get { return Roles.SelectMany(r => r.Permissions).ToList(); } }

        // Stored as "salt$hash", both Base64; hash = SHA-256 of the salt bytes followed by the UTF-8 password.
        public void SetPassword(string password)
        {
            var salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            StoredPassword = Convert.ToBase64String(salt) + "$" + Convert.ToBase64String(Hash(salt, password));
        }
        public bool ComparePassword(string password)
        {
            string stored = StoredPassword;
            if (string.IsNullOrEmpty(stored)) return string.IsNullOrEmpty(password);
            string[] parts = stored.Split('$');
            if (parts.Length != 2) return false;
            return Convert.ToBase64String(Hash(Convert.FromBase64String(parts[0]), password)) == parts[1];
        }
        static byte[] Hash(byte[] salt, string password)
        {
            byte[] pw = Encoding.UTF8.GetBytes(password ?? "");
            using (var sha = SHA256.Create()) return sha.ComputeHash(salt.Concat(pw).ToArray());
        }
        public override string ToString() { return UserName; }
    }

    [Custom("Caption", "角色基类"), DefaultProperty("Name")]
    public abstract class RoleBase : BaseObject
    {
        protected RoleBase(Session session) : base(session) { }

        [Custom("Caption", "名称"), Size(100)]
        public string Name { get { return GetPropertyValue<string>("Name"); } set { SetPropertyValue("Name", value); } }

        [Association("Role-PersistentPermissions"), Aggregated, Custom("Caption", "权限")]
        public XPCollection<PersistentPermission> PersistentPermissions { get { return GetCollection<PersistentPermission>("PersistentPermissions"); } }

        [Browsable(false)]
        public IList<IPermission> Permissions { get { return PersistentPermissions.Select(p => p.Permission).Where(p => p != null).ToList(); } }

        public PersistentPermission AddPermission(IPermission permission)
        {
            var p = new PersistentPermission(Session, permission);
            PersistentPermissions.Add(p);
            return p;
        }
        public void RemovePermission(IPermission permission)
        {
            foreach (var p in PersistentPermissions.Where(x => x.Permission != null && x.Permission.ToXml().ToString() == permission.ToXml().ToString()).ToList())
                p.Delete();
        }
        public override string ToString() { return Name; }
    }

    [DefaultClassOptions, NavigationItem("系统配置"), Custom("Caption", "角色")]
    public class Role : RoleBase
    {
        public Role(Session session) : base(session) { }

        [Association("Users-Roles"), Custom("Caption", "用户")]
        public XPCollection<User> Users { get { return GetCollection<User>("Users"); } }
    }

    // The permission is kept as its XML text (IPermission.ToXml) in SerializedPermission.
    [Custom("Caption", "权限")]
    public class PersistentPermission : BaseObject
    {
        IPermission permission;
        public PersistentPermission(Session session) : base(session) { }
        public PersistentPermission(Session session, IPermission permission) : base(session) { Permission = permission; }

        [Association("Role-PersistentPermissions"), Custom("Caption", "角色")]
        public RoleBase Role { get { return GetPropertyValue<RoleBase>("Role"); } set { SetPropertyValue("Role", value); } }

        [Browsable(false), Size(SizeAttribute.Unlimited)]
        public string SerializedPermission
        {
            get { return GetPropertyValue<string>("SerializedPermission"); }
            set { SetPropertyValue("SerializedPermission", value); permission = null; }
        }

        [NonPersistent, Custom("Caption", "权限")]
        public IPermission Permission
        {
            get { return permission ?? (permission = PermissionSerializer.Deserialize(SerializedPermission)); }
            set { SerializedPermission = PermissionSerializer.Serialize(value); permission = value; }
        }

        protected override void OnSaving()
        {
            if (permission != null) { var p = permission; SerializedPermission = PermissionSerializer.Serialize(p); permission = p; }
            base.OnSaving();
        }
        public override string ToString() { return Permission == null ? "" : Permission.ToString(); }
    }
}
