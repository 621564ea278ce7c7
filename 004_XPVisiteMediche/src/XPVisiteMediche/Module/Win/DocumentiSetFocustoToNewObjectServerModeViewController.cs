/*
 * In Documenti list views, selects a Documenti created through the New action once it has been
 * saved. Activation subscribes to NewObjectViewController.ObjectCreated, whose handler stores the
 * new object and waits for its object space to commit. On commit the handler unsubscribes itself
 * and queues SetCurrentObject on the grid's thread, which looks up the saved object by Oid in the
 * list view's own object space. Deactivation removes the ObjectCreated subscription.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.BaseImpl;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;

namespace XPVisiteMediche.Module.Win
{
    public class DocumentiSetFocustoToNewObjectServerModeViewController : ViewController<DevExpress.ExpressApp.ListView>
    {
        private NewObjectViewController newController;
        /// <summary>
        /// Most recently created Documenti; it is replaced on each creation and read after the
        /// commit.
        /// </summary>
        private Documenti MyNewObject;
        public DocumentiSetFocustoToNewObjectServerModeViewController()
        {
            TargetViewType = ViewType.ListView;
            TargetObjectType = typeof(Documenti);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // The New action is hooked only when the view's collection source is a
            // CollectionSource.
            if (View.CollectionSource is CollectionSource)
            {
                newController = Frame.GetController<NewObjectViewController>();
                if (newController != null)
                {
                    newController.ObjectCreated += NewObjectViewController_ObjectCreated;
                }
            }
        }
        private void NewObjectViewController_ObjectCreated(object sender, ObjectCreatedEventArgs e)
        {

            MyNewObject = e.CreatedObject as Documenti;
            // The commit of the space the object was created in is the signal that the new object
            // has been saved.
            e.ObjectSpace.Committed += ObjectSpace_Committed;

        }
        private void ObjectSpace_Committed(object sender, EventArgs e)
        {

            ((XPObjectSpace)sender).Committed -= ObjectSpace_Committed;
            // The handler has already been removed from the committing space, so each creation
            // leads to one selection at most.
            if (View != null)
            {
                GridListEditor myEditor;
                myEditor = View.Editor as GridListEditor;
                if (myEditor != null)
                {
                    // BeginInvoke defers the selection to the grid's message loop instead of
                    // running it inside the commit event.
                    myEditor.Grid.BeginInvoke(new MethodInvoker(SetCurrentObject));
                }
            }
        }
        private void SetCurrentObject()
        {
            // The lookup runs in the list view's own object space by Oid, because the created
            // instance belongs to the space it was created in.
            if(MyNewObject!=null)((DevExpress.ExpressApp.ListView)(View)).CurrentObject = ((DevExpress.ExpressApp.ListView)(View)).ObjectSpace.FindObject<Documenti>(CriteriaOperator.Parse("Oid=?", MyNewObject.Oid));
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            if (newController != null)
            {
                // Removing the handler stops the New controller from calling into this controller
                // after deactivation.
                newController.ObjectCreated -= NewObjectViewController_ObjectCreated;
            }
        }
    }
}
