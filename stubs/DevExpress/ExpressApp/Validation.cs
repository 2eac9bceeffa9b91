// Stand-in for DevExpress XAF validation (namespace DevExpress.Persistent.Validation): rule attributes and a plain rule engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo;

namespace DevExpress.Persistent.Validation
{
    public static class DefaultContexts
    {
        public const string Save = "Save";
        public const string Delete = "Delete";
    }

    public abstract class RuleBaseAttribute : Attribute
    {
        protected RuleBaseAttribute(string id, string targetContextIDs, string messageTemplate)
        {
            Id = id; TargetContextIDs = targetContextIDs ?? ""; CustomMessageTemplate = messageTemplate;
        }
        public string Id { get; private set; }
        public string TargetContextIDs { get; private set; }
        public string CustomMessageTemplate { get; set; }
        internal bool AppliesTo(string context)
        {
            return TargetContextIDs.Split(';', ',').Any(c => string.Equals(c.Trim(), context, StringComparison.OrdinalIgnoreCase));
        }
        // Returns null when the rule holds, else the default message. property is null for class-level rules.
        internal abstract string Check(object target, PropertyInfo property);

        internal static bool IsEmpty(object value)
        {
            if (value == null || value is DBNull) return true;
            if (value is string) return ((string)value).Trim().Length == 0;
            if (value is DateTime) return (DateTime)value == DateTime.MinValue;
            if (value is Guid) return (Guid)value == Guid.Empty;
            return false;
        }
        internal static string Caption(object target, string property) { return CaptionHelper.GetMemberCaption(target.GetType(), property); }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public sealed class RuleRequiredFieldAttribute : RuleBaseAttribute
    {
        public RuleRequiredFieldAttribute(string id, string targetContextIDs) : this(id, targetContextIDs, null) { }
        public RuleRequiredFieldAttribute(string id, string targetContextIDs, string messageTemplate) : base(id, targetContextIDs, messageTemplate) { }
        internal override string Check(object target, PropertyInfo property)
        {
            return IsEmpty(property.GetValue(target, null)) ? string.Format("“{0}”不能为空。", Caption(target, property.Name)) : null;
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public sealed class RuleRangeAttribute : RuleBaseAttribute
    {
        public RuleRangeAttribute(string id, string targetContextIDs, object minimumValue, object maximumValue, string messageTemplate)
            : base(id, targetContextIDs, messageTemplate) { MinimumValue = minimumValue; MaximumValue = maximumValue; }
        public object MinimumValue { get; private set; }
        public object MaximumValue { get; private set; }
        internal override string Check(object target, PropertyInfo property)
        {
            object value = property.GetValue(target, null);
            if (value == null) return null;
            Type t = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            var v = (IComparable)value;
            bool ok = v.CompareTo(Convert.ChangeType(MinimumValue, t)) >= 0 && v.CompareTo(Convert.ChangeType(MaximumValue, t)) <= 0;
            return ok ? null : string.Format("“{0}”必须介于{1}和{2}之间。", Caption(target, property.Name), MinimumValue, MaximumValue);
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RuleCriteriaAttribute : RuleBaseAttribute
    {
        public RuleCriteriaAttribute(string id, string targetContextIDs, string criteria) : this(id, targetContextIDs, criteria, null) { }
        public RuleCriteriaAttribute(string id, string targetContextIDs, string criteria, string messageTemplate)
            : base(id, targetContextIDs, messageTemplate) { Criteria = criteria; }
        public string Criteria { get; private set; }
        internal override string Check(object target, PropertyInfo property)
        {
            return new ExpressionEvaluator(CriteriaOperator.Parse(Criteria)).Fit(target) ? null : string.Format("不满足条件：{0}", Criteria);
        }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = true)]
    public sealed class RuleUniqueValueAttribute : RuleBaseAttribute
    {
        public RuleUniqueValueAttribute(string id, string targetContextIDs) : this(id, targetContextIDs, null) { }
        public RuleUniqueValueAttribute(string id, string targetContextIDs, string messageTemplate) : base(id, targetContextIDs, messageTemplate) { }
        internal override string Check(object target, PropertyInfo property)
        {
            return UniqueCheck.IsUnique(target, new[] { property.Name }) ? null : string.Format("“{0}”的值必须唯一。", Caption(target, property.Name));
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RuleCombinationOfPropertiesIsUniqueAttribute : RuleBaseAttribute
    {
        public RuleCombinationOfPropertiesIsUniqueAttribute(string id, string targetContextIDs, string targetProperties) : this(id, targetContextIDs, targetProperties, null) { }
        public RuleCombinationOfPropertiesIsUniqueAttribute(string id, string targetContextIDs, string targetProperties, string messageTemplate)
            : base(id, targetContextIDs, messageTemplate) { TargetProperties = targetProperties; }
        public string TargetProperties { get; private set; }
        internal override string Check(object target, PropertyInfo property)
        {
            string[] names = TargetProperties.Split(';', ',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            return UniqueCheck.IsUnique(target, names) ? null
                : string.Format("“{0}”的组合必须唯一。", string.Join("、", names.Select(n => Caption(target, n)).ToArray()));
        }
    }

    static class UniqueCheck
    {
        // True when no other live object of the target's class (stored or pending in the same session) has the same values.
        // Targets whose values are all empty are not checked. Session queries see pending changes and skip deleted objects.
        public static bool IsUnique(object target, string[] properties)
        {
            var pb = target as PersistentBase;
            if (pb == null) return true;
            Type type = target.GetType();
            var values = properties.Select(p => CaptionHelper.FindProperty(type, p).GetValue(target, null)).ToArray();
            if (values.All(RuleBaseAttribute.IsEmpty)) return true;
            CriteriaOperator criteria = null;
            for (int i = 0; i < properties.Length; i++)
                criteria = CriteriaOperator.And(criteria, values[i] == null ? CriteriaOperator.Parse("[" + properties[i] + "] IS NULL") : new BinaryOperator(properties[i], values[i]));
            return !pb.Session.GetObjects(type, criteria).Cast<object>().Any(o => !ReferenceEquals(o, target));
        }
    }

    public class RuleSetValidationResultItem
    {
        public RuleSetValidationResultItem(object target, string ruleId, string propertyName, string errorMessage)
        {
            Target = target; RuleId = ruleId; PropertyName = propertyName; ErrorMessage = errorMessage;
        }
        public object Target { get; private set; }
        public string RuleId { get; private set; }
        public string PropertyName { get; private set; }
        public string ErrorMessage { get; private set; }
    }

    public class RuleSetValidationResult
    {
        readonly List<RuleSetValidationResultItem> results = new List<RuleSetValidationResultItem>();
        public IList<RuleSetValidationResultItem> Results { get { return results; } }
        public bool IsValid { get { return results.Count == 0; } }
        public string GetFormattedErrorMessage()
        {
            return string.Join(Environment.NewLine, results.Select(r => " - " + r.ErrorMessage).ToArray());
        }
    }

    public class ValidationException : Exception
    {
        public ValidationException(RuleSetValidationResult result)
            : base("数据验证失败，请修改以下问题后重试：" + Environment.NewLine + result.GetFormattedErrorMessage()) { Result = result; }
        public RuleSetValidationResult Result { get; private set; }
    }

    public class RuleSet
    {
        /// <summary>
        /// Rules are read only from attributes on the type and its public properties, by
        /// reflection, and cached per type in this stub. In XAF, the validation module gathers rule
        /// attributes into the application model, and the rule set works from there, so rules added
        /// or changed in the model are not seen here.
        /// </summary>
        readonly Dictionary<Type, List<KeyValuePair<RuleBaseAttribute, PropertyInfo>>> cache = new Dictionary<Type, List<KeyValuePair<RuleBaseAttribute, PropertyInfo>>>();

        List<KeyValuePair<RuleBaseAttribute, PropertyInfo>> GetRules(Type type)
        {
            List<KeyValuePair<RuleBaseAttribute, PropertyInfo>> rules;
            lock (cache)
            {
                if (cache.TryGetValue(type, out rules)) return rules;
                rules = new List<KeyValuePair<RuleBaseAttribute, PropertyInfo>>();
                foreach (RuleBaseAttribute a in type.GetCustomAttributes(typeof(RuleBaseAttribute), true))
                    rules.Add(new KeyValuePair<RuleBaseAttribute, PropertyInfo>(a, null));
                foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    foreach (RuleBaseAttribute a in p.GetCustomAttributes(typeof(RuleBaseAttribute), true))
                        rules.Add(new KeyValuePair<RuleBaseAttribute, PropertyInfo>(a, p));
                cache[type] = rules;
            }
            return rules;
        }

        public RuleSetValidationResult ValidateAllTargets(IEnumerable targets, string context)
        {
            var result = new RuleSetValidationResult();
            foreach (object target in targets)
            {
                if (target == null) continue;
                foreach (var rule in GetRules(target.GetType()))
                {
                    if (!rule.Key.AppliesTo(context)) continue;
                    string message = rule.Key.Check(target, rule.Value);
                    if (message == null) continue;
                    // A custom template replaces the message word for word in this stub, with no
                    // placeholders filled in. XAF formats message templates and replaces
                    // placeholders such as the target property name.
                    if (!string.IsNullOrEmpty(rule.Key.CustomMessageTemplate)) message = rule.Key.CustomMessageTemplate;
                    // Only failing rules add an item in this stub, so IsValid just checks for an
                    // empty list. In XAF, the result holds an item for each rule it checked, each
                    // with a validation state such as valid, invalid or skipped.
                    result.Results.Add(new RuleSetValidationResultItem(target, rule.Key.Id, rule.Value == null ? null : rule.Value.Name, message));
                }
            }
            return result;
        }
        public RuleSetValidationResult ValidateTarget(object target, string context) { return ValidateAllTargets(new[] { target }, context); }

        public void ValidateAll(IEnumerable targets, string context)
        {
            var result = ValidateAllTargets(targets, context);
            if (!result.IsValid) throw new ValidationException(result);
        }
        public void Validate(object target, string context) { ValidateAll(new[] { target }, context); }
    }

    public static class Validator
    {
        static readonly RuleSet ruleSet = new RuleSet();
        public static RuleSet RuleSet { get { return ruleSet; } }
    }
}

namespace DevExpress.ExpressApp.Utils
{
    /// <summary>
    /// Captions come only from attributes on the type or member in this stub, falling back to the
    /// name. In XAF, CaptionHelper reads captions from the application model, so captions set in
    /// the model are not used here.
    /// </summary>
    public static class CaptionHelper
    {
        // Caption of a class or member from [Caption] or [Custom("Caption", …)], else its name.
        public static string GetClassCaption(Type type) { return FindCaption(type) ?? type.Name; }
        public static string GetMemberCaption(Type type, string memberName)
        {
            MemberInfo m = (MemberInfo)FindProperty(type, memberName) ?? type.GetField(memberName);
            return (m == null ? null : FindCaption(m)) ?? memberName;
        }
        public static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo p = t.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (p != null) return p;
            }
            return null;
        }
        static string FindCaption(MemberInfo m)
        {
            foreach (object a in m.GetCustomAttributes(true))
            {
                if (a is DevExpress.ExpressApp.Model.CaptionAttribute) return ((DevExpress.ExpressApp.Model.CaptionAttribute)a).Caption;
                var c = a as CustomAttribute;
                if (c != null && c.Name == "Caption") return c.Value;
            }
            return null;
        }
    }
}
