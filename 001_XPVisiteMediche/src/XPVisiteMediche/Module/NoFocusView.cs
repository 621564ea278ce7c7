/*
 * Two XAF view controllers adjust the standard New and Delete actions. For PianoDeiConti lists,
 * New stays enabled only while exactly one row is selected, and this is rechecked on every
 * selection change. Nested MovimentoIncassoPagamento views hide New and Delete. Each controller
 * adds its own key to the action's condition list when it activates and removes that key when it
 * deactivates.
 */
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using Humanizer;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;

namespace XPVisiteMediche.Module
{
    public class PianoDeiContiNoFocusViewController : ViewControllerListView
    {
        /// <summary>
        /// This is cached on activation. It is null if the frame has no NewObjectViewController,
        /// and every later use checks for that.
        /// </summary>
        NewObjectViewController novc;
        public PianoDeiContiNoFocusViewController() { TargetObjectType = typeof(PianoDeiConti); }

        protected override void OnActivated()
        {
            base.OnActivated();
            novc = Frame.GetController<NewObjectViewController>();

            // The state is set once before any selection event, so a list that opens with no
            // selected rows starts with New disabled.
            this.UpdateNewObjectActionState();
            this.View.SelectionChanged += OnViewSelectionChanged;
        }

        protected override void OnDeactivated()
        {
            // Unsubscribing here means the view keeps no handler pointing to this controller after
            // deactivation.
            this.View.SelectionChanged -= OnViewSelectionChanged;
            
            // The key is removed, not set to true, so that the action's other Enabled entries
            // alone decide its state.
            if (novc != null)
                novc.NewObjectAction.Enabled.RemoveItem("PianoDeiContiNoFocusViewController");

            base.OnDeactivated();
        }

        private void OnViewSelectionChanged(object sender, EventArgs e)
        {
            UpdateNewObjectActionState();
        }

        private void UpdateNewObjectActionState()
        {
            if (novc != null)
            {
                // Two selected rows give false and disable New. One row gives true. Zero rows give
                // false.
                novc.NewObjectAction.Enabled["PianoDeiContiNoFocusViewController"] = View.SelectedObjects.Count == 1;
            }
        }

    }

    public class MovimentoIncassoPagamentoHideNewActionViewController : ViewController
    {
        public MovimentoIncassoPagamentoHideNewActionViewController()
        {
            this.TargetObjectType = typeof(MovimentoIncassoPagamento);
            // Only nested views, such as a collection inside a detail view, are affected. Root
            // views keep both actions.
            this.TargetViewNesting = Nesting.Nested;
        }

        private NewObjectViewController controller;
        private DeleteObjectsViewController controllerDelete;

        protected override void OnActivated()
        {
            base.OnActivated();

            controller = Frame.GetController<NewObjectViewController>();
            controllerDelete = Frame.GetController<DeleteObjectsViewController>();

            if (controller != null)
            {
                controller.NewObjectAction.Active.SetItemValue("DisableNewActionViewController", false);
            }

            if (controllerDelete != null)
            {
                controllerDelete.DeleteAction.Active.SetItemValue("MovimentoIncassoPagamentoHideNewActionViewController", false);
            }
        }

        protected override void OnDeactivated()
        {
            if (controller != null)
            {
                // The key must match the one set in OnActivated exactly, or the action stays
                // hidden.
                controller.NewObjectAction.Active.RemoveItem("DisableNewActionViewController");
            }
            if (controllerDelete != null)
            {
                controllerDelete.DeleteAction.Active.RemoveItem("MovimentoIncassoPagamentoHideNewActionViewController");
            }
            base.OnDeactivated();
        }
    }
}
