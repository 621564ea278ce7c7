/*
 * Edits decimal properties with a DevExpress DecimalEdit whose Increment is zero. It attaches one
 * mouse-up handler to the control created for detail views and another to the repository item.
 * Dispose detaches both handlers from Control before the base editor is released.
 */
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using LanriVia.Module.Layout;
using System;
using System.Windows.Forms;


namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// CustomNumberEditor -> Totalmente autografato
    ///                       Viene utilizzato per rendere modificabili tutti i Number (Decimali, inntieri etc..)
    /// </summary>
    [PropertyEditor(typeof(decimal), false)]
    public partial class CustomNumberEditor : DecimalPropertyEditor
    {
        public CustomNumberEditor(Type objectType, IModelMemberViewItem model)
            : base(objectType, model)
        {
        }

        protected override object CreateControlCore()
        {
            DecimalEdit control = new DecimalEdit();
            // This handler goes on the control built by CreateControlCore.
            control.MouseUp += new MouseEventHandler(CustomNumberEditor_MouseUp);

            return control;
        }
        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDecimalEdit();
        }
        protected override void SetupRepositoryItem(RepositoryItem item)
        {
            base.SetupRepositoryItem(item);
            ((RepositoryItemDecimalEdit)item).Increment = Decimal.Zero;
            // This handler goes on the repository item, which list-view cells are built from.
            item.MouseUp += new MouseEventHandler(CustomNumberEditor_MouseUpListView);

        }
        protected override void Dispose(bool disposing)
        {
            if (Control != null)
            {
                // Both handlers are removed from Control, and removing a delegate that was never
                // added has no effect.
                Control.MouseUp -= new MouseEventHandler(CustomNumberEditor_MouseUpListView);
                Control.MouseUp -= new MouseEventHandler(CustomNumberEditor_MouseUp);
            }
            base.Dispose(disposing);
        }
    }
}
