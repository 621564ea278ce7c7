/*
 * Lets the user narrow which resources the scheduler in a root Appuntamenti list view shows.
 * OnActivated fills the single-choice action with a current-user entry, an "All" entry, the
 * workers and the departments. Those lists are limited by the global company and group values when
 * they are set. When the view controls exist, the action is shown only for a scheduler editor, and
 * its first item is selected and applied. The controller also subscribes to the editor's resource
 * data source creation, so a rebuilt source gets the current selection again. Picking an item and
 * rebuilding the source both go through SetResourcesFilter, which sets the criteria on the
 * resource collection.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Scheduler;
using DevExpress.ExpressApp.Scheduler.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;

namespace XPVisiteMediche.Module.Win
{
    public class SchedulerResourcesFilterController : ViewController
    {

        /// <summary>
        /// Owns the action created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private SingleChoiceAction userChoiceAction;

        public SchedulerResourcesFilterController()
        {
            InitializeComponent();
            // RegisterActions must come after InitializeComponent, because it registers the action
            // held in the container that call creates.
            RegisterActions(components);
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            // Items are rebuilt on each activation, so clearing them first keeps entries from an
            // earlier activation from piling up.
            userChoiceAction.Items.Clear();
            var os = ((XPObjectSpace) ObjectSpace).Session;

            using (var listLavoratori = new XPCollection<Lavoratore>(os))
            {
                // This first entry is selected by default in OnViewControlsCreated. It carries the
                // current user id, so the filter matches only the resource whose Oid equals that
                // id.
                userChoiceAction.Items.Add(new ChoiceActionItem("None",
                    SecuritySystem.CurrentUserId));
                // Null Data marks "All". SetResourcesFilter then filters by company, or
                // removes the filter when no company is set.
                userChoiceAction.Items.Add(new ChoiceActionItem("All", null));

                // Guid.Empty means no company is set, and then every worker is listed.
                if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                {
                    listLavoratori.Criteria = CriteriaOperator.Parse("CodiceAzienda.Oid = ?",
                        MyGlobalValues.CodiceAzienda.Value);
                }
                listLavoratori.Sorting = new SortingCollection(new SortProperty("NomeLavoratore", DevExpress.Xpo.DB.SortingDirection.Ascending));
                foreach (Lavoratore pers in listLavoratori)
                {
                    // Worker items carry the worker Oid as Data, so choosing one limits the
                    // resources to that single Oid.
                    userChoiceAction.Items.Add(new ChoiceActionItem(pers.Caption, pers.Oid));
                }
            }

            using (var listReparti = new XPCollection<Reparto>(os))
            {
                if (MyGlobalValues.GruppoAzienda.Value != Guid.Empty)
                {
                    listReparti.Criteria = CriteriaOperator.Parse("CodiceGruppo.Oid=?",
                        MyGlobalValues.GruppoAzienda.Value);
                }

                listReparti.Sorting = new SortingCollection(new SortProperty("Nome", DevExpress.Xpo.DB.SortingDirection.Ascending));

                foreach (Reparto rep in listReparti)
                {
                    // Department items get the fixed Id "Reparto", which SetResourcesFilter checks
                    // in order to expand the department into its workers. Data holds the
                    // department Oid.
                    userChoiceAction.Items.Add(new ChoiceActionItem("Reparto", rep.Nome, rep.Oid));
                }
            }
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();

            // The as-cast yields null when the list view uses any editor other than the scheduler
            // one.
            var editor = ((ListView) View).Editor as SchedulerListEditor;
            if (editor != null)
            {
                userChoiceAction.Active.SetItemValue("OnlyForSchedulerController", true);
                // Selecting item 0 and applying it at once gives the scheduler a filtered resource
                // list before the user picks anything.
                userChoiceAction.SelectedItem = userChoiceAction.Items[0];
                // Reapplies the selection whenever the editor builds a new resource source.
                // OnDeactivated removes this subscription.
                editor.ResourceDataSourceCreated += editor_ResourceDataSourceCreated;
                SetResourcesFilter(editor.ResourcesDataSource, userChoiceAction.SelectedItem.Data,
                    (string) userChoiceAction.SelectedItem.Id);
            }
            else
            {
                userChoiceAction.Active.SetItemValue("OnlyForSchedulerController", false);
            }
        }

        private void editor_ResourceDataSourceCreated(object sender, ResourceDataSourceCreatedEventArgs e)
        {
            // When nothing is selected, the new source is left without a filter from this
            // controller.
            if (userChoiceAction.SelectedItem != null)
            {
                SetResourcesFilter(e.DataSource, userChoiceAction.SelectedItem.Data,
                    (string) userChoiceAction.SelectedItem.Id);
            }
        }

        private void userChoiceAction_Execute(Object sender, SingleChoiceActionExecuteEventArgs e)
        {
            var editor = ((ListView) View).Editor as SchedulerListEditor;
            SetResourcesFilter(editor.ResourcesDataSource,
                e.SelectedChoiceActionItem.Data, (string) e.SelectedChoiceActionItem.Id);
        }

        /// <summary>
        /// dataSource is used as an XPCollection, resourceId is the chosen item's Data and id is
        /// its Id.
        /// </summary>
        private void SetResourcesFilter(object dataSource, object resourceId, string id)
        {
            var resourceCollection = dataSource as XPCollection;

            if (resourceId != null)
            {
                // Example: for a department with Oid D under company C, this loads workers with
                // Reparto.Oid = D and CodiceAzienda.Oid = C, then limits resources to an
                // InOperator over their Oids.
                if (id == "Reparto")
                {
                    var os = ((XPObjectSpace) ObjectSpace).Session;
                    var listIdPersonale = new System.Collections.Generic.List<Guid>();

                    using (var listLavoratori = new XPCollection<Lavoratore>(os))
                    {
                        if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
                        {
                            listLavoratori.Criteria = CriteriaOperator.Parse("Reparto.Oid= ? and CodiceAzienda.Oid = ? ",
                                resourceId,
                                MyGlobalValues.CodiceAzienda.Value
                                );
                        }
                        else
                        {
                            listLavoratori.Criteria = CriteriaOperator.Parse("Reparto.Oid= ?", resourceId);
                        }

                        foreach (Lavoratore pers in listLavoratori)
                        {
                            listIdPersonale.Add(pers.Oid);
                        }
                    }
                    // The department is turned into a list of worker Oids because resources are
                    // matched on their own Oid.
                    resourceCollection.Criteria = new InOperator("Oid", listIdPersonale);
                }
                else
                {
                    resourceCollection.Criteria = new BinaryOperator("Oid", resourceId);
                }
            }
            else if (MyGlobalValues.CodiceAzienda.Value != Guid.Empty)
            {
                resourceCollection.Criteria =
                    CriteriaOperator.Parse(
                        "CodiceAzienda.Oid = ?",
                        MyGlobalValues.CodiceAzienda.Value
                    );
            }
            else
            {
                resourceCollection.Criteria = null;
            }
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            SchedulerListEditor editor = ((ListView) View).Editor as SchedulerListEditor;
            if (editor != null)
            {
                // Mirrors the subscription made in OnViewControlsCreated, so a deactivated
                // controller stops refiltering the editor's new sources.
                editor.ResourceDataSourceCreated -= editor_ResourceDataSourceCreated;
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        
        /// <summary>
        /// Sets the action to target the same root Appuntamenti list views as the controller and
        /// wires its Execute event to userChoiceAction_Execute.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.userChoiceAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // userChoiceAction
            // 
            this.userChoiceAction.Caption = "Show Resorces For";
            this.userChoiceAction.Category = "MyCategory";
            this.userChoiceAction.ConfirmationMessage = null;
            this.userChoiceAction.Id = "UserChoiceAction";
            this.userChoiceAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.userChoiceAction.TargetObjectType = typeof(Appuntamenti);
            this.userChoiceAction.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.userChoiceAction.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.userChoiceAction.ToolTip = null;
            this.userChoiceAction.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.userChoiceAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.userChoiceAction_Execute);
            // 
            // SchedulerResourcesFilterController
            // 
            this.TargetObjectType = typeof(Appuntamenti);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.ListView);

        }
        #endregion
    }
}
