/*
 * Defines a model node for a string-comparison validation rule, holding the operator, the operand
 * text, the case flag and five operator-specific message templates alongside the common rule
 * settings. Each property reads and writes the node's value store under a literal key equal to its
 * name. Setters for TargetPropertyName, TargetCollectionPropertyName and TargetType call their
 * BeforeSet_ hook first and store the value only if the hook returns. Instance calculators look up
 * default texts in the RuleStringComparison entry of the application's validation error templates,
 * reached through Root, and static wrappers expose each one for a bare ModelNode.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Win.Core.ModelEditor;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Utils.About;

/// <summary>
/// Carries the same interface set as the regular-expression rule node, with the string-comparison
/// interfaces in place of the regular-expression ones; its storage, hooks and Id forwarding follow
/// that identical pattern.
/// </summary>
public class ModelRuleStringComparison : ModelNode, IModelRuleStringComparison, IModelRuleBase, IRuleStringComparisonProperties, IRulePropertyValueProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties {
    [Category("Dati")]
    public StringComparisonType OperatorType {
        // StringComparisonType values are stored and returned as given; this class does not check
        // that OperandValue suits the chosen operator.
        get { return GetValue<StringComparisonType>("OperatorType"); }
        set { SetValue<StringComparisonType>("OperatorType", value); }
    }
    /// <summary>
    /// OperandValue defaults to an empty string rather than null, and is marked localizable so its
    /// text can vary by language.
    /// </summary>
    [DefaultValue("")]
    [Category("Dati")]
    [Localizable(true)]
    public string OperandValue {
        get { return GetValue<string>("OperandValue"); }
        set { SetValue<string>("OperandValue", value); }
    }
    /// <summary>
    /// IgnoreCase has no DefaultValue attribute here, unlike the neighbouring flags, so its initial
    /// value is whatever the value store returns for an unset entry.
    /// </summary>
    [Category("Comportamento")]
    public bool IgnoreCase {
        get { return GetValue<bool>("IgnoreCase"); }
        set { SetValue<bool>("IgnoreCase", value); }
    }
    /// <summary>
    /// The five operator templates differ only in their wording and all use the tokens
    /// {TargetPropertyName} and {OperandValue}, which name properties of this rule; no substitution
    /// happens in this class.
    /// </summary>
    [DefaultValue("\"{TargetPropertyName}\" must contain \"{OperandValue}\".")]
    [Category("Formato")]
    [Localizable(true)]
    public string MessageTemplateMustContain {
        get { return GetValue<string>("MessageTemplateMustContain"); }
        set { SetValue<string>("MessageTemplateMustContain", value); }
    }
    [DefaultValue("\"{TargetPropertyName}\" must begin with \"{OperandValue}\".")]
    [Localizable(true)]
    [Category("Formato")]
    public string MessageTemplateMustBeginWith {
        get { return GetValue<string>("MessageTemplateMustBeginWith"); }
        set { SetValue<string>("MessageTemplateMustBeginWith", value); }
    }
    [DefaultValue("\"{TargetPropertyName}\" must end with \"{OperandValue}\".")]
    [Localizable(true)]
    [Category("Formato")]
    public string MessageTemplateMustEndWith {
        get { return GetValue<string>("MessageTemplateMustEndWith"); }
        set { SetValue<string>("MessageTemplateMustEndWith", value); }
    }
    [Category("Formato")]
    [Localizable(true)]
    [DefaultValue("\"{TargetPropertyName}\" must be equal to \"{OperandValue}\".")]
    public string MessageTemplateMustBeEqual {
        get { return GetValue<string>("MessageTemplateMustBeEqual"); }
        set { SetValue<string>("MessageTemplateMustBeEqual", value); }
    }
    [Category("Formato")]
    [Localizable(true)]
    [DefaultValue("\"{TargetPropertyName}\" must not be equal to \"{OperandValue}\".")]
    public string MessageTemplateMustNotBeEqual {
        get { return GetValue<string>("MessageTemplateMustNotBeEqual"); }
        set { SetValue<string>("MessageTemplateMustNotBeEqual", value); }
    }
    [Category("Dati")]
    public string TargetPropertyName {
        get { return GetValue<string>("TargetPropertyName"); }
        // The hook runs with the old value still stored, because SetValue comes after it; an
        // exception from the hook leaves TargetPropertyName unchanged.
        set { RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value); SetValue<string>("TargetPropertyName", value); }
    }
    [TypeConverter(typeof(DevExpress.ExpressApp.Model.Core.StringToTypeConverter))]
    [Category("Dati")]
    public Type TargetCollectionOwnerType {
        get { return GetValue<Type>("TargetCollectionOwnerType"); }
        set { SetValue<Type>("TargetCollectionOwnerType", value); }
    }
    [Category("Dati")]
    public string TargetCollectionPropertyName {
        get { return GetValue<string>("TargetCollectionPropertyName"); }
        // Same hook-then-store order as TargetPropertyName, using the collection-property logic
        // class.
        set { RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value); SetValue<string>("TargetCollectionPropertyName", value); }
    }
    [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    [Category("Formato")]
    [Localizable(true)]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
    }
    [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
    [Localizable(true)]
    [Category("Formato")]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
        set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
    }
    [Localizable(true)]
    public string Name {
        get { return GetValue<string>("Name"); }
        set { SetValue<string>("Name", value); }
    }
    [Localizable(true)]
    [Category("Formato")]
    public string CustomMessageTemplate {
        get { return GetValue<string>("CustomMessageTemplate"); }
        set { SetValue<string>("CustomMessageTemplate", value); }
    }
    [TypeConverter(typeof(DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter))]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Dati")]
    public Type TargetType {
        get { return GetValue<Type>("TargetType"); }
        // RefreshProperties.All makes a property grid re-read all properties after a TargetType
        // change; the BeforeSet_TargetType hook still runs before the value is stored.
        set { RuleBasePropertiesLogic.BeforeSet_TargetType(this, value); SetValue<Type>("TargetType", value); }
    }
    [Category("Comportamento")]
    [DefaultValue(ValidationResultType.Error)]
    public ValidationResultType ResultType {
        get { return GetValue<ValidationResultType>("ResultType"); }
        set { SetValue<ValidationResultType>("ResultType", value); }
    }
    [TypeConverter(typeof(DevExpress.Persistent.Validation.DefaultValidationContextsConverter))]
    [Category("Comportamento")]
    public string TargetContextIDs {
        get { return GetValue<string>("TargetContextIDs"); }
        set { SetValue<string>("TargetContextIDs", value); }
    }
    [DefaultValue(false)]
    [Category("Comportamento")]
    public bool InvertResult {
        get { return GetValue<bool>("InvertResult"); }
        set { SetValue<bool>("InvertResult", value); }
    }
    /// <summary>
    /// Defaults to true, so empty values are skipped unless a model sets it off; the matching
    /// message text is MessageTemplateSkipNullOrEmptyValues below.
    /// </summary>
    [Category("Comportamento")]
    [DefaultValue(true)]
    public bool SkipNullOrEmptyValues {
        get { return GetValue<bool>("SkipNullOrEmptyValues"); }
        set { SetValue<bool>("SkipNullOrEmptyValues", value); }
    }
    [Localizable(true)]
    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
    [Category("Formato")]
    public string MessageTemplateSkipNullOrEmptyValues {
        get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
        set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
    }
    [Localizable(true)]
    [Category("Formato")]
    [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
    public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
    }
    /// <summary>
    /// The criteria editor is given by assembly-qualified name, so its type is loaded only when a
    /// designer requests an editor for this property.
    /// </summary>
    [EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    [Category("Comportamento")]
    public string TargetCriteria {
        get { return GetValue<string>("TargetCriteria"); }
        set { SetValue<string>("TargetCriteria", value); }
    }
    /// <summary>
    /// Passes nodeInfo and nodeId straight to ModelNode; no property is set here, so every value
    /// starts from the store or its declared default.
    /// </summary>
    public ModelRuleStringComparison(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory returning the base ModelNode type for a caller that creates nodes from
    /// nodeInfo and an id.
    /// </summary>
    public static ModelNode ModelRuleStringComparison_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRuleStringComparison(nodeInfo, nodeId);
    }
    /// <summary>
    /// Each step is a cast or member access: Root as IModelApplicationValidation,
    /// Validation.ErrorMessageTemplates as the extender, then RuleStringComparison and its
    /// must-contain text. A root or templates node without those interfaces raises
    /// InvalidCastException.
    /// </summary>
    public string GetMessageTemplateMustContainCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        return defaultTemplates.RuleStringComparison.MessageTemplateMustContain;
    }
    /// <summary>
    /// ModelNode in, object out: the wrapper casts to this class and delegates, so a node of any
    /// other class fails with InvalidCastException.
    /// </summary>
    public static object GetStaticMessageTemplateMustContainCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateMustContainCalculator();
    }
    /// <summary>
    /// Same lookup path as the must-contain calculator, ending at the must-begin-with text of the
    /// RuleStringComparison entry.
    /// </summary>
    public string GetMessageTemplateMustBeginWithCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        return defaultTemplates.RuleStringComparison.MessageTemplateMustBeginWith;
    }
    public static object GetStaticMessageTemplateMustBeginWithCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateMustBeginWithCalculator();
    }
    /// <summary>
    /// Same lookup path, ending at the must-end-with text; a change to how templates are found must
    /// be made in every calculator, since each repeats the path.
    /// </summary>
    public string GetMessageTemplateMustEndWithCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        return defaultTemplates.RuleStringComparison.MessageTemplateMustEndWith;
    }
    public static object GetStaticMessageTemplateMustEndWithCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateMustEndWithCalculator();
    }
    /// <summary>
    /// Same lookup path, ending at the must-be-equal text of the shared templates.
    /// </summary>
    public string GetMessageTemplateMustBeEqualCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        return defaultTemplates.RuleStringComparison.MessageTemplateMustBeEqual;
    }
    public static object GetStaticMessageTemplateMustBeEqualCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateMustBeEqualCalculator();
    }
    /// <summary>
    /// Same lookup path, ending at the must-not-be-equal text, the last of the five
    /// operator-specific calculators.
    /// </summary>
    public string GetMessageTemplateMustNotBeEqualCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        return defaultTemplates.RuleStringComparison.MessageTemplateMustNotBeEqual;
    }
    public static object GetStaticMessageTemplateMustNotBeEqualCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateMustNotBeEqualCalculator();
    }
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        // The extra cast to IModelMessageTemplateRuleCollectionProperty reaches the collection
        // message on the RuleStringComparison entry; the suffix calculator below uses the same
        // cast.
        return ((IModelMessageTemplateRuleCollectionProperty)defaultTemplates.RuleStringComparison).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        // Returns the shared suffix text for collection elements, found through the same
        // collection-property cast on the same template entry.
        return ((IModelMessageTemplateRuleCollectionProperty)defaultTemplates.RuleStringComparison).MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    /// <summary>
    /// The name does not come from the shared templates; RuleBasePropertiesLogic.Get_Name computes
    /// it from this node.
    /// </summary>
    public string GetNameCalculator() {
        return RuleBasePropertiesLogic.Get_Name(this);
    }
    public static object GetStaticNameCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetNameCalculator();
    }
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        // Casts the template entry to IModelMessageTemplateRuleBase to read the skip-empty text;
        // the target-criteria calculator below reaches its text the same way.
        return ((IModelMessageTemplateRuleBase)defaultTemplates.RuleStringComparison).MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        // Same IModelMessageTemplateRuleBase cast, returning the text for an object that does not
        // satisfy the target criteria.
        return ((IModelMessageTemplateRuleBase)defaultTemplates.RuleStringComparison).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelRuleStringComparison)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
    /// <summary>
    /// Forwarding to base.Id means the rule identifier and the node identifier are one value, so
    /// setting either changes both.
    /// </summary>
    string IRuleBaseProperties.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
