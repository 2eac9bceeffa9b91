// Stand-in for DevExpress XtraReports / XAF Reports (namespaces DevExpress.XtraReports.UI, DevExpress.ExpressApp.Reports): a plain-XML report layout and its data.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.Reports;
using DevExpress.Xpo;

namespace DevExpress.XtraReports.UI
{
    public class ReportColumn
    {
        public ReportColumn() { }
        public ReportColumn(string caption, string propertyPath) { Caption = caption; PropertyPath = propertyPath; }
        public string Caption { get; set; }
        public string PropertyPath { get; set; }
        public string Format { get; set; }
    }

    // Layout: <Report dataMember="…"><Title>…</Title><Group path="…" caption="…"/><Column caption="…" path="…" format="…"/>…</Report>
    public class XtraReport : Component
    {
        readonly List<ReportColumn> columns = new List<ReportColumn>();
        public string Title { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public List<ReportColumn> Columns { get { return columns; } }
        public ReportColumn GroupColumn { get; set; }

        /// <summary>
        /// In this stub LoadLayout and SaveLayout read and write only the plain XML shown above the
        /// class, not the REPX layout files that XtraReports loads and saves.
        /// </summary>
        public void LoadLayout(string fileName) { using (var s = File.OpenRead(fileName)) LoadLayout(s); }
        public void LoadLayout(Stream stream)
        {
            if (stream == null) throw new ArgumentNullException("stream", "The report layout was not found.");
            var doc = new XmlDocument();
            doc.Load(stream);
            XmlElement root = doc.DocumentElement;
            DataMember = Attr(root, "dataMember");
            var title = root["Title"];
            Title = title == null ? null : title.InnerText;
            columns.Clear();
            GroupColumn = null;
            foreach (XmlElement e in root.ChildNodes.OfType<XmlElement>())
            {
                var c = new ReportColumn(Attr(e, "caption"), Attr(e, "path")) { Format = Attr(e, "format") };
                if (e.Name == "Column") columns.Add(c);
                else if (e.Name == "Group") GroupColumn = c;
            }
            ReadLayout(root);
        }
        public void SaveLayout(string fileName) { using (var s = File.Create(fileName)) SaveLayout(s); }
        public void SaveLayout(Stream stream)
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("Report");
            doc.AppendChild(root);
            WriteLayout(root);
            if (!string.IsNullOrEmpty(DataMember)) root.SetAttribute("dataMember", DataMember);
            if (Title != null) root.AppendChild(doc.CreateElement("Title")).InnerText = Title;
            if (GroupColumn != null) root.AppendChild(ColumnElement(doc, "Group", GroupColumn));
            foreach (var c in columns) root.AppendChild(ColumnElement(doc, "Column", c));
            var settings = new XmlWriterSettings { Indent = true, Encoding = new System.Text.UTF8Encoding(false) };
            using (var w = XmlWriter.Create(stream, settings)) doc.Save(w);
        }
        static XmlElement ColumnElement(XmlDocument doc, string name, ReportColumn c)
        {
            XmlElement e = doc.CreateElement(name);
            if (c.Caption != null) e.SetAttribute("caption", c.Caption);
            e.SetAttribute("path", c.PropertyPath ?? "");
            if (!string.IsNullOrEmpty(c.Format)) e.SetAttribute("format", c.Format);
            return e;
        }
        protected static string Attr(XmlElement e, string name) { return e.HasAttribute(name) ? e.GetAttribute(name) : null; }
        protected virtual void ReadLayout(XmlElement root) { }
        protected virtual void WriteLayout(XmlElement root) { }
    }
}

namespace DevExpress.ExpressApp.Reports
{
    using DevExpress.XtraReports.UI;

    // Adds to the layout: dataType="Ns.Class, Assembly" parametersObjectType="…" filter="criteria".
    public class XafReport : XtraReport
    {
        public string ReportName { get; set; }
        public Type DataType { get; set; }
        public Type ParametersObjectType { get; set; }
        public string Filter { get; set; }

        protected override void ReadLayout(XmlElement root)
        {
            DataType = FindType(Attr(root, "dataType"));
            ParametersObjectType = FindType(Attr(root, "parametersObjectType"));
            Filter = Attr(root, "filter");
        }
        protected override void WriteLayout(XmlElement root)
        {
            if (DataType != null) root.SetAttribute("dataType", TypeName(DataType));
            if (ParametersObjectType != null) root.SetAttribute("parametersObjectType", TypeName(ParametersObjectType));
            if (!string.IsNullOrEmpty(Filter)) root.SetAttribute("filter", Filter);
        }
        internal static string TypeName(Type t) { return t.FullName + ", " + t.Assembly.GetName().Name; }
        internal static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            Type t = Type.GetType(name, false);
            if (t != null) return t;
            string full = name.Split(',')[0].Trim();
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
                if ((t = a.GetType(full, false)) != null) return t;
            throw new TypeLoadException("Report data type not found: " + name);
        }

        // Builds the report rows: the parameters object's DataTable member when the layout names one (filled by GetCriteria),
        // else the objects of DataType that fit GetCriteria() and the layout filter, in GetSorting() order (only those of
        // inplaceObjects when given). One column per layout column (the group column first), named by caption.
        public DataTable CreateDataTable(ObjectSpace objectSpace, ReportParametersObjectBase parameters, IList inplaceObjects = null)
        {
            CriteriaOperator criteria = string.IsNullOrEmpty(Filter) ? null : CriteriaOperator.Parse(Filter);
            SortingCollection sorting = null;
            if (parameters != null) { criteria = CriteriaOperator.And(parameters.GetCriteria(), criteria); sorting = parameters.GetSorting(); }
            IEnumerable source;
            if (!string.IsNullOrEmpty(DataMember))
            {
                if (parameters == null) throw new InvalidOperationException("The report '" + ReportName + "' needs its parameters object.");
                Type pt = parameters.GetType();
                MemberInfo m = (MemberInfo)pt.GetField(DataMember) ?? pt.GetProperty(DataMember);
                object table = m is FieldInfo ? ((FieldInfo)m).GetValue(parameters) : m is PropertyInfo ? ((PropertyInfo)m).GetValue(parameters, null) : null;
                source = table == null ? new object[0] : (IEnumerable)((DataTable)table).Rows;
            }
            else source = objectSpace.GetObjects(DataType, criteria, sorting);
            if (inplaceObjects != null) source = source.Cast<object>().Where(inplaceObjects.Contains).ToList();
            DataSource = source;

            var all = new List<ReportColumn>();
            if (GroupColumn != null) all.Add(GroupColumn);
            all.AddRange(Columns);
            var result = new DataTable(ReportName ?? Title ?? "Report");
            foreach (var c in all)
            {
                string name = string.IsNullOrEmpty(c.Caption) ? c.PropertyPath : c.Caption;
                while (result.Columns.Contains(name)) name += " ";
                result.Columns.Add(name, typeof(object));
            }
            foreach (object item in source)
            {
                var values = all.Select(c => Display(GetValue(item, c.PropertyPath), c.Format)).ToArray();
                result.Rows.Add(values);
            }
            if (GroupColumn != null)
            {
                var rows = result.Rows.Cast<DataRow>().Select(r => r.ItemArray).ToList();
                var sorted = rows.Select((r, i) => new { r, i }).OrderBy(x => Convert.ToString(x.r[0]), StringComparer.Ordinal).ThenBy(x => x.i).ToList();
                result.Rows.Clear();
                foreach (var x in sorted) result.Rows.Add(x.r);
            }
            return result;
        }
        static object GetValue(object item, string path)
        {
            var row = item as DataRow;
            if (row != null) return row.Table.Columns.Contains(path) && !row.IsNull(path) ? row[path] : null;
            return ExpressionEvaluator.GetPropertyValue(item, path);
        }
        // Values as a reader expects them: no text for empty dates, 是/否 for booleans, enum captions, object names.
        static object Display(object value, string format)
        {
            if (value == null || value is DateTime && (DateTime)value == DateTime.MinValue) return DBNull.Value;
            if (!string.IsNullOrEmpty(format)) return string.Format(format, value);
            if (value is bool) return (bool)value ? "是" : "否";
            if (value is Enum) return DevExpress.ExpressApp.Utils.CaptionHelper.GetMemberCaption(value.GetType(), value.ToString());
            if (value is DateTime) return ((DateTime)value).ToString(((DateTime)value).TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm");
            return value is PersistentBase ? value.ToString() : value;
        }
    }

    [NonPersistent]
    public abstract class ReportParametersObjectBase : XPCustomObject
    {
        protected ReportParametersObjectBase(Session session) : base(session) { }
        public abstract CriteriaOperator GetCriteria();
        public abstract SortingCollection GetSorting();
    }

    /// <summary>
    /// This stub's module has an empty body. XAF's reports module brings its own report classes and
    /// controllers.
    /// </summary>
    public sealed class ReportsModule : ModuleBase { }
}

namespace DevExpress.Persistent.Base
{
    using DevExpress.ExpressApp.Reports;

    public interface IReportData
    {
        string ReportName { get; }
        bool IsInplaceReport { get; }
        Type DataType { get; }
        XafReport LoadXtraReport();
    }
}
