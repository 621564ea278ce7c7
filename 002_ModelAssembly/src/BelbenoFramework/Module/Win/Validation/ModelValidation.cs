/*
 * Defines Application Model node classes for validation settings: two rule nodes, a typed list of
 * validation contexts and its items, and the nodes that hold default error message templates.
 * Every property stores its value in the node under a string key through GetValue and SetValue,
 * and attributes supply editor categories, defaults, converters and localizability. The
 * "Get...Calculator" methods read fallback message templates from the application's
 * Validation.ErrorMessageTemplates node, which ModelValidationDefaultErrorMessageTemplates exposes
 * as named child nodes. Each static counterpart takes a ModelNode, casts it to its own class and
 * forwards the call. Each class also has a static "_CreateNode" factory that builds an instance
 * from a ModelNodeInfo and a node id.
 */
using System;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win.Core.ModelEditor;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Validation;
using System.ComponentModel;


namespace BelbenoFramework.Module.Win.Validation {
    /// <summary>
    /// Model node for a rule requiring that a combination of properties be unique; besides its own
    /// members it carries search-object, collection-property and base-rule settings, grouped into
    /// regions named after the interfaces they satisfy.
    /// </summary>
    public class ModelRuleCombinationOfPropertiesIsUnique : ModelNode, IModelRuleCombinationOfPropertiesIsUnique {
        #region IModelRuleCombinationOfPropertiesIsUnique Members

        [Category("Dati")]
        public string TargetProperties {
            // The string key passed to GetValue and SetValue must match the property name exactly,
            // because the node stores and looks up values by that key; a mismatch would read and
            // write a different, unrelated value.
            get { return GetValue<string>("TargetProperties"); }
            set { SetValue<string>("TargetProperties", value); }
        }
        /// <summary>
        /// The {FormattedTargetProperties} placeholder names the property whose value fills the
        /// template; GetMessageTemplateCombinationOfPropertiesMustBeUniqueCalculator below reads
        /// the application-wide default from the templates node.
        /// </summary>
        [Localizable(true)]
        [DefaultValue("Combination of the following properties must be unique: {FormattedTargetProperties}.")]
        [Category("Formato")]
        public string MessageTemplateCombinationOfPropertiesMustBeUnique {
            get { return GetValue<string>("MessageTemplateCombinationOfPropertiesMustBeUnique"); }
            set { SetValue<string>("MessageTemplateCombinationOfPropertiesMustBeUnique", value); }
        }
        #endregion

        #region IModelRuleSearchObject Members

        /// <summary>
        /// With the defaults, the separator is a comma plus a space and the per-object format is
        /// "{0}", a positional composite-format placeholder.
        /// </summary>
        [Category("Formato")]
        [DefaultValue(", ")]
        [Localizable(true)]
        public string FoundObjectMessagesSeparator {
            get { return GetValue<string>("FoundObjectMessagesSeparator"); }
            set { SetValue<string>("FoundObjectMessagesSeparator", value); }
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("{0}")]
        public string FoundObjectMessageFormat {
            get { return GetValue<string>("FoundObjectMessageFormat"); }
            set { SetValue<string>("FoundObjectMessageFormat", value); }
        }
        /// <summary>
        /// Defaults to BeforeTransaction; the value is stored as the enum type, so GetValue and
        /// SetValue use the same type argument.
        /// </summary>
        [DefaultValue(CriteriaEvaluationBehavior.BeforeTransaction), Category("Comportamento")]
        public CriteriaEvaluationBehavior CriteriaEvaluationBehavior {
            get { return GetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior"); }
            set { SetValue<CriteriaEvaluationBehavior>("CriteriaEvaluationBehavior", value); }
        }
        [Category("Comportamento")]
        public bool IncludeCurrentObject {
            get { return GetValue<bool>("IncludeCurrentObject"); }
            set { SetValue<bool>("IncludeCurrentObject", value); }
        }
        [Localizable(true)]
        [DefaultValue("The following objects are found: "), Category("Formato")]
        public string MessageTemplateFoundObjects {
            get { return GetValue<string>("MessageTemplateFoundObjects"); }
            set { SetValue<string>("MessageTemplateFoundObjects", value); }
        }
        #endregion

        #region IModelRuleCollectionProperty Members
        /// <summary>
        /// StringToTypeConverter lets the editor show and accept the owner Type as text while the
        /// node stores a Type.
        /// </summary>
        [Category("Dati")]
        [TypeConverter(typeof(StringToTypeConverter))]
        public Type TargetCollectionOwnerType {
            get { return GetValue<Type>("TargetCollectionOwnerType"); }
            set { SetValue<Type>("TargetCollectionOwnerType", value); }
        }
        [Category("Dati")]
        public string TargetCollectionPropertyName {
            get { return GetValue<string>("TargetCollectionPropertyName"); }
            set {
                // The logic hook runs before SetValue, so it sees the node still holding the
                // previous collection property name; storing first would change what the hook
                // observes.
                RuleCollectionPropertyPropertiesLogic.BeforeSet_TargetCollectionPropertyName(this, value);
                SetValue<string>("TargetCollectionPropertyName", value);
            }
        }
        /// <summary>
        /// The placeholders in braces name the Id and the two collection properties above, so the
        /// text refers to whatever those hold when the message is produced.
        /// </summary>
        [DefaultValue("The \"{Id}\" rule was not checked because the target is not an element of the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection.")]
        [Localizable(true)]
        [Category("Formato")]
        public string MessageTemplateTargetDoesNotSatisfyCollectionCriteria {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyCollectionCriteria", value); }
        }
        [DefaultValue("(For the \"{TargetCollectionOwnerType}.{TargetCollectionPropertyName}\" collection elements)."), Category("Formato")]
        [Localizable(true)]
        public string MessageTemplateCollectionValidationMessageSuffix {
            get { return GetValue<string>("MessageTemplateCollectionValidationMessageSuffix"); }
            set { SetValue<string>("MessageTemplateCollectionValidationMessageSuffix", value); }
        }
        #endregion

        #region IModelRuleBase Members

        /// <summary>
        /// Name has no DefaultValue attribute; GetNameCalculator further down derives a name
        /// through RuleBasePropertiesLogic.Get_Name.
        /// </summary>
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
        /// <summary>
        /// RefreshProperties.All makes the property grid re-read every property after TargetType
        /// changes, and the converter supplies the list of selectable target types.
        /// </summary>
        [RefreshProperties(RefreshProperties.All), Category("Dati"),
        TypeConverter(typeof(DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter))]
        public Type TargetType {
            get { return GetValue<Type>("TargetType"); }
            set {
                // As with the collection property name, the logic hook runs before the new Type is
                // stored, so it still sees the old one.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }

        /// <summary>
        /// Defaults to Error; the category strings used throughout group properties in the model
        /// editor.
        /// </summary>
        [Category("Comportamento")]
        [DefaultValue(ValidationResultType.Error)]
        public ValidationResultType ResultType {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }

        /// <summary>
        /// The contexts are kept as one string, and the converter offers the default validation
        /// contexts as choices in the editor.
        /// </summary>
        [Category("Comportamento"),
        TypeConverter(typeof(DevExpress.Persistent.Validation.DefaultValidationContextsConverter))]
        public string TargetContextIDs {
            get { return GetValue<string>("TargetContextIDs"); }
            set { SetValue<string>("TargetContextIDs", value); }
        }

        /// <summary>
        /// InvertResult defaults to false and SkipNullOrEmptyValues to true; the skip flag pairs
        /// with MessageTemplateSkipNullOrEmptyValues below.
        /// </summary>
        [DefaultValue(false), Category("Comportamento")]
        public bool InvertResult {
            get { return GetValue<bool>("InvertResult"); }
            set { SetValue<bool>("InvertResult", value); }
        }
        [DefaultValue(true), Category("Comportamento")]
        public bool SkipNullOrEmptyValues {
            get { return GetValue<bool>("SkipNullOrEmptyValues"); }
            set { SetValue<bool>("SkipNullOrEmptyValues", value); }
        }
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Category("Formato")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }
        /// <summary>
        /// The Editor attribute names the Windows model editor's criteria control by its
        /// assembly-qualified name as a UITypeEditor, so the criteria string is edited through that
        /// control while the node stores plain text.
        /// </summary>
        [Category("Comportamento"),
        Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
        public string TargetCriteria {
            get { return GetValue<string>("TargetCriteria"); }
            set { SetValue<string>("TargetCriteria", value); }
        }
        #endregion

        /// <summary>
        /// Only forwards the node info and id to ModelNode; all state lives in the node's value
        /// store.
        /// </summary>
        public ModelRuleCombinationOfPropertiesIsUnique(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) {
        }
        /// <summary>
        /// Static factory with the signature the model uses to create nodes; it returns the base
        /// ModelNode type.
        /// </summary>
        public static ModelNode ModelRuleCombinationOfPropertiesIsUnique_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelRuleCombinationOfPropertiesIsUnique(nodeInfo, nodeId);
        }

        /// <summary>
        /// Resolves the default templates node on every access, without caching: the model Root is
        /// cast to IModelApplicationValidation and Validation.ErrorMessageTemplates to the extender
        /// interface. Either direct cast throws InvalidCastException if the model does not
        /// implement that interface.
        /// </summary>
        private IModelValidationDefaultErrorMessageTemplatesExtender ErrorMessageTemplatesExtender {
            get { return (IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates; }
        }

        /// <summary>
        /// Reads the combination-specific template from the RuleCombinationOfPropertiesIsUnique
        /// child of the templates node, not from a shared base node.
        /// </summary>
        public string GetMessageTemplateCombinationOfPropertiesMustBeUniqueCalculator() {
            return ErrorMessageTemplatesExtender.RuleCombinationOfPropertiesIsUnique.MessageTemplateCombinationOfPropertiesMustBeUnique;
        }
        /// <summary>
        /// The static form casts the node directly, so passing any other node type throws
        /// InvalidCastException; it returns object so every static calculator shares one signature.
        /// </summary>
        public static object GetStaticMessageTemplateCombinationOfPropertiesMustBeUniqueCalculator(ModelNode node) {
            return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateCombinationOfPropertiesMustBeUniqueCalculator();
        }
        /// <summary>
        /// Casts the combination template node to the search-object template interface to reach
        /// MessageTemplateFoundObjects, so that node must implement it or the cast throws.
        /// </summary>
        public string GetMessageTemplateFoundObjectsCalculator() {
            return ((IModelMessageTemplateRuleSearchObject)ErrorMessageTemplatesExtender.RuleCombinationOfPropertiesIsUnique).MessageTemplateFoundObjects;
        }
        public static object GetStaticMessageTemplateFoundObjectsCalculator(ModelNode node) {
            return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateFoundObjectsCalculator();
        }
        /// <summary>
        /// Same pattern through the collection-property template interface: the collection-criteria
        /// template also comes from the combination-specific node.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)ErrorMessageTemplatesExtender.RuleCombinationOfPropertiesIsUnique).MessageTemplateTargetDoesNotSatisfyCollectionCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator(ModelNode node) {
            return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateTargetDoesNotSatisfyCollectionCriteriaCalculator();
        }
        /// <summary>
        /// Reads the collection message suffix from the combination-specific node through the
        /// collection-property template interface.
        /// </summary>
        public string GetMessageTemplateCollectionValidationMessageSuffixCalculator() {
            return ((IModelMessageTemplateRuleCollectionProperty)ErrorMessageTemplatesExtender.RuleCombinationOfPropertiesIsUnique).MessageTemplateCollectionValidationMessageSuffix;
        }
        public static object GetStaticMessageTemplateCollectionValidationMessageSuffixCalculator(ModelNode node) {
            return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateCollectionValidationMessageSuffixCalculator();
        }
        /// <summary>
        /// Delegates name computation to RuleBasePropertiesLogic.Get_Name, passing this node so the
        /// result depends on its current values.
        /// </summary>
        public string GetNameCalculator() {
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node) {
            return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetNameCalculator();
        }
        /// <summary>
        /// The base-rule templates for this rule are also taken from the combination-specific node,
        /// cast to the base template interface, rather than from the RuleBase node.
        /// </summary>
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            return ((IModelMessageTemplateRuleBase)ErrorMessageTemplatesExtender.RuleCombinationOfPropertiesIsUnique).MessageTemplateSkipNullOrEmptyValues;
        }
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        /// <summary>
        /// Same cast as above, returning the target-criteria template of the combination-specific
        /// node.
        /// </summary>
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            return ((IModelMessageTemplateRuleBase)ErrorMessageTemplatesExtender.RuleCombinationOfPropertiesIsUnique).MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelRuleCombinationOfPropertiesIsUnique)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        /// <summary>
        /// Explicit implementation that maps IRuleBaseProperties.Id onto the node's own Id, so
        /// reading or writing through that interface reads or changes the node id itself.
        /// </summary>
        string DevExpress.Persistent.Validation.IRuleBaseProperties.Id {
            get { return Id; }
            set { Id = value; }
        }
    }

    /// <summary>
    /// Model node for a rule carrying only base-rule settings; unlike the combination rule, its
    /// fallback templates come from the shared RuleBase template node.
    /// </summary>
    public class ModelIsValidKpiCriteriaCodeRule : ModelNode, IModelIsValidKpiCriteriaCodeRule {
        #region IModelRuleBase Members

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
        [RefreshProperties(RefreshProperties.All), Category("Dati"),
        TypeConverter(typeof(DevExpress.Persistent.Validation.RuleBasePropertiesTargetTypeConverter))]
        public Type TargetType {
            get { return GetValue<Type>("TargetType"); }
            set {
                // The hook runs before storage here too, keeping the same order as the combination
                // rule.
                RuleBasePropertiesLogic.BeforeSet_TargetType(this, value);
                SetValue<Type>("TargetType", value);
            }
        }

        [Category("Comportamento")]
        [DefaultValue(ValidationResultType.Error)]
        public ValidationResultType ResultType {
            get { return GetValue<ValidationResultType>("ResultType"); }
            set { SetValue<ValidationResultType>("ResultType", value); }
        }

        [Category("Comportamento"),
        TypeConverter(typeof(DevExpress.Persistent.Validation.DefaultValidationContextsConverter))]
        public string TargetContextIDs {
            get { return GetValue<string>("TargetContextIDs"); }
            set { SetValue<string>("TargetContextIDs", value); }
        }

        [DefaultValue(false), Category("Comportamento")]
        public bool InvertResult {
            get { return GetValue<bool>("InvertResult"); }
            set { SetValue<bool>("InvertResult", value); }
        }
        [DefaultValue(true), Category("Comportamento")]
        public bool SkipNullOrEmptyValues {
            get { return GetValue<bool>("SkipNullOrEmptyValues"); }
            set { SetValue<bool>("SkipNullOrEmptyValues", value); }
        }
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Category("Formato")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }
        /// <summary>
        /// Same criteria editor as the combination rule; the criteria remain a stored string.
        /// </summary>
        [Category("Comportamento"),
        Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(System.Drawing.Design.UITypeEditor))]
        public string TargetCriteria {
            get { return GetValue<string>("TargetCriteria"); }
            set { SetValue<string>("TargetCriteria", value); }
        }
        #endregion

        public ModelIsValidKpiCriteriaCodeRule(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelIsValidKpiCriteriaCodeRule_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelIsValidKpiCriteriaCodeRule(nodeInfo, nodeId);
        }

        /// <summary>
        /// Same resolution of the templates node as the combination rule, with the same cast
        /// failure if the model lacks the interfaces.
        /// </summary>
        private IModelValidationDefaultErrorMessageTemplatesExtender ErrorMessageTemplatesExtender {
            get { return (IModelValidationDefaultErrorMessageTemplatesExtender)((IModelApplicationValidation)Root).Validation.ErrorMessageTemplates; }
        }

        /// <summary>
        /// Name derivation is shared with the combination rule through
        /// RuleBasePropertiesLogic.Get_Name.
        /// </summary>
        public string GetNameCalculator() {
            return RuleBasePropertiesLogic.Get_Name(this);
        }
        public static object GetStaticNameCalculator(ModelNode node) {
            return ((ModelIsValidKpiCriteriaCodeRule)node).GetNameCalculator();
        }
        public string GetMessageTemplateSkipNullOrEmptyValuesCalculator() {
            // Reads RuleBase directly from the extender, with no interface cast, because RuleBase
            // is already typed as the base template interface.
            return ErrorMessageTemplatesExtender.RuleBase.MessageTemplateSkipNullOrEmptyValues;
        }
        /// <summary>
        /// Direct cast: calling this with a node of another class throws InvalidCastException.
        /// </summary>
        public static object GetStaticMessageTemplateSkipNullOrEmptyValuesCalculator(ModelNode node) {
            return ((ModelIsValidKpiCriteriaCodeRule)node).GetMessageTemplateSkipNullOrEmptyValuesCalculator();
        }
        public string GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator() {
            // Returns the target-criteria template from the shared RuleBase node.
            return ErrorMessageTemplatesExtender.RuleBase.MessageTemplateTargetDoesNotSatisfyTargetCriteria;
        }
        public static object GetStaticMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator(ModelNode node) {
            return ((ModelIsValidKpiCriteriaCodeRule)node).GetMessageTemplateTargetDoesNotSatisfyTargetCriteriaCalculator();
        }
        /// <summary>
        /// Maps IRuleBaseProperties.Id onto the node id, as in the combination rule.
        /// </summary>
        string DevExpress.Persistent.Validation.IRuleBaseProperties.Id {
            get { return Id; }
            set { Id = value; }
        }
    }

    /// <summary>
    /// Typed list node whose elements are validation context nodes; it adds only a constructor and
    /// a factory to ModelNodeList.
    /// </summary>
    public class ModelValidationContexts : ModelNodeList<IModelValidationContext>, IModelValidationContexts {
        public ModelValidationContexts(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelValidationContexts_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelValidationContexts(nodeInfo, nodeId);
        }
    }

    /// <summary>
    /// Model node for one validation context: a localizable caption and an in-place validation flag
    /// that defaults to false.
    /// </summary>
    public class ModelValidationContext : ModelNode, IModelValidationContext {
        #region IModelValidationContext Members

        [Localizable(true)]
        public string Caption {
            get { return GetValue<string>("Caption"); }
            set { SetValue<string>("Caption", value); }
        }
        [DefaultValue(false)]
        public bool AllowInplaceValidation {
            get { return GetValue<bool>("AllowInplaceValidation"); }
            set { SetValue<bool>("AllowInplaceValidation", value); }
        }
        #endregion

        public ModelValidationContext(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId)
        {
        }
        public static ModelNode ModelValidationContext_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelValidationContext(nodeInfo, nodeId);
        }
        /// <summary>
        /// Explicit mapping of the context's interface Id onto the node id, so both names refer to
        /// the same value.
        /// </summary>
        string IModelValidationContext.Id {
            get { return Id; }
            set { Id = value; }
        }
    }

    /// <summary>
    /// Implements both the templates interface and the extender interface, so when this class is
    /// the Validation.ErrorMessageTemplates node the casts in the rule nodes'
    /// ErrorMessageTemplatesExtender succeed. Each property fetches a child node by name through
    /// the indexer and casts it.
    /// </summary>
    public class ModelValidationDefaultErrorMessageTemplates : ModelNode, IModelValidationDefaultErrorMessageTemplates, IModelValidationDefaultErrorMessageTemplatesExtender {
        #region IModelValidationDefaultErrorMessageTemplates Members

        public IModelMessageTemplateRuleBase RuleBase {
            // The indexer key must match the child node name; if a child with that name exists but
            // does not implement the interface, the direct cast throws InvalidCastException.
            get { return (IModelMessageTemplateRuleBase)this["RuleBase"]; }
        }
        public IModelMessageTemplateRuleCollectionProperty RuleCollectionProperty {
            get { return (IModelMessageTemplateRuleCollectionProperty)this["RuleCollectionProperty"]; }
        }
        public IModelMessageTemplateRuleRequiredField RuleRequiredField {
            get { return (IModelMessageTemplateRuleRequiredField)this["RuleRequiredField"]; }
        }
        public IModelMessageTemplateRuleFromBoolProperty RuleFromBoolProperty {
            get { return (IModelMessageTemplateRuleFromBoolProperty)this["RuleFromBoolProperty"]; }
        }
        public IModelMessageTemplateRuleRange RuleRange {
            get { return (IModelMessageTemplateRuleRange)this["RuleRange"]; }
        }
        public IModelMessageTemplateRuleValueComparison RuleValueComparison {
            get { return (IModelMessageTemplateRuleValueComparison)this["RuleValueComparison"]; }
        }
        public IModelMessageTemplateRuleStringComparison RuleStringComparison {
            get { return (IModelMessageTemplateRuleStringComparison)this["RuleStringComparison"]; }
        }
        public IModelMessageTemplateRuleRegularExpression RuleRegularExpression {
            get { return (IModelMessageTemplateRuleRegularExpression)this["RuleRegularExpression"]; }
        }
        public IModelMessageTemplateRuleCriteria RuleCriteria {
            get { return (IModelMessageTemplateRuleCriteria)this["RuleCriteria"]; }
        }
        public IModelMessageTemplateRuleSearchObject RuleSearchObject {
            get { return (IModelMessageTemplateRuleSearchObject)this["RuleSearchObject"]; }
        }
        public IModelMessageTemplateRuleObjectExists RuleObjectExists {
            get { return (IModelMessageTemplateRuleObjectExists)this["RuleObjectExists"]; }
        }
        public IModelMessageTemplateRuleUniqueValue RuleUniqueValue {
            get { return (IModelMessageTemplateRuleUniqueValue)this["RuleUniqueValue"]; }
        }
        public IModelMessageTemplateRuleIsReferenced RuleIsReferenced {
            get { return (IModelMessageTemplateRuleIsReferenced)this["RuleIsReferenced"]; }
        }
        /// <summary>
        /// The combination rule's calculators read this child and cast it to the search-object,
        /// collection-property and base template interfaces, so the node behind it must implement
        /// all of them.
        /// </summary>
        public IModelMessageTemplateRuleCombinationOfPropertiesIsUnique RuleCombinationOfPropertiesIsUnique {
            get { return (IModelMessageTemplateRuleCombinationOfPropertiesIsUnique)this["RuleCombinationOfPropertiesIsUnique"]; }
        }
        #endregion

        public ModelValidationDefaultErrorMessageTemplates(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelValidationDefaultErrorMessageTemplates_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelValidationDefaultErrorMessageTemplates(nodeInfo, nodeId);
        }
    }

    /// <summary>
    /// Template node holding the two base-rule messages; when it is the RuleBase child, the
    /// calculators of the rule that reads RuleBase return its values.
    /// </summary>
    public class ModelMessageTemplateRuleBase : ModelNode, IModelMessageTemplateRuleBase {
        #region IModelMessageTemplateRuleBase Members

        /// <summary>
        /// Its default text is identical to the rule-level default for the same property, so an
        /// unchanged rule and an unchanged template node yield the same message.
        /// </summary>
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because one of the target properties is empty."), Category("Formato")]
        public string MessageTemplateSkipNullOrEmptyValues {
            get { return GetValue<string>("MessageTemplateSkipNullOrEmptyValues"); }
            set { SetValue<string>("MessageTemplateSkipNullOrEmptyValues", value); }
        }
        [Category("Formato")]
        [Localizable(true)]
        [DefaultValue("The \"{Id}\" rule was not checked because the target object does not satisfy rule's target criteria.")]
        public string MessageTemplateTargetDoesNotSatisfyTargetCriteria {
            get { return GetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria"); }
            set { SetValue<string>("MessageTemplateTargetDoesNotSatisfyTargetCriteria", value); }
        }
        #endregion

        /// <summary>
        /// Only forwards the node info and id to ModelNode, like the other constructors.
        /// </summary>
        public ModelMessageTemplateRuleBase(ModelNodeInfo nodeInfo, string nodeId)
            : base(nodeInfo, nodeId) {
        }
        public static ModelNode ModelMessageTemplateRuleBase_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
            return new ModelMessageTemplateRuleBase(nodeInfo, nodeId);
        }
    }
}
