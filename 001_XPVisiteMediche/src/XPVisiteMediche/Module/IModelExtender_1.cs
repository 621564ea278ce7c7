/*
 * Adds two boolean flags to application model nodes. DefaultShowDetailViewFromListView defaults to
 * true, and ShowDetailView declares no default.
 */
using System.ComponentModel;

using DevExpress.ExpressApp.Model;


namespace XPVisiteMediche.Module
{
    public interface IModelDefaultShowDetailView : IModelNode
    {
        [DefaultValue(true)]
        bool DefaultShowDetailViewFromListView { get; set; }
    }
    public interface IModelShowDetailView : IModelNode
    {
        bool ShowDetailView { get; set; }
    }
}
