/*
 * Defines four application-model node types that hold the validation error message templates for
 * string-comparison, regular-expression, criteria and search-object rules. Each type keeps its
 * templates as string properties that read and write the node's stored values under a key equal to
 * the property name. Each type adds its own rule-specific templates to the same four templates for
 * collection and base rule cases. For those four, a pair of calculator methods reads the shared
 * text from the Validation.ErrorMessageTemplates node reached through the model's Root. The
 * instance method does the lookup, and the static method wraps it so that it can be called with
 * only a ModelNode.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Validation;
using System.ComponentModel;

/// <summary>
/// Holds templates for string comparison rules: five comparison outcomes (contain, begin, end,
/// equal, not equal) plus the four collection and base templates. Values live in the ModelNode
/// store, not in fields, so the object's only state is what GetValue and SetValue reach.
/// </summary>
public class ModelMessageTemplateRuleStringComparison : ModelNode, IModelMessageTemplateRuleStringComparison, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
    /// <summary>
    /// The verbatim string doubles its quotes, so the default text reads "{TargetPropertyName}"
    /// must contain "{OperandValue}". The braced tokens stay in the stored text as written.
    /// Localizable(true) marks the text for translation, and Category groups it under "Formato".
    /// </summary>
    [DefaultValue(@"""{TargetPropertyName}"" must contain ""{OperandValue}""."), Category("Formato"), Localizable(true)]
    public string MessageTemplateMustContain {
        // The key passed to GetValue and SetValue must match the one used in the other accessor,
        // or a value that is set will not be read back. Each accessor here uses the property's own
        // name.
        get { return GetValue<string>("MessageTemplateMustContain"); }
        set { SetValue<string>("MessageTemplateMustContain", value); }
    }

    [DefaultValue(@"""{TargetPropertyName}"" must begin with ""{OperandValue}""."), Category("Formato"), Localizable(true)]
    public string MessageTemplateMustBeginWith {
        get { return GetValue<string>("MessageTemplateMustBeginWith"); }
        set { SetValue<string>("MessageTemplateMustBeginWith", value); }
    }

    [DefaultValue(@"""{TargetPropertyName}"" must end with ""{OperandValue}""."), Category("Formato"), Localizable(true)]
    public string MessageTemplateMustEndWith {
        get { return GetValue<string>("MessageTemplateMustEndWith"); }
        set { SetValue<string>("MessageTemplateMustEndWith", value); }
    }

    /// <summary>
    /// Same form as the other comparison templates. Only the verb phrase differs, and the two
    /// operand tokens are the same.
    /// </summary>
    [DefaultValue(@"""{TargetPropertyName}"" must be equal to ""{OperandValue}""."), Category("Formato"), Localizable(true)]
    public string MessageTemplateMustBeEqual {
        get { return GetValue<string>("MessageTemplateMustBeEqual"); }
        set { SetValue<string>("MessageTemplateMustBeEqual", value); }
    }

    [DefaultValue(@"""{TargetPropertyName}"" must not be equal to ""{OperandValue}""."), Category("Formato"), Localizable(true)]
    public string MessageTemplateMustNotBeEqual {
        get { return GetValue<string>("MessageTemplateMustNotBeEqual"); }
        set { SetValue<string>("MessageTemplateMustNotBeEqual", value); }
    }

    /// <summary>
    /// This default matches the one on the other three classes. It names {Id} plus a dotted
    /// owner-type and property pair, so the message reads like "Type.Property" for the collection.
    /// </summary>
    [DefaultValue(@"The ""{Id}"" rule was not checked because the target is not an element of the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection."), Category("Formato"), Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
    }

    /// <summary>
    /// This suffix text is wrapped in parentheses and ends with a period. It is stored as a
    /// standalone fragment, not a full sentence.
    /// </summary>
    [DefaultValue(@"(For the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection elements)."), Category("Formato"), Localizable(true)]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
        set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
    }

    /// <summary>
    /// This line uses a regular string with \" escapes in place of a verbatim string. The resulting
    /// text has the same plain double quotes as the verbatim defaults above.
    /// </summary>
    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Category("Formato"), Localizable(true)]
    public string MessageTemplateSkipNullOrEmptyValues {
        get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
        set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
    }

    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria."), Category("Formato"), Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
    }

    /// <summary>
    /// Adds no state of its own. nodeInfo and nodeId go straight to ModelNode, which owns storage
    /// and identity.
    /// </summary>
    public ModelMessageTemplateRuleStringComparison(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }

    /// <summary>
    /// A static factory with the same two arguments as the constructor. It returns the base
    /// ModelNode type, so callers can create the node without naming the concrete class.
    /// </summary>
    public static ModelNode ModelMessageTemplateRuleStringComparison_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleStringComparison(nodeInfo, nodeId);
    }

    /// <summary>
    /// Walks from Root to the validation error-message templates and takes the collection-criteria
    /// text from their RuleCollectionProperty part. The result therefore comes from that shared
    /// node, not from this node's own stored value. Root must implement
    /// IModelApplicationValidation, and ErrorMessageTemplates must implement the extender
    /// interface, or a cast throws InvalidCastException.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }

    /// <summary>
    /// Casts the plain ModelNode to this class and forwards the call. Passing a node of another
    /// type throws InvalidCastException. The result is returned as object even though the instance
    /// method yields a string.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleStringComparison)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }

    /// <summary>
    /// Follows the same path as the collection-criteria calculator, but reads the suffix text from
    /// RuleCollectionProperty.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }

    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleStringComparison)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }

    /// <summary>
    /// Reads from the RuleBase part of the shared templates rather than RuleCollectionProperty. The
    /// two base-rule templates come from there, and the two collection templates come from the
    /// other part.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }

    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleStringComparison)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }

    /// <summary>
    /// Also reads RuleBase. Casts and their failure cases are the same as in the other calculators
    /// of this class.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }

    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleStringComparison)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}

/// <summary>
/// Holds templates for regular-expression rules. It has a single rule-specific template plus the
/// same four collection and base templates, each with its own pair of shared-template calculators.
/// </summary>
public class ModelMessageTemplateRuleRegularExpression : ModelNode, IModelMessageTemplateRuleRegularExpression, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
    /// <summary>
    /// With the doubled quotes resolved, the default reads "{TargetPropertyName}" must match the
    /// following pattern: "{Pattern}". Here {Pattern} replaces the {OperandValue} token used by the
    /// string comparison templates.
    /// </summary>
    [DefaultValue(@"""{TargetPropertyName}"" must match the following pattern: ""{Pattern}""."), Category("Formato"), Localizable(true)]
    public string MessageTemplateMustMatchPattern {
        get { return GetValue<string>("MessageTemplateMustMatchPattern"); }
        set { SetValue<string>("MessageTemplateMustMatchPattern", value); }
    }

    [DefaultValue(@"The ""{Id}"" rule was not checked because the target is not an element of the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection."), Category("Formato"), Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
    }

    [DefaultValue(@"(For the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection elements)."), Category("Formato"), Localizable(true)]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
        set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
    }

    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Category("Formato"), Localizable(true)]
    public string MessageTemplateSkipNullOrEmptyValues {
        get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
        set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
    }

    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria."), Category("Formato"), Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
    }

    /// <summary>
    /// Like the other node constructors, it only forwards nodeInfo and nodeId to ModelNode.
    /// </summary>
    public ModelMessageTemplateRuleRegularExpression(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }

    /// <summary>
    /// A static factory that returns the new node typed as ModelNode.
    /// </summary>
    public static ModelNode ModelMessageTemplateRuleRegularExpression_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleRegularExpression(nodeInfo, nodeId);
    }

    /// <summary>
    /// Resolves the collection-criteria text from RuleCollectionProperty on the shared templates
    /// reached through Root, with the same cast preconditions as the string comparison class.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }

    /// <summary>
    /// The cast targets this class, so a node of any other rule template type throws here, even
    /// though the body it reaches matches the other classes' calculators.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleRegularExpression)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }

    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }

    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleRegularExpression)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }

    /// <summary>
    /// Takes the skip-on-empty text from the RuleBase templates.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }

    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleRegularExpression)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }

    /// <summary>
    /// Takes the target-criteria text from the RuleBase templates.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }

    /// <summary>
    /// Static wrapper: cast, forward, and return the string as object.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleRegularExpression)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}

/// <summary>
/// Holds templates for criteria rules. Its rule-specific template speaks of the whole target object
/// instead of one property, and the four shared templates and calculators follow the same pattern
/// as the classes above.
/// </summary>
public class ModelMessageTemplateRuleCriteria : ModelNode, IModelMessageTemplateRuleCriteria, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
    /// <summary>
    /// A regular string with \" escapes. The default reads The "{TargetObject}" object must satisfy
    /// the following criteria: "{Criteria}". It uses {TargetObject} and {Criteria} rather than a
    /// property name and an operand.
    /// </summary>
    [DefaultValue("The \"{TargetObject}\" object must satisfy the following criteria: \"{Criteria}\"."), Category("Formato"), Localizable(true)]
    public string MessageTemplateMustSatisfyCriteria {
        get { return GetValue<string>("MessageTemplateMustSatisfyCriteria"); }
        set { SetValue<string>("MessageTemplateMustSatisfyCriteria", value); }
    }

    [DefaultValue(@"The ""{Id}"" rule was not checked because the target is not an element of the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection."), Category("Formato"), Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
    }

    [DefaultValue(@"(For the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection elements)."), Category("Formato"), Localizable(true)]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
        set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
    }

    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Category("Formato"), Localizable(true)]
    public string MessageTemplateSkipNullOrEmptyValues {
        get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
        set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
    }

    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria."), Category("Formato"), Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
    }

    /// <summary>
    /// Only forwards its arguments to the ModelNode constructor.
    /// </summary>
    public ModelMessageTemplateRuleCriteria(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }

    /// <summary>
    /// A static factory returning the new criteria template node as ModelNode.
    /// </summary>
    public static ModelNode ModelMessageTemplateRuleCriteria_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleCriteria(nodeInfo, nodeId);
    }

    /// <summary>
    /// Collection-criteria text from RuleCollectionProperty. An incompatible Root or templates node
    /// throws InvalidCastException.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }

    /// <summary>
    /// The cast requires a criteria template node.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleCriteria)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }

    /// <summary>
    /// Suffix text from RuleCollectionProperty.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }

    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleCriteria)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }

    /// <summary>
    /// Skip-on-empty text from RuleBase.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }

    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleCriteria)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }

    /// <summary>
    /// Target-criteria text from RuleBase.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }

    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleCriteria)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}

/// <summary>
/// Holds templates for search-object rules. Its rule-specific template is a lead-in phrase with no
/// tokens, alongside the same four shared templates and calculators as the other classes.
/// </summary>
public class ModelMessageTemplateRuleSearchObject : ModelNode, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
    /// <summary>
    /// Unlike every other default in these classes, this one has no braced tokens. It ends in a
    /// colon and a trailing space, and both are part of the stored default value.
    /// </summary>
    [DefaultValue("The following objects are found: "), Category("Formato"), Localizable(true)]
    public string MessageTemplateFoundObjects {
        get { return GetValue<string>("MessageTemplateFoundObjects"); }
        set { SetValue<string>("MessageTemplateFoundObjects", value); }
    }

    [DefaultValue(@"The ""{Id}"" rule was not checked because the target is not an element of the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection."), Category("Formato"), Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
    }

    [DefaultValue(@"(For the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection elements)."), Category("Formato"), Localizable(true)]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
        set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
    }

    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Category("Formato"), Localizable(true)]
    public string MessageTemplateSkipNullOrEmptyValues {
        get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
        set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
    }

    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria."), Category("Formato"), Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
    }

    /// <summary>
    /// Only forwards nodeInfo and nodeId to ModelNode.
    /// </summary>
    public ModelMessageTemplateRuleSearchObject(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }

    /// <summary>
    /// A static factory returning the search-object template node as ModelNode.
    /// </summary>
    public static ModelNode ModelMessageTemplateRuleSearchObject_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleSearchObject(nodeInfo, nodeId);
    }

    /// <summary>
    /// Collection-criteria text from the RuleCollectionProperty part of the shared templates
    /// reached through Root.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }

    /// <summary>
    /// The cast requires a search-object template node. Any other node type throws
    /// InvalidCastException.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleSearchObject)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }

    /// <summary>
    /// Suffix text from RuleCollectionProperty.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }

    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleSearchObject)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }

    /// <summary>
    /// Skip-on-empty text from RuleBase.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }

    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleSearchObject)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }

    /// <summary>
    /// Target-criteria text from RuleBase, the last of the four lookups this class shares with the
    /// other three.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }

    /// <summary>
    /// Static wrapper over the target-criteria calculator. It returns the string as object.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelMessageTemplateRuleSearchObject)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}
