/*
 * Declares the model-node interfaces that hold editable text templates for messages about broken
 * validation rules, one interface per rule kind. Each property is a localizable string whose
 * default template keeps braced placeholders such as {Id} or {TargetPropertyName} in the text. The
 * interfaces form an inheritance chain. A base layer holds the two skip notices, a
 * collection-property layer adds the collection texts, and rule-specific interfaces sit on top. A
 * search-object layer is shared by the four rules that look up other objects. Because every
 * interface extends IModelNode, the templates are exposed as model nodes.
 */
using DevExpress.ExpressApp.Model;
namespace DevExpress.ExpressApp.Validation {
    /// <summary>
    /// Root of the template chain: every other interface in this file derives from it, so both of
    /// its skip notices are available on each rule's node.
    /// </summary>
    [System.ComponentModel.Description("Defines common templates for the messages displayed when validation rules are broken.")]
    public interface IModelMessageTemplateRuleBase : IModelNode {
        /// <summary>
        /// Localizable(true) marks the text for translation, so each culture can carry its own
        /// wording; the default is a skip notice for an empty target property and embeds the {Id}
        /// placeholder.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"The ""{Id}"" rule was not checked because one of the target properties is empty.")]
        string MessageTemplateSkipNullOrEmptyValues { get; set; }
        /// <summary>
        /// A second skip notice, used when the target object falls outside the rule's target
        /// criteria; by its default wording it reports a check that was not run, not a failure.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"The ""{Id}"" rule was not checked because the target object does not satisfy rule's target criteria.")]
        string MessageTemplateTargetDoesNotSatisfyTargetCriteria { get; set; }
    }
    /// <summary>
    /// Adds the collection-aware texts; every interface declared below derives from it, directly or
    /// through the search-object layer, so each rule node carries both collection messages.
    /// </summary>
    [System.ComponentModel.Description("Defines common templates for the messages displayed when validation rules applied to collection properties are broken.")]
    public interface IModelMessageTemplateRuleCollectionProperty : IModelMessageTemplateRuleBase, IModelNode {
        /// <summary>
        /// The default joins two placeholders with a dot,
        /// {TargetCollectionOwnerType}.{TargetCollectionPropertyName}, so the collection appears in
        /// Type.Property form.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"The ""{Id}"" rule was not checked because the target is not an element of the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection.")]
        string MessageTemplateTargetDoesNotSatisfyCollectionCriteria { get; set; }
        /// <summary>
        /// Unlike the other templates, this default is a parenthesised fragment that reads as a
        /// suffix added after another message rather than a sentence shown alone.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"(For the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection elements).")]
        string MessageTemplateCollectionValidationMessageSuffix { get; set; }
    }
    /// <summary>
    /// Listing IModelMessageTemplateRuleBase and IModelNode again beside
    /// IModelMessageTemplateRuleCollectionProperty changes nothing in C#, because they are already
    /// inherited through it; the same holds for each interface below that repeats its bases.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleRequiredField validation rules are broken.")]
    public interface IModelMessageTemplateRuleRequiredField : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        /// <summary>
        /// The only failure text for this rule, built around the {TargetPropertyName} placeholder.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must not be empty.")]
        string MessageTemplateMustNotBeEmpty { get; set; }
    }
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleFromBoolProperty validation rules are broken.")]
    public interface IModelMessageTemplateRuleFromBoolProperty : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        /// <summary>
        /// Like the required-field text, it names the property only through {TargetPropertyName}.
        /// </summary>
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must be set to true.")]
        string MessageTemplateMustBeTrue { get; set; }
    }
    /// <summary>
    /// Carries two extra placeholders, {MinimumValue} and {MaximumValue}; the default wording
    /// describes both bounds as included.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleRange validation rules are broken.")]
    public interface IModelMessageTemplateRuleRange : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must be within the ""{MinimumValue}"" and ""{MaximumValue}"" range, boundaries are included.")]
        string MessageTemplateMustBeInRange { get; set; }
    }
    /// <summary>
    /// Holds one template per comparison operator, six in all: equal, greater, greater or equal,
    /// less, less or equal, and not equal; each quotes the compared value as {RightOperand}.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleValueComparison validation rules are broken.")]
    public interface IModelMessageTemplateRuleValueComparison : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must be equal to ""{RightOperand}"".")]
        string MessageTemplateMustBeEqualToOperand { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must be greater than ""{RightOperand}"".")]
        string MessageTemplateMustBeGreaterThanOperand { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must be greater than or equal to ""{RightOperand}"".")]
        string MessageTemplateMustBeGreaterThanOrEqualToOperand { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must be less than ""{RightOperand}"".")]
        string MessageTemplateMustBeLessThanOperand { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must be less than or equal to ""{RightOperand}"".")]
        string MessageTemplateMustBeLessThanOrEqualToOperand { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must not be equal to ""{RightOperand}"".")]
        string MessageTemplateMustNotBeEqualToOperand { get; set; }
    }
    /// <summary>
    /// Holds five string templates: contain, begin with, end with, equal and not equal. The
    /// compared text appears as {OperandValue} here, not as the {RightOperand} token used by the
    /// value-comparison node.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleStringComparison validation rules are broken.")]
    public interface IModelMessageTemplateRuleStringComparison : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must contain ""{OperandValue}"".")]
        string MessageTemplateMustContain { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must begin with ""{OperandValue}"".")]
        string MessageTemplateMustBeginWith { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must end with ""{OperandValue}"".")]
        string MessageTemplateMustEndWith { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must be equal to ""{OperandValue}"".")]
        string MessageTemplateMustBeEqual { get; set; }
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must not be equal to ""{OperandValue}"".")]
        string MessageTemplateMustNotBeEqual { get; set; }
    }
    /// <summary>
    /// The {Pattern} placeholder puts the required pattern into the message.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleRegularExpression validation rules are broken.")]
    public interface IModelMessageTemplateRuleRegularExpression : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"""{TargetPropertyName}"" must match the following pattern: ""{Pattern}"".")]
        string MessageTemplateMustMatchPattern { get; set; }
    }
    /// <summary>
    /// Refers to the whole object through {TargetObject} and to the condition through {Criteria},
    /// rather than to a single property.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleCriteria validation rules are broken.")]
    public interface IModelMessageTemplateRuleCriteria : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"The ""{TargetObject}"" object must satisfy the following criteria: ""{Criteria}"".")]
        string MessageTemplateMustSatisfyCriteria { get; set; }
    }
    /// <summary>
    /// Intermediate layer for the rules that look up other objects. Its one template has no
    /// placeholder and ends in a colon and a space, so it reads as a label placed before a list.
    /// </summary>
    [System.ComponentModel.Description("Defines common templates for the messages displayed when object searching validation rules are broken.")]
    public interface IModelMessageTemplateRuleSearchObject : IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"The following objects are found: ")]
        string MessageTemplateFoundObjects { get; set; }
    }
    /// <summary>
    /// Inherits the found-objects label through the search-object layer; its own template quotes
    /// the {Criteria} that matching objects must meet.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleObjectExists validation rules are broken.")]
    public interface IModelMessageTemplateRuleObjectExists : IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"The objects that satisfy the ""{Criteria}"" criteria must exist.")]
        string MessageTemplateMustExist { get; set; }
    }
    /// <summary>
    /// The default uses {TargetPropertyName} twice, so one placeholder can appear more than once in
    /// a template.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleUniqueValue validation rules are broken.")]
    public interface IModelMessageTemplateRuleUniqueValue : IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"There is an object with the same value specified for ""{TargetPropertyName}"". ""{TargetPropertyName}"" values must be unique.")]
        string MessageTemplateMustBeUnique { get; set; }
    }
    /// <summary>
    /// The {TargetObject} placeholder names the object that must be referenced.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleIsReferenced validation rules are broken.")]
    public interface IModelMessageTemplateRuleIsReferenced : IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"The ""{TargetObject}"" object must be referenced.")]
        string MessageTemplateMustBeReferenced { get; set; }
    }
    /// <summary>
    /// Unlike most placeholders here, the default does not wrap {FormattedTargetProperties} in
    /// quotes.
    /// </summary>
    [System.ComponentModel.Description("Defines templates for the messages displayed when RuleCombinationOfPropertiesIsUnique validation rules are broken.")]
    public interface IModelMessageTemplateRuleCombinationOfPropertiesIsUnique : IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        [System.ComponentModel.Localizable(true)]
        [System.ComponentModel.Category("Formato")]
        [System.ComponentModel.DefaultValue(@"Combination of the following properties must be unique: {FormattedTargetProperties}.")]
        string MessageTemplateCombinationOfPropertiesMustBeUnique { get; set; }
    }
}
