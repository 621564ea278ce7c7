/*
 * Adds a list-view action on MovimentoIncassoPagamento that, for each selected record, fills
 * whichever of DataIncassoPagamento and ScadenzaIncassoPagamento is empty from the other.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Actions;

namespace XPVisiteMediche.Module
{
    public partial class MovimentoIncassoPagamentoCopiaDataController : ViewControllerListView
    {
        public MovimentoIncassoPagamentoCopiaDataController()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        /// <summary>
        /// Nothing is committed here, so edits stay in the view's object space; a row with both
        /// dates unset is left unchanged.
        /// </summary>
        private void CopiaDataAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Reassigned on every pass, so no date carries over from one selected row to the next.
            DateTime? PrecDataIncasso = null;
            foreach (MovimentoIncassoPagamento movincpag in View.SelectedObjects)
            {
                PrecDataIncasso = movincpag.DataIncassoPagamento;
                if (PrecDataIncasso.HasValue)
                {
                    // MinValue or less counts as an unset due date; for example, a
                    // DataIncassoPagamento of D with no due date gives ScadenzaIncassoPagamento D.
                    if (movincpag.ScadenzaIncassoPagamento <= System.DateTime.MinValue)
                        movincpag.ScadenzaIncassoPagamento = PrecDataIncasso.Value;
                    continue;
                }
                if (movincpag.ScadenzaIncassoPagamento > System.DateTime.MinValue)
                    movincpag.DataIncassoPagamento = movincpag.ScadenzaIncassoPagamento;
            }
        }
    }
}
