/*
 * Defines a rule node in the application model for a value comparison check. Each public property
 * stores and reads its value in the node under a string key through GetValue and SetValue. Some
 * setters first pass the new value to a validation-library hook before storing it. Each message
 * template has a calculator pair: an instance method reads the application-wide default template
 * for this rule kind from the model root, and a static wrapper takes a plain ModelNode so the same
 * lookup can be called without a typed reference.
 */
namespace SolutionName.Module.Model {
    using System;
    using System.ComponentModel;
    using DevExpress.Data.Filtering;
    using DevExpress.ExpressApp.Model;
    using DevExpress.ExpressApp.Model.Core;
    using DevExpress.ExpressApp.Validation;
    using DevExpress.Persistent.Validation;
    /// <summary>
    /// The interface list lets this one node be handled as a comparison rule, a property-value
    /// rule, a collection-property rule, an aggregate-capable rule and a base rule. Every interface
    /// member is backed by the same node storage, so a value set through one interface is the value
    /// read through another.
    /// </summary>
    public class ModelRuleValueComparison : ModelNode, IModelRuleValueComparison, IModelRuleBase, IRuleValueComparisonProperties, IRuleSupportsCollectionAggregatesProperties, IRulePropertyValueProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties, IModelNode {
        /// <summary>
        /// Both arguments go straight to the ModelNode base, which keeps the node's type
        /// description and identifier; this class adds no state of its own beyond what GetValue and
        /// SetValue store.
        /// </summary>
        public ModelRuleValueComparison(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Static factory with a ModelNode return type, so it can be passed wherever a creator with
        /// that signature is needed. Every call builds a new instance and does no lookup or
        /// caching.
        /// </summary>
        public static ModelNode ModelRuleValueComparison_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleValueComparison(nodeInfo, nodeId);
        }
        /// <summary>
        /// RightOperand is typed object, but the StringConverter attribute makes a property grid
        /// edit and display it as text.
        /// </summary>
        [TypeConverter("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089")]
        [Category("Dati")]
        public object RightOperand {
            get { return GetValue<object>("RightOperand"); }
            set { SetValue<object>("RightOperand", value); }
        }
        [Category("Dati")]
        public String RightOperandExpression {
            get { return GetValue<string>("RightOperandExpression"); }
            set {
                // The library hook runs before the value is stored, so it sees the old stored
                // value and the new one together. If it throws, SetValue never runs and the old
                // expression stays.
                DevExpress.ExpressApp.Validation.RuleValueComparisonPropertiesLogic.BeforeSet_RightOperandExpression(this, value);
                SetValue<string>("RightOperandExpression", value);
            }
        }
        [Category("Dati")]
        public ValueComparisonType OperatorType {
            get { return GetValue<ValueComparisonType>("OperatorType"); }
            set { SetValue<ValueComparisonType>("OperatorType", value); }
        }
        /// <summary>
        /// Six templates follow, one for each comparison wording. Each one holds braced names such
        /// as {TargetPropertyName} and {RightOperand} that match properties on this node.
        /// DefaultValue gives the literal text that designers treat as the default.
        /// </summary>
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{RightOperand}\".")]
        public String MessageTemplateMustBeEqualToOperand {
            get { return GetValue<String>("MessageTemplateMustBeEqualToOperand"); }
            set { SetValue<String>("MessageTemplateMustBeEqualToOperand", value); }
        }
        public string GetMessageTemplateMustBeEqualToOperandCalculator() {
            // Goes from the model Root to its Validation node, then to the shared
            // ErrorMessageTemplates and its RuleValueComparison entry. If Root does not implement
            // IModelApplicationValidation, or the templates node does not implement the extender
            // interface, the cast throws InvalidCastException.
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeEqualToOperand;
        }
        public static object GetStaticMessageTemplateMustBeEqualToOperandCalculator(ModelNode node) {
            // Casts the untyped node back to this class and delegates to the instance calculator.
            // A node of another type throws InvalidCastException, and null gives
            // NullReferenceException.
            return ((ModelRuleValueComparison)node).GetMessageTemplateMustBeEqualToOperandCalculator();
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must be greater than \"{RightOperand}\".")]
        public String MessageTemplateMustBeGreaterThanOperand {
            get { return GetValue<String>("MessageTemplateMustBeGreaterThanOperand"); }
            set { SetValue<String>("MessageTemplateMustBeGreaterThanOperand", value); }
        }
        /// <summary>
        /// Reads the greater-than text from the same shared RuleValueComparison templates node used
        /// for the equal-to case.
        /// </summary>
        public string GetMessageTemplateMustBeGreaterThanOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeGreaterThanOperand;
        }
        public static object GetStaticMessageTemplateMustBeGreaterThanOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateMustBeGreaterThanOperandCalculator();
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must be greater than or equal to \"{RightOperand}\".")]
        public String MessageTemplateMustBeGreaterThanOrEqualToOperand {
            get { return GetValue<String>("MessageTemplateMustBeGreaterThanOrEqualToOperand"); }
            set { SetValue<String>("MessageTemplateMustBeGreaterThanOrEqualToOperand", value); }
        }
        public string GetMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeGreaterThanOrEqualToOperand;
        }
        public static object GetStaticMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateMustBeGreaterThanOrEqualToOperandCalculator();
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must be less than \"{RightOperand}\".")]
        public String MessageTemplateMustBeLessThanOperand {
            get { return GetValue<String>("MessageTemplateMustBeLessThanOperand"); }
            set { SetValue<String>("MessageTemplateMustBeLessThanOperand", value); }
        }
        public string GetMessageTemplateMustBeLessThanOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeLessThanOperand;
        }
        public static object GetStaticMessageTemplateMustBeLessThanOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateMustBeLessThanOperandCalculator();
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must be less than or equal to \"{RightOperand}\".")]
        public String MessageTemplateMustBeLessThanOrEqualToOperand {
            get { return GetValue<String>("MessageTemplateMustBeLessThanOrEqualToOperand"); }
            set { SetValue<String>("MessageTemplateMustBeLessThanOrEqualToOperand", value); }
        }
        public string GetMessageTemplateMustBeLessThanOrEqualToOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustBeLessThanOrEqualToOperand;
        }
        public static object GetStaticMessageTemplateMustBeLessThanOrEqualToOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateMustBeLessThanOrEqualToOperandCalculator();
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{RightOperand}\".")]
        public String MessageTemplateMustNotBeEqualToOperand {
            get { return GetValue<String>("MessageTemplateMustNotBeEqualToOperand"); }
            set { SetValue<String>("MessageTemplateMustNotBeEqualToOperand", value); }
        }
        public string GetMessageTemplateMustNotBeEqualToOperandCalculator() {
            return ((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison.MessageTemplateMustNotBeEqualToOperand;
        }
        public static object GetStaticMessageTemplateMustNotBeEqualToOperandCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateMustNotBeEqualToOperandCalculator();
        }
        [Category("Comportamento")]
        public Aggregate? TargetCollectionAggregate {
            get { return GetValue<Aggregate?>("TargetCollectionAggregate"); }
            set { SetValue<Aggregate?>("TargetCollectionAggregate", value); }
        }
        [Category("Dati")]
        public String TargetPropertyName {
            get { return GetValue<string>("TargetPropertyName"); }
            // Calls the property-value hook with the new name before storing it, in the same order
            // as the RightOperandExpression setter.
            set {
                DevExpress.ExpressApp.Validation.RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<string>("TargetPropertyName", value);
            }
        }
        /// <summary>
        /// TargetCollectionOwnerType is stored as a Type, and StringToTypeConverter lets it be
        /// entered as a type name string in the editor.
        /// </summary>
        [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Category("Dati")]
        public Type TargetCollectionOwnerType {
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }
        [Category("Dati")]
        public String TargetCollectionPropertyName {
            get { return GetValue<string>("TargetCollectionPropertyName"); }
            set {
                // The collection-property hook runs before storing, so a failure there leaves the
                // old collection name in place.
                DevExpress.ExpressApp.Validation.RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        public String MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            // This calculator adds one more cast, to IModelMessageTemplateRuleCollectionProperty,
            // because the collection templates sit on that interface and not on the
            // comparison-specific entry.
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
        public String MessageTemplateCollectionValidationMessageSuffix {
            get { return GetValue<String>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<String>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            // Uses the same cast chain as the collection-criteria calculator, ending at the suffix
            // property.
            return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison).MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        [Localizable(true)]
        public String Name {
            get { return GetValue<string>("Name"); }
            set { SetValue<string>("Name", value); }
        }
        public string GetNameCalculator() {
            // Unlike the template calculators, the default name is worked out by the library's
            // base-rule logic from this node, not read from the shared templates.
            return DevExpress.ExpressApp.Validation.RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetNameCalculator();
        }
        [Category("Formato")]
        [Localizable(true)]
        public String CustomMessageTemplate {
            get { return GetValue<string>("CustomMessageTemplate"); }
            set { SetValue<string>("CustomMessageTemplate", value); }
        }
        /// <summary>
        /// Explicit implementation, so Id is reached only through IRuleBaseProperties. It reads and
        /// writes the ModelNode's own Id, which makes the rule identifier and the node identifier a
        /// single value.
        /// </summary>
        string IRuleBaseProperties.Id {
            get { return base.Id; }
            set { base.Id = value; }
        }
        /// <summary>
        /// RefreshProperties.All tells a property grid to re-read every property after TargetType
        /// changes, since other editors may depend on it.
        /// </summary>
        [RefreshProperties(RefreshProperties.All)]
        [Category("Dati")]
        [TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        public Type TargetType {
            get { return GetValue<Type>("TargetType"); }
            set {
                // The base-rule hook runs before the new type is stored; the converter on the
                // attribute above supplies the type choices in the editor.
                DevExpress.ExpressApp.Validation.RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }
        [Category("Comportamento")]
        [DefaultValue(ValidationResultType.Error)]
        public ValidationResultType ResultType {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }
        /// <summary>
        /// A plain string in storage; DefaultValidationContextsConverter only shapes how the editor
        /// offers and shows context identifiers.
        /// </summary>
        [TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
        [Category("Comportamento")]
        public String TargetContextIDs {
            get { return GetValue<string>("TargetContextIDs"); }
            set { SetValue<string>("TargetContextIDs", value); }
        }
        [Category("Comportamento")]
        [DefaultValue(false)]
        public Boolean InvertResult {
            get { return GetValue<bool>("InvertResult"); }
            set { SetValue<bool>("InvertResult", value); }
        }
        [Category("Comportamento")]
        [DefaultValue(true)]
        public Boolean SkipNullOrEmptyValues {
            get { return GetValue<bool>("SkipNullOrEmptyValues"); }
            set { SetValue<bool>("SkipNullOrEmptyValues", value); }
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
        public String MessageTemplateSkipNullOrEmptyValues {
            get { return GetValue<String>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<String>("MessageTemplateSkipNullOrEmptyValues", value); }
        }
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            // Casts to IModelMessageTemplateRuleBase because base-rule templates are exposed
            // through that interface on the shared comparison entry.
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison).MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        public String MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get { return GetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<String>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            // Same cast chain as the skip-empty calculator, ending at the target-criteria
            // template.
            return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((DevExpress.ExpressApp.Validation.IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleValueComparison).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleValueComparison)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        /// <summary>
        /// TargetCriteria is stored as raw text; the Editor attribute only attaches a criteria
        /// editing control in the model editor, and this setter runs no parsing or checking.
        /// </summary>
        [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [Category("Comportamento")]
        public String TargetCriteria {
            get { return GetValue<string>("TargetCriteria"); }
            set { SetValue<string>("TargetCriteria", value); }
        }
    }
}
