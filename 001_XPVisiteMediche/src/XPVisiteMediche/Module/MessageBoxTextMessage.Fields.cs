using DevExpress.Xpo;

namespace XPVisiteMediche.Module
{
    public partial class PasswordInput
    {
        private string _Password;
        private string _Message;
        /// <summary>
        /// XPO creates and loads these objects through this session constructor.
        /// </summary>
        public PasswordInput(Session session) : base(session) { }
    }

    public partial class MessageBoxTextMessage
    {
        private string _Message;
        public MessageBoxTextMessage(Session session) : base(session) { }
    }
}
