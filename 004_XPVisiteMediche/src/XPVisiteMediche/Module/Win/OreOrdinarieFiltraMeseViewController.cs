/*
 * Filters a list of OreOrdinarie records to one month, chosen through a year parameter and a month
 * choice, and offers actions to generate, delete and bulk-set daily standard hours. OnActivated
 * builds the month items, defaults to today's year and month, and applies the filter. The other
 * actions then re-apply the same named criterion through FiltraMese. Generation and popup edits
 * each work in their own object space, created per call and disposed in a finally block. Deletion
 * works in the view's own object space.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win.Controls;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.XtraPivotGrid;
using XPVisiteMediche.Module;

namespace XPVisiteMediche.Module.Win
{
    public class OreOrdinarieFiltraMeseViewController : ViewControllerListView
    {
        /// <summary>
        /// Refreshed after each filter or data change, but only when it is not null.
        /// </summary>
        private PivotGridControl _pivotGridControl;
        /// <summary>
        /// Shared by every message the controller shows. Each use overwrites Message, Type and the
        /// captions, so a message must set every field it relies on before ShowMessage.
        /// </summary>
        private MessageOptions options = new MessageOptions();

        #region Codice generato da DevExpress - NON esaminare o modificare

        public OreOrdinarieFiltraMeseViewController()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so that the actions it has just put into components
            // are registered with this controller.
            RegisterActions(components);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ScegliMeseAction = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            this.Anno = new DevExpress.ExpressApp.Actions.ParametrizedAction(this.components);
            this.GeneraMese1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.CancellaMese1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.GestioneOreOrdinarieAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // ScegliMeseAction
            // 
            this.ScegliMeseAction.Caption = "Mese";
            this.ScegliMeseAction.Category = "View";
            this.ScegliMeseAction.ConfirmationMessage = null;
            this.ScegliMeseAction.Id = "ScegliMeseAction";
            this.ScegliMeseAction.ToolTip = null;
            this.ScegliMeseAction.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.ScegliMeseAction_Execute);
            // 
            // Anno
            // 
            this.Anno.Caption = "Anno";
            this.Anno.Category = "View";
            this.Anno.ConfirmationMessage = null;
            this.Anno.Id = "Anno";
            this.Anno.NullValuePrompt = null;
            this.Anno.ShortCaption = null;
            this.Anno.ToolTip = null;
            this.Anno.TypeOfView = typeof(DevExpress.ExpressApp.View);
            this.Anno.ValueType = typeof(int);
            this.Anno.Execute += new DevExpress.ExpressApp.Actions.ParametrizedActionExecuteEventHandler(this.Anno_Execute);
            // 
            // GeneraMese1
            // 
            this.GeneraMese1.Caption = "Genera Mese";
            this.GeneraMese1.Category = "View";
            this.GeneraMese1.ConfirmationMessage = null;
            this.GeneraMese1.Id = "GeneraMese1";
            this.GeneraMese1.ToolTip = null;
            this.GeneraMese1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.GeneraMese1_Execute);
            // 
            // CancellaMese1
            // 
            this.CancellaMese1.Caption = "Cancella Mese";
            this.CancellaMese1.Category = "View";
            this.CancellaMese1.ConfirmationMessage = "Cancellare le ore ordinarie del mese selezionato?";
            this.CancellaMese1.Id = "CancellaMese1";
            this.CancellaMese1.ToolTip = null;
            this.CancellaMese1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.CancellaMese1_Execute);
            // 
            // GestioneOreOrdinarieAction1
            // 
            this.GestioneOreOrdinarieAction1.AcceptButtonCaption = null;
            this.GestioneOreOrdinarieAction1.CancelButtonCaption = null;
            this.GestioneOreOrdinarieAction1.Caption = "Gestione Ore Ordinarie";
            this.GestioneOreOrdinarieAction1.Category = "View";
            this.GestioneOreOrdinarieAction1.ConfirmationMessage = null;
            this.GestioneOreOrdinarieAction1.Id = "GestioneOreOrdinarieAction1";
            this.GestioneOreOrdinarieAction1.ToolTip = null;
            this.GestioneOreOrdinarieAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.GestioneOreOrdinarieAction1_CustomizePopupWindowParams);
            this.GestioneOreOrdinarieAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.GestioneOreOrdinarieAction1_Execute);
            // 
            // OreOrdinarieFiltraMeseViewController
            // 
            this.TargetObjectType = typeof(OreOrdinarie);

        }

        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SingleChoiceAction ScegliMeseAction;
        private DevExpress.ExpressApp.Actions.ParametrizedAction Anno;
        private DevExpress.ExpressApp.Actions.SimpleAction GeneraMese1;
        private DevExpress.ExpressApp.Actions.SimpleAction CancellaMese1;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction GestioneOreOrdinarieAction1;

        #endregion
        protected override void OnActivated()
        {

            base.OnActivated();
            int i;
            // Duration is set only here, so later success and error messages also last 2500 ms.
            options.Duration = 2500;
            options.Message = string.Format("L'utente non ha i diritti per questa operazione");
            options.Type = InformationType.Error;
            options.Web.Position = InformationPosition.Top;
            options.Win.Caption = "Attenzione";
            options.Win.Type = WinMessageType.Toast;
            Anno.Value = DateTime.Today.Year;
            ScegliMeseAction.Items.Clear();
            i = 0;
            // Data is a 1-based counter in the enum's declaration order, not the enum's own
            // numeric value. FiltraMese and DateTime need it to be a month number from 1 to 12.
            foreach (MesiAnno mese in Enum.GetValues(typeof(MesiAnno)))
            {

                i++;
                ScegliMeseAction.Items.Add(new ChoiceActionItem(mese.ToString(), i));

            }
            // Item indexes are 0-based and Data is 1-based. In March, Month is 3, the index is 2
            // and that item's Data is 3.
            ScegliMeseAction.SelectedItem = ScegliMeseAction.Items[DateTime.Today.Month - 1];

            // Applies the filter at once, so the list opens on the current month rather than
            // unfiltered.
            FiltraMese(Convert.ToInt32(Anno.Value), (int)ScegliMeseAction.SelectedItem.Data);

        }



        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }


        /// <summary>
        /// For each worker whose CodiceAzienda matches the global value, makes sure one
        /// OreOrdinarie exists for every day of the selected month. It sets OreStandard from that
        /// worker's hours for the weekday.
        /// </summary>
        private void GeneraMese1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // An empty company code writes nothing and only shows the error toast.
            if (MyGlobalValues.CodiceAzienda.Value == Guid.Empty)
            {
                options.Message = string.Format("L'utente non ha i diritti per questa operazione");
                options.Type = InformationType.Error;
                options.Web.Position = InformationPosition.Top;
                options.Win.Caption = "Attenzione";
                options.Win.Type = WinMessageType.Toast;
                Application.ShowViewStrategy.ShowMessage(options);
                return;
            }
            
            // A separate object space is used, so pending edits in the view's own space are not
            // committed by this action.
            IObjectSpace ObjectSpace = Application.CreateObjectSpace();

            try
            {

                // Workers are loaded from this object space's session, so they can be assigned to
                // records created in the same space.
                XPCollection<Lavoratore> LavoratoreCollection = new XPCollection<Lavoratore>(((XPObjectSpace)ObjectSpace).Session,
                    CriteriaOperator.Parse("CodiceAzienda = ?",MyGlobalValues.CodiceAzienda.Value));

                int anno = Convert.ToInt32(Anno.Value);
                int mese = (int)ScegliMeseAction.SelectedItem.Data;
                DateTime inizioMese = new DateTime(anno, mese, 1);
                DateTime fineMese = CALHelperClass.CALLastDayOfMonth(anno, mese);
                DateTime parteDaQui;

                foreach (Lavoratore Lav in LavoratoreCollection)
                {

                    OreOrdinarie OreOrd;
                    OreOrdinarie OreOrdChanged;
                    int DayOfWeek;
                    PresenzeGiorno PresGG;
                    // The walk restarts from day 1 for each worker. It covers inizioMese up to
                    // fineMese, both included.
                    parteDaQui = inizioMese;


                    do
                    {
                        // Matches on exact date and worker Oid. An existing record is updated in
                        // place instead of being duplicated.
                        OreOrd =  ObjectSpace.FindObject<OreOrdinarie>(CriteriaOperator.Parse("DataPrestazione = ? AND Lavoratore = ?", parteDaQui,Lav.Oid));

                        if (OreOrd == null)
                        {
                            OreOrdChanged = ObjectSpace.CreateObject<OreOrdinarie>();
                            OreOrdChanged.DataPrestazione = parteDaQui;
                            OreOrdChanged.Lavoratore = Lav;
                        }
                        else
                        {
                            OreOrdChanged = OreOrd;
                        }

                        DayOfWeek = (int)parteDaQui.DayOfWeek; //da 0 a 6;

                        // DayOfWeek has only these seven values, so the default branch is never
                        // reached.
                        switch (DayOfWeek) //0 è domenica, 1 lunedi, 2 martedi, 3 mercoledi, 4 giovedi, 5 venerdi, 6 sabato
                        {
                            case 0:
                                OreOrdChanged.OreStandard = Lav.Domenica;
                                break;
                            case 1:
                                OreOrdChanged.OreStandard = Lav.Lunedi;
                                break;
                            case 2:
                                OreOrdChanged.OreStandard = Lav.Martedi;
                                break;
                            case 3:
                                OreOrdChanged.OreStandard = Lav.Mercoledi;
                                break;
                            case 4:
                                OreOrdChanged.OreStandard = Lav.Giovedi;
                                break;
                            case 5:
                                OreOrdChanged.OreStandard = Lav.Venerdi;
                                break;
                            case 6:
                                OreOrdChanged.OreStandard = Lav.Sabato;
                                break;
                            default:
                                OreOrdChanged.OreStandard = 0;
                                break;
                        }

                        // Only for records that already existed. The first PresenzeGiorno entry,
                        // when it is not Lavoro, receives the OreStandard just assigned, because
                        // OreOrd and OreOrdChanged are the same object here.
                        if ((OreOrd != null) && (OreOrd.PresenzeGiorno != null) && (OreOrd.PresenzeGiorno.Count > 0))
                        {
                            PresGG = OreOrd.PresenzeGiorno[0];
                            if ((PresGG != null) && (PresGG.TipoPrestazione != TipoPrestazionePresenze.Lavoro))
                            {
                                PresGG.OreInputNoLavoro = OreOrd.OreStandard;
                            }
                        }
                        OreOrdChanged.Save();
                        parteDaQui = parteDaQui.AddDays(1);
                    } while (parteDaQui <= fineMese);

                }
                // One commit covers all workers and days. An exception before it leaves nothing
                // saved, and the finally block still disposes the object space.
                ObjectSpace.CommitChanges();
                options.Message = string.Format("Generazione del mese terminata");
                options.Type = InformationType.Success;
                options.Web.Position = InformationPosition.Top;
                options.Win.Caption = "Successo";
                options.Win.Type = WinMessageType.Toast;
                Application.ShowViewStrategy.ShowMessage(options);
                // The view reads through its own object space, so it must be refreshed to show
                // what this separate space committed.
                View.Refresh();
                FiltraMese(Convert.ToInt32(Anno.Value), (int)ScegliMeseAction.SelectedItem.Data);
                if (_pivotGridControl != null)
                {
                    _pivotGridControl.RefreshData();

                }
                

            }
            finally
            {
                ObjectSpace.Dispose();
            }


        }
        


        /// <summary>
        /// Runs the Anno action with the editor's current value, which leads to Anno_Execute and a
        /// new filter.
        /// </summary>
        private void Anno_EditValueChanged(object sender, EventArgs e)
        {
            Anno.DoExecute(((BaseEdit)sender).EditValue);
        }


        /// <summary>
        /// Keeps one named criterion on the collection source, so repeated calls replace the month
        /// filter instead of stacking filters.
        /// </summary>
        private void FiltraMese(int anno, int mese)
        {
            DateTime dataStart;
            DateTime dataEnd;
            dataStart = new DateTime(anno, mese, 1);
            dataEnd = CALHelperClass.CALLastDayOfMonth(anno, mese);

            // The key is created once with a null value so that the indexer below always has an
            // entry to overwrite.
            if (!View.CollectionSource.Criteria.ContainsKey("MesiOreOrdinarieFilter"))
            {
                View.CollectionSource.Criteria.Add("MesiOreOrdinarieFilter", null);
            }

            // Both bounds are inclusive. For mese 3, the list keeps DataPrestazione from the 1st
            // of March up to the value CALLastDayOfMonth returns.
            View.CollectionSource.Criteria["MesiOreOrdinarieFilter"] = CriteriaOperator.Parse("DataPrestazione >= ? And DataPrestazione <= ?",
                                                  dataStart, (dataEnd));
            View.Refresh();
            if (_pivotGridControl != null)
            {
                _pivotGridControl.RefreshData();

            }



        }

        

        /// <summary>
        /// Takes the year from Anno.Value and the month from the current choice, so changing the
        /// year keeps the selected month.
        /// </summary>
        private void Anno_Execute(object sender, ParametrizedActionExecuteEventArgs e)
        {
            int mese;
            mese = Convert.ToInt32(ScegliMeseAction.SelectedItem.Data);
            FiltraMese(Convert.ToInt32(Anno.Value), mese);
        }

        private void ScegliMeseAction_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            // SelectedItem.Data is the 1-based month number set in OnActivated.
            FiltraMese(Convert.ToInt32(Anno.Value), (int)ScegliMeseAction.SelectedItem.Data);
        }

        /// <summary>
        /// Deletes every object the list currently holds, meaning those that pass the month filter
        /// and any other criteria on the view, then commits. The user is asked the confirmation
        /// message first.
        /// </summary>
        private void CancellaMese1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Copying into an ArrayList lets objects be deleted without changing the list being
            // enumerated.
            foreach (object ore in new System.Collections.ArrayList(View.CollectionSource.List)) View.ObjectSpace.Delete(ore);
            View.ObjectSpace.CommitChanges();
        }


        /// <summary>
        /// Builds the popup as a root detail view in a new object space. The
        /// OreOrdinariePopUpGestioneAction instance comes from GetInstance on that space's session.
        /// </summary>
        private void GestioneOreOrdinarieAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            IObjectSpace ObjectSpace = Application.CreateObjectSpace();

            e.View = Application.CreateDetailView(ObjectSpace,Application.FindDetailViewId(typeof(OreOrdinariePopUpGestioneAction)), 
                true, OreOrdinariePopUpGestioneAction.GetInstance(((XPObjectSpace)ObjectSpace).Session));



        }


        /// <summary>
        /// For each day from DataInizio to DataFine, both included, finds or creates the chosen
        /// worker's OreOrdinarie. It then sets OreStandard from the popup's value for that weekday.
        /// </summary>
        private void GestioneOreOrdinarieAction1_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            IObjectSpace ObjectSpace = Application.CreateObjectSpace();

            try
            {
                // The popup object belongs to the popup's object space. The worker is therefore
                // reloaded by Oid in this space before being assigned.
                OreOrdinariePopUpGestioneAction GestioneDaView = (OreOrdinariePopUpGestioneAction)e.PopupWindowViewCurrentObject;
                DateTime DataInizioValDaView = ((OreOrdinariePopUpGestioneAction)e.PopupWindowViewCurrentObject).DataInizio;
                DateTime DataFineValDaView = ((OreOrdinariePopUpGestioneAction)e.PopupWindowViewCurrentObject).DataFine;
                DateTime parteDaQui = DataInizioValDaView;

                OreOrdinarie OreLavAttuale;

                // When DataInizio is after DataFine, no record is touched, but the view is still
                // refreshed and filtered.
                while (parteDaQui <= DataFineValDaView)
                {
                    int DayOfWeekValue;
                    OreLavAttuale = ObjectSpace.FindObject<OreOrdinarie>(CriteriaOperator.Parse("DataPrestazione = ? AND Lavoratore = ?", parteDaQui, ((OreOrdinariePopUpGestioneAction)e.PopupWindowViewCurrentObject).Lavoratore.Oid));

                    if (OreLavAttuale == null)
                    {
                        Lavoratore LavValDaView = ObjectSpace.GetObjectByKey<Lavoratore>(((OreOrdinariePopUpGestioneAction)e.PopupWindowViewCurrentObject).Lavoratore.Oid);
                        // A worker that cannot be found by key leaves OreLavAttuale null, so that
                        // day is skipped.
                        if (LavValDaView != null)
                        {
                            OreLavAttuale = ObjectSpace.CreateObject<OreOrdinarie>();
                            OreLavAttuale.Lavoratore = LavValDaView;
                            OreLavAttuale.DataPrestazione = parteDaQui;
                        }
                    }

                    if (OreLavAttuale != null)
                    {
                        DayOfWeekValue = (int)parteDaQui.DayOfWeek;

                        switch (DayOfWeekValue)
                        {
                            case 0:
                                OreLavAttuale.OreStandard = GestioneDaView.Domenica;
                                break;
                            case 1:
                                OreLavAttuale.OreStandard = GestioneDaView.Lunedi;
                                break;
                            case 2:
                                OreLavAttuale.OreStandard = GestioneDaView.Martedi;
                                break;
                            case 3:
                                OreLavAttuale.OreStandard = GestioneDaView.Mercoledi;
                                break;
                            case 4:
                                OreLavAttuale.OreStandard = GestioneDaView.Giovedi;
                                break;
                            case 5:
                                OreLavAttuale.OreStandard = GestioneDaView.Venerdi;
                                break;
                            case 6:
                                OreLavAttuale.OreStandard = GestioneDaView.Sabato;
                                break;
                            default:
                                OreLavAttuale.OreStandard = 0;
                                break;
                        }

                        OreLavAttuale.Save();
                    }

                    // Commits once per day, so the days already processed stay saved if a later
                    // day throws.
                    ObjectSpace.CommitChanges();
                    parteDaQui = parteDaQui.AddDays(1);
                }

                View.Refresh();
                // Re-applies the month filter, so records generated outside the selected month
                // stay hidden.
                FiltraMese(Convert.ToInt32(Anno.Value), (int)ScegliMeseAction.SelectedItem.Data);
                if (_pivotGridControl != null)
                {
                    _pivotGridControl.RefreshData();

                }


            }
            finally
            {
                ObjectSpace.Dispose();
            }
        }
        /// <summary>
        /// Disposing components also disposes the actions created in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
