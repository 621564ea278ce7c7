/*
 * A Quartz job that polls a POP3 mailbox and forwards some of today's mails as SMS. It logs in,
 * downloads only the message headers, and, if the ini flag InviaSMS is set, first sends a start-up
 * SMS. It then walks the headers and keeps mails received today from a sender containing
 * "notifier" whose subject lacks "BelviTor" and that are newer than the timestamp stored in the
 * ini file. For each one it saves the new timestamp, downloads the full message and sends its
 * flattened body by SMS, logging the gateway status. Any exception is logged and rethrown to the
 * scheduler as a JobExecutionException.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using System.IO;
using System.Data;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Reports;
using Quartz;
using Quartz.Impl;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// Quartz calls Execute each time a trigger for this job fires; the ini timestamp is the only
    /// state carried between runs.
    /// </summary>
    public class HelloJob : IJob
    {
        public virtual void Execute(IJobExecutionContext context)
        {
            try
            {
                DevExpress.Persistent.Base.Tracing.Tracer.LogText("Reading mails (" + DateTime.Now.ToString() + ")");

                // The client must be connected and logged in before the UID and header calls
                // below.
                MailBee.Pop3Mail.Pop3 imap = new MailBee.Pop3Mail.Pop3();

                // ini File
                CALUtilities.IniFile ini = new CALUtilities.IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini");
                // Logon to mail server
                imap.Connect("pop.aruba.it");
                imap.Login("info@mailbox.example", "YOUR_PASSWORD");

                imap.GetMessageUids();
                // Only headers are fetched here; whole messages are downloaded later, one at a
                // time, just for mails that pass the filters.
                MailBee.Mime.MailMessageCollection headers = imap.DownloadMessageHeaders();

                if (ini.GetBool("ALERT", "InviaSMS", false) == true)
                {
                    string[] numbers = new string[] { "3330000001" };
                    Hashtable result = new Hashtable();
                    // The SMS password is stored encrypted in the ini file and decrypted by
                    // CALDecryptSimple before each send.
                    result = CALHelperClass.skebbyGatewaySendSMSZERO(ini.GetString("INVIO_SMS", "UtenteSMS", ""), CALHelperClass.CALDecryptSimple(ini.GetString("INVIO_SMS", "PasswordSMS", "")), numbers, @"SEDE: server partito " + DateTime.Now.ToString(), "3330000001");
                    // The status is compared as a string; any value other than "failed" or
                    // "success" logs nothing.
                    if ((string)result["skebbyStatusResult"] == "failed")
                    {
                      DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS Failed");
                    }

                    if ((string)result["skebbyStatusResult"] == "success")
                    {
                        DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS sent");
                        DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS credits left: " + result["skebbyCreditCostResult"]);
                        DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS credits used, total: " + result["skebbyTotalSentResult"]);
                    }
                }
                else
                {
                    DevExpress.Persistent.Base.Tracing.Tracer.LogText("No SMS sent");
                }

                foreach (MailBee.Mime.MailMessage m in headers)
                {
                    // grab only today's mails from the watched sender
                    if (m.DateReceived >= DateTime.Today && m.From.AsString.Contains("notifier") && !m.Subject.Contains("BelviTor"))
                    {
                        // The value is read again for every matching mail, so it reflects what the
                        // previous mail wrote. When the key is missing, the default of yesterday
                        // makes all of today's matching mail count as new.
                        DateTime lastmail = ini.GetDateTime("Mail", "Lasmmail", DateTime.Today.AddDays(-1));
                        // Mails are taken in header order. If the stored time is 09:00 and a 10:00
                        // mail is handled first, a later header dated 09:30 is then skipped.
                        if (m.DateReceived > lastmail)
                        {
                            // The timestamp is saved before the download and the SMS, so a failure
                            // after this point does not cause the same mail to be notified again
                            // on the next run.
                            ini.WriteValue("Mail", "Lasmmail", m.DateReceived);
                            MailBee.Mime.MailMessage mailtmp;
                            // if disconnected fallback to common
                            if (imap.IsConnected)
                            {
                                // Download message
                                try
                                {
                                    // DownloadEntireMessage takes a position in the mailbox, so
                                    // the header's UID is first mapped to its current index.
                                    mailtmp = imap.DownloadEntireMessage(imap.GetMessageIndexFromUid(m.UidOnServer.ToString()));
                                    mailtmp.Parser.HtmlToPlainMode = default(MailBee.Mime.HtmlToPlainAutoConvert);
                                    mailtmp.Parser.HtmlToPlainOptions = (MailBee.Mime.HtmlToPlainConvertOptions)8;
                                    mailtmp.Parser.Apply();
                                }
                                catch
                                {
                                    // if EAC exception (mime type)
                                    mailtmp = new MailBee.Mime.MailMessage();
                                    string[] numberstmp = new string[] { "3330000002", "3330000001" };
                                    // On a download failure, mailtmp stays an empty message and an
                                    // error SMS is sent with the mail's date. Processing
                                    // continues, so the normal SMS below is still sent.
                                    CALHelperClass.skebbyGatewaySendSMS(ini.GetString("INVIO_SMS", "UtenteSMS", ""), CALHelperClass.CALDecryptSimple(ini.GetString("INVIO_SMS", "PasswordSMS", "")), numberstmp, string.Format(@"Errore EAC. Mail: {0}", m.DateReceived), "3330000001", "", "", "");
                                }
                            }
                            else
                            {
                                // When the session is no longer open, the header-only message is
                                // used as the source for the SMS.
                                mailtmp = m;
                            }

                            // disconnect from server
                            if (imap.IsConnected && object.ReferenceEquals(m, headers[headers.Count - 1]))
                            {
                                // The session is closed here only when this is the last header,
                                // so every matching mail in the same run is downloaded whole.
                                imap.Disconnect();
                            }

                            string[] numbers = new string[] { "3330000002", "3330000001" };
                            // CR, LF and colons are removed from the body to make one line, so
                            // "Esito:\r\nOK" becomes "EsitoOK".
                            Hashtable resulttmp = CALHelperClass.skebbyGatewaySendSMS(ini.GetString("INVIO_SMS", "UtenteSMS", ""), CALHelperClass.CALDecryptSimple(ini.GetString("INVIO_SMS", "PasswordSMS", "")), numbers, string.Format(@"Arrivata email da: {0} Oggetto: {1}", mailtmp.DateReceived, mailtmp.BodyPlainText.ToString().Replace("\r", "").Replace("\n", "").Replace(":", "")), "3330000001", "", "", "");

                            if ((string)resulttmp["skebbyStatusResult"] == "failed")
                            {
                                DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS Failed");
                                DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS credits used, total: " + resulttmp["skebbyTotalSentResult"]);
                                // Only on failure is the cost key checked before it is read.
                                if (resulttmp.ContainsKey("skebbyCreditCostResult"))
                                {
                                    DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS credits left: " + resulttmp["skebbyCreditCostResult"]);
                                }
                            }
                            if ((string)resulttmp["skebbyStatusResult"] == "success")
                            {
                                DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS sent");
                                DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS credits left: " + resulttmp["skebbyCreditCostResult"]);
                                DevExpress.Persistent.Base.Tracing.Tracer.LogText("SMS credits used, total: " + resulttmp["skebbyTotalSentResult"]);
                            }
                        }
                    }
                }

                // This covers runs where the last header did not pass the filters, so the in-loop
                // disconnect never ran.
                if (imap.IsConnected)
                {
                    // disconnect from server
                    imap.Disconnect();
                }
            }
            catch (Exception ex)
            {
                DevExpress.Persistent.Base.Tracing.Tracer.LogText("Error on thread: may be on demo");
                // Wrapping the exception lets Quartz record the run as failed instead of losing
                // the error.
                throw new JobExecutionException(ex);
            }
        }
    }
}
