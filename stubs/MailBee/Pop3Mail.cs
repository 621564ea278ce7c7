// Stand-in for the MailBee.NET POP3 client (MailBee.Pop3Mail): connect, log in, list, download and
// delete messages, with download progress. A stand-in that hands the protocol on to MailKit's
// Pop3Client; messages are numbered from 1 as in POP3.
using System;
using System.Linq;
using System.Threading;
using MailBee.Mime;
using MailKit.Net.Pop3;
using MailKit.Security;

namespace MailBee.Pop3Mail
{
    public delegate void Pop3MessageDataChunkReceivedEventHandler(object sender, Pop3MessageDataChunkReceivedEventArgs e);

    public class Pop3MessageDataChunkReceivedEventArgs : EventArgs
    {
        internal Pop3MessageDataChunkReceivedEventArgs(int received, int estimated) { TotalBytesReceived = received; EstimatedDataLength = estimated; }
        public int TotalBytesReceived { get; }
        public int EstimatedDataLength { get; }
    }

    public class MailBeePop3LoginBadCredentialsException : MailBeeException
    {
        public MailBeePop3LoginBadCredentialsException(string message, Exception inner) : base(message, inner) { }
    }

    public class MailBeePop3NegativeResponseException : MailBeeException
    {
        public MailBeePop3NegativeResponseException(string message, Exception inner) : base(message, inner) { }
    }

    public class Pop3 : IDisposable
    {
        readonly Pop3Client client = new Pop3Client();
        string host;
        Exception handlerError;   // thrown by the caller's progress handler: passed on as it is
        public event Pop3MessageDataChunkReceivedEventHandler MessageDataChunkReceived;
        public bool IsConnected { get { return client.IsConnected; } }

        public bool Connect(string serverName) { return Connect(serverName, 0); }

        /// <summary>Port 0 takes the protocol's default (110, or 995 for SSL).</summary>
        public bool Connect(string serverName, int port)
        {
            host = serverName;
            return Run(() => { client.Connect(serverName, port, SecureSocketOptions.Auto); return true; });
        }

        public bool Login(string accountName, string password) { return Run(() => { client.Authenticate(accountName, password); return true; }); }

        public string[] GetMessageUids() { return Run(() => client.GetMessageUids().ToArray()); }

        /// <summary>The headers of every message (TOP n 0), with its UID and size on the server.</summary>
        public MailMessageCollection DownloadMessageHeaders()
        {
            return Run(() =>
            {
                var list = new MailMessageCollection();
                var uids = client.GetMessageUids();
                var sizes = client.GetMessageSizes();
                for (int i = 0; i < client.Count; i++)
                {
                    var message = new MailMessage();
                    message.Load(MimeKit.MimeMessage.Load(client.GetStream(i, true)));
                    message.UidOnServer = uids[i];
                    message.SizeOnServer = sizes[i];
                    list.Add(message);
                }
                return list;
            });
        }

        /// <summary>The number of the message with this UID; 0 when there is none.</summary>
        public int GetMessageIndexFromUid(string uid) { return Run(() => client.GetMessageUids().IndexOf(uid) + 1); }

        public MailMessage DownloadEntireMessage(int index)
        {
            return Run(() =>
            {
                var message = new MailMessage();
                int size = client.GetMessageSize(index - 1);
                message.Load(client.GetMessage(index - 1, CancellationToken.None, new Progress(this, size)));
                message.UidOnServer = client.GetMessageUid(index - 1);
                message.SizeOnServer = size;
                return message;
            });
        }

        /// <summary>Marks the message; the server removes it at Disconnect.</summary>
        public bool DeleteMessage(int index) { return Run(() => { client.DeleteMessage(index - 1); return true; }); }

        public bool Disconnect() { return Run(() => { client.Disconnect(true); return true; }); }

        public void Dispose() { client.Dispose(); }

        T Run<T>(Func<T> work)
        {
            handlerError = null;
            try { return work(); }
            catch (Exception e) when (e != handlerError) { throw Errors.Map(e, TopLevelProtocolType.Pop3, host); }
        }

        class Progress : MailKit.ITransferProgress
        {
            readonly Pop3 pop; readonly int size;
            public Progress(Pop3 pop, int size) { this.pop = pop; this.size = size; }
            public void Report(long bytesTransferred, long totalSize) { Report(bytesTransferred); }
            public void Report(long bytesTransferred)
            {
                try { pop.MessageDataChunkReceived?.Invoke(pop, new Pop3MessageDataChunkReceivedEventArgs((int)bytesTransferred, size)); }
                catch (Exception e) { pop.handlerError = e; throw; }
            }
        }
    }
}
