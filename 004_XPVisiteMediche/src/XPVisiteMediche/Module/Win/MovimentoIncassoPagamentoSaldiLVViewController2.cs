/*
 * Adds a read-only "Saldo" column to the MovimentoIncassoPagamento list grid and fills it with a
 * running balance. DoWorkCore walks the view's collection in list order, adds ImportoEntrata and
 * subtracts ImportoUscita, and stores the running total for each movement Oid in valoriSaldo. The
 * grid's unbound-data event then reads that dictionary row by row. The popup actions let the user
 * pick a PianoDeiConti or an Aziende (customers, suppliers or all) and store the matching Conti in
 * ContoScelto. Together with the movement-type choice and the reset action, they end by calling
 * MostraSaldi. The column node is added to the model when the view controls are created and
 * removed again on deactivation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using LanriVia.Module.Win;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data;
using DevExpress.ExpressApp.Demos;
using LanriVia.Module.BusinessObjects;
using LanriVia.Module.BusinessObjects.Tabelle.Finanze;
using LanriVia.Module.BusinessObjects.Tabelle.Az;


namespace XPVisiteMediche.Module.Win
{
    // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/clsDevExpressExpressAppViewControllertopic.

   

    public partial class MovimentoIncassoPagamentoSaldiLVViewController2 : LongOperationController
    {
        
        /// <summary>
        /// Maps each movement Oid to its running balance. DoWorkCore fills it and getTotalValue
        /// reads it; rows without an entry show zero.
        /// </summary>
        private  Dictionary<Guid, decimal> valoriSaldo;

        /// <summary>
        /// Holds the Conti found through the Aziende popups, or null when FindObject finds no match
        /// or the filter is reset.
        /// </summary>
        private object ContoScelto;

        /// <summary>
        /// Kept as a field so OnDeactivated can remove this node from the model.
        /// </summary>
        private DevExpress.ExpressApp.Model.IModelColumn unboundModelColumn;

        private GridListEditor gridListEditor;

        
        /// <summary>
        /// 0 means both entries and exits, 1 only entries ("E") and 2 only exits ("U"), as set by
        /// TipoMovimentoAction1_Execute.
        /// </summary>
        private int TipoSelezioneMovimenti;

        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
            gridListEditor = ((ListView)View).Editor as GridListEditor;
            // If the view's editor is not a GridListEditor, no Saldo column is added and no data
            // event is hooked.
            if (gridListEditor != null)
            {
                InitGridView();
                InitSaldoColumn();
            }
        }

        /// <summary>
        /// Cell editors open on the first mouse down instead of waiting for a further click.
        /// </summary>
        void InitGridView()
        {
            gridListEditor.GridView.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDown;
        }

        /// <summary>
        /// Reuses the _RiepilogoValoriSaldo model node if it exists. Otherwise it creates the node,
        /// removes any grid column already bound to that property name, and adds a fresh column
        /// from the node.
        /// </summary>
        void InitSaldoColumn()
        {
            unboundModelColumn = gridListEditor.Model.Columns.GetNode("_RiepilogoValoriSaldo") as DevExpress.ExpressApp.Model.IModelColumn;
            if (unboundModelColumn == null)
            {
                unboundModelColumn = gridListEditor.Model.Columns.AddNode<DevExpress.ExpressApp.Model.IModelColumn>("_RiepilogoValoriSaldo");
                unboundModelColumn.PropertyName = "_RiepilogoValoriSaldo";
                unboundModelColumn.Width = 100;
                unboundModelColumn.PropertyEditorType = typeof(DevExpress.ExpressApp.Win.Editors.DefaultPropertyEditor);
                // The search runs from the last column backwards and stops at the first match, so
                // at most one stale column is removed.
                for (int i = ((DevExpress.ExpressApp.Editors.ColumnsListEditor)gridListEditor).Columns.Count - 1; i >= 0; i--)
                {
                    DevExpress.ExpressApp.Editors.ColumnWrapper col = ((DevExpress.ExpressApp.Editors.ColumnsListEditor)gridListEditor).Columns[i];
                    if (col.PropertyName == unboundModelColumn.PropertyName)
                    {
                        ((DevExpress.ExpressApp.Editors.ColumnsListEditor)gridListEditor).RemoveColumn(col);
                        break;
                    }
                }
                gridListEditor.AddColumn(unboundModelColumn); //Create and add a new column to the GridView
            }
            // The indexer gives null when the grid has no column with this field name, and then
            // the data event is never hooked.
            DevExpress.XtraGrid.Columns.GridColumn column1 = (DevExpress.XtraGrid.Columns.GridColumn)gridListEditor.GridView.Columns[unboundModelColumn.PropertyName];
            if (column1 == null) return;
            // Using the column count as the index places Saldo after every other column.
            column1.VisibleIndex = ((DevExpress.ExpressApp.Editors.ColumnsListEditor)gridListEditor).Columns.Count;

            // Because the column is unbound, the grid asks CustomUnboundColumnData for each cell
            // value.
            column1.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            column1.Caption = "Saldo";
            column1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            column1.DisplayFormat.FormatString = "C2";

            // The values come from valoriSaldo, not from the row, so editing, sorting, grouping
            // and filtering on this column are switched off.
            column1.OptionsColumn.AllowEdit = false;
            column1.OptionsColumn.AllowSort = DefaultBoolean.False;
            column1.OptionsColumn.ShowInCustomizationForm = false;
            column1.OptionsFilter.AllowFilter = false;
            column1.OptionsColumn.AllowGroup = DefaultBoolean.False;
            column1.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

            // The handler is detached in OnDeactivated, so each activation that creates controls
            // adds exactly one subscription.
            gridListEditor.GridView.CustomUnboundColumnData += gridView1_CustomUnboundColumnData;

            
            
        }

       
        /// <summary>
        /// Detaches the data handler and deletes the model node, so the next activation goes
        /// through the AddNode branch again.
        /// </summary>
        protected override void OnDeactivated()
        {
            if ((gridListEditor != null) && (gridListEditor.GridView != null))
            {
                gridListEditor.GridView.CustomUnboundColumnData -= gridView1_CustomUnboundColumnData;
                if (unboundModelColumn != null)
                {
                    unboundModelColumn.Remove();
                }
            }
            base.OnDeactivated();
        }

        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {

            DevExpress.ExpressApp.Win.Editors.XafGridView view = sender as DevExpress.ExpressApp.Win.Editors.XafGridView;
            // Only the Saldo column is answered; other unbound columns are left untouched.
            if (e.Column.FieldName == "_RiepilogoValoriSaldo")
            {

                // Only get requests are handled; nothing is written back, since the column is not
                // editable.
                if (e.IsGetData)
                {
                    e.Value = getTotalValue(view, e);
                }
            }
        }

        

        /// <summary>
        /// Looks up the row's Oid in the last computed balances. Rows that are not
        /// MovimentoIncassoPagamento, or that are missing from the dictionary, get zero.
        /// </summary>
        private decimal getTotalValue(DevExpress.ExpressApp.Win.Editors.XafGridView view, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            MovimentoIncassoPagamento checkobj = e.Row as MovimentoIncassoPagamento;
            decimal retValue;
            if (checkobj != null)
            {
                // riepilogo calcolato una sola volta
                if (valoriSaldo.TryGetValue(checkobj.Oid, out retValue))
                {
                    return retValue;
                }
                return decimal.Zero;

            }
            else
            {
                return decimal.Zero;
            }


        }
        
        private void MostraSaldiAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            MostraSaldi();
        }

        private void FiltraContoAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The popup list is loaded in its own new object space, separate from
            // View.ObjectSpace.
            IObjectSpace os = Application.CreateObjectSpace();

            e.View = Application.CreateListView(Application.FindListViewId(typeof(PianoDeiConti)),
                new CollectionSource(os, typeof(PianoDeiConti)), true);

        }

        protected override IProgressControl CreateProgressControl()
        {
            // Shows a progress form with a range of 0 to 100; DoWorkCore itself reports no
            // progress steps.
            return new ProgressForm("Saldi in aggiornamento", 0, 100);
        }

        protected override void DoWorkCore(LongOperation longOperation)
        {
            this.myLongOperation = longOperation;
            try
            {
                // Clearing first lets a recalculation reuse the same Oids. Dictionary.Add still
                // throws if one Oid appears twice in a single pass.
                valoriSaldo.Clear();
                decimal totale = decimal.Zero;
                foreach (MovimentoIncassoPagamento item in ((ListView)this.View).CollectionSource.List)
                {
                    // For example, a row with 100 in and then a row with 30 out give balances of
                    // 100 and 70.
                    totale = (totale + item.ImportoEntrata) - item.ImportoUscita;
                    valoriSaldo.Add(item.Oid, totale);
                }

            }
            catch (LongOperationTerminateException exception)
            {
                // When the operation is terminated it is cancelled, and the balances already added
                // stay in valoriSaldo.
                longOperation.CancelAsync();
            }
        }

        

        LongOperation myLongOperation;
        /// <summary>
        /// Drops the reference once the long operation has finished.
        /// </summary>
        protected override void OnOperationCompleted()
        {
            myLongOperation = null;
        }

        /// <summary>
        /// Data that matches none of the three strings leaves the previous selection unchanged, but
        /// MostraSaldi still runs.
        /// </summary>
        private void TipoMovimentoAction1_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            if ((string)e.SelectedChoiceActionItem.Data == "E")
            {
                TipoSelezioneMovimenti = 1;
            }
            else if ((string)e.SelectedChoiceActionItem.Data == "U")
            {
                TipoSelezioneMovimenti = 2;
            }
            else if ((string)e.SelectedChoiceActionItem.Data == "E+U")
            {
                TipoSelezioneMovimenti = 0;
            }

            MostraSaldi();
        }

        private void FiltraClientiAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // Each popup opening creates a new object space for its company list.
            CollectionSource cs = new CollectionSource(Application.CreateObjectSpace(), typeof(Aziende));
            // Only customers are offered in the popup.
            cs.Criteria["NascondiConto"] = CriteriaOperator.Parse("Cliente = True");
            e.View = Application.CreateListView(Application.FindListViewId(typeof(Aziende)), cs, true);

        }

        private void FiltraClientiAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            if (e.PopupWindowViewCurrentObject is Aziende)
            {
                // The chosen company is resolved to its Conti through ClientiFornitori. If the popup returns
                // something other than an Aziende, the previous account stays selected.
                ContoScelto = ((IObjectSpace)this.View.ObjectSpace).FindObject<Conti>(CriteriaOperator.Parse("ClientiFornitori.Oid = ?", ((Aziende)e.PopupWindowViewCurrentObject).Oid));
            }
            // Runs whether or not a new account was found.
            MostraSaldi();
        }

        private void FiltraFornitoriAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            CollectionSource cs = new CollectionSource(Application.CreateObjectSpace(), typeof(Aziende));
            // Only suppliers are offered in the popup.
            cs.Criteria["NascondiConto"] = CriteriaOperator.Parse("Fornitore = True");
            e.View = Application.CreateListView(Application.FindListViewId(typeof(Aziende)), cs, true);
        }

        private void FiltraFornitoriAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            if (e.PopupWindowViewCurrentObject is Aziende)
            {
                // FindObject returns null when no Conti is linked to the company, and ContoScelto
                // then becomes null.
                ContoScelto = ((IObjectSpace)this.View.ObjectSpace).FindObject<Conti>(CriteriaOperator.Parse("ClientiFornitori.Oid = ?", ((Aziende)e.PopupWindowViewCurrentObject).Oid));
            }
            MostraSaldi();
        }

        private void FiltraAltriAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            CollectionSource cs = new CollectionSource(Application.CreateObjectSpace(), typeof(Aziende));
            // An always-true criterion, so every company is listed, customers and suppliers alike.
            cs.Criteria["NascondiConto"] = CriteriaOperator.Parse("1=1");
            e.View = Application.CreateListView(Application.FindListViewId(typeof(Aziende)), cs, true);
        }

        private void FiltraAltriAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            if (e.PopupWindowViewCurrentObject is Aziende)
            {
                ContoScelto = ((IObjectSpace)this.View.ObjectSpace).FindObject<Conti>(CriteriaOperator.Parse("ClientiFornitori.Oid = ?", ((Aziende)e.PopupWindowViewCurrentObject).Oid));
            }
            MostraSaldi();
        }

        private void ResettaFiltroAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Clears both the account and the movement-type selection before the balances are
            // rebuilt.
            ContoScelto = null;
            TipoSelezioneMovimenti = 0;
            MostraSaldi();
        }

    }
}
