/*
 * Defines three model node classes that hold layout settings for view elements: a group that is
 * also a list of child layout elements, an element with a caption, and a node that carries only
 * caption options. Each property reads and writes through the base node's GetValue and SetValue
 * with a string key equal to the property name, so the classes declare no fields and all state
 * lives in the base model node. Each class has a static factory that builds an instance from node
 * info and an id. Each also has pairs of calculator methods: an instance method that hands the
 * node to a static logic class, and a static wrapper that casts a ModelNode back to the concrete
 * class and returns the result as object. The caption option properties and their four calculators
 * are repeated in all three classes with the same logic calls, so editing one copy leaves the
 * other two unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;
using DevExpress.Utils;
using DevExpress.ExpressApp.Editors;

using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.Layout;
using DevExpress.XtraLayout;

#region Model.DesignedDiffs.cs
// WARNING: This file is auto-generated. If you change this file, your changes will be lost the next time it is regenerated.

public class ModelLayoutGroup : DevExpress.ExpressApp.Model.Core.ModelNodeList<IModelViewLayoutElement>, IModelLayoutGroup, IModelViewLayoutElement, IModelList<IModelViewLayoutElement>, System.Collections.Generic.IList<IModelViewLayoutElement>, System.Collections.Generic.ICollection<IModelViewLayoutElement>, System.Collections.Generic.IEnumerable<IModelViewLayoutElement>, System.Collections.IEnumerable, ISupportControlAlignment, IModelToolTip, IModelToolTipOptions, IModelWinLayoutGroup, IModelLayoutElementWithCaption, IModelLayoutElementWithCaptionOptions, DevExpress.ExpressApp.Model.IModelNode {
    
    /// <summary>
    /// Layout group node: as a ModelNodeList of IModelViewLayoutElement it holds child layout
    /// elements as an ordered list, and it adds its own direction, size, caption, tooltip and
    /// alignment settings. The constructor only forwards node info and id to the list base; nothing
    /// else is initialised here.
    /// </summary>
    public ModelLayoutGroup(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    
    /// <summary>
    /// Static factory with a ModelNodeInfo and string id as input and the base ModelNode type as
    /// output. It builds a new node on every call and does not check the id, so duplicate or null
    /// ids are not caught here.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelLayoutGroup_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLayoutGroup(nodeInfo, nodeId);
    }
    
    /// <summary>
    /// Flow direction of the group's children, declared with Horizontal as its default value. The
    /// getter and setter use the same literal key, so renaming the property or the key alone would
    /// make them refer to different entries.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.ExpressApp.Layout.FlowDirection.Horizontal)]
    [System.ComponentModel.Category("Comportamento")]
    public DevExpress.ExpressApp.Layout.FlowDirection Direction {
        get {
            return this.GetValue<DevExpress.ExpressApp.Layout.FlowDirection>("Direction");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Layout.FlowDirection>("Direction", value);
        }
    }
    
    /// <summary>
    /// The editor is named by assembly-qualified type strings rather than by a typeof reference, so
    /// this file compiles without referencing the assembly that contains the image gallery editor;
    /// the editor is resolved by name only when a designer asks for it.
    /// </summary>
    [System.ComponentModel.Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, D" +
        "evExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyTok" +
        "en=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture" +
        "=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Category("Aspetto")]
    public string ImageName {
        get {
            return this.GetValue<string>("ImageName");
        }
        set {
            this.SetValue<string>("ImageName", value);
        }
    }

    /// <summary>
    /// Relative size is stored as a double with no DefaultValue attribute and no calculator. No
    /// range check is made here, so zero, negative values or NaN pass straight to SetValue.
    /// </summary>
    [System.ComponentModel.Category("Layout")]
    public double RelativeSize {
        get {
            return this.GetValue<double>("RelativeSize");
        }
        set {
            this.SetValue<double>("RelativeSize", value);
        }
    }
    
    /// <summary>
    /// Caption is marked Localizable, so designers treat it as per-culture text. Unlike the other
    /// caption class, this group also has GetCaptionCalculator, which asks ModelLayoutGroupLogic
    /// for a computed caption.
    /// </summary>
    [System.ComponentModel.Localizable(true)]
    public string Caption {
        get {
            return this.GetValue<string>("Caption");
        }
        set {
            this.SetValue<string>("Caption", value);
        }
    }
    
    /// <summary>
    /// Nullable so the setting can hold null as a third state besides true and false. None of the
    /// three classes defines a calculator for ShowCaption.
    /// </summary>
    [System.ComponentModel.Category("Comportamento")]
    public Nullable<bool> ShowCaption {
        get {
            return this.GetValue<System.Nullable<bool>>("ShowCaption");
        }
        set {
            this.SetValue<System.Nullable<bool>>("ShowCaption", value);
        }
    }
    
    /// <summary>
    /// Caption position relative to the group. Its calculator, GetCaptionLocationCalculator, uses
    /// the shared caption options logic.
    /// </summary>
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.Locations CaptionLocation {
        get {
            return this.GetValue<DevExpress.Utils.Locations>("CaptionLocation");
        }
        set {
            this.SetValue<DevExpress.Utils.Locations>("CaptionLocation", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.HorzAlignment CaptionHorizontalAlignment {
        get {
            return this.GetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment");
        }
        set {
            this.SetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.VertAlignment CaptionVerticalAlignment {
        get {
            return this.GetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment");
        }
        set {
            this.SetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.WordWrap CaptionWordWrap {
        get {
            return this.GetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap");
        }
        set {
            this.SetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap", value);
        }
    }
    
    /// <summary>
    /// Horizontal alignment of the group itself, separate from the caption alignment above, with
    /// NotSet as its declared default; there is no calculator for it.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.ExpressApp.Editors.StaticHorizontalAlign.NotSet)]
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.ExpressApp.Editors.StaticHorizontalAlign HorizontalAlign {
        get {
            return this.GetValue<DevExpress.ExpressApp.Editors.StaticHorizontalAlign>("HorizontalAlign");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Editors.StaticHorizontalAlign>("HorizontalAlign", value);
        }
    }
    
    /// <summary>
    /// Vertical counterpart of HorizontalAlign, also declared NotSet by default and also without a
    /// calculator.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.ExpressApp.Editors.StaticVerticalAlign.NotSet)]
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.ExpressApp.Editors.StaticVerticalAlign VerticalAlign {
        get {
            return this.GetValue<DevExpress.ExpressApp.Editors.StaticVerticalAlign>("VerticalAlign");
        }
        set {
            this.SetValue<DevExpress.ExpressApp.Editors.StaticVerticalAlign>("VerticalAlign", value);
        }
    }
    
    /// <summary>
    /// Tooltip text is both localizable and edited with the multiline string editor, so it may
    /// contain line breaks. Its computed value comes from ModelLayoutGroupLogic.Get_ToolTip.
    /// </summary>
    [System.ComponentModel.Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=" +
        "4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Cultu" +
        "re=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.DefaultValue("")]
    public string ToolTip {
        get {
            return this.GetValue<string>("ToolTip");
        }
        set {
            this.SetValue<string>("ToolTip", value);
        }
    }
    
    [System.ComponentModel.Localizable(true)]
    [System.ComponentModel.DefaultValue("")]
    public string ToolTipTitle {
        get {
            return this.GetValue<string>("ToolTipTitle");
        }
        set {
            this.SetValue<string>("ToolTipTitle", value);
        }
    }
    
    /// <summary>
    /// Icon shown with the tooltip, declared None by default; its calculator is
    /// GetToolTipIconTypeCalculator.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.Utils.ToolTipIconType.None)]
    public DevExpress.Utils.ToolTipIconType ToolTipIconType {
        get {
            return this.GetValue<DevExpress.Utils.ToolTipIconType>("ToolTipIconType");
        }
        set {
            this.SetValue<DevExpress.Utils.ToolTipIconType>("ToolTipIconType", value);
        }
    }
    
    /// <summary>
    /// Text alignment mode for the group's items, declared UseParentOptions by default; the enum
    /// comes from XtraLayout and the calculator from the Windows-specific logic class.
    /// </summary>
    [System.ComponentModel.DefaultValue(DevExpress.XtraLayout.TextAlignModeGroup.UseParentOptions)]
    [System.ComponentModel.Category("Comportamento")]
    public DevExpress.XtraLayout.TextAlignModeGroup TextAlignMode {
        get {
            return this.GetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignMode");
        }
        set {
            this.SetValue<DevExpress.XtraLayout.TextAlignModeGroup>("TextAlignMode", value);
        }
    }
    
    /// <summary>
    /// Instance calculator: passes this node to ModelLayoutGroupLogic.Get_ImageName and returns its
    /// string unchanged.
    /// </summary>
    public string GetImageNameCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_ImageName(this);
    }

    /// <summary>
    /// Static wrapper with a ModelNode-to-object shape, so it can be called without knowing the
    /// concrete type. A node of another class makes the cast throw InvalidCastException; a null
    /// node casts to null, and the call then throws NullReferenceException.
    /// </summary>
    public static object GetStaticImageNameCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetImageNameCalculator();
    }
    
    /// <summary>
    /// Caption calculator; it has the same pattern as the image name pair: the instance method
    /// delegates to ModelLayoutGroupLogic, and the static wrapper casts and returns object.
    /// </summary>
    public string GetCaptionCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_Caption(this);
    }

    public static object GetStaticCaptionCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetCaptionCalculator();
    }

    /// <summary>
    /// The four caption option calculators from here on call
    /// ModelLayoutElementWithCaptionOptionsLogic, the same methods the other two classes call,
    /// which is possible because this class also implements IModelLayoutElementWithCaptionOptions.
    /// </summary>
    public DevExpress.Utils.Locations GetCaptionLocationCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
    }

    /// <summary>
    /// Locations is an enum, so the wrapper boxes the computed value when it returns it as object;
    /// the same holds for every value-typed calculator in this file.
    /// </summary>
    public static object GetStaticCaptionLocationCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetCaptionLocationCalculator();
    }

    public DevExpress.Utils.HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
    }

    public static object GetStaticCaptionHorizontalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetCaptionHorizontalAlignmentCalculator();
    }

    public DevExpress.Utils.VertAlignment GetCaptionVerticalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
    }

    public static object GetStaticCaptionVerticalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetCaptionVerticalAlignmentCalculator();
    }

    public DevExpress.Utils.WordWrap GetCaptionWordWrapCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
    }

    public static object GetStaticCaptionWordWrapCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetCaptionWordWrapCalculator();
    }
    
    /// <summary>
    /// Tooltip, tooltip title and icon type calculators all go to ModelLayoutGroupLogic, which is
    /// group-specific logic rather than the shared caption options logic.
    /// </summary>
    public string GetToolTipCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_ToolTip(this);
    }

    public static object GetStaticToolTipCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetToolTipCalculator();
    }

    public string GetToolTipTitleCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_ToolTipTitle(this);
    }

    public static object GetStaticToolTipTitleCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetToolTipTitleCalculator();
    }

    public DevExpress.Utils.ToolTipIconType GetToolTipIconTypeCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutGroupLogic.Get_ToolTipIconType(this);
    }

    public static object GetStaticToolTipIconTypeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetToolTipIconTypeCalculator();
    }

    /// <summary>
    /// This is the only calculator that uses the Windows module's ModelWinLayoutGroupLogic. Passing
    /// this works because the class implements IModelWinLayoutGroup.
    /// </summary>
    public DevExpress.XtraLayout.TextAlignModeGroup GetTextAlignModeCalculator() {
        return DevExpress.ExpressApp.Win.SystemModule.ModelWinLayoutGroupLogic.Get_TextAlignMode(this);
    }

    public static object GetStaticTextAlignModeCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutGroup)(node)).GetTextAlignModeCalculator();
    }

    /// <summary>
    /// Explicit implementation of IModelViewLayoutElement.Id, reachable only through an interface
    /// reference, that reads and writes base.Id. Both the interface view and the node view
    /// therefore share a single id value.
    /// </summary>
    string DevExpress.ExpressApp.Model.IModelViewLayoutElement.Id {
        get {
            return base.Id;
        }
        set {
            base.Id = value;
        }
    }
}

/// <summary>
/// Plain model node for a layout element that has a caption plus the four caption options. It is
/// not a list, so it holds no child elements, and it has no tooltip, image or alignment settings.
/// </summary>
public class ModelLayoutElementWithCaption : DevExpress.ExpressApp.Model.Core.ModelNode, IModelLayoutElementWithCaption, IModelLayoutElementWithCaptionOptions, DevExpress.ExpressApp.Model.IModelNode {
    
    /// <summary>
    /// Constructor forwards node info and id to ModelNode and sets nothing else.
    /// </summary>
    public ModelLayoutElementWithCaption(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    
    /// <summary>
    /// Static factory; it creates a new node from the given info and id on every call, with no
    /// checks on either.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelLayoutElementWithCaption_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLayoutElementWithCaption(nodeInfo, nodeId);
    }
    
    /// <summary>
    /// Localizable caption stored under the Caption key. Unlike ModelLayoutGroup, this class has no
    /// caption calculator.
    /// </summary>
    [System.ComponentModel.Localizable(true)]
    public string Caption {
        get {
            return this.GetValue<string>("Caption");
        }
        set {
            this.SetValue<string>("Caption", value);
        }
    }
    
    /// <summary>
    /// Nullable show-caption flag; null is a third state besides true and false, and there is no
    /// calculator for it.
    /// </summary>
    [System.ComponentModel.Category("Comportamento")]
    public Nullable<bool> ShowCaption {
        get {
            return this.GetValue<System.Nullable<bool>>("ShowCaption");
        }
        set {
            this.SetValue<System.Nullable<bool>>("ShowCaption", value);
        }
    }
    
    /// <summary>
    /// Caption position; its calculator below calls the same Get_CaptionLocation as the group
    /// class.
    /// </summary>
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.Locations CaptionLocation {
        get {
            return this.GetValue<DevExpress.Utils.Locations>("CaptionLocation");
        }
        set {
            this.SetValue<DevExpress.Utils.Locations>("CaptionLocation", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.HorzAlignment CaptionHorizontalAlignment {
        get {
            return this.GetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment");
        }
        set {
            this.SetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.VertAlignment CaptionVerticalAlignment {
        get {
            return this.GetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment");
        }
        set {
            this.SetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.WordWrap CaptionWordWrap {
        get {
            return this.GetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap");
        }
        set {
            this.SetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap", value);
        }
    }

    /// <summary>
    /// The four caption option calculators repeat the group's versions, with the cast in each
    /// static wrapper changed to ModelLayoutElementWithCaption. Passing a node of any other class
    /// throws InvalidCastException.
    /// </summary>
    public DevExpress.Utils.Locations GetCaptionLocationCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
    }

    public static object GetStaticCaptionLocationCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutElementWithCaption)(node)).GetCaptionLocationCalculator();
    }

    public DevExpress.Utils.HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
    }

    public static object GetStaticCaptionHorizontalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutElementWithCaption)(node)).GetCaptionHorizontalAlignmentCalculator();
    }

    public DevExpress.Utils.VertAlignment GetCaptionVerticalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
    }

    public static object GetStaticCaptionVerticalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutElementWithCaption)(node)).GetCaptionVerticalAlignmentCalculator();
    }

    public DevExpress.Utils.WordWrap GetCaptionWordWrapCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
    }

    public static object GetStaticCaptionWordWrapCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutElementWithCaption)(node)).GetCaptionWordWrapCalculator();
    }
}

/// <summary>
/// Model node that has only the caption option settings, with no caption text. It is the smallest
/// of the three classes, and the other two add their members on top of this same set.
/// </summary>
public class ModelLayoutElementWithCaptionOptions : DevExpress.ExpressApp.Model.Core.ModelNode, IModelLayoutElementWithCaptionOptions, DevExpress.ExpressApp.Model.IModelNode {
    
    /// <summary>
    /// Constructor forwards node info and id to ModelNode without further setup.
    /// </summary>
    public ModelLayoutElementWithCaptionOptions(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    
    /// <summary>
    /// Static factory that creates a new options node for the given info and id on every call.
    /// </summary>
    public static DevExpress.ExpressApp.Model.Core.ModelNode ModelLayoutElementWithCaptionOptions_CreateNode(DevExpress.ExpressApp.Model.Core.ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelLayoutElementWithCaptionOptions(nodeInfo, nodeId);
    }
    
    /// <summary>
    /// Nullable show-caption flag; null is a third state besides true and false, and, as in the
    /// other classes, there is no calculator for it.
    /// </summary>
    [System.ComponentModel.Category("Comportamento")]
    public Nullable<bool> ShowCaption {
        get {
            return this.GetValue<System.Nullable<bool>>("ShowCaption");
        }
        set {
            this.SetValue<System.Nullable<bool>>("ShowCaption", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.Locations CaptionLocation {
        get {
            return this.GetValue<DevExpress.Utils.Locations>("CaptionLocation");
        }
        set {
            this.SetValue<DevExpress.Utils.Locations>("CaptionLocation", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.HorzAlignment CaptionHorizontalAlignment {
        get {
            return this.GetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment");
        }
        set {
            this.SetValue<DevExpress.Utils.HorzAlignment>("CaptionHorizontalAlignment", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.VertAlignment CaptionVerticalAlignment {
        get {
            return this.GetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment");
        }
        set {
            this.SetValue<DevExpress.Utils.VertAlignment>("CaptionVerticalAlignment", value);
        }
    }
    
    [System.ComponentModel.Category("Aspetto")]
    public DevExpress.Utils.WordWrap CaptionWordWrap {
        get {
            return this.GetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap");
        }
        set {
            this.SetValue<DevExpress.Utils.WordWrap>("CaptionWordWrap", value);
        }
    }

    /// <summary>
    /// Calculators here call the same ModelLayoutElementWithCaptionOptionsLogic methods as the
    /// other two classes, so all three classes compute caption options through a single shared
    /// path.
    /// </summary>
    public DevExpress.Utils.Locations GetCaptionLocationCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionLocation(this);
    }

    public static object GetStaticCaptionLocationCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutElementWithCaptionOptions)(node)).GetCaptionLocationCalculator();
    }

    public DevExpress.Utils.HorzAlignment GetCaptionHorizontalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionHorizontalAlignment(this);
    }

    public static object GetStaticCaptionHorizontalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutElementWithCaptionOptions)(node)).GetCaptionHorizontalAlignmentCalculator();
    }

    public DevExpress.Utils.VertAlignment GetCaptionVerticalAlignmentCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionVerticalAlignment(this);
    }

    public static object GetStaticCaptionVerticalAlignmentCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutElementWithCaptionOptions)(node)).GetCaptionVerticalAlignmentCalculator();
    }

    public DevExpress.Utils.WordWrap GetCaptionWordWrapCalculator() {
        return DevExpress.ExpressApp.Model.ModelLayoutElementWithCaptionOptionsLogic.Get_CaptionWordWrap(this);
    }

    /// <summary>
    /// Last static wrapper: it casts to ModelLayoutElementWithCaptionOptions, so a node of either
    /// of the other two classes fails the cast even though they expose the same caption options,
    /// because none of the three classes derives from another.
    /// </summary>
    public static object GetStaticCaptionWordWrapCalculator(DevExpress.ExpressApp.Model.Core.ModelNode node) {
        return ((ModelLayoutElementWithCaptionOptions)(node)).GetCaptionWordWrapCalculator();
    }
}
#endregion
