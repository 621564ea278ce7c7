// Stand-in for the enums, converters and attributes that the application model names, in the
// namespaces its callers import (framework, layout, utilities, scheduler, ribbon, validation).
// A stand-in: members are the ones the project names.
using System;
using System.ComponentModel;
using System.Globalization;
using DevExpress.ExpressApp.Model.Core;

namespace DevExpress.ExpressApp
{
    public enum CollectionSourceDataAccessMode { Client }
}

namespace DevExpress.ExpressApp.Actions
{
    public enum TargetObjectsCriteriaMode { }
    public enum ImageMode { UseItemImage }
    public enum DefaultItemMode { LastExecutedItem }
}

namespace DevExpress.ExpressApp.Templates
{
    public enum ActionItemPaintStyle { Default, Caption, Image, CaptionAndImage }
    public enum ActionsToolbarVisibility { Default }
}

namespace DevExpress.ExpressApp.Templates.ActionContainers
{
    public enum ItemsDisplayStyle { List }
}

namespace DevExpress.ExpressApp.Model
{
    public enum ActionContainerOrientation { Horizontal }
    public enum AllowAdd { }
    public enum GroupInterval { }
    public enum NavigationStyle { NavBar }
    public enum RootGroupsStyle { }
    public enum UIType { SingleWindowSDI, TabbedMDI }
    public enum NewWindowTarget { Default }
    public enum ViewsOrder { ListViewAndDetailView }
}

namespace DevExpress.ExpressApp.Editors
{
    public enum EditMaskType { Default, DateTime }
    public enum StaticHorizontalAlign { NotSet }
    public enum StaticVerticalAlign { NotSet }
}

namespace DevExpress.ExpressApp.Layout
{
    public enum FlowDirection { Horizontal, Vertical }
    public enum XafSizeConstraintsType { }
}

namespace DevExpress.Persistent.Base
{
    public enum DataSourcePropertyIsNullMode { }
    public enum ImageEditorMode { PictureEdit }
    public enum ImageSizeMode { Normal, Zoom }
    public enum LookupEditorMode { Auto, AllItemsWithSearch }
}

namespace DevExpress.Utils
{
    /// <summary>
    /// DevExpress.Utils.HorzAlignment also has Near, between Default and Center. So Center is 1 and
    /// Far is 2 here, where the library gives 2 and 3.
    /// </summary>
    public enum HorzAlignment { Default, Center, Far }
    public enum VertAlignment { Default }
    public enum Locations { Default }
    public enum WordWrap { Default }
    public enum ToolTipIconType { None, Hand }
}

namespace DevExpress.XtraLayout
{
    public enum TextAlignModeItem { UseParentOptions }
    public enum TextAlignModeGroup { UseParentOptions }
}

namespace DevExpress.Data
{
    public enum SummaryType { }
}

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Day, Agenda }
    public enum RecurrentAppointmentAction { Ask }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default }
    public enum RibbonFormStyle { Ribbon }
}

namespace DevExpress.Persistent.Validation
{
    public enum StringComparisonType { }
    public enum ValueComparisonType { }

    /// <summary>Reads a rule's target type from its full name.</summary>
    public class RuleBasePropertiesTargetTypeConverter : StringToTypeConverterBase { }
    public class DefaultValidationContextsConverter : StringConverter { }
}

namespace DevExpress.ExpressApp.Model.Core
{
    /// <summary>Converts between a type and its full name.</summary>
    public class StringToTypeConverterBase : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string); }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) { return ModelNode.FindType(value as string); }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            return destinationType == typeof(string) && value is Type ? ((Type)value).FullName : base.ConvertTo(context, culture, value, destinationType);
        }
    }
    public class StringToTypeConverter : StringToTypeConverterBase { }
}

namespace DevExpress.ExpressApp.DC
{
    /// <summary>Marks a class whose static Get_/Set_ methods compute the members of a model interface.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class DomainLogicAttribute : Attribute
    {
        public DomainLogicAttribute(Type interfaceType) { InterfaceType = interfaceType; }
        public Type InterfaceType { get; }
    }
}
