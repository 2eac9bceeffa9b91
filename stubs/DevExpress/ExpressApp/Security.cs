// Stand-in for DevExpress XAF security (namespaces DevExpress.ExpressApp.Security, DevExpress.Persistent.Base.Security): permissions, standard authentication, complex security.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base.Security;
using DevExpress.Persistent.Validation;

namespace DevExpress.Persistent.Base.Security
{
    public interface IUser
    {
        string UserName { get; }
        bool IsActive { get; }
        IList<IPermission> Permissions { get; }
    }

    public interface IAuthenticationStandardUser
    {
        string UserName { get; }
        bool ComparePassword(string password);
        void SetPassword(string password);
    }
}

namespace DevExpress.ExpressApp.Security
{
    [Flags]
    public enum ObjectAccess
    {
        NoAccess = 0, Read = 1, Write = 2, Create = 4, Delete = 8, Navigate = 16,
        ChangeAccess = Write | Create | Delete,
        AllAccess = Read | Write | Create | Delete | Navigate
    }

    public enum ObjectAccessModifier { None, Allow, Deny }

    public enum ModelAccessModifier { Allow, Deny }

    static class PermissionXml
    {
        public static SecurityElement Create(IPermission p)
        {
            var e = new SecurityElement("IPermission");
            e.AddAttribute("class", p.GetType().AssemblyQualifiedName);
            e.AddAttribute("version", "1");
            return e;
        }
        public static string TypeName(Type t) { return t.FullName + ", " + t.Assembly.GetName().Name; }
        public static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Type t = Type.GetType(name, false);
            if (t != null) return t;
            string full = name.Split(',')[0].Trim();
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                if ((t = a.GetType(full, false)) != null) return t;
            return null;
        }
        // Rebuilds a permission from its ToXml() text.
        public static IPermission Parse(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return null;
            SecurityElement e = SecurityElement.FromString(xml);
            Type t = FindType(e.Attribute("class"));
            if (t == null) return null;
            var p = (IPermission)Activator.CreateInstance(t, true);
            try { p.FromXml(e); } catch (TypeLoadException) { return null; }
            return p;
        }
    }

    public static class PermissionSerializer
    {
        public static string Serialize(IPermission permission) { return permission == null ? null : permission.ToXml().ToString(); }
        public static IPermission Deserialize(string text) { return PermissionXml.Parse(text); }
    }

    [DevExpress.Xpo.Custom("Caption", "对象访问权限")]
    public sealed class ObjectAccessPermission : IPermission
    {
        static readonly ObjectAccess[] singles = { ObjectAccess.Read, ObjectAccess.Write, ObjectAccess.Create, ObjectAccess.Delete, ObjectAccess.Navigate };
        readonly Dictionary<ObjectAccess, ObjectAccessModifier> modifiers = new Dictionary<ObjectAccess, ObjectAccessModifier>();

        ObjectAccessPermission() { foreach (var a in singles) modifiers[a] = ObjectAccessModifier.None; }
        public ObjectAccessPermission(Type objectType, ObjectAccess access) : this(objectType, access, ObjectAccessModifier.Allow) { }
        public ObjectAccessPermission(Type objectType, ObjectAccess access, ObjectAccessModifier modifier) : this()
        {
            if (objectType == null) throw new ArgumentNullException("objectType");
            ObjectType = objectType;
            foreach (var a in singles) if ((access & a) == a) modifiers[a] = modifier;
        }

        [DevExpress.Xpo.Custom("Caption", "对象类型"), RuleRequiredField("ObjectAccessPermission_ObjectType", DefaultContexts.Save)]
        public Type ObjectType { get; private set; }
        [DevExpress.Xpo.Custom("Caption", "读取")]
        public ObjectAccessModifier ReadAccess { get { return modifiers[ObjectAccess.Read]; } set { modifiers[ObjectAccess.Read] = value; } }
        [DevExpress.Xpo.Custom("Caption", "写入")]
        public ObjectAccessModifier WriteAccess { get { return modifiers[ObjectAccess.Write]; } set { modifiers[ObjectAccess.Write] = value; } }
        [DevExpress.Xpo.Custom("Caption", "创建")]
        public ObjectAccessModifier CreateAccess { get { return modifiers[ObjectAccess.Create]; } set { modifiers[ObjectAccess.Create] = value; } }
        [DevExpress.Xpo.Custom("Caption", "删除")]
        public ObjectAccessModifier DeleteAccess { get { return modifiers[ObjectAccess.Delete]; } set { modifiers[ObjectAccess.Delete] = value; } }
        [DevExpress.Xpo.Custom("Caption", "导航")]
        public ObjectAccessModifier NavigateAccess { get { return modifiers[ObjectAccess.Navigate]; } set { modifiers[ObjectAccess.Navigate] = value; } }
        public ObjectAccessModifier GetModifier(ObjectAccess singleAccess) { return modifiers[singleAccess]; }

        // The access flags this permission asks for (those marked Allow).
        [System.ComponentModel.Browsable(false)]
        public ObjectAccess AllowedAccess
        {
            get { return singles.Where(a => modifiers[a] == ObjectAccessModifier.Allow).Aggregate(ObjectAccess.NoAccess, (x, a) => x | a); }
        }

        // Decides each requested access by the most specific granted permission whose type covers the requested type;
        // at equal specificity Deny wins. Nothing found means denied.
        public static bool IsGranted(IEnumerable<IPermission> granted, ObjectAccessPermission request)
        {
            var list = granted.OfType<ObjectAccessPermission>().Where(p => p.ObjectType.IsAssignableFrom(request.ObjectType)).ToList();
            foreach (var a in singles)
            {
                if (request.modifiers[a] != ObjectAccessModifier.Allow) continue;
                var deciding = list.Where(p => p.modifiers[a] != ObjectAccessModifier.None)
                    .GroupBy(p => Depth(request.ObjectType, p.ObjectType)).OrderBy(g => g.Key).FirstOrDefault();
                if (deciding == null || deciding.Any(p => p.modifiers[a] == ObjectAccessModifier.Deny)) return false;
            }
            return true;
        }
        static int Depth(Type type, Type ancestor)
        {
            if (ancestor.IsInterface) return int.MaxValue - 1;
            int d = 0;
            for (Type t = type; t != null && t != ancestor; t = t.BaseType) d++;
            return d;
        }

        public IPermission Copy()
        {
            var p = new ObjectAccessPermission { ObjectType = ObjectType };
            foreach (var a in singles) p.modifiers[a] = modifiers[a];
            return p;
        }
        public void Demand() { if (!SecuritySystem.IsGranted(this)) throw new SecurityException(string.Format("没有权限：{0}", this)); }
        public bool IsSubsetOf(IPermission target) { return target != null && IsGranted(new[] { target }, this); }
        public IPermission Intersect(IPermission target) { return IsSubsetOf(target) ? Copy() : (target != null && target.IsSubsetOf(this) ? target.Copy() : null); }
        public IPermission Union(IPermission target) { return target == null || target.IsSubsetOf(this) ? Copy() : (IsSubsetOf(target) ? target.Copy() : null); }

        public SecurityElement ToXml()
        {
            SecurityElement e = PermissionXml.Create(this);
            e.AddAttribute("ObjectType", PermissionXml.TypeName(ObjectType));
            foreach (var a in singles) e.AddAttribute(a.ToString(), modifiers[a].ToString());
            return e;
        }
        public void FromXml(SecurityElement e)
        {
            ObjectType = PermissionXml.FindType(e.Attribute("ObjectType"));
            if (ObjectType == null) throw new TypeLoadException("Unknown type " + e.Attribute("ObjectType"));
            foreach (var a in singles)
            {
                string v = e.Attribute(a.ToString());
                modifiers[a] = v == null ? ObjectAccessModifier.None : (ObjectAccessModifier)Enum.Parse(typeof(ObjectAccessModifier), v);
            }
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", ObjectType == null ? "" : ObjectType.FullName,
                string.Join(", ", singles.Where(a => modifiers[a] != ObjectAccessModifier.None).Select(a => a + ":" + modifiers[a]).ToArray()));
        }
    }

    [DevExpress.Xpo.Custom("Caption", "编辑模型权限")]
    public sealed class EditModelPermission : IPermission
    {
        EditModelPermission() { }
        public EditModelPermission(ModelAccessModifier modifier) { Modifier = modifier; }
        [DevExpress.Xpo.Custom("Caption", "编辑模型")]
        public ModelAccessModifier Modifier { get; set; }

        public IPermission Copy() { return new EditModelPermission(Modifier); }
        public void Demand() { if (!SecuritySystem.IsGranted(this)) throw new SecurityException("没有编辑模型的权限"); }
        public bool IsSubsetOf(IPermission target)
        {
            var t = target as EditModelPermission;
            return t != null && (Modifier == ModelAccessModifier.Deny || t.Modifier == ModelAccessModifier.Allow);
        }
        public IPermission Intersect(IPermission target) { return IsSubsetOf(target) ? Copy() : (target != null && target.IsSubsetOf(this) ? target.Copy() : null); }
        public IPermission Union(IPermission target) { return target == null || target.IsSubsetOf(this) ? Copy() : target.Copy(); }
        public SecurityElement ToXml() { var e = PermissionXml.Create(this); e.AddAttribute("Modifier", Modifier.ToString()); return e; }
        public void FromXml(SecurityElement e) { Modifier = (ModelAccessModifier)Enum.Parse(typeof(ModelAccessModifier), e.Attribute("Modifier")); }
        public override string ToString() { return "EditModelPermission (" + Modifier + ")"; }
    }

    public class AuthenticationStandardLogonParameters
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class AuthenticationException : UserFriendlyException
    {
        public AuthenticationException(string userName, string message) : base(message) { UserName = userName; }
        public string UserName { get; private set; }
    }

    public abstract class AuthenticationBase
    {
        public abstract object LogonParameters { get; }
        public abstract Type UserType { get; }
        public abstract object Authenticate(ObjectSpace objectSpace);
    }

    public class AuthenticationStandard : AuthenticationBase
    {
        object logonParameters;
        Type userType;
        public AuthenticationStandard() : this(null, typeof(AuthenticationStandardLogonParameters)) { }
        public AuthenticationStandard(Type userType, Type logonParametersType) { this.userType = userType; LogonParametersType = logonParametersType; }
        public Type LogonParametersType { get; private set; }
        public override Type UserType { get { return userType; } }
        public void SetUserType(Type type) { userType = type; }
        public override object LogonParameters { get { return logonParameters ?? (logonParameters = Activator.CreateInstance(LogonParametersType)); } }

        // Finds the active user with the given name whose password matches; otherwise throws AuthenticationException.
        public override object Authenticate(ObjectSpace objectSpace)
        {
            var p = (AuthenticationStandardLogonParameters)LogonParameters;
            string name = (p.UserName ?? "").Trim();
            if (name.Length == 0) throw new AuthenticationException(name, "请输入用户名。");
            object user = objectSpace.FindObject(UserType, new BinaryOperator("UserName", name));
            var std = user as IAuthenticationStandardUser;
            if (std == null || !std.ComparePassword(p.Password ?? ""))
                throw new AuthenticationException(name, "登录失败：用户名或密码不正确。");
            var u = user as IUser;
            if (u != null && !u.IsActive) throw new AuthenticationException(name, "登录失败：该用户已被停用。");
            return user;
        }
    }

    public class SecurityComplex<TUser, TRole> : ISecurity
    {
        readonly List<IPermission> permissions = new List<IPermission>();
        public SecurityComplex(AuthenticationBase authentication)
        {
            Authentication = authentication;
            var std = authentication as AuthenticationStandard;
            if (std != null && std.UserType == null) std.SetUserType(typeof(TUser));
        }
        public AuthenticationBase Authentication { get; private set; }
        public Type UserType { get { return typeof(TUser); } }
        public Type RoleType { get { return typeof(TRole); } }
        public object LogonParameters { get { return Authentication.LogonParameters; } }
        public object User { get; private set; }
        public object UserId { get; private set; }
        public string UserName { get; private set; }
        public IList<IPermission> Permissions { get { return permissions.AsReadOnly(); } }

        public void Logon(ObjectSpace objectSpace)
        {
            object user = Authentication.Authenticate(objectSpace);
            User = user;
            UserId = objectSpace.GetKeyValue(user);
            UserName = ((IUser)user).UserName;
            ReloadPermissions();
        }
        public void ReloadPermissions()
        {
            permissions.Clear();
            var u = User as IUser;
            if (u != null) permissions.AddRange(u.Permissions);
        }
        public void Logoff() { User = null; UserId = null; UserName = null; permissions.Clear(); }

        public bool IsGranted(IPermission permission)
        {
            if (User == null) return false;
            var oap = permission as ObjectAccessPermission;
            if (oap != null) return ObjectAccessPermission.IsGranted(permissions, oap);
            return permissions.Any(p => p.GetType() == permission.GetType() && permission.IsSubsetOf(p));
        }
    }
}
