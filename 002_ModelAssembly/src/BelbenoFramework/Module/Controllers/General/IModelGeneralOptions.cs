using DevExpress.ExpressApp.Model;

namespace BelbenoFramework.Module.Controllers.General
{
    /// <summary>
    /// All seven are empty IModelNode types: they name model nodes but declare no properties.
    /// </summary>
    public interface IModelDefaultAllowDeleteOnNonAggregatedCollections : IModelNode { }
    public interface IModelAllowDeleteOnNonAggregatedCollections : IModelNode { }
    public interface IModelSummaryPanelOptions : IModelNode { }
    public interface IModelSummaryPanelListViewOptions : IModelNode { }
    public interface IModelOpenObjectOptions : IModelNode { }
    public interface IModelHighlightOptions : IModelNode { }
    public interface IModelApplicationOptionsSkinSvg : IModelNode { }
}
