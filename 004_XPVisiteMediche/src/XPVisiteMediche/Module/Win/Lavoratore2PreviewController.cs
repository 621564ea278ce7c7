/*
 * Adds a single-choice action to root Lavoratore list views that switches the grid's row preview
 * between several text modes. OnActivated fills the action's items and waits for ControlsCreated,
 * whose handler subscribes to the grid's CalcPreviewText and starts with the preview hidden.
 * Executing an item stores a mode number in TipoVisualizzazionePreview, toggles ShowPreview and
 * refreshes the view and grid, and CalcPreviewText then builds each row's text from that mode. All
 * of this setup is skipped when the frame template is a lookup popup.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Win.Editors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.ExpressApp.Demos;
using DevExpress.XtraDiagram;
using DevExpress.ExpressApp.PivotGrid;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Card;

using AppMasterdata.Module.BusinessObjects;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win               
{
    public class Lavoratore2PreviewController : ViewController<ListView>
    {
        ChoiceActionItem setPriorityItem;
        ListView gridListView1;
        /// <summary>
        /// Mode shared by the Execute handler and CalcPreviewText: 1 means no preview, while 2 to 6
        /// each choose a Lavoratore text method.
        /// </summary>
        int TipoVisualizzazionePreview = 1;
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction PreviewAction;

        public Lavoratore2PreviewController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // OnDeactivated applies the same test, so the ControlsCreated handler is only removed
            // where it was added.
            if ((Frame.Template as DevExpress.ExpressApp.Editors.ILookupPopupFrameTemplate) == null)
            {
                #region Main Actions
                // Clearing first keeps the list at six items if the controller is activated again.
                PreviewAction.Items.Clear();

                // The first argument is the Id that PreviewAction_Execute matches on and the
                // second is the caption, so the Ids must stay distinct even where captions repeat.
                setPriorityItem = new ChoiceActionItem("TUTTO", "Default", null);
                PreviewAction.Items.Add(setPriorityItem);

                setPriorityItem = new ChoiceActionItem("SOTTO POSSESSO", "Green", null);
                PreviewAction.Items.Add(setPriorityItem);

                setPriorityItem = new ChoiceActionItem("DA VISITARE", "Yellow", null);
                PreviewAction.Items.Add(setPriorityItem);

                setPriorityItem = new ChoiceActionItem("SCADUTI", "Red", null);
                PreviewAction.Items.Add(setPriorityItem);

                setPriorityItem = new ChoiceActionItem("PROSSIMA VISITA", "Red", null);
                PreviewAction.Items.Add(setPriorityItem);

                setPriorityItem = new ChoiceActionItem("CORSI SICUREZZA", "Blue", null);
                PreviewAction.Items.Add(setPriorityItem);
                
                // The index is zero-based, so this marks the second item, SOTTO POSSESSO.
                PreviewAction.SelectedIndex = 1;

                gridListView1 = Frame.View as ListView;
                #endregion
                // The grid control does not exist yet at activation, so hooking it waits until the
                // view's controls are created.
                View.ControlsCreated += View_ControlsCreated;
            }
        }
        protected override void OnDeactivated()
        {
            if ((Frame.Template as DevExpress.ExpressApp.Editors.ILookupPopupFrameTemplate) == null)
            {
                View.ControlsCreated -= View_ControlsCreated;
            }
            base.OnDeactivated();
        }

        void View_ControlsCreated(object sender, EventArgs e)
        {
            GridListEditor gridListEditor = View.Editor as GridListEditor;
            if (gridListEditor != null)
            {
                // Assumes the editor's control is a GridControl whose main view is a GridView.
                GridView gridView = (gridListEditor.Control as GridControl).MainView as GridView;
                gridView.CalcPreviewText += new CalcPreviewTextEventHandler(gridView_CalcPreviewText);

                (gridView.OptionsView as GridOptionsView).ShowPreview = false;
            }
        }

        /// <summary>
        /// Runs per row while the preview is shown. Mode 1 matches no case and leaves the text
        /// untouched, which is harmless because that mode hides the preview. Modes 3, 4 and 5
        /// differ only in the number passed to MostraCorsiScaduti: 0, 45 and 60.
        /// </summary>
        void gridView_CalcPreviewText(object sender, DevExpress.XtraGrid.Views.Grid.CalcPreviewTextEventArgs e)
        {
            Lavoratore l = (Lavoratore)e.Row;

            switch (TipoVisualizzazionePreview)
            {
                case 2:
                    {
                        e.PreviewText = l.MostraPrescrizioni;
                        break;
                    }
                case 3:
                    {
                        e.PreviewText = l.MostraCorsiScaduti(0);
                        break;
                    }
                case 4:
                    {
                        e.PreviewText = l.MostraCorsiScaduti(45);
                        break;
                    }
                case 5:
                    {
                        e.PreviewText = l.MostraCorsiScaduti(60);
                        break;
                    }
                case 6:
                    {
                        e.PreviewText = l.MostraCorsiObbligatori();
                        break;
                    }
            }
        }

        /// <summary>
        /// Maps the chosen item's Id to a mode. For example, picking SCADUTI sets mode 4 and shows
        /// the preview, so after the refresh each row's preview is MostraCorsiScaduti(45). An
        /// unmatched Id keeps the current mode but still refreshes.
        /// </summary>
        private void PreviewAction_Execute(object sender, DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventArgs e)
        {
            GridView gv1;

            gv1 = ((View.Editor as GridListEditor).Control as GridControl).MainView as GridView;

            if (e.SelectedChoiceActionItem.Id == "TUTTO")
            {
                TipoVisualizzazionePreview = 1; 
                (gv1.OptionsView as GridOptionsView).ShowPreview = false;
            }
            else if (e.SelectedChoiceActionItem.Id == "SOTTO POSSESSO")
            {
                TipoVisualizzazionePreview = 2; 
                (gv1.OptionsView as GridOptionsView).ShowPreview = true;
            }
            else if (e.SelectedChoiceActionItem.Id == "DA VISITARE")
            {
                TipoVisualizzazionePreview = 3; 
                (gv1.OptionsView as GridOptionsView).ShowPreview = true;
            }
            else if (e.SelectedChoiceActionItem.Id == "SCADUTI")
            {
                TipoVisualizzazionePreview = 4;
                (gv1.OptionsView as GridOptionsView).ShowPreview = true;
            }
            else if (e.SelectedChoiceActionItem.Id == "PROSSIMA VISITA")
            {
                TipoVisualizzazionePreview = 5;
                (gv1.OptionsView as GridOptionsView).ShowPreview = true;
            }
            else if (e.SelectedChoiceActionItem.Id == "CORSI SICUREZZA")
            {
                TipoVisualizzazionePreview = 6;
                (gv1.OptionsView as GridOptionsView).ShowPreview = true;
            }


            // Refreshing the view and then the grid data makes the grid raise CalcPreviewText
            // again, so the preview text follows the new mode.
            if (gridListView1 != null)
            {
                gridListView1.Refresh();
            }

            if (gv1 != null)
            {
                gv1.RefreshData();
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The stored list view is disposed only when the container exists, together with
                // the action the container owns.
                if (components != null)
                {
                    components.Dispose();
                    if (gridListView1 != null)
                    {
                        gridListView1.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: the action targets the same root Lavoratore list views as the
        /// controller itself, and its Execute event is wired to PreviewAction_Execute here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PreviewAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // PreviewAction
            // 
            this.PreviewAction.Category = "BPM";
            this.PreviewAction.Caption = "Preview visite mediche";
            this.PreviewAction.ConfirmationMessage = null;
            this.PreviewAction.Id = "BPMFormIDGenerator_PreviewAction";
            this.PreviewAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.PreviewAction_Execute);
            this.PreviewAction.ImageName = null;
            this.PreviewAction.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.PreviewAction.Shortcut = null;
            this.PreviewAction.Tag = null;
            this.PreviewAction.TargetObjectType = typeof(Lavoratore);
            this.PreviewAction.TargetObjectsCriteria = null;
            this.PreviewAction.TargetViewId = null;
            this.PreviewAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.PreviewAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.PreviewAction.ToolTip = null;
            this.PreviewAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            // 
            // Lavoratore2PreviewController
            // 
            this.TargetObjectType = typeof(Lavoratore);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

        }
    }
}
