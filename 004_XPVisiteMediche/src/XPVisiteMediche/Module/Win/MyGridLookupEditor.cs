/*
 * Shows a reference property as a grid lookup for the XAF Windows UI, filled from a server-mode
 * XPO collection of the lookup type, with extra buttons that clear the value or create a new
 * object in a modal detail view. IComplexViewItem.Setup must run before SetupRepositoryItem,
 * because the repository setup reads the helper's object space and lookup type. When the popup's
 * object space commits, the collection reloads and the editor takes the new object, fetched into
 * the editor's own object space. Dispose unhooks the button handler and then disposes what the
 * editor created.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors.Repository;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Utils;

namespace XPVisiteMediche.Module.Win
{
[PropertyEditor(typeof(object), false)]
public partial class MyGridLookupEditor : DXPropertyEditor, IComplexViewItem
{
    protected override object CreateControlCore()
    {
        lookup = new GridLookUpEdit();
        return lookup;
    }
    public RepositoryItemGridLookUpEdit LookupProperties
    {
        get { return properties; }
    }

    protected override void SetupRepositoryItem(RepositoryItem item)
    {
        base.SetupRepositoryItem(item);
        // The cast requires a RepositoryItemGridLookUpEdit; the stored reference is what
        // LookupProperties, the click handler and Dispose later use.
        properties = (RepositoryItemGridLookUpEdit)item;
        properties.AllowNullInput = DefaultBoolean.True;
        // Handle dropdown button's click
        properties.ButtonClick += properties_ButtonClick;
        properties.AutoComplete = true;
        properties.TextEditStyle = TextEditStyles.Standard;
        // Immediate popup
        properties.ImmediatePopup = true;
        properties.ShowFooter = true;
        properties.ShowPopupShadow = true;
        properties.PopupFilterMode = PopupFilterMode.StartsWith;
        properties.PopupSizeable = true;
        properties.NullText = string.Empty;
        properties.NullValuePrompt = " ... ";
        // This throws unless Setup has already created helper and its object space is an
        // XPObjectSpace.
        var session = ((XPObjectSpace)helper.ObjectSpace).Session;
        MyCollection = new DevExpress.Xpo.XPServerCollectionSource(session, helper.LookupObjectTypeInfo.Type);
        // "This" is the only displayable property, so the popup lists the objects themselves, and
        // DisplayMember below shows the same text in the edit box.
        MyCollection.DisplayableProperties = "This;";
        properties.DataSource = MyCollection;
        properties.PopulateViewColumns();
        properties.DisplayMember = "This";
        // Show an "Clear" dropdown button in the customized Lookup editor
        var clearButton = new EditorButton(ButtonPredefines.Glyph);
        // The tag holds the method name, and properties_ButtonClick compares against it to pick
        // the action.
        clearButton.Tag = nameof(ClearCurrentObject);
        // Enabled is read once, at setup, so a later change to AllowEdit does not reach these
        // buttons.
        clearButton.Enabled = AllowEdit.ResultValue;
        var image = ImageLoader.Instance.GetImageInfo("ClearRtl").Image;
        clearButton.Image = image;
        clearButton.ToolTip = "Pulisce l'impostazione corrente";
        properties.Buttons.Add(clearButton);
        // Show an "Add new" dropdown button in the customized Lookup editor
        var newObjectButton = new EditorButton(ButtonPredefines.Glyph);
        newObjectButton.Tag = nameof(AddNewObject);
        newObjectButton.Enabled = AllowEdit.ResultValue;
        // Both buttons reuse the "ClearRtl" image, so only the tooltip tells them apart.
        newObjectButton.Image = image;
        newObjectButton.ToolTip = "Nuovo";
        properties.Buttons.Add(newObjectButton);
        properties.PopupFormWidth = 500;
    }
 #region New Object 
    private void properties_ButtonClick(object sender, ButtonPressedEventArgs e)
    {         
        // Convert.ToString gives an empty string for a null tag, so the predefined dropdown button
        // matches neither branch and does nothing here.
        string tag = Convert.ToString(e.Button.Tag);
        if (tag == nameof(ClearCurrentObject))
            ClearCurrentObject();
        if (tag == nameof(AddNewObject))
            AddNewObject();
    }
    // Create a separate view in which to edit the new object as a modal popup
    protected virtual void AddNewObject()
    {
        ShowViewParameters svp = new ShowViewParameters();
        using (IObjectSpace objectSpace = helper.Application.CreateObjectSpace())
        {
            // The object is created in a separate object space, so nothing touches the editor's
            // object space until that space commits.
            object newObject = objectSpace.CreateObject(helper.LookupObjectTypeInfo.Type);
            // The view is kept in lookupObjectView because the Committed handler reads its
            // CurrentObject.
            using (DevExpress.ExpressApp.View view = lookupObjectView = helper.Application.CreateDetailView(objectSpace, newObject, true))
            {
                svp.CreatedView = lookupObjectView;
                // These handlers are attached before ShowView, so a commit made in the popup is
                // already observed.
                objectSpace.Committed += newObjectViewObjectSpace_Committed;
                objectSpace.Disposed += newObjectViewObjectSpace_Disposed;
                svp.TargetWindow = TargetWindow.NewModalWindow;
                svp.Context = TemplateContext.PopupWindow;
                svp.Controllers.Add(helper.Application.CreateController<DialogController>());
                helper.Application.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));
            }
        }
    }

    private void newObjectViewObjectSpace_Disposed(object sender, EventArgs e)
    {
        var os = (IObjectSpace)sender;
        // Both handlers are removed, so the disposed object space keeps no reference to this
        // editor.
        os.Disposed -= newObjectViewObjectSpace_Disposed;
        os.Committed -= newObjectViewObjectSpace_Committed;
    }
    protected virtual void ClearCurrentObject()
    {
        // A null value is accepted because AllowNullInput was set in SetupRepositoryItem.
        lookup.EditValue = null;
    }
    private void newObjectViewObjectSpace_Committed(object sender, EventArgs e)
    {
        // The server-mode source is reloaded so the newly saved row can appear in the list.
        MyCollection.Reload();
        // GetObject maps the committed object into the editor's object space, because the popup's
        // copy belongs to a different one.
        lookup.EditValue = helper.ObjectSpace.GetObject(lookupObjectView.CurrentObject);
    }
    #endregion
#region IComplexViewItem Members

    void IComplexViewItem.Setup(IObjectSpace objectSpace, XafApplication application)
    {
        // The helper is built only on the first call; later calls only switch its object space.
        if (helper == null) {
            helper = new LookupEditorHelper(application, objectSpace, MemberInfo.MemberTypeInfo, Model);
        }
        helper.SetObjectSpace(objectSpace);
    }

    #endregion
    protected override void Dispose(bool disposing) {
        try {
            if (disposing) {
                if (lookup != null) {
                    if (properties != null) {
                        // The handler is removed before properties is disposed further down.
                        properties.ButtonClick -= properties_ButtonClick;
                    }
                }
                if (MyCollection != null) {
                    MyCollection.Dispose();
                }
                if (lookupObjectView != null) {
                    lookupObjectView.Dispose();
                }
                if (properties != null) {
                    properties.Dispose();
                }
                if (lookup != null)  {
                    lookup.Dispose();
                }
            }
        }
        finally
        {
            // The base disposal sits in finally, so it still runs if one of the disposals above
            // throws.
            base.Dispose(disposing);
        }
    }
}
}
