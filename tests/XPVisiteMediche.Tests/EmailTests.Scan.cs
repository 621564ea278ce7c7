using System.IO;
using System.Linq;
using System.Text;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using XPVisiteMediche.Module;
using XPVisiteMediche.Module.Win;
using Xunit;
using ListView = DevExpress.ExpressApp.ListView;

namespace XPVisiteMediche.Tests
{
    public partial class EmailTests
    {
        /// <summary>
        /// The scan action is run from the nested attachments list, so the new attachment must land
        /// both on the e-mail and as that list's current object.
        /// </summary>
        [Fact]
        public void ScanPdfAddsTheScannedPageAsAnAttachmentOfTheOutgoingEmail()
        {
            DetailView detail = app.New(app.Navigate("EmailSpedizione_ListView"));
            ListView attachments = Nested(detail, "AllegatiEmail");
            Assert.True(Act<SimpleAction>(attachments.Frame.GetController<AllegatiEmailSpedizione_ScanViewController>(), "ScanPDF").DoExecute());
            AllegatiEmailSpedizione scan = ((EmailSpedizione)detail.CurrentObject).AllegatiEmail.Single();
            Assert.Same(scan, attachments.CurrentObject);
            Assert.StartsWith("Scansione", scan.NomeAllegato);
            var pdf = new MemoryStream();
            scan.File.SaveToStream(pdf);
            // The stream must begin with the four-byte PDF header, so an empty or non-PDF file
            // fails here.
            Assert.StartsWith("%PDF", Encoding.ASCII.GetString(pdf.ToArray(), 0, 4));
        }
    }
}
