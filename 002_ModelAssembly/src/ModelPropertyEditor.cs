/*
 * Describes one property editor in an application-model view as a model node: every setting is
 * stored under a string key through the base node's GetValue and SetValue, not in fields. Besides
 * the typed properties, a block of calculator methods derives values either from the linked model
 * member or from the framework's domain-logic classes. Each calculator is paired with a static
 * wrapper that accepts any ModelNode, casts it to this class and returns the result as object.
 * Most calculators start from ModelMember and return null, false, zero or an enum default when it
 * is null. Two explicit Id implementations map the view-item and layout-element identities onto
 * the single node Id.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model.DomainLogics;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;

/// <summary>
/// Implements many model interfaces at once, so the same node can be handled as a view item, a
/// member view item, a tooltip holder, a layout element or a link-view holder, and all of them read
/// the same keyed values.
/// </summary>
public class ModelPropertyEditor : ModelNode, IModelPropertyEditor, IModelViewItem, IModelMemberViewItem, IModelCommonMemberViewItem, IModelToolTip, IModelLayoutElement, IModelPropertyEditorLinkView, IModelToolTipOptions, IModelNode
{
    /// <summary>
    /// The only user of this instance is GetModelMemberCalculator; every other domain-logic call
    /// below goes through static methods, so they do not touch this field.
    /// </summary>
    private ModelMemberViewItemDomainLogic memberViewItemLogic = new ModelMemberViewItemDomainLogic();

    /// <summary>
    /// Hands the node description and identifier to the base node; this constructor adds no setup
    /// of its own and stores no setting.
    /// </summary>
    public ModelPropertyEditor(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId)
    {
    }

    /// <summary>
    /// Has a (ModelNodeInfo, string) to ModelNode shape and returns the node typed as the base
    /// class, so it fits wherever a generic node creator with that signature is expected.
    /// </summary>
    public static ModelNode ModelPropertyEditor_CreateNode(ModelNodeInfo nodeInfo, string nodeId)
    {
        return new ModelPropertyEditor(nodeInfo, nodeId);
    }

    #region Presentazione
    #region Lookup
    /// <summary>
    /// Read-only, so callers cannot assign the list here; GetLinkViewsCalculator computes the
    /// matching list through the link-view domain logic.
    /// </summary>
    public IModelList<IModelListView> LinkViews
    {
        get { return GetValue<IModelList<IModelListView>>("LinkViews"); }

    }
    /// <summary>
    /// Category attributes in this class only group properties in a property grid; they change
    /// neither storage nor calculation.
    /// </summary>
    [Category("Aspetto")]
    public IModelListView LinkView
    {
        get { return GetValue<IModelListView>("LinkView"); }
        set { SetValue<IModelListView>("LinkView", value); }
    }
    #endregion

    #region Label
    /// <summary>
    /// Localizable(true) marks the caption as translatable text; GetCaptionCalculator copies the
    /// linked member's caption, and gives null when there is no member.
    /// </summary>
    [Localizable(true)]
    public string Caption
    {
        get
        {
            return GetValue<string>("Caption");
        }
        set
        {
            SetValue<string>("Caption", value);
        }
    }
    #endregion

    #region ToolTip
    /// <summary>
    /// The empty-string DefaultValue tells the grid what counts as unchanged, and the editor type
    /// is given as an assembly-qualified string, so that type is resolved only when the editor is
    /// opened, not at compile time.
    /// </summary>
    [Localizable(true)]
    [DefaultValue("")]
    [Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    public string ToolTip
    {
        get { return GetValue<string>("ToolTip"); }
        set { SetValue<string>("ToolTip", value); }
    }

    /// <summary>
    /// Unlike ToolTip, the derived title is read through a soft cast in GetToolTipTitleCalculator,
    /// so a member without tooltip options yields null instead of failing.
    /// </summary>
    [Localizable(true)]
    [DefaultValue("")]
    public string ToolTipTitle
    {
        get { return GetValue<string>("ToolTipTitle"); }
        set { SetValue<string>("ToolTipTitle", value); }
    }

    /// <summary>
    /// When the member does not carry tooltip options, GetToolTipIconTypeCalculator falls back to
    /// the enum's zero value.
    /// </summary>
    [DefaultValue(ToolTipIconType.None)]
    public ToolTipIconType ToolTipIconType
    {
        get { return GetValue<ToolTipIconType>("ToolTipIconType"); }
        set { SetValue<ToolTipIconType>("ToolTipIconType", value); }
    }
    #endregion

    #region Viste
    /// <summary>
    /// No setter; GetViewsCalculator obtains this list from the static Get_Views domain logic,
    /// passing this node as a member view item.
    /// </summary>
    public IModelList<IModelView> Views
    {
        get { return GetValue<IModelList<IModelView>>("Views"); }
    }
    [Category("Aspetto")]
    public IModelView View
    {
        get { return GetValue<IModelView>("View"); }
        set { SetValue<IModelView>("View", value); }
    }
    /// <summary>
    /// Read-only as well; GetParentViewCalculator asks the domain logic for the view that contains
    /// this item.
    /// </summary>
    public IModelView ParentView
    {
        get { return GetValue<IModelView>("ParentView"); }
    }
    #endregion

    #region Dati
    #region GENERICHE
    /// <summary>
    /// No setter here; most calculators below begin by reading this value, so when it is null they
    /// skip the member entirely and return their fallback.
    /// </summary>
    [Category("Dati")]
    public IModelMember ModelMember
    {
        get { return GetValue<IModelMember>("ModelMember"); }
    }
    /// <summary>
    /// Names the property that supplies the editor's data source; GetDataSourcePropertyCalculator
    /// derives it through the domain logic rather than from the member.
    /// </summary>
    [Category("Dati")]
    public string DataSourceProperty
    {
        get { return GetValue<String>("DataSourceProperty"); }
        set { SetValue<String>("DataSourceProperty", value); }
    }

    [Category("Dati")]
    public string DataSourceCriteriaProperty
    {
        get { return GetValue<string>("DataSourceCriteriaProperty"); }
        set { SetValue<string>("DataSourceCriteriaProperty", value); }
    }
    [Category("Dati")]
    public string PropertyName
    {
        get { return GetValue<string>("PropertyName"); }
        set { SetValue<string>("PropertyName", value); }
    }
    [Category("Dati")]
    public string LookupProperty
    {
        get { return GetValue<string>("LookupProperty"); }
        set { SetValue<string>("LookupProperty", value); }
    }
    /// <summary>
    /// Works together with DataSourcePropertyIsNullCriteria; both derived values are copied from
    /// the member, with the enum's zero value and null as fallbacks.
    /// </summary>
    [Category("Dati")]
    public DataSourcePropertyIsNullMode DataSourcePropertyIsNullMode
    {
        get { return GetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode"); }
        set { SetValue<DataSourcePropertyIsNullMode>("DataSourcePropertyIsNullMode", value); }
    }
    /// <summary>
    /// Stored as a plain string; the criteria editor named by the attribute only helps compose it
    /// in the grid.
    /// </summary>
    [Category("Dati")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public string DataSourcePropertyIsNullCriteria
    {
        get { return GetValue<string>("DataSourcePropertyIsNullCriteria"); }
        set { SetValue<string>("DataSourcePropertyIsNullCriteria", value); }
    }
    [Category("Dati")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.CriteriaModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public string DataSourceCriteria
    {
        get { return GetValue<string>("DataSourceCriteria"); }
        set { SetValue<string>("DataSourceCriteria", value); }
    }
    #endregion
    #region STRINGHE
    /// <summary>
    /// Its derived value comes from the static Get_MaxLength domain logic, not by copying the
    /// member, unlike the format settings further down.
    /// </summary>
    [Category("Layout")]
    public int MaxLength
    {
        get { return GetValue<int>("MaxLength"); }
        set { SetValue<int>("MaxLength", value); }
    }
    #endregion
    #region IMMAGINE E FILE
    /// <summary>
    /// This and the following image settings are all derived through static domain-logic getters
    /// that receive this node, not through ModelMember directly.
    /// </summary>
    [Category("Layout")]
    public int ImageEditorCustomHeight
    {
        get { return GetValue<int>("ImageEditorCustomHeight"); }
        set { SetValue<int>("ImageEditorCustomHeight", value); }
    }

    [Category("Aspetto")]
    public ImageEditorMode ImageEditorMode
    {
        get { return GetValue<ImageEditorMode>("ImageEditorMode"); }
        set { SetValue<ImageEditorMode>("ImageEditorMode", value); }
    }
    [Category("Layout")]
    public int ImageEditorFixedWidth
    {
        get { return GetValue<int>("ImageEditorFixedWidth"); }
        set { SetValue<int>("ImageEditorFixedWidth", value); }
    }
    [Category("Layout")]
    public int ImageEditorFixedHeight
    {
        get { return GetValue<int>("ImageEditorFixedHeight"); }
        set { SetValue<int>("ImageEditorFixedHeight", value); }
    }
    #endregion

    #region DateTime/String/Decimal/Integer
    /// <summary>
    /// The mask text is localizable and is paired with EditMaskType; both calculators copy their
    /// values from the member, giving null and the enum's zero value when it is absent.
    /// </summary>
    [Category("Formato")]
    [Localizable(true)]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.MaskModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public string EditMask
    {
        get { return GetValue<string>("EditMask"); }
        set { SetValue<string>("EditMask", value); }
    }
    [Category("Formato")]
    public EditMaskType EditMaskType
    {
        get { return GetValue<EditMaskType>("EditMaskType"); }
        set { SetValue<EditMaskType>("EditMaskType", value); }
    }
    /// <summary>
    /// GetIsPasswordCalculator falls back to false when no member is linked.
    /// </summary>
    [Category("Comportamento")]
    public bool IsPassword
    {
        get { return GetValue<bool>("IsPassword"); }
        set { SetValue<bool>("IsPassword", value); }
    }
    /// <summary>
    /// Localizable so each language can keep its own format string; the derived value is the
    /// member's DisplayFormat or null.
    /// </summary>
    [Category("Formato")]
    [Localizable(true)]
    public string DisplayFormat
    {
        get { return GetValue<string>("DisplayFormat"); }
        set { SetValue<string>("DisplayFormat", value); }
    }
    #endregion   
    #endregion
    #region Layout
    /// <summary>
    /// GetRowCountCalculator yields 0 when no member is linked; otherwise it copies the member's
    /// RowCount.
    /// </summary>
    [Category("Layout")]
    public int RowCount
    {
        get { return GetValue<int>("RowCount"); }
        set { SetValue<int>("RowCount", value); }
    }

    #endregion
    #endregion
    #region Bool
    /// <summary>
    /// Caption shown for a true value, paired with CaptionForFalse; both are copied from the member
    /// and fall back to null.
    /// </summary>
    [Category("Aspetto")]
    [Localizable(true)]
    public string CaptionForTrue
    {
        get { return GetValue<string>("CaptionForTrue"); }
        set { SetValue<string>("CaptionForTrue", value); }
    }
    [Category("Aspetto")]
    [Localizable(true)]
    public string CaptionForFalse
    {
        get { return GetValue<string>("CaptionForFalse"); }
        set { SetValue<string>("CaptionForFalse", value); }
    }
    /// <summary>
    /// Holds an image name as a string chosen through a gallery editor; the derived value is the
    /// member's ImageForTrue or null.
    /// </summary>
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public string ImageForTrue
    {
        get { return GetValue<string>("ImageForTrue"); }
        set { SetValue<string>("ImageForTrue", value); }
    }
    [Category("Aspetto")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", typeof(UITypeEditor))]
    public string ImageForFalse
    {
        get { return GetValue<string>("ImageForFalse"); }
        set { SetValue<string>("ImageForFalse", value); }
    }
    /// <summary>
    /// With no member, GetImageSizeModeCalculator returns ImageSizeMode.Normal explicitly rather
    /// than the enum's zero value.
    /// </summary>
    [Category("Comportamento")]
    [DefaultValue(ImageSizeMode.Zoom)]
    public ImageSizeMode ImageSizeMode
    {
        get { return GetValue<ImageSizeMode>("ImageSizeMode"); }
        set { SetValue<ImageSizeMode>("ImageSizeMode", value); }
    }
    #endregion
    #region General
    /// <summary>
    /// Localizable string of predefined values, copied from the member when one is linked,
    /// otherwise null.
    /// </summary>
    [Category("Dati")]
    [Localizable(true)]
    public string PredefinedValues
    {
        get { return GetValue<string>("PredefinedValues"); }
        set { SetValue<string>("PredefinedValues", value); }
    }
    [Category("Comportamento")]
    public LookupEditorMode LookupEditorMode
    {
        get { return GetValue<LookupEditorMode>("LookupEditorMode"); }
        set { SetValue<LookupEditorMode>("LookupEditorMode", value); }
    }
    /// <summary>
    /// Derived from the member's ImmediatePostData, or false when there is no member.
    /// </summary>
    [Category("Comportamento")]
    public bool ImmediatePostData
    {
        get { return GetValue<bool>("ImmediatePostData"); }
        set { SetValue<bool>("ImmediatePostData", value); }
    }
    /// <summary>
    /// GetAllowEditCalculator copies the member's AllowEdit, and yields false rather than true when
    /// no member is linked.
    /// </summary>
    [Category("Comportamento")]
    public bool AllowEdit
    {
        get { return GetValue<bool>("AllowEdit"); }
        set { SetValue<bool>("AllowEdit", value); }
    }
    /// <summary>
    /// Read-only list of candidate editor types, taken from the member by
    /// GetPropertyEditorTypesCalculator, or null without one.
    /// </summary>
    public IEnumerable<Type> PropertyEditorTypes
    {
        get { return GetValue<IEnumerable<Type>>("PropertyEditorTypes"); }
    }
    /// <summary>
    /// The type converter turns the stored Type to and from its name for the grid, and
    /// RefreshProperties.All makes the grid re-read every property after a change, since the editor
    /// type can affect what else applies.
    /// </summary>
    [Category("Aspetto")]
    [TypeConverter("DevExpress.ExpressApp.Model.Core.StringToTypeConverterBase, DevExpress.ExpressApp.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
    [RefreshProperties(RefreshProperties.All)]
    public Type PropertyEditorType
    {
        get { return GetValue<Type>("PropertyEditorType"); }
        set { SetValue<Type>("PropertyEditorType", value); }
    }
    /// <summary>
    /// Unlike its neighbours, the derived value comes from the static Get_AllowClear domain logic
    /// and not from the member.
    /// </summary>
    [Category("Comportamento")]
    public bool AllowClear
    {

        get { return GetValue<bool>("AllowClear"); }
        set { SetValue<bool>("AllowClear", value); }
    }
    #endregion

    #region Calcolatori
    /// <summary>
    /// The cast to IModelMemberViewItem cannot fail because this class implements it; the result
    /// depends only on the domain-logic instance held in memberViewItemLogic.
    /// </summary>
    public IModelMember GetModelMemberCalculator()
    {
        return memberViewItemLogic.Get_ModelMember((IModelMemberViewItem)this);
    }
    /// <summary>
    /// Every static wrapper follows this shape: it casts the incoming node directly, so a node of
    /// another type throws InvalidCastException, and value-type results such as int or bool come
    /// back boxed as object.
    /// </summary>
    public static object GetStaticModelMemberCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetModelMemberCalculator();
    }

    /// <summary>
    /// Delegates to a static domain-logic getter, passing this node viewed as a member view item.
    /// </summary>
    public string GetDataSourcePropertyCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_DataSourceProperty((IModelMemberViewItem)this);
    }
    public static object GetStaticDataSourcePropertyCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetDataSourcePropertyCalculator();
    }

    public string GetDataSourceCriteriaPropertyCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_DataSourceCriteriaProperty((IModelMemberViewItem)this);
    }
    public static object GetStaticDataSourceCriteriaPropertyCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetDataSourceCriteriaPropertyCalculator();
    }

    /// <summary>
    /// Example: whatever integer Get_MaxLength computes for this node, such as 100, is returned
    /// unchanged and boxed to object by the static wrapper.
    /// </summary>
    public int GetMaxLengthCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_MaxLength((IModelMemberViewItem)this);
    }
    public static object GetStaticMaxLengthCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetMaxLengthCalculator();
    }

    /// <summary>
    /// Returns the list built by the domain logic; no filtering happens here.
    /// </summary>
    public IModelList<IModelView> GetViewsCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_Views((IModelMemberViewItem)this);
    }
    public static object GetStaticViewsCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetViewsCalculator();
    }

    /// <summary>
    /// Same pattern for the containing view, again computed by the domain logic from this node.
    /// </summary>
    public IModelView GetParentViewCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_ParentView((IModelMemberViewItem)this);
    }
    public static object GetStaticParentViewCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetParentViewCalculator();
    }

    /// <summary>
    /// The four image calculators from here on differ only in which static domain-logic getter they
    /// call.
    /// </summary>
    public int GetImageEditorCustomHeightCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorCustomHeight((IModelMemberViewItem)this);
    }
    public static object GetStaticImageEditorCustomHeightCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetImageEditorCustomHeightCalculator();
    }

    public ImageEditorMode GetImageEditorModeCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorMode((IModelMemberViewItem)this);
    }
    public static object GetStaticImageEditorModeCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetImageEditorModeCalculator();
    }

    public int GetImageEditorFixedWidthCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedWidth((IModelMemberViewItem)this);
    }
    public static object GetStaticImageEditorFixedWidthCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetImageEditorFixedWidthCalculator();
    }

    public int GetImageEditorFixedHeightCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_ImageEditorFixedHeight((IModelMemberViewItem)this);
    }
    public static object GetStaticImageEditorFixedHeightCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetImageEditorFixedHeightCalculator();
    }

    /// <summary>
    /// The null check protects only against a missing member; the direct cast still throws
    /// InvalidCastException if the member does not implement IModelCommonMemberViewItem. Example: a
    /// member whose EditMask is "d" yields "d", and no member yields null.
    /// </summary>
    public string GetEditMaskCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).EditMask : null;
    }
    public static object GetStaticEditMaskCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetEditMaskCalculator();
    }

    /// <summary>
    /// default(EditMaskType) is the enum's zero value, used when no member is linked.
    /// </summary>
    public EditMaskType GetEditMaskTypeCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).EditMaskType : default(EditMaskType);
    }
    public static object GetStaticEditMaskTypeCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetEditMaskTypeCalculator();
    }

    public bool GetIsPasswordCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).IsPassword : false;
    }
    public static object GetStaticIsPasswordCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetIsPasswordCalculator();
    }

    public string GetDisplayFormatCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).DisplayFormat : null;
    }
    public static object GetStaticDisplayFormatCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetDisplayFormatCalculator();
    }

    public string GetCaptionCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).Caption : null;
    }
    public static object GetStaticCaptionCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetCaptionCalculator();
    }

    /// <summary>
    /// Example: a member with RowCount 3 yields 3; with no member the result is 0.
    /// </summary>
    public int GetRowCountCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).RowCount : 0;
    }
    public static object GetStaticRowCountCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetRowCountCalculator();
    }

    public bool GetAllowEditCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).AllowEdit : false;
    }
    public static object GetStaticAllowEditCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetAllowEditCalculator();
    }

    public string GetLookupPropertyCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).LookupProperty : null;
    }
    public static object GetStaticLookupPropertyCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetLookupPropertyCalculator();
    }

    /// <summary>
    /// Falls back to default(DataSourcePropertyIsNullMode), the enum's zero value, when no member
    /// is linked.
    /// </summary>
    public DataSourcePropertyIsNullMode GetDataSourcePropertyIsNullModeCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).DataSourcePropertyIsNullMode : default(DataSourcePropertyIsNullMode);
    }
    public static object GetStaticDataSourcePropertyIsNullModeCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetDataSourcePropertyIsNullModeCalculator();
    }

    public string GetDataSourcePropertyIsNullCriteriaCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).DataSourcePropertyIsNullCriteria : null;
    }
    public static object GetStaticDataSourcePropertyIsNullCriteriaCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetDataSourcePropertyIsNullCriteriaCalculator();
    }

    public string GetDataSourceCriteriaCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).DataSourceCriteria : null;
    }
    public static object GetStaticDataSourceCriteriaCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetDataSourceCriteriaCalculator();
    }

    public string GetCaptionForTrueCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).CaptionForTrue : null;
    }
    public static object GetStaticCaptionForTrueCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetCaptionForTrueCalculator();
    }

    public string GetCaptionForFalseCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).CaptionForFalse : null;
    }
    public static object GetStaticCaptionForFalseCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetCaptionForFalseCalculator();
    }

    public string GetImageForTrueCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).ImageForTrue : null;
    }
    public static object GetStaticImageForTrueCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetImageForTrueCalculator();
    }

    public string GetImageForFalseCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).ImageForFalse : null;
    }
    public static object GetStaticImageForFalseCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetImageForFalseCalculator();
    }

    /// <summary>
    /// Returns the member's ImageSizeMode, or the named Normal value when there is none.
    /// </summary>
    public ImageSizeMode GetImageSizeModeCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).ImageSizeMode : ImageSizeMode.Normal;
    }
    public static object GetStaticImageSizeModeCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetImageSizeModeCalculator();
    }

    public string GetPredefinedValuesCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).PredefinedValues : null;
    }
    public static object GetStaticPredefinedValuesCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetPredefinedValuesCalculator();
    }

    /// <summary>
    /// With no member the result is the zero value of LookupEditorMode.
    /// </summary>
    public LookupEditorMode GetLookupEditorModeCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).LookupEditorMode : default(LookupEditorMode);
    }
    public static object GetStaticLookupEditorModeCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetLookupEditorModeCalculator();
    }

    public bool GetImmediatePostDataCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).ImmediatePostData : false;
    }
    public static object GetStaticImmediatePostDataCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetImmediatePostDataCalculator();
    }

    /// <summary>
    /// Returns the member's enumerable as is, or null, so callers must handle a null sequence.
    /// </summary>
    public IEnumerable<Type> GetPropertyEditorTypesCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).PropertyEditorTypes : null;
    }
    public static object GetStaticPropertyEditorTypesCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetPropertyEditorTypesCalculator();
    }

    public Type GetPropertyEditorTypeCalculator()
    {
        return ModelMember != null ? ((IModelCommonMemberViewItem)ModelMember).PropertyEditorType : null;
    }
    public static object GetStaticPropertyEditorTypeCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetPropertyEditorTypeCalculator();
    }

    /// <summary>
    /// Routed through domain logic, like MaxLength, rather than read from the member.
    /// </summary>
    public bool GetAllowClearCalculator()
    {
        return ModelMemberViewItemDomainLogic.Get_AllowClear((IModelMemberViewItem)this);
    }
    public static object GetStaticAllowClearCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetAllowClearCalculator();
    }

    /// <summary>
    /// Uses the IModelToolTip view of the member with a direct cast, so a member lacking that
    /// interface throws instead of returning null.
    /// </summary>
    public string GetToolTipCalculator()
    {
        return ModelMember != null ? ((IModelToolTip)ModelMember).ToolTip : null;
    }
    public static object GetStaticToolTipCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetToolTipCalculator();
    }

    /// <summary>
    /// Uses the link-view domain logic instead of the member view item logic, still passing this
    /// node as IModelMemberViewItem.
    /// </summary>
    public IModelList<IModelListView> GetLinkViewsCalculator()
    {
        return ModelPropertyEditorLinkViewDomainLogic.Get_LinkViews((IModelMemberViewItem)this);
    }
    public static object GetStaticLinkViewsCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetLinkViewsCalculator();
    }

    public IModelListView GetLinkViewCalculator()
    {
        return ModelPropertyEditorLinkViewDomainLogic.Get_LinkView((IModelMemberViewItem)this);
    }
    public static object GetStaticLinkViewCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetLinkViewCalculator();
    }

    /// <summary>
    /// The soft cast covers two cases at once: a null member and a member without tooltip options
    /// both give null.
    /// </summary>
    public string GetToolTipTitleCalculator()
    {
        IModelToolTipOptions toolTipOptions = ModelMember as IModelToolTipOptions;
        return toolTipOptions != null ? toolTipOptions.ToolTipTitle : null;
    }
    public static object GetStaticToolTipTitleCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetToolTipTitleCalculator();
    }

    /// <summary>
    /// Same soft-cast pattern; both failure cases give the enum's zero value.
    /// </summary>
    public ToolTipIconType GetToolTipIconTypeCalculator()
    {
        IModelToolTipOptions toolTipOptions = ModelMember as IModelToolTipOptions;
        return toolTipOptions != null ? toolTipOptions.ToolTipIconType : default(ToolTipIconType);
    }
    public static object GetStaticToolTipIconTypeCalculator(ModelNode node)
    {
        return ((ModelPropertyEditor)node).GetToolTipIconTypeCalculator();
    }
    #endregion

    /// <summary>
    /// IModelViewItem and IModelLayoutElement each declare Id, so each gets an explicit
    /// implementation; both read and write the base node Id, so setting it through either interface
    /// changes the value seen by the other.
    /// </summary>
    string IModelViewItem.Id
    {
        get { return base.Id; }
        set { base.Id = value; }
    }

    /// <summary>
    /// Mirrors the view-item Id, reading and writing the same base Id.
    /// </summary>
    string IModelLayoutElement.Id
    {
        get { return base.Id; }
        set { base.Id = value; }
    }
}
