// Stand-in for the MailBee.NET SMTP client (MailBee.SmtpMail): a message with its servers, sent with
// progress, and the results and exceptions the callers test. A stand-in that hands the protocol on
// to MailKit's SmtpClient and the message to MailBee.Mime (MimeKit).
using System;
using System.Collections.Generic;
using System.Threading;
using MailBee.Mime;
using MailKit.Security;

namespace MailBee.SmtpMail
{
    public enum TestSendResult
    {
        Success, Other, InvalidSenderAddress, InvalidAddressee, UnauthorizedValue, SmtpSenderRefused,
        SmtpRecipientRefused, SmtpNoAcceptedRecipients, SmtpServerNoCredentials, SmtpServerNoSupportedMethods,
        ServerRejectedMethod, InvalidCredentials, SmtpServerNegativeResponse, Pop3ServerNegativeResponse,
        DnsFailure, DnsProtocolError, Pop3ConnectionTimeout, DnsConnectionTimeout, SmtpServerConnectionTimeout,
        UnknownPop3Host, UnknownSmtpHost
    }

    public class MailBeeSmtpNegativeResponseException : MailBeeException
    {
        public MailBeeSmtpNegativeResponseException(string message, Exception inner) : base(message, inner) { }
    }

    public class MailBeeSmtpRefusedSenderException : MailBeeException
    {
        public MailBeeSmtpRefusedSenderException(string message, Exception inner) : base(message, inner) { }
    }

    public class MailBeeSmtpRefusedRecipientException : MailBeeException
    {
        public MailBeeSmtpRefusedRecipientException(string message, Exception inner) : base(message, inner) { }
    }

    public class MailBeeSmtpNoAcceptedRecipientsException : MailBeeException
    {
        public MailBeeSmtpNoAcceptedRecipientsException(string message, Exception inner) : base(message, inner) { }
    }

    public class MailBeeSmtpLoginBadMethodException : MailBeeException
    {
        public MailBeeSmtpLoginBadMethodException(string message, Exception inner) : base(message, inner) { }
    }

    public class MailBeeSmtpLoginBadCredentialsException : MailBeeException
    {
        public MailBeeSmtpLoginBadCredentialsException(string message, Exception inner) : base(message, inner) { }
    }

    public delegate void SmtpMessageDataChunkSentEventHandler(object sender, SmtpMessageDataChunkSentEventArgs e);

    public class SmtpMessageDataChunkSentEventArgs : EventArgs
    {
        internal SmtpMessageDataChunkSentEventArgs(int sent, int total) { TotalBytesSent = sent; DataTotalLength = total; }
        public int TotalBytesSent { get; }
        public int DataTotalLength { get; }
    }

    /// <summary>A server to send through; it logs in when an account name is given.</summary>
    public class SmtpServer
    {
        internal SmtpServer(string name, string accountName, string password) { Name = name; AccountName = accountName; Password = password; }
        internal string Name { get; }
        internal string AccountName { get; }
        internal string Password { get; }
        public int Port { get; set; } = 25;
    }

    public class SmtpServerCollection
    {
        internal readonly List<SmtpServer> Items = new List<SmtpServer>();
        public SmtpServer Add(string serverName) { return Add(serverName, null, null); }
        public SmtpServer Add(string serverName, string accountName, string password)
        {
            var server = new SmtpServer(serverName, accountName, password);
            Items.Add(server);
            return server;
        }
    }

    public class Smtp : IDisposable
    {
        Exception handlerError;   // thrown by the caller's progress handler: passed on as it is
        public MailMessage Message { get; } = new MailMessage();
        public SmtpServerCollection SmtpServers { get; } = new SmtpServerCollection();
        public EmailAddress From { get { return Message.From; } }
        public EmailAddressCollection To { get { return Message.To; } }
        public EmailAddressCollection Cc { get { return Message.Cc; } }
        public EmailAddressCollection Bcc { get { return Message.Bcc; } }
        public string Subject { get { return Message.Subject; } set { Message.Subject = value; } }
        public string BodyHtmlText { get { return Message.BodyHtmlText; } set { Message.BodyHtmlText = value; } }
        public event SmtpMessageDataChunkSentEventHandler MessageDataChunkSent;

        /// <summary>Sends the message through the first server (port 25 unless set).</summary>
        public bool Send()
        {
            MimeKit.MimeMessage mime = Message.ToMime();
            SmtpServer server = SmtpServers.Items.Count > 0 ? SmtpServers.Items[0] : null;
            handlerError = null;
            using (var client = new MailKit.Net.Smtp.SmtpClient())
            {
                try
                {
                    if (server == null) throw new MailBeeInvalidArgumentException("No SMTP server.", 0);
                    client.Connect(server.Name, server.Port, SecureSocketOptions.Auto);
                    if (server.AccountName != null) client.Authenticate(server.AccountName, server.Password ?? "");
                    client.Send(mime, CancellationToken.None, new Progress(this, Message.Size));
                    client.Disconnect(true);
                }
                catch (Exception e) when (e != handlerError) { throw Errors.Map(e, TopLevelProtocolType.Smtp, server?.Name); }
            }
            Message.Sent(mime);
            return true;
        }

        public void Dispose() { Message.Dispose(); }

        class Progress : MailKit.ITransferProgress
        {
            readonly Smtp smtp; readonly int size;
            public Progress(Smtp smtp, int size) { this.smtp = smtp; this.size = size; }
            public void Report(long bytesTransferred, long totalSize) { Send((int)bytesTransferred, (int)totalSize); }
            public void Report(long bytesTransferred) { Send((int)bytesTransferred, size); }
            void Send(int sent, int total)
            {
                try { smtp.MessageDataChunkSent?.Invoke(smtp, new SmtpMessageDataChunkSentEventArgs(sent, total)); }
                catch (Exception e) { smtp.handlerError = e; throw; }
            }
        }
    }
}
