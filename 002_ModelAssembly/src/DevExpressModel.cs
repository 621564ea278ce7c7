/*
 * Defines model node classes for action container view items, action containers, action links,
 * actions, disable reasons and controllers. Most properties are stored in the underlying ModelNode
 * under a string key equal to the property name, and child collections are reached through the
 * node's string indexer. Every class has a static factory taking a ModelNodeInfo and a node id, so
 * a node can be built from its metadata without naming a constructor. Computed values come in
 * pairs: an instance Get...Calculator forwards to a Get_ method on a logic class, and a static
 * variant casts a plain ModelNode to the concrete class first. The list classes hold child nodes
 * typed as action links or reasons.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Attributes;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Templates;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.QueryPanel.Model;
using DevExpress.ExpressApp.Win.Editors;
using System.ComponentModel.Design;
using DevExpress.ExpressApp.Model.DomainLogics;
using System.Drawing.Design;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.SystemModule;

/// <summary>
/// Model node for a view item that hosts an action container. Its ActionContainer link can be
/// computed by ModelActionContainerViewItemLogic through the calculator pair below, and its
/// explicit Id implementation maps the view item identity onto the node's own Id.
/// </summary>
public class ModelActionContainerViewItem : DevExpress.ExpressApp.Model.Core.ModelNode, IModelActionContainerViewItem {
    /// <summary>
    /// Passes node metadata and id straight to ModelNode. The class holds no fields of its own, so
    /// all state lives in the base node's value store and indexer.
    /// </summary>
    public ModelActionContainerViewItem(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// The category string groups this property in a property grid. The getter and setter must use
    /// the same key, "ActionContainer", or a written value would never be read back.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Dati")]
    public DevExpress.ExpressApp.SystemModule.IModelActionContainer ActionContainer {
        get {
            return this.GetValue<DevExpress.ExpressApp.SystemModule.IModelActionContainer>("ActionContainer");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.SystemModule.IModelActionContainer>("ActionContainer", value);
        }
    }
    /// <summary>
    /// DefaultValue tells ComponentModel-aware designers that Default is the unchanged state, so
    /// only other paint styles appear as modified.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Aspetto")]
    [System.ComponentModel.DefaultValueAttribute(DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Default)]
    public DevExpress.ExpressApp.Templates.ActionItemPaintStyle PaintStyle {
        get {
            return this.GetValue<DevExpress.ExpressApp.Templates.ActionItemPaintStyle>("PaintStyle");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Templates.ActionItemPaintStyle>("PaintStyle", value);
        }
    }
    /// <summary>
    /// Orientation is reported to designers as unchanged when it is Horizontal. The value itself
    /// still goes through GetValue and SetValue under the "Orientation" key.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(DevExpress.ExpressApp.Model.ActionContainerOrientation.Horizontal)]
    public DevExpress.ExpressApp.Model.ActionContainerOrientation Orientation {
        get {
            return this.GetValue<DevExpress.ExpressApp.Model.ActionContainerOrientation>("Orientation");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Model.ActionContainerOrientation>("Orientation", value);
        }
    }
    /// <summary>
    /// Localizable(true) marks the caption as culture-dependent text for localization tools, while
    /// storage is still a plain string under "Caption".
    /// </summary>
    [System.ComponentModel.LocalizableAttribute(true)]
    public string Caption {
        get {
            return this.GetValue<string>("Caption");
        }
        set {
            this.SetValue<string>("Caption", value);
        }
    }
    /// <summary>
    /// Factory with the same shape as every other node factory here. Callers can create a node from
    /// metadata and an id without knowing the concrete class.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelActionContainerViewItem_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelActionContainerViewItem(nodeInfo, nodeId);
    }
    /// <summary>
    /// Gets the computed container by handing this node to
    /// ModelActionContainerViewItemLogic.Get_ActionContainer, which can read any other values on
    /// the node.
    /// </summary>
    public IModelActionContainer GetActionContainerCalculator() {
        return ModelActionContainerViewItemLogic.Get_ActionContainer(this);
    }
    /// <summary>
    /// Static form for callers holding only a ModelNode. The cast throws InvalidCastException if
    /// the node is another node class, and the returned interface is passed back typed as object.
    /// </summary>
    public static object GetStaticActionContainerCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelActionContainerViewItem)(node)).GetActionContainerCalculator();
    }
    /// <summary>
    /// Explicit implementation, so IModelViewItem.Id reads and writes ModelNode.Id instead of a
    /// separately stored value, and the view item and node identities cannot drift apart.
    /// </summary>
    string DevExpress.ExpressApp.Model.IModelViewItem.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
}

/// <summary>
/// Ordered collection of action link child nodes. ModelNodeList&lt;IModelActionLink&gt; supplies
/// the list behaviour, and this class only adds construction and its Id mapping.
/// </summary>
public class ModelActionContainer : DevExpress.ExpressApp.Model.Core.ModelNodeList<DevExpress.ExpressApp.SystemModule.IModelActionLink>, IModelActionContainer {
    public ModelActionContainer(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
        // Runs after the base constructor has applied node info and id, so the logic works on an
        // initialized node. Anything it adds or sets is in place before the factory returns the
        // node.
        ModelActionContainerLogic.AfterConstruction(this);
    }
    /// <summary>
    /// Factory for container nodes. Going through the constructor means AfterConstruction also runs
    /// for every container created this way.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelActionContainer_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelActionContainer(nodeInfo, nodeId);
    }
    /// <summary>
    /// Maps IModelActionContainer.Id onto the node's own Id, so renaming the container through the
    /// interface renames the node.
    /// </summary>
    string DevExpress.ExpressApp.SystemModule.IModelActionContainer.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
}

/// <summary>
/// Link node that points a container or controller entry at an action, both by the ActionId string
/// and by the Action reference.
/// </summary>
public class ModelActionLink : DevExpress.ExpressApp.Model.Core.ModelNode, IModelActionLink {
    public ModelActionLink(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// The raw identifier is kept under its own key, "ActionId", separate from the Action reference
    /// key.
    /// </summary>
    public string ActionId {
        get {
            return this.GetValue<string>("ActionId");
        }
        set {
            this.SetValue<string>("ActionId", value);
        }
    }
    /// <summary>
    /// The getter reads the "Action" key like other properties. The setter does not store directly,
    /// so reads and writes take different paths.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Dati")]
    public DevExpress.ExpressApp.Model.IModelAction Action {
        get {
            return this.GetValue<DevExpress.ExpressApp.Model.IModelAction>("Action");
        }
        // Assignment goes through IModelActionLinkLogic.Set_Action instead of SetValue, so setting
        // Action is not a plain store and any related values are handled by that logic.
        set {
            IModelActionLinkLogic.Set_Action(this, value);
        }
    }
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelActionLink_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelActionLink(nodeInfo, nodeId);
    }
    /// <summary>
    /// Computes the linked action via IModelActionLinkLogic.Get_Action. The same logic class serves
    /// both the computed read and the write path above.
    /// </summary>
    public IModelAction GetActionCalculator() {
        return IModelActionLinkLogic.Get_Action(this);
    }
    /// <summary>
    /// Casts before calling the instance calculator. A node that is not a ModelActionLink throws
    /// InvalidCastException rather than returning null.
    /// </summary>
    public static object GetStaticActionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelActionLink)(node)).GetActionCalculator();
    }
}

/// <summary>
/// Action node with many stored settings. For most of them a paired calculator asks
/// ModelActionLogic for a computed value. IModelToolTip and IModelActionValidationContexts add the
/// ToolTip and ValidationContexts properties to the same node.
/// </summary>
public class ModelAction : DevExpress.ExpressApp.Model.Core.ModelNode, IModelAction, IModelToolTip, IModelActionValidationContexts {
    public ModelAction(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    [System.ComponentModel.LocalizableAttribute(true)]
    public string Caption {
        get {
            return this.GetValue<string>("Caption");
        }
        set {
            this.SetValue<string>("Caption", value);
        }
    }
    /// <summary>
    /// The short caption has its own key, and its calculator delegates to
    /// ModelActionLogic.Get_ShortCaption.
    /// </summary>
    [System.ComponentModel.LocalizableAttribute(true)]
    public string ShortCaption {
        get {
            return this.GetValue<string>("ShortCaption");
        }
        set {
            this.SetValue<string>("ShortCaption", value);
        }
    }
    [System.ComponentModel.LocalizableAttribute(true)]
    public string NullValuePrompt {
        get {
            return this.GetValue<string>("NullValuePrompt");
        }
        set {
            this.SetValue<string>("NullValuePrompt", value);
        }
    }
    /// <summary>
    /// The editor is named by assembly-qualified type strings rather than typeof, so the editor
    /// type is resolved by name at design time and this class needs no compile-time reference to
    /// it.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Aspetto")]
    [System.ComponentModel.EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win" +
        ".v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicK" +
        "eyToken=b03f5f7f11d50a3a")]
    public string ImageName {
        get {
            return this.GetValue<string>("ImageName");
        }
        set {
            this.SetValue<string>("ImageName", value);
        }
    }
    /// <summary>
    /// Selection dependency is stored as an enum value. Its computed form comes from
    /// Get_SelectionDependencyType.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public DevExpress.ExpressApp.Actions.SelectionDependencyType SelectionDependencyType {
        get {
            return this.GetValue<DevExpress.ExpressApp.Actions.SelectionDependencyType>("SelectionDependencyType");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Actions.SelectionDependencyType>("SelectionDependencyType", value);
        }
    }
    [System.ComponentModel.CategoryAttribute("Aspetto")]
    public string Category {
        get {
            return this.GetValue<string>("Category");
        }
        set {
            this.SetValue<string>("Category", value);
        }
    }
    [System.ComponentModel.LocalizableAttribute(true)]
    public string ConfirmationMessage {
        get {
            return this.GetValue<string>("ConfirmationMessage");
        }
        set {
            this.SetValue<string>("ConfirmationMessage", value);
        }
    }
    /// <summary>
    /// The shortcut is kept as a plain string. Nothing here parses or checks it, so any text is
    /// stored as given.
    /// </summary>
    public string Shortcut {
        get {
            return this.GetValue<string>("Shortcut");
        }
        set {
            this.SetValue<string>("Shortcut", value);
        }
    }
    /// <summary>
    /// The target view settings from here through TargetObjectsCriteriaMode are stored
    /// independently. Each has a calculator that lets ModelActionLogic derive it.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public DevExpress.ExpressApp.ViewType TargetViewType {
        get {
            return this.GetValue<DevExpress.ExpressApp.ViewType>("TargetViewType");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.ViewType>("TargetViewType", value);
        }
    }
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public DevExpress.ExpressApp.Nesting TargetViewNesting {
        get {
            return this.GetValue<DevExpress.ExpressApp.Nesting>("TargetViewNesting");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Nesting>("TargetViewNesting", value);
        }
    }
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public string TargetObjectType {
        get {
            return this.GetValue<string>("TargetObjectType");
        }
        set {
            this.SetValue<string>("TargetObjectType", value);
        }
    }
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public string TargetViewId {
        get {
            return this.GetValue<string>("TargetViewId");
        }
        set {
            this.SetValue<string>("TargetViewId", value);
        }
    }
    /// <summary>
    /// The criteria text is edited with a criteria editor resolved by type name but stored only as
    /// a string. No parsing or checking happens on set.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    [System.ComponentModel.EditorAttribute("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win." +
        "v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, Publi" +
        "cKeyToken=b03f5f7f11d50a3a")]
    public string TargetObjectsCriteria {
        get {
            return this.GetValue<string>("TargetObjectsCriteria");
        }
        set {
            this.SetValue<string>("TargetObjectsCriteria", value);
        }
    }
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode TargetObjectsCriteriaMode {
        get {
            return this.GetValue<DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode>("TargetObjectsCriteriaMode");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode>("TargetObjectsCriteriaMode", value);
        }
    }
    /// <summary>
    /// Same paint style key and default as the container view item, declared separately on the
    /// action node.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Default)]
    [System.ComponentModel.CategoryAttribute("Aspetto")]
    public DevExpress.ExpressApp.Templates.ActionItemPaintStyle PaintStyle {
        get {
            return this.GetValue<DevExpress.ExpressApp.Templates.ActionItemPaintStyle>("PaintStyle");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Templates.ActionItemPaintStyle>("PaintStyle", value);
        }
    }
    /// <summary>
    /// Boolean flags default to false through GetValue unless the node's metadata or calculator
    /// supplies another value.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public bool QuickAccess {
        get {
            return this.GetValue<bool>("QuickAccess");
        }
        set {
            this.SetValue<bool>("QuickAccess", value);
        }
    }
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public bool ShowItemsOnClick {
        get {
            return this.GetValue<bool>("ShowItemsOnClick");
        }
        set {
            this.SetValue<bool>("ShowItemsOnClick", value);
        }
    }
    /// <summary>
    /// Designers treat the literal "{0}" as the unchanged CaptionFormat. Any other string,
    /// including the empty one, shows as modified.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute("{0}")]
    public string CaptionFormat {
        get {
            return this.GetValue<string>("CaptionFormat");
        }
        set {
            this.SetValue<string>("CaptionFormat", value);
        }
    }
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    public DevExpress.ExpressApp.Actions.DefaultItemMode DefaultItemMode {
        get {
            return this.GetValue<DevExpress.ExpressApp.Actions.DefaultItemMode>("DefaultItemMode");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Actions.DefaultItemMode>("DefaultItemMode", value);
        }
    }
    [System.ComponentModel.CategoryAttribute("Aspetto")]
    public DevExpress.ExpressApp.Actions.ImageMode ImageMode {
        get {
            return this.GetValue<DevExpress.ExpressApp.Actions.ImageMode>("ImageMode");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Actions.ImageMode>("ImageMode", value);
        }
    }
    /// <summary>
    /// Read-only child reached by the indexer key "DisableReasons". The explicit cast throws if the
    /// child is some other node type, and passes null through unchanged.
    /// </summary>
    public IModelDisableReasons DisableReasons {
        get {
            return ((IModelDisableReasons)(this["DisableReasons"]));
        }
    }
    /// <summary>
    /// There is no setter, so from outside the controller can only come from the stored value or
    /// from Get_Controller below.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Dati")]
    public DevExpress.ExpressApp.Model.IModelController Controller {
        get {
            return this.GetValue<DevExpress.ExpressApp.Model.IModelController>("Controller");
        }
    }
    /// <summary>
    /// Choice items are another child collection found by name through the indexer, with the same
    /// cast rule as DisableReasons.
    /// </summary>
    public IModelChoiceActionItems ChoiceActionItems {
        get {
            return ((IModelChoiceActionItems)(this["ChoiceActionItems"]));
        }
    }
    /// <summary>
    /// DefaultValue("") makes an empty tooltip the unchanged state. The multiline editor lets the
    /// text span several lines in the property grid.
    /// </summary>
    [System.ComponentModel.LocalizableAttribute(true)]
    [System.ComponentModel.DefaultValueAttribute("")]
    [System.ComponentModel.Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, " +
        "PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken" +
        "=b03f5f7f11d50a3a")]
    public string ToolTip {
        get {
            return this.GetValue<string>("ToolTip");
        }
        set {
            this.SetValue<string>("ToolTip", value);
        }
    }
    /// <summary>
    /// The converter, named by type string, turns between the text in the grid and the validation
    /// context value, but storage stays a string under "ValidationContexts".
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Comportamento")]
    [System.ComponentModel.TypeConverterAttribute("DevExpress.Persistent.Validation.DefaultValidationContextsConverter, DevExpress.Persistent.Base.v1" +
        "7.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public string ValidationContexts {
        get {
            return this.GetValue<string>("ValidationContexts");
        }
        set {
            this.SetValue<string>("ValidationContexts", value);
        }
    }
    /// <summary>
    /// Factory for action nodes, built the same way as the other node classes.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelAction_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelAction(nodeInfo, nodeId);
    }
    /// <summary>
    /// Every calculator pair from here down follows one pattern. The instance method passes this
    /// node to the matching ModelActionLogic.Get_ method, and the static method casts a ModelNode
    /// to ModelAction first.
    /// </summary>
    public string GetShortCaptionCalculator() {
        return ModelActionLogic.Get_ShortCaption(this);
    }
    public static object GetStaticShortCaptionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetShortCaptionCalculator();
    }
    /// <summary>
    /// Computes the prompt shown for an empty value by delegating to Get_NullValuePrompt.
    /// </summary>
    public string GetNullValuePromptCalculator() {
        return ModelActionLogic.Get_NullValuePrompt(this);
    }
    public static object GetStaticNullValuePromptCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetNullValuePromptCalculator();
    }
    public string GetImageNameCalculator() {
        return ModelActionLogic.Get_ImageName(this);
    }
    public static object GetStaticImageNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetImageNameCalculator();
    }
    /// <summary>
    /// Enum-returning calculators are returned boxed by their static forms, because those are typed
    /// to return object.
    /// </summary>
    public DevExpress.ExpressApp.Actions.SelectionDependencyType GetSelectionDependencyTypeCalculator() {
        return ModelActionLogic.Get_SelectionDependencyType(this);
    }
    public static object GetStaticSelectionDependencyTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetSelectionDependencyTypeCalculator();
    }
    public string GetCategoryCalculator() {
        return ModelActionLogic.Get_Category(this);
    }
    public static object GetStaticCategoryCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetCategoryCalculator();
    }
    public string GetConfirmationMessageCalculator() {
        return ModelActionLogic.Get_ConfirmationMessage(this);
    }
    public static object GetStaticConfirmationMessageCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetConfirmationMessageCalculator();
    }
    public string GetShortcutCalculator() {
        return ModelActionLogic.Get_Shortcut(this);
    }
    public static object GetStaticShortcutCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetShortcutCalculator();
    }
    /// <summary>
    /// The view type and nesting calculators let an action's target be derived instead of stored,
    /// through Get_TargetViewType and Get_TargetViewNesting.
    /// </summary>
    public DevExpress.ExpressApp.ViewType GetTargetViewTypeCalculator() {
        return ModelActionLogic.Get_TargetViewType(this);
    }
    public static object GetStaticTargetViewTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetTargetViewTypeCalculator();
    }
    public DevExpress.ExpressApp.Nesting GetTargetViewNestingCalculator() {
        return ModelActionLogic.Get_TargetViewNesting(this);
    }
    public static object GetStaticTargetViewNestingCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetTargetViewNestingCalculator();
    }
    public string GetTargetObjectTypeCalculator() {
        return ModelActionLogic.Get_TargetObjectType(this);
    }
    public static object GetStaticTargetObjectTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetTargetObjectTypeCalculator();
    }
    public string GetTargetViewIdCalculator() {
        return ModelActionLogic.Get_TargetViewId(this);
    }
    public static object GetStaticTargetViewIdCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetTargetViewIdCalculator();
    }
    /// <summary>
    /// The computed criteria string comes from ModelActionLogic, not from the
    /// "TargetObjectsCriteria" stored key.
    /// </summary>
    public string GetTargetObjectsCriteriaCalculator() {
        return ModelActionLogic.Get_TargetObjectsCriteria(this);
    }
    public static object GetStaticTargetObjectsCriteriaCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetTargetObjectsCriteriaCalculator();
    }
    public DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode GetTargetObjectsCriteriaModeCalculator() {
        return ModelActionLogic.Get_TargetObjectsCriteriaMode(this);
    }
    public static object GetStaticTargetObjectsCriteriaModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetTargetObjectsCriteriaModeCalculator();
    }
    /// <summary>
    /// Computes the paint style through Get_PaintStyle. This is separate from the designer default
    /// of Default set on the property.
    /// </summary>
    public DevExpress.ExpressApp.Templates.ActionItemPaintStyle GetPaintStyleCalculator() {
        return ModelActionLogic.Get_PaintStyle(this);
    }
    public static object GetStaticPaintStyleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetPaintStyleCalculator();
    }
    public bool GetQuickAccessCalculator() {
        return ModelActionLogic.Get_QuickAccess(this);
    }
    public static object GetStaticQuickAccessCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetQuickAccessCalculator();
    }
    public bool GetShowItemsOnClickCalculator() {
        return ModelActionLogic.Get_ShowItemsOnClick(this);
    }
    public static object GetStaticShowItemsOnClickCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetShowItemsOnClickCalculator();
    }
    public DevExpress.ExpressApp.Actions.DefaultItemMode GetDefaultItemModeCalculator() {
        return ModelActionLogic.Get_DefaultItemMode(this);
    }
    public static object GetStaticDefaultItemModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetDefaultItemModeCalculator();
    }
    public DevExpress.ExpressApp.Actions.ImageMode GetImageModeCalculator() {
        return ModelActionLogic.Get_ImageMode(this);
    }
    public static object GetStaticImageModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetImageModeCalculator();
    }
    /// <summary>
    /// For the read-only Controller property, this calculator is the only path besides a stored
    /// value that supplies it.
    /// </summary>
    public DevExpress.ExpressApp.Model.IModelController GetControllerCalculator() {
        return ModelActionLogic.Get_Controller(this);
    }
    public static object GetStaticControllerCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetControllerCalculator();
    }
    /// <summary>
    /// Computes the tooltip via ModelActionLogic.Get_ToolTip, covering the IModelToolTip member as
    /// well.
    /// </summary>
    public string GetToolTipCalculator() {
        return ModelActionLogic.Get_ToolTip(this);
    }
    public static object GetStaticToolTipCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelAction)(node)).GetToolTipCalculator();
    }
    /// <summary>
    /// Explicit implementation so IModelAction.Id is the node's own Id. Renaming the action through
    /// the interface renames the node.
    /// </summary>
    string DevExpress.ExpressApp.Model.IModelAction.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
}

/// <summary>
/// List of reason child nodes for an action. It adds only construction on top of
/// ModelNodeList&lt;IModelReason&gt;.
/// </summary>
public class ModelDisableReasons : DevExpress.ExpressApp.Model.Core.ModelNodeList<IModelReason>, IModelDisableReasons {
    public ModelDisableReasons(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelDisableReasons_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelDisableReasons(nodeInfo, nodeId);
    }
}

/// <summary>
/// Single reason node that carries only a localizable caption and its id.
/// </summary>
public class ModelReason : DevExpress.ExpressApp.Model.Core.ModelNode, IModelReason {
    public ModelReason(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Caption stored under "Caption". There is no calculator here, so the value is only what is
    /// stored or what node metadata supplies.
    /// </summary>
    [System.ComponentModel.LocalizableAttribute(true)]
    public string Caption {
        get {
            return this.GetValue<string>("Caption");
        }
        set {
            this.SetValue<string>("Caption", value);
        }
    }
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelReason_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelReason(nodeInfo, nodeId);
    }
    /// <summary>
    /// Maps IModelReason.Id onto ModelNode.Id, keeping one identity for the reason.
    /// </summary>
    string DevExpress.ExpressApp.Model.IModelReason.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
}

/// <summary>
/// Controller node whose Name and BaseController are read-only here. Only its Actions child
/// collection can be changed through this class.
/// </summary>
public class ModelController : DevExpress.ExpressApp.Model.Core.ModelNode, IModelController {
    public ModelController(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// With no setter, Name can only come from the node store, for example as filled from metadata.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Dati")]
    public string Name {
        get {
            return this.GetValue<string>("Name");
        }
    }
    /// <summary>
    /// The base controller reference has no setter either. Its computed value comes from
    /// ModelControllerLogic.Get_BaseController.
    /// </summary>
    [System.ComponentModel.CategoryAttribute("Dati")]
    public DevExpress.ExpressApp.Model.IModelController BaseController {
        get {
            return this.GetValue<DevExpress.ExpressApp.Model.IModelController>("BaseController");
        }
    }
    /// <summary>
    /// Actions is a child node looked up by name. The cast throws if that child is not an
    /// IModelControllerActions.
    /// </summary>
    public IModelControllerActions Actions {
        get {
            return ((IModelControllerActions)(this["Actions"]));
        }
    }
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelController_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelController(nodeInfo, nodeId);
    }
    /// <summary>
    /// Delegates to ModelControllerLogic with this node, so the base controller can be derived from
    /// the node's other data.
    /// </summary>
    public IModelController GetBaseControllerCalculator() {
        return ModelControllerLogic.Get_BaseController(this);
    }
    /// <summary>
    /// Static form, which throws InvalidCastException for any node that is not a ModelController.
    /// </summary>
    public static object GetStaticBaseControllerCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelController)(node)).GetBaseControllerCalculator();
    }
}

/// <summary>
/// Collection of action links owned by a controller. It has the same element type as
/// ModelActionContainer but does not run the AfterConstruction logic.
/// </summary>
public class ModelControllerActions : DevExpress.ExpressApp.Model.Core.ModelNodeList<IModelActionLink>, IModelControllerActions {
    public ModelControllerActions(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Factory for the controller actions list, built the same way as the other node classes.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelControllerActions_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelControllerActions(nodeInfo, nodeId);
    }
}
