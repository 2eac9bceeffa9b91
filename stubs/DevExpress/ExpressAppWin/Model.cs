// Stand-in for the XAF application model (namespace DevExpress.ExpressApp): classes, members, views and navigation built from the business types, plus each module's Model.DesignedDiffs.xafml read as plain XML.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public class ModelMemberInfo
    {
        public ModelMemberInfo(ModelClassInfo owner, PropertyInfo property)
        {
            Owner = owner; Property = property; Name = property.Name; PropertyType = property.PropertyType;
            Caption = CaptionHelper.GetMemberCaption(owner.Type, Name);
            AllowEdit = property.CanWrite || IsCollection; // a nested list is edited through its own actions
            VisibleInListView = VisibleInDetailView = true;
            Index = int.MaxValue;
            foreach (object a in property.GetCustomAttributes(true))
            {
                var c = a as CustomAttribute;
                if (c != null) Set(c.Name, c.Value);
                else if (a is BrowsableAttribute && !((BrowsableAttribute)a).Browsable) VisibleInListView = VisibleInDetailView = Browsable = false;
                else if (a is ReadOnlyAttribute && ((ReadOnlyAttribute)a).IsReadOnly) AllowEdit = false;
                else if (a is VisibleInListViewAttribute) VisibleInListView = ((VisibleInListViewAttribute)a).Value;
                else if (a is VisibleInDetailViewAttribute) VisibleInDetailView = ((VisibleInDetailViewAttribute)a).Value;
                else if (a is IndexAttribute) Index = ((IndexAttribute)a).Value;
                else if (a is ImmediatePostDataAttribute) ImmediatePostData = true;
                else if (a is DataSourcePropertyAttribute) DataSourceProperty = ((DataSourcePropertyAttribute)a).DataSourceProperty;
                else if (a is DataSourceCriteriaAttribute) DataSourceCriteria = ((DataSourceCriteriaAttribute)a).DataSourceCriteria;
                else if (a is DevExpress.ExpressApp.Model.EditMaskAttribute) EditMask = ((DevExpress.ExpressApp.Model.EditMaskAttribute)a).EditMask;
                else if (a is DevExpress.ExpressApp.Model.DisplayFormatAttribute) DisplayFormat = ((DevExpress.ExpressApp.Model.DisplayFormatAttribute)a).DisplayFormat;
                else if (a is DevExpress.ExpressApp.Model.AllowEditAttribute) AllowEdit = ((DevExpress.ExpressApp.Model.AllowEditAttribute)a).AllowEdit;
            }
        }
        public ModelClassInfo Owner { get; private set; }
        public PropertyInfo Property { get; private set; }
        public string Name { get; private set; }
        public Type PropertyType { get; private set; }
        public string Caption { get; set; }
        public string EditMask { get; set; }
        public string DisplayFormat { get; set; }
        public string PropertyEditorType { get; set; }
        public string PredefinedValues { get; set; }
        public string DataSourceProperty { get; set; }
        public string DataSourceCriteria { get; set; }
        public bool AllowEdit { get; set; }
        public bool Browsable { get; private set; } = true;
        public bool VisibleInListView { get; set; }
        public bool VisibleInDetailView { get; set; }
        public bool ImmediatePostData { get; set; }
        public int Index { get; set; }
        public bool IsCollection { get { return typeof(IList).IsAssignableFrom(PropertyType) && !PropertyType.IsArray; } }
        public Type ListElementType
        {
            get
            {
                for (Type t = PropertyType; t != null; t = t.BaseType)
                    if (t.IsGenericType && t.GetGenericArguments().Length == 1) return t.GetGenericArguments()[0];
                return typeof(object);
            }
        }

        public void Set(string name, string value)
        {
            // Attribute names missing from this switch are dropped without notice, whereas an XAF
            // model node keeps any attribute it is given.
            switch (name)
            {
                case "Caption": Caption = value; break;
                case "EditMask": EditMask = value; break;
                case "DisplayFormat": DisplayFormat = value; break;
                case "PropertyEditorType": PropertyEditorType = value; break;
                case "PredefinedValues": PredefinedValues = value; break;
                case "AllowEdit": AllowEdit = bool.Parse(value); break;
                case "Index": Index = int.Parse(value, CultureInfo.InvariantCulture); break;
                case "ImmediatePostData": ImmediatePostData = bool.Parse(value); break;
                case "VisibleInListView": VisibleInListView = bool.Parse(value); break;
                case "VisibleInDetailView": VisibleInDetailView = bool.Parse(value); break;
            }
        }

        // The model node handed to property editors (XAF 9.x editors take a DictionaryNode).
        public DictionaryNode CreateNode()
        {
            var n = new DictionaryNode("Member");
            n.SetAttribute("Name", Name);
            n.SetAttribute("Caption", Caption);
            if (EditMask != null) n.SetAttribute("EditMask", EditMask);
            if (DisplayFormat != null) n.SetAttribute("DisplayFormat", DisplayFormat);
            if (PropertyEditorType != null) n.SetAttribute("PropertyEditorType", PropertyEditorType);
            if (PredefinedValues != null) n.SetAttribute("PredefinedValues", PredefinedValues);
            n.SetAttribute("AllowEdit", AllowEdit.ToString());
            return n;
        }
    }

    public class ModelClassInfo
    {
        List<ModelMemberInfo> members;
        public ModelClassInfo(Type type)
        {
            Type = type;
            Caption = CaptionHelper.GetClassCaption(type);
            var dp = (DefaultPropertyAttribute)Attribute.GetCustomAttribute(type, typeof(DefaultPropertyAttribute), true);
            DefaultProperty = dp != null ? dp.Name : (CaptionHelper.FindProperty(type, "Name") != null ? "Name" : null);
            var ci = (CreatableItemAttribute)Attribute.GetCustomAttribute(type, typeof(CreatableItemAttribute), true);
            IsCreatableItem = ci == null || ci.IsCreatableItem;
        }
        public Type Type { get; private set; }
        public string Caption { get; set; }
        public string DefaultProperty { get; set; }
        public bool IsCreatableItem { get; private set; }
        public IList<ModelMemberInfo> Members
        {
            get
            {
                if (members != null) return members;
                Assembly xpo = typeof(PersistentBase).Assembly;
                members = Type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null && p.DeclaringType.Assembly != xpo && p.Name != "Oid")
                    .GroupBy(p => p.Name).Select(g => g.First())
                    .Select(p => new ModelMemberInfo(this, p)).ToList();
                int i = 0;
                members = members.Select(m => new { m, i = i++ }).OrderBy(x => x.m.Index).ThenBy(x => x.i).Select(x => x.m).ToList();
                return members;
            }
        }
        public ModelMemberInfo FindMember(string name) { return Members.FirstOrDefault(m => m.Name == name); }
    }

    public class ModelViewItemInfo
    {
        public string Id { get; set; }
        public string PropertyName { get; set; }
        public string ControlTypeName { get; set; }
        public string Caption { get; set; }
        public string PropertyEditorType { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ModelViewInfo
    {
        public string Id { get; set; }
        public ViewType Kind { get; set; }
        public ModelClassInfo Class { get; set; }
        public string Caption { get; set; }
        public string Criteria { get; set; }
        public string CollectionProperty { get; set; }
        public bool AllowNew { get; set; } = true;
        public bool AllowDelete { get; set; } = true;
        public bool AllowEdit { get; set; } = true;
        public List<ModelViewItemInfo> Items { get; } = new List<ModelViewItemInfo>();
        public bool ItemsFromModel { get; set; }
    }

    public class ModelNavigationItem
    {
        public string Id { get; set; }
        public string Caption { get; set; }
        public string ViewId { get; set; }
        public string ObjectKey { get; set; }
        public int Index { get; set; }
        public bool Visible { get; set; } = true;
        public List<ModelNavigationItem> Items { get; } = new List<ModelNavigationItem>();
    }

    public class ApplicationModel
    {
        readonly Dictionary<Type, ModelClassInfo> classes = new Dictionary<Type, ModelClassInfo>();
        readonly Dictionary<string, Type> byName = new Dictionary<string, Type>();
        readonly Dictionary<string, ModelViewInfo> views = new Dictionary<string, ModelViewInfo>();
        readonly List<Assembly> assemblies = new List<Assembly>();

        public string Title { get; set; }
        public string StartupNavigationItem { get; set; }
        public List<ModelNavigationItem> NavigationItems { get; } = new List<ModelNavigationItem>();
        public IEnumerable<ModelClassInfo> Classes { get { return classes.Values; } }

        public ApplicationModel(IEnumerable<Assembly> moduleAssemblies)
        {
            assemblies.AddRange(moduleAssemblies.Distinct());
            foreach (Assembly a in assemblies)
                foreach (Type t in SafeTypes(a))
                    if (t.IsPublic && t.IsClass && !t.IsAbstract && typeof(PersistentBase).IsAssignableFrom(t)) AddClass(t);
            BuildNavigation();
            foreach (Assembly a in assemblies) ApplyDiffs(a);
        }

        static IEnumerable<Type> SafeTypes(Assembly a)
        {
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        public ModelClassInfo AddClass(Type t)
        {
            ModelClassInfo c;
            if (classes.TryGetValue(t, out c)) return c;
            classes[t] = c = new ModelClassInfo(t);
            if (!byName.ContainsKey(t.Name)) byName[t.Name] = t;
            if (t.FullName != null) byName[t.FullName] = t;
            for (Type b = t.BaseType; b != null && b != typeof(object); b = b.BaseType) if (!byName.ContainsKey(b.Name)) byName[b.Name] = b;
            return c;
        }
        public ModelClassInfo GetClass(Type t) { return t == null ? null : AddClass(t); }
        public Type FindType(string name)
        {
            Type t;
            if (string.IsNullOrEmpty(name)) return null;
            if (byName.TryGetValue(name.Split(',')[0].Trim(), out t)) return t;
            t = Type.GetType(name);
            if (t != null) return t;
            foreach (Assembly a in assemblies.Concat(AppDomain.CurrentDomain.GetAssemblies()))
                if ((t = a.GetType(name.Split(',')[0].Trim())) != null) return t;
            return null;
        }

        public string GetListViewId(Type t) { return t.Name + "_ListView"; }
        public string GetDetailViewId(Type t) { return t.Name + "_DetailView"; }
        public string GetLookupListViewId(Type t) { return t.Name + "_LookupListView"; }
        public string GetNestedListViewId(Type owner, string collection) { return owner.Name + "_" + collection + "_ListView"; }

        // Finds a view by id; default views (<Class>_ListView, _DetailView, _LookupListView, <Class>_<Collection>_ListView) are made on first use.
        public ModelViewInfo FindView(string id)
        {
            ModelViewInfo v;
            if (string.IsNullOrEmpty(id)) return null;
            if (views.TryGetValue(id, out v)) return v;
            foreach (var suffix in new[] { "_LookupListView", "_ListView", "_DetailView" })
            {
                if (!id.EndsWith(suffix)) continue;
                string prefix = id.Substring(0, id.Length - suffix.Length);
                Type t;
                if (byName.TryGetValue(prefix, out t))
                    return views[id] = new ModelViewInfo { Id = id, Kind = suffix == "_DetailView" ? ViewType.DetailView : ViewType.ListView, Class = GetClass(t), Caption = GetClass(t).Caption };
                int us = suffix == "_ListView" ? prefix.LastIndexOf('_') : -1;
                while (us > 0)
                {
                    if (byName.TryGetValue(prefix.Substring(0, us), out t))
                    {
                        ModelMemberInfo m = GetClass(t).FindMember(prefix.Substring(us + 1));
                        if (m != null && m.IsCollection)
                            return views[id] = new ModelViewInfo { Id = id, Kind = ViewType.ListView, Class = GetClass(m.ListElementType), Caption = m.Caption, CollectionProperty = m.Name };
                    }
                    us = prefix.LastIndexOf('_', us - 1);
                }
            }
            return null;
        }

        void BuildNavigation()
        {
            foreach (ModelClassInfo c in classes.Values.ToList())
            {
                var nav = (NavigationItemAttribute)Attribute.GetCustomAttribute(c.Type, typeof(NavigationItemAttribute), true);
                bool dco = Attribute.IsDefined(c.Type, typeof(DefaultClassOptionsAttribute), true);
                if (nav != null && !nav.IsNavigationItem || nav == null && !dco) continue;
                string group = nav != null && nav.GroupName != null ? nav.GroupName : "Default";
                ModelNavigationItem g = NavigationItems.FirstOrDefault(n => n.Id == group);
                if (g == null) NavigationItems.Add(g = new ModelNavigationItem { Id = group, Caption = group, Index = 1000 + NavigationItems.Count });
                string id = GetListViewId(c.Type);
                g.Items.Add(new ModelNavigationItem { Id = id, Caption = c.Caption, ViewId = id, Index = 1000 + g.Items.Count });
            }
        }

        void ApplyDiffs(Assembly a)
        {
            string name = a.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("Model.DesignedDiffs.xafml", StringComparison.OrdinalIgnoreCase));
            if (name == null) return;
            var doc = new XmlDocument();
            using (Stream s = a.GetManifestResourceStream(name)) doc.Load(s);
            ApplyDiffs(doc.DocumentElement);
        }

        static string Attr(XmlElement e, string name) { return e.HasAttribute(name) ? e.GetAttribute(name) : null; }
        static IEnumerable<XmlElement> Children(XmlNode e, string name = null)
        {
            return e == null ? Enumerable.Empty<XmlElement>() : e.ChildNodes.OfType<XmlElement>().Where(c => name == null || c.Name == name);
        }

        /// <summary>
        /// Only some of the diffs are read here: the Title, class captions, default properties and
        /// member attributes under BOModel, navigation items, and view attributes with their Items
        /// and Columns. Every other node and attribute of the xafml is ignored, whereas the XAF
        /// model keeps all of a module's diffs.
        /// </summary>
        public void ApplyDiffs(XmlElement root)
        {
            if (Attr(root, "Title") != null) Title = Attr(root, "Title");
            foreach (XmlElement ce in Children(root["BOModel"], "Class"))
            {
                Type t = FindType(Attr(ce, "Name"));
                if (t == null) continue;
                ModelClassInfo c = GetClass(t);
                if (Attr(ce, "Caption") != null) c.Caption = Attr(ce, "Caption");
                if (Attr(ce, "DefaultProperty") != null) c.DefaultProperty = Attr(ce, "DefaultProperty");
                foreach (XmlElement me in Children(ce, "Member"))
                {
                    ModelMemberInfo m = c.FindMember(Attr(me, "Name"));
                    if (m != null) foreach (XmlAttribute at in me.Attributes) m.Set(at.Name, at.Value);
                }
            }
            XmlElement navs = root["NavigationItems"];
            if (navs != null)
            {
                if (Attr(navs, "StartupNavigationItem") != null) StartupNavigationItem = Attr(navs, "StartupNavigationItem");
                MergeNavigation(navs["Items"], NavigationItems, NavigationItems);
                NavigationItems.RemoveAll(n => n.ViewId == null && n.Items.Count == 0);
            }
            foreach (XmlElement ve in Children(root["Views"]))
            {
                string id = Attr(ve, "ID");
                ModelViewInfo v = FindView(id);
                Type t = FindType(Attr(ve, "ClassName"));
                if (v == null)
                {
                    if (t == null) continue;
                    views[id] = v = new ModelViewInfo { Id = id, Kind = ve.Name == "DetailView" ? ViewType.DetailView : ViewType.ListView, Class = GetClass(t), Caption = GetClass(t).Caption };
                }
                else if (t != null) v.Class = GetClass(t);
                if (Attr(ve, "Caption") != null) v.Caption = Attr(ve, "Caption");
                if (Attr(ve, "Criteria") != null) v.Criteria = Attr(ve, "Criteria");
                if (Attr(ve, "AllowNew") != null) v.AllowNew = bool.Parse(Attr(ve, "AllowNew"));
                if (Attr(ve, "AllowDelete") != null) v.AllowDelete = bool.Parse(Attr(ve, "AllowDelete"));
                if (Attr(ve, "AllowEdit") != null) v.AllowEdit = bool.Parse(Attr(ve, "AllowEdit"));
                foreach (XmlElement ie in Children(ve["Items"]).Concat(Children(ve["Columns"])))
                {
                    v.ItemsFromModel |= ve["Columns"] != null;
                    string iid = Attr(ie, "ID") ?? Attr(ie, "PropertyName");
                    ModelViewItemInfo item = v.Items.FirstOrDefault(i => i.Id == iid);
                    if (item == null) v.Items.Add(item = new ModelViewItemInfo { Id = iid });
                    item.PropertyName = Attr(ie, "PropertyName") ?? (ie.Name == "ControlDetailItem" ? null : iid);
                    item.ControlTypeName = Attr(ie, "ControlTypeName") ?? item.ControlTypeName;
                    item.Caption = Attr(ie, "Caption") ?? item.Caption;
                    item.PropertyEditorType = Attr(ie, "PropertyEditorType") ?? item.PropertyEditorType;
                    if (Attr(ie, "Visible") != null) item.Visible = bool.Parse(Attr(ie, "Visible"));
                }
            }
        }

        // An item declared under another parent than its generated one moves there (ids are unique in the tree).
        static ModelNavigationItem Detach(List<ModelNavigationItem> items, string id)
        {
            ModelNavigationItem found = items.FirstOrDefault(n => n.Id == id && n.ViewId != null);
            if (found != null) { items.Remove(found); return found; }
            return items.Select(n => Detach(n.Items, id)).FirstOrDefault(n => n != null);
        }
        static void MergeNavigation(XmlElement itemsElement, List<ModelNavigationItem> target, List<ModelNavigationItem> root)
        {
            foreach (XmlElement e in Children(itemsElement, "Item"))
            {
                string id = Attr(e, "ID");
                ModelNavigationItem item = target.FirstOrDefault(n => n.Id == id);
                if (item == null) target.Add(item = Detach(root, id) ?? new ModelNavigationItem { Id = id, Caption = id, Index = target.Count });
                if (Attr(e, "Caption") != null) item.Caption = Attr(e, "Caption");
                if (Attr(e, "ViewID") != null) item.ViewId = Attr(e, "ViewID");
                if (Attr(e, "ObjectKey") != null) item.ObjectKey = Attr(e, "ObjectKey");
                if (Attr(e, "Index") != null) item.Index = int.Parse(Attr(e, "Index"), CultureInfo.InvariantCulture);
                if (Attr(e, "Visible") != null) item.Visible = bool.Parse(Attr(e, "Visible"));
                MergeNavigation(e["Items"], item.Items, root);
            }
            var sorted = target.OrderBy(n => n.Index).ToList();
            target.Clear();
            target.AddRange(sorted);
        }

        // Text shown for an object: its default property (a path such as "Yuangong.Name"), else ToString().
        public string GetObjectDisplayText(object obj)
        {
            if (obj == null) return "";
            ModelClassInfo c = GetClass(obj.GetType());
            if (c.DefaultProperty != null)
            {
                object v = obj;
                foreach (string part in c.DefaultProperty.Split('.'))
                {
                    PropertyInfo p = v == null ? null : CaptionHelper.FindProperty(v.GetType(), part);
                    v = p == null ? null : p.GetValue(v, null);
                }
                return v == null ? "" : v.ToString();
            }
            return obj.ToString();
        }
    }
}
