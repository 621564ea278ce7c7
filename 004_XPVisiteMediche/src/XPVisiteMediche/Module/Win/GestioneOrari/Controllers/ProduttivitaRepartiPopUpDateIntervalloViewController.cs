/*
 * Adds a toolbar action to ProduttivitaReparti list views that opens a popup, a detail view of the
 * ProduttivitaRepartiPopUpDateIntervallo object returned by GetInstance in a new object space.
 * Accepting the popup raises DateInputPopupWindowShowAction1_Execute. Two protected helpers count
 * back over the consecutive earlier days that have a PresenzeGiorno record for a worker. The count
 * is capped at 21 for illness and at 4 for injury.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.XtraPivotGrid;
using DevExpress.ExpressApp.Win;
using DevExpress.Persistent.Base;

namespace XPVisiteMediche.Module.Win.GestioneOrari.Controllers
{
    public partial class ProduttivitaRepartiPopUpDateIntervalloViewController : ViewController
    {
        DateTime DataInizio;
        DateTime DataFine;

        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction DateInputPopupWindowShowAction1;

        public ProduttivitaRepartiPopUpDateIntervalloViewController()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the container holding the action.
            RegisterActions(components);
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

        private void DateInputPopupWindowShowAction1_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // Create an instance of the DateInput view.
            IObjectSpace objectSpace = (IObjectSpace)Application.CreateObjectSpace();
            // The cast to XPObjectSpace reaches the XPO Session that GetInstance needs, so an
            // object space that is not XPO-based throws InvalidCastException.
            e.View = Application.CreateDetailView(objectSpace, Application.FindDetailViewId(typeof(ProduttivitaRepartiPopUpDateIntervallo)), true, ProduttivitaRepartiPopUpDateIntervallo.GetInstance(((XPObjectSpace)objectSpace).Session));
        }

        protected WinApplication WinApplication
        {
            // Throws InvalidCastException when the application is not a WinApplication.
            get { return ((WinApplication)Application); }
        }


        /// <summary>
        /// Returns 1 if the day before myDate has no PresenzeGiorno for the worker. Otherwise it
        /// returns one more than the run of consecutive earlier days with records. For example,
        /// records on the two previous days and none on the third give 3, and records on all 20
        /// previous days give 21.
        /// </summary>
        protected int GiornoDellaMalattia(DevExpress.Xpo.Session mySession,DateTime myDate, Lavoratore myLavoratore)
        {
            int giorniIndietroTrovato = 1;

            while (giorniIndietroTrovato < 21)
            {
                if (mySession.FindObject<PresenzeGiorno>(CriteriaOperator.Parse("Data = ? And Lavoratore.Oid = ?", myDate.AddDays(-1 * giorniIndietroTrovato), myLavoratore.Oid)) == null)
                {
                    break;
                }

                giorniIndietroTrovato++;
            }

            return giorniIndietroTrovato;
        }
        protected int GiornoDellInfortunio(DevExpress.Xpo.Session mySession, DateTime myDate, Lavoratore myLavoratore)
        {
            int giorniIndietroTrovato = 1;

            while (giorniIndietroTrovato < 4)
            {
                if (mySession.FindObject<PresenzeGiorno>(CriteriaOperator.Parse("Data = ? And Lavoratore.Oid = ?", myDate.AddDays(-1 * giorniIndietroTrovato), myLavoratore.Oid)) == null)
                {
                    break;
                }

                giorniIndietroTrovato++;
            }

            // The loop stops at 4 at most, so results range from 1 to 4. Records on each of the
            // three previous days give 4.
            if (giorniIndietroTrovato >= 4)
            {
                //Non c'e il periodo di carenza
                return 4;
            }
            else
            {
                //Prima 3 gironi non retribuiti
                return giorniIndietroTrovato;
            }
        }


        protected override void Dispose(bool disposing)
        {


            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DateInputPopupWindowShowAction1 = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            // 
            // DateInputPopupWindowShowAction1
            // 
            this.DateInputPopupWindowShowAction1.AcceptButtonCaption = null;
            this.DateInputPopupWindowShowAction1.CancelButtonCaption = null;
            this.DateInputPopupWindowShowAction1.Caption = "Produttività Date";
            this.DateInputPopupWindowShowAction1.Category = "Filters";
            this.DateInputPopupWindowShowAction1.ConfirmationMessage = null;
            this.DateInputPopupWindowShowAction1.Id = "69063d7c-bd89-4b04-8597-596fea8ee412";
            this.DateInputPopupWindowShowAction1.ImageName = "DateInputControl";
            this.DateInputPopupWindowShowAction1.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.DateInputPopupWindowShowAction1.TargetObjectType = typeof(XPVisiteMediche.Module.ProduttivitaReparti);
            this.DateInputPopupWindowShowAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.DateInputPopupWindowShowAction1.ToolTip = null;
            this.DateInputPopupWindowShowAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.DateInputPopupWindowShowAction1.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.DateInputPopupWindowShowAction1_CustomizePopupWindowParams);
            this.DateInputPopupWindowShowAction1.Execute += new DevExpress.ExpressApp.Actions.PopupWindowShowActionExecuteEventHandler(this.DateInputPopupWindowShowAction1_Execute);
            // 
            // ProduttivitaRepartiPopUpDateIntervalloViewController
            // 
            this.Actions.Add(this.DateInputPopupWindowShowAction1);
            this.TargetObjectType = typeof(ProduttivitaReparti);
        }
    }
}
