/*
 * Shows DateTime values with the standard date editor, but stops the calendar drop-down from
 * opening while the editor is read-only.
 */
using System;

using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors.Repository;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// Creato per la gestione delle Date ReadOnly, viene utilizzato nella Widght VisiteDelGiorno
    /// </summary>
    
    [PropertyEditor(typeof(System.DateTime), false)]
    public class ReadOnlyDatePropertyEditor : DatePropertyEditor
    {
        public ReadOnlyDatePropertyEditor(Type objectType, IModelMemberViewItem model)
            : base(objectType, model)
        {
        }

        protected override void SetupRepositoryItem(RepositoryItem item)
        {
            base.SetupRepositoryItem(item);
            // The result of the as-cast is used without a null check, so the item from the base
            // setup must derive from RepositoryItemPopupBase.
            RepositoryItemPopupBase asDateTimeItem = item as RepositoryItemPopupBase;
            asDateTimeItem.AllowDropDownWhenReadOnly = DevExpress.Utils.DefaultBoolean.False;
        }
    }
}
