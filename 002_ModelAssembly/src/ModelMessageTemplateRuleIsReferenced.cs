/*
 * Defines an application-model node holding localizable message templates for a rule that requires
 * a target object to be referenced. Every template property stores its value in the node under a
 * string key equal to its own name. Apart from the must-be-referenced text, each template has a
 * calculator pair: an instance method that walks to the model root and reads the same-named
 * template from the shared default validation templates, and a static wrapper that takes a
 * ModelNode, casts it to this class and calls that method.
 */
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Kpi;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using System.ComponentModel;
using DevExpress.ExpressApp.Model.DesignedDiffs;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.ExpressApp.SystemModule;


/// <summary>
/// Carries the search-object, collection-property and base rule templates through the interfaces it
/// implements, besides its own reference message.
/// </summary>
public class ModelMessageTemplateRuleIsReferenced : DevExpress.ExpressApp.Model.Core.ModelNode, IModelMessageTemplateRuleIsReferenced, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, DevExpress.ExpressApp.Model.IModelNode {
    /// <summary>
    /// The default text is only declared through DefaultValueAttribute and is not written into
    /// storage; the {TargetObject} placeholder stays literal, and nothing in this class substitutes
    /// it.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{TargetObject}\" object must be referenced.")]
    [LocalizableAttribute(true)]
    [CategoryAttribute("Formato")]
    public string MessageTemplateMustBeReferenced {
        get {
            // Getter and setter must use the same key string, or a value written through the
            // setter would not be returned here.
            return base.GetValue<string>("MessageTemplateMustBeReferenced");
        }
        set {
            base.SetValue<string>("MessageTemplateMustBeReferenced", value);
        }
    }
    /// <summary>
    /// No validation of the text happens here; SetValue receives any string, null included, and the
    /// getter hands back whatever GetValue returns for that key.
    /// </summary>
    [LocalizableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute("The following objects are found: ")]
    [CategoryAttribute("Formato")]
    public string MessageTemplateFoundObjects {
        get {
            return base.GetValue<string>("MessageTemplateFoundObjects");
        }
        set {
            base.SetValue<string>("MessageTemplateFoundObjects", value);
        }
    }
    /// <summary>
    /// The {Id} and collection owner/property placeholders stay verbatim in the template.
    /// </summary>
    [CategoryAttribute("Formato")]
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [LocalizableAttribute(true)]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get {
            return base.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
        }
        set {
            base.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
        }
    }
    [LocalizableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
    [CategoryAttribute("Formato")]
    public string MessageTemplateCollectionValidationMessageSuffix {
        // The suffix text begins with an opening parenthesis and ends with ").", so it reads as a
        // parenthetical when placed after another message.
        get {
            return base.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
        }
        set {
            base.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
        }
    }
    /// <summary>
    /// Part of the base rule group, so the matching calculator reads RuleBase rather than a
    /// rule-specific group.
    /// </summary>
    [CategoryAttribute("Formato")]
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [LocalizableAttribute(true)]
    public string MessageTemplateSkipNullOrEmptyValues {
        get {
            return base.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
        }
        set {
            base.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
        }
    }
    [CategoryAttribute("Formato")]
    [LocalizableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s target criteria.")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get {
            return base.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
        }
        set {
            base.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
        }
    }
    public ModelMessageTemplateRuleIsReferenced (DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory that builds this node and returns it as the ModelNode base type, passing node
    /// info and id through unchanged.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelMessageTemplateRuleIsReferenced_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleIsReferenced(nodeInfo, nodeId);
    }
    /// <summary>
    /// Goes this.Root, then IModelApplicationValidation, then Validation.ErrorMessageTemplates cast
    /// to the extender interface, then RuleSearchObject. A root or templates node lacking either
    /// interface throws InvalidCastException, and a null Validation or templates node ends in a
    /// NullReferenceException.
    /// </summary>
    public string GetMessageTemplateFoundObjectsCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleSearchObject.MessageTemplateFoundObjects;
    }
    /// <summary>
    /// Casts the given node to this class before forwarding, so it throws InvalidCastException for
    /// any other node class and NullReferenceException for null.
    /// </summary>
    public static object GetStaticMessageTemplateFoundObjectsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateFoundObjectsCalculator();
    }
    /// <summary>
    /// Reads from the RuleCollectionProperty group, where the collection templates live.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    /// <summary>
    /// The shared suffix also comes from RuleCollectionProperty, so this node holds no separate
    /// default for it.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    /// <summary>
    /// Reads RuleBase, the group shared by all the rule node classes.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    /// <summary>
    /// Same chain of casts as the other calculators, ending at RuleBase's target-criteria template.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    /// <summary>
    /// Forwards after a cast and returns the string as object.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleIsReferenced)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}
