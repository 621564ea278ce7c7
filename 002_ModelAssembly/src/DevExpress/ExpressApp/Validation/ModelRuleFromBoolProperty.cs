using System;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Validation;

namespace DevExpress.ExpressApp.Validation {
	/// <summary>
	/// Представляет правило булевских свойств.
	/// </summary>	
	public class ModelRuleFromBoolProperty : ModelNode, IModelRuleFromBoolProperty {
        /// <summary>
        /// Factory the model node system calls by name to create this node.
        /// </summary>
        public static ModelNode ModelRuleFromBoolProperty_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleFromBoolProperty(nodeInfo, nodeId);
        }
        public ModelRuleFromBoolProperty(ModelNodeInfo nodeInfo, string nodeId) 
            : base(nodeInfo, nodeId) { }
		/// <summary>
		/// Gets or sets the error message template used when the checked boolean property value is false.
		/// The "{TargetPropertyName}" element represents the value of the TargetPropertyName property.
		/// </summary>
		[DefaultValue("\"{TargetPropertyName}\" must be set to true.")]
		[Category("Formato")]
		[Localizable(true)]
		public string MessageTemplateMustBeTrue {
			get { return GetValue<string>("MessageTemplateMustBeTrue"); }
			set { SetValue<string>("MessageTemplateMustBeTrue", value); }
		}
        /// <summary>
        /// Gets or sets a list of property names whose values are used during rule validation. It's a semicolon-separated list.
        /// </summary>
		[Category("Dati")]
		public string UsedProperties {
			// Names are separated by semicolons, for example "A;B"; they list the values the rule
			// reads, beyond the target property.
			get { return GetValue<string>("UsedProperties"); }
			set { SetValue<string>("UsedProperties", value); }
		}
        /// <summary>
		/// Gets or sets the name of the checked boolean property. The current property value defines the checking result.
		/// </summary>
		[Category("Dati")]
		public string TargetPropertyName {
			get { return GetValue<string>("TargetPropertyName"); }
			set {
				// The shared logic runs before storing, as in the required-field rule.
				RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
				SetValue<string>("TargetPropertyName", value);
			}
		}
        /// <summary>
		/// Gets or sets the type of the collection's owner.
		/// </summary>
		[Category("Dati")]
		[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		public Type TargetCollectionOwnerType {
			get { return GetValue<Type>("TargetCollectionOwnerType"); }
			set { SetValue<Type>("TargetCollectionOwnerType", value); }
		}
		/// <summary>
		/// Gets or sets the property of the TargetCollectionOwnerType collection to which this rule should be applied.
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
		[DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements).")]
		[Category("Formato")]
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
		[TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[RefreshProperties(RefreshProperties.All)]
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
		[DefaultValue(ValidationResultType.Error)]
		[Category("Comportamento")]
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
			// This may hold several merged contexts; parse it with the converter.
			get { return GetValue<string>("TargetContextIDs"); }
			set { SetValue<string>("TargetContextIDs", value); }
		}
        /// <summary>
		/// Gets or sets whether checking results should be inverted when they are passed to the validation module.
		/// E.g., when the InvertResult property is set to true, the "NotEmpty" rule is checked as an "IsEmpty" rule.
		/// </summary>
		[DefaultValue(false)]
		[Category("Comportamento")]
		public bool InvertResult {
			// When true, the result is reversed, so a true value then fails the rule.
			get { return GetValue<bool>("InvertResult"); }
			set { SetValue<bool>("InvertResult", value); }
		}
        
        #region IModelRuleBase Members
		/// <summary>
		/// Gets or sets whether empty or null values are skipped (true) or checked (false).
		/// </summary>
		[Category("Comportamento")]
		[DefaultValue(true)]
		public bool SkipNullOrEmptyValues {
			// Defaults to true, unlike the required-field rule, so a null or empty target is
			// skipped and not failed.
			get { return GetValue<bool>("SkipNullOrEmptyValues"); }
			set { SetValue<bool>("SkipNullOrEmptyValues", value); }
		}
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
				return GetValue<string>("TargetCriteria");
			}
			set {
				SetValue<string>("TargetCriteria", value);
			}
		}
		#endregion
		#region ICalculatedModelErrorMessageTemplate<string, ModelRuleFromBoolProperty> Members
		public string GetMessageTemplateMustBeTrueCalculator() {
			// Falls back to the application-wide RuleFromBoolProperty default template; Root must
			// implement IModelApplicationValidation, or the cast throws.
			return ((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleFromBoolProperty.MessageTemplateMustBeTrue;
		}
		/// <summary>
		/// Static form called with the node; the node must be a ModelRuleFromBoolProperty, or the
		/// cast throws.
		/// </summary>
		public static object GetStaticMessageTemplateMustBeTrueCalculator(ModelNode node) {
			return ((ModelRuleFromBoolProperty)node).GetMessageTemplateMustBeTrueCalculator();
		}
		#endregion
        #region IModelMessageTemplateRuleCollectionProperty Members
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
			// Default for the collection-criteria message, taken from the shared
			// RuleFromBoolProperty templates through the collection-template interface.
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleFromBoolProperty).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
			return ((ModelRuleFromBoolProperty)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
		}
		public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
			// Default for the collection suffix, taken from the same shared RuleFromBoolProperty
			// templates.
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleFromBoolProperty).MessageTemplateCollectionValidationMessageSuffix;
		}
		public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
			return ((ModelRuleFromBoolProperty)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
		}
		#endregion
		
		#region IModelRuleBase Members
		public string GetNameCalculator() {
		    // Name is computed by the shared rule logic when it is not set, so messages always
		    // have a rule name.
		    return RuleBasePropertiesLogic.Get_Name(this);
		}
		public static object GetStaticNameCalculator(ModelNode node) {
			return ((ModelRuleFromBoolProperty)node).GetNameCalculator();
		}
		#endregion
		
		#region ICalculatedModelErrorMessageTemplate<string, IModelMessageTemplateRuleBase> Members
		public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
			// The skip-empty default comes from the RuleFromBoolProperty templates, cast to
			// IModelMessageTemplateRuleBase.
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleFromBoolProperty).MessageTemplateSkipNullOrEmptyValues;
		}
		public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
			return ((ModelRuleFromBoolProperty)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
		}
		public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
			// The target-criteria default comes from the same shared RuleFromBoolProperty
			// templates.
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)(((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates)).RuleFromBoolProperty).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
			return ((ModelRuleFromBoolProperty)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
		}
		#endregion
		/// <summary>
		/// Explicit implementation that keeps the rule Id equal to the model node Id.
		/// </summary>
		string IRuleBaseProperties.Id {
			get { return base.Id; }
			set { base.Id = value; }
		}
	} 
}
