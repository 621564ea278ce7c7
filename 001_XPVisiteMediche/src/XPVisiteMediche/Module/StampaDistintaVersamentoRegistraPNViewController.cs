/*
 * Builds a prima nota movement from a single deposit slip (StampaDistintaVersamento) and opens it
 * in a new window for the user to review and save. Two actions do this. The "Registra Incassi"
 * action sets each payment line's incoming amount from the slip's per-type totals and writes the
 * movement's Protocollo back to the slip once the movement is committed. The "Registra Versamenti"
 * action, available only in list views, mirrors the cash total as an outgoing cash line and an
 * incoming Banca1 line. In both, lines whose matching total is zero are deleted before the view is
 * shown.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Xpo;

namespace XPVisiteMediche.Module {
    /// <summary>
    /// Only applies to views of StampaDistintaVersamento, because InitializeComponent sets
    /// TargetObjectType on the controller and on both actions.
    /// </summary>
    public class StampaDistintaVersamentoRegistraPNViewController : ViewController
    {

        public StampaDistintaVersamentoRegistraPNViewController()
        {
            // Creates the components container and the two actions, and wires their Execute
            // handlers.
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
        /// Runs for exactly one selected slip (RequireSingleObject). It builds the movement in a
        /// fresh object space, so nothing is stored until that space is committed from the detail
        /// view opened at the end.
        /// </summary>
        private void RegistraMovimentosimpleAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            XafApplication app = this.Application;
            // A separate object space keeps the new movement out of the slip's own object space;
            // closing the new window without saving leaves the database unchanged.
            IObjectSpace objSpace = app.CreateObjectSpace();

            MovimentoPrimaNota oMovPN = objSpace.CreateObject<MovimentoPrimaNota>();

            // Looks up the first causale whose Utilizzo equals the Incassi enum value. The filter
            // compares against the value cast to int.
            CausaliRegistrazionePN oCausaleRegPN = objSpace.FindObject<CausaliRegistrazionePN>(new DevExpress.Data.Filtering.BinaryOperator(CausaliRegistrazionePN.Fields.Utilizzo.PropertyName, ((int)(UtilizzoCausaliPN.Incassi))));
            // When no Incassi causale exists, the movement has no causale and no Committed handler
            // is attached, so the slip's PNGenerata is never set by this run.
            if (!(oCausaleRegPN == null))
            {
                oMovPN.CausaleRegistrazione = oCausaleRegPN;
                StampaDistintaVersamento oDistinta = (StampaDistintaVersamento)(e.CurrentObject);
                // The slip belongs to the view's object space, not to objSpace, so that space is
                // captured here and committed separately to persist PNGenerata.
                IObjectSpace slipObjSpace = View.ObjectSpace;
                // Runs later, after the user saves the movement's detail view. Protocollo is read
                // at that moment, then the slip's space is committed. A commit that never happens
                // leaves the slip untouched.
                objSpace.Committed += delegate
                {
                    oDistinta.PNGenerata = oMovPN.Protocollo;
                    slipObjSpace.CommitChanges();
                };
            }
            // The member caption is used as a format string, so any {0} placeholder in it receives
            // the slip's IDStampa. The Contanti branch below may replace this description with the
            // TotaleBanconote caption.
            oMovPN.DescrizioneOperazione = string.Format(global::DevExpress.Persistent.Base.CaptionHelper.GetMemberCaption(typeof(StampaDistintaVersamento), "TotaleBanconoteChiusure"), ((StampaDistintaVersamento)(e.CurrentObject)).IDStampa);
            oMovPN.DataRegistrazione = ((StampaDistintaVersamento)(e.CurrentObject)).DataChiusura;
            // Walks whatever lines the movement already holds, since this code adds none.
            // Iterating from the last index down keeps the indexes of unvisited lines valid if
            // Delete removes a line from the collection.
            int i = (oMovPN.IncassiPagamenti.Count - 1);
            while ((i >= 0))
            {
                MovimentoIncassoPagamento oMovIncPag = oMovPN.IncassiPagamenti[i];
                oMovIncPag.DataIncassoPagamento = ((StampaDistintaVersamento)(e.CurrentObject)).DataChiusura;
                oMovIncPag.ScadenzaIncassoPagamento = ((StampaDistintaVersamento)(e.CurrentObject)).DataChiusura;
                // Lines with no DettaglioConto, or with a Collegamento not tested below, keep
                // their dates but get no amount.
                if ((oMovIncPag.DettaglioConto != null))
                {
                    if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.Contanti))
                    {
                        // Cash uses the closures' banknote total when the slip has cash closures,
                        // otherwise the slip's own banknote total. Example: no closures and
                        // TotaleBanconote 150 gives ImportoEntrata 150 and the TotaleBanconote
                        // caption as description. The same case with TotaleBanconote 0 deletes the
                        // line.
                        if (((StampaDistintaVersamento)(e.CurrentObject)).ChiusureCassa.Count > 0)
                        {
                            if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconoteChiusure != decimal.Zero))
                            {
                                oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconoteChiusure;
                            }
                            else
                            {
                                oMovIncPag.Delete();
                            }
                        }
                        else
                        {
                            if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconote != decimal.Zero))
                            {
                                oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconote;
                                oMovPN.DescrizioneOperazione = string.Format(global::DevExpress.Persistent.Base.CaptionHelper.GetMemberCaption(typeof(StampaDistintaVersamento), "TotaleBanconote"), ((StampaDistintaVersamento)(e.CurrentObject)).IDStampa);
                            }
                            else
                            {
                                oMovIncPag.Delete();
                            }
                        }
                    }
                    else if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.ConadCard))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleConadCardChiusureSingole != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleConadCardChiusureSingole;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    else if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.BuoniPastoCart))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBuoniPastoChiusureSingole != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBuoniPastoChiusureSingole;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    else if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.BuoniPastoElett))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBuoniPasto2ChiusureSingole != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBuoniPasto2ChiusureSingole;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    else if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.Assegni))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleAssegniChiusureSingole != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleAssegniChiusureSingole;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    else if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.ValutaEstera))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleValutaChiusureSingole != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleValutaChiusureSingole;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    else if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.BuoniSconto))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBuoniScontoChiusureSingole != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBuoniScontoChiusureSingole;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    else if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.Carte))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleCarte != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleCarte;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    else if ((oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.Altro))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleAltriValoriChiusureSingole != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleAltriValoriChiusureSingole;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                }
                i--;
            }
            // Opens the unsaved movement in a new window. CreateAllControllers gives that view its
            // usual controllers, so it can be saved there. The handler returns right away, and
            // saving triggers the Committed handler above.
            DevExpress.ExpressApp.ShowViewParameters svpInfoMessage = new DevExpress.ExpressApp.ShowViewParameters();
            svpInfoMessage.CreatedView = app.CreateDetailView(objSpace, oMovPN);
            svpInfoMessage.TargetWindow = TargetWindow.NewWindow;
            svpInfoMessage.Context = TemplateContext.View;
            svpInfoMessage.CreateAllControllers = true;
            app.ShowViewStrategy.ShowView(svpInfoMessage, new ShowViewSource(null, null));
            
        }

        /// <summary>
        /// Single-object action shown only in list views. It builds a bank-deposit movement in its
        /// own object space and shows it unsaved. Unlike the Incassi action, it sets nothing on the
        /// slip.
        /// </summary>
        private void RegistraVersamentoBancasimpleAction1_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            XafApplication app = this.Application;
            IObjectSpace objSpace = app.CreateObjectSpace();

            MovimentoPrimaNota oMovPN = objSpace.CreateObject<MovimentoPrimaNota>();

            // Searches for a causale with Utilizzo equal to Vendite. If none is found, the
            // movement is shown without a causale.
            CausaliRegistrazionePN oCausaleRegPN = objSpace.FindObject<CausaliRegistrazionePN>(new DevExpress.Data.Filtering.BinaryOperator(CausaliRegistrazionePN.Fields.Utilizzo.PropertyName, ((int)(UtilizzoCausaliPN.Vendite))));
            if (!(oCausaleRegPN == null))
            {
                oMovPN.CausaleRegistrazione = oCausaleRegPN;
            }
            // The description follows the same source choice as the amounts below: the closure
            // totals caption when the slip has cash closures, otherwise the plain banknote
            // caption.
            if ((((StampaDistintaVersamento)(e.CurrentObject)).ChiusureCassa.Count > 0))
            {
                oMovPN.DescrizioneOperazione = string.Format(global::DevExpress.Persistent.Base.CaptionHelper.GetMemberCaption(typeof(StampaDistintaVersamento), "TotaleBanconoteChiusure"), ((StampaDistintaVersamento)(e.CurrentObject)).IDStampa);
            }
            else
            {
                oMovPN.DescrizioneOperazione = string.Format(global::DevExpress.Persistent.Base.CaptionHelper.GetMemberCaption(typeof(StampaDistintaVersamento), "TotaleBanconote"), ((StampaDistintaVersamento)(e.CurrentObject)).IDStampa); 
            }
            oMovPN.DataRegistrazione = ((StampaDistintaVersamento)(e.CurrentObject)).DataChiusura;
            // Iterates from the end for the same reason as in the Incassi action. Every line gets
            // ScadenzaIncassoPagamento, but only lines matched below get amounts.
            int i = (oMovPN.IncassiPagamenti.Count - 1);
            while ((i >= 0))
            {
                MovimentoIncassoPagamento oMovIncPag = oMovPN.IncassiPagamenti[i];
                      oMovIncPag.ScadenzaIncassoPagamento= ((StampaDistintaVersamento)(e.CurrentObject)).DataChiusura;
                
                // The two checks inside each branch are independent. A cash line gets the total as
                // ImportoUscita plus DataIncassoPagamento, and an account line whose
                // Conti.Collegamento2 is Banca1 gets the same total as ImportoEntrata. Example:
                // closures present and TotaleBanconoteChiusure 500 gives cash out 500 and Banca1
                // in 500.
                if ((((StampaDistintaVersamento)(e.CurrentObject)).ChiusureCassa.Count > 0))
                {
                    if ((oMovIncPag.DettaglioConto != null)
                                && (oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.Contanti))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconoteChiusure != decimal.Zero))
                        {
                            oMovIncPag.ImportoUscita = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconoteChiusure;
                            oMovIncPag.DataIncassoPagamento = ((StampaDistintaVersamento)(e.CurrentObject)).DataChiusura;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    // MovimentoSuConto is cast to Conti before reading Collegamento2. A null value
                    // skips this check.
                    if ((((Conti)(oMovIncPag.MovimentoSuConto)) != null)
                                && (((Conti)(oMovIncPag.MovimentoSuConto)).Collegamento2 == CollegamentoContiPN.Banca1))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconoteChiusure != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconoteChiusure;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                }
                else
                {
                    // Without closures, the slip's TotaleBanconote drives both lines instead. A
                    // zero total deletes both the cash and the Banca1 line.
                    if ((oMovIncPag.DettaglioConto != null)
                                && (oMovIncPag.DettaglioConto.Collegamento == CollegamentoContiPN.Contanti))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconote != decimal.Zero))
                        {
                            oMovIncPag.ImportoUscita = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconote;
                            oMovIncPag.DataIncassoPagamento = ((StampaDistintaVersamento)(e.CurrentObject)).DataChiusura;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                    if ((((Conti)(oMovIncPag.MovimentoSuConto)) != null)
                                && (((Conti)(oMovIncPag.MovimentoSuConto)).Collegamento2 == CollegamentoContiPN.Banca1))
                    {
                        if ((((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconote != decimal.Zero))
                        {
                            oMovIncPag.ImportoEntrata = ((StampaDistintaVersamento)(e.CurrentObject)).TotaleBanconote;
                        }
                        else
                        {
                            oMovIncPag.Delete();
                        }
                    }
                }
                i--;
            }
            // Same presentation as the Incassi action: a new window with a detail view on
            // objSpace, saved only if the user commits it there.
            DevExpress.ExpressApp.ShowViewParameters svpInfoMessage = new DevExpress.ExpressApp.ShowViewParameters();
            svpInfoMessage.CreatedView = app.CreateDetailView(objSpace, oMovPN);
            svpInfoMessage.TargetWindow = TargetWindow.NewWindow;
            svpInfoMessage.Context = TemplateContext.View;
            svpInfoMessage.CreateAllControllers = true;
            app.ShowViewStrategy.ShowView(svpInfoMessage, new ShowViewSource(null, null));

        }

        /// <summary>
        /// Disposing the components container also disposes the two actions created in it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.RegistraMovimentosimpleAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.RegistraVersamentoBancasimpleAction1 = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // RegistraMovimentosimpleAction1
            // 
            this.RegistraMovimentosimpleAction1.Caption = "Registra Incassi";
            this.RegistraMovimentosimpleAction1.Category = "Edit";
            this.RegistraMovimentosimpleAction1.ConfirmationMessage = null;
            this.RegistraMovimentosimpleAction1.Id = "RegistraMovimentosimpleAction1";
            this.RegistraMovimentosimpleAction1.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.RegistraMovimentosimpleAction1.TargetObjectType = typeof(StampaDistintaVersamento);
            this.RegistraMovimentosimpleAction1.ToolTip = null;
            this.RegistraMovimentosimpleAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.RegistraMovimentosimpleAction1_Execute);
            // 
            // RegistraVersamentoBancasimpleAction1
            // 
            this.RegistraVersamentoBancasimpleAction1.Caption = "Registra Versamenti";
            this.RegistraVersamentoBancasimpleAction1.Category = "Edit";
            this.RegistraVersamentoBancasimpleAction1.ConfirmationMessage = null;
            this.RegistraVersamentoBancasimpleAction1.Id = "RegistraVersamentoBancasimpleAction1";
            this.RegistraVersamentoBancasimpleAction1.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.RegistraVersamentoBancasimpleAction1.TargetObjectType = typeof(StampaDistintaVersamento);
            this.RegistraVersamentoBancasimpleAction1.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.RegistraVersamentoBancasimpleAction1.ToolTip = null;
            this.RegistraVersamentoBancasimpleAction1.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.RegistraVersamentoBancasimpleAction1.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.RegistraVersamentoBancasimpleAction1_Execute);
            // 
            // StampaDistintaVersamentoRegistraPNViewController
            // 
            this.Actions.Add(this.RegistraMovimentosimpleAction1);
            this.Actions.Add(this.RegistraVersamentoBancasimpleAction1);
            this.TargetObjectType = typeof(StampaDistintaVersamento);

        }

        #endregion

        /// <summary>
        /// Container that owns the two SimpleAction instances so that Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// "Registra Incassi" action, bound to RegistraMovimentosimpleAction1_Execute and available
        /// in any view of a slip.
        /// </summary>
        private SimpleAction RegistraMovimentosimpleAction1;

        /// <summary>
        /// "Registra Versamenti" action, bound to RegistraVersamentoBancasimpleAction1_Execute and
        /// limited to ListView.
        /// </summary>
        private SimpleAction RegistraVersamentoBancasimpleAction1;
    }
}
