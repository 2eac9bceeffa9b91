// Stand-in for DevExpress XPO views (namespace DevExpress.Xpo): XPView rows computed from a session's objects, with grouping and aggregates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Xpo
{
    public class ViewProperty
    {
        public ViewProperty(string name, CriteriaOperator property) { Name = name; Property = property; }
        public string Name { get; set; }
        public CriteriaOperator Property { get; set; }
        public bool Group { get; set; }
    }

    public class ViewRecord
    {
        readonly XPView view;
        readonly object[] values;
        internal ViewRecord(XPView view, object[] values) { this.view = view; this.values = values; }
        public object this[int index] { get { return values[index]; } }
        public object this[string name]
        {
            get
            {
                int i = view.Properties.ToList().FindIndex(p => p.Name == name);
                if (i < 0) throw new ArgumentException("No view property '" + name + "'");
                return values[i];
            }
        }
    }

    public class XPView : IEnumerable
    {
        readonly List<ViewProperty> properties = new List<ViewProperty>();

        public XPView(Session session, Type objType) : this(session, objType, null, null) { }
        // properties: expressions separated by ';', each becomes a property named by its text.
        public XPView(Session session, Type objType, string properties, CriteriaOperator criteria)
        {
            Session = session; ObjectType = objType; Criteria = criteria;
            foreach (var p in (properties ?? "").Split(';').Select(x => x.Trim()).Where(x => x.Length > 0)) AddProperty(p, p);
        }

        public Session Session { get; private set; }
        public Type ObjectType { get; private set; }
        public CriteriaOperator Criteria { get; set; }
        public IList<ViewProperty> Properties { get { return properties; } }

        public ViewProperty AddProperty(string name, string expression) { return AddProperty(name, CriteriaOperator.Parse(expression)); }
        public ViewProperty AddProperty(string name, CriteriaOperator property)
        {
            var p = new ViewProperty(name, property);
            properties.Add(p);
            return p;
        }

        /// <summary>
        /// In this stub, each read of Count and each enumeration runs the query again, so the rows
        /// follow every change in the session. XPO's XPView loads its rows once and keeps them
        /// until Reload is called.
        /// </summary>
        public int Count { get { return Rows().Count; } }
        public IEnumerator GetEnumerator() { return Rows().GetEnumerator(); }

        // With grouped properties: one row per distinct group, the other properties evaluated over the group's objects.
        // Without: one row per object, or a single row when a property is a top-level aggregate.
        List<ViewRecord> Rows()
        {
            var objects = Session.Query(ObjectType, Criteria);
            var evs = properties.Select(p => new ExpressionEvaluator(p.Property)).ToArray();
            var rows = new List<ViewRecord>();
            int[] groupIdx = Enumerable.Range(0, properties.Count).Where(i => properties[i].Group).ToArray();
            if (groupIdx.Length == 0)
            {
                if (properties.Any(p => p.Property is AggregateOperand && ((AggregateOperand)p.Property).IsTopLevel))
                    rows.Add(new ViewRecord(this, evs.Select(e => e.Evaluate((IEnumerable)objects)).ToArray()));
                else
                    foreach (var o in objects) rows.Add(new ViewRecord(this, evs.Select(e => e.Evaluate(o)).ToArray()));
                return rows;
            }
            var groups = new Dictionary<object[], List<object>>(new KeyComparer());
            var order = new List<object[]>();
            foreach (var o in objects)
            {
                var key = groupIdx.Select(i => evs[i].Evaluate(o)).ToArray();
                List<object> g;
                if (!groups.TryGetValue(key, out g)) { groups[key] = g = new List<object>(); order.Add(key); }
                g.Add(o);
            }
            foreach (var key in order)
            {
                var values = new object[properties.Count];
                for (int i = 0, k = 0; i < values.Length; i++)
                    values[i] = properties[i].Group ? key[k++] : evs[i].Evaluate((IEnumerable)groups[key]);
                rows.Add(new ViewRecord(this, values));
            }
            return rows;
        }

        sealed class KeyComparer : IEqualityComparer<object[]>
        {
            public bool Equals(object[] a, object[] b) { return a.Length == b.Length && a.Zip(b, (x, y) => object.Equals(x, y)).All(r => r); }
            public int GetHashCode(object[] a) { return a.Aggregate(17, (h, x) => h * 31 + (x == null ? 0 : x.GetHashCode())); }
        }
    }
}
