/*
 * Defines two model nodes for validation rules: one for unique-value rules and one for
 * is-referenced rules. Apart from the explicit Id, each property keeps its value in the ModelNode
 * base through GetValue/SetValue, keyed by a string equal to the property name. Each class has a
 * static factory that wraps the constructor. Paired Get...Calculator methods read the matching
 * template from the application root's Validation.ErrorMessageTemplates, each through a static
 * wrapper that takes a plain ModelNode. Three setters run a
 * RuleBase/RuleCollectionProperty/RulePropertyValue "BeforeSet_" hook before storing, so that
 * logic sees the incoming value while the old one is still stored.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;
using DevExpress.Persistent.Validation;

	/// <summary>
	/// Model node for a unique-value rule. It has no fields of its own: all state lives in the
	/// ModelNode base, so two instances with the same nodeInfo and nodeId differ only in what
	/// GetValue/SetValue hold for them. Attribute defaults and categories describe the properties
	/// to designers such as a property grid.
	/// </summary>
	public class ModelRuleUniqueValue : DevExpress.ExpressApp.Model.Core.ModelNode, IModelRuleUniqueValue {
		public ModelRuleUniqueValue(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId){}
		/// <summary>
		/// A static factory whose parameters match the constructor's, so it can be referenced as a
		/// method and called without an existing instance; it adds no logic and returns the new
		/// node typed as the ModelNode base.
		/// </summary>
		public static DevExpress.ExpressApp.Model.Core.ModelNode ModelRuleUniqueValue_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId){
			return new ModelRuleUniqueValue(nodeInfo, nodeId);
		}
		#region ModelClass.FoundObjectMessageFormat
		
		/// <summary>
		/// DefaultValue only declares the default to designers and serializers; it does not assign
		/// anything, so what the getter returns before a set depends on GetValue in the base. The
		/// "{0}" is a composite-format slot, unlike the named-brace placeholders used in the
		/// message templates.
		/// </summary>
		[DefaultValue("{0}")]
		[Localizable(true)]
		[Category("Formato")]
		public string FoundObjectMessageFormat {
			// The string key must stay identical to the one in the setter. If the property is
			// renamed and only one key is updated, reads and writes go to different stored
			// entries.
			get { return GetValue<string>("FoundObjectMessageFormat"); }
			set { SetValue<string>("FoundObjectMessageFormat", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateMustBeUnique
		/// <summary>
		/// Walks from this node to the application root, casts it to IModelApplicationValidation,
		/// takes Validation.ErrorMessageTemplates, casts that to the defaults extender, and returns
		/// RuleUniqueValue.MessageTemplateMustBeUnique. If Root does not implement the interface,
		/// the explicit cast throws InvalidCastException. A null at any step throws
		/// NullReferenceException.
		/// </summary>
		public string GetMessageTemplateMustBeUniqueCalculator(){
			return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue.MessageTemplateMustBeUnique;
		}
		/// <summary>
		/// Static adapter that casts any ModelNode to this class and returns the instance
		/// calculator's string boxed as object. Passing a node of another class throws
		/// InvalidCastException; passing null throws NullReferenceException when the method is
		/// called.
		/// </summary>
		public static object GetStaticMessageTemplateMustBeUniqueCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleUniqueValue)node).GetMessageTemplateMustBeUniqueCalculator();}
		
		/// <summary>
		/// {TargetPropertyName} is a named placeholder, appearing twice here, distinct from the
		/// positional {0} used by FoundObjectMessageFormat.
		/// </summary>
		[DefaultValue(@"There is an object with the same value specified for ""{TargetPropertyName}"". ""{TargetPropertyName}"" values must be unique.")]
		[Localizable(true)]
		[Category("Formato")]
		public string MessageTemplateMustBeUnique {
			get { return GetValue<string>("MessageTemplateMustBeUnique"); }
			set { SetValue<string>("MessageTemplateMustBeUnique", value); }
		}
		#endregion
	
		#region ModelClass.FoundObjectMessagesSeparator
		
		[DefaultValue(@", ")]
		[Localizable(true)]
		[Category("Formato")]
		public string FoundObjectMessagesSeparator {
			get { return GetValue<string>("FoundObjectMessagesSeparator"); }
			set { SetValue<string>("FoundObjectMessagesSeparator", value); }
		}
		#endregion
	
        #region ModelClass.CriteriaEvaluationBehavior

        /// <summary>
        /// The enum type and the property share the name CriteriaEvaluationBehavior, so inside this
        /// class the attribute argument and the generic arguments refer to the enum type.
        /// </summary>
        [DefaultValue(CriteriaEvaluationBehavior.BeforeTransaction)]
		[Category("Comportamento")]
		public CriteriaEvaluationBehavior CriteriaEvaluationBehavior {
			get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
			set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
		}
		#endregion
	
		#region ModelClass.IncludeCurrentObject
		
		/// <summary>
		/// No DefaultValue is declared here, unlike the neighbouring booleans, so designers have no
		/// declared default to compare against; the stored value still comes from
		/// GetValue&lt;bool&gt;.
		/// </summary>
		[Category("Comportamento")]
		public bool IncludeCurrentObject {
			get { return GetValue<bool>("IncludeCurrentObject"); }
			set { SetValue<bool>("IncludeCurrentObject", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateFoundObjects
		public string GetMessageTemplateFoundObjectsCalculator(){
			// Same root walk as the must-be-unique calculator, but the RuleUniqueValue node is
			// first cast to IModelMessageTemplateRuleSearchObject to reach
			// MessageTemplateFoundObjects, so that node must implement that interface as well.
			return ((IModelMessageTemplateRuleSearchObject)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateFoundObjects;
		}
		public static object GetStaticMessageTemplateFoundObjectsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleUniqueValue)node).GetMessageTemplateFoundObjectsCalculator();}
		
		[DefaultValue(@"The following objects are found: ")]
		[Localizable(true)]
		[Category("Formato")]
		public string MessageTemplateFoundObjects {
			get { return GetValue<string>("MessageTemplateFoundObjects"); }
			set { SetValue<string>("MessageTemplateFoundObjects", value); }
		}
		#endregion
	
		#region ModelClass.TargetCollectionOwnerType
		
		/// <summary>
		/// The converter is named by an assembly-qualified string rather than typeof, so it is
		/// resolved only at run time. If the named assembly or type cannot be loaded, the compiler
		/// will not report it.
		/// </summary>
		[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[Category("Dati")]
		public Type TargetCollectionOwnerType {
			get { return GetValue<Type>("TargetCollectionOwnerType"); }
			set { SetValue<Type>("TargetCollectionOwnerType", value); }
		}
		#endregion
	
		#region ModelClass.TargetCollectionPropertyName
		
		[Category("Dati")]
		public string TargetCollectionPropertyName {
			get { return GetValue<string>("TargetCollectionPropertyName"); }
			set {
                // The hook runs before SetValue, so it sees both this node, with the previous name
                // still stored, and the new value. If it throws, the new value is never stored.
                // Reordering the two lines would show the hook the already-changed state.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
			}
		}
		#endregion
	
		#region ModelClass.MessageTemplateTargetDoesNotSatisfyCollectionCriteria
		public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(){
			// Casts RuleUniqueValue to IModelMessageTemplateRuleCollectionProperty; the same cast
			// is used by the collection-suffix calculator below.
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleUniqueValue)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();}
		
		[DefaultValue(@"The ""{Id}"" rule was not checked because the target is not an element of the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection.")]
		[Localizable(true)]
		[Category("Formato")]
		public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
			get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
			set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateCollectionValidationMessageSuffix
		/// <summary>
		/// Same path as the calculator above, returning the suffix template instead; both depend on
		/// the RuleUniqueValue templates node implementing the collection-property interface.
		/// </summary>
		public string GetMessageTemplateCollectionValidationMessageSuffixCalculator(){
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateCollectionValidationMessageSuffix;
		}
		public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleUniqueValue)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();}
		
		[DefaultValue(@"(For the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection elements).")]
		[Localizable(true)]
		[Category("Formato")]
		public string MessageTemplateCollectionValidationMessageSuffix {
			get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
			set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
		}
		#endregion
	
		#region ModelClass.Name
		/// <summary>
		/// Unlike the template calculators, this one does not read ErrorMessageTemplates; it passes
		/// this node to RuleBasePropertiesLogic.Get_Name and returns whatever that produces.
		/// </summary>
		public string GetNameCalculator(){
			return RuleBasePropertiesLogic.Get_Name(this);
		}
		public static object GetStaticNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleUniqueValue)node).GetNameCalculator();}
		
		/// <summary>
		/// Name has no Category attribute, so a property grid shows it outside the Formato, Dati
		/// and Comportamento groups used by the other properties.
		/// </summary>
		[Localizable(true)]
		public string Name {
			get { return GetValue<string>("Name"); }
			set { SetValue<string>("Name", value); }
		}
		#endregion
	
		#region ModelClass.CustomMessageTemplate
		
		[Localizable(true)]
		[Category("Formato")]
		public string CustomMessageTemplate {
			get { return GetValue<string>("CustomMessageTemplate"); }
			set { SetValue<string>("CustomMessageTemplate", value); }
		}
		#endregion
	
		#region ModelClass.TargetType
		
		/// <summary>
		/// Besides converting between text and Type, RefreshProperties.All tells a property grid to
		/// re-query every property after TargetType changes, so displayed values that depend on the
		/// target type are refreshed.
		/// </summary>
		[TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[RefreshProperties(RefreshProperties.All)]
		[Category("Dati")]
		public Type TargetType {
			get { return GetValue<Type>("TargetType"); }
			set {
                // The hook receives the new type before it is stored, the same order as the other
                // BeforeSet hooks; an exception from it leaves the old TargetType in place.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
			}
		}
		#endregion
	
		#region ModelClass.ResultType

		/// <summary>
		/// ResultType is declared to default to Error.
		/// </summary>
		[DefaultValue(DevExpress.Persistent.Validation.ValidationResultType.Error)]
		[Category("Comportamento")]
		public DevExpress.Persistent.Validation.ValidationResultType ResultType {
			get { return GetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType"); }
			set { SetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType", value); }
		}
		#endregion
	
		#region ModelClass.TargetContextIDs
		
		/// <summary>
		/// The contexts are kept as a single string; the named converter handles its text in
		/// designers, while the getter and setter store it unchanged.
		/// </summary>
		[TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[Category("Comportamento")]
		public string TargetContextIDs {
			get { return GetValue<string>("TargetContextIDs"); }
			set { SetValue<string>("TargetContextIDs", value); }
		}
		#endregion
	
		#region ModelClass.InvertResult
		
		[DefaultValue(false)]
		[Category("Comportamento")]
		public bool InvertResult {
			get { return GetValue<bool>("InvertResult"); }
			set { SetValue<bool>("InvertResult", value); }
		}
		#endregion
	
		#region ModelClass.SkipNullOrEmptyValues
		
		/// <summary>
		/// SkipNullOrEmptyValues is declared true by default, which pairs with the "one of the
		/// target properties is empty" template below.
		/// </summary>
		[DefaultValue(true)]
		[Category("Comportamento")]
		public bool SkipNullOrEmptyValues {
			get { return GetValue<bool>("SkipNullOrEmptyValues"); }
			set { SetValue<bool>("SkipNullOrEmptyValues", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateSkipNullOrEmptyValues
		public string GetMessageTemplateSkipNullOrEmptyValuesCalculator(){
			// Reaches MessageTemplateSkipNullOrEmptyValues through IModelMessageTemplateRuleBase,
			// the interface also used for the target-criteria template.
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateSkipNullOrEmptyValues;
		}
		public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleUniqueValue)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();}
		
		[DefaultValue(@"The ""{Id}"" rule was not checked because one of the target properties is empty.")]
		[Localizable(true)]
		[Category("Formato")]
		public string MessageTemplateSkipNullOrEmptyValues {
			get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
			set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateTargetDoesNotSatisfyTargetCriteria
		public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(){
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleUniqueValue).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleUniqueValue)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();}
		
		/// <summary>
		/// The default template refers to the rule by its {Id} placeholder; that value is the node
		/// Id exposed through the explicit IRuleBaseProperties.Id below.
		/// </summary>
		[DefaultValue(@"The ""{Id}"" rule was not checked because the target object does not satisfy rule's target criteria.")]
		[Localizable(true)]
		[Category("Formato")]
		public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
			get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
			set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
		}
		#endregion
	
		#region ModelClass.TargetCriteria
		
		/// <summary>
		/// The criteria text gets a WinForms UITypeEditor named by string, so editing it in a
		/// property grid opens that control. Only a string is stored.
		/// </summary>
		[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[Category("Comportamento")]
		public string TargetCriteria {
			get { return GetValue<string>("TargetCriteria"); }
			set { SetValue<string>("TargetCriteria", value); }
		}
		#endregion
	
		#region ModelClass.TargetPropertyName
		
		[Category("Dati")]
		public string TargetPropertyName {
			get { return GetValue<string>("TargetPropertyName"); }
			set {
                // Runs the property-value hook with the new name before storing, so any check or
                // side effect happens while the old target property name is still stored.
                RulePropertyValuePropertiesLogic.BeforeSet_TargetPropertyName(this, value);
                SetValue<string>("TargetPropertyName", value);
			}
		}
		#endregion
	
	/// <summary>
	/// Explicit interface implementation that maps the rule's Id onto the node's own base Id.
	/// Reading or writing through IRuleBaseProperties therefore changes the node identity itself;
	/// no separate value is kept.
	/// </summary>
	string DevExpress.Persistent.Validation.IRuleBaseProperties.Id {
		get { return base.Id; }
		set { base.Id = value; }
	}
	}
	/// <summary>
	/// Model node for an is-referenced rule, built the same way as ModelRuleUniqueValue. Its
	/// calculators read the RuleIsReferenced templates node instead, and it exposes
	/// ReferencePropertyName and LooksFor. The shared members repeat the same keys and hooks, so
	/// edits to one class usually need to be mirrored in the other.
	/// </summary>
	public class ModelRuleIsReferenced : DevExpress.ExpressApp.Model.Core.ModelNode, IModelRuleIsReferenced {
		public ModelRuleIsReferenced(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId){}
		/// <summary>
		/// Factory wrapping the constructor, used the same way as ModelRuleUniqueValue_CreateNode.
		/// </summary>
		public static DevExpress.ExpressApp.Model.Core.ModelNode ModelRuleIsReferenced_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId){
			return new ModelRuleIsReferenced(nodeInfo, nodeId);
		}
		#region ModelClass.ReferencePropertyName
		
		/// <summary>
		/// The referencing property is stored as a plain name string; nothing in this class checks
		/// it against LooksFor.
		/// </summary>
		[Category("Dati")]
		public string ReferencePropertyName {
			get { return GetValue<string>("ReferencePropertyName"); }
			set { SetValue<string>("ReferencePropertyName", value); }
		}
		#endregion
	
		#region ModelClass.LooksFor
		
		/// <summary>
		/// LooksFor is a Type stored in the node and edited through the same string-to-type
		/// converter as TargetCollectionOwnerType.
		/// </summary>
		[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[Category("Dati")]
		public Type LooksFor {
			get { return GetValue<Type>("LooksFor"); }
			set { SetValue<Type>("LooksFor", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateMustBeReferenced
		public string GetMessageTemplateMustBeReferencedCalculator(){
			// Same root walk as in the unique-value class, ending at
			// RuleIsReferenced.MessageTemplateMustBeReferenced; {TargetObject} in the default is a
			// named placeholder.
			return ((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced.MessageTemplateMustBeReferenced;
		}
		/// <summary>
		/// Casts to ModelRuleIsReferenced, so passing a ModelRuleUniqueValue here throws
		/// InvalidCastException even though the two classes share members.
		/// </summary>
		public static object GetStaticMessageTemplateMustBeReferencedCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleIsReferenced)node).GetMessageTemplateMustBeReferencedCalculator();}
		
		[Localizable(true)]
		[DefaultValue(@"The ""{TargetObject}"" object must be referenced.")]
		[Category("Formato")]
		public string MessageTemplateMustBeReferenced {
			get { return GetValue<string>("MessageTemplateMustBeReferenced"); }
			set { SetValue<string>("MessageTemplateMustBeReferenced", value); }
		}
		#endregion
	
		#region ModelClass.FoundObjectMessagesSeparator
		
		/// <summary>
		/// Attribute order differs from the unique-value class but has no effect; the declared
		/// default separator is ", ".
		/// </summary>
		[Localizable(true)]
		[DefaultValue(@", ")]
		[Category("Formato")]
		public string FoundObjectMessagesSeparator {
			get { return GetValue<string>("FoundObjectMessagesSeparator"); }
			set { SetValue<string>("FoundObjectMessagesSeparator", value); }
		}
		#endregion
	
		#region ModelClass.FoundObjectMessageFormat
		
		[Localizable(true)]
		[DefaultValue(@"{0}")]
		[Category("Formato")]
		public string FoundObjectMessageFormat {
			get { return GetValue<string>("FoundObjectMessageFormat"); }
			set { SetValue<string>("FoundObjectMessageFormat", value); }
		}
		#endregion
	
        #region ModelClass.CriteriaEvaluationBehavior

        [DefaultValue(CriteriaEvaluationBehavior.BeforeTransaction)]
		[Category("Comportamento")]
		public CriteriaEvaluationBehavior CriteriaEvaluationBehavior {
			get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
			set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
		}
		#endregion
	
		#region ModelClass.IncludeCurrentObject
		
		[Category("Comportamento")]
		public bool IncludeCurrentObject {
			get { return GetValue<bool>("IncludeCurrentObject"); }
			set { SetValue<bool>("IncludeCurrentObject", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateFoundObjects
		public string GetMessageTemplateFoundObjectsCalculator(){
			// Requires the RuleIsReferenced templates node to implement
			// IModelMessageTemplateRuleSearchObject; otherwise the cast throws.
			return ((IModelMessageTemplateRuleSearchObject)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateFoundObjects;
		}
		public static object GetStaticMessageTemplateFoundObjectsCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleIsReferenced)node).GetMessageTemplateFoundObjectsCalculator();}
		
		[Localizable(true)]
		[DefaultValue(@"The following objects are found: ")]
		[Category("Formato")]
		public string MessageTemplateFoundObjects {
			get { return GetValue<string>("MessageTemplateFoundObjects"); }
			set { SetValue<string>("MessageTemplateFoundObjects", value); }
		}
		#endregion
	
		#region ModelClass.TargetCollectionOwnerType
		
		[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverter, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[Category("Dati")]
		public Type TargetCollectionOwnerType {
			get { return GetValue<Type>("TargetCollectionOwnerType"); }
			set { SetValue<Type>("TargetCollectionOwnerType", value); }
		}
		#endregion
	
		#region ModelClass.TargetCollectionPropertyName
		
		[Category("Dati")]
		public string TargetCollectionPropertyName {
			get { return GetValue<string>("TargetCollectionPropertyName"); }
			set {
                // As in the other class, the collection-property hook sees the new name before
                // SetValue stores it, and a throw from it keeps the old value.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
			}
		}
		#endregion
	
		#region ModelClass.MessageTemplateTargetDoesNotSatisfyCollectionCriteria
		public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(){
			// The collection-criteria and suffix calculators both cast RuleIsReferenced to
			// IModelMessageTemplateRuleCollectionProperty.
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleIsReferenced)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();}
		
		[Localizable(true)]
		[DefaultValue(@"The ""{Id}"" rule was not checked because the target is not an element of the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection.")]
		[Category("Formato")]
		public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
			get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
			set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateCollectionValidationMessageSuffix
		public string GetMessageTemplateCollectionValidationMessageSuffixCalculator(){
			return ((IModelMessageTemplateRuleCollectionProperty)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateCollectionValidationMessageSuffix;
		}
		public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleIsReferenced)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();}
		
		[Localizable(true)]
		[DefaultValue(@"(For the ""{TargetCollectionOwnerType}.{TargetCollectionPropertyName}"" collection elements).")]
		[Category("Formato")]
		public string MessageTemplateCollectionValidationMessageSuffix {
			get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
			set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
		}
		#endregion
	
		#region ModelClass.Name
		public string GetNameCalculator(){
			// Shares RuleBasePropertiesLogic.Get_Name with the unique-value class, so both kinds
			// of rule get their Name from the same logic.
			return RuleBasePropertiesLogic.Get_Name(this);
		}
		public static object GetStaticNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleIsReferenced)node).GetNameCalculator();}
		
		[Localizable(true)]
		public string Name {
			get { return GetValue<string>("Name"); }
			set { SetValue<string>("Name", value); }
		}
		#endregion
	
		#region ModelClass.CustomMessageTemplate
		
		[Localizable(true)]
		[Category("Formato")]
		public string CustomMessageTemplate {
			get { return GetValue<string>("CustomMessageTemplate"); }
			set { SetValue<string>("CustomMessageTemplate", value); }
		}
		#endregion
	
		#region ModelClass.TargetType
		
		[TypeConverter("DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[RefreshProperties(RefreshProperties.All)]
		[Category("Dati")]
		public Type TargetType {
			get { return GetValue<Type>("TargetType"); }
			set {
                // The target-type hook runs before the store, matching the unique-value class.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
			}
		}
		#endregion
	
		#region ModelClass.ResultType

		[DefaultValue(DevExpress.Persistent.Validation.ValidationResultType.Error)]
		[Category("Comportamento")]
		public DevExpress.Persistent.Validation.ValidationResultType ResultType {
			get { return GetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType"); }
			set { SetValue<DevExpress.Persistent.Validation.ValidationResultType>("ResultType", value); }
		}
		#endregion
	
		#region ModelClass.TargetContextIDs
		
		[TypeConverter("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
		[Category("Comportamento")]
		public string TargetContextIDs {
			get { return GetValue<string>("TargetContextIDs"); }
			set { SetValue<string>("TargetContextIDs", value); }
		}
		#endregion
	
		#region ModelClass.InvertResult
		
		/// <summary>
		/// InvertResult is declared false by default.
		/// </summary>
		[DefaultValue(false)]
		[Category("Comportamento")]
		public bool InvertResult {
			get { return GetValue<bool>("InvertResult"); }
			set { SetValue<bool>("InvertResult", value); }
		}
		#endregion
	
		#region ModelClass.SkipNullOrEmptyValues
		
		[DefaultValue(true)]
		[Category("Comportamento")]
		public bool SkipNullOrEmptyValues {
			get { return GetValue<bool>("SkipNullOrEmptyValues"); }
			set { SetValue<bool>("SkipNullOrEmptyValues", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateSkipNullOrEmptyValues
		public string GetMessageTemplateSkipNullOrEmptyValuesCalculator(){
			// Reaches the skip-empty template through IModelMessageTemplateRuleBase on the
			// RuleIsReferenced node.
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateSkipNullOrEmptyValues;
		}
		public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleIsReferenced)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();}
		
		[Localizable(true)]
		[DefaultValue(@"The ""{Id}"" rule was not checked because one of the target properties is empty.")]
		[Category("Formato")]
		public string MessageTemplateSkipNullOrEmptyValues {
			get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
			set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
		}
		#endregion
	
		#region ModelClass.MessageTemplateTargetDoesNotSatisfyTargetCriteria
		public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(){
			return ((IModelMessageTemplateRuleBase)((IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates).RuleIsReferenced).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
		}
		public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {return ((ModelRuleIsReferenced)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();}
		
		[Localizable(true)]
		[DefaultValue(@"The ""{Id}"" rule was not checked because the target object does not satisfy rule's target criteria.")]
		[Category("Formato")]
		public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
			get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
			set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
		}
		#endregion
	
		#region ModelClass.TargetCriteria
		
		/// <summary>
		/// As in the other class, this Editor attribute only affects design-time editing; the
		/// criteria stay a plain stored string.
		/// </summary>
		[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[Category("Comportamento")]
		public string TargetCriteria {
			get { return GetValue<string>("TargetCriteria"); }
			set { SetValue<string>("TargetCriteria", value); }
		}
		#endregion
	
	/// <summary>
	/// Same forwarding as in ModelRuleUniqueValue: the interface Id and the node Id are one value,
	/// so renaming the rule through the interface renames the node.
	/// </summary>
	string DevExpress.Persistent.Validation.IRuleBaseProperties.Id {
		get { return base.Id; }
		set { base.Id = value; }
	}
	}
