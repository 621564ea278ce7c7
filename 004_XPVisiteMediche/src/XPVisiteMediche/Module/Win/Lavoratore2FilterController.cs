/*
 * Customizes list views of Lavoratore objects shown in a Windows Forms grid. On activation it
 * waits until the view's controls exist. It then sets the grid's active filter string from
 * MyGlobalValues, testing whether CodiceAzienda holds Guid.Empty, and hooks a display-text handler
 * that prefixes two columns' values with "B-". Deactivation removes both event subscriptions, so
 * subscribing and unsubscribing stay paired across activations.
 */
namespace XPVisiteMediche.Module.Win
{
    using System;
    using System.ComponentModel;
    using DevExpress.ExpressApp;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Xpo;
    using DevExpress.XtraScheduler;
    using DevExpress.XtraGrid;
    using DevExpress.ExpressApp.Actions;
    using DevExpress.XtraEditors;
    using DevExpress.ExpressApp.Editors;
    using DevExpress.ExpressApp.Win.Editors;
    using DevExpress.Utils.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using System.Windows.Forms;

    public class Lavoratore2FilterController : ViewController<DevExpress.ExpressApp.ListView>
    {
        private System.ComponentModel.IContainer components = null;

        public Lavoratore2FilterController()
        {
            // InitializeComponent restricts the controller to list views of Lavoratore before the
            // container's actions are registered.
            InitializeComponent();
            RegisterActions(components);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // The grid control does not exist yet at activation, so the filter and the grid hook
            // are deferred to ControlsCreated.
            View.ControlsCreated += View_ControlsCreated;
        }

        protected override void OnDeactivated()
        {
            if (View != null)
            {
                View.ControlsCreated -= View_ControlsCreated;
            }
            base.OnDeactivated();
            GridListEditor gridListEditor = View is DevExpress.ExpressApp.ListView ? ((DevExpress.ExpressApp.ListView)View).Editor as GridListEditor : null;
            // GridView may be null when the view's controls were never created, so the unsubscribe
            // is guarded.
            if (gridListEditor != null && gridListEditor.GridView != null)
            {
                gridListEditor.GridView.CustomColumnDisplayText -= GridView_CustomColumnDisplayText;
            }
        }

        void View_ControlsCreated(object sender, EventArgs e)
        {
            // Access and customize the target View control.

            ColumnView mio;

            mio = (this.View.Control as DevExpress.XtraGrid.GridControl).FocusedView as ColumnView;
            // FocusedView is cast with as, so a focused view that is not a ColumnView skips the
            // filter setup.
            if (mio != null)
            {
                if (MyGlobalValues.CodiceAzienda.Value == Guid.Empty)
                {
                    mio.ActiveFilterString = XPVisiteMediche.Module.MyGlobalValues.ACTIVATE_FILDER_ON_VIEW;
                }
                else
                {
                    mio.ActiveFilterString = XPVisiteMediche.Module.MyGlobalValues.ACTIVATE_FILDER_ON_VIEW_AZIENDA;
                }
                if (MyGlobalValues.CodiceAzienda.Value == Guid.Empty)
                {
                    mio.ActiveFilterString = XPVisiteMediche.Module.MyGlobalValues.ACTIVATE_FILDER_ON_VIEW;
                }
                mio.ActiveFilterString = XPVisiteMediche.Module.MyGlobalValues.ACTIVATE_FILDER_ON_VIEW_AZIENDA;
            }
            // Access and customize the target View control.

            GridListEditor gridListEditor = View is DevExpress.ExpressApp.ListView ? ((DevExpress.ExpressApp.ListView)View).Editor as GridListEditor : null;
            if (gridListEditor != null)
            {
                // This subscribes each time ControlsCreated fires, and OnDeactivated removes the
                // handler again.
                gridListEditor.GridView.CustomColumnDisplayText += GridView_CustomColumnDisplayText;
            }
        }

        void GridView_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // The match is on the column's field name, so both the CaricoIdFormattato and the
            // CaricoId columns get the prefix.
            if (e.Column.FieldName == "CaricoIdFormattato" || e.Column.FieldName == "CaricoId")
            {
                // Only the shown text changes and the underlying value stays the same: a value of
                // 42 displays as B-42, and a null value displays as just B-.
                e.DisplayText = string.Format(@"B-{0}", e.Value);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is only disposed on explicit disposal, not on the finalizer
            // path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TargetObjectType = typeof(Lavoratore);
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
        }

        #endregion
    }
}
