/*
 * Defines the application-model node for a range validation rule: a value must lie between a
 * minimum and a maximum, each given either as a value or as an expression. Every property is
 * stored in the node under a string key equal to its own name, through the inherited GetValue and
 * SetValue. Several setters first pass the new value to a shared logic class, so those checks run
 * before the node changes. The calculator methods get default message templates and the name from
 * elsewhere in the model, and each has a static wrapper that takes a plain ModelNode.
 */
namespace DevExpress.ExpressApp.Validation {
	using System;
	using System.ComponentModel;
	using DevExpress.Data.Filtering;
	using DevExpress.ExpressApp;
	using DevExpress.ExpressApp.DC;
	using DevExpress.ExpressApp.Model;
	using DevExpress.ExpressApp.Model.Core;
	using DevExpress.Persistent.Validation;
	using DevExpress.Persistent.Base;
	using DevExpress.Persistent.Base.General;
	/// <summary>
	/// Implements IModelRuleRange, so all its members come from the key-value storage of the
	/// ModelNode base class and not from fields.
	/// </summary>
	public class ModelRuleRange : ModelNode, IModelRuleRange {
		#region IModelRuleRange Members
		/// <summary>
		/// Typed as object with a string converter, so a property editor shows and accepts the
		/// bound as text; unlike MinimumValueExpression, the setter stores the value without any
		/// prior check.
		/// </summary>
		[TypeConverter("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"), Category("Dati")]
		public object MinimumValue {
			get { return GetValue<object>("MinimumValue"); }
			set { SetValue<object>("MinimumValue", value); }
		}
		[Category("Dati")]
		public string MinimumValueExpression {
			get { return GetValue<string>("MinimumValueExpression"); }
			set {
				// The hook runs before SetValue, so it still sees the old stored expression; if it
				// throws, the new value is never stored.
				RuleRangePropertiesLogic.BeforeSet_MinimumValueExpression(this, value);
				SetValue<string>("MinimumValueExpression", value);
			}
		}
		[TypeConverter("System.ComponentModel.StringConverter, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089"), Category("Dati")]
		public object MaximumValue {
			get { return GetValue<object>("MaximumValue"); }
			set { SetValue<object>("MaximumValue", value); }
		}
		[Category("Dati")]
		public string MaximumValueExpression {
			get { return GetValue<string>("MaximumValueExpression"); }
			set {
				// Same order as the minimum expression: the shared range logic is called first,
				// then the value is stored.
				RuleRangePropertiesLogic.BeforeSet_MaximumValueExpression(this, value);
				SetValue<string>("MaximumValueExpression", value);
			}
		}
		/// <summary>
		/// The placeholders in braces name other rule properties, e.g. {MinimumValue} and
		/// {MaximumValue}, which are filled into the message; the text is localizable.
		/// </summary>
		[Localizable(true), DefaultValue("\"{TargetPropertyName}\" must be within the \"{MinimumValue}\" and \"{MaximumValue}\" range, boundaries are included."), Category("Formato")]
		public string MessageTemplateMustBeInRange {
			get { return GetValue<string>("MessageTemplateMustBeInRange"); }
			set { SetValue<string>("MessageTemplateMustBeInRange", value); }
		}
		#endregion
		#region IRuleRangeProperties Members
		/// <summary>
		/// Explicit implementation for IRuleBaseProperties that reads and writes the inherited Id,
		/// so the rule's identity has a single store.
		/// </summary>
		string IRuleBaseProperties.Id {
			get { return Id; }
			set { Id = value; }
		}
		#endregion
		#region ApplicationModel
		[Localizable(true)]
		public string Name {
			get { return GetValue<string>("Name"); }
			set { SetValue<string>("Name", value); }
		}
		[Category("Formato"), Localizable(true)]
		public string CustomMessageTemplate {
			get { return GetValue<string>("CustomMessageTemplate"); }
			set { SetValue<string>("CustomMessageTemplate", value); }
		}
		[DefaultValue(false), Category("Comportamento")]
		public bool InvertResult {
			get { return GetValue<bool>("InvertResult"); }
			set { SetValue<bool>("InvertResult", value); }
		}
		/// <summary>
		/// RefreshProperties.All tells a property grid to re-read every property after a change,
		/// since the target type affects which other values are valid.
		/// </summary>
		[Category("Dati"), RefreshProperties(RefreshProperties.All)]
		[TypeConverter(@"DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		public Type TargetType {
			get { return GetValue<Type>("TargetType"); }
			set {
				// The target-type logic sees the incoming type before it is stored; a throw leaves
				// the old type in place.
				RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
				SetValue<Type>("TargetType", value);
			}
		}
		[DefaultValue(ValidationResultType.Error), Category("Comportamento")]
		public ValidationResultType ResultType {
			get { return GetValue<ValidationResultType>("ResultType"); }
			set { SetValue<ValidationResultType>("ResultType", value); }
		}
		[Category("Dati")]
		public string TargetPropertyName {
			get { return GetValue<string>("TargetPropertyName"); }
			set {
				// Checked against the rule's current state before storing, so TargetType is
				// expected to be set first when both are assigned in code.
				RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
				SetValue<string>("TargetPropertyName", value);
			}
		}
		[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), Category("Dati")]
		public Type TargetCollectionOwnerType {
			get { return GetValue<Type>("TargetCollectionOwnerType"); }
			set { SetValue<Type>("TargetCollectionOwnerType", value); }
		}
		[Category("Dati")]
		public string TargetCollectionPropertyName {
			get { return GetValue<string>("TargetCollectionPropertyName"); }
			set {
				// As with the other hooked setters, the check precedes storage, and the owner type
				// may be read by it.
				RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
				SetValue<string>("TargetCollectionPropertyName", value);
			}
		}
		/// <summary>
		/// Nullable, so null is a valid stored value, distinct from any Aggregate member.
		/// </summary>
		[Category("Comportamento")]
		public Aggregate? TargetCollectionAggregate {
			get { return GetValue<Aggregate?>("TargetCollectionAggregate"); }
			set { SetValue<Aggregate?>("TargetCollectionAggregate", value); }
		}
		[Localizable(true), DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection."), Category("Formato")]
		public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
			get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
			set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
		}
		[Localizable(true), DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements)."), Category("Formato")]
		public string MessageTemplateCollectionValidationMessageSuffix {
			get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
			set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
		}
		[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Category("Comportamento")]
		public string TargetCriteria {
			get { return GetValue<string>("TargetCriteria"); }
			set { SetValue<string>("TargetCriteria", value); }
		}
		[TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a"), Category("Comportamento")]
		public string TargetContextIDs {
			get { return GetValue<string>("TargetContextIDs"); }
			set { SetValue<string>("TargetContextIDs", value); }
		}
		[Category("Comportamento"), DefaultValue(true)]
		public bool SkipNullOrEmptyValues {
			get { return GetValue<bool>("SkipNullOrEmptyValues"); }
			set { SetValue<bool>("SkipNullOrEmptyValues", value); }
		}
		[Localizable(true), DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Category("Formato")]
		public string MessageTemplateSkipNullOrEmptyValues {
			get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
			set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
		}
		[DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria."), Localizable(true), Category("Formato")]
		public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
			get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
			set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
		}
		#endregion
		/// <summary>
		/// Passes the node info and id straight to ModelNode; no values are set here.
		/// </summary>
		public ModelRuleRange(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }

		/// <summary>
		/// Factory with the (ModelNodeInfo, string) shape, returning the base type so it can be
		/// used wherever a ModelNode creator is expected.
		/// </summary>
		public static ModelNode ModelRuleRange_CreateNode(ModelNodeInfo nodeInfo, string nodeId) { return new ModelRuleRange(nodeInfo, nodeId); }
		public string GetMessageTemplateMustBeInRangeCalculator() {
			// Walks from the model root to Validation.ErrorMessageTemplates and reads the
			// RuleRange template; each cast throws InvalidCastException if the root or templates
			// node lacks that interface, so the root must support validation.
			return (((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange.MessageTemplateMustBeInRange);
		}
		/// <summary>
		/// Static wrapper: casts the node to ModelRuleRange, which throws for any other node type,
		/// and returns the template boxed as object.
		/// </summary>
		public static object GetStaticMessageTemplateMustBeInRangeCalculator(ModelNode node) { return ((ModelRuleRange)node).GetMessageTemplateMustBeInRangeCalculator(); }
		public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
			// Same path as the range template, but RuleRange is cast to the collection-property
			// template interface to reach the collection-criteria message.
			return (((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange).MessageTemplateTargetDoesNotSatisfyCollectionCriteria);
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) { return ((ModelRuleRange)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(); }
		public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
			// Reads the collection suffix template from the same RuleRange templates node through
			// the collection-property interface.
			return (((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange).MessageTemplateCollectionValidationMessageSuffix);
		}
		public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) { return ((ModelRuleRange)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator(); }
		/// <summary>
		/// The name is derived by the shared base-rule logic from this node's own values, not read
		/// from the root.
		/// </summary>
		public string GetNameCalculator() { return RuleBasePropertiesLogic.Get_Name(this); }
		public static object GetStaticNameCalculator(ModelNode node) { return ((ModelRuleRange)node).GetNameCalculator(); }
		public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
			// Reaches the skip-empty template through the base-rule template interface on the
			// RuleRange templates node.
			return (((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange).MessageTemplateSkipNullOrEmptyValues);
		}
		public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) { return ((ModelRuleRange)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator(); }
		public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
			// Same chain as the skip-empty template; only the final property read differs.
			return (((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleRange).MessageTemplateTargetDoesNotSatisfyTargetCriteria);
		}
		/// <summary>
		/// Like the other static wrappers, it forwards to the instance calculator, so a
		/// non-ModelRuleRange node fails at the cast.
		/// </summary>
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) { return ((ModelRuleRange)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(); }
	}
}
