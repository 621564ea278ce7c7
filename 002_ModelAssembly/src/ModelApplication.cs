/*
 * Defines the root node of the application model. It is a ModelNode subclass that implements
 * several model interfaces at once, so a single node serves all of them. Plain settings such as
 * title, company, logo, texts and preferred language are read and written by string key through
 * the base GetValue and SetValue. Child sections such as options, localization, views, validation
 * and navigation items are found by id through the base indexer and cast to their interfaces.
 * Nodes are built through the static ModelApplication_CreateNode factory, which passes node info
 * and id on to the base constructor.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Win.SystemModule;
using DevExpress.ExpressApp.SystemModule;
using System.ComponentModel;

public class ModelApplication : ModelApplicationBase, IModelApplication, IModelApplicationModelEditor, IModelApplicationValidation, IModelApplicationCreatableItems, IModelApplicationNavigationItems {
    [Localizable(true)]
    public string Title {
        // The key string must equal the property name, because the value is stored and looked up
        // under that key; a different key would read or write another setting.
        get { return GetValue<string>("Title"); }
        set { SetValue<string>("Title", value); }
    }
    [Localizable(true)]
    public string Company {
        get { return GetValue<string>("Company"); }
        set { SetValue<string>("Company", value); }
    }
    [Localizable(true)]
    public string Copyright {
        get { return GetValue<string>("Copyright"); }
        set { SetValue<string>("Copyright", value); }
    }
	[Editor("DevExpress.ExpressApp.Win.Core.ModelEditor.ImageGalleryModelEditorControl, DevExpress.ExpressApp.Win.v17.2, Version=17.2.7.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
	public string Logo {
        get { return GetValue<string>("Logo"); }
        set { SetValue<string>("Logo", value); }
    }
    [Localizable(true)]
    public string Description {
        get { return GetValue<string>("Description"); }
        set { SetValue<string>("Description", value); }
    }
    [Localizable(true)]
    public string VersionFormat {
        get { return GetValue<string>("VersionFormat"); }
        set { SetValue<string>("VersionFormat", value); }
    }
    [DefaultValue("(User language)")]
    public string PreferredLanguage {
        get { return GetValue<string>("PreferredLanguage"); }
        set { SetValue<string>("PreferredLanguage", value); }
    }
    [Localizable(true)]
    [DefaultValue("Protected Content")]
    public string ProtectedContentText {
        get { return GetValue<string>("ProtectedContentText"); }
        set { SetValue<string>("ProtectedContentText", value); }
    }
    [Localizable(true)]
    [DefaultValue("{0:ProductName}<br>{0:Version}<br>{0:Copyright}<br>{0:Description}")]
    public string AboutInfoString {
        get { return GetValue<string>("AboutInfoString"); }
        set { SetValue<string>("AboutInfoString", value); }
    }
    public IModelOptions Options {
        // Child sections are nodes, not stored values. The indexer finds the child by id and the
        // cast exposes it through its interface; a child whose type lacks that interface throws
        // InvalidCastException, while a null child stays null.
        get { return ((IModelOptions)(this["Options"])); }
    }
	public IModelLocalization Localization {
		get { return ((IModelLocalization)(this["Localization"])); }
	}
	public IModelBOModel BOModel {
		get { return ((IModelBOModel)(this["BOModel"])); }
	}
	public IModelSchemaModules SchemaModules {
		get { return ((IModelSchemaModules)(this["SchemaModules"])); }
	}
	public IModelImageSources ImageSources {
		get { return ((IModelImageSources)(this["ImageSources"])); }
	}
	public IModelTemplates Templates {
		get { return ((IModelTemplates)(this["Templates"])); }
	}
	public IModelActionDesign ActionDesign {
		get { return ((IModelActionDesign)(this["ActionDesign"])); }
	}
	public IModelViews Views {
		get { return ((IModelViews)(this["Views"])); }
	}
	public IModelRegisteredViewItems ViewItems {
		get { return ((IModelRegisteredViewItems)(this["ViewItems"])); }
	}
	public IModelModelEditorSettings ModelEditorSettings {
		get { return ((IModelModelEditorSettings)(this["ModelEditorSettings"])); }
	}
	public IModelValidation Validation {
		get { return ((IModelValidation)(this["Validation"])); }
	}
	public IModelCreatableItems CreatableItems {
		get { return ((IModelCreatableItems)(this["CreatableItems"])); }
	}
	public IModelRootNavigationItems NavigationItems {
		get { return ((IModelRootNavigationItems)(this["NavigationItems"])); }
	}
    public ModelApplication(ModelNodeInfo nodeInfo, string nodeId) : 
            base(nodeInfo, nodeId) {
    }
    /// <summary>
    /// The static factory has a ModelNode return type, so it can act as a creation callback that
    /// yields a ModelApplication for the given node info and id.
    /// </summary>
    public static ModelNode ModelApplication_CreateNode(ModelNodeInfo nodeInfo, string nodeId) {
        return new ModelApplication(nodeInfo, nodeId);
    }
}
