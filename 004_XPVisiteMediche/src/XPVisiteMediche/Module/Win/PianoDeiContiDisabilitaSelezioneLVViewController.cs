/*
 * Stops the lookup editor of the DisabilitaNotazioniParent grid column, in list views of
 * IPianoDeicontiRicercaConto, from accepting tree nodes whose runtime type is named PianoDeiConti
 * or ExcludedTreeNodeType. QueryCloseUp keeps the popup open while such a node is chosen, and
 * CloseUp rejects it if the popup closes anyway. Values that are not ITreeNode pass through both
 * handlers unchanged.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Popup;
using XPVisiteMediche.Module;
using BelbenoFramework.Classi;

namespace XPVisiteMediche.Module.Win 
{
	public class PianoDeiContiDisabilitaSelezioneLVViewController : ViewController<ListView>
	{
		public PianoDeiContiDisabilitaSelezioneLVViewController()
		{
			TargetObjectType = typeof(IPianoDeicontiRicercaConto);
		}
	 
		/// <summary>
		/// Runs once the editor's grid controls exist; if the grid editor, column or lookup item is
		/// missing, no handler is attached.
		/// </summary>
		protected override void OnViewControlsCreated()
		{
			base.OnViewControlsCreated();
			GridListEditor gridListEditor = View.Editor as GridListEditor;
			if (gridListEditor != null)
			{
				GridColumn gridColumn = (gridListEditor.GridView as XafGridView).Columns.ColumnByFieldName("DisabilitaNotazioniParent");
				if (gridColumn != null)
				{
					RepositoryItemLookupEdit riLE = gridColumn.ColumnEdit as RepositoryItemLookupEdit;
					if (riLE != null)
					{
						riLE.QueryCloseUp += new CancelEventHandler(Control_QueryCloseUp);
						riLE.CloseUp += new CloseUpEventHandler(Control_CloseUp);
					}
				}
			}
		}

		private void Control_CloseUp(object sender, CloseUpEventArgs e)
		{
			ITreeNode t = e.Value as ITreeNode;
			if (t != null)
			{
				// Matches the simple type name only, so a class with either name in any namespace
				// is rejected.
				if (t.GetType().Name == "PianoDeiConti" || t.GetType().Name == "ExcludedTreeNodeType")
				{
					e.AcceptValue = false;
				}
			}
		}

		private void Control_QueryCloseUp(object sender, CancelEventArgs e)
		{
			// Reads the popup's pending result, because the edit value has not changed yet at this
			// point.
			ITreeNode t = ((LookupEdit)sender).PopupForm.ResultValue as ITreeNode;
			if (t != null)
			{
				if (t.GetType().Name == "PianoDeiConti" || t.GetType().Name == "ExcludedTreeNodeType")
				{
					e.Cancel = true;
				}
			}
		}
	}
}
