/*
 * Defines application-model nodes that hold the text templates used for validation error and skip
 * messages, one node class per rule kind: collection-property, required-field, bool-property,
 * range and value-comparison. Each class stores its templates as string values under a key equal
 * to the property name, through the ModelNode GetValue and SetValue calls, and declares default
 * text with DefaultValue attributes. Each class also has instance "Calculator" methods that climb
 * to the model root and read the matching template from the application-wide
 * Validation.ErrorMessageTemplates node. Static wrappers with a ModelNode parameter cast the node
 * to the concrete class and forward to those instance methods. Static _CreateNode methods build a
 * node from a ModelNodeInfo and an id.
 */
namespace ModelAssembly {
    using System.ComponentModel;
    using DevExpress.Data;
    using DevExpress.Data.Browsing;
    using DevExpress.Data.Filtering;
    using DevExpress.Data.Linq;
    using DevExpress.Data.Linq.Helpers;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Layout;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Model.DomainLogics;
    using DevExpress.ExpressApp.Model.NodeGenerators;
    using DevExpress.ExpressApp.Utils;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Validation;
    using DevExpress.Data.Filtering.Helpers;
    using DevExpress.ExpressApp.SystemModule;
    using DevExpress.Persistent.AuditTrail;
    using DevExpress.Persistent.AuditTrail.Model;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Base.General;
    using DevExpress.Persistent.Base.Security;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.XtraEditors.DXErrorProvider;
    using System.Xml.Serialization;

    
    /// <summary>
    /// Node for collection-property rule templates: four string templates, two of which also have
    /// calculators that read the shared RuleBase templates from the root validation settings.
    /// </summary>
    public class ModelMessageTemplateRuleCollectionProperty : ModelNode, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        
        /// <summary>
        /// The default is split into two literals joined with +, which the compiler folds into one
        /// constant string as an attribute argument needs; the brace tokens such as {Id} are part
        /// of the text and are not filled here.
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the " +
            "\"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                // The string key must match the one passed to SetValue below, or a value written
                // by the setter would never be read back; renaming the property without changing
                // both literals keeps the old stored key.
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                // Stores the value under the same key the getter reads; a null value is passed on
                // unchanged, with no check here.
                this.SetValue("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        
        /// <summary>
        /// Suffix template with two collection tokens; like the other properties it is grouped
        /// under "Formato" and marked Localizable so translated text can replace the default.
        /// </summary>
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection " +
            "elements).")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        
        /// <summary>
        /// Template for the case where a target property value is empty; it has a matching
        /// calculator further down that reads the root RuleBase value.
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        
        /// <summary>
        /// The \' in the literal is just an escaped apostrophe, so the stored text reads "rule's
        /// target criteria".
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s" +
            " target criteria.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        
        /// <summary>
        /// Passes the node info and id straight to ModelNode; no template value is set here, so
        /// reads fall back to whatever the model supplies.
        /// </summary>
        public ModelMessageTemplateRuleCollectionProperty(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        /// <summary>
        /// Factory with a ModelNode return type so it can be used where a node-creating delegate is
        /// needed; each call returns a new instance.
        /// </summary>
        public static ModelNode ModelMessageTemplateRuleCollectionProperty_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleCollectionProperty(nodeInfo, nodeId);
        }

        /// <summary>
        /// Gets its result in five steps: Root is cast to IModelApplicationValidation, its
        /// Validation.ErrorMessageTemplates node is cast through object to
        /// IModelValidationDefaultErrorMessageTemplatesExtender, and the RuleBase template is read.
        /// Going through object makes the second cast a run-time check, so a root or templates node
        /// lacking either interface throws InvalidCastException instead of returning null.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Takes the base ModelNode type and casts it; passing any node that is not this class
        /// throws InvalidCastException. The string result is returned as object.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleCollectionProperty) (node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Same route as the skip-empty calculator, but it returns the RuleBase target-criteria
        /// template; this class has no calculators for its two collection templates.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Static form of the target-criteria calculator; it keeps no state and does all its work
        /// through the instance call on the cast node.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleCollectionProperty) (node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }

 
    /// <summary>
    /// Required-field rule node: it adds the must-not-be-empty template to the four
    /// collection-property templates and has calculators for all four of those.
    /// </summary>
    public class ModelMessageTemplateRuleRequiredField : ModelNode, IModelMessageTemplateRuleRequiredField, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        
        /// <summary>
        /// The one template specific to this rule kind; it has no calculator in this class, so its
        /// value comes only from the stored or default value.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must not be empty.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustNotBeEmpty {
            get {
                return this.GetValue<string>("MessageTemplateMustNotBeEmpty");
            }
            set {
                this.SetValue("MessageTemplateMustNotBeEmpty", value);
            }
        }
        
        /// <summary>
        /// Repeats the collection-criteria template declared on the collection-property node with
        /// the same key and default, because each class stores its own copy of the value.
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the " +
            "\"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection " +
            "elements).")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s" +
            " target criteria.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        
        /// <summary>
        /// Forwards to ModelNode only; like the other constructors it does no setup of its own.
        /// </summary>
        public ModelMessageTemplateRuleRequiredField(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        /// <summary>
        /// Creates a required-field node; the return type is widened to ModelNode so the call
        /// matches the other factories in this file.
        /// </summary>
        public static ModelNode ModelMessageTemplateRuleRequiredField_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleRequiredField(nodeInfo, nodeId);
        }

        /// <summary>
        /// Unlike the RuleBase calculators, this one reads from the RuleCollectionProperty node
        /// under the shared templates, so a required-field rule takes the collection-criteria text
        /// defined for collection-property rules. The root and templates casts throw on a model
        /// missing those interfaces.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// The cast targets this class, so this wrapper cannot be shared with the other node
        /// classes even though the getter chain is the same.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleRequiredField) (node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Reads the collection suffix from the root RuleCollectionProperty node, e.g. Root →
        /// Validation.ErrorMessageTemplates → RuleCollectionProperty →
        /// MessageTemplateCollectionValidationMessageSuffix.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Static entry for the suffix calculator; an InvalidCastException here means the node
        /// passed in is not a required-field node.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleRequiredField) (node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Reads from RuleBase, one level more general than RuleCollectionProperty, matching the
        /// calculators of the collection-property node.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Cast-and-forward wrapper; the result is whatever string the root RuleBase node returns,
        /// null included.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleRequiredField) (node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Returns the RuleBase target-criteria template by the same cast chain as the other
        /// calculators in this class.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Last wrapper of the required-field node; it works the same way as its three siblings
        /// above.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleRequiredField) (node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }

    /// <summary>
    /// Bool-property rule node: a must-be-true template plus the four shared templates, with the
    /// same four calculators as the required-field node.
    /// </summary>
    public class ModelMessageTemplateRuleFromBoolProperty : ModelNode, IModelMessageTemplateRuleFromBoolProperty, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        
        /// <summary>
        /// Template for a boolean target that is not true; the {TargetPropertyName} token is left
        /// in the text for the caller.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be set to true.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustBeTrue {
            get {
                return this.GetValue<string>("MessageTemplateMustBeTrue");
            }
            set {
                this.SetValue("MessageTemplateMustBeTrue", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the " +
            "\"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection " +
            "elements).")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s" +
            " target criteria.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        
        /// <summary>
        /// Plain pass-through constructor; all state lives in the ModelNode values reached by key.
        /// </summary>
        public ModelMessageTemplateRuleFromBoolProperty(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        /// <summary>
        /// Builds a bool-property node; each call makes a separate instance.
        /// </summary>
        public static ModelNode ModelMessageTemplateRuleFromBoolProperty_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleFromBoolProperty(nodeInfo, nodeId);
        }

        /// <summary>
        /// Collection-criteria template from the shared RuleCollectionProperty node; the two casts
        /// make a mismatched model fail here with InvalidCastException.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// Casts to the bool-property class before forwarding, so it only accepts nodes of that
        /// type.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleFromBoolProperty) (node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Collection suffix from RuleCollectionProperty, by the same chain as the required-field
        /// version.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Static form of the suffix calculator; it returns the string boxed as object.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleFromBoolProperty) (node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Skip-empty template taken from the root RuleBase node rather than from
        /// RuleCollectionProperty.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Forwards to the instance skip-empty calculator after the cast.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleFromBoolProperty) (node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Target-criteria template from the root RuleBase node.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Last static wrapper for the bool-property node; it behaves like the others.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleFromBoolProperty) (node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }

    /// <summary>
    /// Range rule node: a must-be-in-range template plus the four shared templates and their four
    /// calculators, wired like the required-field node.
    /// </summary>
    public class ModelMessageTemplateRuleRange : ModelNode, IModelMessageTemplateRuleRange, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        
        /// <summary>
        /// The default names three tokens, {TargetPropertyName}, {MinimumValue} and {MaximumValue},
        /// and its text says both boundaries are included in the range.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be within the \"{MinimumValue}\" and \"{MaximumValue}\" " +
            "range, boundaries are included.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustBeInRange {
            get {
                return this.GetValue<string>("MessageTemplateMustBeInRange");
            }
            set {
                this.SetValue("MessageTemplateMustBeInRange", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the " +
            "\"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection " +
            "elements).")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s" +
            " target criteria.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        
        /// <summary>
        /// Passes its arguments to ModelNode and does nothing else.
        /// </summary>
        public ModelMessageTemplateRuleRange(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        /// <summary>
        /// Creates a range node from the given info and id.
        /// </summary>
        public static ModelNode ModelMessageTemplateRuleRange_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleRange(nodeInfo, nodeId);
        }

        /// <summary>
        /// Reads the collection-criteria template from RuleCollectionProperty under the root
        /// ErrorMessageTemplates node.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// Casts to the range class; any other node type throws InvalidCastException.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleRange) (node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Collection suffix from the shared RuleCollectionProperty templates.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Static wrapper for the range node's suffix calculator.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleRange) (node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Skip-empty template from the root RuleBase node.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Forwards to the range node's skip-empty calculator.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleRange) (node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Target-criteria template from the root RuleBase node, by the same casts as the other
        /// calculators.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Last range wrapper; it keeps no state and works only through the cast node.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleRange) (node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }

    /// <summary>
    /// Value-comparison rule node: six comparison templates, one per operator, plus the four shared
    /// templates with calculators like the other rule nodes.
    /// </summary>
    public class ModelMessageTemplateRuleValueComparison : ModelNode, IModelMessageTemplateRuleValueComparison, IModelMessageTemplateRuleCollectionProperty, IModelMessageTemplateRuleBase, IModelNode {
        
        /// <summary>
        /// Each comparison template uses {TargetPropertyName} and {RightOperand}; the six differ
        /// only in the operator wording and the key they are stored under.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{RightOperand}\".")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustBeEqualToOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustBeEqualToOperand");
            }
            set {
                this.SetValue("MessageTemplateMustBeEqualToOperand", value);
            }
        }
        
        /// <summary>
        /// Strict greater-than wording; the or-equal case has its own template and key below.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be greater than \"{RightOperand}\".")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustBeGreaterThanOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustBeGreaterThanOperand");
            }
            set {
                this.SetValue("MessageTemplateMustBeGreaterThanOperand", value);
            }
        }
        
        /// <summary>
        /// Inclusive form of the greater-than template, kept under a separate key so the two can be
        /// edited independently.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be greater than or equal to \"{RightOperand}\".")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustBeGreaterThanOrEqualToOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustBeGreaterThanOrEqualToOperand");
            }
            set {
                this.SetValue("MessageTemplateMustBeGreaterThanOrEqualToOperand", value);
            }
        }
        
        /// <summary>
        /// Strict less-than wording; its inclusive form follows.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be less than \"{RightOperand}\".")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustBeLessThanOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustBeLessThanOperand");
            }
            set {
                this.SetValue("MessageTemplateMustBeLessThanOperand", value);
            }
        }
        
        /// <summary>
        /// Inclusive less-than template, stored under its own key.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must be less than or equal to \"{RightOperand}\".")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustBeLessThanOrEqualToOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustBeLessThanOrEqualToOperand");
            }
            set {
                this.SetValue("MessageTemplateMustBeLessThanOrEqualToOperand", value);
            }
        }
        
        /// <summary>
        /// Inequality template, the negated counterpart of the must-be-equal template.
        /// </summary>
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{RightOperand}\".")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateMustNotBeEqualToOperand {
            get {
                return this.GetValue<string>("MessageTemplateMustNotBeEqualToOperand");
            }
            set {
                this.SetValue("MessageTemplateMustNotBeEqualToOperand", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the " +
            "\"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value);
            }
        }
        
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection " +
            "elements).")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get {
                return this.GetValue<string>("MessageTemplateCollectionValidationMessageSuffix");
            }
            set {
                this.SetValue("MessageTemplateCollectionValidationMessageSuffix", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateSkipNullOrEmptyValues {
            get {
                return this.GetValue<string>("MessageTemplateSkipNullOrEmptyValues");
            }
            set {
                this.SetValue("MessageTemplateSkipNullOrEmptyValues", value);
            }
        }
        
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule\'s" +
            " target criteria.")]
        [Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get {
                return this.GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria");
            }
            set {
                this.SetValue("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value);
            }
        }
        
        /// <summary>
        /// Plain constructor forwarding to ModelNode.
        /// </summary>
        public ModelMessageTemplateRuleValueComparison(ModelNodeInfo nodeInfo, string nodeId) : 
                base(nodeInfo, nodeId) {
        }
        
        /// <summary>
        /// Creates a value-comparison node from the given info and id.
        /// </summary>
        public static ModelNode ModelMessageTemplateRuleValueComparison_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleValueComparison(nodeInfo, nodeId);
        }

        /// <summary>
        /// Collection-criteria template from RuleCollectionProperty under the root validation
        /// templates.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }

        /// <summary>
        /// Casts to the value-comparison class before forwarding.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleValueComparison) (node)).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Collection suffix read through the same root cast chain.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCollectionProperty.MessageTemplateCollectionValidationMessageSuffix;
        }

        /// <summary>
        /// Static wrapper for the suffix calculator of this node.
        /// </summary>
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleValueComparison) (node)).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Skip-empty template from the root RuleBase node.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }

        /// <summary>
        /// Forwards to the instance skip-empty calculator after the cast.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleValueComparison) (node)).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Target-criteria template from the root RuleBase node.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)(object)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }

        /// <summary>
        /// Final static wrapper; like the rest it throws InvalidCastException when the node is not
        /// a value-comparison node.
        /// </summary>
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelMessageTemplateRuleValueComparison) (node)).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
    }
}
