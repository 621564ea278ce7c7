/*
 * Defines two application-model node classes that show stored settings as typed properties over
 * the key-based value store they inherit from ModelNode. ModelMember reads and writes most of its
 * settings through GetValue and SetValue, using a string key equal to the property name. For many
 * of those settings it also has an instance calculator that forwards to a static DevExpress logic
 * class, paired with a static wrapper that accepts a plain ModelNode. ModelFileTypeFilters is a
 * list node of file type filter entries, and its one read-only setting follows the same calculator
 * pattern. Neither class declares fields, so all state lives in the base node that each
 * constructor sets up from nodeInfo and nodeId.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.PivotChart;
using DevExpress.ExpressApp.FileAttachments.Win;
using DevExpress.Utils;
using System.ComponentModel;
using DevExpress.ExpressApp.Editors;

/// <summary>
/// Implements IModelMember together with the tooltip, pivot-chart visibility and file-filter model
/// interfaces on one ModelNode, so code holding any of those interfaces reaches the same stored
/// values. The string key passed to the base is the only link between a property and its value, so
/// renaming a property does not rename its key.
/// </summary>
public class ModelMember : DevExpress.ExpressApp.Model.Core.ModelNode, DevExpress.ExpressApp.Model.IModelMember, DevExpress.ExpressApp.Model.IModelCommonMemberViewItem, DevExpress.ExpressApp.Model.IModelToolTip, DevExpress.ExpressApp.PivotChart.IModelMemberPivotChartVisibility, DevExpress.ExpressApp.FileAttachments.Win.IModelCommonFileTypeFilters, DevExpress.ExpressApp.Model.IModelToolTipOptions, DevExpress.ExpressApp.Model.IModelNode {
	public DevExpress.ExpressApp.Model.IModelClass ModelClass {
		get {
			// Read-only here: the value comes back from the base typed as IModelClass. The
			// matching GetModelClassCalculator below asks ModelMemberLogic.Get_ModelClass for it.
			return ((DevExpress.ExpressApp.Model.IModelClass)(base.GetValue<DevExpress.ExpressApp.Model.IModelClass>("ModelClass")));
		}
	}
	public DevExpress.ExpressApp.DC.IMemberInfo MemberInfo {
		get {
			// Read-only like ModelClass; GetMemberInfoCalculator forwards the same question to
			// ModelMemberLogic.Get_MemberInfo.
			return ((DevExpress.ExpressApp.DC.IMemberInfo)(base.GetValue<DevExpress.ExpressApp.DC.IMemberInfo>("MemberInfo")));
		}
	}
	/// <summary>
	/// Category attributes only group properties in a property grid and do not affect what is
	/// stored. Name has a setter but no calculator in this class.
	/// </summary>
	[Category("Dati")]
	public string Name {
		get {
			return base.GetValue<string>("Name");
		}
		set {
			base.SetValue<string>("Name", value);
		}
	}
	/// <summary>
	/// RefreshProperties.All makes a property grid read every property again after Type changes, so
	/// the values it shows for the others are refreshed. The converter is named by an
	/// assembly-qualified string and is therefore resolved by name, not referenced at compile time.
	/// </summary>
	[Category("Dati")]
	[RefreshProperties(RefreshProperties.All)]
	[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterEx, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	public System.Type Type {
		get {
			return base.GetValue<System.Type>("Type");
		}
		set {
			base.SetValue<System.Type>("Type", value);
		}
	}
	/// <summary>
	/// Size is read and written under the key "Size"; GetSizeCalculator below pairs with it.
	/// </summary>
	[Category("Layout")]
	public int Size {
		get {
			return base.GetValue<int>("Size");
		}
		set {
			base.SetValue<int>("Size", value);
		}
	}
	/// <summary>
	/// No setter, so through this class AllowAdd can only be read; GetAllowAddCalculator pairs with
	/// it.
	/// </summary>
	[Category("Comportamento")]
	public DevExpress.ExpressApp.Model.AllowAdd AllowAdd {
		get {
			return base.GetValue<DevExpress.ExpressApp.Model.AllowAdd>("AllowAdd");
		}
	}
	[Category("Comportamento")]
	public bool IsCustom {
		get {
			return base.GetValue<bool>("IsCustom");
		}
		set {
			base.SetValue<bool>("IsCustom", value);
		}
	}
	/// <summary>
	/// Shares the RefreshProperties.All behaviour of Type; unlike Type it has no calculator in this
	/// class.
	/// </summary>
	[RefreshProperties(RefreshProperties.All)]
	[Category("Comportamento")]
	public bool IsCalculated {
		get {
			return base.GetValue<bool>("IsCalculated");
		}
		set {
			base.SetValue<bool>("IsCalculated", value);
		}
	}
	/// <summary>
	/// The Editor attribute names the grid editor by its assembly-qualified type name, and the
	/// second argument names the UITypeEditor base it is used as. The expression is kept as a plain
	/// string and is not parsed here.
	/// </summary>
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ExpressionModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[Category("Dati")]
	public string Expression {
		get {
			return base.GetValue<string>("Expression");
		}
		set {
			base.SetValue<string>("Expression", value);
		}
	}
	/// <summary>
	/// DataSourceProperty has no calculator, while the next property, DataSourceCriteriaProperty,
	/// has one.
	/// </summary>
	[Category("Dati")]
	public string DataSourceProperty {
		get {
			return base.GetValue<string>("DataSourceProperty");
		}
		set {
			base.SetValue<string>("DataSourceProperty", value);
		}
	}
	[Category("Dati")]
	public string DataSourceCriteriaProperty {
		get {
			return base.GetValue<string>("DataSourceCriteriaProperty");
		}
		set {
			base.SetValue<string>("DataSourceCriteriaProperty", value);
		}
	}
	/// <summary>
	/// Nullable and without a setter, so null is a third state besides true and false.
	/// DefaultValue(true) tells a designer which value counts as default; it does not write a value
	/// into the node.
	/// </summary>
	[DefaultValue(true)]
	[Category("Comportamento")]
	public bool? IsVisibleInDetailView {
		get {
			return base.GetValue<bool?>("IsVisibleInDetailView");
		}
	}
	/// <summary>
	/// Same shape as IsVisibleInDetailView, but the designer default is false.
	/// </summary>
	[DefaultValue(false)]
	[Category("Comportamento")]
	public bool? IsVisibleInLookupListView {
		get {
			return base.GetValue<bool?>("IsVisibleInLookupListView");
		}
	}
	/// <summary>
	/// Unlike the two visibility properties above, this one carries no DefaultValue attribute.
	/// </summary>
	[Category("Comportamento")]
	public bool? IsVisibleInListView {
		get {
			return base.GetValue<bool?>("IsVisibleInListView");
		}
	}
	/// <summary>
	/// The list view and detail view image modes are stored under separate keys, so changing one
	/// leaves the other as it was.
	/// </summary>
	[DefaultValue(DevExpress.Persistent.Base.ImageEditorMode.PictureEdit)]
	[Category("Comportamento")]
	public DevExpress.Persistent.Base.ImageEditorMode ListViewImageEditorMode {
		get {
			return base.GetValue<DevExpress.Persistent.Base.ImageEditorMode>("ListViewImageEditorMode");
		}
		set {
			base.SetValue<DevExpress.Persistent.Base.ImageEditorMode>("ListViewImageEditorMode", value);
		}
	}
	[DefaultValue(DevExpress.Persistent.Base.ImageEditorMode.PictureEdit)]
	[Category("Comportamento")]
	public DevExpress.Persistent.Base.ImageEditorMode DetailViewImageEditorMode {
		get {
			return base.GetValue<DevExpress.Persistent.Base.ImageEditorMode>("DetailViewImageEditorMode");
		}
		set {
			base.SetValue<DevExpress.Persistent.Base.ImageEditorMode>("DetailViewImageEditorMode", value);
		}
	}
	/// <summary>
	/// This and the two fixed-size properties below pass any int straight to SetValue, including
	/// zero or negative values, because this class does no range check.
	/// </summary>
	[Category("Layout")]
	public int ListViewImageEditorCustomHeight {
		get {
			return base.GetValue<int>("ListViewImageEditorCustomHeight");
		}
		set {
			base.SetValue<int>("ListViewImageEditorCustomHeight", value);
		}
	}
	[Category("Layout")]
	public int DetailViewImageEditorFixedHeight {
		get {
			return base.GetValue<int>("DetailViewImageEditorFixedHeight");
		}
		set {
			base.SetValue<int>("DetailViewImageEditorFixedHeight", value);
		}
	}
	[Category("Layout")]
	public int DetailViewImageEditorFixedWidth {
		get {
			return base.GetValue<int>("DetailViewImageEditorFixedWidth");
		}
		set {
			base.SetValue<int>("DetailViewImageEditorFixedWidth", value);
		}
	}
	[Category("Comportamento")]
	public DevExpress.ExpressApp.Model.GroupInterval GroupInterval {
		get {
			return base.GetValue<DevExpress.ExpressApp.Model.GroupInterval>("GroupInterval");
		}
		set {
			base.SetValue<DevExpress.ExpressApp.Model.GroupInterval>("GroupInterval", value);
		}
	}
	/// <summary>
	/// Read-only here; its value pairs with GetAllowNullCalculator further down.
	/// </summary>
	[Category("Dati")]
	public bool AllowNull {
		get {
			return base.GetValue<bool>("AllowNull");
		}
	}
	/// <summary>
	/// Localizable(true) marks the mask as a value that can differ per culture. The custom editor
	/// is named by string in the same way as Expression.
	/// </summary>
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[Category("Formato")]
	[Localizable(true)]
	public string EditMask {
		get {
			return base.GetValue<string>("EditMask");
		}
		set {
			base.SetValue<string>("EditMask", value);
		}
	}
	[Category("Formato")]
	public DevExpress.ExpressApp.Editors.EditMaskType EditMaskType {
		get {
			return base.GetValue<DevExpress.ExpressApp.Editors.EditMaskType>("EditMaskType");
		}
		set {
			base.SetValue<DevExpress.ExpressApp.Editors.EditMaskType>("EditMaskType", value);
		}
	}
	[Category("Comportamento")]
	public bool IsPassword {
		get {
			return base.GetValue<bool>("IsPassword");
		}
		set {
			base.SetValue<bool>("IsPassword", value);
		}
	}
	/// <summary>
	/// Localizable like EditMask; GetDisplayFormatCalculator below pairs with it.
	/// </summary>
	[Category("Formato")]
	[Localizable(true)]
	public string DisplayFormat {
		get {
			return base.GetValue<string>("DisplayFormat");
		}
		set {
			base.SetValue<string>("DisplayFormat", value);
		}
	}
	/// <summary>
	/// Carries no Category, so a property grid shows it outside the named groups. It has no
	/// calculator in this class.
	/// </summary>
	[Localizable(true)]
	public string Caption {
		get {
			return base.GetValue<string>("Caption");
		}
		set {
			base.SetValue<string>("Caption", value);
		}
	}
	[Category("Layout")]
	public int RowCount {
		get {
			return base.GetValue<int>("RowCount");
		}
		set {
			base.SetValue<int>("RowCount", value);
		}
	}
	[Category("Comportamento")]
	public bool AllowEdit {
		get {
			return base.GetValue<bool>("AllowEdit");
		}
		set {
			base.SetValue<bool>("AllowEdit", value);
		}
	}
	[Category("Dati")]
	public string LookupProperty {
		get {
			return base.GetValue<string>("LookupProperty");
		}
		set {
			base.SetValue<string>("LookupProperty", value);
		}
	}
	/// <summary>
	/// Stored as an enum under its own key and has no calculator here, unlike DataSourceCriteria
	/// further down.
	/// </summary>
	[Category("Dati")]
	public DevExpress.Persistent.Base.DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode {
		get {
			return base.GetValue<DevExpress.Persistent.Base.DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode");
		}
		set {
			base.SetValue<DevExpress.Persistent.Base.DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode", value);
		}
	}
	/// <summary>
	/// The criteria editor works on the text only; the criteria string is stored as given, without
	/// parsing or validation in this class.
	/// </summary>
	[Category("Dati")]
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public string DataSourcePropertyIsNullCriteria {
		get {
			return base.GetValue<string>("DataSourcePropertyIsNullCriteria");
		}
		set {
			base.SetValue<string>("DataSourcePropertyIsNullCriteria", value);
		}
	}
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[Category("Dati")]
	public string DataSourceCriteria {
		get {
			return base.GetValue<string>("DataSourceCriteria");
		}
		set {
			base.SetValue<string>("DataSourceCriteria", value);
		}
	}
	/// <summary>
	/// CaptionForTrue and CaptionForFalse both have calculators below and are localizable.
	/// </summary>
	[Category("Aspetto")]
	[Localizable(true)]
	public string CaptionForTrue {
		get {
			return base.GetValue<string>("CaptionForTrue");
		}
		set {
			base.SetValue<string>("CaptionForTrue", value);
		}
	}
	[Category("Aspetto")]
	[Localizable(true)]
	public string CaptionForFalse {
		get {
			return base.GetValue<string>("CaptionForFalse");
		}
		set {
			base.SetValue<string>("CaptionForFalse", value);
		}
	}
	/// <summary>
	/// ImageForTrue and ImageForFalse hold image names as strings and use a gallery editor; neither
	/// has a calculator.
	/// </summary>
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[Category("Aspetto")]
	public string ImageForTrue {
		get {
			return base.GetValue<string>("ImageForTrue");
		}
		set {
			base.SetValue<string>("ImageForTrue", value);
		}
	}
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	[Category("Aspetto")]
	public string ImageForFalse {
		get {
			return base.GetValue<string>("ImageForFalse");
		}
		set {
			base.SetValue<string>("ImageForFalse", value);
		}
	}
	[DefaultValue(DevExpress.Persistent.Base.ImageSizeMode.Zoom)]
	[Category("Comportamento")]
	public DevExpress.Persistent.Base.ImageSizeMode ImageSizeMode {
		get {
			return base.GetValue<DevExpress.Persistent.Base.ImageSizeMode>("ImageSizeMode");
		}
		set {
			base.SetValue<DevExpress.Persistent.Base.ImageSizeMode>("ImageSizeMode", value);
		}
	}
	/// <summary>
	/// Localizable string with no calculator; any splitting of the value into separate entries is
	/// not done in this class.
	/// </summary>
	[Category("Dati")]
	[Localizable(true)]
	public string PredefinedValues {
		get {
			return base.GetValue<string>("PredefinedValues");
		}
		set {
			base.SetValue<string>("PredefinedValues", value);
		}
	}
	[Category("Comportamento")]
	public DevExpress.Persistent.Base.LookupEditorMode LookupEditorMode {
		get {
			return base.GetValue<DevExpress.Persistent.Base.LookupEditorMode>("LookupEditorMode");
		}
		set {
			base.SetValue<DevExpress.Persistent.Base.LookupEditorMode>("LookupEditorMode", value);
		}
	}
	[Category("Comportamento")]
	public bool ImmediatePostData {
		get {
			return base.GetValue<bool>("ImmediatePostData");
		}
		set {
			base.SetValue<bool>("ImmediatePostData", value);
		}
	}
	/// <summary>
	/// Read-only sequence returned as IEnumerable&lt;Type&gt;; GetPropertyEditorTypesCalculator
	/// asks ModelMemberLogic for it.
	/// </summary>
	public System.Collections.Generic.IEnumerable<System.Type> PropertyEditorTypes {
		get {
			return base.GetValue<System.Collections.Generic.IEnumerable<System.Type>>("PropertyEditorTypes");
		}
	}
	/// <summary>
	/// RefreshProperties.All here refreshes the grid after the editor type changes. Its converter
	/// is the base string-to-type converter, not the extended one used by Type.
	/// </summary>
	[TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	[Category("Aspetto")]
	[RefreshProperties(RefreshProperties.All)]
	public System.Type PropertyEditorType {
		get {
			return base.GetValue<System.Type>("PropertyEditorType");
		}
		set {
			base.SetValue<System.Type>("PropertyEditorType", value);
		}
	}
	[Category("Comportamento")]
	public bool AllowClear {
		get {
			return base.GetValue<bool>("AllowClear");
		}
		set {
			base.SetValue<bool>("AllowClear", value);
		}
	}
	/// <summary>
	/// Uses the standard multiline string editor and is localizable; ToolTipTitle and
	/// ToolTipIconType below complete the IModelToolTipOptions settings.
	/// </summary>
	[DefaultValue("")]
	[Localizable(true)]
	[Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public string ToolTip {
		get {
			return base.GetValue<string>("ToolTip");
		}
		set {
			base.SetValue<string>("ToolTip", value);
		}
	}
	/// <summary>
	/// Its calculator comes from the pivot-chart logic class, not from ModelMemberLogic like the
	/// other calculators.
	/// </summary>
	[Category("Comportamento")]
	public bool IsVisibleInAnalysis {
		get {
			return base.GetValue<bool>("IsVisibleInAnalysis");
		}
		set {
			base.SetValue<bool>("IsVisibleInAnalysis", value);
		}
	}
	/// <summary>
	/// Uses the base indexer with the key instead of GetValue, then casts. If the returned object
	/// does not implement IModelFileTypeFilters, the cast throws InvalidCastException.
	/// </summary>
	public DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilters FileTypeFilters {
		get {
			return ((DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilters)(base["FileTypeFilters"]));
		}
	}
	[Localizable(true)]
	[DefaultValue("")]
	public string ToolTipTitle {
		get {
			return base.GetValue<string>("ToolTipTitle");
		}
		set {
			base.SetValue<string>("ToolTipTitle", value);
		}
	}
	/// <summary>
	/// DefaultValue(None) only sets what a designer treats as default; the stored value still comes
	/// from the base.
	/// </summary>
	[DefaultValue(DevExpress.Utils.ToolTipIconType.None)]
	public DevExpress.Utils.ToolTipIconType ToolTipIconType {
		get {
			return base.GetValue<DevExpress.Utils.ToolTipIconType>("ToolTipIconType");
		}
		set {
			base.SetValue<DevExpress.Utils.ToolTipIconType>("ToolTipIconType", value);
		}
	}
	/// <summary>
	/// Takes no state of its own; nodeInfo and nodeId go unchanged to ModelNode.
	/// </summary>
	public ModelMember(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
			base(nodeInfo, nodeId) {
	}
	/// <summary>
	/// Returns the new node typed as ModelNode, so it matches any creator that takes a
	/// ModelNodeInfo and an id and returns a ModelNode.
	/// </summary>
	public static ModelNode ModelMember_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelMember(nodeInfo, nodeId);
	}
	/// <summary>
	/// Instance calculators in this class each make one call to a static logic method, passing this
	/// node. They add no caching or checks, so every call goes to the logic class again.
	/// </summary>
	public DevExpress.ExpressApp.Model.IModelClass GetModelClassCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_ModelClass(this);
	}
	/// <summary>
	/// Static wrappers in this class take a plain ModelNode and cast it to ModelMember before
	/// calling the instance calculator. A node of another class throws InvalidCastException, and a
	/// null node casts to null, so the method call then throws NullReferenceException.
	/// </summary>
	public static object GetStaticModelClassCalculator(ModelNode node) {
		return ((ModelMember)node).GetModelClassCalculator();
	}
	public DevExpress.ExpressApp.DC.IMemberInfo GetMemberInfoCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_MemberInfo(this);
	}
	public static object GetStaticMemberInfoCalculator(ModelNode node) {
		return ((ModelMember)node).GetMemberInfoCalculator();
	}
	public System.Type GetTypeCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_Type(this);
	}
	public static object GetStaticTypeCalculator(ModelNode node) {
		return ((ModelMember)node).GetTypeCalculator();
	}
	/// <summary>
	/// The int result becomes a boxed object when returned by the static wrapper; for example a
	/// size of 100 arrives as an object holding the int 100.
	/// </summary>
	public int GetSizeCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_Size(this);
	}
	public static object GetStaticSizeCalculator(ModelNode node) {
		return ((ModelMember)node).GetSizeCalculator();
	}
	public DevExpress.ExpressApp.Model.AllowAdd GetAllowAddCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_AllowAdd(this);
	}
	public static object GetStaticAllowAddCalculator(ModelNode node) {
		return ((ModelMember)node).GetAllowAddCalculator();
	}
	public string GetDataSourceCriteriaPropertyCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_DataSourceCriteriaProperty(this);
	}
	public static object GetStaticDataSourceCriteriaPropertyCalculator(ModelNode node) {
		return ((ModelMember)node).GetDataSourceCriteriaPropertyCalculator();
	}
	/// <summary>
	/// For a nullable result the wrapper boxes null to a null reference, and true to a boxed bool,
	/// so callers cannot tell a null result apart from a null object.
	/// </summary>
	public bool? GetIsVisibleInDetailViewCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_IsVisibleInDetailView(this);
	}
	public static object GetStaticIsVisibleInDetailViewCalculator(ModelNode node) {
		return ((ModelMember)node).GetIsVisibleInDetailViewCalculator();
	}
	public bool? GetIsVisibleInLookupListViewCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_IsVisibleInLookupListView(this);
	}
	public static object GetStaticIsVisibleInLookupListViewCalculator(ModelNode node) {
		return ((ModelMember)node).GetIsVisibleInLookupListViewCalculator();
	}
	public bool? GetIsVisibleInListViewCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_IsVisibleInListView(this);
	}
	public static object GetStaticIsVisibleInListViewCalculator(ModelNode node) {
		return ((ModelMember)node).GetIsVisibleInListViewCalculator();
	}
	public bool GetAllowNullCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_AllowNull(this);
	}
	public static object GetStaticAllowNullCalculator(ModelNode node) {
		return ((ModelMember)node).GetAllowNullCalculator();
	}
	public string GetEditMaskCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_EditMask(this);
	}
	public static object GetStaticEditMaskCalculator(ModelNode node) {
		return ((ModelMember)node).GetEditMaskCalculator();
	}
	public DevExpress.ExpressApp.Editors.EditMaskType GetEditMaskTypeCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_EditMaskType(this);
	}
	public static object GetStaticEditMaskTypeCalculator(ModelNode node) {
		return ((ModelMember)node).GetEditMaskTypeCalculator();
	}
	public bool GetIsPasswordCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_IsPassword(this);
	}
	public static object GetStaticIsPasswordCalculator(ModelNode node) {
		return ((ModelMember)node).GetIsPasswordCalculator();
	}
	public string GetDisplayFormatCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_DisplayFormat(this);
	}
	public static object GetStaticDisplayFormatCalculator(ModelNode node) {
		return ((ModelMember)node).GetDisplayFormatCalculator();
	}
	public int GetRowCountCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_RowCount(this);
	}
	public static object GetStaticRowCountCalculator(ModelNode node) {
		return ((ModelMember)node).GetRowCountCalculator();
	}
	public bool GetAllowEditCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_AllowEdit(this);
	}
	public static object GetStaticAllowEditCalculator(ModelNode node) {
		return ((ModelMember)node).GetAllowEditCalculator();
	}
	public string GetLookupPropertyCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_LookupProperty(this);
	}
	public static object GetStaticLookupPropertyCalculator(ModelNode node) {
		return ((ModelMember)node).GetLookupPropertyCalculator();
	}
	public string GetDataSourceCriteriaCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_DataSourceCriteria(this);
	}
	public static object GetStaticDataSourceCriteriaCalculator(ModelNode node) {
		return ((ModelMember)node).GetDataSourceCriteriaCalculator();
	}
	public string GetCaptionForTrueCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_CaptionForTrue(this);
	}
	public static object GetStaticCaptionForTrueCalculator(ModelNode node) {
		return ((ModelMember)node).GetCaptionForTrueCalculator();
	}
	public string GetCaptionForFalseCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_CaptionForFalse(this);
	}
	public static object GetStaticCaptionForFalseCalculator(ModelNode node) {
		return ((ModelMember)node).GetCaptionForFalseCalculator();
	}
	public DevExpress.Persistent.Base.LookupEditorMode GetLookupEditorModeCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_LookupEditorMode(this);
	}
	public static object GetStaticLookupEditorModeCalculator(ModelNode node) {
		return ((ModelMember)node).GetLookupEditorModeCalculator();
	}
	public bool GetImmediatePostDataCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_ImmediatePostData(this);
	}
	public static object GetStaticImmediatePostDataCalculator(ModelNode node) {
		return ((ModelMember)node).GetImmediatePostDataCalculator();
	}
	/// <summary>
	/// The sequence is passed through as it comes from ModelMemberLogic; this class neither copies
	/// it nor enumerates it.
	/// </summary>
	public System.Collections.Generic.IEnumerable<System.Type> GetPropertyEditorTypesCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_PropertyEditorTypes(this);
	}
	public static object GetStaticPropertyEditorTypesCalculator(ModelNode node) {
		return ((ModelMember)node).GetPropertyEditorTypesCalculator();
	}
	public System.Type GetPropertyEditorTypeCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_PropertyEditorType(this);
	}
	public static object GetStaticPropertyEditorTypeCalculator(ModelNode node) {
		return ((ModelMember)node).GetPropertyEditorTypeCalculator();
	}
	public bool GetAllowClearCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_AllowClear(this);
	}
	public static object GetStaticAllowClearCalculator(ModelNode node) {
		return ((ModelMember)node).GetAllowClearCalculator();
	}
	/// <summary>
	/// This is the only ModelMember calculator whose logic lives in
	/// DevExpress.ExpressApp.PivotChart rather than ModelMemberLogic.
	/// </summary>
	public bool GetIsVisibleInAnalysisCalculator() {
		return DevExpress.ExpressApp.PivotChart.ModelMemberPivotChartVisibilityLogic.Get_IsVisibleInAnalysis(this);
	}
	public static object GetStaticIsVisibleInAnalysisCalculator(ModelNode node) {
		return ((ModelMember)node).GetIsVisibleInAnalysisCalculator();
	}
	/// <summary>
	/// Returns a nullable int, and no property in this class reads an Index key. Through the static
	/// wrapper, a null result comes back as a null reference and a value such as 3 as a boxed int.
	/// </summary>
	public int? GetIndexCalculator() {
		return DevExpress.ExpressApp.Model.DomainLogics.ModelMemberLogic.Get_Index(this);
	}
	public static object GetStaticIndexCalculator(ModelNode node) {
		return ((ModelMember)node).GetIndexCalculator();
	}
}
/// <summary>
/// A typed list node whose entries are IModelFileTypeFilter. The IList, ICollection and IEnumerable
/// behaviour all comes from ModelNodeList, because this class adds only one read-only setting.
/// </summary>
public class ModelFileTypeFilters : DevExpress.ExpressApp.Model.Core.ModelNodeList<DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilter>, DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilters, DevExpress.ExpressApp.Model.IModelList<DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilter>, System.Collections.Generic.IList<DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilter>, System.Collections.Generic.ICollection<DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilter>, System.Collections.Generic.IEnumerable<DevExpress.ExpressApp.FileAttachments.Win.IModelFileTypeFilter>, System.Collections.IEnumerable, DevExpress.ExpressApp.Model.IModelNode {
	public string FileTypesFilter {
		get {
			// Read-only; GetFileTypesFilterCalculator below asks FileTypeFiltersLogic for the
			// combined filter string.
			return base.GetValue<string>("FileTypesFilter");
		}
	}
	/// <summary>
	/// Like ModelMember, this class passes nodeInfo and nodeId unchanged to the base and keeps no
	/// fields.
	/// </summary>
	public ModelFileTypeFilters(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
			base(nodeInfo, nodeId) {
	}
	/// <summary>
	/// Factory with the same shape as ModelMember_CreateNode, but it creates the list node.
	/// </summary>
	public static ModelNode ModelFileTypeFilters_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
		return new ModelFileTypeFilters(nodeInfo, nodeId);
	}
	public string GetFileTypesFilterCalculator() {
		// Passes the whole list node to FileTypeFiltersLogic, so the result can depend on every
		// entry in the list.
		return DevExpress.ExpressApp.FileAttachments.Win.FileTypeFiltersLogic.Get_FileTypesFilter(this);
	}
	public static object GetStaticFileTypesFilterCalculator(ModelNode node) {
		// The cast expects a ModelFileTypeFilters. Passing a ModelMember or any other node throws
		// InvalidCastException, and a null node leads to NullReferenceException on the call.
		return ((ModelFileTypeFilters)node).GetFileTypesFilterCalculator();
	}
}
