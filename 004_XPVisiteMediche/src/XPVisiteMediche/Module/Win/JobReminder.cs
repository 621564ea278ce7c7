/*
 * Quartz job that sends SMS reminders through the Skebby gateway helpers in CALHelperClass. Each
 * run opens its own object space, reads the gateway user and password from SyvoLia.ini, and can
 * first send a configuration check message. It then loads every Promemoria whose
 * AttivaPromemoriaSMS flag is set and sends each one's text to its number. Successful sends clear
 * the flag and commit, so the next run skips them.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Win;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

using CALUtilities;

using Quartz;

using System.Data;

namespace XPVisiteMediche.Module.Win
{
    /// <summary>
    /// Quartz creates the job through the public parameterless constructor and calls Execute on
    /// each trigger.
    /// </summary>
    public class JobReminder : IJob
    {
        public JobReminder()
        {
        }

        public virtual void Execute(IJobExecutionContext context)
        {
            try
            {
                // The object space is disposed when the run ends, including when an exception
                // leaves the block.
                using (IObjectSpace _objspace = (IObjectSpace)CALHelperClass.CALApplication.CreateObjectSpace())
                {
                    IniFile _Myini = new IniFile(CALHelperClass.CALMyINIPath + "SyvoLia.ini");

                    string[] smsrecipient;
                    Hashtable risultatoskebby = new Hashtable();

                    Tracing.Tracer.LogText(string.Format("INIZIO ESECUZIONE THREAD PER INVIO PROMEMORIA SMS {0}", DateTime.Now.ToString("dd/MM/yyyy hh:mm")));

                    // Only active reminders are picked up; the flag is set to false once the SMS
                    // is sent.
                    XPCollection<Promemoria> colPromemoria = _objspace.GetObjects<Promemoria>(CriteriaOperator.Parse("AttivaPromemoriaSMS = True")) as XPCollection<Promemoria>;

                    // The check send is only logged: a failed check does not stop the reminder
                    // loop that follows.
                    if (_Myini.GetBool("Skebby", "VerificaConfigurazione", false))
                    {
                        string[] recipientverifica = new string[1] { "SMS_DEFAULT" };
                        Hashtable risultatoverifica = new Hashtable();
                        risultatoverifica = CALHelperClass.skebbyGatewaySendSMSZERO(_Myini.GetString("INVIO_SMS", "UtenteSMS", ""),
                                                         CALHelperClass.CALDecryptSimple(_Myini.GetString("INVIO_SMS", "PasswordSMS", "")),
                                                         recipientverifica,
                                                         "Verifica Configurazione SKEBBY " + DateTime.Now.ToString("dd/MM/yyyy hh:mm"),
                                                         "SMS_DEFAULT");

                        if ((string)risultatoverifica["skebbyStatusResult"] == "success")
                        {
                            Tracing.Tracer.LogText("Verifica Configurazione SKEBBY Success");
                        }
                        // A status other than "success" or "failed" produces no log line here.
                        if ((string)risultatoverifica["skebbyStatusResult"] == "failed")
                        {
                            Tracing.Tracer.LogText("Verifica Configurazione SKEBBY Failed");
                            Tracing.Tracer.LogText("Codice Errore: " + risultatoverifica["skebbyCodeResult"]);
                            Tracing.Tracer.LogText("Messaggio Errore: " + risultatoverifica["skebbyMessageResult"]);
                        }
                    }
                    else
                    {
                        Tracing.Tracer.LogText("Skebby impostato kapp Verifica Credenziali");
                    }

                    foreach (Promemoria rowpromemoria in colPromemoria)
                    {
                        Tracing.Tracer.LogText("RECORD PROMEMORIA CORRENTE: ");

                        // A reminder without a number is skipped, so it does not end the whole run.
                        if (rowpromemoria.NumeroInvioPromemoriaSMS == null)
                            continue;
                        // Trim removes surrounding spaces from the stored number, so " 3331234567
                        // " is sent as "3331234567".
                        smsrecipient = new string[1] { rowpromemoria.NumeroInvioPromemoriaSMS.Trim() };
                        risultatoskebby = new Hashtable();
                        risultatoskebby = CALHelperClass.skebbyGatewaySendSMS(_Myini.GetString("INVIO_SMS", "UtenteSMS", ""),
                                     CALHelperClass.CALDecryptSimple(_Myini.GetString("INVIO_SMS", "PasswordSMS", "")),
                                     smsrecipient,
                                     rowpromemoria.TestoPromemoriaSMS,
                                     "SMS_DEFAULT",
                                     "",
                                     "",
                                     "");

                        // Status, cost, count and error values are read from the Hashtable keys
                        // that the gateway helper returns.
                        if ((string)risultatoskebby["skebbyStatusResult"] == "success")
                        {
                            Tracing.Tracer.LogText("Invio SMS Success");
                            Tracing.Tracer.LogText("Ammontare Costo Credito Residuo = " + risultatoskebby["skebbyCreditCostResult"]);

                            // Clearing the flag takes the reminder out of the AttivaPromemoriaSMS
                            // = True query, so it is not sent again.
                            rowpromemoria.AttivaPromemoriaSMS = false;

                            // Changes are committed after each successful send, so reminders
                            // already sent stay cleared even if a later one throws and ends the
                            // run.
                            _objspace.CommitChanges();

                            if (risultatoskebby.ContainsKey("skebbyTotalSentResult"))
                            {
                                Tracing.Tracer.LogText("Ammontare SMS Inviati = " + risultatoskebby["skebbyTotalSentResult"]);
                            }
                        }
                        // On failure, or on any other status, the flag stays set and the reminder
                        // is retried on the next run.
                        if ((string)risultatoskebby["skebbyStatusResult"] == "failed")
                        {
                            Tracing.Tracer.LogText("Invio SMS Failed");
                            Tracing.Tracer.LogText("Codice Errore: " + risultatoskebby["skebbyCodeResult"]);
                            Tracing.Tracer.LogText("Messaggio Errore: " + risultatoskebby["skebbyMessageResult"]);
                        }
                    }
                }

            }
            catch (Exception ex)
            {

                Tracing.Tracer.LogText("CAMPAGNA SMS BATCH PROMEMORIA -  Errore: " + ex);

                // Any error is logged and then rethrown to the Quartz scheduler as a
                // JobExecutionException wrapping the original exception.
                throw new JobExecutionException(ex);
            }




        }

    }
}
