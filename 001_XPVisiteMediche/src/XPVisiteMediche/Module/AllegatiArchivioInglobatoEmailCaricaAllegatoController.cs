/*
 * Backs a list view of AllegatiArchivioInglobato rows with a temporary file for the selected
 * attachment. When the current row changes, it looks through the attachments of the row's parent
 * ArchivioEmail message, loads the first one whose filename passes the extension check as a nested
 * MailMessage, and saves the attachment at position IDAllegato to a temporary folder. It then
 * points the row's File.FullName at that path. OnActivated subscribes to the selection event;
 * OnDeactivated deletes the remembered file and unsubscribes.
 */
namespace XPVisiteMediche.Module {
    using System;
    using FileSystemData.BusinessObjects;
    using MailBee.Mime;
    using OrtoFrutta.Module;
    using XPVisiteMediche.Module.BusinessObjects;
    using FileSystemData;
    using DevExpress.ExpressApp;
    using DevExpress.Xpo;

    public partial class AllegatiArchivioInglobatoEmailCaricaAllegatoController : DevExpress.ExpressApp.ViewController<ListView> {
        private string FileDaCancellare;
        private MailMessage msg;

        public AllegatiArchivioInglobatoEmailCaricaAllegatoController() {
            InitializeComponent();
            this.TargetObjectType = typeof(AllegatiArchivioInglobato);
            this.TargetViewType = ViewType.ListView;
        }

        protected override void OnActivated() {
            base.OnActivated();
            View.CurrentObjectChanged += new EventHandler(View_CurrentObjectChanged);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && msg != null) {
                msg.Dispose();
            }
            base.Dispose(disposing);
        }

        private void View_CurrentObjectChanged(object sender, EventArgs e) {
            if ((AllegatiArchivioInglobato)View.CurrentObject != null) {
                AllegatiArchivioInglobato xEmail = (AllegatiArchivioInglobato)View.CurrentObject;
                XPCollection<FileLista> xFile = ((ArchivioEmail)xEmail.ArchivioEmail).FileLista;
                msg = new MailMessage();

                foreach (Attachment xAttachment in ((ArchivioEmail)xEmail.ArchivioEmail).msg.Attachments) {
                    // Filenames are truncated to 260 characters before the check, and the loop
                    // stops at the first match.
                    if (CALHelperClass.CALCompareFileExtension(CALHelperClass.Truncate(xAttachment.Filename, 260), "23020")) {
                        msg.LoadMessage(xAttachment.GetData());
                        break;
                    }
                }

                // The body does not use xObj, so it runs once per FileLista entry; if the list is
                // empty, nothing is saved.
                foreach (FileLista xObj in xFile) {
                    // IDAllegato is 1-based: a value of 2 with three attachments reads index 1,
                    // while zero or a value above the count skips saving.
                    if (xEmail.IDAllegato > 0 && msg.Attachments.Count >= xEmail.IDAllegato) {
                        Attachment xAllegato = msg.Attachments[(xEmail.IDAllegato - 1)];
                        string xPercorsoAllegato = CALHelperClass.UnisciPatheFileName(CALHelperClass.CALMyTMPPAth, System.IO.Path.GetFileName(xAllegato.Filename));
                        xAllegato.Save(xPercorsoAllegato, true);
                        xEmail.File.FullName = xPercorsoAllegato;
                        // Only the latest saved path is kept for deletion on deactivation.
                        FileDaCancellare = xEmail.File.FullName;
                    }
                }
            }
        }

        protected override void OnDeactivated() {
            CALHelperClass.CALCancellaFileSeEsiste(FileDaCancellare);
            View.CurrentObjectChanged -= new EventHandler(View_CurrentObjectChanged);
            base.OnDeactivated();
        }
    }
}
