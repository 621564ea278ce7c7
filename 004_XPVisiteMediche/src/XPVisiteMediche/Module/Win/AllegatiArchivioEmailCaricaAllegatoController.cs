/*
 * Extracts an email attachment to a temporary file whenever the selected AllegatiArchivio row in a
 * list view changes, and records that file's path on the row. On activation the controller
 * subscribes to CurrentObjectChanged, and the handler saves the attachment from the parent
 * ArchivioEmail's MailBee message. On deactivation it deletes the last saved file and
 * unsubscribes.
 */
using System;
using System.Linq;


using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using System.IO;
using DevExpress.ExpressApp.Scheduler.Win.Editors;
using MailBee.Mime;

namespace XPVisiteMediche.Module.Win
{
    public partial class AllegatiArchivioEmailCaricaAllegatoController : ViewController<ListView>
    {
        /// <summary>
        /// Holds only the path from the most recent selection, so earlier temporary files are not
        /// removed by OnDeactivated.
        /// </summary>
        string FileDaCancellare;

        public AllegatiArchivioEmailCaricaAllegatoController()
        {
            InitializeComponent();
            // Active on list views of AllegatiArchivio.
            TargetObjectType = typeof(AllegatiArchivio);
            TargetViewType = ViewType.ListView;
        }

        protected override void OnActivated()
        {
            base.OnActivated();
            View.CurrentObjectChanged += View_CurrentObjectChanged;
        }

        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }

        protected override void Dispose(bool disposing)
        {
            // msg is the message taken from the parent archive, so disposing it here affects that
            // shared object.
            if (disposing && msg != null)
            {
                msg.Dispose();
            }
            base.Dispose(disposing);
        }

        MailMessage msg = null;
        void View_CurrentObjectChanged(object sender, EventArgs e)
        {
            if ((AllegatiArchivio)View.CurrentObject != null)
            {
                AllegatiArchivio item = (AllegatiArchivio)View.CurrentObject;
                DevExpress.Xpo.XPCollection<FileLista> insiemeFilePresenti = ((ArchivioEmail)item.ArchivioEmail).FileLista;
                msg = (MailMessage)((ArchivioEmail)item.ArchivioEmail).msg;

                using (var enumerator = insiemeFilePresenti.GetEnumerator())
                {
                    

                    // The body runs once for each FileLista entry without reading the entry,
                    // saving the same attachment each time.
                    while (enumerator.MoveNext())
                    {
                        // IDAllegato is 1-based: with 2 attachments, IDAllegato 3 is skipped, and
                        // IDAllegato 2 reads Attachments[1].
                        if (msg.Attachments.Count < item.IDAllegato) continue;
                        // Salvataggio Temporaneo in
                        string nomeFileAllegato = Path.GetFileName(msg.Attachments[item.IDAllegato - 1].Filename);
                        msg.Attachments[item.IDAllegato - 1].Save(CALHelperClass.UnisciPatheFileName(CALHelperClass.CALMyTMPPAth, nomeFileAllegato),true);
                        item.File.FullName = CALHelperClass.UnisciPatheFileName(CALHelperClass.CALMyTMPPAth, nomeFileAllegato);
                        FileDaCancellare = (string)item.File.FullName;
                    }
                }
            }
        }

        protected override void OnDeactivated()
        {
            // Runs before unsubscribing, so a selection change cannot record a new path after the
            // delete.
            CALHelperClass.CALCancellaFileSeEsiste(FileDaCancellare);

            View.CurrentObjectChanged -= View_CurrentObjectChanged;
            base.OnDeactivated();
        }
    }
}
