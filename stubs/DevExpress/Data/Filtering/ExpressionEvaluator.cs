// Stand-in for DevExpress.Data.Filtering.Helpers.ExpressionEvaluator: evaluates a criteria operator tree against plain objects by reflection.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering.Helpers
{
    public class ExpressionEvaluator
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        static readonly ConcurrentDictionary<Tuple<Type, string>, PropertyInfo> propertyCache = new ConcurrentDictionary<Tuple<Type, string>, PropertyInfo>();
        static readonly ConcurrentDictionary<Type, PropertyInfo> keyCache = new ConcurrentDictionary<Type, PropertyInfo>();
        static readonly ConcurrentDictionary<string, Regex> likeCache = new ConcurrentDictionary<string, Regex>();

        readonly CriteriaOperator criteria;

        /// <summary>
        /// This stub takes only the criteria and reads each property by reflection or
        /// TypeDescriptor on whatever target it is given, whereas DevExpress also offers
        /// constructors that take a PropertyDescriptorCollection describing the target.
        /// </summary>
        public ExpressionEvaluator(CriteriaOperator criteria) { this.criteria = criteria; }

        public object Evaluate(object target) { return Eval(criteria, target, null); }

        public bool Fit(object target)
        {
            if (criteria is null) return true;
            return Evaluate(target) is bool b && b;
        }

        public object Evaluate(IEnumerable objects)
        {
            var list = (objects ?? new object[0]).Cast<object>().ToList();
            return Eval(criteria, list.FirstOrDefault(), list);
        }

        public static int Compare(object a, object b)
        {
            a = Normalize(a); b = Normalize(b);
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            Coerce(ref a, ref b);
            if (a is string sa && b is string sb) return string.CompareOrdinal(sa, sb);
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            if (a.Equals(b)) return 0;
            return string.CompareOrdinal(Convert.ToString(a, Inv), Convert.ToString(b, Inv));
        }

        public static bool AreEqual(object a, object b)
        {
            a = Normalize(a); b = Normalize(b);
            if (a == null || b == null) return a == null && b == null;
            if (ReferenceEquals(a, b)) return true;
            Coerce(ref a, ref b);
            if (a is string sa && b is string sb) return sa == sb;
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b) == 0;
            return a.Equals(b);
        }

        public static object GetKey(object obj)
        {
            if (obj == null || IsScalar(obj)) return null;
            var key = keyCache.GetOrAdd(obj.GetType(), t =>
                t.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.GetIndexParameters().Length == 0 &&
                    p.GetCustomAttributes(true).Any(a => a.GetType().Name == "KeyAttribute"))
                ?? FindProperty(t, "Oid"));
            return key?.GetValue(obj, null);
        }

        static bool IsScalar(object v)
        {
            return v is string || v is Guid || v is DateTime || v is TimeSpan || v is decimal || v is Enum || v.GetType().IsPrimitive || v is IEnumerable;
        }

        static object Normalize(object v)
        {
            if (v is DBNull) return null;
            if (v is DateTime d && d == DateTime.MinValue) return null;
            return v;
        }

        static int NumRank(object v)
        {
            switch (v)
            {
                case int _: case short _: case byte _: case sbyte _: case ushort _: return 1;
                case long _: case uint _: case ulong _: case Enum _: return 2;
                case double _: case float _: return 3;
                case decimal _: return 4;
                default: return 0;
            }
        }

        static object ToRank(object v, int rank)
        {
            if (v is Enum) v = Convert.ToInt64(v, Inv);
            switch (rank)
            {
                case 1: return Convert.ToInt32(v, Inv);
                case 2: return Convert.ToInt64(v, Inv);
                case 3: return Convert.ToDouble(v, Inv);
                default:
                    if (v is double d && (double.IsNaN(d) || double.IsInfinity(d) || Math.Abs(d) > 7.9e28)) return v;
                    return Convert.ToDecimal(v, Inv);
            }
        }

        static void Coerce(ref object a, ref object b)
        {
            if (a.GetType() == b.GetType() && !(GetKey(a) is object)) return;
            object ka = GetKey(a), kb = GetKey(b);
            if (ka != null || kb != null)
            {
                if (ka != null) a = ka;
                if (kb != null) b = kb;
                if (a.GetType() == b.GetType()) return;
            }
            if (a is Enum && b is string sb1) { a = a.ToString(); return; }
            if (b is Enum && a is string sa1) { b = b.ToString(); return; }
            if (a is Guid && b is string sg && Guid.TryParse(sg, out Guid gb)) { b = gb; return; }
            if (b is Guid && a is string sg2 && Guid.TryParse(sg2, out Guid ga)) { a = ga; return; }
            if (a is DateTime da && b is TimeSpan) { a = da.TimeOfDay; return; }
            if (b is DateTime db && a is TimeSpan) { b = db.TimeOfDay; return; }
            if (a is DateTime && b is string sd && DateTime.TryParse(sd, Inv, DateTimeStyles.None, out DateTime pd)) { b = pd; return; }
            if (b is DateTime && a is string sd2 && DateTime.TryParse(sd2, Inv, DateTimeStyles.None, out DateTime pd2)) { a = pd2; return; }
            if (a is bool && b is string sbo && bool.TryParse(sbo, out bool bb)) { b = bb; return; }
            if (b is bool && a is string sbo2 && bool.TryParse(sbo2, out bool ba)) { a = ba; return; }
            int ra = NumRank(a), rb = NumRank(b);
            if (ra > 0 && rb > 0)
            {
                int r = Math.Max(ra, rb);
                a = ToRank(a, r); b = ToRank(b, r);
                if (a.GetType() != b.GetType()) { a = Convert.ToDouble(a, Inv); b = Convert.ToDouble(b, Inv); }
            }
        }

        static PropertyInfo FindProperty(Type type, string name)
        {
            return propertyCache.GetOrAdd(Tuple.Create(type, name), k =>
            {
                var props = k.Item1.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetIndexParameters().Length == 0).ToList();
                var match = props.Where(p => p.Name == k.Item2).ToList();
                if (match.Count == 0) match = props.Where(p => string.Equals(p.Name, k.Item2, StringComparison.OrdinalIgnoreCase)).ToList();
                return match.OrderByDescending(p => Depth(p.DeclaringType)).FirstOrDefault();
            });
        }

        static int Depth(Type t) { int d = 0; for (; t != null; t = t.BaseType) d++; return d; }

        public static object GetPropertyValue(object target, string path)
        {
            object current = target;
            foreach (string part in path.Split('.'))
            {
                current = Normalize(current);
                if (current == null) return null;
                if (string.Equals(part, "This", StringComparison.OrdinalIgnoreCase)) continue;
                PropertyInfo pi = current is ICustomTypeDescriptor ? null : FindProperty(current.GetType(), part);
                if (pi != null) { current = pi.GetValue(current, null); continue; }
                var pd = TypeDescriptor.GetProperties(current).Find(part, true);
                if (pd == null) throw new InvalidOperationException("Property '" + part + "' of '" + path + "' not found on " + current.GetType().FullName);
                current = pd.GetValue(current);
            }
            return Normalize(current);
        }

        static object Eval(CriteriaOperator op, object target, IEnumerable top)
        {
            switch (op)
            {
                case null: return null;
                case OperandValue v: return v.Value;
                case OperandProperty p: return GetPropertyValue(target, p.PropertyName);
                case GroupOperator g:
                    bool and = g.OperatorType == GroupOperatorType.And;
                    foreach (var o in g.Operands)
                    {
                        if (o is null) continue;
                        bool r = Eval(o, target, top) is bool b && b;
                        if (r != and) return !and;
                    }
                    return and;
                case UnaryOperator u: return EvalUnary(u.OperatorType, Eval(u.Operand, target, top));
                case BinaryOperator bo: return EvalBinary(bo.OperatorType, Eval(bo.LeftOperand, target, top), Eval(bo.RightOperand, target, top));
                case InOperator io:
                    object left = Eval(io.LeftOperand, target, top);
                    foreach (var o in io.Operands)
                    {
                        object v = Eval(o, target, top);
                        if (v is IEnumerable e && !(v is string)) { foreach (var x in e) if (AreEqual(left, x)) return true; }
                        else if (AreEqual(left, v)) return true;
                    }
                    return false;
                case BetweenOperator bt:
                    object test = Normalize(Eval(bt.TestExpression, target, top));
                    object lo = Normalize(Eval(bt.BeginExpression, target, top)), hi = Normalize(Eval(bt.EndExpression, target, top));
                    return test != null && lo != null && hi != null && Compare(test, lo) >= 0 && Compare(test, hi) <= 0;
                case FunctionOperator f: return EvalFunction(f, target, top);
                case AggregateOperand a: return EvalAggregate(a, target, top);
            }
            throw new NotSupportedException("Criteria operator " + op.GetType().Name + " is not supported");
        }

        static object EvalUnary(UnaryOperatorType type, object v)
        {
            v = Normalize(v);
            switch (type)
            {
                case UnaryOperatorType.IsNull: return v == null;
                case UnaryOperatorType.Not: return v == null ? null : (object)!Convert.ToBoolean(v, Inv);
                case UnaryOperatorType.Plus: return v;
                case UnaryOperatorType.Minus:
                    if (v == null) return null;
                    if (v is TimeSpan ts) return -ts;
                    return Arith(BinaryOperatorType.Minus, 0, v);
                default:
                    switch (v)
                    {
                        case null: return null;
                        case bool b: return !b;
                        case int i: return ~i;
                        default: return ~Convert.ToInt64(v, Inv);
                    }
            }
        }

        static object EvalBinary(BinaryOperatorType type, object a, object b)
        {
            a = Normalize(a); b = Normalize(b);
            switch (type)
            {
                case BinaryOperatorType.Equal: return AreEqual(a, b);
                case BinaryOperatorType.NotEqual: return !AreEqual(a, b);
                case BinaryOperatorType.Greater: return a != null && b != null && Compare(a, b) > 0;
                case BinaryOperatorType.Less: return a != null && b != null && Compare(a, b) < 0;
                case BinaryOperatorType.GreaterOrEqual: return a != null && b != null && Compare(a, b) >= 0;
                case BinaryOperatorType.LessOrEqual: return a != null && b != null && Compare(a, b) <= 0;
                case BinaryOperatorType.Like:
                    if (a == null || b == null) return false;
                    return LikeRegex(Convert.ToString(b, Inv)).IsMatch(Convert.ToString(a, Inv));
                default: return Arith(type, a, b);
            }
        }

        static Regex LikeRegex(string pattern)
        {
            return likeCache.GetOrAdd(pattern, p =>
            {
                var sb = new StringBuilder("^");
                foreach (char c in p) sb.Append(c == '%' ? ".*" : c == '_' ? "." : Regex.Escape(c.ToString()));
                return new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            });
        }

        static object Arith(BinaryOperatorType type, object a, object b)
        {
            if (a == null || b == null) return null;
            if (type == BinaryOperatorType.Plus && (a is string || b is string)) return Convert.ToString(a, Inv) + Convert.ToString(b, Inv);
            if (a is DateTime da)
            {
                if (b is TimeSpan tb && type == BinaryOperatorType.Plus) return da + tb;
                if (b is TimeSpan tb2 && type == BinaryOperatorType.Minus) return da - tb2;
                if (b is DateTime db && type == BinaryOperatorType.Minus) return da - db;
            }
            if (a is TimeSpan ta && b is TimeSpan tb3)
            {
                if (type == BinaryOperatorType.Plus) return ta + tb3;
                if (type == BinaryOperatorType.Minus) return ta - tb3;
            }
            if (a is bool ba && b is bool bb)
            {
                if (type == BinaryOperatorType.BitwiseAnd) return ba & bb;
                if (type == BinaryOperatorType.BitwiseOr) return ba | bb;
                if (type == BinaryOperatorType.BitwiseXor) return ba ^ bb;
            }
            int r = Math.Max(NumRank(a), NumRank(b));
            if (NumRank(a) == 0 || NumRank(b) == 0)
                throw new InvalidOperationException("Operator " + type + " cannot be applied to " + a.GetType().Name + " and " + b.GetType().Name);
            a = ToRank(a, r); b = ToRank(b, r);
            if (a.GetType() != b.GetType()) { a = Convert.ToDouble(a, Inv); b = Convert.ToDouble(b, Inv); }
            switch (a)
            {
                case int x: return IntOp(type, x, (int)b);
                case long x: return LongOp(type, x, (long)b);
                case double x:
                    double y = (double)b;
                    switch (type)
                    {
                        case BinaryOperatorType.Plus: return x + y;
                        case BinaryOperatorType.Minus: return x - y;
                        case BinaryOperatorType.Multiply: return x * y;
                        case BinaryOperatorType.Divide: return x / y;
                        case BinaryOperatorType.Modulo: return x % y;
                    }
                    break;
                case decimal x:
                    decimal z = (decimal)b;
                    switch (type)
                    {
                        case BinaryOperatorType.Plus: return x + z;
                        case BinaryOperatorType.Minus: return x - z;
                        case BinaryOperatorType.Multiply: return x * z;
                        case BinaryOperatorType.Divide: return x / z;
                        case BinaryOperatorType.Modulo: return x % z;
                    }
                    break;
            }
            throw new InvalidOperationException("Operator " + type + " cannot be applied to " + a.GetType().Name);
        }

        static object IntOp(BinaryOperatorType type, int x, int y)
        {
            switch (type)
            {
                case BinaryOperatorType.Plus: return x + y;
                case BinaryOperatorType.Minus: return x - y;
                case BinaryOperatorType.Multiply: return x * y;
                case BinaryOperatorType.Divide: return x / y;
                case BinaryOperatorType.Modulo: return x % y;
                case BinaryOperatorType.BitwiseAnd: return x & y;
                case BinaryOperatorType.BitwiseOr: return x | y;
                default: return x ^ y;
            }
        }

        static object LongOp(BinaryOperatorType type, long x, long y)
        {
            switch (type)
            {
                case BinaryOperatorType.Plus: return x + y;
                case BinaryOperatorType.Minus: return x - y;
                case BinaryOperatorType.Multiply: return x * y;
                case BinaryOperatorType.Divide: return x / y;
                case BinaryOperatorType.Modulo: return x % y;
                case BinaryOperatorType.BitwiseAnd: return x & y;
                case BinaryOperatorType.BitwiseOr: return x | y;
                default: return x ^ y;
            }
        }

        static DateTime WeekStart(DateTime today)
        {
            var first = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            return today.AddDays(-(((int)today.DayOfWeek - (int)first + 7) % 7));
        }

        static object EvalFunction(FunctionOperator f, object target, IEnumerable top)
        {
            var type = f.OperatorType;
            if (type == FunctionOperatorType.Iif)
            {
                int i = 0;
                for (; i + 1 < f.Operands.Count; i += 2)
                    if (Eval(f.Operands[i], target, top) is bool c && c) return Eval(f.Operands[i + 1], target, top);
                return i < f.Operands.Count ? Eval(f.Operands[i], target, top) : null;
            }
            // A custom function always throws in this stub, whereas DevExpress evaluates custom
            // functions registered through CriteriaOperator.RegisterCustomFunction.
            if (type == FunctionOperatorType.Custom)
                throw new NotSupportedException("Custom function '" + (f.Operands.FirstOrDefault() as OperandValue)?.Value + "' is not supported");
            var args = f.Operands.Select(o => Normalize(Eval(o, target, top))).ToArray();
            object a0 = args.Length > 0 ? args[0] : null;
            DateTime today = DateTime.Today;
            switch (type)
            {
                case FunctionOperatorType.IsNull: return args.Length == 1 ? (object)(a0 == null) : a0 ?? args[1];
                case FunctionOperatorType.IsNullOrEmpty: return a0 == null || a0 as string == "";
                case FunctionOperatorType.Now: return DateTime.Now;
                case FunctionOperatorType.UtcNow: return DateTime.UtcNow;
                case FunctionOperatorType.Today: case FunctionOperatorType.LocalDateTimeToday: return today;
                case FunctionOperatorType.LocalDateTimeTomorrow: return today.AddDays(1);
                case FunctionOperatorType.LocalDateTimeYesterday: return today.AddDays(-1);
                case FunctionOperatorType.LocalDateTimeThisWeek: return WeekStart(today);
                case FunctionOperatorType.LocalDateTimeNextWeek: return WeekStart(today).AddDays(7);
                case FunctionOperatorType.LocalDateTimeLastWeek: return WeekStart(today).AddDays(-7);
                case FunctionOperatorType.LocalDateTimeThisMonth: return new DateTime(today.Year, today.Month, 1);
                case FunctionOperatorType.LocalDateTimeNextMonth: return new DateTime(today.Year, today.Month, 1).AddMonths(1);
                case FunctionOperatorType.LocalDateTimeLastMonth: return new DateTime(today.Year, today.Month, 1).AddMonths(-1);
                case FunctionOperatorType.LocalDateTimeThisYear: return new DateTime(today.Year, 1, 1);
                case FunctionOperatorType.LocalDateTimeNextYear: return new DateTime(today.Year + 1, 1, 1);
                case FunctionOperatorType.LocalDateTimeLastYear: return new DateTime(today.Year - 1, 1, 1);
                case FunctionOperatorType.Concat: return string.Concat(args.Select(x => Convert.ToString(x, Inv)));
            }
            if (args.Any(x => x == null)) return null;
            string s0 = a0 as string;
            switch (type)
            {
                case FunctionOperatorType.Len: return Convert.ToString(a0, Inv).Length;
                case FunctionOperatorType.Upper: return Convert.ToString(a0, Inv).ToUpperInvariant();
                case FunctionOperatorType.Lower: return Convert.ToString(a0, Inv).ToLowerInvariant();
                case FunctionOperatorType.Trim: return Convert.ToString(a0, Inv).Trim();
                case FunctionOperatorType.Contains: return Convert.ToString(a0, Inv).Contains(Convert.ToString(args[1], Inv));
                case FunctionOperatorType.StartsWith: return Convert.ToString(a0, Inv).StartsWith(Convert.ToString(args[1], Inv), StringComparison.Ordinal);
                case FunctionOperatorType.EndsWith: return Convert.ToString(a0, Inv).EndsWith(Convert.ToString(args[1], Inv), StringComparison.Ordinal);
            }
            DateTime d = Convert.ToDateTime(a0, Inv);
            switch (type)
            {
                case FunctionOperatorType.GetDate: return d.Date;
                case FunctionOperatorType.GetYear: return d.Year;
                case FunctionOperatorType.GetMonth: return d.Month;
                case FunctionOperatorType.GetDay: return d.Day;
                case FunctionOperatorType.GetHour: return d.Hour;
                case FunctionOperatorType.GetMinute: return d.Minute;
                case FunctionOperatorType.GetSecond: return d.Second;
                case FunctionOperatorType.GetDayOfWeek: return (int)d.DayOfWeek;
                case FunctionOperatorType.GetDayOfYear: return d.DayOfYear;
                case FunctionOperatorType.GetTimeOfDay: return d.TimeOfDay.Ticks;
                case FunctionOperatorType.AddDays: return d.AddDays(Convert.ToDouble(args[1], Inv));
                case FunctionOperatorType.AddMonths: return d.AddMonths(Convert.ToInt32(args[1], Inv));
                case FunctionOperatorType.AddYears: return d.AddYears(Convert.ToInt32(args[1], Inv));
                case FunctionOperatorType.AddHours: return d.AddHours(Convert.ToDouble(args[1], Inv));
                case FunctionOperatorType.AddMinutes: return d.AddMinutes(Convert.ToDouble(args[1], Inv));
                case FunctionOperatorType.AddSeconds: return d.AddSeconds(Convert.ToDouble(args[1], Inv));
            }
            // Any function not handled in the switches above ends here and throws, including
            // Substring, Replace, Abs and Round, which DevExpress evaluates.
            throw new NotSupportedException("Function " + type + " is not supported");
        }

        static object EvalAggregate(AggregateOperand a, object target, IEnumerable top)
        {
            IEnumerable source;
            if (a.IsTopLevel) source = top ?? (target == null ? new object[0] : new[] { target });
            else source = GetPropertyValue(target, a.CollectionProperty.PropertyName) as IEnumerable ?? new object[0];
            // The condition and, further down, the aggregated expression are evaluated against
            // each collection item alone, with no link to the enclosing object. A path such as
            // ^.Name is therefore looked up as a property named ^ and throws, whereas DevExpress
            // resolves ^ to the outer object.
            var items = source.Cast<object>().Where(x => a.Condition is null || Eval(a.Condition, x, null) is bool b && b);
            switch (a.AggregateType)
            {
                case Aggregate.Exists: return items.Any();
                case Aggregate.Count: return items.Count();
            }
            var values = items.Select(x => Normalize(Eval(a.AggregatedExpression, x, null))).Where(v => v != null).ToList();
            if (values.Count == 0) return null;
            switch (a.AggregateType)
            {
                case Aggregate.Min: return values.Aggregate((m, v) => Compare(v, m) < 0 ? v : m);
                case Aggregate.Max: return values.Aggregate((m, v) => Compare(v, m) > 0 ? v : m);
            }
            object sum = values.Aggregate((s, v) => Arith(BinaryOperatorType.Plus, s, v));
            if (a.AggregateType == Aggregate.Sum) return sum;
            return sum is decimal dm ? (object)(dm / values.Count) : Convert.ToDouble(sum, Inv) / values.Count;
        }
    }
}
