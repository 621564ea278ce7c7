/*
 * Defines an application-model node holding localizable message templates for a rule that requires
 * one property's value to be unique. Each template property stores its value in the node under a
 * string key equal to its name. All templates except the must-be-unique text have a calculator
 * pair: an instance method that reads the same-named template from the shared default validation
 * templates found through the model root, and a static wrapper that casts a ModelNode to this
 * class and calls that method.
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
/// Exposes the search-object, collection-property and base rule templates through its interfaces,
/// alongside its own unique-value message.
/// </summary>
public class ModelMessageTemplateRuleUniqueValue : DevExpress.ExpressApp.Model.Core.ModelNode, IModelMessageTemplateRuleUniqueValue, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, DevExpress.ExpressApp.Model.IModelNode {
    /// <summary>
    /// The default text uses {TargetPropertyName} twice; both stay literal here, and
    /// DefaultValueAttribute only declares the default without writing it into storage.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("There is an object with the same value specified for \"{TargetPropertyName}\". \"{TargetPropertyName}\" values must be unique.")]
    [CategoryAttribute("Formato")]
    [LocalizableAttribute(true)]
    public string MessageTemplateMustBeUnique {
        get {
            // The getter's key must equal the setter's key, or written values would not be read
            // back.
            return base.GetValue<string>("MessageTemplateMustBeUnique");
        }
        set {
            base.SetValue<string>("MessageTemplateMustBeUnique", value);
        }
    }
    /// <summary>
    /// Same found-objects default as in the sibling classes; its calculator reads the shared copy
    /// from the root.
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
    /// The {Id} and collection owner/property placeholders are stored verbatim.
    /// </summary>
    [CategoryAttribute("Formato")]
    [LocalizableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get {
            return base.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
        }
        set {
            base.SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
        }
    }
    /// <summary>
    /// The suffix opens with a parenthesis and ends with ").", so it reads as a trailing
    /// parenthetical.
    /// </summary>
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
    /// Part of the base rule group; the matching calculator reads RuleBase.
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
    [LocalizableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s target criteria.")]
    [CategoryAttribute("Formato")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get {
            return base.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
        }
        set {
            base.SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
        }
    }
    public ModelMessageTemplateRuleUniqueValue (DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory returning the new node as the ModelNode base type, with node info and id
    /// passed through unchanged.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelMessageTemplateRuleUniqueValue_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleUniqueValue(nodeInfo, nodeId);
    }
    /// <summary>
    /// Follows this.Root cast to IModelApplicationValidation, then Validation.ErrorMessageTemplates
    /// cast to the extender interface, then RuleSearchObject. A root or templates node without the
    /// needed interface throws InvalidCastException, and a null Validation or templates node throws
    /// NullReferenceException.
    /// </summary>
    public string GetMessageTemplateFoundObjectsCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleSearchObject.MessageTemplateFoundObjects;
    }
    /// <summary>
    /// Casts the given node to this class and forwards; another node class throws
    /// InvalidCastException, and null throws NullReferenceException.
    /// </summary>
    public static object GetStaticMessageTemplateFoundObjectsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateFoundObjectsCalculator();
    }
    /// <summary>
    /// Reads the RuleCollectionProperty group, which owns the collection templates.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    /// <summary>
    /// Also read from RuleCollectionProperty, giving every rule node class the same shared suffix.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    /// <summary>
    /// Reads RuleBase, the group common to all the rule node classes.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    /// <summary>
    /// Same navigation as the other calculators, ending at RuleBase's target-criteria template.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    /// <summary>
    /// Forwards after the cast and returns the string as object, with the same failure cases as the
    /// other wrappers.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleUniqueValue)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}
