/*
 * Defines an application-model node holding localizable message templates for a rule requiring
 * that objects meeting some criteria exist. Each template property keeps its value in the node
 * under a string key equal to its own name. Every template except the must-exist text has a
 * calculator pair: an instance method that reads the same-named template from the default
 * validation templates reached through the model root, and a static wrapper that casts a ModelNode
 * to this class and calls it.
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
/// Besides its own must-exist message, it exposes the search-object, collection-property and base
/// rule templates through the interfaces it implements.
/// </summary>
public class ModelMessageTemplateRuleObjectExists : DevExpress.ExpressApp.Model.Core.ModelNode, IModelMessageTemplateRuleObjectExists, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, DevExpress.ExpressApp.Model.IModelNode {
    /// <summary>
    /// DefaultValueAttribute only declares this text to designers and serializers; the {Criteria}
    /// placeholder is kept literally, and no code here fills it or writes the default into storage.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The objects that satisfy the \"{Criteria}\" criteria must exist.")]
    [CategoryAttribute("Formato")]
    [LocalizableAttribute(true)]
    public string MessageTemplateMustExist {
        get {
            // The key must stay identical to the setter's; a mismatch would split reads and writes
            // across two entries.
            return base.GetValue<string>("MessageTemplateMustExist");
        }
        set {
            base.SetValue<string>("MessageTemplateMustExist", value);
        }
    }
    /// <summary>
    /// Same default as in the sibling rule node classes; its calculator reads the shared copy under
    /// the root's validation templates.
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
    /// Keeps the {Id}, {TargetCollectionOwnerType} and {TargetCollectionPropertyName} placeholders
    /// as literal text.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [LocalizableAttribute(true)]
    [CategoryAttribute("Formato")]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get {
            return base.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
        }
        set {
            base.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
        }
    }
    [System.ComponentModel.DefaultValueAttribute("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
    [LocalizableAttribute(true)]
    [CategoryAttribute("Formato")]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get {
            return base.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
        }
        set {
            base.SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value);
        }
    }
    /// <summary>
    /// Part of the base rule group; its calculator reads RuleBase.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [LocalizableAttribute(true)]
    [CategoryAttribute("Formato")]
    public string MessageTemplateSkipNullOrEmptyValues {
        get {
            return base.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
        }
        set {
            base.SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value);
        }
    }
    /// <summary>
    /// The escaped quote in the default yields rule's with a plain apostrophe in the actual text.
    /// </summary>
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
    public ModelMessageTemplateRuleObjectExists (DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory returning the new node as the ModelNode base type; node info and id pass
    /// through unchanged.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelMessageTemplateRuleObjectExists_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleObjectExists(nodeInfo, nodeId);
    }
    /// <summary>
    /// Navigates this.Root cast to IModelApplicationValidation, then
    /// Validation.ErrorMessageTemplates cast to the extender interface, then RuleSearchObject. A
    /// root or templates node without the needed interface throws InvalidCastException, and a null
    /// Validation or templates node gives a NullReferenceException.
    /// </summary>
    public string GetMessageTemplateFoundObjectsCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleSearchObject.MessageTemplateFoundObjects;
    }
    /// <summary>
    /// Takes a plain ModelNode and returns object; the cast throws InvalidCastException for other
    /// node classes, and a null node fails with NullReferenceException on the call.
    /// </summary>
    public static object GetStaticMessageTemplateFoundObjectsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateFoundObjectsCalculator();
    }
    /// <summary>
    /// Reads the RuleCollectionProperty group, which owns this template.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    /// <summary>
    /// Also taken from RuleCollectionProperty, so every rule node class reading it sees the same
    /// suffix.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    /// <summary>
    /// Reads the RuleBase group shared by the rule node classes.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    /// <summary>
    /// Same navigation as the other calculators, ending at RuleBase's target-criteria template.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    /// <summary>
    /// Forwards after the cast, with the same failure cases as the other static wrappers.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleObjectExists)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}
