/*
 * Defines two application-model node classes, one for a criteria validation rule and one for an
 * object-exists rule. Every property stores and reads its value through the base ModelNode's
 * GetValue and SetValue under a string key. Attributes on each property control how the model
 * designer groups, edits, converts and localizes it. Each class has a constructor and a static
 * factory that build it from a ModelNodeInfo and an id. Paired calculator methods derive values:
 * most walk from the node's Root to the application-wide validation error message templates, while
 * Name and LooksFor delegate to shared rule logic classes.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;

#region IModelRuleCriteria
/// <summary>
/// Model node for a rule built around a criteria expression. It implements both the model
/// interfaces and the rule property interfaces, so it can be passed wherever
/// IRuleCriteriaProperties or IRuleBaseProperties are expected.
/// </summary>
public class ModelRuleCriteria : ModelNode, IModelRuleCriteria, IModelRuleBase, IRuleCriteriaProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties, IModelNode {
	/// <summary>
	/// The Editor attribute names the criteria editor control by assembly-qualified type name, so
	/// that control is resolved from the string when the designer needs it rather than through a
	/// compile-time reference. The Category strings group properties in the property grid.
	/// </summary>
	[Category("Dati")]
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
	public string Criteria {
		// The getter and the setter must use the same key string; if either key changed alone,
		// they would read and write separate stored values.
		get { return GetValue<string>("Criteria"); }
		set { SetValue("Criteria", value); }
	}
	/// <summary>
	/// The braced names in this default template, TargetObject and Criteria, match names used by
	/// the rule, and Localizable lets translated text replace it.
	/// </summary>
	[Category("Formato"), Localizable(true), DefaultValue("The \"{TargetObject}\" object must satisfy the following criteria: \"{Criteria}\".")]
	public string MessageTemplateMustSatisfyCriteria {
		get { return GetValue<string>("MessageTemplateMustSatisfyCriteria"); }
		set { SetValue("MessageTemplateMustSatisfyCriteria", value); }
	}
	/// <summary>
	/// UsedProperties is kept as one raw string; nothing here splits or checks it.
	/// </summary>
	[Category("Dati")]
	public string UsedProperties {
		get { return GetValue<string>("UsedProperties"); }
		set { SetValue("UsedProperties", value); }
	}
	/// <summary>
	/// The value is a Type, but StringToTypeConverter lets the designer show it and accept it as
	/// text.
	/// </summary>
	[Category("Dati"), TypeConverter(typeof(StringToTypeConverter))]
	public Type TargetCollectionOwnerType {
		get { return GetValue<Type>("TargetCollectionOwnerType"); }
		set { SetValue("TargetCollectionOwnerType", value); }
	}
	[Category("Dati")]
	public string TargetCollectionPropertyName {
		get { return GetValue<string>("TargetCollectionPropertyName"); }
		set {
			// The logic check runs before the value is stored, so it still sees the old stored
			// value next to the new one; if it throws, SetValue is never reached and the old value
			// stays.
			RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName((IRuleCollectionPropertyProperties)this, value);
			SetValue("TargetCollectionPropertyName", value);
		}
	}
	/// <summary>
	/// Id, TargetCollectionOwnerType and TargetCollectionPropertyName in this template are names of
	/// properties on this same node.
	/// </summary>
	[Category("Formato"), Localizable(true), DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
	public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
		get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
		set { SetValue("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
	}
	[Category("Formato"), Localizable(true), DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
	public string MessageTemplateCollectionValidationMessageSuffix {
		get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
		set { SetValue("MessageTemplateCollectionValidationMessageSuffix", value); }
	}
	/// <summary>
	/// Name has no Category attribute, so the grid lists it outside the Dati, Formato and
	/// Comportamento groups.
	/// </summary>
	[Localizable(true)]
	public string Name {
		get { return GetValue<string>("Name"); }
		set { SetValue("Name", value); }
	}
	[Category("Formato")]
	[Localizable(true)]
	public string CustomMessageTemplate {
		get { return GetValue<string>("CustomMessageTemplate"); }
		set { SetValue("CustomMessageTemplate", value); }
	}
	/// <summary>
	/// RefreshProperties.All makes the property grid reread every property after TargetType
	/// changes, so values that depend on the target type are redisplayed.
	/// </summary>
	[Category("Dati"), TypeConverter(typeof(RuleBasePropertiesTargetTypeConverter)), RefreshProperties(RefreshProperties.All)]
	public Type TargetType {
		get { return GetValue<Type>("TargetType"); }
		set {
			// Same order as the collection property setter: the TargetType check runs first, and a
			// throw leaves the stored type unchanged.
			RuleBasePropertiesLogic.BeforeSet_TargetType((IRuleBaseProperties)this, value);
			SetValue("TargetType", value);
		}
	}
	/// <summary>
	/// DefaultValue here is designer metadata marking Error as the default; the getter returns
	/// whatever GetValue yields.
	/// </summary>
	[Category("Comportamento"), DefaultValue(ValidationResultType.Error)]
	public ValidationResultType ResultType {
		get { return GetValue<ValidationResultType>("ResultType"); }
		set { SetValue("ResultType", value); }
	}
	/// <summary>
	/// Context ids are held as a single string, and DefaultValidationContextsConverter supplies the
	/// choices offered when editing it.
	/// </summary>
	[Category("Comportamento"), TypeConverter(typeof(DefaultValidationContextsConverter))]
	public string TargetContextIDs {
		get { return GetValue<string>("TargetContextIDs"); }
		set { SetValue("TargetContextIDs", value); }
	}
	[Category("Comportamento"), DefaultValue(false)]
	public bool InvertResult {
		get { return GetValue<bool>("InvertResult"); }
		set { SetValue("InvertResult", value); }
	}
	/// <summary>
	/// SkipNullOrEmptyValues is marked true by default, and InvertResult above false. Both pair
	/// with templates below, such as MessageTemplateSkipNullOrEmptyValues.
	/// </summary>
	[Category("Comportamento"), DefaultValue(true)]
	public bool SkipNullOrEmptyValues {
		get { return GetValue<bool>("SkipNullOrEmptyValues"); }
		set { SetValue("SkipNullOrEmptyValues", value); }
	}
	[Category("Formato"), Localizable(true), DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
	public string MessageTemplateSkipNullOrEmptyValues {
		get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
		set { SetValue("MessageTemplateSkipNullOrEmptyValues", value); }
	}
	/// <summary>
	/// According to this default text, the rule is not checked when the target fails
	/// TargetCriteria.
	/// </summary>
	[Category("Formato"), Localizable(true), DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
	public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
		get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
		set { SetValue("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
	}
	/// <summary>
	/// TargetCriteria is separate from Criteria but uses the same criteria editor; per the template
	/// above, it decides whether the rule applies at all.
	/// </summary>
	[Category("Comportamento")]
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
	public string TargetCriteria {
		get { return GetValue<string>("TargetCriteria"); }
		set { SetValue("TargetCriteria", value); }
	}
	/// <summary>
	/// All state lives in the base node; the constructor only forwards the node info and id.
	/// </summary>
	public ModelRuleCriteria(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	/// <summary>
	/// Takes (ModelNodeInfo, string) and returns the base ModelNode type, so it can be referenced
	/// as a delegate without an existing instance.
	/// </summary>
	public static ModelNode ModelRuleCriteria_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelRuleCriteria(nodeInfo, nodeId);
	}
	/// <summary>
	/// Walks from the model root: it casts Root to IModelApplicationValidation, casts
	/// Validation.ErrorMessageTemplates to the extender interface, then reads the RuleCriteria
	/// section. The result is the application-wide template for criteria rules. A root lacking
	/// either interface throws InvalidCastException.
	/// </summary>
	public string GetMessageTemplateMustSatisfyCriteriaCalculator() {
		return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria.MessageTemplateMustSatisfyCriteria;
	}
	/// <summary>
	/// The static form casts the untyped node back to ModelRuleCriteria, so passing a node of any
	/// other class throws InvalidCastException.
	/// </summary>
	public static object GetStaticMessageTemplateMustSatisfyCriteriaCalculator(ModelNode node) {
		return ((ModelRuleCriteria)node).GetMessageTemplateMustSatisfyCriteriaCalculator();
	}
	public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
		// Same path as above, but the RuleCriteria section is read as
		// IModelMessageTemplateRuleCollectionProperty to reach the collection-related template.
		return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
	}
	public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
		return ((ModelRuleCriteria)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
	}
	public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
		return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria).MessageTemplateCollectionValidationMessageSuffix;
	}
	public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
		return ((ModelRuleCriteria)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
	}
	/// <summary>
	/// Name is not read from the template node; it comes from RuleBasePropertiesLogic.Get_Name,
	/// applied to this node viewed as IRuleBaseProperties.
	/// </summary>
	public string GetNameCalculator() {
		return RuleBasePropertiesLogic.Get_Name((IRuleBaseProperties)this);
	}
	public static object GetStaticNameCalculator(ModelNode node) {
		return ((ModelRuleCriteria)node).GetNameCalculator();
	}
	public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
		// Reads the template through IModelMessageTemplateRuleBase, the interface that carries the
		// templates common to all rule kinds.
		return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria).MessageTemplateSkipNullOrEmptyValues;
	}
	public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
		return ((ModelRuleCriteria)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
	}
	public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
		return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleCriteria).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
	}
	public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
		return ((ModelRuleCriteria)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
	}
	/// <summary>
	/// Reads and writes through IRuleBaseProperties.Id go to the node's own Id, so the rule id and
	/// the model node id are always the same value.
	/// </summary>
	string IRuleBaseProperties.Id {
		get { return this.Id; }
		set { this.Id = value; }
	}
}
#endregion
#region IModelRuleObjectExists
/// <summary>
/// Model node for a rule that searches for objects matching Criteria. It adds search and
/// object-exists properties to the same base, collection and format members the criteria rule has.
/// </summary>
public class ModelRuleObjectExists : ModelNode, IModelRuleObjectExists, IModelRuleBase, IRuleObjectExistsProperties, IRuleSearchObjectProperties, IRuleCollectionPropertyProperties, IRuleBaseProperties, IModelNode {
	/// <summary>
	/// Unlike the criteria rule's Criteria, this one is also marked Localizable.
	/// </summary>
	[Category("Dati"), Localizable(true)]
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
	public string Criteria {
		get { return GetValue<string>("Criteria"); }
		set { SetValue("Criteria", value); }
	}
	[Category("Dati"), TypeConverter(typeof(StringToTypeConverter))]
	public Type LooksFor {
		get { return GetValue<Type>("LooksFor"); }
		set { SetValue("LooksFor", value); }
	}
	[Category("Formato"), Localizable(true), DefaultValue("The objects that satisfy the \"{Criteria}\" criteria must exist.")]
	public string MessageTemplateMustExist {
		get { return GetValue<string>("MessageTemplateMustExist"); }
		set { SetValue("MessageTemplateMustExist", value); }
	}
	/// <summary>
	/// FoundObjectMessagesSeparator defaults to a comma and a space.
	/// </summary>
	[Category("Formato"), Localizable(true), DefaultValue(", ")]
	public string FoundObjectMessagesSeparator {
		get { return GetValue<string>("FoundObjectMessagesSeparator"); }
		set { SetValue("FoundObjectMessagesSeparator", value); }
	}
	/// <summary>
	/// The default "{0}" is a composite-format slot for a single argument.
	/// </summary>
	[Category("Formato"), Localizable(true), DefaultValue("{0}")]
	public string FoundObjectMessageFormat {
		get { return GetValue<string>("FoundObjectMessageFormat"); }
		set { SetValue("FoundObjectMessageFormat", value); }
	}
	/// <summary>
	/// InTransaction is the designer default for how the criteria is evaluated.
	/// </summary>
	[Category("Comportamento"), DefaultValue(CriteriaEvaluationBehavior.InTransaction)]
	public CriteriaEvaluationBehavior CriteriaEvaluationBehavior {
		get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
		set { SetValue("CriteriaEvaluationBehavior", value); }
	}
	/// <summary>
	/// IncludeCurrentObject has no DefaultValue attribute, unlike the other Comportamento flags.
	/// </summary>
	[Category("Comportamento")]
	public bool IncludeCurrentObject {
		get { return GetValue<bool>("IncludeCurrentObject"); }
		set { SetValue("IncludeCurrentObject", value); }
	}
	/// <summary>
	/// MessageTemplateFoundObjects has the same name as the template read in
	/// GetMessageTemplateFoundObjectsCalculator.
	/// </summary>
	[Category("Formato"), Localizable(true), DefaultValue("The following objects are found: ")]
	public string MessageTemplateFoundObjects {
		get { return GetValue<string>("MessageTemplateFoundObjects"); }
		set { SetValue("MessageTemplateFoundObjects", value); }
	}
	[Category("Dati"), TypeConverter(typeof(StringToTypeConverter))]
	public Type TargetCollectionOwnerType {
		get { return GetValue<Type>("TargetCollectionOwnerType"); }
		set { SetValue("TargetCollectionOwnerType", value); }
	}
	[Category("Dati")]
	public string TargetCollectionPropertyName {
		get { return GetValue<string>("TargetCollectionPropertyName"); }
		set {
			// The check runs before the store, so a throw from the logic leaves the previous
			// property name in place.
			RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName((IRuleCollectionPropertyProperties)this, value);
			SetValue("TargetCollectionPropertyName", value);
		}
	}
	[Category("Formato"), Localizable(true), DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
	public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
		get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
		set { SetValue("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
	}
	[Category("Formato"), Localizable(true), DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
	public string MessageTemplateCollectionValidationMessageSuffix {
		get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
		set { SetValue("MessageTemplateCollectionValidationMessageSuffix", value); }
	}
	[Localizable(true)]
	public string Name {
		get { return GetValue<string>("Name"); }
		set { SetValue("Name", value); }
	}
	[Category("Formato")]
	[Localizable(true)]
	public string CustomMessageTemplate {
		get { return GetValue<string>("CustomMessageTemplate"); }
		set { SetValue("CustomMessageTemplate", value); }
	}
	[Category("Dati"), TypeConverter(typeof(RuleBasePropertiesTargetTypeConverter)), RefreshProperties(RefreshProperties.All)]
	public Type TargetType {
		get { return GetValue<Type>("TargetType"); }
		set {
			// Validated before storing, as in the criteria rule, with the grid refreshed through
			// RefreshProperties.All.
			RuleBasePropertiesLogic.BeforeSet_TargetType((IRuleBaseProperties)this, value);
			SetValue("TargetType", value);
		}
	}
	[Category("Comportamento"), DefaultValue(ValidationResultType.Error)]
	public ValidationResultType ResultType {
		get { return GetValue<ValidationResultType>("ResultType"); }
		set { SetValue("ResultType", value); }
	}
	[Category("Comportamento"), TypeConverter(typeof(DefaultValidationContextsConverter))]
	public string TargetContextIDs {
		get { return GetValue<string>("TargetContextIDs"); }
		set { SetValue("TargetContextIDs", value); }
	}
	[Category("Comportamento"), DefaultValue(false)]
	public bool InvertResult {
		get { return GetValue<bool>("InvertResult"); }
		set { SetValue("InvertResult", value); }
	}
	[Category("Comportamento"), DefaultValue(true)]
	public bool SkipNullOrEmptyValues {
		get { return GetValue<bool>("SkipNullOrEmptyValues"); }
		set { SetValue("SkipNullOrEmptyValues", value); }
	}
	[Category("Formato"), Localizable(true), DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
	public string MessageTemplateSkipNullOrEmptyValues {
		get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
		set { SetValue("MessageTemplateSkipNullOrEmptyValues", value); }
	}
	[Category("Formato"), Localizable(true), DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
	public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
		get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
		set { SetValue("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
	}
	[Category("Comportamento")]
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
	public string TargetCriteria {
		get { return GetValue<string>("TargetCriteria"); }
		set { SetValue("TargetCriteria", value); }
	}
	private RuleObjectExistsPropertiesLogic logic_DevExpress_ExpressApp_Validation_RuleObjectExistsPropertiesLogic = new RuleObjectExistsPropertiesLogic();
	public ModelRuleObjectExists(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
	public static ModelNode ModelRuleObjectExists_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelRuleObjectExists(nodeInfo, nodeId);
	}
	/// <summary>
	/// Delegates to the static RuleObjectExistsPropertiesLogic.Get_LooksFor, with this node viewed
	/// as IRuleObjectExistsProperties.
	/// </summary>
	public Type GetLooksForCalculator() {
		return RuleObjectExistsPropertiesLogic.Get_LooksFor((IRuleObjectExistsProperties)this);
	}
	public static object GetStaticLooksForCalculator(ModelNode node) {
		return ((ModelRuleObjectExists)node).GetLooksForCalculator();
	}
	/// <summary>
	/// Same root walk as the criteria rule, but it reads the RuleObjectExists section of the error
	/// message templates.
	/// </summary>
	public string GetMessageTemplateMustExistCalculator() {
		return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists.MessageTemplateMustExist;
	}
	public static object GetStaticMessageTemplateMustExistCalculator(ModelNode node) {
		return ((ModelRuleObjectExists)node).GetMessageTemplateMustExistCalculator();
	}
	public string GetMessageTemplateFoundObjectsCalculator() {
		// The found-objects template is reached by viewing the RuleObjectExists section as
		// IModelMessageTemplateRuleSearchObject.
		return ((IModelMessageTemplateRuleSearchObject)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateFoundObjects;
	}
	public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
		return ((ModelRuleObjectExists)node).GetMessageTemplateFoundObjectsCalculator();
	}
	public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
		// Collection templates come from the RuleObjectExists section, so the two rule classes can
		// carry different collection texts.
		return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
	}
	public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
		return ((ModelRuleObjectExists)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
	}
	public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
		return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateCollectionValidationMessageSuffix;
	}
	public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
		return ((ModelRuleObjectExists)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
	}
	/// <summary>
	/// Identical to the criteria rule's Name calculator; both go through
	/// RuleBasePropertiesLogic.Get_Name.
	/// </summary>
	public string GetNameCalculator() {
		return RuleBasePropertiesLogic.Get_Name((IRuleBaseProperties)this);
	}
	public static object GetStaticNameCalculator(ModelNode node) {
		return ((ModelRuleObjectExists)node).GetNameCalculator();
	}
	/// <summary>
	/// Like every calculator here, this throws InvalidCastException if the root or the template
	/// node lacks one of the cast interfaces.
	/// </summary>
	public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
		return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateSkipNullOrEmptyValues;
	}
	public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
		return ((ModelRuleObjectExists)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
	}
	public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
		// The static companion below casts to ModelRuleObjectExists, so it must receive a node of
		// this class.
		return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)this.Root).Validation.ErrorMessageTemplates).RuleObjectExists).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
	}
	public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
		return ((ModelRuleObjectExists)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
	}
	/// <summary>
	/// Forwards to the node's Id, keeping the rule id and the node id a single value.
	/// </summary>
	string IRuleBaseProperties.Id {
		get { return this.Id; }
		set { this.Id = value; }
	}
}
#endregion
