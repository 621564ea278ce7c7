using DevExpress.ExpressApp.Validation;

namespace BelbenoFramework.Module.Win.Validation
{
    /// <summary>
    /// Adds nothing to the IModelRuleBase members.
    /// </summary>
    public interface IModelIsValidKpiCriteriaCodeRule : IModelRuleBase { }
}
