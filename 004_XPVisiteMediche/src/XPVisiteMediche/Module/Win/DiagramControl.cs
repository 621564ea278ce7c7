/*
 * Static helpers that take targets and values typed as object, cast them to a concrete DevExpress
 * or WinForms type, and then read one property, set one property, or add an array to a collection.
 * The helpers fall into groups for galleries, bar items, dock panels, the tabbed document manager,
 * the toolbox and plain controls. They are meant to be chained: a getter returns a sub-object such
 * as a collection, an options block or an appearance, and that object goes to a matching setter or
 * Add helper. Every member is static and uses only its arguments. A wrong runtime type throws
 * InvalidCastException at the cast, and a null target throws NullReferenceException when the
 * member is accessed.
 */
#pragma warning disable 1591

namespace XPVisiteMediche.Module.Win
{
    public partial class DiagramControl : System.Windows.Forms.UserControl
    {
        #region gallery
        /// <summary>
        /// Returns the gallery's group collection as object. AddGalleryGroups casts it back to
        /// GalleryItemGroupCollection, so feed the result straight into that helper.
        /// </summary>
        internal static object GetGalleryGroups(object gallery) {
            return ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).Groups;
        }
        /// <summary>
        /// The items argument must really be a GalleryItemGroup array, or an array of a derived
        /// element type through array covariance. A List or object[] fails the cast before any
        /// group is added.
        /// </summary>
        internal static void AddGalleryGroups(object groups, object items) {
            ((DevExpress.XtraBars.Ribbon.GalleryItemGroupCollection)groups).AddRange((DevExpress.XtraBars.Ribbon.GalleryItemGroup[])items);
        }
        /// <summary>
        /// Accepts any gallery deriving from BaseGallery, which is the cast most gallery setters
        /// here use.
        /// </summary>
        internal static void SetGalleryImageSize(object gallery, System.Drawing.Size value) {
            ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).ImageSize = value;
        }
        internal static void SetGalleryItemCheckMode(object gallery, DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode value) {
            ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).ItemCheckMode = value;
        }
        /// <summary>
        /// SetPaddingLeft and SetPaddingRight change the SkinPaddingEdges object they are given.
        /// That same object is then handed to a gallery through SetGalleryItemImagePadding.
        /// </summary>
        internal static void SetPaddingLeft(object padding, int value) {
            ((DevExpress.Skins.SkinPaddingEdges)padding).Left = value;
        }
        internal static void SetPaddingRight(object padding, int value) {
            ((DevExpress.Skins.SkinPaddingEdges)padding).Right = value;
        }
        /// <summary>
        /// The padding argument is cast back to SkinPaddingEdges, so it must be the object prepared
        /// by the two padding setters above, not a WinForms Padding.
        /// </summary>
        internal static void SetGalleryItemImagePadding(object gallery, object padding) {
            ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).ItemImagePadding = (DevExpress.Skins.SkinPaddingEdges)padding;
        }
        /// <summary>
        /// The row count is passed through unchanged, so any range check is left to the gallery
        /// property.
        /// </summary>
        internal static void SetGalleryRowCount(object gallery, int value) {
            ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).RowCount = value;
        }
        internal static void SetGalleryScaleImages(object gallery, DevExpress.Utils.DefaultBoolean value) {
            ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).ScaleImages = value;
        }
        /// <summary>
        /// Returns the Gallery of a GalleryDropDown, typed as object so it can be passed to the
        /// gallery setters in this group.
        /// </summary>
        internal static object GetDropDownGallery(object dropDown) {
            return ((DevExpress.XtraBars.Ribbon.GalleryDropDown)dropDown).Gallery;
        }
        /// <summary>
        /// Unlike its neighbours, this casts to StandaloneGallery rather than BaseGallery. A
        /// gallery that is only a BaseGallery makes it throw.
        /// </summary>
        internal static void SetGalleryAllowFilter(object gallery, bool value) {
            ((DevExpress.XtraBars.Ribbon.Gallery.StandaloneGallery)gallery).AllowFilter = value;
        }
        internal static void SetGalleryShowGroupCaption(object gallery, bool value) {
            ((DevExpress.XtraBars.Ribbon.Gallery.BaseGallery)gallery).ShowGroupCaption = value;
        }
        /// <summary>
        /// The value cast is (string). A null value passes and is assigned as the caption, while a
        /// non-string object throws InvalidCastException.
        /// </summary>
        internal static void SetGalleryGroupCaption(object group, object value) {
            ((DevExpress.XtraBars.Ribbon.GalleryItemGroup)group).Caption = (string)value;
        }
        /// <summary>
        /// Tag accepts any object, so the value is stored without a cast.
        /// </summary>
        internal static void SetGalleryGroupTag(object group, object value) {
            ((DevExpress.XtraBars.Ribbon.GalleryItemGroup)group).Tag = value;
        }
        #endregion

        #region bar items
        /// <summary>
        /// Casts to the BarItem base class, so it works for every bar item type used by the helpers
        /// below.
        /// </summary>
        internal static void SetBarItemEnabled(object item, bool value) {
            ((DevExpress.XtraBars.BarItem)item).Enabled = value;
        }
        /// <summary>
        /// Requires a BarCheckItem. A plain button item fails the cast even though it is also a
        /// BarItem.
        /// </summary>
        internal static void SetCheckBoxVisibility(object item, DevExpress.XtraBars.CheckBoxVisibility value) {
            ((DevExpress.XtraBars.BarCheckItem)item).CheckBoxVisibility = value;
        }
        /// <summary>
        /// Accepts any BarCustomContainerItem. The shape gallery and dropdown button items below
        /// have their own MenuDrawMode helpers with narrower casts.
        /// </summary>
        internal static void SetContainerMenuDrawMode(object item, DevExpress.XtraBars.MenuDrawMode value) {
            ((DevExpress.XtraBars.BarCustomContainerItem)item).MenuDrawMode = value;
        }
        internal static void SetBarItemAllowHtmlText(object item, DevExpress.Utils.DefaultBoolean value) {
            ((DevExpress.XtraBars.BarItem)item).AllowHtmlText = value;
        }
        /// <summary>
        /// Returns the item's in-menu appearance set. GetNormalAppearance and GetPressedAppearance
        /// then pick one state out of it, because both cast their argument to StateAppearances.
        /// </summary>
        internal static object GetItemInMenuAppearance(object item) {
            return ((DevExpress.XtraBars.BarItem)item).ItemInMenuAppearance;
        }
        internal static object GetNormalAppearance(object appearances) {
            return ((DevExpress.XtraBars.StateAppearances)appearances).Normal;
        }
        /// <summary>
        /// The options argument must be a TextOptions instance. Wrapping behaviour is set on
        /// whichever appearance that TextOptions belongs to.
        /// </summary>
        internal static void SetWordWrap(object options, DevExpress.Utils.WordWrap value) {
            ((DevExpress.Utils.TextOptions)options).WordWrap = value;
        }
        internal static object GetPressedAppearance(object appearances) {
            return ((DevExpress.XtraBars.StateAppearances)appearances).Pressed;
        }
        /// <summary>
        /// Works on a SuperToolTip object, not on a bar item, so the tooltip must be fetched or
        /// built first.
        /// </summary>
        internal static void SetSuperToolTipAllowHtmlText(object toolTip, DevExpress.Utils.DefaultBoolean value) {
            ((DevExpress.Utils.SuperToolTip)toolTip).AllowHtmlText = value;
        }
        /// <summary>
        /// Requires a BarLinkContainerItem, which is narrower than the BarCustomContainerItem used
        /// by SetContainerMenuDrawMode.
        /// </summary>
        internal static void SetMultiColumn(object item, DevExpress.Utils.DefaultBoolean value) {
            ((DevExpress.XtraBars.BarLinkContainerItem)item).MultiColumn = value;
        }
        /// <summary>
        /// Only the generic instantiation over ContainerShapeDescription matches. The same dropdown
        /// item built with a different type argument is a distinct type and fails the cast.
        /// </summary>
        internal static void SetShapeGalleryMenuDrawMode(object item, DevExpress.XtraBars.MenuDrawMode value) {
            ((DevExpress.XtraDiagram.Bars.DiagramCommandBarButtonGalleryDropDownItem<DevExpress.Diagram.Core.ContainerShapeDescription>)item).MenuDrawMode = value;
        }
        /// <summary>
        /// Requires the diagram color dropdown item. The color is assigned as given, including
        /// Color.Empty.
        /// </summary>
        internal static void SetColorItemColor(object item, System.Drawing.Color value) {
            ((DevExpress.XtraDiagram.Bars.DiagramCommandColorBarDropDownItem)item).Color = value;
        }
        /// <summary>
        /// Returns the link collection of a container item such as a submenu. Its element type is
        /// not checked here.
        /// </summary>
        internal static object GetItemLinks(object item) {
            return ((DevExpress.XtraBars.BarCustomContainerItem)item).ItemLinks;
        }
        internal static void SetBarItemTag(object item, object value) {
            ((DevExpress.XtraBars.BarItem)item).Tag = value;
        }
        /// <summary>
        /// Accepts any RepositoryItem, so it applies equally to the button-edit and font-size
        /// repository items used in this group.
        /// </summary>
        internal static void SetRepositoryItemAutoHeight(object item, bool value) {
            ((DevExpress.XtraEditors.Repository.RepositoryItem)item).AutoHeight = value;
        }
        /// <summary>
        /// Returns the Buttons collection of a button-edit repository item. AddEditorButtons
        /// expects exactly that EditorButtonCollection.
        /// </summary>
        internal static object GetButtonEditButtons(object item) {
            return ((DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)item).Buttons;
        }
        /// <summary>
        /// The items argument must be an EditorButton array. The whole array goes to AddRange in
        /// one call.
        /// </summary>
        internal static void AddEditorButtons(object buttons, object items) {
            ((DevExpress.XtraEditors.Controls.EditorButtonCollection)buttons).AddRange((DevExpress.XtraEditors.Controls.EditorButton[])items);
        }
        /// <summary>
        /// The diagram argument is cast to DevExpress.XtraDiagram.DiagramControl. That name is
        /// fully qualified because the enclosing class is also called DiagramControl, and an
        /// instance of this UserControl would fail the cast.
        /// </summary>
        internal static void SetFontSizeEditDiagram(object item, object diagram) {
            ((DevExpress.XtraDiagram.Bars.RepositoryItemDiagramFontSizeEdit)item).Diagram = (DevExpress.XtraDiagram.DiagramControl)diagram;
        }
        /// <summary>
        /// Same string-cast rule as the gallery group caption: null is assigned and non-strings
        /// throw.
        /// </summary>
        internal static void SetBarItemCaption(object item, object value) {
            ((DevExpress.XtraBars.BarItem)item).Caption = (string)value;
        }
        internal static void SetBarItemDescription(object item, object value) {
            ((DevExpress.XtraBars.BarItem)item).Description = (string)value;
        }
        /// <summary>
        /// Requires the diagram dropdown button item specifically. A generic container item should
        /// go through SetContainerMenuDrawMode instead.
        /// </summary>
        internal static void SetDropDownButtonMenuDrawMode(object item, DevExpress.XtraBars.MenuDrawMode value) {
            ((DevExpress.XtraDiagram.Bars.DiagramCommandDropDownButtonItem)item).MenuDrawMode = value;
        }
        /// <summary>
        /// Requires a BarButtonItem, so check items and container items fail the cast.
        /// </summary>
        internal static void SetRememberLastCommand(object item, bool value) {
            ((DevExpress.XtraBars.BarButtonItem)item).RememberLastCommand = value;
        }
        #endregion

        #region docking
        /// <summary>
        /// Returns the dock manager's auto-hide container collection for use with
        /// AddAutoHideContainers.
        /// </summary>
        internal static object GetAutoHideContainers(object manager) {
            return ((DevExpress.XtraBars.Docking.DockManager)manager).AutoHideContainers;
        }
        /// <summary>
        /// The collection must be an AutoHideContainerCollection and the items an AutoHideContainer
        /// array. Both are cast before AddRange runs.
        /// </summary>
        internal static void AddAutoHideContainers(object containers, object items) {
            ((DevExpress.XtraBars.Docking.AutoHideContainerCollection)containers).AddRange((DevExpress.XtraBars.Docking.AutoHideContainer[])items);
        }
        /// <summary>
        /// Any ContainerControl is accepted as the host, including a UserControl such as this
        /// class, not only a Form.
        /// </summary>
        internal static void SetDockManagerForm(object manager, object form) {
            ((DevExpress.XtraBars.Docking.DockManager)manager).Form = (System.Windows.Forms.ContainerControl)form;
        }
        /// <summary>
        /// Returns the manager's root panel collection. AddDockPanels casts that value to
        /// DockPanelCollection.
        /// </summary>
        internal static object GetRootPanels(object manager) {
            return ((DevExpress.XtraBars.Docking.DockManager)manager).RootPanels;
        }
        internal static void AddDockPanels(object panels, object items) {
            ((DevExpress.XtraBars.Docking.DockPanelCollection)panels).AddRange((DevExpress.XtraBars.Docking.DockPanel[])items);
        }
        internal static object GetTopZIndexControls(object manager) {
            return ((DevExpress.XtraBars.Docking.DockManager)manager).TopZIndexControls;
        }
        /// <summary>
        /// TopZIndexControls holds control names as strings, so the items must be a string array
        /// rather than controls.
        /// </summary>
        internal static void AddTopZIndexControls(object collection, object items) {
            ((DevExpress.XtraBars.Docking.Helpers.StringUniqueCollection)collection).AddRange((string[])items);
        }
        internal static void SetPanelDock(object panel, DevExpress.XtraBars.Docking.DockingStyle value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).Dock = value;
        }
        internal static void SetPanelFloatSize(object panel, System.Drawing.Size value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).FloatSize = value;
        }
        /// <summary>
        /// Sets the panel's ID from a Guid value supplied by the caller.
        /// </summary>
        internal static void SetPanelId(object panel, System.Guid value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).ID = value;
        }
        internal static void SetPanelLocation(object panel, System.Drawing.Point value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).Location = value;
        }
        /// <summary>
        /// Returns the panel's Options object. SetAllowFloating casts it to DockPanelOptions, and
        /// SetShowCloseButton accepts it as BaseDockOptions.
        /// </summary>
        internal static object GetPanelOptions(object panel) {
            return ((DevExpress.XtraBars.Docking.DockPanel)panel).Options;
        }
        internal static void SetAllowFloating(object options, bool value) {
            ((DevExpress.XtraBars.Docking.DockPanelOptions)options).AllowFloating = value;
        }
        internal static void SetPanelOriginalSize(object panel, System.Drawing.Size value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).OriginalSize = value;
        }
        internal static void SetPanelSize(object panel, System.Drawing.Size value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).Size = value;
        }
        /// <summary>
        /// SavedDock and SavedIndex are separate properties from Dock and Size, and each is set
        /// through its own helper.
        /// </summary>
        internal static void SetPanelSavedDock(object panel, DevExpress.XtraBars.Docking.DockingStyle value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).SavedDock = value;
        }
        internal static void SetPanelSavedIndex(object panel, int value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).SavedIndex = value;
        }
        /// <summary>
        /// Visibility takes a DockVisibility value, which is a separate type from the DockingStyle
        /// used by SetPanelDock.
        /// </summary>
        internal static void SetPanelVisibility(object panel, DevExpress.XtraBars.Docking.DockVisibility value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).Visibility = value;
        }
        internal static void SetDockedAsTabbedDocument(object panel, bool value) {
            ((DevExpress.XtraBars.Docking.DockPanel)panel).DockedAsTabbedDocument = value;
        }
        /// <summary>
        /// Casts to the BaseDockOptions base type instead of DockPanelOptions, so it accepts any
        /// options object of that base.
        /// </summary>
        internal static void SetShowCloseButton(object options, bool value) {
            ((DevExpress.XtraBars.Docking.BaseDockOptions)options).ShowCloseButton = value;
        }
        #endregion

        #region documents
        /// <summary>
        /// The container must be a ContainerControl, the same rule SetDockManagerForm applies to
        /// the dock manager.
        /// </summary>
        internal static void SetDocumentManagerContainer(object manager, object container) {
            ((DevExpress.XtraBars.Docking2010.DocumentManager)manager).ContainerControl = (System.Windows.Forms.ContainerControl)container;
        }
        /// <summary>
        /// The view is stored as a BaseView, but the group, root-container and document-properties
        /// getters below cast it to TabbedView. Only a tabbed view works with all of them.
        /// </summary>
        internal static void SetDocumentManagerView(object manager, object view) {
            ((DevExpress.XtraBars.Docking2010.DocumentManager)manager).View = (DevExpress.XtraBars.Docking2010.Views.BaseView)view;
        }
        /// <summary>
        /// Returns the manager's view collection. AddViews casts it to BaseMutableList of BaseView.
        /// </summary>
        internal static object GetViewCollection(object manager) {
            return ((DevExpress.XtraBars.Docking2010.DocumentManager)manager).ViewCollection;
        }
        /// <summary>
        /// The items must be a BaseView array. A TabbedView array also passes through array
        /// covariance.
        /// </summary>
        internal static void AddViews(object views, object items) {
            ((DevExpress.XtraBars.Docking2010.Base.BaseMutableList<DevExpress.XtraBars.Docking2010.Views.BaseView>)views).AddRange((DevExpress.XtraBars.Docking2010.Views.BaseView[])items);
        }
        internal static object GetDocumentGroupProperties(object view) {
            return ((DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView)view).DocumentGroupProperties;
        }
        /// <summary>
        /// Casts to the IDocumentGroupProperties interface, so any object implementing it is
        /// accepted, not only the one from GetDocumentGroupProperties.
        /// </summary>
        internal static void SetShowTabHeader(object properties, bool value) {
            ((DevExpress.XtraBars.Docking2010.Views.Tabbed.IDocumentGroupProperties)properties).ShowTabHeader = value;
        }
        internal static object GetDocumentGroups(object view) {
            return ((DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView)view).DocumentGroups;
        }
        /// <summary>
        /// The items must be a DocumentGroup array, added to the tabbed view's group list in one
        /// call.
        /// </summary>
        internal static void AddDocumentGroups(object groups, object items) {
            ((DevExpress.XtraBars.Docking2010.Base.BaseMutableList<DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup>)groups).AddRange((DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup[])items);
        }
        internal static object GetDocuments(object view) {
            return ((DevExpress.XtraBars.Docking2010.Views.BaseView)view).Documents;
        }
        /// <summary>
        /// Targets the view-wide list typed over BaseDocument. AddGroupDocuments targets a group's
        /// list typed over Document, and the two are different generic types, so passing one list
        /// to the other helper throws.
        /// </summary>
        internal static void AddDocuments(object documents, object items) {
            ((DevExpress.XtraBars.Docking2010.Base.BaseMutableList<DevExpress.XtraBars.Docking2010.Views.BaseDocument>)documents).AddRange((DevExpress.XtraBars.Docking2010.Views.BaseDocument[])items);
        }
        internal static object GetRootContainer(object view) {
            return ((DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView)view).RootContainer;
        }
        /// <summary>
        /// The element is cast to the IFreeLayoutElement interface. A null element passes the cast
        /// and is assigned.
        /// </summary>
        internal static void SetContainerElement(object container, object element) {
            ((DevExpress.XtraBars.Docking2010.Views.Tabbed.DockingContainer)container).Element = (DevExpress.XtraBars.Docking2010.FreeLayoutEngine.IFreeLayoutElement)element;
        }
        internal static object GetContainerNodes(object container) {
            return ((DevExpress.XtraBars.Docking2010.Views.Tabbed.DockingContainer)container).Nodes;
        }
        /// <summary>
        /// Child nodes are DockingContainer instances, so nested containers are added as a
        /// DockingContainer array.
        /// </summary>
        internal static void AddContainerNodes(object nodes, object items) {
            ((DevExpress.XtraBars.Docking2010.Base.BaseMutableList<DevExpress.XtraBars.Docking2010.Views.Tabbed.DockingContainer>)nodes).AddRange((DevExpress.XtraBars.Docking2010.Views.Tabbed.DockingContainer[])items);
        }
        internal static void SetDocumentCaption(object document, object value) {
            ((DevExpress.XtraBars.Docking2010.Views.BaseDocument)document).Caption = (string)value;
        }
        /// <summary>
        /// Sets the document's ControlName with the same string-cast rule as the captions.
        /// </summary>
        internal static void SetDocumentControlName(object document, object value) {
            ((DevExpress.XtraBars.Docking2010.Views.BaseDocument)document).ControlName = (string)value;
        }
        /// <summary>
        /// Requires a tabbed Document, not just a BaseDocument, because only that type's Properties
        /// are read here.
        /// </summary>
        internal static object GetDocumentProperties(object document) {
            return ((DevExpress.XtraBars.Docking2010.Views.Tabbed.Document)document).Properties;
        }
        internal static void SetDocumentAllowClose(object properties, DevExpress.Utils.DefaultBoolean value) {
            ((DevExpress.XtraBars.Docking2010.Views.IBaseDocumentDefaultProperties)properties).AllowClose = value;
        }
        internal static void SetDocumentAllowFloat(object properties, DevExpress.Utils.DefaultBoolean value) {
            ((DevExpress.XtraBars.Docking2010.Views.IBaseDocumentDefaultProperties)properties).AllowFloat = value;
        }
        /// <summary>
        /// Casts to the tabbed IDocumentDefaultProperties. The close and float setters just above
        /// accept the more general IBaseDocumentDefaultProperties.
        /// </summary>
        internal static void SetAllowFloatOnDoubleClick(object properties, DevExpress.Utils.DefaultBoolean value) {
            ((DevExpress.XtraBars.Docking2010.Views.Tabbed.IDocumentDefaultProperties)properties).AllowFloatOnDoubleClick = value;
        }
        internal static object GetDocumentGroupItems(object group) {
            return ((DevExpress.XtraBars.Docking2010.Views.Tabbed.DocumentGroup)group).Items;
        }
        /// <summary>
        /// The items must be a Document array, matching the group's list typed over Document.
        /// </summary>
        internal static void AddGroupDocuments(object documents, object items) {
            ((DevExpress.XtraBars.Docking2010.Base.BaseMutableList<DevExpress.XtraBars.Docking2010.Views.Tabbed.Document>)documents).AddRange((DevExpress.XtraBars.Docking2010.Views.Tabbed.Document[])items);
        }
        #endregion

        #region toolbox
        /// <summary>
        /// Requires the diagram toolbox dock panel and returns its embedded ToolboxControl as
        /// object.
        /// </summary>
        internal static object GetPanelToolbox(object panel) {
            return ((DevExpress.XtraDiagram.Docking.DiagramToolboxDockPanel)panel).Toolbox;
        }
        internal static void SetToolboxCaption(object toolbox, object value) {
            ((DevExpress.XtraToolbox.ToolboxControl)toolbox).Caption = (string)value;
        }
        /// <summary>
        /// Returns the toolbox behavior options. SetToolboxItemSelectMode casts that value to
        /// ToolboxOptionsBehavior.
        /// </summary>
        internal static object GetToolboxOptionsBehavior(object toolbox) {
            return ((DevExpress.XtraToolbox.ToolboxControl)toolbox).OptionsBehavior;
        }
        internal static void SetToolboxItemSelectMode(object options, DevExpress.XtraToolbox.ToolboxItemSelectMode value) {
            ((DevExpress.XtraToolbox.ToolboxOptionsBehavior)options).ItemSelectMode = value;
        }
        /// <summary>
        /// Returns the toolbox view options used by the image size, menu button caption and
        /// caption-visibility setters.
        /// </summary>
        internal static object GetToolboxOptionsView(object toolbox) {
            return ((DevExpress.XtraToolbox.ToolboxControl)toolbox).OptionsView;
        }
        internal static void SetToolboxItemImageSize(object options, System.Drawing.Size value) {
            ((DevExpress.XtraToolbox.ToolboxOptionsView)options).ItemImageSize = value;
        }
        internal static void SetToolboxMenuButtonCaption(object options, object value) {
            ((DevExpress.XtraToolbox.ToolboxOptionsView)options).MenuButtonCaption = (string)value;
        }
        internal static void SetShowToolboxCaption(object options, bool value) {
            ((DevExpress.XtraToolbox.ToolboxOptionsView)options).ShowToolboxCaption = value;
        }
        /// <summary>
        /// The index is passed through unchanged, so any range handling is left to the toolbox.
        /// </summary>
        internal static void SetToolboxSelectedGroupIndex(object toolbox, int value) {
            ((DevExpress.XtraToolbox.ToolboxControl)toolbox).SelectedGroupIndex = value;
        }
        #endregion

        #region controls
        /// <summary>
        /// Reads SystemColors.Control on each call, so the result follows the system colors in
        /// effect at that moment.
        /// </summary>
        internal static System.Drawing.Color GetControlColor() {
            return System.Drawing.SystemColors.Control;
        }
        internal static void SetBackColor(object control, System.Drawing.Color value) {
            ((System.Windows.Forms.Control)control).BackColor = value;
        }
        /// <summary>
        /// Returns the control's child collection. AddControl casts it back to
        /// Control.ControlCollection.
        /// </summary>
        internal static object GetControls(object control) {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        /// <summary>
        /// Adds a single control rather than a range. Its argument must derive from
        /// System.Windows.Forms.Control.
        /// </summary>
        internal static void AddControl(object controls, object control) {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }
        /// <summary>
        /// Casts to VGridControlBase, so it works for any vertical grid, while GetOptionsMenu needs
        /// a PropertyGridControl specifically.
        /// </summary>
        internal static void SetGridBorderStyle(object grid, DevExpress.XtraEditors.Controls.BorderStyles value) {
            ((DevExpress.XtraVerticalGrid.VGridControlBase)grid).BorderStyle = value;
        }
        internal static object GetOptionsMenu(object grid) {
            return ((DevExpress.XtraVerticalGrid.PropertyGridControl)grid).OptionsMenu;
        }
        /// <summary>
        /// The options argument must be the VGridOptionsMenu returned by GetOptionsMenu.
        /// </summary>
        internal static void SetEnableContextMenu(object options, bool value) {
            ((DevExpress.XtraVerticalGrid.Rows.VGridOptionsMenu)options).EnableContextMenu = value;
        }
        #endregion
    }
}
