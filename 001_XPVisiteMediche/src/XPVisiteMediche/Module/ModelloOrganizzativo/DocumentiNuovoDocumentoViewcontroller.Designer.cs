using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Editors;
using System;

namespace XPVisiteMediche.Module.ModelloOrganizzativo
{
    [LicenseProvider(typeof(VERSIONEPROVIDER))]
    public class DocumentiNuovoDocumentoViewcontroller : ViewControllerListView
    {

        private object MasterObject;

        private NewObjectViewController standardController;
        private PropertyCollectionSource collectionSource;
        private IContainer components;

        public DocumentiNuovoDocumentoViewcontroller() { InitializeComponent(); }

        static DocumentiNuovoDocumentoViewcontroller()
        {
            LicenseManager.Validate(typeof(DocumentiNuovoDocumentoViewcontroller));
        }

        protected override void OnActivated()
        {
            base.OnActivated();

            if (View.CollectionSource is PropertyCollectionSource)
            {
                collectionSource = ((PropertyCollectionSource)View.CollectionSource);
            }
            else
            {
                return;
            }

            if (((collectionSource.MasterObjectType == typeof(VestiarioDPI))
                        || ((collectionSource.MasterObjectType == typeof(SostanzeChimiche))
                        || ((collectionSource.MasterObjectType == typeof(VisitaMedica))
                        || ((collectionSource.MasterObjectType == typeof(Carriera))
                        || ((collectionSource.MasterObjectType == typeof(MacchineAttrezzature))
                        || ((collectionSource.MasterObjectType == typeof(MovimentoPrimaNota))
                        || (collectionSource.MasterObjectType == typeof(Appuntamenti)))))))))
            {
                if (collectionSource != null)
                {
                    collectionSource.MasterObjectChanged += OnMasterObjectChanged;
                }

                if (((PropertyCollectionSource)collectionSource).MasterObject != null)
                {
                    UpdateMasterObject(((PropertyCollectionSource)collectionSource).MasterObject);
                }
            }

        }

        private void UpdateMasterObject(object masterObject)
        {

            if ((collectionSource.MasterObjectType == typeof(VestiarioDPI)))
            {
                MasterObject = ((VestiarioDPI)(masterObject));
                return;
            }
            if ((collectionSource.MasterObjectType == typeof(SostanzeChimiche)))
            {
                MasterObject = ((SostanzeChimiche)(masterObject));
                return;
            }
            if ((collectionSource.MasterObjectType == typeof(VisitaMedica)))
            {
                MasterObject = ((VisitaMedica)(masterObject));
                return;
            }
            if ((collectionSource.MasterObjectType == typeof(MovimentoPrimaNota)))
            {
                MasterObject = ((MovimentoPrimaNota)(masterObject));
                return;
            }
            if ((collectionSource.MasterObjectType == typeof(MacchineAttrezzature)))
            {
                MasterObject = ((MacchineAttrezzature)(masterObject));
                return;
            }
            if ((collectionSource.MasterObjectType == typeof(Carriera)))
            {
                MasterObject = ((Carriera)(masterObject));
            }
            else
            {
                if ((collectionSource.MasterObjectType == typeof(Appuntamenti)))
                {
                    MasterObject = ((Appuntamenti)(masterObject));
                }
            }

        }

        private void OnMasterObjectChanged(object sender, EventArgs e)
        {
            UpdateMasterObject(((PropertyCollectionSource)(sender)).MasterObject);
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();

            standardController = Frame.GetController<NewObjectViewController>();

            if ((standardController != null))
            {
                standardController.ObjectCreated += new EventHandler<ObjectCreatedEventArgs>(standardController_ObjectCreated);
            }
        }

        private void standardController_ObjectCreated(object sender, ObjectCreatedEventArgs e)
        {
            Lavoratore Master_Lavoratore;

            if ((MasterObject != null) && (e.CreatedObject is Documenti))
            {
                if ((MasterObject is Carriera))
                {

                    if ((((Documenti)e.CreatedObject).DocumentiIntermedio != null) && (((Carriera)(MasterObject)).Lavoratore != null))
                    {
                        Master_Lavoratore = e.ObjectSpace.GetObjectByKey<Lavoratore>(((Carriera)(MasterObject)).Lavoratore.Oid);
                        ((Documenti)(e.CreatedObject)).Lavoratore = Master_Lavoratore;
                    }
                    return;
                }
                    if ((MasterObject is MacchineAttrezzature))
                    {

                        if (((Documenti)e.CreatedObject).DocumentiIntermedio != null)
                        {
                            ((Documenti)(e.CreatedObject)).DescrizioneDocumento = ((MacchineAttrezzature)(MasterObject)).NomeAttrezzatura;
                            ((Documenti)(e.CreatedObject)).TagRicerca = ((MacchineAttrezzature)(MasterObject)).Matricola;
                            return;
                        }
                    }
                    else
                    {
                        if ((MasterObject is VisitaMedica))
                        {

                            if (((Documenti)e.CreatedObject).DocumentiIntermedio != null)
                            {
                                if (((VisitaMedica)(MasterObject)).Lavoratore != null)
                                {
                                    Master_Lavoratore = e.ObjectSpace.GetObjectByKey<Lavoratore>(((VisitaMedica)(MasterObject)).Lavoratore.Oid);
                                    ((Documenti)(e.CreatedObject)).Lavoratore = Master_Lavoratore;
                                }

                                ((Documenti)(e.CreatedObject)).DescrizioneDocumento = string.Format("{0}", ((Documenti)(e.CreatedObject)).Lavoratore?.NomeLavoratore);
                            }
                            return;
                        }
                        else
                        {
                            if ((MasterObject is VestiarioDPI))
                            {

                                if ((((Documenti)e.CreatedObject).DocumentiIntermedio != null) && (((VestiarioDPI)(MasterObject)).Lavoratore != null))
                                {
                                    Master_Lavoratore = e.ObjectSpace.GetObjectByKey<Lavoratore>(((VestiarioDPI)(MasterObject)).Lavoratore.Oid);
                                    ((Documenti)(e.CreatedObject)).Lavoratore = Master_Lavoratore;
                                    return;
                                }

                            }
                            else
                            {
                                if ((MasterObject is SostanzeChimiche))
                                {

                                    if (((Documenti)e.CreatedObject).DocumentiIntermedio != null)
                                    {
                                        ((Documenti)(e.CreatedObject)).DescrizioneDocumento = ((SostanzeChimiche)(MasterObject)).NomeSostanza;
                                        ((Documenti)(e.CreatedObject)).TagRicerca = ((SostanzeChimiche)(MasterObject)).CodiceSostanza;
                                        return;
                                    }

                                }
                                else
                                {
                                    if ((MasterObject is Appuntamenti))
                                    {

                                        if (((Documenti)e.CreatedObject) != null)
                                        {
                                            ((Documenti)(e.CreatedObject)).DescrizioneDocumento = ((Appuntamenti)(MasterObject)).Subject;
                                            return;
                                        }

                                    }
                                    else
                                    {
                                        if ((MasterObject is MovimentoPrimaNota))
                                        {

                                            if ((((Documenti)e.CreatedObject) != null))
                                            {
                                                ((Documenti)(e.CreatedObject)).DescrizioneDocumento = ((MovimentoPrimaNota)(MasterObject)).DescrizioneOperazione;

                                                if ((((MovimentoPrimaNota)MasterObject).DataDocumento != null))
                                                {
                                                    ((Documenti)(e.CreatedObject)).DataDocumento = ((MovimentoPrimaNota)(MasterObject)).DataDocumento.Value;
                                                }

                                                ((Documenti)(e.CreatedObject)).NumeroDocumento = ((MovimentoPrimaNota)(MasterObject)).NumeroDocumento;

                                                if ((((MovimentoPrimaNota)MasterObject).SoggettoClienteFornit != null))
                                                {
                                                    ((Documenti)(e.CreatedObject)).Azienda = ((Conti)(((MovimentoPrimaNota)(MasterObject)).SoggettoClienteFornit)).ClientiFornitori;
                                                }

                                            }

                                        }

                                    }

                                }

                            }

                        }

                    }

            }

        }

        protected override void OnDeactivated()
        {

            if ((collectionSource != null))
            {
                if (((collectionSource.MasterObjectType == typeof(VestiarioDPI))
                            || ((collectionSource.MasterObjectType == typeof(SostanzeChimiche))
                            || ((collectionSource.MasterObjectType == typeof(VisitaMedica))
                            || ((collectionSource.MasterObjectType == typeof(Carriera))
                            || ((collectionSource.MasterObjectType == typeof(MacchineAttrezzature))
                            || ((collectionSource.MasterObjectType == typeof(MovimentoPrimaNota))
                            || (collectionSource.MasterObjectType == typeof(Appuntamenti)))))))))
                {
                    collectionSource.MasterObjectChanged -= OnMasterObjectChanged;
                }
            }

            if (standardController != null)
            {
                standardController.ObjectCreated -= new EventHandler<ObjectCreatedEventArgs>(standardController_ObjectCreated);
            }

            base.OnDeactivated();
            MasterObject = null;
            standardController = null;
            collectionSource = null;

        }

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            // 
            // DocumentiNuovoDocumentoViewcontroller
            // 
            this.TargetObjectType = typeof(Documenti);
            this.TargetViewNesting = Nesting.Nested;
            this.TargetViewType = ViewType.ListView;
            this.TypeOfView = typeof(ListView);
        }
        #endregion
    }
}
