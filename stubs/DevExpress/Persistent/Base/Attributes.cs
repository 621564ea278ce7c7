// Stand-in for the application framework's business-object attributes (DevExpress.Persistent.Base).
// A stand-in: plain attribute classes that keep the values they are given.
using System;

namespace DevExpress.Persistent.Base
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
    public class DefaultClassOptionsAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.All)]
    public class ImageNameAttribute : Attribute
    {
        public ImageNameAttribute(string imageName) { ImageName = imageName; }
        public string ImageName { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ImmediatePostDataAttribute : Attribute
    {
        public ImmediatePostDataAttribute() : this(true) { }
        public ImmediatePostDataAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class VisibleInListViewAttribute : Attribute
    {
        public VisibleInListViewAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class VisibleInDetailViewAttribute : Attribute
    {
        public VisibleInDetailViewAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class VisibleInLookupListViewAttribute : Attribute
    {
        public VisibleInLookupListViewAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ToolTipAttribute : Attribute
    {
        public ToolTipAttribute(string toolTip) { ToolTip = toolTip; }
        public string ToolTip { get; }
    }

    public enum ExpandObjectMembers { Never, Always, InDetailView, InListView }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ExpandObjectMembersAttribute : Attribute
    {
        public ExpandObjectMembersAttribute(ExpandObjectMembers expandingMode) { ExpandingMode = expandingMode; }
        public ExpandObjectMembersAttribute(ExpandObjectMembers expandingMode, string memberName) : this(expandingMode) { MemberName = memberName; }
        public ExpandObjectMembers ExpandingMode { get; }
        public string MemberName { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class FileAttachmentAttribute : Attribute
    {
        public FileAttachmentAttribute(string fileDataPropertyName) { FileDataPropertyName = fileDataPropertyName; }
        public string FileDataPropertyName { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DataSourcePropertyAttribute : Attribute
    {
        public DataSourcePropertyAttribute(string dataSourceProperty) { DataSourceProperty = dataSourceProperty; }
        public string DataSourceProperty { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class DataSourceCriteriaAttribute : Attribute
    {
        public DataSourceCriteriaAttribute(string dataSourceCriteria) { DataSourceCriteria = dataSourceCriteria; }
        public string DataSourceCriteria { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class EditorAliasAttribute : Attribute
    {
        public EditorAliasAttribute(string alias) { Alias = alias; }
        public string Alias { get; }
    }

    public enum SearchMemberMode { Unknown, Include, Exclude }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class SearchMemberOptionsAttribute : Attribute
    {
        public SearchMemberOptionsAttribute(SearchMemberMode mode) { Mode = mode; }
        public SearchMemberMode Mode { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class CriteriaOptionsAttribute : Attribute
    {
        public CriteriaOptionsAttribute(string objectTypeMemberName) { ObjectTypeMemberName = objectTypeMemberName; }
        public string ObjectTypeMemberName { get; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class NavigationItemAttribute : Attribute
    {
        public NavigationItemAttribute() : this(true) { }
        public NavigationItemAttribute(bool isNavigationItem) { IsNavigationItem = isNavigationItem; }
        public NavigationItemAttribute(string group) : this(true) { GroupName = group; }
        public bool IsNavigationItem { get; }
        public string GroupName { get; }
    }
}
