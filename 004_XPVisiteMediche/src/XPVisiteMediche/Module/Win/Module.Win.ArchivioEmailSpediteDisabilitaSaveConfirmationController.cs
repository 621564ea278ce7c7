/*
 * For detail views of ArchivioEmailSpedite objects, calls GeneraEmail on the shown object once the
 * view controls exist and again whenever the current object changes, and makes seven of its
 * property editors read-only. The change handler is attached on activation and detached on
 * deactivation, when the current object's msg is also reset.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Utils;
using XPVisiteMediche.Module.BusinessObjects;

namespace XPVisiteMediche.Module.Win
{
    public class ArchivioEmailSpediteDisabilitaSaveConfirmationController : ViewController<DetailView>
    {
        public ArchivioEmailSpediteDisabilitaSaveConfirmationController()
        {
            // The handler casts View.CurrentObject to ArchivioEmailSpedite, so that cast depends
            // on this target type.
            TargetObjectType = typeof(ArchivioEmailSpedite);

        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Paired with the removal in OnDeactivated so the handler is not attached twice across
            // reactivations.
            View.CurrentObjectChanged += View_CurrentObjectChanged;
        }


        private void View_CurrentObjectChanged(object sender, EventArgs e)
        {
            ((ArchivioEmailSpedite)View.CurrentObject).GeneraEmail();

        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();

            DevExpress.ExpressApp.DetailView detailView = View as DetailView;

            if (detailView != null)
            {
                foreach (PropertyEditor item in detailView.GetItems<PropertyEditor>())
                {
                    // AllowEdit combines its keyed entries, so this one false entry keeps the
                    // editor read-only whatever other keys allow.
                    if (item.PropertyName == "MetodoInvioEmail")
                        item.AllowEdit["DefaultListEditor"] = false;
                    if (item.PropertyName == "Soggetto")
                        item.AllowEdit["DefaultListEditor"] = false;
                    if (item.PropertyName == "Mittente")
                        item.AllowEdit["DefaultListEditor"] = false;
                    if (item.PropertyName == "Allegati")
                        item.AllowEdit["DefaultListEditor"] = false;
                    if (item.PropertyName == "Inviata")
                        item.AllowEdit["DefaultListEditor"] = false;
                    if (item.PropertyName == "TestoOriginale")
                        item.AllowEdit["DefaultListEditor"] = false;
                    if (item.PropertyName == "ListaEmailTO")
                        item.AllowEdit["DefaultListEditor"] = false;
                }
            }


            // Calls the handler directly so the object already shown when the controls are built
            // also gets GeneraEmail, not only later changes.
            View_CurrentObjectChanged(View, new EventArgs());
        }

        /// <summary>
        /// Unsubscribes before base deactivation, then resets the current object's msg.
        /// </summary>
        protected override void OnDeactivated()
        {
            View.CurrentObjectChanged -= View_CurrentObjectChanged;

            base.OnDeactivated();
            ((ArchivioEmailSpedite)View.CurrentObject).msg.Reset();
        }
    }
}
