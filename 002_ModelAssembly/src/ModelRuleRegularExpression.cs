/*
 * Defines a model node for a regular-expression validation rule. Every setting lives in the node's
 * own value store, read with GetValue and written with SetValue under a literal key equal to the
 * property name. Three setters (TargetPropertyName, TargetCollectionPropertyName, TargetType) run
 * a BeforeSet_ hook from the rule logic classes before the value is stored. Paired instance and
 * static calculator methods read fallback message texts from the application-wide validation error
 * templates reached through Root. The explicit Id implementation makes the rule's identifier the
 * node's own Id.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.NodeGenerators;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Win.Core.ModelEditor;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.Utils.About;

/// <summary>
/// Implements both the model interfaces and the rule property interfaces, so one node object serves
/// callers of either kind; the only logic here is value storage, the setter hooks, the template
/// lookups and the Id forwarding.
/// </summary>
public class ModelRuleRegularExpression : ModelNode, IModelRuleRegularExpression, IModelRuleBase, IRuleRegularExpressionProperties, IRulePropertyValueProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties {
    [Localizable(true)]
    [Category("Dati")]
    public string Pattern {
        // Getter and setter pass the same literal key, so a read returns what the last write
        // stored under that name; renaming the property without changing both keys would split
        // them apart.
        get { return GetValue<string>("Pattern"); }
        set { SetValue<string>("Pattern", value); }
    }
    /// <summary>
    /// The braced tokens {TargetPropertyName} and {Pattern} match property names of this rule; this
    /// class stores the text unchanged and does no substitution itself.
    /// </summary>
    [DefaultValue("\"{TargetPropertyName}\" must match the following pattern: \"{Pattern}\".")]
    [Category("Formato")]
    [Localizable(true)]
    public string MessageTemplateMustMatchPattern {
        get { return GetValue<string>("MessageTemplateMustMatchPattern"); }
        set { SetValue<string>("MessageTemplateMustMatchPattern", value); }
    }
    [Category("Dati")]
    public string TargetPropertyName {
        get { return GetValue<string>("TargetPropertyName"); }
        // The hook gets this node and the incoming value before SetValue runs, so inside the hook
        // the property still reads the previous value; if the hook throws, SetValue is never
        // reached and the old value stays.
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
        // Same ordering as TargetPropertyName: the collection hook runs first, and an exception
        // from it leaves the stored name unchanged.
        set { RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value); SetValue<string>("TargetCollectionPropertyName", value); }
    }
    [Category("Formato")]
    [Localizable(true)]
    [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
    public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
        get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
        set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
    }
    [Category("Formato")]
    [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
    [Localizable(true)]
    public string MessageTemplateCollectionValidationMessageSuffix {
        get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
        set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
    }
    [Localizable(true)]
    public string Name {
        get { return GetValue<string>("Name"); }
        set { SetValue<string>("Name", value); }
    }
    [Category("Formato")]
    [Localizable(true)]
    public string CustomMessageTemplate {
        get { return GetValue<string>("CustomMessageTemplate"); }
        set { SetValue<string>("CustomMessageTemplate", value); }
    }
    [TypeConverter(typeof(DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter))]
    [RefreshProperties(RefreshProperties.All)]
    [Category("Dati")]
    public Type TargetType {
        get { return GetValue<Type>("TargetType"); }
        // The hook runs before the new Type is stored; RefreshProperties.All tells a property grid
        // to re-read every property after this one changes.
        set { RuleBasePropertiesLogic.BeforeSet_TargetType(this, value); SetValue<Type>("TargetType", value); }
    }
    [DefaultValue(ValidationResultType.Error)]
    [Category("Comportamento")]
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
    /// Defaults to true, the one behaviour flag here whose default is on, while InvertResult
    /// defaults to false.
    /// </summary>
    [Category("Comportamento")]
    [DefaultValue(true)]
    public bool SkipNullOrEmptyValues {
        get { return GetValue<bool>("SkipNullOrEmptyValues"); }
        set { SetValue<bool>("SkipNullOrEmptyValues", value); }
    }
    [Category("Formato")]
    [Localizable(true)]
    [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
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
    /// The editor is named by an assembly-qualified string rather than a typeof, so the type is
    /// looked up by name only when a designer asks for it.
    /// </summary>
    [Category("Comportamento")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public string TargetCriteria {
        get { return GetValue<string>("TargetCriteria"); }
        set { SetValue<string>("TargetCriteria", value); }
    }
    /// <summary>
    /// Only forwards nodeInfo and nodeId to ModelNode; every property value comes from the value
    /// store afterwards.
    /// </summary>
    public ModelRuleRegularExpression(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Static factory with a ModelNode return type, so a caller can create this node without
    /// referring to the concrete class.
    /// </summary>
    public static ModelNode ModelRuleRegularExpression_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRuleRegularExpression(nodeInfo, nodeId);
    }
    /// <summary>
    /// Walks Root, cast to IModelApplicationValidation, then Validation.ErrorMessageTemplates, cast
    /// to the extender, then its RuleRegularExpression entry, and returns its text. Either cast
    /// throws InvalidCastException if the root or the templates node lacks that interface.
    /// </summary>
    public string GetMessageTemplateMustMatchPatternCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        return defaultTemplates.RuleRegularExpression.MessageTemplateMustMatchPattern;
    }
    /// <summary>
    /// Takes a plain ModelNode and returns object so it fits a general lookup shape; passing a node
    /// of any other class makes the cast throw InvalidCastException.
    /// </summary>
    public static object GetStaticMessageTemplateMustMatchPatternCalculator(ModelNode node) {
        return ((ModelRuleRegularExpression)node).GetMessageTemplateMustMatchPatternCalculator();
    }
    public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        // The cast to IModelMessageTemplateRuleCollectionProperty is how this member is reached on
        // the regular-expression template entry; the surrounding lookup matches
        // GetMessageTemplateMustMatchPatternCalculator.
        return ((IModelMessageTemplateRuleCollectionProperty)defaultTemplates.RuleRegularExpression).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
        return ((ModelRuleRegularExpression)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
    }
    public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        return ((IModelMessageTemplateRuleCollectionProperty)defaultTemplates.RuleRegularExpression).MessageTemplateCollectionValidationMessageSuffix;
    }
    public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
        return ((ModelRuleRegularExpression)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
    }
    /// <summary>
    /// Unlike the template calculators, the name comes from RuleBasePropertiesLogic.Get_Name
    /// applied to this node rather than from the shared templates.
    /// </summary>
    public string GetNameCalculator() {
        return RuleBasePropertiesLogic.Get_Name(this);
    }
    public static object GetStaticNameCalculator(ModelNode node) {
        return ((ModelRuleRegularExpression)node).GetNameCalculator();
    }
    public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        // Reaches the skip-empty text through IModelMessageTemplateRuleBase on the same template
        // entry; the target-criteria calculator below uses the same cast.
        return ((IModelMessageTemplateRuleBase)defaultTemplates.RuleRegularExpression).MessageTemplateSkipNullOrEmptyValues;
    }
    public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
        return ((ModelRuleRegularExpression)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
    }
    public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
        IModelApplicationValidation validationNode = (IModelApplicationValidation)Root;
        IModelValidationDefaultErrorMessageTemplatesExtender defaultTemplates = (IModelValidationDefaultErrorMessageTemplatesExtender)validationNode.Validation.ErrorMessageTemplates;
        return ((IModelMessageTemplateRuleBase)defaultTemplates.RuleRegularExpression).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
    }
    public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
        return ((ModelRuleRegularExpression)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
    }
    /// <summary>
    /// The rule's Id reads and writes ModelNode.Id directly, so changing it through
    /// IRuleBaseProperties changes the node identifier as well.
    /// </summary>
    string IRuleBaseProperties.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
