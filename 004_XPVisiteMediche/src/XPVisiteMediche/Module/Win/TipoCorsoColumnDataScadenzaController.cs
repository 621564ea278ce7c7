/*
 * Adds a read-only DateTime column named "DataScadenza" to the nested grid of a Lavoratore detail
 * view's "CorsiObbligatoriDeiLavoratori" list property, and fills its cells on demand. Activation
 * hooks the property editor's ControlCreated event, which in turn hooks the nested list view's
 * ControlsCreated event. The grid is therefore configured only once its GridListEditor exists. The
 * grid's CustomUnboundColumnData handler gets each row's value from the current Lavoratore through
 * UltimoCorsoEseguito for that row's TipoCorso. Deactivation unhooks the grid handlers and removes
 * the model column node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Design;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Xpo;

using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win {
    public class TipoCorsoColumnDataScadenzaController : ViewController {
        /// <summary>
        /// Model column node that InitButtonColumn finds or creates, and that OnDeactivated removes
        /// again.
        /// </summary>
        private IModelColumn unboundModelColumn;
        private GridListEditor gridListEditor;
        private ListPropertyEditor editor;
        /// <summary>
        /// Kept so OnDeactivated can unsubscribe from its ControlsCreated event.
        /// </summary>
        private ListView nestedListView;
        private IContainer components;

        public TipoCorsoColumnDataScadenzaController() {
            InitializeComponent();
            RegisterActions(components);
        }
        protected override void OnActivated() {
            base.OnActivated();
            // The cast relies on TargetViewType limiting activation to detail views; if the item
            // is absent, the "as" yields null and nothing is hooked.
            editor = ((DetailView)Frame.View).FindItem("CorsiObbligatoriDeiLavoratori") as ListPropertyEditor;
            if(editor != null) {
                editor.ControlCreated += new EventHandler<EventArgs>(editor_ControlCreated);
            }
        }
        private void editor_ControlCreated(object sender, EventArgs e) {
            ListPropertyEditor e2 = (ListPropertyEditor)sender;
            // The nested list's grid does not exist yet at this point, so a second subscription
            // waits for its controls.
            nestedListView = (ListView)e2.ListView;
            nestedListView.ControlsCreated += new EventHandler(nestedListView_ControlsCreated);
        }
        private void nestedListView_ControlsCreated(object sender, EventArgs e) {
            // obtain a reference to the GridListEditor
            this.gridListEditor = nestedListView.Editor as GridListEditor;
            // If the nested list uses an editor other than GridListEditor, no column is added.
            if(this.gridListEditor != null) {
                InitGridView();
                InitButtonColumn();
            }
        }
        private void InitGridView() {
            this.gridListEditor.GridView.CustomUnboundColumnData += new CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);
        }
        private void InitButtonColumn() {
            // An existing model node is reused; otherwise a new one is created and bound to the
            // DataScadenza property with the default editor.
            this.unboundModelColumn = ((IModelNode)((ListEditor)this.gridListEditor).Model.Columns).GetNode("DataScadenza") as IModelColumn;
            if(this.unboundModelColumn == null) {
                this.unboundModelColumn = ((IModelNode)((ListEditor)this.gridListEditor).Model.Columns).AddNode<IModelColumn>("DataScadenza");
                ((DevExpress.ExpressApp.Model.IModelMemberViewItem)this.unboundModelColumn).PropertyName = "DataScadenza";
                ((DevExpress.ExpressApp.Model.IModelCommonMemberViewItem)this.unboundModelColumn).PropertyEditorType = typeof(DevExpress.ExpressApp.Win.Editors.DefaultPropertyEditor);
                // Walking backwards, the loop removes the first wrapper found with the same
                // property name before the new column is added, so the grid does not end up with
                // two DataScadenza columns.
                for(int i = ((DevExpress.ExpressApp.Editors.ColumnsListEditor)this.gridListEditor).Columns.Count - 1; i >= 0; i--) {
                    ColumnWrapper columnWrapper = ((DevExpress.ExpressApp.Editors.ColumnsListEditor)this.gridListEditor).Columns[i];
                    if(columnWrapper.PropertyName == this.unboundModelColumn.PropertyName) {
                        ((DevExpress.ExpressApp.Editors.ColumnsListEditor)this.gridListEditor).RemoveColumn(columnWrapper);
                        break;
                    }
                }
                ((DevExpress.ExpressApp.Editors.ColumnsListEditor)this.gridListEditor).AddColumn(this.unboundModelColumn);
            }
            // If the grid has no column under that field name, the appearance setup is skipped.
            GridColumn gridColumn = this.gridListEditor.GridView.Columns[this.unboundModelColumn.PropertyName];
            if(gridColumn != null) {
                // Setting UnboundType makes the grid request cell values through
                // CustomUnboundColumnData.
                gridColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
                gridColumn.Caption = "DataScadenza";
                gridColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                // Index 0 places the column first; the options below disable editing, grouping,
                // sorting and hiding but keep moving, resizing and filtering.
                gridColumn.VisibleIndex = 0;
                gridColumn.Width = 100;
                gridColumn.OptionsColumn.AllowEdit = false;
                gridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                gridColumn.OptionsColumn.AllowMove = true;
                gridColumn.OptionsColumn.AllowShowHide = false;
                gridColumn.OptionsColumn.AllowSize = true;
                gridColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
                gridColumn.OptionsColumn.FixedWidth = false;
                gridColumn.OptionsColumn.ShowInCustomizationForm = false;
                gridColumn.OptionsFilter.AllowFilter = true;
            }
        }
        private void gridView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e) {
            // The event is raised for any unbound column, so only DataScadenza is handled here.
            if(e.Column.FieldName == "DataScadenza") {
                // Set requests are ignored, and rows whose TipoCorso is ValevoleAVita get no
                // value, so their cell stays empty.
                if(e.IsGetData && !((TipoCorso)e.Row).ValevoleAVita)
                    e.Value = getTotalValue(e);
            }
        }
        private DateTime getTotalValue(CustomColumnDataEventArgs e) {
	        // The detail view's current object is the parent Lavoratore that owns the nested list;
	        // the row is the TipoCorso being displayed.
	        return ((Lavoratore)this.View.CurrentObject).UltimoCorsoEseguito((TipoCorso)e.Row);
        }
        protected override void OnDeactivated() {
            if(nestedListView != null) {
                // A new delegate instance still detaches the handler, because delegate equality
                // compares the target and the method.
                nestedListView.ControlsCreated -= new EventHandler(nestedListView_ControlsCreated);
            }
            if(gridListEditor != null && gridListEditor.GridView != null) {
                gridListEditor.GridView.CustomUnboundColumnData -= new CustomColumnDataEventHandler(gridView_CustomUnboundColumnData);
                if(this.unboundModelColumn != null) {
                    // Removing the node means the next activation's GetNode returns null, so the
                    // column is rebuilt from scratch.
                    this.unboundModelColumn.Remove();
                }
            }
            base.OnDeactivated();
        }
        protected override void Dispose(bool disposing) {
            // Releases the container that RegisterActions received in the constructor.
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Limits the controller to detail views whose object type is Lavoratore.
        /// </summary>
        private void InitializeComponent() {
            this.TargetObjectType = typeof(Lavoratore);
            this.TargetViewType = ViewType.DetailView;
            this.TypeOfView = typeof(DetailView);
        }
    }
}
