// Stand-in for the conditional-appearance attribute (DevExpress.ExpressApp.ConditionalAppearance).
// A stand-in: a plain attribute keeping the rule's values; applying them comes later.
using System;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    public enum AppearanceItemType { ViewItem, Action, LayoutItem }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class AppearanceAttribute : Attribute
    {
        public AppearanceAttribute(string id) { Id = id; }
        public AppearanceAttribute(string id, ConditionalAppearance.AppearanceItemType appearanceItemType, string criteria) : this(id)
        { AppearanceItemType = appearanceItemType.ToString(); Criteria = criteria; }
        public string Id { get; }
        public string AppearanceItemType { get; set; } = "ViewItem";
        public string TargetItems { get; set; }
        public string Criteria { get; set; }
        public string Context { get; set; } = "Any";
        public string Method { get; set; }
        public int Priority { get; set; }
        public string BackColor { get; set; }
        public string FontColor { get; set; }
        public bool Enabled { get; set; } = true;
        public ViewItemVisibility Visibility { get; set; }
    }
}
