using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using MailBee.Mime;

namespace XPVisiteMediche.Module.Win
{
    public partial class RicezioneEmailStampaEmailcontroller
    {
        /// <summary>The e-mail's header lines and text as a document, shown in the print preview (from which it prints).</summary>
        private void StampaEmail_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            MailMessage msg = ((IStampaEmail)e.CurrentObject).msg;
            string text = string.Format("Mittente: {0}\nData invio: {1}\nDestinatario: {2}\nOggetto: {3}\n\n{4}", msg.From, msg.DateReceived, msg.To, msg.Subject, msg.BodyPlainText);
            var document = new PrintDocument { DocumentName = msg.Subject };
            int printed = 0;
            // The preview lays out every page before printing, so resetting here makes a print
            // from the preview start again at the first character.
            document.BeginPrint += (s, a) => printed = 0;
            document.PrintPage += (s, a) => {
                int chars, lines;
                using (var font = new Font(FontFamily.GenericSansSerif, 10)) {
                    // Counts how many of the remaining characters fit inside the margins of this
                    // page.
                    a.Graphics.MeasureString(text.Substring(printed), font, a.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
                    a.Graphics.DrawString(text.Substring(printed, chars), font, Brushes.Black, a.MarginBounds, StringFormat.GenericTypographic);
                }
                printed += chars;
                // Stops when nothing fit on the page, which would otherwise give endless pages.
                a.HasMorePages = chars > 0 && printed < text.Length;
            };
            new PrintPreviewDialog { Document = document }.Show();
        }
    }
}
