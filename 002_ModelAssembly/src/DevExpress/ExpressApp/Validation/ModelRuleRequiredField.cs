using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Validation;

namespace DevExpress.ExpressApp.Validation {
    /// <summary>
	/// Представляет правила значений свойств.
	/// </summary>
	public class ModelRuleRequiredField : ModelNode, IModelRuleRequiredField {
        /// <summary>
        /// Factory the model node system calls by name to create this node.
        /// </summary>
        public static ModelNode ModelRuleRequiredField_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleRequiredField(nodeInfo, nodeId);
        }
        public ModelRuleRequiredField(ModelNodeInfo nodeInfo, string nodeId) 
            : base(nodeInfo, nodeId) { }
		/// <summary>
		/// Возвращает или устанавливает признак игнорирования (true) или проверки (false) пустых или null значений.
		/// </summary>
		[DefaultValue(false)]
		[Category("Comportamento")]
		public bool SkipNullOrEmptyValues {
			// Defaults to false here, so empty values are checked and fail this rule; the bool
			// rule defaults to true.
			get { return GetValue<bool>("SkipNullOrEmptyValues"); }
			set { SetValue<bool>("SkipNullOrEmptyValues", value); }
		}
		/// <summary>
		/// Gets or sets the error message template used when empty or null values are not ignored.
		/// </summary>
		[DefaultValue("\"{TargetPropertyName}\" must not be empty.")]
		[Category("Formato")]
		[Localizable(true)]
		public string MessageTemplateMustNotBeEmpty {
			get { return GetValue<string>("MessageTemplateMustNotBeEmpty"); }
			set { SetValue<string>("MessageTemplateMustNotBeEmpty", value); }
		}
        /// <summary>
		/// Возвращает или устанавливает имя свойства целевого объекта, это значение которого проверяется.
		/// </summary>
		[Category("Dati")]
		public string TargetPropertyName {
			get { return GetValue<string>("TargetPropertyName"); }
			set {
				// The shared logic runs before the value is stored, so its effect applies before
				// the new name is in place.
				RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
				SetValue<string>("TargetPropertyName", value);
			}
		}
		/// <summary>
		/// Returns or specifies the type of the collection's owner.
		/// </summary>
		[Category("Dati")]
		[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		public Type TargetCollectionOwnerType {
			get { return GetValue<Type>("TargetCollectionOwnerType"); }
			set { SetValue<Type>("TargetCollectionOwnerType", value); }
		}
		/// <summary>
		/// Returns or specifies the property of the TargetCollectionOwnerType collection to which this rule should be applied.
		/// </summary>
		[Category("Dati")]
		public string TargetCollectionPropertyName {
			get { return GetValue<string>("TargetCollectionPropertyName"); }
			set {
				// The shared collection logic runs before the value is stored.
				RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
				SetValue<string>("TargetCollectionPropertyName", value);
			}
		}
		/// <summary>
		/// Gets or sets the error message template used when the rule is not checked because the target
		/// is not an element of the TargetCollectionOwnerType.TargetCollectionPropertyName collection.
		/// </summary>
		[DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
		[Localizable(true)]
		[Category("Formato")]
		public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
			get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
			set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
		}
		/// <summary>
		/// Gets or sets a suffix appended to a validation message when IRuleCollectionProperty validation fails.
		/// </summary>
		[Category("Formato")]
		[DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
		[Localizable(true)]
		public string MessageTemplateCollectionValidationMessageSuffix {
			get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
			set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
		}
		/// <summary>
		/// Gets or sets the name of the rule used in validation messages.
		/// </summary>
		[Localizable(true)]
		public string Name {
			get { return GetValue<string>("Name"); }
			set { SetValue<string>("Name", value); }
		}
		/// <summary>
		/// Gets or sets an individual message that is displayed to end users when this rule fails.
		/// </summary>
		[Category("Formato")]
		[Localizable(true)]
		public string CustomMessageTemplate {
			get { return GetValue<string>("CustomMessageTemplate"); }
			set { SetValue<string>("CustomMessageTemplate", value); }
		}
		/// <summary>
		/// Gets or sets a target object's type.
		/// The current rule will be checked only for the target object (see IValidator.Validate(object target...)) of this type or a derived type.
		/// </summary>
		[Category("Dati")]
		[RefreshProperties(RefreshProperties.All)]
		[TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		public Type TargetType {
			get { return GetValue<Type>("TargetType"); }
			set {
				// The shared logic runs before storing; RefreshProperties.All reloads the editor
				// grid, because other values may depend on the type.
				RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
				SetValue<Type>("TargetType", value);
			}
		}
		/// <summary>
		/// Gets or sets a value specifying how the rule's checking result should be passed to the validation subsystem.
		/// </summary>
		[Category("Comportamento")]
		[DefaultValue(ValidationResultType.Error)]
		public ValidationResultType ResultType {
			get { return GetValue<ValidationResultType>("ResultType"); }
			set { SetValue<ValidationResultType>("ResultType", value); }
		}
		/// <summary>
		/// Gets or sets the built-in and/or custom contexts for which the current rule will be applied.
		/// The value of this property can merge several custom and built-in contexts together using a CompositeValidationContext.
		/// </summary>
		[Category("Comportamento")]
		[TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		public string TargetContextIDs {
			// This may hold several contexts merged together, so parse it with the converter
			// rather than treating it as one ID.
			get { return GetValue<string>("TargetContextIDs"); }
			set { SetValue<string>("TargetContextIDs", value); }
		}
		/// <summary>
		/// Gets or sets whether checking results should be inverted when they are passed to the validation module.
		/// E.g., when the InvertResult property is set to true, the "NotEmpty" rule is checked as an "IsEmpty" rule.
		/// </summary>
		[Category("Comportamento")]
		[DefaultValue(false)]
		public bool InvertResult {
			// When true, the result is reversed: a filled value then fails the rule.
			get { return GetValue<bool>("InvertResult"); }
			set { SetValue<bool>("InvertResult", value); }
		}

		#region IModelRuleBase Members
		/// <summary>
		/// Gets or sets the error message template. 
		/// </summary>
		[Localizable(true)]
		[DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty.")]
		[Category("Formato")]
		public string MessageTemplateSkipNullOrEmptyValues {
			get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
			set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
		}
		/// <summary>
		/// Gets or sets the error message template used when the target object does not satisfy the target criteria. 
		/// The "{Id}" Id element represents the value of the RuleBase.Id property. 
		/// </summary>
		[Localizable(true)]
		[DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
		[Category("Formato")]
		public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
			get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
			set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
		}
		/// <summary>
		/// Gets or sets a criteria string used to check if the rule must be applied for the target object. 
		/// This criteria is used because rules are applied for all the target objects which satisfy the TargetType property value.
		/// </summary>
		[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
		[Category("Comportamento")]
		public string TargetCriteria {
			get {
				// Criteria text is stored as given and is only checked when rules are evaluated.
				return GetValue<string>("TargetCriteria");
			}
			set {
				SetValue<string>("TargetCriteria", value);
			}
		}
		#endregion
		#region ICalculatedModelErrorMessageTemplate<string, ModelRuleRequiredField> Members
		/// <summary>
		/// Root must implement IModelApplicationValidation, or the cast throws; a node that is not
		/// attached to an application model cannot compute this default.
		/// </summary>
		public string GetMessageTemplateMustNotBeEmptyCalculator() {
			// Falls back to the application-wide RuleRequiredField default template, so this rule
			// shows the shared text until MessageTemplateMustNotBeEmpty is set on the node itself.
			return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleRequiredField.MessageTemplateMustNotBeEmpty;
		}
		/// <summary>
		/// Static form of the calculator, called with the node; the node must be a
		/// ModelRuleRequiredField, or the cast throws InvalidCastException.
		/// </summary>
		public static object GetStaticMessageTemplateMustNotBeEmptyCalculator(ModelNode node) {
			return ((ModelRuleRequiredField)node).GetMessageTemplateMustNotBeEmptyCalculator();
		}
		#endregion
		#region IModelMessageTemplateRuleCollectionProperty Members
		/// <summary>
		/// Default for the collection-criteria message, taken from the shared RuleRequiredField
		/// templates rather than from this node's DefaultValue attribute.
		/// </summary>
		public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
			// The defaults node is cast to the collection-template interface, because the
			// required-field defaults carry the collection messages through that interface.
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleRequiredField).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
			return ((ModelRuleRequiredField)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
		}
		/// <summary>
		/// Default for the collection suffix, taken from the same shared RuleRequiredField
		/// templates.
		/// </summary>
		public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleRequiredField).MessageTemplateCollectionValidationMessageSuffix;
		}
		public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
			return ((ModelRuleRequiredField)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
		}
		#endregion
		
		#region IModelRuleBase Members
		/// <summary>
		/// Name is computed by the shared rule logic, so an unset Name still yields a value for
		/// validation messages.
		/// </summary>
		public string GetNameCalculator() {
		    return RuleBasePropertiesLogic.Get_Name(this);
		}
		public static object GetStaticNameCalculator(ModelNode node) {
			return ((ModelRuleRequiredField)node).GetNameCalculator();
		}
		#endregion
		
		#region ICalculatedModelErrorMessageTemplate<string, IModelMessageTemplateRuleBase> Members
		public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
			// The skip-empty and target-criteria defaults come from the RuleRequiredField
			// templates, cast to IModelMessageTemplateRuleBase.
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleRequiredField).MessageTemplateSkipNullOrEmptyValues;
		}
		public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
			return ((ModelRuleRequiredField)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
		}
		public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleRequiredField).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
			return ((ModelRuleRequiredField)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
		}
		#endregion
		/// <summary>
		/// Explicit implementation that routes the rule Id to the model node Id, so both always
		/// hold the same value.
		/// </summary>
		string IRuleBaseProperties.Id {
			get { return base.Id; }
			set { base.Id = value; }
		}
	}
}
