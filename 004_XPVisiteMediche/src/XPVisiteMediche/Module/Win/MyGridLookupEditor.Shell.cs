using System;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace XPVisiteMediche.Module.Win
{
    public partial class MyGridLookupEditor
    {
        GridLookUpEdit lookup;
        RepositoryItemGridLookUpEdit properties;
        XPServerCollectionSource MyCollection;
        LookupEditorHelper helper;
        /// <summary>The detail view of the object made with the "Nuovo" button.</summary>
        DevExpress.ExpressApp.View lookupObjectView;

        /// <summary>
        /// Only forwards to the base editor; the fields above start null.
        /// </summary>
        public MyGridLookupEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
    }
}
