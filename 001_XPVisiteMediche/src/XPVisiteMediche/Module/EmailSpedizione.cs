/*
 * Models an outgoing email record derived from MyFilterAziendaBaseObject. Sender and reply-to come
 * from a chosen SmtpServer, the recipient and BCC are IndirizziEmail records, and attachments hang
 * off an aggregated collection of AllegatiEmailSpedizione. Choosing a provider in the UI fills
 * Mittente and ReplayTo, and MyCreateIndirizzoEmail resolves or creates the recipient. Text fields
 * are cut to their column sizes in their setters, so values copied in from elsewhere still fit.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using BelbenoFramework.Module;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.BaseImpl;

namespace XPVisiteMediche.Module
{

    [DefaultClassOptions]
    [DeferredDeletion(false)]
    public class EmailSpedizione : MyFilterAziendaBaseObject, IMyRefreshListViewEvent
    {
        public EmailSpedizione(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        SmtpServer _SmtpProvider;

        /// <summary>
        /// ImmediatePostData commits the choice as soon as it is made, so the Mittente and ReplayTo
        /// copied in the setter show up at once; the required-field rule runs in the Change
        /// context.
        /// </summary>
        [Size(200), ImmediatePostData, RuleRequiredField("1", "Change", CustomMessageTemplate = "Indirizzo email destinatario non presente ...")]
        public SmtpServer SmtpProvider
        {
            get { return _SmtpProvider; }
            set
            {
                // Copying is skipped while XPO loads or saves the object, so stored Mittente and
                // ReplayTo are not overwritten by the provider's current values. Clearing the
                // provider leaves them unchanged. The copy runs before SetPropertyValue, and it
                // also runs when the same provider is chosen again.
                if (IsLoading == false && IsSaving == false && value != null)
                {
                    Mittente = (string)value.Mittente;
                    ReplayTo = (string)value.ReplayTo;
                }
                SetPropertyValue<SmtpServer>("SmtpProvider", ref _SmtpProvider, value);
            }
        }

        IndirizziEmail _Destinatario;

        public IndirizziEmail Destinatario
        {
            get { return _Destinatario; }
            set { SetPropertyValue<IndirizziEmail>("Destinatario", ref _Destinatario, value); }
        }

        /// <summary>
        /// Sets Destinatario from an address. With CopiaDestinatario true, an existing
        /// IndirizziEmail whose IndirizzoEmail equals the lowercased input is reused. Otherwise a
        /// new one is filled with the address as given and nome as Soggetto. With CopiaDestinatario
        /// false the lookup result is ignored and Destinatario becomes a new, empty IndirizziEmail.
        /// myemail must not be null, because ToLower is called on it.
        /// </summary>
        public void MyCreateIndirizzoEmail(string myemail, string nome,bool CopiaDestinatario)
        {
            IndirizziEmail mittente;

                mittente = (IndirizziEmail)this.Session.FindObject<IndirizziEmail>(
              CriteriaOperator.Parse("IndirizzoEmail = ?", myemail.ToLower()));
            if (mittente != null && CopiaDestinatario == true)
            {
                Destinatario = mittente;
                return;
            }
            // Reached when no match exists or CopiaDestinatario is false; the new record is
            // created in this object's Session.
            Destinatario = new IndirizziEmail(this.Session);
            if (CopiaDestinatario == true)
            {
                Destinatario.IndirizzoEmail = myemail;
                Destinatario.Soggetto = nome;
            }
            
        }


        string _Mittente;
        [Size(200)]
        public string Mittente
        {
            get { return _Mittente; }
            set
            {
                // The limit matches Size(200); ReplayTo and CC apply the same 200-character cut.
                value = (string)CALHelperClass.Truncate((string)value, 200);
                SetPropertyValue<string>("Mittente", ref _Mittente, value);
            }
        }

        string _ReplayTo;
        [Size(200)]
        public string ReplayTo
        {
            get { return _ReplayTo; }
            set
            {
                value = (string)CALHelperClass.Truncate((string)value, 200);
                SetPropertyValue<string>("ReplayTo", ref _ReplayTo, value);
            }
        }
        string _CC;

        [Size(200)]
        public string CC
        {
            get { return _CC; }
            set
            {
                value = (string)CALHelperClass.Truncate((string)value, 200);
                SetPropertyValue<string>("CC", ref _CC, value);
            }
        }

        /// <summary>
        /// CC is free text limited to 200 characters, while BCC is a reference to a single
        /// IndirizziEmail record.
        /// </summary>
        IndirizziEmail _BCC;
        public IndirizziEmail BCC
        {
            get { return _BCC; }
            set { SetPropertyValue<IndirizziEmail>("BCC", ref _BCC, value); }
        }
        string _Oggetto;
        [Size(260)]
        public string Oggetto
        {
            get { return _Oggetto; }
            set
            {
                value = (string)CALHelperClass.Truncate((string)value, 260);
                SetPropertyValue<string>("Oggetto", ref _Oggetto, value);
            }
        }
        string _Body;
        /// <summary>
        /// Unlimited size maps Body to a large text column, so no truncation is applied in the
        /// setter.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Body
        {
            get { return _Body; }
            set { SetPropertyValue<string>("Body", ref _Body, value); }
        }

        /// <summary>
        /// Aggregated makes attachments part of this email, created and deleted together with it.
        /// The association name pairs with AllegatiEmailSpedizione.EmailSpedizione.
        /// </summary>
        [Aggregated, Association("AllegatiEmail_EmailSpedizione", typeof(AllegatiEmailSpedizione))]
        public XPCollection<AllegatiEmailSpedizione> AllegatiEmail
        {
            get { return GetCollection<AllegatiEmailSpedizione>("AllegatiEmail"); }
        }

        string _UIDEmail;
        /// <summary>
        /// UIDEmail and IndiceMail are stored but hidden from the UI.
        /// </summary>
        [Browsable(false)]
        [Size(80)]
        public string UIDEmail
        {
            get { return _UIDEmail; }
            set { SetPropertyValue<string>("UIDEmail", ref _UIDEmail, value); }
        }

        int _IndiceMail;
        [Browsable(false)]
        public int IndiceMail
        {
            get { return _IndiceMail; }
            set { SetPropertyValue<int>("IndiceMail", ref _IndiceMail, value); }
        }

        /// <summary>
        /// Returns the object itself so the whole email can be handed to the custom viewer editor
        /// named in ModelDefault; it is hidden in list views and never stored.
        /// </summary>
        [VisibleInListView(false), NonPersistent, ModelDefault("PropertyEditorType", "XPVisiteMediche.Module.Win.MyGdPictureViewer")]
        public EmailSpedizione Self { get { return this; } }
    }
}
