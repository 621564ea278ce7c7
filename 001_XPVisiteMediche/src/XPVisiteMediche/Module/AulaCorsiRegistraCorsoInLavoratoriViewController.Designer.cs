namespace XPVisiteMediche.Module {
    using System.ComponentModel;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Actions;

    public class AulaCorsiRegistraCorsoInLavoratoriViewController : ViewController {
        private System.ComponentModel.IContainer components;
        
        public AulaCorsiRegistraCorsoInLavoratoriViewController() : 
                base() {
            this.InitializeComponent();
            RegisterActions(components);
        }

        private void RegistraCorsiInLavoratori_Execute(object sender, DevExpress.ExpressApp.Actions.SimpleActionExecuteEventArgs e) {
            Validator.RuleSet.Validate(ObjectSpace, e.CurrentObject, (ContextIdentifiers)DefaultContexts.Save.ToString());
            ObjectSpace.CommitChanges();
            foreach(AulaCorsiLavoratori aulaCorsiLavoratori in ((AulaCorsi)e.CurrentObject).AulaCorsiLavoratori) {
                if(aulaCorsiLavoratori != null && aulaCorsiLavoratori.CorsoEseguito) {
                    if(aulaCorsiLavoratori.Lavoratore != null) {
                        if(!aulaCorsiLavoratori.Lavoratore.ControllaSeFrequentatoAulaCorso(((AulaCorsi)e.CurrentObject)))
                        {
                            Corso corso = ObjectSpace.CreateObject<Corso>();
                            corso.TipoCorso = aulaCorsiLavoratori.TipoCorso != null ? aulaCorsiLavoratori.TipoCorso : ((AulaCorsi)e.CurrentObject).TipoCorso;
                            corso.StatoCorso = StatoCorso.Eseguito;
                            corso.DataEsecuzioneCorso = ((AulaCorsi)e.CurrentObject).DataEsecuzioneCorso;
                            corso.ScadenzaAttestato = ((AulaCorsi)e.CurrentObject).DataScadenzaAttestato;
                            corso.ValevoleAVita = ((AulaCorsi)e.CurrentObject).ValiditaAVita;
                            corso.AulaCorsoFrequentata = ((AulaCorsi)e.CurrentObject);
                            corso.Save();
                            aulaCorsiLavoratori.Lavoratore.Corsi.Add(corso);
                            aulaCorsiLavoratori.Lavoratore.UpdateCorsoScadenzaAttestato(true);
                        }
                    }
                }
            }
            ObjectSpace.CommitChanges();
            View.Refresh();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.RegistraCorsiInLavoratori = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // RegistraCorsiInLavoratori
            // 
            this.RegistraCorsiInLavoratori.Caption = "Registra Corsi";
            this.RegistraCorsiInLavoratori.Category = "ObjectsCreation";
            this.RegistraCorsiInLavoratori.ConfirmationMessage = "Procedere con la registrazione dei corsi?";
            this.RegistraCorsiInLavoratori.Id = "RegistraCorsiInLavoratori";
            this.RegistraCorsiInLavoratori.ImageName = null;
            this.RegistraCorsiInLavoratori.Shortcut = null;
            this.RegistraCorsiInLavoratori.Tag = null;
            this.RegistraCorsiInLavoratori.TargetObjectsCriteria = null;
            this.RegistraCorsiInLavoratori.TargetObjectType = typeof(AulaCorsi);
            this.RegistraCorsiInLavoratori.TargetViewId = null;
            this.RegistraCorsiInLavoratori.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.RegistraCorsiInLavoratori.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.RegistraCorsiInLavoratori.ToolTip = null;
            this.RegistraCorsiInLavoratori.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
            this.RegistraCorsiInLavoratori.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.RegistraCorsiInLavoratori_Execute);
            // 
            // AulaCorsiRegistraCorsoInLavoratoriViewController
            // 
            this.TargetObjectType = typeof(AulaCorsi);
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.TargetViewType = DevExpress.ExpressApp.ViewType.DetailView;
            this.TypeOfView = typeof(DevExpress.ExpressApp.DetailView);
        }

        public DevExpress.ExpressApp.Actions.SimpleAction RegistraCorsiInLavoratori;
    }
}
