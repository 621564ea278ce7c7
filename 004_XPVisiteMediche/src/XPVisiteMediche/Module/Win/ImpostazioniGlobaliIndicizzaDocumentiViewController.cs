/*
 * Rebuilds a Lucene full-text index of document files from the global settings detail view and
 * runs the work as a long operation with a progress form. The action registered in the designer
 * starts the operation. DoWorkCore clears the index, subscribes to LuceneSearch progress events
 * and indexes through the current XPO object space, then records the outcome in the controller's
 * fields. Progress events are passed on as percentages while the operation is active.
 * OnOperationCompleted unsubscribes and picks a message from the success flag and
 * LuceneSearch.ErroreCreazioneIndice.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Demos;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using XPVisiteMediche.Module.Functions;
using System.Windows.Forms;
using XPVisiteMediche.Module.BusinessObjects.Indicizza;
using XPVisiteMediche.Module.LuceneNet;

namespace XPVisiteMediche.Module.Win
{
    public partial class ImpostazioniGlobaliIndicizzaDocumentiViewController : 
          LongOperationController
    {
        /// <summary>
        /// Kept so the static progress handler can reach the running operation; it is cleared when
        /// the operation completes.
        /// </summary>
        private LongOperation myLongOperation;
        /// <summary>
        /// Set to true only after indexing returns without an exception.
        /// </summary>
        private bool OperazioneOK = false;
        private string messaggioErrore = "";
        
        public ImpostazioniGlobaliIndicizzaDocumentiViewController()
        {
            InitializeComponent();
            RegisterActions(components);
            TargetObjectType = typeof(ImpostazioniGlobali);
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            //Impostazione per effettuare le modifiche
            DevExpress.ExpressApp.Win.SystemModule.WinModificationsController controllerModifiche
                = this.Frame.GetController<DevExpress.ExpressApp.Win.SystemModule.WinModificationsController>();
            if (controllerModifiche != null)
            {
                // Confirmation mode makes the frame ask the user about pending modifications
                // instead of handling them silently.
                controllerModifiche.ModificationsHandlingMode = DevExpress.ExpressApp.SystemModule.ModificationsHandlingMode.Confirmation;
            }
        }
        protected override IProgressControl CreateProgressControl()
        {
            // The 0 to 100 range matches the percentages computed in Lucene_ProgressChanged.
            return new ProgressForm("Indicizzazione file documenti in corso...", 0, 100);
        }
        protected override void DoWorkCore(LongOperation longOperation)
        {
            myLongOperation = longOperation;
            try
            {
                // Devo crere l'indice vuoto, e poi indicizzare tutto l'archiovo
                ((XPObjectSpace)this.ObjectSpace).Session.IsTransparentMode = true;
                // The index is emptied before it is filled, so the whole archive is indexed from
                // scratch instead of being merged with old entries.
                LuceneSearch.ClearLuceneIndex();                    
                // The handler is added on each run, so it is removed in both catch blocks and in
                // OnOperationCompleted to keep handlers from piling up.
                LuceneSearch.ProgressChanged += new EventHandler<LuceneProgressChangedEventArgs>(Lucene_ProgressChanged);
                    LuceneSearch.AddUpdateLuceneIndex((XPObjectSpace)this.ObjectSpace);
                OperazioneOK = true;
                messaggioErrore = "";
            }
            catch (LongOperationTerminateException)
            {
                messaggioErrore = "L'operazione è stata interrotta.";
                // Marks the operation as cancelled after the user interrupts it.
                longOperation.CancelAsync();
                LuceneSearch.ProgressChanged -= new EventHandler<LuceneProgressChangedEventArgs>(Lucene_ProgressChanged);
            }
            catch (Exception ex)
            {
                messaggioErrore = String.Format("{0}\nL'indicizzazione dei documenti potrebbe non essere stata " +
                   "completata correttamente.", ex.Message);
                longOperation.CancelAsync();
                LuceneSearch.ProgressChanged -= new EventHandler<LuceneProgressChangedEventArgs>(Lucene_ProgressChanged);
            }
        }
        protected void Lucene_ProgressChanged(object sender, LuceneProgressChangedEventArgs e)
        {
            //Visualizzo la barra del completamento
            if (myLongOperation.Status == LongOperationStatus.Active)
            {
                // Multiplying before dividing keeps small ratios from becoming 0; for example, 37
                // of 150 documents reports 3700/150, about 24 percent.
                myLongOperation.RaiseProgressChanged((e.ProgressDoc * 100) / e.TotalDoc, (string)e.Message);
            }
        }
        protected override void OnOperationCompleted()
        {
            myLongOperation = null;
            // Removing a handler that is no longer subscribed does nothing, so this is harmless
            // after a catch block has already removed it.
            LuceneSearch.ProgressChanged -= new EventHandler<LuceneProgressChangedEventArgs>(Lucene_ProgressChanged);
            if (OperazioneOK && !LuceneSearch.ErroreCreazioneIndice)
            {
                // On success messaggioErrore was cleared, so only the caption carries meaning.
                XtraMessageBox.Show(messaggioErrore, "Esecuzione operazione",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (OperazioneOK && LuceneSearch.ErroreCreazioneIndice)
            {
                // The controller finished, but LuceneSearch flagged an error while creating the
                // index.
                XtraMessageBox.Show("Verificare il comportamento del programma.", "Esecuzione operazione",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            { 
                XtraMessageBox.Show(messaggioErrore, "Esecuzione operazione",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        
        private void IndicizzaFileDocumentiAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // Runs DoWorkCore in the background after the user accepts the confirmation message
            // set in the designer.
            StartLongOperation();
        }
    }
}
