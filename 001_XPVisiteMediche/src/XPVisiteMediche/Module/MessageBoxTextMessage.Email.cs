using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{
    public partial class MessageBoxTextMessage
    {
        /// <summary>The message the box shows (GenericMessageBox).</summary>
        public MessageBoxTextMessage(Session session, string message) : base(session) { _Message = message; }
    }
}
