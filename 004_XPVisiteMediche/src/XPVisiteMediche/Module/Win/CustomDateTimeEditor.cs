/*
 * Supplies a DateTime property editor for XAF Windows Forms views that keeps the standard date
 * editor but turns on the Vista-style drop-down calendar with time editing.
 */
using System;

using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace XPVisiteMediche.Module.Win {
    [PropertyEditor(typeof(DateTime), false)]
    public class CustomDateTimeEditor : DatePropertyEditor {
        public CustomDateTimeEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override void SetupRepositoryItem(RepositoryItem item) {
            // Base setup runs first so that the two Vista settings are applied on top of its
            // defaults; the casts assume the item is a RepositoryItemDateEdit.
            base.SetupRepositoryItem(item);
            ((RepositoryItemDateEdit)item).VistaDisplayMode = DefaultBoolean.True;
            ((RepositoryItemDateEdit)item).VistaEditTime = DefaultBoolean.True;
        }
    }
}
