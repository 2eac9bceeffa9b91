// Stand-in for DevExpress.Data.Filtering (criteria operator tree): plain classes, text form that CriteriaOperator.Parse reads back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like, BitwiseAnd, BitwiseOr, BitwiseXor, Divide, Modulo, Multiply, Plus, Minus }
    public enum UnaryOperatorType { BitwiseNot, Plus, Minus, Not, IsNull }
    public enum GroupOperatorType { And, Or }
    public enum Aggregate { Exists, Count, Max, Min, Avg, Sum }
    public enum FunctionOperatorType
    {
        None, Custom, Iif, IsNull, IsNullOrEmpty, Trim, Len, Upper, Lower, Concat, Contains, StartsWith, EndsWith,
        GetDate, GetYear, GetMonth, GetDay, GetHour, GetMinute, GetSecond, GetDayOfWeek, GetDayOfYear, GetTimeOfDay,
        AddDays, AddMonths, AddYears, AddHours, AddMinutes, AddSeconds, Now, Today, UtcNow,
        LocalDateTimeToday, LocalDateTimeTomorrow, LocalDateTimeYesterday, LocalDateTimeThisWeek, LocalDateTimeNextWeek, LocalDateTimeLastWeek,
        LocalDateTimeThisMonth, LocalDateTimeNextMonth, LocalDateTimeLastMonth, LocalDateTimeThisYear, LocalDateTimeNextYear, LocalDateTimeLastYear
    }

    public class CriteriaOperatorCollection : List<CriteriaOperator>
    {
        public CriteriaOperatorCollection() { }
        public CriteriaOperatorCollection(IEnumerable<CriteriaOperator> items) : base(items) { }
    }

    /// <summary>
    /// Unlike DevExpress, whose operator classes override Equals to compare criteria by content,
    /// these classes keep reference equality. Two separately built but identical criteria are
    /// therefore not Equal here.
    /// </summary>
    public abstract class CriteriaOperator
    {
        public static CriteriaOperator Parse(string criteria, params object[] parameters)
        {
            if (string.IsNullOrWhiteSpace(criteria)) return null;
            return new Helpers.CriteriaParser(criteria, parameters).ParseAll();
        }

        public static CriteriaOperator And(CriteriaOperator a, CriteriaOperator b) { return Combine(GroupOperatorType.And, new[] { a, b }); }
        public static CriteriaOperator And(params CriteriaOperator[] operands) { return Combine(GroupOperatorType.And, operands); }
        public static CriteriaOperator And(IEnumerable<CriteriaOperator> operands) { return Combine(GroupOperatorType.And, operands); }
        public static CriteriaOperator Or(CriteriaOperator a, CriteriaOperator b) { return Combine(GroupOperatorType.Or, new[] { a, b }); }
        public static CriteriaOperator Or(params CriteriaOperator[] operands) { return Combine(GroupOperatorType.Or, operands); }
        public static CriteriaOperator Or(IEnumerable<CriteriaOperator> operands) { return Combine(GroupOperatorType.Or, operands); }

        static CriteriaOperator Combine(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            var list = new List<CriteriaOperator>();
            foreach (var op in operands ?? Enumerable.Empty<CriteriaOperator>())
            {
                if (op is null) continue;
                if (op is GroupOperator g && g.OperatorType == type) list.AddRange(g.Operands.Where(o => !(o is null)));
                else list.Add(op);
            }
            if (list.Count == 0) return null;
            return list.Count == 1 ? list[0] : new GroupOperator(type, list);
        }

        public static string ToString(CriteriaOperator op) { return op is null ? string.Empty : op.ToString(); }

        public override string ToString()
        {
            var sb = new StringBuilder();
            Write(sb);
            return sb.ToString();
        }

        internal abstract void Write(StringBuilder sb);

        internal static void WriteOperand(StringBuilder sb, CriteriaOperator op)
        {
            if (op is null) { sb.Append("null"); return; }
            bool atom = op is OperandProperty || op is OperandValue || op is FunctionOperator || op is AggregateOperand;
            if (!atom) sb.Append('(');
            op.Write(sb);
            if (!atom) sb.Append(')');
        }

        internal static void WriteList(StringBuilder sb, IEnumerable<CriteriaOperator> ops)
        {
            bool first = true;
            foreach (var op in ops)
            {
                if (!first) sb.Append(", ");
                first = false;
                WriteOperand(sb, op);
            }
        }
    }

    public class OperandProperty : CriteriaOperator
    {
        public string PropertyName { get; set; }
        public OperandProperty() { }
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        internal override void Write(StringBuilder sb) { sb.Append('[').Append(PropertyName).Append(']'); }
    }

    public class OperandValue : CriteriaOperator
    {
        public object Value { get; set; }
        public OperandValue() { }
        public OperandValue(object value) { Value = value; }

        internal override void Write(StringBuilder sb) { WriteValue(sb, Value); }

        internal static void WriteValue(StringBuilder sb, object v)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (v)
            {
                case null: case DBNull _: sb.Append("null"); return;
                case string s: sb.Append('\'').Append(s.Replace("'", "''")).Append('\''); return;
                case char c: WriteValue(sb, c.ToString()); return;
                case bool b: sb.Append(b ? "True" : "False"); return;
                case Guid g: sb.Append('{').Append(g.ToString()).Append('}'); return;
                case Enum e: sb.Append(Convert.ToInt64(e, inv).ToString(inv)); return;
                case decimal m: sb.Append(m.ToString(inv)).Append('m'); return;
                case double d: WriteDouble(sb, d.ToString("R", inv)); return;
                case float f: WriteDouble(sb, ((double)f).ToString("R", inv)); return;
                case long l: sb.Append(l.ToString(inv)).Append('L'); return;
                case ulong ul: sb.Append(ul.ToString(inv)).Append('L'); return;
                case uint ui: sb.Append(ui.ToString(inv)).Append('L'); return;
                case DateTime dt:
                    string fmt = dt.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : dt.Ticks % TimeSpan.TicksPerSecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fffffff";
                    sb.Append('#').Append(dt.ToString(fmt, inv)).Append('#'); return;
                case TimeSpan ts: sb.Append('#').Append(ts.ToString("c", inv)).Append('#'); return;
            }
            if (v is IConvertible && !(v is DateTime)) { sb.Append(Convert.ToString(v, inv)); return; }
            object key = Helpers.ExpressionEvaluator.GetKey(v);
            if (key != null) WriteValue(sb, key);
            else WriteValue(sb, v.ToString());
        }

        static void WriteDouble(StringBuilder sb, string s)
        {
            sb.Append(s);
            if (s.IndexOfAny(new[] { '.', 'E', 'N', 'I' }) < 0) sb.Append(".0");
        }
    }

    public class ConstantValue : OperandValue
    {
        public ConstantValue() { }
        public ConstantValue(object value) : base(value) { }
    }

    public class BinaryOperator : CriteriaOperator
    {
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperator RightOperand { get; set; }
        public BinaryOperatorType OperatorType { get; set; }
        public BinaryOperator() { }
        public BinaryOperator(string propertyName, object value) : this(propertyName, value, BinaryOperatorType.Equal) { }
        public BinaryOperator(string propertyName, object value, BinaryOperatorType type)
            : this(new OperandProperty(propertyName), value as CriteriaOperator ?? new OperandValue(value), type) { }
        public BinaryOperator(CriteriaOperator left, CriteriaOperator right, BinaryOperatorType type)
        {
            LeftOperand = left; RightOperand = right; OperatorType = type;
        }

        internal static string Symbol(BinaryOperatorType t)
        {
            switch (t)
            {
                case BinaryOperatorType.Equal: return "=";
                case BinaryOperatorType.NotEqual: return "<>";
                case BinaryOperatorType.Greater: return ">";
                case BinaryOperatorType.Less: return "<";
                case BinaryOperatorType.LessOrEqual: return "<=";
                case BinaryOperatorType.GreaterOrEqual: return ">=";
                case BinaryOperatorType.Like: return "Like";
                case BinaryOperatorType.BitwiseAnd: return "&";
                case BinaryOperatorType.BitwiseOr: return "|";
                case BinaryOperatorType.BitwiseXor: return "^";
                case BinaryOperatorType.Divide: return "/";
                case BinaryOperatorType.Modulo: return "%";
                case BinaryOperatorType.Multiply: return "*";
                case BinaryOperatorType.Plus: return "+";
                default: return "-";
            }
        }

        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, LeftOperand);
            sb.Append(' ').Append(Symbol(OperatorType)).Append(' ');
            WriteOperand(sb, RightOperand);
        }
    }

    public class UnaryOperator : CriteriaOperator
    {
        public CriteriaOperator Operand { get; set; }
        public UnaryOperatorType OperatorType { get; set; }
        public UnaryOperator() { }
        public UnaryOperator(UnaryOperatorType type, string propertyName) : this(type, new OperandProperty(propertyName)) { }
        public UnaryOperator(UnaryOperatorType type, CriteriaOperator operand) { OperatorType = type; Operand = operand; }

        internal override void Write(StringBuilder sb)
        {
            switch (OperatorType)
            {
                case UnaryOperatorType.IsNull: WriteOperand(sb, Operand); sb.Append(" Is Null"); return;
                case UnaryOperatorType.Not: sb.Append("Not "); break;
                case UnaryOperatorType.Minus: sb.Append('-'); break;
                case UnaryOperatorType.Plus: sb.Append('+'); break;
                default: sb.Append('~'); break;
            }
            WriteOperand(sb, Operand);
        }
    }

    public class GroupOperator : CriteriaOperator
    {
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        public GroupOperatorType OperatorType { get; set; }
        public GroupOperator() { }
        public GroupOperator(params CriteriaOperator[] operands) : this(GroupOperatorType.And, operands) { }
        public GroupOperator(GroupOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public GroupOperator(GroupOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            if (operands != null) Operands.AddRange(operands);
        }

        internal override void Write(StringBuilder sb)
        {
            var ops = Operands.Where(o => !(o is null)).ToList();
            if (ops.Count == 0) { sb.Append(OperatorType == GroupOperatorType.And ? "True" : "False"); return; }
            for (int i = 0; i < ops.Count; i++)
            {
                if (i > 0) sb.Append(OperatorType == GroupOperatorType.And ? " And " : " Or ");
                WriteOperand(sb, ops[i]);
            }
        }
    }

    public class InOperator : CriteriaOperator
    {
        public CriteriaOperator LeftOperand { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        public InOperator() { }
        public InOperator(string propertyName, ICollection values) : this(new OperandProperty(propertyName))
        {
            if (values != null) foreach (var v in values) Operands.Add(v as CriteriaOperator ?? new OperandValue(v));
        }
        public InOperator(CriteriaOperator left, params CriteriaOperator[] operands) : this(left, (IEnumerable<CriteriaOperator>)operands) { }
        public InOperator(CriteriaOperator left, IEnumerable<CriteriaOperator> operands)
        {
            LeftOperand = left;
            if (operands != null) Operands.AddRange(operands);
        }

        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, LeftOperand);
            sb.Append(" In (");
            WriteList(sb, Operands);
            sb.Append(')');
        }
    }

    public class BetweenOperator : CriteriaOperator
    {
        public CriteriaOperator TestExpression { get; set; }
        public CriteriaOperator BeginExpression { get; set; }
        public CriteriaOperator EndExpression { get; set; }
        public BetweenOperator() { }
        public BetweenOperator(string propertyName, object begin, object end)
            : this(new OperandProperty(propertyName), begin as CriteriaOperator ?? new OperandValue(begin), end as CriteriaOperator ?? new OperandValue(end)) { }
        public BetweenOperator(CriteriaOperator test, CriteriaOperator begin, CriteriaOperator end)
        {
            TestExpression = test; BeginExpression = begin; EndExpression = end;
        }

        internal override void Write(StringBuilder sb)
        {
            WriteOperand(sb, TestExpression);
            sb.Append(" Between(");
            WriteList(sb, new[] { BeginExpression, EndExpression });
            sb.Append(')');
        }
    }

    public class FunctionOperator : CriteriaOperator
    {
        public FunctionOperatorType OperatorType { get; set; }
        public CriteriaOperatorCollection Operands { get; } = new CriteriaOperatorCollection();
        public FunctionOperator() { }
        public FunctionOperator(FunctionOperatorType type, params CriteriaOperator[] operands) : this(type, (IEnumerable<CriteriaOperator>)operands) { }
        public FunctionOperator(FunctionOperatorType type, IEnumerable<CriteriaOperator> operands)
        {
            OperatorType = type;
            if (operands != null) Operands.AddRange(operands);
        }
        public FunctionOperator(string customFunctionName, params CriteriaOperator[] operands)
            : this(FunctionOperatorType.Custom, new CriteriaOperator[] { new ConstantValue(customFunctionName) }.Concat(operands ?? new CriteriaOperator[0])) { }

        internal override void Write(StringBuilder sb)
        {
            IEnumerable<CriteriaOperator> args = Operands;
            if (OperatorType == FunctionOperatorType.Custom)
            {
                sb.Append((Operands[0] as OperandValue)?.Value);
                args = Operands.Skip(1);
            }
            else sb.Append(OperatorType);
            sb.Append('(');
            WriteList(sb, args);
            sb.Append(')');
        }
    }

    public class AggregateOperand : CriteriaOperator
    {
        public OperandProperty CollectionProperty { get; set; }
        public CriteriaOperator AggregatedExpression { get; set; }
        public Aggregate AggregateType { get; set; }
        public CriteriaOperator Condition { get; set; }
        public bool IsTopLevel { get { return CollectionProperty is null || string.IsNullOrEmpty(CollectionProperty.PropertyName); } }

        public AggregateOperand() { }
        public AggregateOperand(string collectionProperty, Aggregate type)
            : this(new OperandProperty(collectionProperty), null, type, null) { }
        public AggregateOperand(string collectionProperty, Aggregate type, CriteriaOperator condition)
            : this(new OperandProperty(collectionProperty), null, type, condition) { }
        public AggregateOperand(string collectionProperty, string aggregatedExpression, Aggregate type, CriteriaOperator condition)
            : this(new OperandProperty(collectionProperty), Parse(aggregatedExpression), type, condition) { }
        public AggregateOperand(OperandProperty collectionProperty, CriteriaOperator aggregatedExpression, Aggregate type, CriteriaOperator condition)
        {
            CollectionProperty = collectionProperty; AggregatedExpression = aggregatedExpression; AggregateType = type; Condition = condition;
        }

        internal override void Write(StringBuilder sb)
        {
            if (!IsTopLevel)
            {
                CollectionProperty.Write(sb);
                sb.Append('[');
                if (!(Condition is null)) Condition.Write(sb);
                sb.Append("].");
            }
            sb.Append(AggregateType).Append('(');
            if (!(AggregatedExpression is null)) AggregatedExpression.Write(sb);
            sb.Append(')');
        }
    }
}
