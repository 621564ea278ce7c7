/*
 * Persists one set of mail server login settings as an XPO business object: host, user name,
 * password, port and a provider description that also serves as the object's display text. Each
 * setter goes through SetPropertyValue, so changes raise property-change notifications and are
 * tracked by the Session for saving.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;

using DevExpress.Persistent.Base;
using System.Security.Cryptography;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;

using DevExpress.ExpressApp.Security;

using DevExpress.ExpressApp.Xpo;





namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    [DefaultProperty("DescrizioneProvider")]
    public class EmailLoginServer : MyFilterAziendaBaseObject
    {
        private int _Porta;
        private string _DescrizioneProvider;
        private string _Password;
        private string _Utente;
        private string _Server;

        public EmailLoginServer(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Size sets the mapped column length to 60 characters.
        /// </summary>
        [Size(60)]
        public string Server
        {
            get { return _Server; }
            set { SetPropertyValue("Server", ref _Server, value); }
        }

        [Size(60)]
        public string Utente
        {
            get { return _Utente; }
            set { SetPropertyValue("Utente", ref _Utente, value); }
        }

        /// <summary>
        /// PasswordPropertyText makes editors mask this value on screen; its column length is 40.
        /// </summary>
        [Size(40)]
        [PasswordPropertyText(true)]
        public string Password
        {
            get { return _Password; }
            set { SetPropertyValue("Password", ref _Password, value); }
        }

        /// <summary>
        /// With no Size attribute and no range check, any int is accepted here, including zero or
        /// negative values.
        /// </summary>
        public int Porta
        {
            get { return _Porta; }
            set { SetPropertyValue("Porta", ref _Porta, value); }
        }
        [Size(60)]
        public string DescrizioneProvider
        {
            get { return _DescrizioneProvider; }
            set { SetPropertyValue("DescrizioneProvider", ref _DescrizioneProvider, value); }
        }





    }
}
