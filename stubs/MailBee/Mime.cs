// Stand-in for the MailBee.NET MIME classes (MailBee.Mime): a message built or loaded from its raw
// bytes, its addresses, body texts and attachments, saved as .eml. A stand-in that hands the MIME
// parsing and building on to MimeKit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using MimeKit;

namespace MailBee.Mime
{
    public class Attachment
    {
        readonly byte[] data;
        internal Attachment(string filename, byte[] data, string contentType = null, string contentId = null)
        { Filename = filename; this.data = data; ContentType = contentType; ContentId = contentId; }
        internal string ContentType { get; }
        internal string ContentId { get; }
        public string Filename { get; }
        public byte[] GetData() { return data; }

        /// <summary>Writes the data to the file; an existing file is replaced only when overwrite is true.</summary>
        public void Save(string filename, bool overwrite)
        {
            using (var file = new FileStream(filename, overwrite ? FileMode.Create : FileMode.CreateNew)) file.Write(data, 0, data.Length);
        }
    }

    public enum NewAttachmentOptions { None }

    public enum MailTransferEncoding { Auto }

    public class AttachmentCollection : IEnumerable
    {
        readonly List<Attachment> items = new List<Attachment>();
        internal void Add(Attachment attachment) { items.Add(attachment); }
        public int Count { get { return items.Count; } }
        public Attachment this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }

        /// <summary>Adds the rest of the stream as an attachment (read now; the stream may be closed after).</summary>
        public void Add(Stream data, string filename, string contentID, string contentType, object customHeaders,
            NewAttachmentOptions options, MailTransferEncoding mailEncoding)
        {
            var copy = new MemoryStream();
            data.CopyTo(copy);
            items.Add(new Attachment(filename, copy.ToArray(), contentType, contentID));
        }
    }

    /// <summary>One address ("Name &lt;box@host&gt;"), kept as text and read through MimeKit.</summary>
    public class EmailAddress
    {
        public string AsString { get; set; }
        MailboxAddress Parsed { get { return MailboxAddress.TryParse(AsString ?? "", out MailboxAddress box) ? box : null; } }
        public string Email { get { return Parsed?.Address ?? ""; } }
        public string DisplayName { get { return Parsed?.Name ?? ""; } }
        public override string ToString() { return AsString ?? ""; }
    }

    /// <summary>A list of addresses separated by commas, kept as text.</summary>
    public class EmailAddressCollection
    {
        public string AsString { get; set; }
        public override string ToString() { return AsString ?? ""; }
    }

    public class MailMessageCollection : IEnumerable
    {
        readonly List<MailMessage> items = new List<MailMessage>();
        internal void Add(MailMessage message) { items.Add(message); }
        public int Count { get { return items.Count; } }
        public MailMessage this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public enum HtmlToPlainAutoConvert { Never, IfNoPlain, IfHtml }

    [Flags]
    public enum HtmlToPlainConvertOptions { None = 0, HtmlDecode = 1 }

    /// <summary>How the body texts are derived; Apply makes the message use the settings.</summary>
    public class MessageParserConfig
    {
        public HtmlToPlainAutoConvert HtmlToPlainMode { get; set; } = HtmlToPlainAutoConvert.IfNoPlain;
        public HtmlToPlainConvertOptions HtmlToPlainOptions { get; set; }
        internal HtmlToPlainAutoConvert AppliedMode = HtmlToPlainAutoConvert.IfNoPlain;
        internal HtmlToPlainConvertOptions AppliedOptions;
        public void Apply() { AppliedMode = HtmlToPlainMode; AppliedOptions = HtmlToPlainOptions; }
    }

    /// <summary>How a message is built: unless Never, a plain-text part is made from the HTML body.</summary>
    public class MessageBuilderConfig
    {
        public HtmlToPlainAutoConvert HtmlToPlainMode { get; set; } = HtmlToPlainAutoConvert.IfNoPlain;
    }

    public class MailMessage : IDisposable
    {
        MimeMessage message;   // as loaded or as sent; null while the message is being built
        string plain;
        public MessageParserConfig Parser { get; } = new MessageParserConfig();
        public MessageBuilderConfig Builder { get; } = new MessageBuilderConfig();
        public AttachmentCollection Attachments { get; private set; } = new AttachmentCollection();
        public EmailAddress From { get; private set; } = new EmailAddress();
        public EmailAddressCollection To { get; private set; } = new EmailAddressCollection();
        public EmailAddressCollection Cc { get; private set; } = new EmailAddressCollection();
        public EmailAddressCollection Bcc { get; private set; } = new EmailAddressCollection();
        public string Subject { get; set; } = "";
        public string BodyHtmlText { get; set; } = "";
        /// <summary>Time of the newest Received header, else of the Date header.</summary>
        public DateTime DateReceived { get; private set; }
        public int SizeOnServer { get; internal set; }
        public string UidOnServer { get; internal set; }
        public bool HasAttachments { get { return Attachments.Count > 0; } }
        public int Size { get { var bytes = new MemoryStream(); ToMime().WriteTo(bytes); return (int)bytes.Length; } }

        /// <summary>The plain-text part, or the HTML part made plain when the parser settings ask for it.</summary>
        public string BodyPlainText
        {
            get
            {
                string text = plain, html = BodyHtmlText;
                bool convert = !string.IsNullOrEmpty(html) && (Parser.AppliedMode == HtmlToPlainAutoConvert.IfHtml
                    || (Parser.AppliedMode == HtmlToPlainAutoConvert.IfNoPlain && string.IsNullOrEmpty(text)));
                if (convert) text = StripTags(html);
                if (text != null && (convert || (Parser.AppliedOptions & HtmlToPlainConvertOptions.HtmlDecode) != 0))
                    text = System.Net.WebUtility.HtmlDecode(text);
                return text ?? string.Empty;
            }
        }

        static string StripTags(string html) { return System.Text.RegularExpressions.Regex.Replace(html, "<[^>]*>", " "); }

        public bool LoadMessage(byte[] data) { return LoadMessage(new MemoryStream(data)); }

        public bool LoadMessage(Stream stream)
        {
            try { Load(MimeMessage.Load(stream)); } catch (FormatException) { return false; }
            return true;
        }

        internal void Load(MimeMessage loaded)
        {
            Reset();
            message = loaded;
            From.AsString = loaded.From.Count > 0 ? loaded.From.ToString() : null;
            To.AsString = loaded.To.ToString();
            Cc.AsString = loaded.Cc.ToString();
            Bcc.AsString = loaded.Bcc.ToString();
            Subject = loaded.Subject ?? "";
            BodyHtmlText = loaded.HtmlBody ?? "";
            plain = loaded.TextBody;
            string received = loaded.Headers[HeaderId.Received];
            int at = received?.LastIndexOf(';') ?? -1;
            if (at >= 0 && MimeKit.Utils.DateUtils.TryParse(received.Substring(at + 1), out DateTimeOffset date)) DateReceived = date.LocalDateTime;
            else if (loaded.Date != DateTimeOffset.MinValue) DateReceived = loaded.Date.LocalDateTime;
            foreach (MimeEntity entity in loaded.Attachments)
            {
                var ms = new MemoryStream();
                if (entity is MimePart part) part.Content.DecodeTo(ms);
                else if (entity is MessagePart inner) inner.Message.WriteTo(ms);
                string name = entity.ContentDisposition?.FileName ?? entity.ContentType.Name ?? "";
                Attachments.Add(new Attachment(name, ms.ToArray()));
            }
        }

        /// <summary>The MIME message: the one loaded or sent, else one built from the fields.</summary>
        internal MimeMessage ToMime()
        {
            if (message != null) return message;
            var built = new MimeMessage();
            built.From.AddRange(Addresses(From.AsString, 312));
            built.To.AddRange(Addresses(To.AsString, 314));
            built.Cc.AddRange(Addresses(Cc.AsString, 314));
            built.Bcc.AddRange(Addresses(Bcc.AsString, 314));
            built.Subject = Subject;
            var body = new BodyBuilder { HtmlBody = string.IsNullOrEmpty(BodyHtmlText) ? null : BodyHtmlText };
            if (Builder.HtmlToPlainMode != HtmlToPlainAutoConvert.Never && body.HtmlBody != null)
                body.TextBody = System.Net.WebUtility.HtmlDecode(StripTags(body.HtmlBody));
            foreach (Attachment a in Attachments)
            {
                MimeEntity part = a.ContentType == null ? body.Attachments.Add(a.Filename, a.GetData())
                    : body.Attachments.Add(a.Filename, a.GetData(), ContentType.Parse(a.ContentType));
                part.ContentId = a.ContentId;
            }
            built.Body = body.ToMessageBody();
            return built;
        }

        /// <summary>Keeps the message as it went out, so that Size and SaveMessage give what was sent.</summary>
        internal void Sent(MimeMessage sent) { message = sent; }

        static InternetAddressList Addresses(string text, int errorCode)
        {
            if (string.IsNullOrEmpty(text)) return new InternetAddressList();
            if (InternetAddressList.TryParse(text, out InternetAddressList list)) return list;
            throw new MailBeeInvalidArgumentException("Invalid e-mail address: " + text, errorCode);
        }

        /// <summary>Writes the message as an .eml file.</summary>
        public void SaveMessage(string filename) { ToMime().WriteTo(filename); }

        public void Reset()
        {
            message = null;
            plain = null;
            From = new EmailAddress();
            To = new EmailAddressCollection();
            Cc = new EmailAddressCollection();
            Bcc = new EmailAddressCollection();
            Subject = BodyHtmlText = "";
            DateReceived = default(DateTime);
            SizeOnServer = 0;
            UidOnServer = null;
            Attachments = new AttachmentCollection();
        }

        public void Dispose() { message?.Dispose(); Reset(); }
    }
}
