using DevExpress.ExpressApp.Model;

namespace BelbenoFramework.Module.Win.Controllers.General
{
    public interface IModelFontSizeOption : IModelNode { }
    /// <summary>
    /// A list node of IModelFontSizeOption items; neither type declares properties of its own.
    /// </summary>
    public interface IModelFontSizeOptionList : IModelNode, IModelList<IModelFontSizeOption> { }
    public interface IModelFontSizeOptions : IModelNode { }
    public interface IModelToolbarVisibility : IModelNode { }
    public interface IModelAllowOpenDetailView : IModelNode { }
}
