/*
 * Drives a documents dashboard that combines a tree list, a document grid and a detail view
 * holding a search filter object. When the dashboard activates, it listens for each nested item's
 * control creation and keeps references to the three views, matched by their view Ids. It also
 * hides the filter view's toolbar and gives that view a new filter object. Four actions then write
 * named entries into the grid's collection criteria: a text search built from the type's
 * properties, a reset, and two Lucene searches that filter by the Oid keys they return. The three
 * search actions also refresh a record-type filter from the filter object's include flags.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using XPVisiteMediche.Module;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Templates;
using System.Collections;
using DevExpress.ExpressApp.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data;
using XPVisiteMediche.Module.Search.IntegrationManager;
using XPVisiteMediche.Module.DatiBase.Archivio;
using DevExpress.Xpo;
using XPVisiteMediche.Module.LuceneNet;
using XPVisiteMediche.Module.Win;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Win;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win {
    // For more typical usage scenarios, be sure to check out http://documentation.devexpress.com/#Xaf/clsDevExpressExpressAppViewControllertopic.
    public partial class DocumentiDashboardActionController : ViewControllerDashboardView
    {
        /// <summary>
        /// Owns the four actions created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private SimpleAction CercaActionDashboard;
        private SimpleAction ResetAction;
        private SimpleAction RicercaTurboAction;
        private SimpleAction RicercaSimiliAction;

        public DocumentiDashboardActionController()
        {
            InitializeComponent();
            RegisterActions(components);
        }

        /// <summary>
        /// Assigned only in item_ControlCreated when the matching nested view appears; the action
        /// handlers use them without null checks, so they rely on the dashboard items having
        /// created their controls first.
        /// </summary>
        ListView TreeListView;
        ListView gridListView;
        DetailView MyDetailView;

        protected override void OnActivated()
        {
            base.OnActivated();
            // Only the dashboard with this Id is handled; the nested views exist only once each
            // item creates its control, so they are captured in item_ControlCreated rather than
            // here.
            if (View.Id == "DocumentiDashboard")
            {
                foreach (DashboardViewItem item in View.GetItems<DashboardViewItem>())
                {
                    item.ControlCreated += item_ControlCreated;
                }
            }
        }

        protected override void OnDeactivated()
        {
            // Mirrors OnActivated so handlers are detached from the same items; TreeListView is
            // checked because it is assigned only if the tree item's control was created.
            if (View.Id == "DocumentiDashboard")
            {
                foreach (DashboardViewItem item in View.GetItems<DashboardViewItem>())
                {
                    item.ControlCreated -= item_ControlCreated;
                }
                if (TreeListView != null)
                {
                    TreeListView.CurrentObjectChanged -= treeListView_CurrentObjectChanged;
                }
            }
            base.OnDeactivated();
        }
        void item_ControlCreated(object sender, EventArgs e)
        {
            DashboardViewItem dashboardViewItem = (DashboardViewItem)sender;
            // Each nested frame's view is matched by Id; an item whose view matches none of the
            // three Ids is left alone.
            if (dashboardViewItem.Frame.View.Id == "ArchivioEmail_ListView_TreeView")
            {
                TreeListView = (DevExpress.ExpressApp.ListView)dashboardViewItem.Frame.View;
                TreeListView.CurrentObjectChanged += treeListView_CurrentObjectChanged;
            }
            if (dashboardViewItem.Frame.View.Id == "Documenti_ListView")
            {
                gridListView = (DevExpress.ExpressApp.ListView)dashboardViewItem.Frame.View;
            }
            if (dashboardViewItem.Frame.View.Id == "DocumentiDashboardFilterLW_DetailView")
            {
                MyDetailView = (DevExpress.ExpressApp.DetailView)dashboardViewItem.Frame.View;

                if (dashboardViewItem.Frame != null)
                {
                    // The toolbar is hidden only when the template implements the visibility
                    // interface; other templates keep theirs.
                    if (dashboardViewItem.Frame.Template is ISupportActionsToolbarVisibility)
                    {
                        ((ISupportActionsToolbarVisibility)dashboardViewItem.Frame.Template).SetVisible(false);
                    }
                }

                // A new filter object is created in the nested view's own object space each time
                // its control is created; every action handler casts MyDetailView.CurrentObject to
                // this type.
                dashboardViewItem.Frame.View.CurrentObject = dashboardViewItem.Frame.View.ObjectSpace.CreateObject<DocumentiDashboardFilterLW>();
            }
        }

        private void FilterChartListView(CriteriaOperator criteria)
        {
            // Uses its own criteria key, so it is set and cleared independently of the Filter,
            // SearchFilter and SearchFilter1 entries the actions write.
            gridListView.CollectionSource.Criteria["ChartFilter"] = criteria;
        }
      
        public CriteriaOperator GetCriteriaOperator(string searchText, ITypeInfo typeInfo)
        {
            // Non-persistent members are excluded, so the criteria use only persistent properties;
            // the text is upper-cased before the criteria are built.
            SearchCriteriaBuilder searchCriteriaBuilder = new SearchCriteriaBuilder(typeInfo);           
            searchCriteriaBuilder.IncludeNonPersistentMembers = false;
            searchCriteriaBuilder.FillSearchProperties();
            searchCriteriaBuilder.SearchText = searchText.ToUpper();          
            
            return searchCriteriaBuilder.BuildCriteria();
        }
        /// <summary>
        /// Combines two criteria with Or. Starting from null, adding A gives A, then adding B gives
        /// Or(A, B), and adding C gives Or(Or(A, B), C), because each call wraps the previous
        /// result in a new group.
        /// </summary>
        private CriteriaOperator ConcatenaCriteria(CriteriaOperator initialCriteria, CriteriaOperator SecondCriteria)
        {
            if (initialCriteria == null)
            {
                return SecondCriteria;

                
            }
            else
            {
                // A single-operand Or group is created first so that further operands can be
                // appended to it; when there is no prior criterion, the second one is returned
                // unchanged.
                GroupOperator filterCriteria = new GroupOperator(GroupOperatorType.Or, new CriteriaOperator[] { initialCriteria });

                filterCriteria.Operands.Add(SecondCriteria);
              
                return filterCriteria;
            }              
        }

        private CriteriaOperator ChangeCriteriaOperator(String searchText, CriteriaOperator initialCriteria)
        {
            GroupOperator filterCriteria = new GroupOperator(GroupOperatorType.Or, new CriteriaOperator[] { initialCriteria });

            // Each collection member of the grid's type adds a ContainsOperator, except the six
            // excluded by BindingName, compared in lower case. A record matches when any element
            // of that collection satisfies a search built from the element type's own properties,
            // and all of these are Or-ed with the initial criteria.
            foreach (IMemberInfo member in gridListView.ObjectTypeInfo.Members)
            {
                if (member.IsList == true
                    && member.BindingName.ToLower() != "documenti"
                    && member.BindingName.ToLower() != "emaildestinatari"
                    && member.BindingName.ToLower() != "emailmittente"
                    && member.BindingName.ToLower() != "parent"
                    && member.BindingName.ToLower() != "allegatiemail"
                    && member.BindingName.ToLower() != "contenuto"
                    )
                {
                    filterCriteria.Operands.Add(new ContainsOperator(member.Name, GetCriteriaOperator(searchText, member.ListElementTypeInfo)));
                }
            }
            return filterCriteria;
        }
        /// <summary>
        /// Text search: clears the Lucene key entry, refreshes the type entry, then writes an Or of
        /// property matches into the Filter entry.
        /// </summary>
        private void CercaActionDashboard_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            CriteriaOperator filterCriteria = null;
            DocumentiDashboardFilterLW filter = (DocumentiDashboardFilterLW)MyDetailView.CurrentObject;

            gridListView.CollectionSource.Criteria["SearchFilter1"] = null;
            gridListView.CollectionSource.Criteria["SearchFilter"] = CreaCriteriaRicerca();

            // With an empty Name only the type filter is refreshed; the Filter entry keeps
            // whatever it held before.
            if (String.IsNullOrEmpty(filter.Name))
            {
                return;
            }

            // The text is upper-cased and its single quotes are doubled because it is placed
            // inside a quoted string in parsed criteria text; for example L'ESAME becomes
            // L''ESAME, giving [Oggetto] like '%L''ESAME%'.
            string testoRicerca = filter.Name.ToUpper().Replace("'", "''");

            filterCriteria = GetCriteriaOperator(filter.Name, gridListView.ObjectTypeInfo);
            // DescrizioneDocumento and Oggetto are also matched with like, so a record matches if
            // the builder's criteria or either of these hits.
            filterCriteria = ConcatenaCriteria(filterCriteria, CriteriaOperator.Parse(String.Format("[DescrizioneDocumento] like '%{0}%'", testoRicerca), new object[0]));
            filterCriteria = ConcatenaCriteria(filterCriteria, CriteriaOperator.Parse(String.Format("[Oggetto] like '%{0}%'", testoRicerca), new object[0]));

            // Deep search widens the match to the grid type's collection members through
            // ChangeCriteriaOperator.
            if (filter.AttivaRicercaProfonda == true)
            {
                gridListView.CollectionSource.Criteria["Filter"] = ChangeCriteriaOperator(filter.Name, filterCriteria);
            }
            else
            {
                gridListView.CollectionSource.Criteria["Filter"] = filterCriteria;
            }
        }

        
        /// <summary>
        /// Clears the filter text together with the Filter and SearchFilter1 entries; the
        /// SearchFilter type entry keeps its last value.
        /// </summary>
        private void ResetAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            CriteriaOperator filterCriteria = null;
            ((DocumentiDashboardFilterLW)MyDetailView.CurrentObject).Name = String.Empty;
            
            gridListView.CollectionSource.Criteria["Filter"] = filterCriteria;
            gridListView.CollectionSource.Criteria["SearchFilter1"] = filterCriteria;
        }

        private void RicercaTurboAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            ArrayList primaryKeys;

            DocumentiDashboardFilterLW filter = (DocumentiDashboardFilterLW)MyDetailView.CurrentObject;

            // The text search entry is cleared so only the Lucene key list and the type filter
            // restrict the grid.
            gridListView.CollectionSource.Criteria["Filter"] = null;
            gridListView.CollectionSource.Criteria["SearchFilter"] = CreaCriteriaRicerca();

            // With content search on, no field is passed and Lucene searches document content as
            // well; otherwise the search is limited to the "strRicerca" field.
            if (filter.RicercaContenutoDocumenti == true)
                primaryKeys = (ArrayList)XPVisiteMediche.Module.LuceneNet.LuceneSearch.Search(((DocumentiDashboardFilterLW)MyDetailView.CurrentObject).Name, null);
            else
                primaryKeys = (ArrayList)XPVisiteMediche.Module.LuceneNet.LuceneSearch.Search(((DocumentiDashboardFilterLW)MyDetailView.CurrentObject).Name, "strRicerca");

            // Create the filter criteria
            CriteriaOperator filterCriteria = new InOperator("Oid", primaryKeys);
            // Apply the filter criteria and assign the result to the grid
            gridListView.CollectionSource.Criteria["SearchFilter1"] = filterCriteria;
        }

        /// <summary>
        /// Builds the record-type filter from the three include flags. With all three checked it
        /// returns null, so no type restriction applies, and with none checked it also returns
        /// null. Otherwise each checked flag adds an IsExactType test, which matches the exact
        /// class and not subclasses, and the tests are Or-ed. For example, documents plus received
        /// email gives Or(IsExactType Documenti, IsExactType ArchivioEmail).
        /// </summary>
        private CriteriaOperator CreaCriteriaRicerca()
        {
            CriteriaOperator filterCriteria = null;
            DocumentiDashboardFilterLW filter = (DocumentiDashboardFilterLW)MyDetailView.CurrentObject;

            if (filter.IncludiDocumenti == true && filter.IncludiEmailRicevute == true && filter.IncludiEmailSpedite == true)
            {
                return filterCriteria;
            }
            if (filter.IncludiDocumenti == true)
            {
                // Each record type is matched through IsExactType on the record, which takes the
                // full type name.
                filterCriteria = ConcatenaCriteria(filterCriteria, CriteriaOperator.Parse("IsExactType(This, ?)", typeof(Documenti).FullName));
            }
            if (filter.IncludiEmailRicevute == true)
            {
                filterCriteria = ConcatenaCriteria(filterCriteria, CriteriaOperator.Parse("IsExactType(This, ?)", typeof(ArchivioEmail).FullName));
            }
            if (filter.IncludiEmailSpedite == true)
            {
                filterCriteria = ConcatenaCriteria(filterCriteria, CriteriaOperator.Parse("IsExactType(This, ?)", typeof(ArchivioEmailSpedite).FullName));
            }
            return filterCriteria;
        }


        /// <summary>
        /// Works like RicercaTurboAction, but runs the fuzzy Lucene search on Name with no
        /// content-search option and puts the returned keys into SearchFilter1.
        /// </summary>
        private void RicercaSimiliAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            CriteriaOperator singleCriteria;
            singleCriteria = null;
            gridListView.CollectionSource.Criteria["Filter"] = singleCriteria;
            gridListView.CollectionSource.Criteria["SearchFilter"] = CreaCriteriaRicerca();
            ArrayList primaryKeys = (ArrayList)LuceneSearch.SearchFuzzy(((DocumentiDashboardFilterLW)MyDetailView.CurrentObject).Name);
            CriteriaOperator filterCriteria = new InOperator("Oid", primaryKeys);
            gridListView.CollectionSource.Criteria["SearchFilter1"] = filterCriteria;
        }

        /// <summary>
        /// Disposing components also disposes the actions created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the four actions inside components, sets their Ids, captions and categories, and
        /// wires each Execute event; the constructor registers them only after this has run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CercaActionDashboard = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.ResetAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.RicercaTurboAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.RicercaSimiliAction = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // CercaActionDashboard
            // 
            this.CercaActionDashboard.Caption = "Cerca Action Dashboard";
            this.CercaActionDashboard.Category = "View";
            this.CercaActionDashboard.ConfirmationMessage = null;
            this.CercaActionDashboard.Id = "CercaActionDashboard";
            this.CercaActionDashboard.ImageName = "Action_Search";
            this.CercaActionDashboard.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            this.CercaActionDashboard.ToolTip = null;
            this.CercaActionDashboard.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.CercaActionDashboard_Execute);
            // 
            // ResetAction
            // 
            this.ResetAction.Caption = "Reset Action";
            this.ResetAction.Category = "View";
            this.ResetAction.ConfirmationMessage = null;
            this.ResetAction.Id = "ResetAction";
            this.ResetAction.ToolTip = "Reset";
            this.ResetAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.ResetAction_Execute);
            // 
            // RicercaTurboAction
            // 
            this.RicercaTurboAction.Caption = "Ricerca Turbo Action";
            this.RicercaTurboAction.Category = "View";
            this.RicercaTurboAction.ConfirmationMessage = null;
            this.RicercaTurboAction.Id = "RicercaTurboAction";
            this.RicercaTurboAction.ToolTip = null;
            this.RicercaTurboAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.RicercaTurboAction_Execute);
            // 
            // RicercaSimiliAction
            // 
            this.RicercaSimiliAction.Caption = "Ricerca Simili Action";
            this.RicercaSimiliAction.Category = "View";
            this.RicercaSimiliAction.ConfirmationMessage = null;
            this.RicercaSimiliAction.Id = "RicercaSimiliAction";
            this.RicercaSimiliAction.ToolTip = null;
            this.RicercaSimiliAction.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.RicercaSimiliAction_Execute);
            // 
            // DocumentiDashboardActionController
            // 
            this.Actions.Add(this.CercaActionDashboard);
            this.Actions.Add(this.ResetAction);
            this.Actions.Add(this.RicercaTurboAction);
            this.Actions.Add(this.RicercaSimiliAction);
        }
    }
}
