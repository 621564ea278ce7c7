/*
 * Defines an application-model node holding localizable message templates for a rule that requires
 * a combination of properties to be unique. Each template property reads and writes its value in
 * the node's own storage under a string key equal to the property name. Five of the six templates
 * also have a calculator pair: an instance method that fetches the same-named template from the
 * shared default templates under the model root's validation node, and a static wrapper that takes
 * a plain ModelNode and forwards to it. The combination-specific template has no calculator.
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
/// Implements the search-object, collection-property and base rule template interfaces alongside
/// its own, which is why it carries those groups' templates as well as the combination message.
/// </summary>
public class ModelMessageTemplateRuleCombinationOfPropertiesIsUnique : DevExpress.ExpressApp.Model.Core.ModelNode, IModelMessageTemplateRuleCombinationOfPropertiesIsUnique, IModelMessageTemplateRuleSearchObject, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, DevExpress.ExpressApp.Model.IModelNode {
    /// <summary>
    /// DefaultValueAttribute only declares the default to designers and serializers; it does not
    /// write this text into storage, so the getter returns whatever GetValue yields for the key.
    /// The {FormattedTargetProperties} placeholder stays as literal text, and nothing in this class
    /// fills it in.
    /// </summary>
    [LocalizableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute("Combination of the following properties must be unique: {FormattedTargetProperties}.")]
    [CategoryAttribute("Formato")]
    public string MessageTemplateCombinationOfPropertiesMustBeUnique {
        get {
            // The key string must match the setter's key exactly; if the two differ, reads and
            // writes use different entries and a set value is never read back.
            return base.GetValue<string>("MessageTemplateCombinationOfPropertiesMustBeUnique");
        }
        set {
            base.SetValue<string>("MessageTemplateCombinationOfPropertiesMustBeUnique", value);
        }
    }
    /// <summary>
    /// Same default text as the found-objects template in the other rule node classes;
    /// GetMessageTemplateFoundObjectsCalculator reads the shared copy from the root instead of this
    /// node.
    /// </summary>
    [CategoryAttribute("Formato")]
    [LocalizableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute("The following objects are found: ")]
    public string MessageTemplateFoundObjects {
        get {
            return base.GetValue<string>("MessageTemplateFoundObjects");
        }
        set {
            base.SetValue<string>("MessageTemplateFoundObjects", value);
        }
    }
    /// <summary>
    /// The {Id}, {TargetCollectionOwnerType} and {TargetCollectionPropertyName} placeholders are
    /// kept verbatim in the stored template.
    /// </summary>
    [LocalizableAttribute(true)]
    [CategoryAttribute("Formato")]
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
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
    /// Belongs to the base rule group, so its calculator reads from RuleBase rather than from a
    /// rule-specific group.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [CategoryAttribute("Formato")]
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
    public ModelMessageTemplateRuleCombinationOfPropertiesIsUnique (DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory that builds this node from node info and an id and returns it as the
    /// ModelNode base type.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelMessageTemplateRuleCombinationOfPropertiesIsUnique_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelMessageTemplateRuleCombinationOfPropertiesIsUnique(nodeInfo, nodeId);
    }
    /// <summary>
    /// Walks from this node to the model root, casts it to IModelApplicationValidation, takes
    /// Validation.ErrorMessageTemplates and casts that to the extender interface to reach the
    /// RuleSearchObject group. A cast throws InvalidCastException if the root or templates node
    /// lacks the interface, and a null Validation or templates node ends in a
    /// NullReferenceException.
    /// </summary>
    public string GetMessageTemplateFoundObjectsCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleSearchObject.MessageTemplateFoundObjects;
    }
    /// <summary>
    /// Static form for callers that hold only a ModelNode and expect an object back; a node of any
    /// other class throws InvalidCastException, and a null node gives a NullReferenceException on
    /// the forwarded call.
    /// </summary>
    public static object GetStaticMessageTemplateFoundObjectsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateFoundObjectsCalculator();
    }
    /// <summary>
    /// Reads from the RuleCollectionProperty group, the same group whose interface declares this
    /// template.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    /// <summary>
    /// Also reads from RuleCollectionProperty, so the shared suffix is kept in one place for all
    /// rule nodes that use it.
    /// </summary>
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    /// <summary>
    /// Reads from the RuleBase group, whose templates apply to every rule node class here.
    /// </summary>
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    /// <summary>
    /// Same root walk and casts as the other calculators, ending at RuleBase's target-criteria
    /// template.
    /// </summary>
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((DevExpress.ExpressApp.Validation.IModelApplicationValidation)(this.Root)).Validation.ErrorMessageTemplates)).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    /// <summary>
    /// Forwards to the instance method after casting, so it fails the same way on a node of another
    /// class.
    /// </summary>
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelMessageTemplateRuleCombinationOfPropertiesIsUnique)(node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
}
