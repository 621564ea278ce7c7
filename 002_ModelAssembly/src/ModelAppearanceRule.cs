/*
 * Backs one conditional-appearance rule node in the application model: each property reads and
 * writes its value through the node's GetValue/SetValue, keyed by the property name. The
 * Get...Calculator methods compute a value for each property. Most copy the same-named member of
 * the rule's Attribute and return null, or 0 for Priority, when Attribute is null. The rest
 * delegate to ModelAppearanceRuleLogic. Each calculator has a static twin that takes a ModelNode,
 * casts it to this class and returns the result boxed as object, and the static CreateNode method
 * builds an instance from node info and id.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using System.ComponentModel;
using System.Drawing;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model.Core;

public class ModelAppearanceRule : ModelNode, IModelAppearanceRule {
    /// <summary>
    /// Attribute is the source most calculators read. It may be null, and every calculator that
    /// reads it checks for that first instead of throwing.
    /// </summary>
    public IAppearanceRuleProperties Attribute {
        get { return GetValue<IAppearanceRuleProperties>("Attribute"); }
        set { SetValue<IAppearanceRuleProperties>("Attribute", value); }
    }
    /// <summary>
    /// No setter is declared, so callers cannot assign this through the property.
    /// GetMethodNamesCalculator obtains the value from ModelAppearanceRuleLogic.
    /// </summary>
    public IEnumerable<string> MethodNames {
        get { return GetValue<IEnumerable<string>>("MethodNames"); }
    }
    /// <summary>
    /// Category attributes here and below only group properties in a property grid. They do not
    /// change what is stored.
    /// </summary>
    [Category("Dati")]
    public string TargetItems {
        get { return GetValue<string>("TargetItems"); }
        set { SetValue<string>("TargetItems", value); }
    }
    /// <summary>
    /// The type converter is named by an assembly-qualified string, so it is resolved by name at
    /// run time and the string must match a loadable assembly. Context below works the same way.
    /// </summary>
    [Category("Comportamento")]
    [TypeConverter("DevExpress.ExpressApp.ConditionalAppearance.AppearanceItemTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public string AppearanceItemType {
        get { return GetValue<string>("AppearanceItemType"); }
        set { SetValue<string>("AppearanceItemType", value); }
    }
    /// <summary>
    /// The editor is named by string in the same way. The second argument declares its base type as
    /// UITypeEditor.
    /// </summary>
    [Category("Comportamento")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string Criteria {
        get { return GetValue<string>("Criteria"); }
        set { SetValue<string>("Criteria", value); }
    }
    [Category("Comportamento")]
    public string Method {
        get { return GetValue<string>("Method"); }
        set { SetValue<string>("Method", value); }
    }
    [Category("Comportamento")]
    [TypeConverter("DevExpress.ExpressApp.ConditionalAppearance.AppearanceContextTypeConverter, DevExpress.Persistent.Base.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public string Context {
        get { return GetValue<string>("Context"); }
        set { SetValue<string>("Context", value); }
    }
    /// <summary>
    /// DeclaringType has no setter either. GetDeclaringTypeCalculator obtains it from
    /// ModelAppearanceRuleLogic.
    /// </summary>
    public Type DeclaringType {
        get { return GetValue<Type>("DeclaringType"); }
    }
    [Category("Comportamento")]
    public int Priority {
        get { return GetValue<int>("Priority"); }
        set { SetValue<int>("Priority", value); }
    }
    [Category("Aspetto")]
    public FontStyle? FontStyle {
        get { return GetValue<FontStyle?>("FontStyle"); }
        set { SetValue<FontStyle?>("FontStyle", value); }
    }
    [Category("Aspetto")]
    public Color? FontColor {
        get { return GetValue<Color?>("FontColor"); }
        set { SetValue<Color?>("FontColor", value); }
    }
    [Category("Aspetto")]
    public Color? BackColor {
        get { return GetValue<Color?>("BackColor"); }
        set { SetValue<Color?>("BackColor", value); }
    }
    [Category("Aspetto")]
    public ViewItemVisibility? Visibility {
        get { return GetValue<ViewItemVisibility?>("Visibility"); }
        set { SetValue<ViewItemVisibility?>("Visibility", value); }
    }
    [Category("Aspetto")]
    public bool? Enabled {
        get { return GetValue<bool?>("Enabled"); }
        set { SetValue<bool?>("Enabled", value); }
    }

    /// <summary>
    /// Forwards node info and id to ModelNode. The class keeps no fields of its own; every value
    /// lives in the node's value store.
    /// </summary>
    public ModelAppearanceRule(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// Has the (ModelNodeInfo, string) to ModelNode shape, so it can be passed as a creation
    /// delegate, and it returns a new instance on each call.
    /// </summary>
    public static ModelNode ModelAppearanceRule_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelAppearanceRule(nodeInfo, nodeId);
    }

    /// <summary>
    /// Passes this node to ModelAppearanceRuleLogic so the logic can read the rule's other values.
    /// </summary>
    public IEnumerable<string> GetMethodNamesCalculator() {
        return ModelAppearanceRuleLogic.Get_MethodNames(this);
    }
    /// <summary>
    /// Casts the node and boxes the result as object. A node of another type makes the cast throw
    /// InvalidCastException, and every other static calculator here behaves the same.
    /// </summary>
    public static object GetStaticMethodNamesCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetMethodNamesCalculator();
    }
    /// <summary>
    /// Returns null rather than throwing when no Attribute is set. Otherwise it returns
    /// Attribute.TargetItems.
    /// </summary>
    public string GetTargetItemsCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.TargetItems;
    }
    public static object GetStaticTargetItemsCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetTargetItemsCalculator();
    }
    /// <summary>
    /// Unlike TargetItems, this value does not come from Attribute; ModelAppearanceRuleLogic
    /// computes it from the node.
    /// </summary>
    public string GetAppearanceItemTypeCalculator() {
        return ModelAppearanceRuleLogic.Get_AppearanceItemType(this);
    }
    public static object GetStaticAppearanceItemTypeCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetAppearanceItemTypeCalculator();
    }
    public string GetCriteriaCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.Criteria;
    }
    public static object GetStaticCriteriaCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetCriteriaCalculator();
    }
    public string GetMethodCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.Method;
    }
    public static object GetStaticMethodCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetMethodCalculator();
    }
    /// <summary>
    /// Context is also computed by ModelAppearanceRuleLogic rather than read from Attribute.
    /// </summary>
    public string GetContextCalculator() {
        return ModelAppearanceRuleLogic.Get_Context(this);
    }
    public static object GetStaticContextCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetContextCalculator();
    }
    public Type GetDeclaringTypeCalculator() {
        return ModelAppearanceRuleLogic.Get_DeclaringType(this);
    }
    public static object GetStaticDeclaringTypeCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetDeclaringTypeCalculator();
    }
    /// <summary>
    /// int cannot be null, so the fallback is 0. For example, an Attribute with Priority 5 yields
    /// 5, and a missing Attribute yields 0.
    /// </summary>
    public int GetPriorityCalculator() {
        if (Attribute == null) {
            return 0;
        }
        return Attribute.Priority;
    }
    /// <summary>
    /// The int result is boxed when returned as object.
    /// </summary>
    public static object GetStaticPriorityCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetPriorityCalculator();
    }
    public FontStyle? GetFontStyleCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.FontStyle;
    }
    public static object GetStaticFontStyleCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetFontStyleCalculator();
    }
    public Color? GetFontColorCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.FontColor;
    }
    public static object GetStaticFontColorCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetFontColorCalculator();
    }
    public Color? GetBackColorCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.BackColor;
    }
    public static object GetStaticBackColorCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetBackColorCalculator();
    }
    public ViewItemVisibility? GetVisibilityCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.Visibility;
    }
    public static object GetStaticVisibilityCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetVisibilityCalculator();
    }
    /// <summary>
    /// A null result is distinct from false. It also appears when Attribute itself is null.
    /// </summary>
    public bool? GetEnabledCalculator() {
        if (Attribute == null) {
            return null;
        }
        return Attribute.Enabled;
    }
    public static object GetStaticEnabledCalculator(ModelNode node) {
        return ((ModelAppearanceRule)node).GetEnabledCalculator();
    }
}
