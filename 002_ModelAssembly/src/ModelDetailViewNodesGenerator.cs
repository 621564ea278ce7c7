/*
 * Defines two model nodes for static detail view items, one showing an image and one showing text.
 * Each keeps its settings in the base node's string-keyed store through GetValue and SetValue.
 * Both offer horizontal and vertical alignment through ISupportControlAlignment, a localizable
 * caption, an explicit Id forwarding to the base node's Id, and a static factory that builds the
 * node from node info and id.
 */
using System;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Templates;
using System.ComponentModel;
using DevExpress.Persistent.Base;

public class ModelStaticImage : ModelNode, IModelStaticImage, IModelViewItem, ISupportControlAlignment {
    /// <summary>
    /// ImageName holds a name, not image data. The editor is an image gallery control named by
    /// assembly-qualified string, so this assembly needs no reference to the Windows editor
    /// library.
    /// </summary>
    [Category("Dati")]
    [Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a",
    "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public string ImageName {
        get { return GetValue<string>("ImageName"); }
        set { SetValue<string>("ImageName", value); }
    }
    [Category("Comportamento")]
    public ImageSizeMode SizeMode {
        get { return GetValue<ImageSizeMode>("SizeMode"); }
        set { SetValue<ImageSizeMode>("SizeMode", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    /// <summary>
    /// DefaultValue(NotSet) only tells designers and serializers which value counts as the default.
    /// It does not itself assign the stored value.
    /// </summary>
    [DefaultValue(DevExpress.ExpressApp.Editors.StaticHorizontalAlign.NotSet), Category("Aspetto")]
    public DevExpress.ExpressApp.Editors.StaticHorizontalAlign HorizontalAlign {
        get { return GetValue<DevExpress.ExpressApp.Editors.StaticHorizontalAlign>("HorizontalAlign"); }
        set { SetValue<DevExpress.ExpressApp.Editors.StaticHorizontalAlign>("HorizontalAlign", value); }
    }
    [Category("Aspetto"), DefaultValue(DevExpress.ExpressApp.Editors.StaticVerticalAlign.NotSet)]
    public DevExpress.ExpressApp.Editors.StaticVerticalAlign VerticalAlign {
        get { return GetValue<DevExpress.ExpressApp.Editors.StaticVerticalAlign>("VerticalAlign"); }
        set { SetValue<DevExpress.ExpressApp.Editors.StaticVerticalAlign>("VerticalAlign", value); }
    }
    public ModelStaticImage(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    /// <summary>
    /// This is implemented explicitly so that IModelViewItem.Id reads and writes the same base Id
    /// as the node itself. No separate copy is kept.
    /// </summary>
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
    public static ModelNode ModelStaticImage_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelStaticImage(nodeInfo, nodeId);
    }
}
public class ModelStaticText : ModelNode, IModelStaticText, IModelViewItem, ISupportControlAlignment {
    /// <summary>
    /// Text is localizable and edited with the multiline string editor, so it may span several
    /// lines. Caption has no editor attribute.
    /// </summary>
    [Localizable(true), Editor("System.ComponentModel.Design.MultilineStringEditor, System.Design, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a",
    "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"), Category("Dati")]
    public string Text {
        get { return GetValue<string>("Text"); }
        set { SetValue<string>("Text", value); }
    }
    [Localizable(true)]
    public string Caption {
        get { return GetValue<string>("Caption"); }
        set { SetValue<string>("Caption", value); }
    }
    /// <summary>
    /// The getter and setter must use the same key string. If they differ, a value that is set
    /// would never be read back.
    /// </summary>
    [DefaultValue(DevExpress.ExpressApp.Editors.StaticHorizontalAlign.NotSet), Category("Aspetto")]
    public DevExpress.ExpressApp.Editors.StaticHorizontalAlign HorizontalAlign {
        get { return GetValue<DevExpress.ExpressApp.Editors.StaticHorizontalAlign>("HorizontalAlign"); }
        set { SetValue<DevExpress.ExpressApp.Editors.StaticHorizontalAlign>("HorizontalAlign", value); }
    }
    [Category("Aspetto"), DefaultValue(DevExpress.ExpressApp.Editors.StaticVerticalAlign.NotSet)]
    public DevExpress.ExpressApp.Editors.StaticVerticalAlign VerticalAlign {
        get { return GetValue<DevExpress.ExpressApp.Editors.StaticVerticalAlign>("VerticalAlign"); }
        set { SetValue<DevExpress.ExpressApp.Editors.StaticVerticalAlign>("VerticalAlign", value); }
    }
    public ModelStaticText(ModelNodeInfo nodeInfo, string nodeId) : base(nodeInfo, nodeId) { }
    string IModelViewItem.Id {
        get { return base.Id; }
        set { base.Id = value; }
    }
    /// <summary>
    /// The factory returns the base ModelNode type, so callers get the node without naming its
    /// concrete class.
    /// </summary>
    public static ModelNode ModelStaticText_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelStaticText(nodeInfo, nodeId);
    }
}
