using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections.Generic;
using DevExpress.Utils;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Layout;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.FileAttachments.Win;
#pragma warning disable 1591


public class ModelClass : ModelNode, IModelClass, IModelClassDesignable, IModelClassShowFindPanel, IModelConditionalAppearance, IModelClassCloneable, IModelClassReportsVisibility, IModelCommonFileTypeFilters, IModelClassShowAutoFilterRow, IModelClassNewItemRow, IModelClassNavigation, IModelNode {
    
    public IModelList<IModelMember> AllMembers {
        get {
            return this.GetValue<IModelList<IModelMember>>("AllMembers");
        }
    }
    
    public IModelBOModelClassMembers OwnMembers {
        get {
            return ((IModelBOModelClassMembers)(this["OwnMembers"]));
        }
    }
    
    public IModelClassInterfaces InterfaceLinks {
        get {
            return ((IModelClassInterfaces)(this["InterfaceLinks"]));
        }
    }
    
    public ITypeInfo TypeInfo {
        get {
            return this.GetValue<ITypeInfo>("TypeInfo");
        }
    }
    
    public IEnumerable<Type> ListEditorsType {
        get {
            return this.GetValue<IEnumerable<Type>>("ListEditorsType");
        }
    }
    
    [Category("Dati")]
    public string Name {
        get {
            return this.GetValue<string>("Name");
        }
    }
    
    public string ShortName {
        get {
            return this.GetValue<string>("ShortName");
        }
    }
    
    [Category("Dati")]
    public IModelClass BaseClass {
        get {
            return this.GetValue<IModelClass>("BaseClass");
        }
    }
    
    [Category("Aspetto")]
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2" +
        ", Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    public Type EditorType {
        get {
            return this.GetValue<Type>("EditorType");
        }
        set {
            this.SetValue<Type>("EditorType", value);
        }
    }
    
    [Category("Dati")]
    public string DefaultProperty {
        get {
            return this.GetValue<string>("DefaultProperty");
        }
        set {
            this.SetValue<string>("DefaultProperty", value);
        }
    }
    
    [Category("Dati")]
    public string FriendlyKeyProperty {
        get {
            return this.GetValue<string>("FriendlyKeyProperty");
        }
        set {
            this.SetValue<string>("FriendlyKeyProperty", value);
        }
    }
    
    [Localizable(true)]
    [Category("Formato")]
    public string ObjectCaptionFormat {
        get {
            return this.GetValue<string>("ObjectCaptionFormat");
        }
        set {
            this.SetValue<string>("ObjectCaptionFormat", value);
        }
    }
    
    [Category("Dati")]
    public string KeyProperty {
        get {
            return this.GetValue<string>("KeyProperty");
        }
        set {
            this.SetValue<string>("KeyProperty", value);
        }
    }
    
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Expr" +
        "essApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral," +
        " PublicKeyToken=b03f5f7f11d50a3a")]
    public string ImageName {
        get {
            return this.GetValue<string>("ImageName");
        }
        set {
            this.SetValue<string>("ImageName", value);
        }
    }
    
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Expr" +
        "essApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral," +
        " PublicKeyToken=b03f5f7f11d50a3a")]
    public string DefaultListViewImage {
        get {
            return this.GetValue<string>("DefaultListViewImage");
        }
        set {
            this.SetValue<string>("DefaultListViewImage", value);
        }
    }
    
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.Expr" +
        "essApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral," +
        " PublicKeyToken=b03f5f7f11d50a3a")]
    public string DefaultDetailViewImage {
        get {
            return this.GetValue<string>("DefaultDetailViewImage");
        }
        set {
            this.SetValue<string>("DefaultDetailViewImage", value);
        }
    }
    
    [Localizable(true)]
    public string Caption {
        get {
            return this.GetValue<string>("Caption");
        }
        set {
            this.SetValue<string>("Caption", value);
        }
    }
    
    [Category("Comportamento")]
    [DefaultValue(false)]
    public bool DefaultListViewAllowEdit {
        get {
            return this.GetValue<bool>("DefaultListViewAllowEdit");
        }
        set {
            this.SetValue<bool>("DefaultListViewAllowEdit", value);
        }
    }
    
    [Category("Comportamento")]
    [DefaultValue(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly)]
    public MasterDetailMode DefaultListViewMasterDetailMode {
        get {
            return this.GetValue<MasterDetailMode>("DefaultListViewMasterDetailMode");
        }
        set {
            this.SetValue<MasterDetailMode>("DefaultListViewMasterDetailMode", value);
        }
    }
    
    [Category("Comportamento")]
    public bool IsCreatableItem {
        get {
            return this.GetValue<bool>("IsCreatableItem");
        }
        set {
            this.SetValue<bool>("IsCreatableItem", value);
        }
    }
    
    [Category("Comportamento")]
    public LookupEditorMode DefaultLookupEditorMode {
        get {
            return this.GetValue<LookupEditorMode>("DefaultLookupEditorMode");
        }
        set {
            this.SetValue<LookupEditorMode>("DefaultLookupEditorMode", value);
        }
    }
    
    [Category("Aspetto")]
    public IModelListView DefaultListView {
        get {
            return this.GetValue<IModelListView>("DefaultListView");
        }
        set {
            this.SetValue<IModelListView>("DefaultListView", value);
        }
    }
    
    [Category("Aspetto")]
    public IModelListView DefaultLookupListView {
        get {
            return this.GetValue<IModelListView>("DefaultLookupListView");
        }
        set {
            this.SetValue<IModelListView>("DefaultLookupListView", value);
        }
    }
    
    [Category("Aspetto")]
    public IModelDetailView DefaultDetailView {
        get {
            return this.GetValue<IModelDetailView>("DefaultDetailView");
        }
        set {
            this.SetValue<IModelDetailView>("DefaultDetailView", value);
        }
    }
    
    public bool IsDesigned {
        get {
            return this.GetValue<bool>("IsDesigned");
        }
        set {
            this.SetValue<bool>("IsDesigned", value);
        }
    }
    
    [Category("Comportamento")]
    public bool DefaultListViewShowFindPanel {
        get {
            return this.GetValue<bool>("DefaultListViewShowFindPanel");
        }
        set {
            this.SetValue<bool>("DefaultListViewShowFindPanel", value);
        }
    }
    
    public IModelAppearanceRules AppearanceRules {
        get {
            return ((IModelAppearanceRules)(this["AppearanceRules"]));
        }
    }
    
    [Category("Comportamento")]
    public bool IsCloneable {
        get {
            return this.GetValue<bool>("IsCloneable");
        }
        set {
            this.SetValue<bool>("IsCloneable", value);
        }
    }
    
    [Category("Comportamento")]
    public bool IsVisibleInReports {
        get {
            return this.GetValue<bool>("IsVisibleInReports");
        }
        set {
            this.SetValue<bool>("IsVisibleInReports", value);
        }
    }
    
    public IModelFileTypeFilters FileTypeFilters {
        get {
            return ((IModelFileTypeFilters)(this["FileTypeFilters"]));
        }
    }
    
    [Category("Comportamento")]
    public bool DefaultListViewShowAutoFilterRow {
        get {
            return this.GetValue<bool>("DefaultListViewShowAutoFilterRow");
        }
        set {
            this.SetValue<bool>("DefaultListViewShowAutoFilterRow", value);
        }
    }
    
    [Category("Comportamento")]
    public NewItemRowPosition DefaultListViewNewItemRowPosition {
        get {
            return this.GetValue<NewItemRowPosition>("DefaultListViewNewItemRowPosition");
        }
        set {
            this.SetValue<NewItemRowPosition>("DefaultListViewNewItemRowPosition", value);
        }
    }
    
    [Category("Comportamento")]
    public bool IsNavigationItem {
        get {
            return this.GetValue<bool>("IsNavigationItem");
        }
        set {
            this.SetValue<bool>("IsNavigationItem", value);
        }
    }
    
    [Category("Aspetto")]
    public string NavigationGroupName {
        get {
            return this.GetValue<string>("NavigationGroupName");
        }
        set {
            this.SetValue<string>("NavigationGroupName", value);
        }
    }
    
    public ModelClass(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    
    // Model Methods
    public IModelMember FindMember(string memberName) {
        return ModelClassLogic.FindMember(this, memberName);
    }
    
    public IModelMember FindOwnMember(string memberName) {
        return ModelClassLogic.FindOwnMember(this, memberName);
    }
    
    public static ModelNode ModelClass_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelClass(nodeInfo, nodeId);
    }
    
    public IModelList<IModelMember> GetAllMembersCalculator() {
        return ModelClassLogic.Get_AllMembers(this);
    }
    
    public static object GetStaticAllMembersCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetAllMembersCalculator();
    }
    
    public IEnumerable<Type> GetListEditorsTypeCalculator() {
        return EditorFactoryLogics.Get_ListEditorsType(this);
    }
    
    public static object GetStaticListEditorsTypeCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetListEditorsTypeCalculator();
    }
    
    public string GetShortNameCalculator() {
        return ModelClassLogic.Get_ShortName(this);
    }
    
    public static object GetStaticShortNameCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetShortNameCalculator();
    }
    
    public IModelClass GetBaseClassCalculator() {
        return ModelClassLogic.Get_BaseClass(this);
    }
    
    public static object GetStaticBaseClassCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetBaseClassCalculator();
    }
    
    public Type GetEditorTypeCalculator() {
        return EditorFactoryLogics.Get_EditorType(this);
    }
    
    public static object GetStaticEditorTypeCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetEditorTypeCalculator();
    }
    
    public string GetDefaultPropertyCalculator() {
        return ModelClassLogic.Get_DefaultProperty(this);
    }
    
    public static object GetStaticDefaultPropertyCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetDefaultPropertyCalculator();
    }
    
    public string GetFriendlyKeyPropertyCalculator() {
        return ModelClassLogic.Get_FriendlyKeyProperty(this);
    }
    
    public static object GetStaticFriendlyKeyPropertyCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetFriendlyKeyPropertyCalculator();
    }
    
    public string GetObjectCaptionFormatCalculator() {
        return ModelClassLogic.Get_ObjectCaptionFormat(this);
    }
    
    public static object GetStaticObjectCaptionFormatCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetObjectCaptionFormatCalculator();
    }
    
    public string GetKeyPropertyCalculator() {
        if ((this.BaseClass == null)) {
            return null;
        }
        return this.BaseClass.KeyProperty;
    }
    
    public static object GetStaticKeyPropertyCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetKeyPropertyCalculator();
    }
    
    public string GetImageNameCalculator() {
        return ModelClassLogic.Get_ImageName(this);
    }
    
    public static object GetStaticImageNameCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetImageNameCalculator();
    }
    
    public string GetDefaultListViewImageCalculator() {
        return ModelClassLogic.Get_DefaultListViewImage(this);
    }
    
    public static object GetStaticDefaultListViewImageCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetDefaultListViewImageCalculator();
    }
    
    public string GetDefaultDetailViewImageCalculator() {
        return ModelClassLogic.Get_DefaultDetailViewImage(this);
    }
    
    public static object GetStaticDefaultDetailViewImageCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetDefaultDetailViewImageCalculator();
    }
    
    public bool GetDefaultListViewAllowEditCalculator() {
        return ModelClassLogic.Get_DefaultListViewAllowEdit(this);
    }
    
    public static object GetStaticDefaultListViewAllowEditCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetDefaultListViewAllowEditCalculator();
    }
    
    public MasterDetailMode GetDefaultListViewMasterDetailModeCalculator() {
        return ModelClassLogic.Get_DefaultListViewMasterDetailMode(this);
    }
    
    public static object GetStaticDefaultListViewMasterDetailModeCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetDefaultListViewMasterDetailModeCalculator();
    }
    
    public bool GetIsCreatableItemCalculator() {
        return ModelClassLogic.Get_IsCreatableItem(this);
    }
    
    public static object GetStaticIsCreatableItemCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetIsCreatableItemCalculator();
    }
    
    public bool GetDefaultListViewShowFindPanelCalculator() {
        return DefaultListViewShowFindPanelDomainLogic.Get_DefaultListViewShowFindPanel(this);
    }
    
    public static object GetStaticDefaultListViewShowFindPanelCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetDefaultListViewShowFindPanelCalculator();
    }
    
    public bool GetIsCloneableCalculator() {
        if ((((DevExpress.ExpressApp.CloneObject.IModelClassCloneable)(this.BaseClass)) == null)) {
            return false;
        }
        return ((DevExpress.ExpressApp.CloneObject.IModelClassCloneable)(this.BaseClass)).IsCloneable;
    }
    
    public static object GetStaticIsCloneableCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetIsCloneableCalculator();
    }
    
    public bool GetIsVisibleInReportsCalculator() {
        return ModelClassReportsVisibilityLogic.Get_IsVisibleInReports(this);
    }
    
    public static object GetStaticIsVisibleInReportsCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetIsVisibleInReportsCalculator();
    }
    
    public bool GetDefaultListViewShowAutoFilterRowCalculator() {
        return ModelClassShowAutoFilterRowDomainLogic.Get_DefaultListViewShowAutoFilterRow(this);
    }
    
    public static object GetStaticDefaultListViewShowAutoFilterRowCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetDefaultListViewShowAutoFilterRowCalculator();
    }
    
    public DevExpress.ExpressApp.NewItemRowPosition GetDefaultListViewNewItemRowPositionCalculator() {
        return DefaultListViewNewItemRowPositionDomainLogic.Get_DefaultListViewNewItemRowPosition(this);
    }
    
    public static object GetStaticDefaultListViewNewItemRowPositionCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetDefaultListViewNewItemRowPositionCalculator();
    }
    
    public bool GetIsNavigationItemCalculator() {
        return ModelClassNavigationItemDomainLogic.Get_IsNavigationItem(this);
    }
    
    public static object GetStaticIsNavigationItemCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetIsNavigationItemCalculator();
    }
    
    public string GetNavigationGroupNameCalculator() {
        return ModelClassNavigationItemDomainLogic.Get_NavigationGroupName(this);
    }
    
    public static object GetStaticNavigationGroupNameCalculator(ModelNode node) {
        return ((ModelClass)(node)).GetNavigationGroupNameCalculator();
    }
}
#pragma warning restore 1591
