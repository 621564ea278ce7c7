/*
 * Exposes a read-only MailBee MailMessage named msg to implementing types.
 */
using MailBee.Mime;

namespace XPVisiteMediche.Module
{
    public interface IStampaEmail
    {
        MailMessage msg { get; }
    }
}
