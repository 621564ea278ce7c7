/*
 * Exposes the root navigation node of an application model as a typed object. Each property reads
 * and writes its value through the base ModelNode's GetValue and SetValue, under a string key
 * equal to the property name. Renaming a property without changing its key string would therefore
 * disconnect it from stored model data. Items is a child node reached through the indexer.
 * AllItems and StartupNavigationItem have calculator methods that hand this node to
 * ModelNavigationItemsDomainLogic. Static wrappers accept a plain ModelNode, so the model
 * infrastructure can create and evaluate this node type without a typed reference.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Scheduler.Win;
using System.ComponentModel;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.XtraBars;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Utils;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.PivotChart;
using DevExpress.ExpressApp.Kpi;
using DevExpress.ExpressApp.ViewVariantsModule;
using System.Drawing.Design;
using DevExpress.ExpressApp.Win.Core.ModelEditor;
using DevExpress.ExpressApp.Templates.ActionContainers;
using DevExpress.ExpressApp.Win.Templates.Navigation;

public class ModelRootNavigationItems : ModelNode, DevExpress.ExpressApp.SystemModule.IModelRootNavigationItems, IModelNavigationItemsForReports, IModelPivotChartNavigation, IModelRootGroupsStyle, IModelNavigationItemsVariantSettings {
    /// <summary>
    /// Passes nodeInfo and nodeId to the base node unchanged; ModelRootNavigationItems_CreateNode
    /// wraps this constructor as a factory.
    /// </summary>
    public ModelRootNavigationItems(ModelNodeInfo nodeInfo, string nodeId)
        : base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// The editor and its base editor type are named by assembly-qualified strings, so the image
    /// gallery editor is resolved at run time and this code needs no compile-time reference to it.
    /// </summary>
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string DefaultParentImageName {
        get { return GetValue<string>("DefaultParentImageName"); }
        set { SetValue<string>("DefaultParentImageName", value); }
    }
    /// <summary>
    /// Uses the same image gallery editor as DefaultParentImageName, applied to leaf items instead
    /// of parent groups.
    /// </summary>
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string DefaultLeafImageName {
        get { return GetValue<string>("DefaultLeafImageName"); }
        set { SetValue<string>("DefaultLeafImageName", value); }
    }
    /// <summary>
    /// DefaultValue marks NavBar as the default for property grids and serialization; nothing here
    /// assigns that value.
    /// </summary>
    [DefaultValue(NavigationStyle.NavBar)]
    [Category("Aspetto")]
    public NavigationStyle NavigationStyle {
        get { return GetValue<NavigationStyle>("NavigationStyle"); }
        set { SetValue<NavigationStyle>("NavigationStyle", value); }
    }
    [DefaultValue(ItemsDisplayStyle.List)]
    [Category("Aspetto")]
    public ItemsDisplayStyle DefaultChildItemsDisplayStyle {
        get { return GetValue<ItemsDisplayStyle>("DefaultChildItemsDisplayStyle"); }
        set { SetValue<ItemsDisplayStyle>("DefaultChildItemsDisplayStyle", value); }
    }
    /// <summary>
    /// Read-only: no setter exists, and GetAllItemsCalculator further down derives the list.
    /// </summary>
    public IModelList<IModelNavigationItem> AllItems {
        get { return GetValue<IModelList<IModelNavigationItem>>("AllItems"); }
    }
    public IModelNavigationItems Items {
        // The direct cast throws InvalidCastException if the node stored under "Items" does not
        // implement IModelNavigationItems.
        get { return ((IModelNavigationItems)this[@"Items"]); }
    }
    [Category("Comportamento")]
    public IModelNavigationItem StartupNavigationItem {
        // Unlike AllItems, this can be set explicitly, and GetStartupNavigationItemCalculator
        // supplies a derived choice.
        get { return GetValue<IModelNavigationItem>("StartupNavigationItem"); }
        set { SetValue<IModelNavigationItem>("StartupNavigationItem", value); }
    }
    
    [Category("Comportamento")]
    public bool GenerateRelatedReportsGroup {
        get { return GetValue<bool>("GenerateRelatedReportsGroup"); }
        set { SetValue<bool>("GenerateRelatedReportsGroup", value); }
    }
    /// <summary>
    /// Localizable(true) flags the caption as text to translate per language, while the Generate
    /// flag above decides whether the group is produced.
    /// </summary>
    [Localizable(true)]
    public string RelatedReportsGroupCaption {
        get { return GetValue<string>("RelatedReportsGroupCaption"); }
        set { SetValue<string>("RelatedReportsGroupCaption", value); }
    }
    [Category("Comportamento")]
    public bool GenerateRelatedAnalysisGroup {
        get { return GetValue<bool>("GenerateRelatedAnalysisGroup"); }
        set { SetValue<bool>("GenerateRelatedAnalysisGroup", value); }
    }
    [Localizable(true)]
    public string RelatedAnalysisGroupCaption {
        get { return GetValue<string>("RelatedAnalysisGroupCaption"); }
        set { SetValue<string>("RelatedAnalysisGroupCaption", value); }
    }
    [Category("Aspetto")]
    public RootGroupsStyle RootGroupsStyle {
        get { return GetValue<RootGroupsStyle>("RootGroupsStyle"); }
        set { SetValue<RootGroupsStyle>("RootGroupsStyle", value); }
    }
   
    [Category("Comportamento")]
    public bool GenerateRelatedViewVariantsGroup {
        get { return GetValue<bool>("GenerateRelatedViewVariantsGroup"); }
        set { SetValue<bool>("GenerateRelatedViewVariantsGroup", value); }
    }
    /// <summary>
    /// Declares "View Variants" as the caption's default for designers and serialization.
    /// </summary>
    [Localizable(true)]
    [DefaultValue("View Variants")]
    public string RelatedViewVariantsGroupCaption {
        get { return GetValue<string>("RelatedViewVariantsGroupCaption"); }
        set { SetValue<string>("RelatedViewVariantsGroupCaption", value); }
    }

    /// <summary>
    /// The signature (ModelNodeInfo, string) returning ModelNode lets this method serve as a
    /// generic node factory.
    /// </summary>
    public static ModelNode ModelRootNavigationItems_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelRootNavigationItems(nodeInfo, nodeId);
    }
    /// <summary>
    /// Delegates the whole computation to ModelNavigationItemsDomainLogic, passing this node as its
    /// input.
    /// </summary>
    public IModelList<IModelNavigationItem> GetAllItemsCalculator() {
        return ModelNavigationItemsDomainLogic.Get_AllItems(this);
    }
    /// <summary>
    /// Casts the untyped node first, so passing a node of another type throws InvalidCastException
    /// before any calculation runs.
    /// </summary>
    public static object GetStaticAllItemsCalculator(ModelNode node) {
        return ((ModelRootNavigationItems)node).GetAllItemsCalculator();
    }
    public IModelNavigationItem GetStartupNavigationItemCalculator() {
        return ModelNavigationItemsDomainLogic.Get_StartupNavigationItem(this);
    }
    /// <summary>
    /// Same cast rule as GetStaticAllItemsCalculator; the result is boxed as object for the untyped
    /// calculator signature.
    /// </summary>
    public static object GetStaticStartupNavigationItemCalculator(ModelNode node) {
        return ((ModelRootNavigationItems)node).GetStartupNavigationItemCalculator();
    }
}
