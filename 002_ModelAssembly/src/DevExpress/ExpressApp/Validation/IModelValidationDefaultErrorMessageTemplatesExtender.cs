/*
 * Groups one read-only accessor per message-template node, fourteen in all, so a single extender
 * exposes the base, collection, search-object and rule-specific template sets declared in this
 * namespace.
 */
namespace DevExpress.ExpressApp.Validation {
    /// <summary>
    /// Offers getters only: callers reach the nodes through it and change text through the nodes'
    /// own settable properties.
    /// </summary>
    public interface IModelValidationDefaultErrorMessageTemplatesExtender {
        /// <summary>
        /// The intermediate layers RuleBase, RuleCollectionProperty and RuleSearchObject are
        /// exposed here in their own right, besides being inherited by the rule nodes.
        /// </summary>
        IModelMessageTemplateRuleBase RuleBase { get;}
        IModelMessageTemplateRuleCollectionProperty RuleCollectionProperty { get;}
        IModelMessageTemplateRuleRequiredField RuleRequiredField { get;}
        IModelMessageTemplateRuleFromBoolProperty RuleFromBoolProperty { get;}
        IModelMessageTemplateRuleRange RuleRange { get;}
        IModelMessageTemplateRuleValueComparison RuleValueComparison { get;}
        IModelMessageTemplateRuleStringComparison RuleStringComparison { get;}
        IModelMessageTemplateRuleRegularExpression RuleRegularExpression { get;}
        IModelMessageTemplateRuleCriteria RuleCriteria { get;}
        IModelMessageTemplateRuleSearchObject RuleSearchObject { get;}
        IModelMessageTemplateRuleObjectExists RuleObjectExists { get;}
        IModelMessageTemplateRuleUniqueValue RuleUniqueValue { get;}
        IModelMessageTemplateRuleIsReferenced RuleIsReferenced { get;}
        IModelMessageTemplateRuleCombinationOfPropertiesIsUnique RuleCombinationOfPropertiesIsUnique { get;}
    }
}
