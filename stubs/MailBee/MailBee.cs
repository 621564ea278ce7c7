// Stand-in for the MailBee.NET root namespace (MailBee): the exceptions the callers catch, the
// protocol they name, and the DnsMX exceptions. A stand-in: MailKit's and the socket's failures are
// turned into these exceptions here. Also the MailBee namespaces the code only imports.
using System;
using System.IO;
using System.Net.Sockets;
using MailBee.Pop3Mail;
using MailBee.SmtpMail;

namespace MailBee
{
    public enum TopLevelProtocolType { Smtp, Pop3, Dns }

    public class MailBeeException : Exception
    {
        public MailBeeException(string message, Exception inner = null) : base(message, inner) { }
    }

    public class MailBeeInvalidArgumentException : MailBeeException
    {
        public MailBeeInvalidArgumentException(string message, int errorCode, Exception inner = null) : base(message, inner) { ErrorCode = errorCode; }
        public int ErrorCode { get; }
    }

    public class MailBeeConnectionException : MailBeeException
    {
        public MailBeeConnectionException(string message, TopLevelProtocolType protocol, Exception inner) : base(message, inner) { Protocol = protocol; }
        public TopLevelProtocolType Protocol { get; }
    }

    public class MailBeeGetRemoteHostNameException : MailBeeException
    {
        public MailBeeGetRemoteHostNameException(string message, string hostName, TopLevelProtocolType protocol, Exception inner) : base(message, inner)
        { HostName = hostName; HostProtocol = protocol; }
        public string HostName { get; }
        public TopLevelProtocolType HostProtocol { get; }
    }

    public class MailBeeLoginNoCredentialsException : MailBeeException
    {
        public MailBeeLoginNoCredentialsException(string message, Exception inner) : base(message, inner) { }
    }

    public class MailBeeLoginNoSupportedMethodsException : MailBeeException
    {
        public MailBeeLoginNoSupportedMethodsException(string message, Exception inner) : base(message, inner) { }
    }

    static class Errors
    {
        /// <summary>The MailBee exception for a failure of MailKit, the socket or an argument.</summary>
        internal static Exception Map(Exception e, TopLevelProtocolType protocol, string host)
        {
            var command = e as MailKit.Net.Smtp.SmtpCommandException;
            if (e is MailBeeException) return e;
            if (e is SocketException s && (s.SocketErrorCode == SocketError.HostNotFound || s.SocketErrorCode == SocketError.NoData))
                return new MailBeeGetRemoteHostNameException(e.Message, host, protocol, e);
            if (e is SocketException || e is IOException || e is TimeoutException || e is MailKit.ServiceNotConnectedException)
                return new MailBeeConnectionException(e.Message, protocol, e);
            if (e is MailKit.Security.AuthenticationException)
                return protocol == TopLevelProtocolType.Smtp ? new MailBeeSmtpLoginBadCredentialsException(e.Message, e)
                    : (Exception)new MailBeePop3LoginBadCredentialsException(e.Message, e);
            if (e is NotSupportedException) return new MailBeeLoginNoSupportedMethodsException(e.Message, e);
            if (e is MailKit.Net.Pop3.Pop3CommandException) return new MailBeePop3NegativeResponseException(e.Message, e);
            if (command?.ErrorCode == MailKit.Net.Smtp.SmtpErrorCode.SenderNotAccepted) return new MailBeeSmtpRefusedSenderException(e.Message, e);
            if (command?.ErrorCode == MailKit.Net.Smtp.SmtpErrorCode.RecipientNotAccepted) return new MailBeeSmtpRefusedRecipientException(e.Message, e);
            if (command?.StatusCode == MailKit.Net.Smtp.SmtpStatusCode.AuthenticationRequired) return new MailBeeLoginNoCredentialsException(e.Message, e);
            if (command != null) return new MailBeeSmtpNegativeResponseException(e.Message, e);
            if (e is ArgumentException) return new MailBeeInvalidArgumentException(e.Message, 0, e);
            return new MailBeeException(e.Message, e);
        }
    }
}

namespace MailBee.DnsMX
{
    public class MailBeeDnsNameErrorException : MailBeeException
    {
        public MailBeeDnsNameErrorException(string message) : base(message) { }
    }

    public class MailBeeDnsProtocolException : MailBeeException
    {
        public MailBeeDnsProtocolException(string message) : base(message) { }
    }
}

namespace MailBee.AddressCheck { }
namespace MailBee.AntiSpam { }
namespace MailBee.DkimMail { }
namespace MailBee.GlobalResources { }
namespace MailBee.ImapMail { }
namespace MailBee.Security { }
namespace MailBee.Security.Cryptography { }
namespace MailBee.StandardMail { }
