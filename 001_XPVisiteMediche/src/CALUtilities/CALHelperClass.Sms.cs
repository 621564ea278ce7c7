using System;
using System.Collections;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Text;

namespace CALUtilities
{
    public partial class CALHelperClass
    {
        /// <summary>
        /// Sends the text to the recipients through the SMS gateway at the SmsGatewayUrl setting
        /// (App.config). The result holds skebbyStatusResult ("success" or "failed"),
        /// skebbyCodeResult and skebbyMessageResult, and after a send skebbyCreditCostResult and
        /// skebbyTotalSentResult. smsType "" is a normal message, "zero" one that costs no credit;
        /// encoding "" is GSM text, "ucs2" unicode.
        /// </summary>
        public static Hashtable skebbyGatewaySendSMS(string username, string password, string[] recipients, string text, string sender, string smsType, string userReference, string encoding)
        {
            NameValueCollection form = new NameValueCollection();
            form.Add("username", username);
            form.Add("password", password);
            form.Add("recipients", string.Join(",", recipients ?? new string[0]));
            form.Add("text", text);
            form.Add("sender", sender);
            form.Add("type", smsType);
            form.Add("user_reference", userReference);
            form.Add("encoding", encoding);
            string answer;
            using (WebClient client = new WebClient())
                answer = Encoding.UTF8.GetString(client.UploadValues(ConfigurationManager.AppSettings["SmsGatewayUrl"], form));

            // The gateway answers name=value pairs (status, code, message, creditCost, totalSent).
            Hashtable result = new Hashtable();
            foreach (string pair in answer.Trim().Split('&'))
            {
                string[] parts = pair.Split(new[] { '=' }, 2);
                if (parts[0].Length > 0)
                    result["skebby" + char.ToUpperInvariant(parts[0][0]) + parts[0].Substring(1) + "Result"] =
                        parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace('+', ' ')) : "";
            }
            return result;
        }

        /// <summary>A message that costs no credit (configuration checks, start-up notices).</summary>
        public static Hashtable skebbyGatewaySendSMSZERO(string username, string password, string[] recipients, string text, string sender)
        {
            return skebbyGatewaySendSMS(username, password, recipients, text, sender, "zero", "", "");
        }
    }
}
