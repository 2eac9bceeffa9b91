// Stand-in for DevExpress XAF metadata attributes (DevExpress.Persistent.Base, .Model, .ConditionalEditorState): plain attributes the host reads.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;

namespace DevExpress.Persistent.Base
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
    public sealed class DefaultClassOptionsAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
    public sealed class NavigationItemAttribute : Attribute
    {
        public NavigationItemAttribute(string groupName) { GroupName = groupName; IsNavigationItem = true; }
        public NavigationItemAttribute(bool isNavigationItem) { IsNavigationItem = isNavigationItem; }
        public string GroupName { get; private set; }
        public bool IsNavigationItem { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
    public sealed class CreatableItemAttribute : Attribute
    {
        public CreatableItemAttribute(bool isCreatableItem) { IsCreatableItem = isCreatableItem; }
        public bool IsCreatableItem { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ImmediatePostDataAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class VisibleInDetailViewAttribute : Attribute
    {
        public VisibleInDetailViewAttribute(bool value) { Value = value; }
        public bool Value { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class VisibleInListViewAttribute : Attribute
    {
        public VisibleInListViewAttribute(bool value) { Value = value; }
        public bool Value { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IndexAttribute : Attribute
    {
        public IndexAttribute(int value) { Value = value; }
        public int Value { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DataSourcePropertyAttribute : Attribute
    {
        public DataSourcePropertyAttribute(string dataSourceProperty) { DataSourceProperty = dataSourceProperty; }
        public string DataSourceProperty { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DataSourceCriteriaAttribute : Attribute
    {
        public DataSourceCriteriaAttribute(string dataSourceCriteria) { DataSourceCriteria = dataSourceCriteria; }
        public string DataSourceCriteria { get; private set; }
    }

    public interface ITreeNode
    {
        string Name { get; }
        ITreeNode Parent { get; }
        IBindingList Children { get; }
    }
}

namespace DevExpress.Persistent.Base.General
{
    using DevExpress.Persistent.Base;

    public interface IHCategory : ITreeNode
    {
        new string Name { get; set; }
        new ITreeNode Parent { get; set; }
    }
}

namespace DevExpress.Persistent.Base.Reports
{
    internal static class ReportsNamespacePlaceholder { }
}

namespace DevExpress.ExpressApp.Model
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class CaptionAttribute : Attribute
    {
        public CaptionAttribute(string caption) { Caption = caption; }
        public string Caption { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class EditMaskAttribute : Attribute
    {
        public EditMaskAttribute(string editMask) { EditMask = editMask; }
        public string EditMask { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DisplayFormatAttribute : Attribute
    {
        public DisplayFormatAttribute(string displayFormat) { DisplayFormat = displayFormat; }
        public string DisplayFormat { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AllowEditAttribute : Attribute
    {
        public AllowEditAttribute(bool allowEdit) { AllowEdit = allowEdit; }
        public bool AllowEdit { get; private set; }
    }
}

namespace DevExpress.ExpressApp.ConditionalEditorState
{
    using DevExpress.ExpressApp;

    public enum EditorState { Default, Disabled, Hidden }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class EditorStateRuleAttribute : Attribute
    {
        public EditorStateRuleAttribute(string id, string properties, EditorState editorState, string criteria, ViewType viewType)
            : this(id, properties, editorState, criteria, viewType, null) { }
        public EditorStateRuleAttribute(string id, string properties, EditorState editorState, string criteria, ViewType viewType, string description)
        {
            Id = id; Properties = properties; EditorState = editorState; Criteria = criteria; ViewType = viewType; Description = description;
        }
        public string Id { get; private set; }
        public string Properties { get; private set; }
        public EditorState EditorState { get; private set; }
        public string Criteria { get; private set; }
        public ViewType ViewType { get; private set; }
        public string Description { get; private set; }

        // Property name ("*" = every property) -> state, for the rules of the object's class that hold now.
        public static Dictionary<string, EditorState> GetStates(object target, ViewType viewType)
        {
            var result = new Dictionary<string, EditorState>();
            if (target == null) return result;
            foreach (EditorStateRuleAttribute rule in target.GetType().GetCustomAttributes(typeof(EditorStateRuleAttribute), true))
            {
                if (rule.ViewType != ViewType.Any && viewType != ViewType.Any && rule.ViewType != viewType) continue;
                if (!new ExpressionEvaluator(CriteriaOperator.Parse(rule.Criteria)).Fit(target)) continue;
                foreach (string p in rule.Properties.Split(';'))
                {
                    string name = p.Trim();
                    if (name.Length == 0) continue;
                    EditorState old;
                    if (!result.TryGetValue(name, out old) || rule.EditorState > old) result[name] = rule.EditorState;
                }
            }
            return result;
        }
    }
}
